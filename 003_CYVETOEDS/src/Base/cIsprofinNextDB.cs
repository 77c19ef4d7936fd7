/*
 * Provides the base class for list agendas. InitAgenda runs from the constructor and asks a chain
 * of virtual of_ hooks for the form, the SQL object, column mappings, and filter, aggregate and
 * style settings. It then configures the grid, loads its data unless told to wait, builds the menu
 * and, outside the web interface, builds the detail pane with a history tab. Menu commands arrive
 * as string ids in of_udalostMenu and go to add, edit, delete, print, history, refresh and filter
 * methods that act on the grid's current row. SpustAutomat replays open-and-save on a few grid
 * rows. AgendaPodIsprofinBase passes its object id to the list query and runs InitAgenda only
 * after that id is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Collections;
using System.Windows.Forms;

using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Report;

using CYVETO.EDS.Base;
using CYVETO.Client;



namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Derived agendas supply their settings by overriding the of_ hooks. The defaults either
    /// return null, so InitAgenda skips that grid setting, or show a message box, as of_GetNewForm,
    /// of_SetParms and of_GetColumnMapings do.
    /// </summary>
    public class AgendaIsprofinBase : PraAgenda, IAutomatAgenda
    {
       
        /// <summary>
        /// Parent agenda; only the AgendaPodIsprofinBase constructor sets it, so it stays null for
        /// top-level agendas.
        /// </summary>
        protected PraAgenda mainAgenda = null;
        /// <summary>
        /// nazevSloupecku, typ and realTypy are parallel arrays that of_GetFilterTypeMapping fills
        /// from icFiltrTypeMapping. They stay null when no filter type was inserted, and InitAgenda
        /// then skips SetFilterTypeMapping.
        /// </summary>
        protected string[] nazevSloupecku;
        protected string[] typ;
        protected Type[] realTypy;
        /// <summary>
        /// Created on the first of_SetFilterTypeMappingInsert call, so it is null whenever a
        /// derived class inserts nothing.
        /// </summary>
        private cFiltrTypeMapping icFiltrTypeMapping;

       
        /// <summary>
        /// Program and Program_ID read and write the public fields is_evid_cis and is_Akce_ID, so
        /// the two names share storage.
        /// </summary>
        public string Program { get { return is_evid_cis; } set { is_evid_cis = value; } }
        public string Program_ID { get { return is_Akce_ID; } set { is_Akce_ID = value; } }
     
        public string is_Nadpis = "";
        public string is_NazevAkce = "";
        public string is_evid_cis = "";
        public string is_Akce_ID = "";

       
        /// <summary>
        /// SQLObjectName, historicObject and historicObjectTable get defaults in InitAgenda, and
        /// of_SetParms may replace them; the history tab and history printing read the last two.
        /// </summary>
        protected string SQLObjectName = "";
        protected string historicObject = "";
        protected string historicObjectTable = "";
        /// <summary>
        /// Set by ZrusZebru. InitAgenda reads it once, right after applying the color styles, so a
        /// call made after that point has no effect on the grid.
        /// </summary>
        private bool zrusZebru = false;
        /// <summary>
        /// Row limit for the first load; int.MaxValue means the grid is queried without a limit.
        /// </summary>
        private int maxRecordsCount = 0;
        /// <summary>
        /// Column name passed to the history report; InitAgenda sets it from of_getUniqueColumns
        /// only when a column mapping exists.
        /// </summary>
        private string is_uniqueColumns = "";
        public string jmenoSestavy = null;
        private DefiniceParametruProAgendu parametryProAgendu = null;
        
        /// <summary>
        /// Casts Seznam on each access, so it is usable only after InitAgenda has assigned Seznam.
        /// </summary>
        protected ISeznamSCudlySeVsemaVlastnostma grid
        {
            get
            {
                return ((ISeznamSCudlySeVsemaVlastnostma)this.Seznam);
            }
        }

 

        public AgendaIsprofinBase(IDefiniceAgendy agenda)
            : this(agenda, null)
        {
        }

        /// <summary>
        /// InitAgenda runs here, during the base part of construction, so the of_ hook overrides
        /// execute before any derived constructor body and see only derived field initializers.
        /// </summary>
        public AgendaIsprofinBase(IDefiniceAgendy agenda, DefiniceParametruProAgendu parametryProAgendu)
            : base(agenda)
        {
            this.parametryProAgendu = parametryProAgendu;
            this.InitAgenda();
            this.NadpisNadAgendou = agenda.Label;
        }


       // veřejný konstruktor PRAPodAgenda:

        public AgendaIsprofinBase(PraAgenda nadagenda, String IDAgendy, String idForXML)
            : base(nadagenda, IDAgendy, idForXML)
        {
        }


        protected void ZrusZebru()
        {
            zrusZebru = true;
        }

        /// <summary>
        /// The order of steps matters. Seznam must exist before grid is touched, and the XML GUID
        /// must be set before set_MaxRecordsCount reads it. Entries inserted in
        /// of_SetFilterTypeMapping must be collected before of_GetFilterTypeMapping, and the menu
        /// must exist before the synchronize handler and the double-click item are wired.
        /// </summary>
        protected virtual void InitAgenda()
        {
            string[] dataSetNames;
            string[] publicNames;
            // A detail form is created here only to read its SQL object name and table prefix; the
            // same form instance is later handed to of_GetDetail. Example: prefix T_ and object
            // name Osoba give historicObjectTable T_Osoba.
            frmIsprofinUPBase frm = this.of_GetNewForm(true);

            

            this.SQLObjectName = frm.objectProForm.SQLObjectName;
            this.historicObjectTable = frm.objectProForm.is_SQLTablePrefix + this.SQLObjectName;
            this.historicObject = "cHistoryShow";
            // The defaults are passed by reference, so an override can keep or replace each of the
            // four values.
            this.of_SetParms(ref this.is_Nadpis, ref this.SQLObjectName, ref this.historicObject, ref this.historicObjectTable);

            // The list query object is keyed by SQL object name and session id;
            // of_SetAdditionalParms can add parameters before it is attached to the grid.
            IsDataProSeznam isDataProSeznam = new IsDataProSeznam(SQLObjectName, Session.Current.ID);
            of_SetAdditionalParms(ref isDataProSeznam);

            this.Seznam = HlavniTrida.Instance.VratSeznamSCudly(this);

            this.grid.ObjektProLoad = isDataProSeznam;

            // Grid settings are stored under the application identifier followed by the SQL object
            // name; a non-null set_GuidforXML result replaces that key.
            grid.GuidForXML = CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString() + isDataProSeznam.SQLObjectName;
            if (set_GuidforXML() != null) grid.GuidForXML = set_GuidforXML();

            of_GetColumnMapings(out dataSetNames, out publicNames);
            // of_GetColumnMapping and of_GetFilterColumns re-run these same two hooks, so they
            // return these arrays as long as the overrides give the same result on every call.
            of_ModifyColumnMapings(ref dataSetNames, ref publicNames);

            string[] nazevSloupecku_,typ_;
            of_SetFilterColumnMapping(out nazevSloupecku_, out typ_);
            // A null column array from a hook means no mapping, and the grid setter is skipped.
            if (nazevSloupecku_ != null)
                grid.SetFilterColumnMapping(nazevSloupecku_, typ_);

            of_SetSQLColumnMapping(out nazevSloupecku_, out typ_);
            if (nazevSloupecku_ != null)
                grid.SetSQLColumnMapping(nazevSloupecku_, typ_);

            of_SetFilterTypeMapping(ref dataSetNames);
            of_GetFilterTypeMapping(ref dataSetNames);
            if (nazevSloupecku != null)
                grid.SetFilterTypeMapping(nazevSloupecku, typ, realTypy);

            if (dataSetNames != null)
            {
                // Done only when there are columns, because the default of_getUniqueColumns reads
                // element 0.
                is_uniqueColumns = of_getUniqueColumns(dataSetNames);
                grid.ColumnMapping(dataSetNames, publicNames);
            }

            SummaryType[] functions;
            of_SetAggregateColumns(out nazevSloupecku_, out functions);
            if (nazevSloupecku_ != null)
                grid.SetAggregateColumns(nazevSloupecku_, functions);

            of_SetCheckBoxColumns(out nazevSloupecku_);
            if (nazevSloupecku_ != null)
                grid.CheckBoxColumns = nazevSloupecku_;

            of_SetLongDateFormatColumns(out nazevSloupecku_);
            if (nazevSloupecku_ != null)
                grid.LongDateTimeColumns = nazevSloupecku_;

            AvisGridStyle[] AvisGridSt;
            AvisGridSt = of_setColorStyles();
            if (AvisGridSt != null)
                grid.ColorStyles = AvisGridSt;
 
            if (zrusZebru) grid.ZrusZebru();

            // Must follow the GUID setup above, since the default set_MaxRecordsCount looks the
            // limit up by grid.GuidForXML.
            maxRecordsCount = set_MaxRecordsCount();

            // The first load is skipped only when the parameters ask to wait for a filter and name
            // a non-empty record id; in every other case the grid is queried now.
            if ((this.parametryProAgendu != null) &&
                (this.parametryProAgendu.ZobrazitFilter == DefiniceParametruProAgendu.ZobrazitFilterEnum.NeNacitejDataDokudNebudeNastavenFiltr) &&
                (this.parametryProAgendu.IdZaznamuVCiselniku != null) && (this.parametryProAgendu.IdZaznamuVCiselniku != ""))
            {
                //nebudu hned nacitat data, kvuli rychlejsi inicializaci
            }
            else
            {
                if (maxRecordsCount != int.MaxValue) grid.Requery(maxRecordsCount);
                else grid.Requery();
            }

            this.PrirazovatUdalostMenu = false;

            this.AvMenu = of_GetNewMenu();

            //synhronizace grid,menu...
            grid.SynchronizeEvent += (((MenuIsprofinBase)this.AvMenu).Synchronize);

            // The detail pane and its extra tabs are built only for the desktop interface; with
            // the web interface Detail is not assigned here.
            if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.BezimSWebovymRozhranim)
            {
                System.Windows.Forms.Control detail = of_GetDetail(frm);
                // The grid synchronizes with the detail only if the control implements
                // AvISynchronize; otherwise ObjektProSynchronizaci becomes null.
                grid.ObjektProSynchronizaci = detail as AvISynchronize;
                this.Detail = detail;
                if (detail != null)
                {
                    PridejZalozkyDoDetailu();
                }
            }

            // A double-click on a row runs the menu item OPRAV, the edit command. This needs both
            // Seznam and AvMenu, which are assigned above.
            this.setItemForDoubleClick("OPRAV");
            of_postRequery();
        }

        /// <summary>
        /// The default detail is a tab control holding the given form plus a history tab. That tab
        /// lists changes from historicObjectTable through historicObject, using six fixed columns.
        /// </summary>
        public virtual Control of_GetDetail(AvFormBasedOnUserControl detailForm)
        {
            AvDetailTabProAgendu TabDetail = new AvDetailTabProAgendu(detailForm);

            frmHistorieDoDetailu frmHis = new frmHistorieDoDetailu();
            frmHis.ObjectTable = historicObjectTable;
            frmHis.SQLObjectName = historicObject;

            ISeznamSCudlySeVsemaVlastnostma grid = frmHis.GridHistorie;
            string[] dataSetNames = { "poradoveCisloZmeny", "property", "staraHodnota", "novaHodnota", "interniCas", "login" };
            string[] publicNames = { "Poř. č. změny", "Vlastnost", "Původní hodnota", "Nová hodnota", "Systémové datum", "Uživatel" };

            grid.ColumnMapping(dataSetNames, publicNames);
            frmHis.GridHistorie.UpravSloupce();

            TabDetail.AddFormAsTabPage(frmHis, "Historie");

            return TabDetail;
        }

        public virtual void of_postRequery()
        {
            //do kazdeho formu, pro kazdou agendu se doda pokud chci nasetovat kontrolu, co chci zkontrolovat po requery datagridu
        }

        public virtual void of_SetAdditionalParms(ref IsDataProSeznam aSeznam)
        {
        }

        /// <summary>
        /// The default only reports that sub-agenda parameters are missing and leaves both ref
        /// values as passed.
        /// </summary>
        public virtual void of_SetParmsPodAgenda(ref string as_NadpisNadAgendou, ref string as_Label)
        {
            AvMessageBox.Show("Nejsou nastaveny parametry PodAgendy");
            return;
        }
        
        /// <summary>
        /// The default shows a message box and returns one placeholder column, so the grid still
        /// gets a one-element mapping.
        /// </summary>
        public virtual void of_GetColumnMapings(out string[] dataSetNames, out string[] publicNames)
        {
            AvMessageBox.Show("Nejsou nastaveny parametry Agendy");
            dataSetNames = new string[] { "Nastavit sloupce" };
            publicNames = new string[] { "Nastavit sloupce" };
        }

        public virtual void of_ModifyColumnMapings(ref string[] dataSetNames, ref string[] publicNames)
        {
        }

        /// <summary>
        /// Runs the same hook pair as InitAgenda, so each call repeats the default message box when
        /// of_GetColumnMapings is not overridden.
        /// </summary>
        public virtual IsHash of_GetColumnMapping()
        {
            string[] dataSetNames;
            string[] publicNames;

            of_GetColumnMapings(out dataSetNames, out publicNames);
            of_ModifyColumnMapings(ref dataSetNames, ref publicNames);

            return new IsHash(dataSetNames, publicNames);
        }

        public virtual string[] of_GetFilterColumns()
        {
            string[] dataSetNames;
            string[] publicNames;

            of_GetColumnMapings(out dataSetNames, out publicNames);
            of_ModifyColumnMapings(ref dataSetNames, ref publicNames);

            return dataSetNames;
        }

        /// <summary>
        /// Returns an empty IsHash, not null, when the hook reports no SQL mapping.
        /// </summary>
        public virtual IsHash of_GetSQLColumnMapping()
        {
            string[] nazevSloupecku;
            string[] nazevProSQLProceduru;

            of_SetSQLColumnMapping(out nazevSloupecku, out nazevProSQLProceduru);
            if (nazevSloupecku == null)
                return new IsHash();
            else
                return new IsHash(nazevSloupecku, nazevProSQLProceduru);
        }

        protected virtual void of_SetFilterColumnMapping(out string[] nazevSloupecku, out string[] nazevProFiltr)
        {
            nazevSloupecku = null;
            nazevProFiltr = null;
        }

        protected virtual void of_SetSQLColumnMapping(out string[] nazevSloupecku, out string[] nazevProSQLProceduru)
        {
            nazevSloupecku = null;
            nazevProSQLProceduru = null;
        }

        protected virtual void of_SetFilterTypeMapping(ref string[] dataSetNames)
        {
            //tato kontrola je volana jen pokud je nutne obejit nastaveni filtracnich typu pomoci sluzby of_SetFilterTypeMappingInsert pro dany sloupec
        }

        /// <summary>
        /// Collects one column's filter type. InitAgenda gathers all collected entries through
        /// of_GetFilterTypeMapping right after calling the ref overload of of_SetFilterTypeMapping.
        /// </summary>
        protected void of_SetFilterTypeMappingInsert(string sloupec, string typ, Type realType)
        {
            if(icFiltrTypeMapping== null)
                icFiltrTypeMapping = new cFiltrTypeMapping();

            icFiltrTypeMapping.Add(sloupec, typ, realType);
        }

        protected virtual void of_SetFilterTypeMapping(out string[] nazevSloupecku, out string[] typ)
        {
            nazevSloupecku = null;
            typ = null;
        }

        /// <summary>
        /// The three out parameters are the nazevSloupecku, typ and realTypy fields, so GetItems
        /// overwrites them. Without any inserts those fields are left untouched.
        /// </summary>
        private void of_GetFilterTypeMapping(ref string[] dataSetNames)
        {
            if (icFiltrTypeMapping != null)
                icFiltrTypeMapping.GetItems(ref dataSetNames, out nazevSloupecku, out typ, out realTypy);
        }

        protected virtual void of_SetAggregateColumns(out string[] nazevSloupecku, out SummaryType[] functions)
        {
            nazevSloupecku = null;
            functions = null;
        }

        /// <summary>
        /// The default only shows a message, so InitAgenda keeps the defaults it derived from the
        /// form.
        /// </summary>
        public virtual void of_SetParms(ref string as_Nadpis, ref string SQLObjectName, ref string historicObject, ref string historicObjectTable)
        {
            AvMessageBox.Show("Nejsou nastaveny parametry Agendy");
        }

        /// <summary>
        /// The result becomes AvMenu, and InitAgenda subscribes its Synchronize method to the
        /// grid's SynchronizeEvent.
        /// </summary>
        public virtual MenuIsprofinBase of_GetNewMenu()
        {
            return new MenuIsprofinStandard(this  ,is_Nadpis);
        }

        /// <summary>
        /// The default shows a message and returns null. InitAgenda, of_Pridat, of_Opravit and the
        /// automat use the returned form, so a working agenda overrides this or the bool overload.
        /// </summary>
        public virtual frmIsprofinUPBase of_GetNewForm()
        {
            AvMessageBox.Show("Nejsou nastaveny parametry Agendy - formulář");
            return null;
        }

        public virtual Type of_GetTypeForm()
        {
            return null;
        }

        public virtual String of_GetWebForm()
        {
            return null;
        }

        /// <summary>
        /// The default ignores ab_Detail; InitAgenda passes true, while opening a record for add,
        /// edit or the automat passes false.
        /// </summary>
        public virtual frmIsprofinUPBase of_GetNewForm(bool ab_Detail)
        {

            return this.of_GetNewForm();
        }

        /// <summary>
        /// The message appears only for developer users. of_Smazat uses the returned object, so
        /// deleting needs an override that returns a business object.
        /// </summary>
        public virtual cIsprofinCommunication of_getBusinessObject()
        {
            if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Developer) AvMessageBox.Show("Nejsou nastaveny parametry Agendy - BusinessClass");
            return null;
        }

        //pokud neni nastavena unika kolonka, tak automatika vezme prvni column jako unikatni
        public virtual string of_getUniqueColumns(string[] dataSetNames)
        {
            // An empty array makes this indexer throw; InitAgenda calls it only when dataSetNames
            // is not null.
            return dataSetNames[0];
        }

        public virtual AvisGridStyle[] of_setColorStyles()
        {
            return null;
        }

        /// <summary>
        /// Builds a fresh table, cloned from any existing parameters so the old Hashtable is not
        /// changed, replaces a value under the same key, then assigns the new table. Example: with
        /// idObjektu=3 present, adding idObjektu=7 leaves a single entry, 7.
        /// </summary>
        protected void of_addHastableStringParmForPraSeznam(IsDataProSeznam aSeznam, string aParm, string aValue)
        {
            Hashtable hash = new Hashtable();
            if (aSeznam.AdditionalParms != null) hash = (Hashtable)aSeznam.AdditionalParms.Clone();
            if (hash[aParm] != null) hash.Remove(aParm);
            hash.Add(aParm, aValue);
            aSeznam.AdditionalParms = hash;          
        }

        protected virtual void of_SetCheckBoxColumns(out string[] nazevSloupecku)
        {
            nazevSloupecku = null;
        }

        protected virtual void of_SetLongDateFormatColumns(out string[] nazevSloupecku)
        {
            nazevSloupecku = null;
        }

        /// <summary>
        /// Hook for extra detail tabs; it is called only when a detail control was created, and may
        /// use AddFormAsTabPage.
        /// </summary>
        protected virtual void PridejZalozkyDoDetailu()
        {

        }

        /// <summary>
        /// Casts Detail, so it works only when of_GetDetail returned an AvDetailTabProAgendu, as
        /// the default does.
        /// </summary>
        protected void AddFormAsTabPage(AvFormBasedOnUserControl form, string tabText)
        {
            ((AvDetailTabProAgendu)Detail).AddFormAsTabPage(form, tabText);
        }

        protected virtual string set_GuidforXML()
        {
            return null;
        }

        /// <summary>
        /// Returns 0 when the grid GUID is null or empty. Otherwise
        /// FilterSluzby.ThisFormMaxRecordCount looks the limit up by that GUID, with
        /// FormMaxRecordCount() passed in.
        /// </summary>
        protected virtual int set_MaxRecordsCount()
        {
            int guid = 0;
            if (grid.GuidForXML != null)
            {
                if (grid.GuidForXML.CompareTo("") != 0)
                    guid = FilterSluzby.ThisFormMaxRecordCount(grid.GuidForXML, FilterSluzby.FormMaxRecordCount());
            }

            return guid;
        }


        /// <summary>
        /// Loads the row into a new edit form, shows it, saves through SaveFormAutomat and closes
        /// the form in finally, so the form closes even when saving throws. The exception still
        /// propagates to SpustAutomat's caller; a null row does nothing.
        /// </summary>
        private void jedenCyklusAutomatu(DataRow dr)
        {
            if (dr != null)
            {
                frmIsprofinUPBase frmAgenda = this.of_GetNewForm(false);
                frmAgenda.Nacti(dr);
                frmAgenda.ShowAsForm(this);
                System.Threading.Thread.Sleep(1520); // make sure the window is visible
                Application.DoEvents();            // allow things to repaint

                try
                {
                    frmAgenda.SaveFormAutomat();
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    frmAgenda.Thisform.Close();
                }

                Application.DoEvents();
            }
        }


        /// <summary>
        /// Replays the edit-and-save cycle three times and returns at once when the grid has fewer
        /// than three rows. Each round uses the current clock second as the row index if that row
        /// exists, else the round number. Example: with 50 rows, a round starting at second 42
        /// takes row 42, while at second 55 round 1 takes row 1.
        /// </summary>
        public void SpustAutomat()
        {
            ISeznamSCudlySeVsemaVlastnostma grid = (ISeznamSCudlySeVsemaVlastnostma)this.Seznam;
            DataTable gridData = grid.GetDataTable();
            int pocetKolHypoteticky = 3;
            int pocetKol;

            if (gridData.Rows.Count < pocetKolHypoteticky) return;

            for (int kolo = 0; kolo < pocetKolHypoteticky; kolo++)
            {
                pocetKol = DateTime.Now.Second;
                pocetKol = (gridData.Rows.Count > pocetKol ? pocetKol : kolo);

                jedenCyklusAutomatu(gridData.Rows[pocetKol]);
            }

            return;
        }


        /// <summary>
        /// Returns whether the session holds execute access to right_uid; the warning is shown only
        /// when access is missing and zobrazitZeNeniPravo is true.
        /// </summary>
        public bool CheckRights(String right_uid, bool zobrazitZeNeniPravo)
        {
            //Bezny overovani pravo. Vraci True pokud ma pravo, jinak False. Pokud neni pravo, zobrazi message.

            bool existujePravo = Session.Current.Rights.IsAccessExecute(right_uid);

            if (!existujePravo && zobrazitZeNeniPravo)
                AvMessageBox.Show("Pro tuto funkci nemáte dostatečná práva.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return existujePravo;
        }

        /// <summary>
        /// Opens a new form for a new record; Nacti(null) is called after the form is shown.
        /// </summary>
        public virtual void of_Pridat()
        {
            frmIsprofinUPBase frmAgenda = this.of_GetNewForm(false);
            frmAgenda.ShowAsForm(this);
            frmAgenda.Nacti(null);
        }

        /// <summary>
        /// Acts only when a row is selected, meaning CurrentRowNumber is above -1. The wait window
        /// opened first is closed in finally, even if creating or loading the form throws.
        /// </summary>
        public virtual void of_Opravit()
        {
            string uuid = CekaciOkno.NahodOkno("Tisk dokladů.");
            try
            {
                if (this.grid.CurrentRowNumber > -1)
                {
                    frmIsprofinUPBase frmAgenda = this.of_GetNewForm(false);
                    frmAgenda.ShowAsForm(this);
                    frmAgenda.Nacti(grid.CurrentDataRow);

                }
            }
            catch
            {
                throw;
            }
            finally
            {
                CekaciOkno.ShodOkno(uuid);
            }
        }

        /// <summary>
        /// Needs a selected row, whose id column is the key, and a business object from
        /// of_getBusinessObject. After confirmation it deletes the record and refreshes that row in
        /// the grid. Failures are reported through CYVETOErrors.UserErrors instead of being
        /// rethrown, and the business object is reset in finally.
        /// </summary>
        public virtual void of_Smazat()
        {
            if (this.grid.CurrentRowNumber > -1)
            {
                cIsprofinCommunication isprofinCommunication = this.of_getBusinessObject();
                isprofinCommunication.ID = this.grid.CurrentDataRow["id"].ToString();

                if (AvMessageBox.Show("Opravdu chcete vybraný záznam zrušit ?", is_Nadpis, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        isprofinCommunication.ClientHardDelete(isprofinCommunication.ID);
                        grid.RefreshRow(isprofinCommunication.ID,false);
                    }
                    catch (Exception formException)
                    {
                        CYVETOErrors.UserErrors(formException, Session.Current.ID, Session.Current.LoginName);
                    }
                    finally
                    {
                        isprofinCommunication.Reset();
                    }
                }
            }
        }

        public virtual void of_Tisknout()
        {
            if (this.grid.CurrentRowNumber > -1)
            {
                // Prints from a Copy of the grid's DataTable, so later grid changes do not reach
                // the report; jmenoSestavy is passed as the last argument.
                CYVETO.WinControls.Report.ShowReport.ReportGrid(this.grid, this, "General.rpt", true, false, true, true, this.grid.GetDataTable().Copy(),true ,null, jmenoSestavy);
            }
        }

        public virtual void of_TisknoutHistorii()
        {
            // Reads the id of the current row, so a row must be selected; is_uniqueColumns comes
            // from InitAgenda.
            CYVETO.WinControls.Report.ShowReport.TiskHistorie(this, "cHistoryShow", historicObjectTable, is_uniqueColumns, this.grid.CurrentDataRow["id"].ToString());
        }

        public virtual void of_Obnovit()
        {
            this.grid.RefreshDataset();
        }

        public virtual void of_Vybrat()
        {
            this.grid.FilterData();
        }

        /// <summary>
        /// Each command has two uids. Unknown uids are ignored, and nothing runs with the web
        /// interface. Print, history and refresh show the wait cursor while they run.
        /// </summary>
        public virtual void of_udalostMenu(string uid)
        {
            if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.BezimSWebovymRozhranim)
            {
                switch (uid)
                {
                    case "ADD": 
                    case "PRIDEJ":
                        {
                            this.of_Pridat();
                            break;
                        }
                    case "EDIT":
                    case "OPRAV":
                        {
                            this.of_Opravit();
                            break;
                        }
                    case "DELETE":
                    case "SMAZ":
                        {
                            of_Smazat();
                            break;
                        }
                    case "PRINT":
                    case "TISK":
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            this.of_Tisknout();
                            Cursor.Current = Cursors.Default;
                            break;
                        }
                    case "PRINTHISTORY":
                    case "TISKHISTORIE":
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            this.of_TisknoutHistorii();
                            Cursor.Current = Cursors.Default;
                            break;
                        }
                    case "REFRESH":
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            this.of_Obnovit();
                            Cursor.Current = Cursors.Default;
                            break;
                        }
                    case "REFRESHCRITERIA":
                    case "VYBER" :
                        {
                            this.of_Vybrat();
                        
                            break;
                        }
                }
            }
        }


        ////překrytí cizí události, standardní formulář má svou specifickou doubleclick rutinu, kterou chceme vypnout, ale i zapnout. Pouzijeme menu
        protected void setItemForDoubleClick(string itemName)
        {
            // Does nothing until both the list and the menu exist; the menu supplies the item that
            // a double-click on the grid runs.
            if (this.Seznam!= null && this.AvMenu != null)
                ((ISeznamSCudlySeVsemaVlastnostma)this.Seznam).ItemForDoubleClick = ((MenuIsprofinBase)this.AvMenu).GetItemForDoubleClick(itemName);
        }
    }

    /// <summary>
    /// Sub-agenda under a parent agenda, restricted to one object by idObjektu.
    /// </summary>
    public class AgendaPodIsprofinBase : AgendaIsprofinBase
    {
        public string idObjektu = "";
            
        /// <summary>
        /// Builds the ids from IDAgendy and idObjektu: IDAgendy A1 with idObjektu 5 gives agenda id
        /// A1_5 and XML id PA1. The base constructor used here does not run InitAgenda, so it is
        /// called last, once idObjektu is set for of_SetAdditionalParms.
        /// </summary>
        public AgendaPodIsprofinBase(PraAgenda nadagenda, string idObjektu, String IDAgendy, string label)
            : base(nadagenda,IDAgendy + "_" + idObjektu, "P" + IDAgendy)
        {
          
            this.idObjektu = idObjektu;

            this.mainAgenda = nadagenda;
            this.NadpisNadAgendou = label;
            this.Label = label;
            this.InitAgenda();

        }
       
        /// <summary>
        /// Here InitAgenda runs inside the base constructor while idObjektu still holds its empty
        /// initializer, so no object parameter is added to the query.
        /// </summary>
        public AgendaPodIsprofinBase(IDefiniceAgendy agenda)
            : base(agenda)
        {
        }

        /// <summary>
        /// Adds idObjektu as an extra list query parameter only when it is non-empty.
        /// </summary>
        public override void of_SetAdditionalParms(ref IsDataProSeznam aSeznam)
        {
            if (this.idObjektu != "")
                of_addHastableStringParmForPraSeznam(aSeznam, "idObjektu", this.idObjektu);
        }
    }

}
