using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Data;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.Sys;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Custom;
using CYVETO.Client;

namespace CYVETO.CYVETOFramework {
  /// <summary>
  /// Výchozí agenda pro výpis dat v gridu s potřebnou editací. Funkce jsou převzaty z modulové agendy a přizpůsobeny.
  /// </summary>
  public class AgendaGrid : AgendaGridBase {

    #region KONSTRUKTORY

    public AgendaGrid(PraAgenda.NoInitializeEnum ee)
      : base(ee) {
    }

    public AgendaGrid(IDefiniceAgendy agenda)
      : base(agenda) {
    }

    public AgendaGrid(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
      : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) {
    }

    #endregion KONSTRUKTORY

    #region METODY

    /// <summary>
    /// Metoda, která vytvoří tabpage a v ní formulář starších agend se seznamem. Vše se přidá do detailX.
    /// </summary>
    /// <returns></returns>
    public override object SestavDetailX() {

      // Every BeginAction must be closed by the EndAction below with the same Guid, so keep both
      // on every path that returns.
      Guid gLog = CYVETOOptimalizationLog.BeginAction(this, "SestavDetailX", String.Format("Sestavování detailu agendy grid"), CYVETOOptimalizationLog.ActionTypeEnum.Activity);

      CYVETODetailTabProAgendu detail = null;

      // A null form type means the agenda has no detail form. Nothing is built and null is
      // returned.
      Type frmType = this.GetTypeOfEditForm(new GetTypeOfEditFormOrBusinessObjectParams(GetTypeOfEditFormOrBusinessObjectParams.PurposeEnum.SetTypeOfForm, MenuItemType.viewDetails));
      if (frmType != null) {
        // The flag stays true only while the detail is being built, and it is cleared below on
        // both the null and non-null paths.
        this.SestavujiDetail = true;

        IDetailForm frmDetail = AvItem.VytvorFormZTypu(this, frmType);

        // nyni vytvoreni TabPage  s detailem
        detail = ExtendPraAgenda.CreateDetail(this, frmDetail);

        // verze 5.0.2: WF4
        if (existujeWFKTetoAgende()) {
          // The running-workflows list is a separate agenda definition, looked up by this fixed ID
          // for the current session.
          IDefiniceAgendy definice = CYVETOSeznamDefinovanychAgend.VratDefiniciAgendy(Session.Current.ID, "WF4_SPUSTENEWF");
          DefiniceParametruProAgendu paramAgenda = new DefiniceParametruProAgendu();
          // It is created without initialization because it is only hosted as a list tab inside
          // this detail.
          PraAgenda agendaWF = Client.Agendy.VytvorObjektAgendyZDefinice(definice, null, PraAgenda.NoInitializeEnum.yes);
          // Only a grid-based agenda can be wrapped in frmGridSeznam, so any other agenda type
          // adds no Workflow tab.
          if (agendaWF is AgendaGridBase) {
            // The list is linked to this record through the "id" and "hlavniObjektID" columns.
            frmGridSeznam frmWF = new frmGridSeznam((AgendaGridBase)agendaWF, false, "id", "hlavniObjektID", null);
            detail.AddFormAsTabPage(frmWF, "Workflow", -1);
          }
        }
      }
      this.SestavujiDetail = false;
      CYVETOOptimalizationLog.EndAction(gLog, -1, false);
      return detail;
    }


    /// <summary>
    /// A null menu item is ignored. The main frame handles the call when it exists; otherwise it
    /// goes to this agenda's own grid.
    /// </summary>
    public void SetEnableOnMenuItem(AvItem _menItem, bool _enable)
    {
      if (_menItem != null)
      {
        if (MainFrame.RefToME != null)
          MainFrame.RefToME.SetEnableOnMenuItem(this, _menItem, _enable);
        else
          GridProZobrazeniDat.SetEnableOnMenuItem(_menItem.ID, _enable);
      }
    }

    /// <summary>
    /// Přiřadí sloupci seznamu výraz SQL (např. "nazev" -> "HL.nazev"), pod kterým ho seznam použije
    /// ve WHERE a ORDER BY filtru. Volá se z SetSQLColumnMapping odvozené agendy.
    /// </summary>
    protected void SetSQLColumnMappingGrid(string nazevSloupecku, string nazevProSQL) {
      GridProZobrazeniDat.SetSQLColumnMapping(nazevSloupecku, nazevProSQL);
    }

    /// <summary>
    /// Sloupci seznamu přiřadí typ prvku (číselníku), kterým se ve filtru vybírá hodnota.
    /// </summary>
    protected void SetFilterTypeMappingGrid(string nazevSloupecku, Type typ) {
      GridProZobrazeniDat.SetFilterTypeMapping(nazevSloupecku, typ);
    }

    /// <summary>
    /// Sloupci seznamu přiřadí hotový prvek (např. DropDownSeznam), kterým se ve filtru vybírá hodnota.
    /// </summary>
    protected void SetFilterTypeMappingGrid(string nazevSloupecku, object prvek) {
      GridProZobrazeniDat.SetFilterTypeMapping(nazevSloupecku, prvek);
    }

    #region TreeProAgendu

    #endregion

    #region GridProAgendu

    #endregion

    protected override IDataGridProAgendu GetDataGridProAgendu() {
      return base.GetDataGridProAgendu();
    }

    /// <summary>
    /// Starts a workflow for the current grid row. Nothing happens when no row is selected or the
    /// user picks nothing.
    /// </summary>
    protected override void pozadavekNaWF4() {
      //WF4 dotaz
      if (GridProZobrazeniDat.CurrentDataRow != null) {
        string guid = getAgendaGuid();

        // Single quotes are doubled so the guid stays one SQL string literal, for example a'b
        // becomes a''b.
        string sqlFilter = string.Format(@" HL.cAgenda_id = '{0}'", guid == null ? null : guid.Replace("'", "''"));
        var tabDefWFProAgendu = CYVETODataCommunication.GetDataTableFromDataStore("cWF4DefiniceWFAgenda", Session.Current.ID, null, sqlFilter);

        // IDs are compared as strings, so both sides use Guid.ToString().
        var spojeneWF = tabDefWFProAgendu.AsEnumerable().Select(p => p.Field<Guid>("cWF4DefiniceWF_id").ToString()).ToList();

        // Only workflow definitions linked to this agenda that are also currently valid are
        // offered.
        List<CYVETO.WF4.cWF4DefiniceWF> aktivniWF = CYVETO.WF4.cWF4DefiniceWF.LoadToList(Session.Current.ID, HL => spojeneWF.Contains(HL.ID.ToString()) && HL.CYVETOExpressionIsAktual(), null);
        // Returns null when the user closes the picker without choosing.
        CYVETO.WF4.cWF4DefiniceWF wfAktivni = CYVETO.XAMLControls.BasicForms.frmVyberPolozku.VyberPolozku(aktivniWF, false);
        if (wfAktivni != null) {
          // The row's "id" value is passed as the main object ID, which the Workflow tab above
          // uses to link records.
          CYVETO.WF4.cWF4ParametrSpusteni parametrySpusteni = new CYVETO.WF4.cWF4ParametrSpusteni() { HlavniObjektID = GridProZobrazeniDat.CurrentDataRow["id"].ToString(), CAgenda_id = new Guid(guid) };
          WF4.Utils.StartActivity(Session.Current.ID, Session.Current.CUzivatel_id, wfAktivni.ID, parametrySpusteni);
        }
      }
  }
  #endregion METODY

  }
}
