/*
 * Builds a workflow list screen for cObjednavka and cZadanka records and runs workflow actions on
 * the selected row. The constructor loads three approval parameters and the PouzivatWF setting,
 * sets up the grid's data source, columns and filters, runs the first query and then builds a menu
 * whose items depend on TypAgendy. The grid raises SynchronizeEvent into Synchronize, which caches
 * the selected row and enables or disables menu items by ID according to object type, parameters
 * and workflow state. The action handlers read that cached row, check an execute right and, except
 * for viewing, call moznoProvest, which reloads the document and the parameters and can stop the
 * action. Approve, forward, confirm and end call a proxy, while reject opens a form; each then
 * refreshes the list. SestavDetail supplies a tabbed detail with the workflow step history and the
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Agendy;
using CYVETO.Sys;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WorkFlow;
using CYVETO.WFFramework;
using CYVETO.LanbeVan.SmlouvyAObjednavky;


namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgendaWFdoklady : PraAgenda
    {
         /// <summary>
         /// Cached parameters SchvalitObjednavku, SchvalitObjednavkuWF and SchvalitZadankuWF, each
         /// loaded under module SO and organisation OO. Synchronize compares their Hodnota text
         /// with "false" to decide which items to enable. moznoProvest and the refresh handler
         /// reset and reload them, so those later checks use current values.
         /// </summary>
         private cParametr _cParametrOOSOSchvalitObjednavku;
         private cParametr _cParametrOOSOSchvalitObjednavkuWF;
         private cParametr _cParametrOOSOSchvalitZadankuWF;
         /// <summary>
         /// Text value of the PouzivatWF setting. Only the exact string "false" switches workflow
         /// actions off; any other value lets them through both in Synchronize and in moznoProvest.
         /// </summary>
         private string pouzit_wf;
        /// <summary>
        /// Scratch table and row that moznoProvest fills with a fresh copy of the document on every
        /// check. They are overwritten each time and are not read anywhere else.
        /// </summary>
        private DataTable dtObject;
        private DataRow drObject;
        /// <summary>
        /// Organisation data of the current client, loaded once in the constructor and passed to
        /// every approve, forward and confirm proxy call. The end and reject actions do not use it.
        /// </summary>
        private SessionOrgData _currentOrgData;

        private IDefiniceAgendy m_agenda = null;
        protected ISeznamSCudlySeVsemaVlastnostma m_SeznamSCudly = null;
        /// <summary>
        /// Selected row and row number as last reported by Synchronize. They are null and -1 until
        /// the first selection event. The handlers read document fields from this row, not from the
        /// grid directly.
        /// </summary>
        private DataRow m_CurrentDataRow = null;
        private int m_CurrentRowNumber = -1;
        private AgWFdoklady.TypAgendy m_TypAgendy = AgWFdoklady.TypAgendy.WFDoklady;

        /// <summary>
        /// Variant fixed at construction. It decides whether the position code is added to the
        /// query, whether the two extra columns appear, and which menu items are offered.
        /// </summary>
        public AgWFdoklady.TypAgendy TypAgendy
        {
            get { return m_TypAgendy; }
            private set { m_TypAgendy = value; }
        }

        /// <summary>
        /// Builds the WFDoklady variant through the two-argument constructor and then subscribes
        /// Synchronize to the grid's SynchronizeEvent.
        /// </summary>
        public AgendaWFdoklady(IDefiniceAgendy agenda)
            : this(agenda, AgWFdoklady.TypAgendy.WFDoklady)
        {
            ((Prizpusobeni.IDataGridProAgendu)m_SeznamSCudly).SynchronizeEvent += Synchronize;
        }


        /// <summary>
        /// Sets up the agenda in a fixed order: parameters, list data source, grid columns and
        /// filters, the first query, the menu, and finally the selection event. The grid is
        /// obtained before its columns are mapped and queried. The menu is built only after the
        /// first Requery.
        /// </summary>
        public AgendaWFdoklady(IDefiniceAgendy agenda, AgWFdoklady.TypAgendy typAgendy)
            : base(agenda)
        {
            m_agenda = agenda;
            m_TypAgendy = typAgendy;
            Operace = "OLD";
            AvTrace.WriteToTrace("Begin AgendaWFdoklady " + m_TypAgendy.ToString(), this, Session.Current.ID.ToString());

            _currentOrgData = new SessionOrgData(Guid.Empty);
            _currentOrgData.LoadCurrentClient();

            // Each parameter object is created with the session ID and given module SO and
            // organisation OO. It is then replaced by the object ClientLoad returns for the named
            // key, and the cast assumes that object is a cParametr.
            _cParametrOOSOSchvalitObjednavku = new cParametr(Session.Current.ID);
            _cParametrOOSOSchvalitObjednavku.Modul = "SO";
            _cParametrOOSOSchvalitObjednavku.Organizace = "OO";
            _cParametrOOSOSchvalitObjednavku = (cParametr)_cParametrOOSOSchvalitObjednavku.ClientLoad("SchvalitObjednavku");


            _cParametrOOSOSchvalitObjednavkuWF = new cParametr(Session.Current.ID);
            _cParametrOOSOSchvalitObjednavkuWF.Modul = "SO";
            _cParametrOOSOSchvalitObjednavkuWF.Organizace = "OO";
            _cParametrOOSOSchvalitObjednavkuWF = (cParametr)_cParametrOOSOSchvalitObjednavkuWF.ClientLoad("SchvalitObjednavkuWF");
            
             _cParametrOOSOSchvalitZadankuWF = new cParametr(Session.Current.ID);
            _cParametrOOSOSchvalitZadankuWF.Modul = "SO";
            _cParametrOOSOSchvalitZadankuWF.Organizace = "OO";
            _cParametrOOSOSchvalitZadankuWF = (cParametr)_cParametrOOSOSchvalitZadankuWF.ClientLoad("SchvalitZadankuWF");


             // Read through DejHodnotu with "OO", "GC" and the key PouzivatWF. The result is kept
             // as text and compared with "false" wherever it is used.
             pouzit_wf = cParametr.DejHodnotu("OO", "GC", "PouzivatWF", Session.Current.ID);

            // seznam
            DataProSeznam dataSource = new DataProSeznam("cWFWorkflowAgenda", Session.Current.ID);

            // Extra query parameters for the list source. typAgendy always carries the enum name
            // as text, for example "MojeWFDoklady", unless the whole table is replaced further
            // below.
            Hashtable additionalParms = new Hashtable();
            additionalParms.Add("typAgendy", m_TypAgendy.ToString());
            // Only the personal variant restricts the list by position code. The lookup receives
            // the employee ID, cUzivatel_id_zastupovany and the session's Zastup value converted
            // to int.
            if (m_TypAgendy.Equals(AgWFdoklady.TypAgendy.MojeWFDoklady))
            {
                Hashtable parms = new Hashtable();
                parms.Add("cZamestnanec_id", Session.Current.CZamestnanec_id);
                parms.Add("cUzivatel_id_zastupovany", Session.Current.CUzivatel_id_zastupovany);
                parms.Add("typZastupu", (int)Session.Current.Zastup);
                DataTable dtKodPozice = cBaseDataCommunication.VratTabulkuZSQL("cFunkcniMistoForWFv2", Session.Current.ID, null, parms);
                // Only the first returned row is used. If the query yields more rows, the others
                // are ignored.
                if (dtKodPozice != null && dtKodPozice.Rows.Count > 0)
                {
                    string kodMista = dtKodPozice.Rows[0]["kodMista"].ToString();
                    // If the first row has a null or empty kodMista, construction stops with a
                    // message-only exception and the agenda does not open. If the query returns no
                    // row at all, the code falls back to "0000" instead.
                    if (String.IsNullOrEmpty(kodMista))
                    {
                        throw new Exceptions.OnlyMessageBoxException(String.Format(
                            "Nenalezeno funkční místo pro uživatele [{0}].\nAdenda nelze spustit.",
                            Session.Current.LoginName.ToString()));
                    }
                    // Keeps the last four characters of the code. For example, "000123456" has
                    // length 9, so Substring(5, 4) returns "3456". kodMista must have at least
                    // four characters at this point.
                    kodMista = kodMista.Substring(kodMista.Length - 4, 4);
                    additionalParms.Add("kodFunkcniMisto", kodMista);
                }
                else
                {
                    additionalParms.Add("kodFunkcniMisto", "0000");
                }
            }

            // When the agenda definition carries an ID, its own AdditionalParms table replaces the
            // one built above entirely. In that case typAgendy and kodFunkcniMisto are sent only
            // if that table contains them.
            if (m_agenda.Parms.ID != null)
                additionalParms = m_agenda.Parms.AdditionalParms;
            dataSource.AdditionalParms = additionalParms;
            // The heading also serves as the caption of most confirmation and warning boxes shown
            // by the handlers below.
            NadpisNadAgendou = Label;

            // The grid control comes from the customisation singleton for this agenda. The later
            // casts to IDataGridProAgendu assume the returned object implements that interface.
            m_SeznamSCudly = WinControls.Prizpusobeni.HlavniTrida.Instance.VratSeznamSCudly(this);
            m_SeznamSCudly.ObjektProLoad = dataSource;
            // These four lists are parallel. The nth entries of columnmapList, alternativeList,
            // sqlList and sqlColumnMapList describe the same column: grid name, caption, SQL name
            // and SQL expression. Any column that is added, removed or reordered must change all
            // four lists together.
            List<string> columnmapList = new List<string>(new string[] { "typDokladu", "cisloDokladu", "stavDokladuKod", "stavDokladuPopis", "typWorkflowLong", "castka", "stavWorkflow", "volitelnyText", "datumAkce" });
            List<string> alternativeList = new List<string>(new string[] { "Typ Dokladu", "Číslo dokladu", "Stav dokladu kód", "Stav dokladu popis", "Typ Workflow", 
                "Částka dokladu", "Stav Workflow", "Komentář uživatele", "Datum provedení akce" });
            List<string> sqlList = new List<string>(new string[] { "typDokladu", "cisloDokladu", "stavDokladuKod", "stavDokladuPopis", "typWorkflowLong", 
                "castka", "stavWorkflow", "volitelnyText", "datumAkce" });
            // SQL expressions for each column, using the aliases WF, WFK and OBJ. For any
            // cObjectName other than cObjednavka, the first four columns show the literal ??????.
            // Each '' is the SQL escape for one quote inside a string literal, so the doubling
            // must be kept.
            List<string> sqlColumnMapList = new List<string>(new string[] {
                "case WF.[cObjectName]   when ''cObjednavka'' then ''Objednávka''    else ''??????''  end",
                "case WF.[cObjectName] when ''cObjednavka'' then  dbo.fnc_SO_fmtCisloDokladu(OBJ.[cislo],''OBJEDNAVKA'')  else ''??????''  end",
                "case WF.[cObjectName] when ''cObjednavka'' then  dbo.fnc_SO_StavObjednavky(OBJ.[id],''kod'') else ''??????'' end\t",
                "case WF.[cObjectName] when ''cObjednavka'' then  dbo.fnc_SO_StavObjednavky(OBJ.[id],''popis'') else ''??????'' end\t",
                "WF.typWorkflow",
                "WF.castka",
                "WFK.stavWorkflow",
                "WFK.volitelnyText",
                "WFK.datumAkce"
            });




            // The general WFDoklady variant appends two columns: the technical instance state and
            // the next approver. The approver value takes schvalovatelKonkretne when it is not
            // null and otherwise falls back to schvalovatelObecne.
            if (m_TypAgendy.Equals(AgWFdoklady.TypAgendy.WFDoklady))
            {
                columnmapList.Add("techStavWorkflow");
                alternativeList.Add("Stav instance workflow");
                sqlList.Add("techStavWorkflow");
                sqlColumnMapList.Add("WF.techStavWorkflow");
                columnmapList.Add("schvalovatel");
                alternativeList.Add("Následující schvalovatel");
                sqlList.Add("schvalovatel");
                sqlColumnMapList.Add("case when WFK.[schvalovatelKonkretne] is not null then   WFK.[schvalovatelKonkretne] else   WFK.[schvalovatelObecne] end");
            }
            // ColumnMapping sets grid names, captions and SQL names, and SetSQLColumnMapping binds
            // the same grid names to their expressions. Both calls receive arrays taken from the
            // same lists, so their order matches.
            m_SeznamSCudly.ColumnMapping(columnmapList.ToArray(), alternativeList.ToArray(), sqlList.ToArray());
            m_SeznamSCudly.SetSQLColumnMapping(columnmapList.ToArray(), sqlColumnMapList.ToArray());
            // datumAkce is listed as a long date-time column, so it is shown with its time part.
            m_SeznamSCudly.LongDateTimeColumns = new string[] { "datumAkce" };
            // Filtering on the displayed typWorkflowLong column is redirected to the underlying
            // typWorkflow column. Its filter editor is a drop-down list filled from the
            // typWorkflow values of cWFWorkflow.
            m_SeznamSCudly.SetFilterColumnMapping(new string[] { "typWorkflowLong" }, new string[] { "typWorkflow" });
            m_SeznamSCudly.SetFilterTypeMapping("typWorkflowLong", new DropDownSeznam("cWFWorkflow", "typWorkflow"));

            // ThisFormMaxRecordCount receives the list's SQL object name and the general form
            // maximum. Its result caps how many rows the first Requery loads.
            int formMaxRecord = FilterSluzby.FormMaxRecordCount();
            int thisFormMaxRecord = FilterSluzby.ThisFormMaxRecordCount(m_SeznamSCudly.ObjektProLoad.SQLObjectName, formMaxRecord);
            // v konstruktoru nastavuji sûm control na seznam
            Seznam = m_SeznamSCudly;
            // The first load runs inside the constructor, before the menu exists and before
            // Synchronize is attached to the grid.
            m_SeznamSCudly.Requery(thisFormMaxRecord);

            // menu
            AvMenu avMenu = new AvMenu(this, typeof(frmGridSeznam), new cWFWorkflow(Session.Current.ID), "");

            // Every custom item gets an ID string. Synchronize enables and disables items only by
            // these IDs, so any ID changed here must be changed there too.
            AvItem itemSchvalit = new AvItem(MenuItemType.AvPrastaPolozka, this, null);
            itemSchvalit.ID = "SCHALIT_WF";
            itemSchvalit.Label = "&Schválit ve wf";
            itemSchvalit.Description = "Schválit ve wf.";
            itemSchvalit.Action += itemSchvalit_OnItemClick;


            AvItem itemPredatVR = new AvItem(MenuItemType.AvPrastaPolozka, this, null);
            itemPredatVR.ID = "PREDAT_K_ZAD_VR_WF";
            itemPredatVR.Label = "Pře&dat k zadání VŘ";
            itemPredatVR.Description = "Předat k zadání VŘ";
            itemPredatVR.Action += itemPredatVR_OnItemClick;


            AvItem itemPotvrditVR = new AvItem(MenuItemType.AvPrastaPolozka, this, null);
            itemPotvrditVR.ID = "POTVRDIT_ZAD_VR_WF";
            itemPotvrditVR.Label = "Po&tvrdit zadání VŘ";
            itemPotvrditVR.Description = "Potvrdit zadání VŘ";
            itemPotvrditVR.Action += itemPotvrditVR_OnItemClick;


            AvItem itemSchvalitPredatTHS = new AvItem(MenuItemType.AvPrastaPolozka, this, null);
            itemSchvalitPredatTHS.ID = "SCHVALIT_PREDAT_THS_WF";
            itemSchvalitPredatTHS.Label = "Schválit a předat na T&HS";
            itemSchvalitPredatTHS.Description = "Schválit a předat na THS";
            itemSchvalitPredatTHS.Action += itemSchvalitPredatTHS_OnItemClick;

            AvItem itemSchvalitPredatIT = new AvItem(MenuItemType.AvPrastaPolozka, this, null);
            itemSchvalitPredatIT.ID = "SCHVALIT_PREDAT_IT_WF";
            itemSchvalitPredatIT.Label = "Schválit a předat na &IT";
            itemSchvalitPredatIT.Description = "Schválit a předat na IT";
            itemSchvalitPredatIT.Action += itemSchvalitPredatIT_OnItemClick;


            AvItem itemZamitnout = new AvItem(MenuItemType.AvPrastaPolozka, this, null);
            itemZamitnout.ID = "ZAMITNOUT_WF";
            itemZamitnout.Label = "&Zamítnout ve wf";
            itemZamitnout.Description = "Zamítnout ve wf.";
            itemZamitnout.Action += itemZamitnout_OnItemClick;
            // The ItemLocation.SpodniCast flag is OR-ed into Group, which leaves any flags already
            // set on the item untouched.
            itemZamitnout.Group |= AvSeznamMenu.Item.ItemLocation.SpodniCast;

            AvItem itemUkoncit = new AvItem(MenuItemType.AvPrastaPolozka, this, null);
            itemUkoncit.ID = "UKONCIT_WF";
            itemUkoncit.Label = "&Ukončit ve wf";
            itemUkoncit.Description = "Ukončit ve wf.";
            itemUkoncit.Action += itemUkoncit_OnItemClick;
            itemUkoncit.Group |= AvSeznamMenu.Item.ItemLocation.SpodniCast;

            AvItem itemProhlizet = new AvItem(MenuItemType.AvPrastaPolozka, this, null);
            itemProhlizet.ID = "PROHLIZET";
            itemProhlizet.Label = "&Prohlížet doklad";
            itemProhlizet.Description = "Prohlížet doklad.";
            itemProhlizet.Action += itemProhlizet_OnItemClick;
            itemProhlizet.Group |= AvSeznamMenu.Item.ItemLocation.SpodniCast;


            // The personal variant offers every workflow action. The general variant offers only
            // ending the workflow and viewing, plus print and the two refresh items.
            if (m_TypAgendy.Equals(AgWFdoklady.TypAgendy.MojeWFDoklady))
            {
                avMenu.SetItems(new AvSeznamMenu.Item[]{itemSchvalit
                                                        ,itemPredatVR
                                                        ,itemPotvrditVR
                                                        ,itemSchvalitPredatTHS
                                                        ,itemSchvalitPredatIT
                                                        ,itemZamitnout
                                                        ,itemProhlizet
                                                        ,avMenu.ItemPrint
                                                        ,avMenu.ItemRefresh
                                                        ,avMenu.ItemRefreshCriteria
                                                        });
            }
            else
            {
                avMenu.SetItems(new AvSeznamMenu.Item[]{itemUkoncit
                                                        ,itemProhlizet
                                                        ,avMenu.ItemPrint
                                                        ,avMenu.ItemRefresh
                                                        ,avMenu.ItemRefreshCriteria
                                                        });
            }
            
            this.AvMenu = avMenu;
            // Before ItemRefresh runs, the cached parameters and PouzivatWF are reloaded.
            // Synchronize then evaluates rows of the reloaded list against current settings.
            avMenu.ItemRefresh.BeforeAction += ItemRefreshCriteria_BeforeAction;

          ((Prizpusobeni.IDataGridProAgendu)m_SeznamSCudly).SynchronizeEvent += Synchronize;
            Sys.AvTrace.WriteToTrace("End AgendaWFdoklady ", this, Session.Current.ID.ToString());
        }

        /// <summary>
        /// Þablona detailu zobrazující po kliknutí na øádek v seznamu
        /// </summary>
        /// <returns></returns>
        public override Control SestavDetail()
          {
            // The detail has two tabs. The first is a grid of workflow steps from
            // cWFWorkflowSeznam; the second is added below and lists notifications from
            // cWFNotifikaceSeznam.
            string seznamTable = "cWFWorkflowSeznam";
              frmGridSeznam seznamWF = new frmGridSeznam(
                  seznamTable,
                  new string[] { "poradi", "stavWorkflow", "kodAkce", "stavKroku", "volitelnyText", "schvalovatel", "schvalovatelPopis", 
                      "uzivatelProvedeni", "uzivatelZastupovanyProvedeni", "interniCas" },
                  new string[] { "Pořadí", "Stav", "Kód akce", "Stav kroku", "Text", "Schvaluje", "Schvaluje - zaměstnanec/skupina",
                      "Uživatel", "Zastupovaný uživatel", "Datum" }
                  );
              seznamWF.LongDateTimeColumns = new string[] { "interniCas" };
              seznamWF.SetLongDateTimeColumns();
              // Sorting by interniCas in descending order lists the most recent step first. The
              // notification grid below is sorted the same way.
              seznamWF.Grid.SetSortOrder(new string[] { "interniCas" }, new ColumnSortOrder[] { ColumnSortOrder.Descending });
              AvDetailTabProAgendu detail = new AvDetailTabProAgendu(seznamWF);
              detail.tabPage1.Text = "WorkFlow";

              string seznamTableForNotifikace = "cWFNotifikaceSeznam";
              frmGridSeznam seznamNotifikace = new frmGridSeznam(
                  seznamTableForNotifikace,
                  new string[] { "typNotifikace", "adresatiNotifikace", "textNotifikace", "interniCas" },
                  new string[] { "Typ", "Adresáti", "Text notifikace", "Datum" }
                  );

              seznamNotifikace.LongDateTimeColumns = new string[] { "interniCas" };
              seznamNotifikace.SetLongDateTimeColumns();
              seznamNotifikace.Grid.SetSortOrder(new string[] { "interniCas" }, new ColumnSortOrder[] { ColumnSortOrder.Descending });
              detail.AddFormAsTabPage(seznamNotifikace, "Notifikace");

              ((Prizpusobeni.IDataGridProAgendu)Seznam).ObjektProSynchronizaci = detail;
              return detail;
          }

        /// <summary>
        /// Approves the selected document in the workflow. Nothing happens without a selected row.
        /// A missing execute right throws AccessDeniedException outside the try block, so the
        /// exception reaches the menu caller. moznoProvest may stop the action with a message.
        /// Otherwise the document is loaded by cObject_id and passed with _currentOrgData to the
        /// proxy.
        /// </summary>
        public void itemSchvalit_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                if (!Session.Current.Rights.IsAccessExecute("cWFWorkflow_Schvalit"))
                    throw new Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                if (!moznoProvest(m_CurrentDataRow["cObject_id"].ToString(), m_CurrentDataRow["cObjectName"].ToString(), "schválit")) return;
                // Only cObjednavka and cZadanka are handled. Any other object name falls through
                // the switch with no action and no message.
                switch (m_CurrentDataRow["cObjectName"].ToString())
                {
                    case "cObjednavka":
                        cObjednavka objednavka = new cObjednavka(Session.Current.ID);
                        try
                        {
                            objednavka = (cObjednavka)objednavka.ClientLoad(m_CurrentDataRow["cObject_id"].ToString());
                            cObjednavkaSingl_Proxy.SchvalitObjednavkuVeWF(objednavka, _currentOrgData);
                            // Blocks the UI thread for 2000 ms between the proxy call and the
                            // confirmation message followed by RefreshDataset.
                            System.Threading.Thread.Sleep(2000);
                            AvMessageBox.Show(String.Format("Objednávka [{0}] byla schválena ve WF.", m_CurrentDataRow["cisloDokladu"].ToString()));
                            m_SeznamSCudly.RefreshDataset();
                        }
                        catch (Exception ex)
                        {
                            // A failure in the load, the proxy call or the message is reported
                            // through UserErrors, and the list is then not refreshed. The handler
                            // returns normally afterwards.
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                        }
                        break;
                    case "cZadanka":
                        cZadanka zadanka = new cZadanka(Session.Current.ID);
                        try
                        {
                            zadanka = (cZadanka)zadanka.ClientLoad(m_CurrentDataRow["cObject_id"].ToString());
                            cZadankaSingl_Proxy.SchvalitZadankuVeWF(zadanka, _currentOrgData);
                            System.Threading.Thread.Sleep(2000);
                            AvMessageBox.Show(String.Format("Žádanka [{0}] byla schválena ve WF.",
                                m_CurrentDataRow["cisloDokladu"].ToString()));
                            m_SeznamSCudly.RefreshDataset();
                        }
                        catch (Exception ex)
                        {
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Approval with hand-over to THS, handled for cZadanka only. A selected cObjednavka falls
        /// through the switch without effect. moznoProvest runs with the action word schválit.
        /// </summary>
        public void itemSchvalitPredatTHS_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                if (!Session.Current.Rights.IsAccessExecute("cWFWorkflow_SchvalitPredatNaTHS"))
                    throw new Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                if (!moznoProvest(m_CurrentDataRow["cObject_id"].ToString(), m_CurrentDataRow["cObjectName"].ToString(), "schválit")) return;
                switch (m_CurrentDataRow["cObjectName"].ToString())
                {
                    case "cZadanka":
                        cZadanka zadanka = new cZadanka(Session.Current.ID);
                        try
                        {
                            zadanka = (cZadanka)zadanka.ClientLoad(m_CurrentDataRow["cObject_id"].ToString());
                            cZadankaSingl_Proxy.SchvalitZadankuSPredanimNaTHSVeWF(zadanka, _currentOrgData);
                            System.Threading.Thread.Sleep(2000);
                            AvMessageBox.Show(String.Format("Žádanka [{0}] byla schválena ve WF.",
                                m_CurrentDataRow["cisloDokladu"].ToString()));
                            m_SeznamSCudly.RefreshDataset();
                        }
                        catch (Exception ex)
                        {
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Approval with hand-over to IT, handled for cZadanka only. Apart from the right checked
        /// and the proxy method called, it follows the same steps as the THS handler.
        /// </summary>
        public void itemSchvalitPredatIT_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                if (!Session.Current.Rights.IsAccessExecute("cWFWorkflow_SchvalitPredatNaIT"))
                    throw new Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                if (!moznoProvest(m_CurrentDataRow["cObject_id"].ToString(), m_CurrentDataRow["cObjectName"].ToString(), "schválit")) return;
                switch (m_CurrentDataRow["cObjectName"].ToString())
                {
                    case "cZadanka":
                        cZadanka zadanka = new cZadanka(Session.Current.ID);
                        try
                        {
                            zadanka = (cZadanka)zadanka.ClientLoad(m_CurrentDataRow["cObject_id"].ToString());
                            cZadankaSingl_Proxy.SchvalitZadankuSPredanimNaITVeWF(zadanka, _currentOrgData);
                            System.Threading.Thread.Sleep(2000);
                            AvMessageBox.Show(String.Format("Žádanka [{0}] byla schválena ve WF.",
                                m_CurrentDataRow["cisloDokladu"].ToString()));
                            m_SeznamSCudly.RefreshDataset();
                        }
                        catch (Exception ex)
                        {
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Hands a cObjednavka over for VŘ entry through PredatObjednavkuKZadaniVRVeWF. Requests
        /// fall through the switch without effect.
        /// </summary>
        public void itemPredatVR_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                if (!Session.Current.Rights.IsAccessExecute("cWFWorkflow_PredatVR"))
                    throw new Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                if (!moznoProvest(m_CurrentDataRow["cObject_id"].ToString(), m_CurrentDataRow["cObjectName"].ToString(), "předat")) return;
                switch (m_CurrentDataRow["cObjectName"].ToString())
                {
                    case "cObjednavka":
                        cObjednavka objednavka = new cObjednavka(Session.Current.ID);
                        try
                        {
                            objednavka = (cObjednavka)objednavka.ClientLoad(m_CurrentDataRow["cObject_id"].ToString());
                            cObjednavkaSingl_Proxy.PredatObjednavkuKZadaniVRVeWF(objednavka, _currentOrgData);
                            System.Threading.Thread.Sleep(2000);
                            AvMessageBox.Show(String.Format("Objednávka [{0}] byla předána k zadání VŘ.", m_CurrentDataRow["cisloDokladu"].ToString()));
                            m_SeznamSCudly.RefreshDataset();
                        }
                        catch (Exception ex)
                        {
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Confirms the VŘ entered for a cObjednavka through PotvrditZadaneVRVeWF, with the same
        /// load, pause, message and refresh sequence as approval.
        /// </summary>
        public void itemPotvrditVR_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                if (!Session.Current.Rights.IsAccessExecute("cWFWorkflow_PotvrditVR"))
                    throw new Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                if (!moznoProvest(m_CurrentDataRow["cObject_id"].ToString(), m_CurrentDataRow["cObjectName"].ToString(), "potvrdit VŘ")) return;
                switch (m_CurrentDataRow["cObjectName"].ToString())
                {
                    case "cObjednavka":
                        cObjednavka objednavka = new cObjednavka(Session.Current.ID);
                        try
                        {
                            objednavka = (cObjednavka)objednavka.ClientLoad(m_CurrentDataRow["cObject_id"].ToString());
                            cObjednavkaSingl_Proxy.PotvrditZadaneVRVeWF(objednavka, _currentOrgData);
                            System.Threading.Thread.Sleep(2000);
                            AvMessageBox.Show(String.Format("V objednávce [{0}] bylo potvrzeno zadané VŘ.", m_CurrentDataRow["cisloDokladu"].ToString()));
                            m_SeznamSCudly.RefreshDataset();
                        }
                        catch (Exception ex)
                        {
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Rejection goes through a form rather than a proxy. After moznoProvest passes, the user
        /// must answer Yes to the question; answering No returns before anything is opened. The
        /// form type is resolved by its assembly-qualified name in caSmlouvyAObjednavky, created by
        /// VytvorFormZTypu and loaded with cObject_id.
        /// </summary>
        public void itemZamitnout_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                if (!Session.Current.Rights.IsAccessExecute("cWFWorkflow_Zamitnout"))
                    throw new Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                if (!moznoProvest(m_CurrentDataRow["cObject_id"].ToString(), m_CurrentDataRow["cObjectName"].ToString(), "zamítnout")) return;
                if (AvMessageBox.Show(String.Format("Opravdu chcete zamítnout doklad číslo [{0}] ?", m_CurrentDataRow["cisloDokladu"].ToString()), NadpisNadAgendou, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                switch (m_CurrentDataRow["cObjectName"].ToString())
                {
                    case "cObjednavka":
                        try
                        {
                            // Type.GetType returns null when the type or its assembly cannot be
                            // resolved.
                            Type t = Type.GetType("CYVETO.LanbeVan.SmlouvyAObjednavky.frmObjednavkaZamitnuti, caSmlouvyAObjednavky");
                            IDetailForm frm = XAMLControls.Agendy.AvItem.VytvorFormZTypu(this, t);
                            frm.Nacti(m_CurrentDataRow["cObject_id"].ToString(), null);
                            // The order form opens as a dialog, while the request form below opens
                            // with ShowAsForm(this). Both paths then pause for 4000 ms and refresh
                            // the list.
                            frm.ShowAsDialog();
                            System.Threading.Thread.Sleep(4000);
                            m_SeznamSCudly.RefreshDataset();
                        }
                        catch (Exception ex)
                        {
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                        }
                        break;
                    case "cZadanka":
                        try
                        {
                            Type t = null;
                            t = Type.GetType("CYVETO.LanbeVan.SmlouvyAObjednavky.frmZadankaZamitnuti, caSmlouvyAObjednavky");
                            IDetailForm frm = XAMLControls.Agendy.AvItem.VytvorFormZTypu(this, t);
                            frm.Nacti(m_CurrentDataRow["cObject_id"].ToString(), null);
                            frm.ShowAsForm(this);
                            System.Threading.Thread.Sleep(4000);
                            m_SeznamSCudly.RefreshDataset();
                        }
                        catch (Exception ex)
                        {
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Ends a document's workflow. Unlike approval, it passes the employee ID and a
        /// four-character position code instead of _currentOrgData. It looks that code up again
        /// here with the same cFunkcniMistoForWFv2 query the constructor uses.
        /// </summary>
        public void itemUkoncit_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                if (!Session.Current.Rights.IsAccessExecute("cWFWorkflow_Ukoncit"))
                    throw new Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                if (!moznoProvest(m_CurrentDataRow["cObject_id"].ToString(), m_CurrentDataRow["cObjectName"].ToString(), "ukončit")) return;
                if (AvMessageBox.Show(String.Format("Opravdu chcete doklad číslo [{0}] ukončit we workflow ?", m_CurrentDataRow["cisloDokladu"].ToString()), NadpisNadAgendou, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                switch (m_CurrentDataRow["cObjectName"].ToString())
                {
                    case "cObjednavka":
                        cObjednavka objednavka = new cObjednavka(Session.Current.ID);
                        try
                        {
                            objednavka = (cObjednavka)objednavka.ClientLoad(m_CurrentDataRow["cObject_id"].ToString());
                            // kodMista stays null when the query returns no row, and null is then
                            // passed to the proxy. An empty code in a returned row instead throws
                            // a message-only exception, which the catch reports.
                            string kodMista = null;
                            Hashtable parms = new Hashtable();
                            parms.Add("cZamestnanec_id", Session.Current.CZamestnanec_id);
                            parms.Add("cUzivatel_id_zastupovany", Session.Current.CUzivatel_id_zastupovany);
                            parms.Add("typZastupu", (int)Session.Current.Zastup);
                            DataTable dtKodPozice = cBaseDataCommunication.VratTabulkuZSQL("cFunkcniMistoForWFv2", Session.Current.ID, null, parms);
                            if (dtKodPozice != null && dtKodPozice.Rows.Count > 0)
                            {
                                kodMista = dtKodPozice.Rows[0]["kodMista"].ToString();
                                if (String.IsNullOrEmpty(kodMista))
                                {
                                    throw new Exceptions.OnlyMessageBoxException(String.Format(
                                        "Nenalezeno funkční místo pro uživatele [{0}].\nObjednávku nelze ukončit.",
                                        Session.Current.LoginName.ToString()));
                                }
                                // Same four-character suffix as in the constructor: "000123456"
                                // yields "3456".
                                kodMista = kodMista.Substring(kodMista.Length - 4, 4);
                            }

                            // The confirmation shows the number from the loaded object, not the
                            // grid's cisloDokladu. There is no pause before the refresh on this
                            // path.
                            cObjednavkaSingl_Proxy.UkoncitObjednavkuVeWF(objednavka, Session.Current.CZamestnanec_id, kodMista);
                            AvMessageBox.Show(String.Format("Objednávka [{0}] byla ukončena ve WF.", objednavka.Cislo.ToString()), NadpisNadAgendou, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_SeznamSCudly.RefreshDataset();
                        }
                        catch (Exception ex)
                        {
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                        }
                        break;
                    // The cZadanka branch repeats the position-code lookup and the suffix step,
                    // with its own message text and the request proxy.
                    case "cZadanka":
                        cZadanka zadanka = new cZadanka(Session.Current.ID);
                        try
                        {
                            zadanka = (cZadanka)zadanka.ClientLoad(m_CurrentDataRow["cObject_id"].ToString());
                            string kodMista = null;
                            Hashtable parms = new Hashtable();
                            parms.Add("cZamestnanec_id", Session.Current.CZamestnanec_id);
                            parms.Add("cUzivatel_id_zastupovany", Session.Current.CUzivatel_id_zastupovany);
                            parms.Add("typZastupu", (int)Session.Current.Zastup);
                            DataTable dtKodPozice = cBaseDataCommunication.VratTabulkuZSQL("cFunkcniMistoForWFv2", Session.Current.ID, null, parms);
                            if (dtKodPozice != null && dtKodPozice.Rows.Count > 0)
                            {
                                kodMista = dtKodPozice.Rows[0]["kodMista"].ToString();
                                if (String.IsNullOrEmpty(kodMista))
                                {
                                    throw new Exceptions.OnlyMessageBoxException(String.Format(
                                        "Nenalezeno funkční místo pro uživatele [{0}].\nŽádanku nelze ukončit.",
                                        Session.Current.LoginName.ToString()));
                                }
                                kodMista = kodMista.Substring(kodMista.Length - 4, 4);
                            }
                            cZadankaSingl_Proxy.UkoncitZadankuVeWF(zadanka, Session.Current.CZamestnanec_id, kodMista);
                            AvMessageBox.Show(String.Format("Žádanka [{0}] byla ukončena ve WF.", zadanka.Cislo.ToString()), NadpisNadAgendou, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_SeznamSCudly.RefreshDataset();
                        }
                        catch (Exception ex)
                        {
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Opens the selected document's form through zobrazDoklad. It runs no moznoProvest check,
        /// so a document opens regardless of its workflow state or the parameters.
        /// </summary>
        public void itemProhlizet_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                if (!Session.Current.Rights.IsAccessExecute("cWFWorkflow_Prohlizet"))
                    throw new Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                // Requires the row number cached by Synchronize as well as the grid's current row
                // number.
                if (m_CurrentRowNumber > -1)
                {
                    zobrazDoklad(m_CurrentDataRow["cObjectName"].ToString(), m_CurrentDataRow["cObject_id"].ToString(), m_CurrentDataRow["cisloDokladu"].ToString());
                }
            }
        }

        /// <summary>
        /// Called by the grid with the selected row, or with null. It caches the row and the row
        /// number, then sets the enabled state of each custom item and of PRINT. Only Unchanged or
        /// Modified rows are evaluated. Rows in other states, and object names other than
        /// cObjednavka or cZadanka, leave the items as they were.
        /// </summary>
        public void Synchronize(string UID, DataRow dr)
        {
            // The row number is taken from the grid only when the grid exists. The row itself is
            // always stored.
            if (m_SeznamSCudly != null)
                m_CurrentRowNumber = m_SeznamSCudly.CurrentRowNumber;
            m_CurrentDataRow = dr;
            // With no row selected, every custom action and PRINT are disabled.
            if (dr == null)
            {
                m_SeznamSCudly.SetEnableOnMenuItem("SCHALIT_WF", false);
                m_SeznamSCudly.SetEnableOnMenuItem("PREDAT_K_ZAD_VR_WF", false);
                m_SeznamSCudly.SetEnableOnMenuItem("POTVRDIT_ZAD_VR_WF", false);
                m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_THS_WF", false);
                m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_IT_WF", false);
                m_SeznamSCudly.SetEnableOnMenuItem("ZAMITNOUT_WF", false);
                m_SeznamSCudly.SetEnableOnMenuItem("UKONCIT_WF", false);
                m_SeznamSCudly.SetEnableOnMenuItem("PROHLIZET", false);
                m_SeznamSCudly.SetEnableOnMenuItem("PRINT", false);
            }
            else
            {
                if (dr.RowState == DataRowState.Unchanged || dr.RowState == DataRowState.Modified)
                {
                    switch (m_CurrentDataRow["cObjectName"].ToString())
                    {
                        case "cObjednavka":
                            // For orders, if PouzivatWF, SchvalitObjednavku or
                            // SchvalitObjednavkuWF reads "false", all order actions are disabled.
                            // The unconditional lines after this block then enable PROHLIZET and
                            // PRINT again.
                            if (pouzit_wf.Equals("false") || _cParametrOOSOSchvalitObjednavku.Hodnota.ToString().Equals("false") || _cParametrOOSOSchvalitObjednavkuWF.Hodnota.ToString().Equals("false"))
                            {
                                m_SeznamSCudly.SetEnableOnMenuItem("SCHALIT_WF", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("PREDAT_K_ZAD_VR_WF", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("POTVRDIT_ZAD_VR_WF", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("ZAMITNOUT_WF", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("UKONCIT_WF", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("PROHLIZET", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("PRINT", false);
                            }
                            else
                            {
                                // Actions need stavWf equal to "W" and stavDokladuKod equal to
                                // "V". Equals is called on the boxed column value, so a DBNull or
                                // a non-string value counts as a mismatch and disables the
                                // actions.
                                if (!m_CurrentDataRow["stavWf"].Equals("W") || !m_CurrentDataRow["stavDokladuKod"].Equals("V"))
                                {
                                    m_SeznamSCudly.SetEnableOnMenuItem("SCHALIT_WF", false);
                                    m_SeznamSCudly.SetEnableOnMenuItem("PREDAT_K_ZAD_VR_WF", false);
                                    m_SeznamSCudly.SetEnableOnMenuItem("POTVRDIT_ZAD_VR_WF", false);
                                    m_SeznamSCudly.SetEnableOnMenuItem("ZAMITNOUT_WF", false);
                                    m_SeznamSCudly.SetEnableOnMenuItem("UKONCIT_WF", false);
                                }
                                else
                                {
                                    // The exact stavWorkflow text selects which steps are open.
                                    // "Čekám na rozhodnutí správce rozpočtu o VŘ" enables approve,
                                    // hand-over for VŘ, reject and end. "Čekám na zadání VŘ"
                                    // enables only confirm and end. Any other text enables
                                    // approve, reject and end.
                                    if (m_CurrentDataRow["stavWorkflow"].Equals("Čekám na rozhodnutí správce rozpočtu o VŘ"))
                                    {
                                        m_SeznamSCudly.SetEnableOnMenuItem("SCHALIT_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("PREDAT_K_ZAD_VR_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("POTVRDIT_ZAD_VR_WF", false);
                                        m_SeznamSCudly.SetEnableOnMenuItem("ZAMITNOUT_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("UKONCIT_WF", true);
                                    }
                                    else
                                        if (m_CurrentDataRow["stavWorkflow"].Equals("Čekám na zadání VŘ"))
                                    {
                                        m_SeznamSCudly.SetEnableOnMenuItem("SCHALIT_WF", false);
                                        m_SeznamSCudly.SetEnableOnMenuItem("PREDAT_K_ZAD_VR_WF", false);
                                        m_SeznamSCudly.SetEnableOnMenuItem("POTVRDIT_ZAD_VR_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("ZAMITNOUT_WF", false);
                                        m_SeznamSCudly.SetEnableOnMenuItem("UKONCIT_WF", true);
                                    }
                                    else
                                    {
                                        m_SeznamSCudly.SetEnableOnMenuItem("SCHALIT_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("ZAMITNOUT_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("UKONCIT_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("PREDAT_K_ZAD_VR_WF", false);
                                        m_SeznamSCudly.SetEnableOnMenuItem("POTVRDIT_ZAD_VR_WF", false);
                                    }
                                }
                            }
                            // The THS and IT items are always disabled for orders. Viewing and
                            // printing are enabled for every Unchanged or Modified order row.
                            m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_THS_WF", false);
                            m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_IT_WF", false);
                            m_SeznamSCudly.SetEnableOnMenuItem("PROHLIZET", true);
                            m_SeznamSCudly.SetEnableOnMenuItem("PRINT", true);
                            break;
                        case "cZadanka":
                            // Requests check only PouzivatWF and SchvalitZadankuWF;
                            // SchvalitObjednavku is not consulted here.
                            if (pouzit_wf.Equals("false") || _cParametrOOSOSchvalitZadankuWF.Hodnota.ToString().Equals("false"))
                            {
                                m_SeznamSCudly.SetEnableOnMenuItem("SCHALIT_WF", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_THS_WF", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_IT_WF", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("ZAMITNOUT_WF", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("UKONCIT_WF", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("PROHLIZET", false);
                                m_SeznamSCudly.SetEnableOnMenuItem("PRINT", false);
                            }
                            else
                            {
                                if (!m_CurrentDataRow["stavWf"].Equals("W") || !m_CurrentDataRow["stavDokladuKod"].Equals("V"))
                                {
                                    m_SeznamSCudly.SetEnableOnMenuItem("SCHALIT_WF", false);
                                    m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_THS_WF", false);
                                    m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_IT_WF", false);
                                    m_SeznamSCudly.SetEnableOnMenuItem("ZAMITNOUT_WF", false);
                                    m_SeznamSCudly.SetEnableOnMenuItem("UKONCIT_WF", false);
                                }
                                else
                                {
                                    // In the state "Čekám na schválení ředitelem UVS", plain
                                    // approval is replaced by approval with hand-over to THS or
                                    // IT. In any other waiting state, plain approval is offered
                                    // and both hand-over items are off.
                                    if (m_CurrentDataRow["stavWorkflow"].Equals("Čekám na schválení ředitelem UVS"))
                                    {
                                        m_SeznamSCudly.SetEnableOnMenuItem("SCHALIT_WF", false);
                                        m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_THS_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_IT_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("ZAMITNOUT_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("UKONCIT_WF", true);
                                    }
                                    else
                                    {
                                        m_SeznamSCudly.SetEnableOnMenuItem("SCHALIT_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("ZAMITNOUT_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("UKONCIT_WF", true);
                                        m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_THS_WF", false);
                                        m_SeznamSCudly.SetEnableOnMenuItem("SCHVALIT_PREDAT_IT_WF", false);
                                    }
                                }
                            }
                            // Hand-over and confirmation for VŘ apply only to orders, so they are
                            // disabled for requests. Viewing and printing end up enabled, as they
                            // do for orders.
                            m_SeznamSCudly.SetEnableOnMenuItem("PREDAT_K_ZAD_VR_WF", false);
                            m_SeznamSCudly.SetEnableOnMenuItem("POTVRDIT_ZAD_VR_WF", false);
                            m_SeznamSCudly.SetEnableOnMenuItem("PROHLIZET", true);
                            m_SeznamSCudly.SetEnableOnMenuItem("PRINT", true);
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Checks whether the workflow action may be performed on the selected document.
        /// </summary>
        /// <param name="cObject_id"></param>
        /// <param name="cObjectName"></param>
        /// <param name="akce"></param>
        /// <returns>True - the action may continue; False - should stop execution</returns>
        private bool moznoProvest(string cObject_id, string cObjectName, string akce)
        {
            // For orders, a fresh row is fetched by ID. The action is refused when stavWf is no
            // longer "W" or when "V".IndexOf does not find kodStavu; for example, kodStavu "S"
            // gives -1 and is refused. Every refusal shows a message, refreshes the grid row by
            // its id and returns false.
            if (cObjectName.Equals("cObjednavka"))
            {
                dtObject = cBaseDataCommunication.VratTabulkuZSQL(cObject_id, "cObjednavka", Session.Current.ID);
                // If no row comes back, the state check is skipped and only the parameter checks
                // below decide.
                if (dtObject.Rows.Count > 0)
                {
                    drObject = dtObject.Rows[0];
                    if ("V".IndexOf(drObject["kodStavu"].ToString()) == -1 || !drObject["stavWf"].ToString().Equals("W"))
                    {
                        AvMessageBox.Show("Vybraný doklad nelze " + akce + " ve workflow,\nneboť její stav byl změnen jiným uživatelem.", NadpisNadAgendou, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_SeznamSCudly.RefreshRow(m_CurrentDataRow["id"].ToString(), false);
                        return false;
                    }
                }
   
                // The parameters are reset and reloaded on every call, so a change made since the
                // list was opened takes effect. Because the fields themselves are reassigned,
                // Synchronize also sees the reloaded values afterwards.
                _cParametrOOSOSchvalitObjednavku.Reset();
                _cParametrOOSOSchvalitObjednavku = (cParametr)_cParametrOOSOSchvalitObjednavku.ClientLoad("SchvalitObjednavku");
                if (_cParametrOOSOSchvalitObjednavku.Hodnota.ToString().Equals("false"))
                {
                    AvMessageBox.Show("Vybraný doklad nelze schvalovat ve workflow,\nneboť není zaškrtnut parametr Schvalovat objednávku.", NadpisNadAgendou, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_SeznamSCudly.RefreshRow(m_CurrentDataRow["id"].ToString(), false);
                    return false;
                }
                _cParametrOOSOSchvalitObjednavkuWF.Reset();
                _cParametrOOSOSchvalitObjednavkuWF = (cParametr)_cParametrOOSOSchvalitObjednavkuWF.ClientLoad("SchvalitObjednavkuWF");
                if (_cParametrOOSOSchvalitObjednavkuWF.Hodnota.ToString().Equals("false"))
                {
                    AvMessageBox.Show("Vybraný doklad nelze schvalovat ve workflow,\nneboť není zaškrtnut parametr Schvalovat objednávku přes WF.", NadpisNadAgendou, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_SeznamSCudly.RefreshRow(m_CurrentDataRow["id"].ToString(), false);
                    return false;
                }
            }
            else if (cObjectName.Equals("cZadanka"))
            {
                // Requests are read from cZadankaAgenda, and their state column is stavkod rather
                // than kodStavu.
                dtObject = cBaseDataCommunication.VratTabulkuZSQL(cObject_id, "cZadankaAgenda", Session.Current.ID);
                if (dtObject.Rows.Count > 0)
                {
                    drObject = dtObject.Rows[0];
                    if ("V".IndexOf(drObject["stavkod"].ToString()) == -1 || !drObject["stavWf"].ToString().Equals("W"))
                    {
                        AvMessageBox.Show("Vybraný doklad nelze " + akce + " ve workflow,\nneboť její stav byl změnen jiným uživatelem.", NadpisNadAgendou, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_SeznamSCudly.RefreshRow(m_CurrentDataRow["id"].ToString(), false);
                        return false;
                    }
                }

                _cParametrOOSOSchvalitZadankuWF.Reset();
                _cParametrOOSOSchvalitZadankuWF = (cParametr)_cParametrOOSOSchvalitZadankuWF.ClientLoad("SchvalitZadankuWF");
                if (_cParametrOOSOSchvalitZadankuWF.Hodnota.ToString().Equals("false"))
                {
                    AvMessageBox.Show("Vybraný doklad nelze schvalovat ve workflow,\nneboť není zaškrtnut parametr Schvalovat žádanku WF.", NadpisNadAgendou, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_SeznamSCudly.RefreshRow(m_CurrentDataRow["id"].ToString(), false);
                    return false;
                }
            }

            // The global workflow switch is checked last and for any object name. An object type
            // that matches neither branch therefore returns true whenever the switch is not
            // "false".
            pouzit_wf = cParametr.DejHodnotu("OO", "GC", "PouzivatWF", Session.Current.ID);
            if (pouzit_wf.Equals("false"))
            {
                AvMessageBox.Show("Nelze provádět akce ve workflow,\nneboť není zaškrtnut parametr Používat workflow.", NadpisNadAgendou, MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_SeznamSCudly.RefreshRow(m_CurrentDataRow["id"].ToString(), false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Attached to ItemRefresh.BeforeAction in the constructor. It reloads the same three
        /// parameters and PouzivatWF that the constructor loads, and it never sets Cancel.
        /// </summary>
        public void ItemRefreshCriteria_BeforeAction(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _cParametrOOSOSchvalitObjednavku.Reset();
            _cParametrOOSOSchvalitObjednavku = (cParametr)_cParametrOOSOSchvalitObjednavku.ClientLoad("SchvalitObjednavku");
            _cParametrOOSOSchvalitObjednavkuWF.Reset();
            _cParametrOOSOSchvalitObjednavkuWF = (cParametr)_cParametrOOSOSchvalitObjednavkuWF.ClientLoad("SchvalitObjednavkuWF");
            _cParametrOOSOSchvalitZadankuWF.Reset();
            _cParametrOOSOSchvalitZadankuWF = (cParametr)_cParametrOOSOSchvalitZadankuWF.ClientLoad("SchvalitZadankuWF");
            pouzit_wf = cParametr.DejHodnotu("OO", "GC", "PouzivatWF", Session.Current.ID);
        }


        /// <summary>
        /// Maps the object name to its form type in caSmlouvyAObjednavky and opens that form. An
        /// unknown name or an unresolved type leaves t null, and nothing is shown, without any
        /// message.
        /// </summary>
        private void zobrazDoklad(string cObjectName, string cObject_id, string cisloDokladu)
        {
            Type t = null;
            switch (cObjectName)
            {
                case "cObjednavka":
                    t = Type.GetType("CYVETO.LanbeVan.SmlouvyAObjednavky.frmObjednavkaDoklad, caSmlouvyAObjednavky");
                    break;
                case "cZadanka":
                    t = Type.GetType("CYVETO.LanbeVan.SmlouvyAObjednavky.frmZadankaDoklad, caSmlouvyAObjednavky");
                    break;
            }
            if (t != null)
            {
                // NahodOkno shows a waiting window and returns a string. That string must be
                // passed back to ShodOkno to close the same window.
                string popisCekani = CekaciOkno.NahodOkno("Načítám doklad č. " + cisloDokladu);
                try
                {
                    IDetailForm frm = XAMLControls.Agendy.AvItem.VytvorFormZTypu(this, t);
                    frm.Nacti(cObject_id, null);
                    frm.ShowAsForm(this);
                }
                catch (Exception ex)
                {
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                }
                finally
                {
                    // Runs in finally, so the waiting window is closed both when the form opens
                    // and when an error has been reported.
                    CekaciOkno.ShodOkno(popisCekani);
                }
            }
        }
    }
}
