using System;
using CYVETO.WinControls.Prizpusobeni;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using System.Collections;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.LanbeVan.GlobalniCiselniky;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;

namespace CYVETO.LanbeVan.SharedClasses
{
    /// <summary>
    /// obsluha seznamu volitelnych textu dle kodu modulu 
    /// </summary>
    public class AgendaVolitelneTexty : PraAgenda, IUniqueColumns
    {
        IDefiniceAgendy m_agenda = null;
        /// <summary>
        /// Seznam se sloupci.
        /// </summary>
        protected ISeznamSCudlySeVsemaVlastnostma m_SeznamSCudly = null;
        AgVolitelneTexty.Modul m_modul = AgVolitelneTexty.Modul.GC;
        public AgVolitelneTexty.Modul Modul
        {
            get { return m_modul; }
            private set { m_modul = value; }
        }
        /// <summary>
        /// Konstruktor pro seznam agend: texty vsech modulu (modul GC texty neomezuje).
        /// </summary>
        public AgendaVolitelneTexty(IDefiniceAgendy agenda)
            : this(agenda, AgVolitelneTexty.Modul.GC)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="modul"></param>
        public AgendaVolitelneTexty(IDefiniceAgendy agenda, AgVolitelneTexty.Modul modul)
            : base(agenda)
        {
            m_agenda = agenda;
            m_modul = modul;
            Operace = "OLD";
            // postup je stejny jako v konstruktoru normalni agendy, ale seznam se zakrousluje o spravne filtrovani
            AvTrace.WriteToTrace("Begin AgendaVolitelneTexty " + m_modul.ToString(), this, Session.Current.ID.ToString());

            Hashtable h = new Hashtable();
            DataProSeznam o = new DataProSeznam("cGcText", Session.Current.ID); 
           
            // For the GC module the "modul" filter is null, so texts are not restricted to one
            // module; any other module filters by its own name.
            if (!m_modul.Equals(AgVolitelneTexty.Modul.GC))
                h.Add("modul", m_modul.ToString());
            else
                h.Add("modul", null);

            // When the agenda definition has parameters with an ID, its AdditionalParms replace
            // the module filter built above.
            if (m_agenda.Parms.ID != null)
                h = m_agenda.Parms.AdditionalParms;
           o.AdditionalParms = h;
           NadpisNadAgendou = "Volitelné texty";
           if (!m_modul.Equals(AgVolitelneTexty.Modul.GC))
               NadpisNadAgendou = NadpisNadAgendou + " pro modul " + m_modul.ToString();
            #region vlastni seznam
            // ziskavani instance konkretniho db-spojeniho seznamu do promenne
            m_SeznamSCudly = HlavniTrida.Instance.VratSeznamSCudly(this);
            
            // Predani objektu a jeho unikatniho ID do seznamu, ktery si nasledne natahne data. 
            m_SeznamSCudly.ObjektProLoad = o;
            // Data-set names double as the internal column names, while the public names are the
            // captions users see.
            m_SeznamSCudly.ColumnMapping(AgVolitelneTexty.DataSetNames(), AgVolitelneTexty.PublicNames(), AgVolitelneTexty.DataSetNames());

            // The SQL expressions follow the order of DataSetNames; kodModulu appears twice, so
            // two data-set columns map to the same source column.
            m_SeznamSCudly.SetSQLColumnMapping(AgVolitelneTexty.DataSetNames(), 
                new string[]{"GCT.popis",
                             "GCT.volitelnyText",
                                "MO.kodModulu",
                                    "MO.kodModulu", "AG.popis",
                                    "GCT.platnostOd",
                                    "GCT.platnostDo"});

            // The module code column is hidden but stays in the data so the module filter can use
            // it.
            m_SeznamSCudly.InvisibleColumns = new string[] { "kodModulu" };
            m_SeznamSCudly.SetFilterColumnMapping(new string[] { "popisModul" },
                 new string[] { "kodModulu" });
            // The empty strings pair with the two filter columns, and each column gets a code-list
            // type used for choosing its filter values.
            m_SeznamSCudly.SetFilterTypeMapping(new string[] { "popisModul", "popisAgenda" },
                new string[] { "", "" },
                new Type[] { typeof(CiselnikModulWhere), 
                    typeof(CiselnikAgendaWhere)});

            // The general record limit is read first, and the limit for this SQL object is worked
            // out from it.
            int maxCount = FilterSluzby.FormMaxRecordCount();
            int thisFormMaxRecord = FilterSluzby.ThisFormMaxRecordCount(m_SeznamSCudly.ObjektProLoad.SQLObjectName, maxCount);
            // Seznam must be set before Requery and before the menu is built, because the menu and
            // synchronisation go through it.
            Seznam = (System.Windows.Forms.Control)m_SeznamSCudly;

            m_SeznamSCudly.Requery(thisFormMaxRecord);

            // The menu is bound to frmVolitelneTexty, cGcText and the web user control that
            // handles it in the web version.
            CYVETO.WinControls.Agendy.AvMenu avMenu = new CYVETO.WinControls.Agendy.AvMenu(this, typeof(frmVolitelneTexty),
                new cGcText(Session.Current.ID), "GLobalniCiselniky/wusrVolitelneTextu.ascx");

            //novy texs agenda
            AvItem itemPridej = new AvItem(MenuItemType.Vse, this, null); //hardcore ref
            itemPridej.ID = "ADD";
            itemPridej.Label = "&Přidat";
            itemPridej.Description = "Přidá záznam do seznamu.";
            itemPridej.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";
            itemPridej.Action += new System.ComponentModel.CancelEventHandler(itemPridej_OnItemClick);
            itemPridej.ActionWeb += new System.ComponentModel.CancelEventHandler(itemPridej_OnItemClickWeb);

            //opravit text agenda
            AvItem itemOprav = new AvItem(MenuItemType.Vse, this, null); //hardcore ref
            itemOprav.ID = "EDIT";
            itemOprav.Label = "&Opravit";
            itemOprav.Description = "Opraví záznam v seznamu.";
            itemOprav.IcoFileNad = "\\Images\\univerzalni\\opravit.ico";
            itemOprav.Action += new System.ComponentModel.CancelEventHandler(itemOprav_OnItemClick);
            itemOprav.ActionWeb += new System.ComponentModel.CancelEventHandler(itemOprav_OnItemClickWeb);

            // smazat volitelny text z agenda
            AvItem itemSmaz = new AvItem(MenuItemType.Vse, this, null); //hardcore ref
            itemSmaz.ID = "DELETE";
            itemSmaz.Label = "&Smazat";
            itemSmaz.Description = "Zruší záznam ze seznamu.";
            itemSmaz.IcoFileNad = "\\Images\\univerzalni\\smazat.ico";
            itemSmaz.Action += new System.ComponentModel.CancelEventHandler(itemSmaz_OnItemClick);
            itemSmaz.ActionWeb += new System.ComponentModel.CancelEventHandler(itemSmaz_OnItemClickWeb);
            // Delete is also placed in the LocationsMax_Naming group as well as its own group.
            itemSmaz.Group |= AvSeznamMenu.Item.ItemLocation.LocationsMax_Naming;


            // tisk text co je v agendy dal pro tisk
            AvItem itemTiskText = new AvItem(MenuItemType.Vse, this, null); //hardcore ref
            itemTiskText.ID = "TISK_TEXT";
            itemTiskText.Label = "Tisk te&xtu";
            itemTiskText.Description = "Vytiskne volitený text.";
            itemTiskText.IcoFile = "\\Images\\univerzalni\\printer1.ico";
            itemTiskText.ActionWeb += new System.ComponentModel.CancelEventHandler(itemTiskText_OnItemClickWeb);
            itemTiskText.Action += new System.ComponentModel.CancelEventHandler(itemTiskText_OnItemClick);


            // The order of items here is the order they appear in the menu.
            avMenu.SetItems(itemPridej, itemOprav, itemSmaz, avMenu.ItemPrint, itemTiskText, avMenu.ItemPrintHistory, avMenu.ItemRefresh, avMenu.ItemRefreshCriteria);

            AvMenu = avMenu;
            m_SeznamSCudly.SynchronizeEvent += new SynchronizeDelegate(Synchronize);
            #endregion
            AvTrace.WriteToTrace("End AgendaVolitelneTexty " + m_modul.ToString(), this, Session.Current.ID.ToString());
        }
        /// <summary>
        /// Sestaveni Detail formu.
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.Control SestavDetail()
        {
            // The detail tab becomes the synchronisation target of the grid, so the selected row
            // is shown in the detail.
            AvDetailTabProAgendu formDetail = new AvDetailTabProAgendu
              (new frmVolitelneTexty(this), "cHistoryShow",
             "cGcText");
            ((IDataGridProAgendu)Seznam).ObjektProSynchronizaci =
                formDetail;

            return formDetail;
        }
        #region implementace IUniqueColumns
        public string GetUniqueColumns()
        {
            // The popis column identifies a text uniquely.
            return "popis";
        }
        #endregion implementace IUniqueColumns

        public void itemTiskText_OnItemClick(object sender,
                System.ComponentModel.CancelEventArgs e)
        {
            // nesmi byt prazdny radek, pokud ano, tj bud se nejaky filtr spatne vytiskl nebo jsetetise to bez toho, ze by se vytvoril volitelny text
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                // proverky prav uzivatele muzne jen takhle na tisk v agendach a pomalu do ji vsech agend. V ciselnicich je to reseno na urovni ciselniku
                if (!Session.Current.Rights.IsAccessExecute("cGcText_TiskTextu"))
                    throw new AccessDeniedException("Přístup k funkci odmítnut.");

                // Clone copies only the schema, so the report gets a table with just the selected
                // row.
                DataTable dt = m_SeznamSCudly.GetDataTable().Clone();
                dt.ImportRow(m_SeznamSCudly.CurrentDataRow);
                // AcceptChanges leaves the imported row Unchanged before it is passed to the
                // report.
                dt.AcceptChanges();
                CYVETO.WinControls.Report.ShowReport.ReportGrid
                    (null, this,
                    "GlobalniCiselniky\\GC100.rpt",
                    false, true, true, false,
                    dt,
                    false, null, "AVME/GC-100", "Volitelné texty", null, null);

            }
        }
        #region eventy nad menu a nastaveni form
        /// <summary>
        /// Pridani noveho volitelneho textu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void itemPridej_OnItemClick(object sender, 
                System.ComponentModel.CancelEventArgs e)
        {
            // Operace tells the shared form which mode it is in, so it must be set before the form
            // is created and loaded.
            Operace = "ADD";          
            frmVolitelneTexty f = new frmVolitelneTexty(this);
            f.Nacti(null, null);
            f.NadpisNadForm += "Volitelné texty - zadání nového";
            f.ObjektProRefresh = m_SeznamSCudly;
            // The form is loaded without an id and then cleared, so it opens empty for a new
            // record.
            f.ClearForm();
            f.ShowAsForm(this);
        }
        /// <summary>
        /// oprava volitelneho textu v agendach
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void itemOprav_OnItemClick(object sender,
                System.ComponentModel.CancelEventArgs e)
        {
            // CurrentRowNumber is -1 when no row is selected, and then nothing happens.
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                // id
                string uid = m_SeznamSCudly.CurrentDataRow["id"].ToString();

                Operace = "EDIT";
                frmVolitelneTexty f = new frmVolitelneTexty(this);
                // Loading by the row id fills the form with the stored record, not the grid
                // values.
                f.Nacti(uid, null);
                f.NadpisNadForm += "Volitelné texty - oprava ";

                f.ObjektProRefresh = m_SeznamSCudly;
                f.ShowAsForm(this);
            }
        }
        /// <summary>
        /// Smazani vybraneho volitelneho textu po potvrzeni uzivatelem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void  itemSmaz_OnItemClick(object sender, 
                System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                // id
                string uid = m_SeznamSCudly.CurrentDataRow["id"].ToString();

                cGcText gc = new cGcText(Session.Current.ID);
                // The record is loaded before the user confirms, so gc.ID is the stored id used
                // for the delete and the row refresh.
                gc = (cGcText)gc.ClientLoad(uid);

                if (AvMessageBox.Show("Opravdu chcete smazat vybraný záznam?",
                    "Volitelné texty",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {

                        gc.ClientHardDelete(gc.ID);

                        m_SeznamSCudly.RefreshRow(gc.ID, false);
                    }
                    catch (Exception ex)
                    {
                        // If the delete fails, the error is shown to the user and the row stays in
                        // the grid.
                        CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                    }

                }
            }
        }

        /// <summary>
        /// Vytvoreni noveho Texts pro web nad Agenda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void itemPridej_OnItemClickWeb(object sender,
                System.ComponentModel.CancelEventArgs e)
        {
        }
        /// <summary>
        /// Oprava Textu pro web nad Agenda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void itemOprav_OnItemClickWeb(object sender, 
                System.ComponentModel.CancelEventArgs e)
        {
        }
        /// <summary>
        /// Smazání Textu pro web nad Agenda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void itemSmaz_OnItemClickWeb(object sender, 
                System.ComponentModel.CancelEventArgs e)
        {
        }
        /// <summary>
        /// Tisk Textu pro web nad Agenda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void itemTiskText_OnItemClickWeb(object sender,
                System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region Synchronizace trid
        /// <summary>
        /// Nastaveni Enable přístupu v závislosti na datové řádce.
        /// </summary>
        /// <param name="UID">ID agendy, v ramci ktere se synchronizuje</param>
        /// <param name="dr">data okna</param>
        public void Synchronize(string UID, DataRow dr)
        {
            if (dr != null)
            {
                // Edit, delete and print are enabled only for saved rows; an Added or Detached row
                // leaves them as they were.
                if (dr.RowState == DataRowState.Unchanged
                    || dr.RowState == DataRowState.Modified)
                {
                    m_SeznamSCudly.SetEnableOnMenuItem("EDIT", true);
                    m_SeznamSCudly.SetEnableOnMenuItem("DELETE", true);
                    m_SeznamSCudly.SetEnableOnMenuItem("TISK_TEXT", true);
                    
                }
            }
            else
            {
                // With no row selected, all row actions are disabled.
                m_SeznamSCudly.SetEnableOnMenuItem("EDIT", false);
                m_SeznamSCudly.SetEnableOnMenuItem("DELETE", false);
                m_SeznamSCudly.SetEnableOnMenuItem("TISK_TEXT", false);
              
            }

        }
        #endregion Synchronizace trid
    }
}
