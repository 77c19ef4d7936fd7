/*
 * Editor form for a cRDReportDefinition business object. DataDoFormu copies the object's fields
 * into the controls, and DataZFormu writes the control values back into the same object.
 * VratBusObjekt flushes the controls before handing the object out. Changes to page size or
 * orientation raise the ZmenaStranky event, and choosing a data source raises VyberDatovehoZdroje.
 * Subscribers receive these only through the public event accessors.
 */
using System;
using System.Windows;
using System.Windows.Input;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.SpolCiselniky.RD;

namespace CYVETO.CYVETOFramework.RDReports
{
  public partial class frmRDReportDefinitionEditor : CYVETOFormUlozAPridej<cRDReportDefinition>, IDetailForm
  {    
    /// <summary>
    /// Chains to the agenda constructor with a null agenda, so InitializeComponent and ReadLookups
    /// still run.
    /// </summary>
    public frmRDReportDefinitionEditor() : this(null) { }

    /// <summary>
    /// pageSizeA4 is true only when the page-size combo's Kod equals "4"; pageOrientationPortrait
    /// is the portrait checkbox state.
    /// </summary>
    public delegate void ZmenaStranky(bool pageSizeA4, bool pageOrientationPortrait);
    /// <summary>
    /// Handlers are stored in this private field, so the form can test it for null before raising
    /// the event.
    /// </summary>
    private event ZmenaStranky zmenaStrankyEvent;
    public event ZmenaStranky SetZmenaStranky
    {
      add { zmenaStrankyEvent += value; }
      remove { zmenaStrankyEvent -= value; }
    }

    public delegate void VyberDatovehoZdroje(string _cRDDatovyZdroj_id);
    private event VyberDatovehoZdroje vyberDatovehoZdrojeEvent;
    public event VyberDatovehoZdroje SetVyberDatovehoZdroje
    {
      add { vyberDatovehoZdrojeEvent += value; }
      remove { vyberDatovehoZdrojeEvent -= value; }
    }

    /// <summary>
    /// Calls the base wiring first, then attaches the page-size, orientation and data-source
    /// handlers.
    /// </summary>
    protected override void AddEventsToControls()
    {
      base.AddEventsToControls();
      this.txtNaVysku.CheckedChanged += this.txtNaVysku_CheckedChanged;
      this.txtVelikostStranky.ValueChanged += this.txtVelikostStranky_ValueChanged;

      this.txtCRDDatovyZdroj_id.AfterKeyChangeEvent += txtCRDDatovyZdroj_id_AfterKeyChangeEvent;
    }

    /// <summary>
    /// Runs DataZFormu first, so the caller gets the values currently in the controls rather than
    /// those loaded by DataDoFormu.
    /// </summary>
    public cRDReportDefinition VratBusObjekt()
    {
      this.DataZFormu();
      return base.BusObject;
    }

    /// <summary>
    /// Shares nastavZmenuStranky with the orientation handler, so either change sends both current
    /// values.
    /// </summary>
    void txtVelikostStranky_ValueChanged(object sender, EventArgs e)
    {
      this.nastavZmenuStranky();
    }

    void txtNaVysku_CheckedChanged(object sender, EventArgs e)
    {
      this.nastavZmenuStranky();
    }

    /// <summary>
    /// Passes the control's current Key to subscribers and ignores the newKey argument.
    /// </summary>
    void txtCRDDatovyZdroj_id_AfterKeyChangeEvent(object sender, string newKey)
    {
      if (vyberDatovehoZdrojeEvent != null)
      {
        vyberDatovehoZdrojeEvent(this.txtCRDDatovyZdroj_id.Key);
      }
    }

    /// <summary>
    /// Does nothing when no handler is subscribed. For example, Kod "4" with the checkbox cleared
    /// raises (true, false), and any other Kod raises false for A4.
    /// </summary>
    private void nastavZmenuStranky()
    {
      // pouze pokud existuje register na aktualizaci
      if (zmenaStrankyEvent != null)
      {
        zmenaStrankyEvent(this.txtVelikostStranky.Kod == "4", this.txtNaVysku.Checked);
      }
    }

    /// <summary>
    /// InitializeComponent must come before ReadLookups, because loading the component is what
    /// assigns the control fields through Connect.
    /// </summary>
    public frmRDReportDefinitionEditor(PraAgenda agenda)
      :base(agenda)
    {
      InitializeComponent();
      this.ReadLookups();
    }

    /// <summary>
    /// The empty body replaces the base button-visibility setup with no action.
    /// </summary>
    protected override void setVisibleButtons(){}

    

    /// <summary>
    /// Converts each business field to string or bool for its control. Any field added here needs a
    /// matching line in DataZFormu.
    /// </summary>
    protected override void DataDoFormu()
    {
      this.txtCRDDatovyZdroj_id.Key = base.BusObject.CRDDatovyZdroj_id.ToString();
      this.txtJmeno.Text = base.BusObject.Jmeno.ToString();
      this.txtNadpis.Text = base.BusObject.Nadpis.ToString();
      this.txtNaVysku.Checked = base.BusObject.NaVysku.ToBoolean();
      this.txtZobrazitOrganizaci.Checked = base.BusObject.ZobrazitOrganizaci.ToBoolean();
      this.txtZobrazitIC.Checked = base.BusObject.ZobrazitIC.ToBoolean();
      this.txtZobrazitDatumTisku.Checked = base.BusObject.ZobrazitDatumTisku.ToBoolean();
      this.txtZobrazitTridiciKriteria.Checked = base.BusObject.ZobrazitTridiciKriteria.ToBoolean();
      this.txtZobrazitVyberovaKriteria.Checked = base.BusObject.ZobrazitVyberovaKriteria.ToBoolean();
      this.txtDispozice.Kod = base.BusObject.Dispozice.ToString();
      this.txtCUzivatel_id_vlastnik.Key = base.BusObject.CUzivatel_id_vlastnik.ToString();
      this.txtZobrazitUcelVznikuOrganizace.Checked = base.BusObject.ZobrazitUcelVznikuOrganizace.ToBoolean();
      this.txtVelikostStranky.Kod = base.BusObject.VelikostStranky.ToString();
      this.txtPotlacitDuplicity.Checked = base.BusObject.PotlacitDuplicity.ToBoolean();
      this.txtCRDReportDefinitionStyle_id.Key = base.BusObject.CRDReportDefinitionStyle_id.ToString();
    }

    /// <summary>
    /// Mirrors DataDoFormu in reverse, casting control values to DBGuid, DBString or DBBool. The
    /// combos store their Kod and the lookups store their Key.
    /// </summary>
    protected override void DataZFormu()
    {
      base.BusObject.CRDDatovyZdroj_id = (DBGuid)this.txtCRDDatovyZdroj_id.Key;
      base.BusObject.Jmeno = (DBString)this.txtJmeno.Text;
      base.BusObject.Nadpis = (DBString)this.txtNadpis.Text;
      base.BusObject.NaVysku = (DBBool)this.txtNaVysku.Checked;
      base.BusObject.ZobrazitOrganizaci = (DBBool)this.txtZobrazitOrganizaci.Checked;
      base.BusObject.ZobrazitIC = (DBBool)this.txtZobrazitIC.Checked;
      base.BusObject.ZobrazitDatumTisku = (DBBool)this.txtZobrazitDatumTisku.Checked;
      base.BusObject.ZobrazitTridiciKriteria = (DBBool)this.txtZobrazitTridiciKriteria.Checked;
      base.BusObject.ZobrazitVyberovaKriteria = (DBBool)this.txtZobrazitVyberovaKriteria.Checked;
      base.BusObject.Dispozice = (DBString)this.txtDispozice.Kod;
      base.BusObject.CUzivatel_id_vlastnik = (DBGuid)this.txtCUzivatel_id_vlastnik.Key;
      base.BusObject.ZobrazitUcelVznikuOrganizace = (DBBool)this.txtZobrazitUcelVznikuOrganizace.Checked;
      base.BusObject.VelikostStranky = (DBString)this.txtVelikostStranky.Kod;
      base.BusObject.PotlacitDuplicity = (DBBool)this.txtPotlacitDuplicity.Checked;
      base.BusObject.CRDReportDefinitionStyle_id = (DBGuid)this.txtCRDReportDefinitionStyle_id.Key;
    }

    /// <summary>
    /// Gives each input control a rights key made of "cRDReportDefinition_" plus its field name.
    /// The labels get no key.
    /// </summary>
    protected override void initRights()
    {
      //--1:m--
      this.txtCRDDatovyZdroj_id.GuidProPravo = "cRDReportDefinition_cRDDatovyZdroj_id";

      // základní
      this.txtJmeno.GuidProPravo = "cRDReportDefinition_jmeno";
      this.txtNadpis.GuidProPravo = "cRDReportDefinition_nadpis";
      this.txtNaVysku.GuidProPravo = "cRDReportDefinition_naVysku";
      this.txtZobrazitOrganizaci.GuidProPravo = "cRDReportDefinition_zobrazitOrganizaci";
      this.txtZobrazitIC.GuidProPravo = "cRDReportDefinition_zobrazitIC";
      this.txtZobrazitDatumTisku.GuidProPravo = "cRDReportDefinition_zobrazitDatumTisku";
      this.txtZobrazitTridiciKriteria.GuidProPravo = "cRDReportDefinition_zobrazitTridiciKriteria";
      this.txtZobrazitVyberovaKriteria.GuidProPravo = "cRDReportDefinition_zobrazitVyberovaKriteria";
      this.txtDispozice.GuidProPravo = "cRDReportDefinition_dispozice";
      this.txtCUzivatel_id_vlastnik.GuidProPravo = "cRDReportDefinition_cUzivatel_id_vlastnik";
      this.txtZobrazitUcelVznikuOrganizace.GuidProPravo = "cRDReportDefinition_zobrazitUcelVznikuOrganizace";
      this.txtVelikostStranky.GuidProPravo = "cRDReportDefinition_velikostStranky";
      this.txtPotlacitDuplicity.GuidProPravo = "cRDReportDefinition_potlacitDuplicity";

      // vzhled
      this.txtCRDReportDefinitionStyle_id.GuidProPravo = "cRDReportDefinition_cRDReportDefinitionStyle_id";
    }

    /// <summary>
    /// Both combos take their items from DropDownSeznam, keyed by the entity name and a list name.
    /// The "PageSize" list supplies the Kod values that nastavZmenuStranky compares with "4".
    /// </summary>
    protected override void adjustControlsMDA()
    {
      // dispozice
      this.txtDispozice.DDItems = new DropDownSeznam("cRDReportDefinition", "Dispozice");

      // pageSize
      this.txtVelikostStranky.DDItems = new DropDownSeznam("cRDReportDefinition", "PageSize");
    }
  }
}
