/*
 * A user control that shows saved filters as tabs, next to a "Filtr" button and an arrow button
 * that opens a menu. Selecting a tab passes that tab's UID, which holds the filter expression, to
 * the bound list through FiltrujSe. The button and the menu open frmFilterProGrid with a
 * cDefiniceFiltru built by NaplnDefiniciFiltru from the list's data table and mappings. The
 * dialog's result either becomes a new tab or rewrites an existing one. Tabs whose title starts
 * with '_' are fixed tabs: they are left out of the edit and delete menus and out of the XML save.
 * SeznamSCudly must be set before any filtering or XML method runs, because they all dereference
 * it without a check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Agendy
{
	/// <summary>
	/// Summary description for AvFilterTabPage.
	/// </summary>
    public class AvFilterTabPage : System.Windows.Forms.UserControl, CYVETO.CYVETOFramework.IOptionToXML, CYVETO.CYVETOFramework.IOdstranSiObjekty
    {
        /// <summary>
        /// Holds the filter tabs; index 0 is the designer's tabPage1, which the menu, the save and
        /// removeFilterTabPages treat as the permanent default tab.
        /// </summary>
        private WinControls.Basic.AvTabControl avTabControl1;
        private WinControls.Basic.AvTabPage tabPage1;
        private WinControls.Basic.AvButton btnFilter;
        private WinControls.Basic.AvArrow btnSipka;		
        /// <summary>
        /// The list being filtered; it is only assigned through the SeznamSCudly property.
        /// </summary>
        private Prizpusobeni.ISeznamSCudlySeVsemaVlastnostmaWin seznamSCudly;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set by OdstranSiObjekty and read back through OdstranSiObjektyVolano.
        /// </summary>
        private bool odstranSiObjektyVolano = false;		

	public AvFilterTabPage()
	{
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();
		// Keeps the control itself out of Tab navigation; InitializeComponent also turns TabStop
		// off on each child control.
		this.TabStop = false;
	}
        /// <summary>
        /// Every tab in this control is an AvTabPage, so the cast holds; the result is whatever
        /// expression the selected tab carries, and it is unset for the default tab unless a caller
        /// gave it one.
        /// </summary>
        public string VratFilterWhere()
        {   
            return ((WinControls.Basic.AvTabPage)avTabControl1.SelectedTab).UID;
        }
    

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
	    if( disposing )
		{
		    if(components != null)
			{
			    components.Dispose();
			}
		}
	    base.Dispose( disposing );
	}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.avTabControl1 = new WinControls.Basic.AvTabControl();
            this.tabPage1 = new WinControls.Basic.AvTabPage();
            this.btnFilter = new WinControls.Basic.AvButton();
            this.btnSipka = new WinControls.Basic.AvArrow();
            this.avTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // avTabControl1
            // 
            this.avTabControl1.Controls.Add(this.tabPage1);
            this.avTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avTabControl1.Location = new System.Drawing.Point(0, 0);
            this.avTabControl1.Name = "avTabControl1";
            this.avTabControl1.SelectedIndex = 0;
            this.avTabControl1.Size = new System.Drawing.Size(197, 24);
            this.avTabControl1.TabIndex = 0;
            this.avTabControl1.TabStop = false;
            this.avTabControl1.SelectedIndexChanged += new System.EventHandler(this.clickNaTabPage);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.LogicOperator = " and ";
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(189, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Výchozí";
            // 
            // btnFilter
            // 
            this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFilter.Location = new System.Drawing.Point(197, 0);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(75, 24);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.TabStop = false;
            this.btnFilter.Text = "&Filtr";
            this.btnFilter.Click += new System.EventHandler(this.VyvolejFilter);
            // 
            // btnSipka
            // 
            this.btnSipka.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSipka.Location = new System.Drawing.Point(272, 0);
            this.btnSipka.Name = "btnSipka";
            this.btnSipka.Size = new System.Drawing.Size(16, 24);
            this.btnSipka.TabIndex = 1;
            this.btnSipka.TabStop = false;
            this.btnSipka.Click += new System.EventHandler(this.btnSipka_Click);
            // 
            // AvFilterTabPage
            // 
            this.Controls.Add(this.avTabControl1);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.btnSipka);
            this.Name = "AvFilterTabPage";
            this.Size = new System.Drawing.Size(288, 24);
            this.avTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion


        /// <summary>
        /// No check is made here; a null list is accepted, but every filtering and XML method later
        /// dereferences it.
        /// </summary>
        public WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostmaWin SeznamSCudly
        {
            get { return seznamSCudly; }
            set { 
                seznamSCudly = value;                
            }
        }


        /// <summary>
        /// Click handler of the Filtr button: always starts a new filter (id null) without sub-list
        /// columns (vyber false).
        /// </summary>
        private void VyvolejFilter(object sender, EventArgs e)
        {
            vyvolejFilter(null, false);            
        }

        /// <summary>
        /// Fills the definition through the static method, always passing false there, then looks
        /// up tabs: the tab whose UID equals Vyraz lends its title to Nazev, and a tab whose title
        /// equals Vyraz lends its LogicOperator, which covers the edit case where vyvolejFilter
        /// passes a tab title as Vyraz.
        /// </summary>
        private void naplnDefiniciFiltru(ref cDefiniceFiltru definice, bool vyber)
        {
            NaplnDefiniciFiltru(ref definice, SeznamSCudly, false);

            foreach (WinControls.Basic.AvTabPage tabPage in this.avTabControl1.TabPages)
            {
                if (tabPage.UID == definice.Vyraz)
                    definice.Nazev = tabPage.Text;
                if (tabPage.Text == definice.Vyraz)                
                    definice.LogicOperator = tabPage.LogicOperator;
            }
        }
        /// <summary>
        /// Output arrays share one index layout: sub-list slots first, then the additional
        /// conditions, then the data columns. Example: 2 sub-lists, 1 additional condition and 5
        /// mapped columns give length 8, with sub-lists at 0–1, the condition at 2 and the columns
        /// at 3–7.
        /// </summary>
        public static void NaplnDefiniciFiltru(ref cDefiniceFiltru definice, Prizpusobeni.ISeznamSCudlySeVsemaVlastnostmaWin SeznamSCudly, bool vyber)
        {            
            DataTable dt = SeznamSCudly.GetDataTable();
            if (dt == null || dt.Columns.Count == 0)
            {
                // With no loaded columns yet, the list is requeried with an always-false condition
                // so only the schema arrives; the saved Where, connection mode and wait-window
                // flag are put back afterwards in reverse, also when the requery throws.
                string w = SeznamSCudly.ObjektProLoad.Where;
                SeznamSCudly.ObjektProLoad.Where = " 1=2 ";
                bool pc = SeznamSCudly.ObjektProLoad.PermanentConnection;
                bool nw = SeznamSCudly.NahoditWorkingOkno;
                SeznamSCudly.NahoditWorkingOkno = false;
                SeznamSCudly.ObjektProLoad.PermanentConnection = false;
                try
                {
                    SeznamSCudly.Requery();
                }
                finally
                {
                    SeznamSCudly.ObjektProLoad.PermanentConnection = pc;               
                    SeznamSCudly.ObjektProLoad.Where = w;
                    SeznamSCudly.NahoditWorkingOkno = nw;
                }
                dt = SeznamSCudly.GetDataTable();
            }

            // Each mapping row holds the column name in [i,0] and its display name in [i,1], as
            // the data-column loop below reads them.
            string[,] mapovaniSloupcu = SeznamSCudly.GetColumnMapping();


            DataColumnCollection columns = SeznamSCudly.GetDataTable().Columns;
            
            // nazvySloupcu collects the mapped names and nazvySloupcuVeFilteru the names actually
            // present in the data table; any name missing from the table is reported to the user.
            List<string> nazvySloupcu = new List<string>();
            List<string> nazvySloupcuVeFilteru = new List<string>();
            String sloupceKAutomatickemuVynechani = string.Empty;

            if (columns != null)
            {
                foreach (DataColumn dataColumn in columns)
                {
                    nazvySloupcuVeFilteru.Add(dataColumn.ColumnName);                                
                }
            }
            if (mapovaniSloupcu != null)
                for(int i = 0; i <= mapovaniSloupcu.GetUpperBound(0); i++)
                    nazvySloupcu.Add(mapovaniSloupcu[i,0]);

            // Each missing column is wrapped in braces and followed by "\r\n, ", and the first one
            // is indented by two spaces. Example: A and B missing gives "  {A}\r\n, {B}\r\n, ",
            // and the trim below removes the last two characters.
            int pocet = 0;
            foreach (string sloupec in nazvySloupcu)
            {
                if (!nazvySloupcuVeFilteru.Contains(sloupec))      
                {   
                    if (pocet == 0)
                        sloupceKAutomatickemuVynechani = sloupceKAutomatickemuVynechani + "  {"+ sloupec +"}";
                    else
                        sloupceKAutomatickemuVynechani = sloupceKAutomatickemuVynechani + "{" + sloupec + "}";
          
                    sloupceKAutomatickemuVynechani += "\r\n"; 
                    sloupceKAutomatickemuVynechani += ", ";
                    pocet++;
                }
            }          
            if (sloupceKAutomatickemuVynechani != string.Empty)
            {
                sloupceKAutomatickemuVynechani = sloupceKAutomatickemuVynechani.Remove(sloupceKAutomatickemuVynechani.Length - 2, 2);
                // The message is only informative: missing columns still get a slot below, where
                // the lookup by name returns null and their Types entry stays null.
                CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Pole definice sloupců obsahuje sloupce:     \r\n" + sloupceKAutomatickemuVynechani + " které tabulka aktuálně neobsahuje.");
            }

            // Sub-list slots exist only when vyber is true and the list returns object lists;
            // their count comes from lists alone.
            int listWithprefix = 0;
            AvSeznamSCudlyProFilterObject[] lists = SeznamSCudly.GetSeznamyObjectProVyber();
            AvSeznamSCudlyProFilterDefOnly[] listsSoftDel = SeznamSCudly.GetSeznamyDefOnlyProVyber();
            // listsSoftDel is read at the same index as lists in the loop below, so it has to be
            // at least as long wherever a lists entry is null.
            if (vyber && lists != null)
                listWithprefix = lists.Length;

            int additionalFilterColumns = 0;
            Dictionary<string[], Type> additionalContidionDict = null;
            // Additional conditions are requested only for vyber; otherwise the dictionary stays
            // null and takes no slots.
            if (vyber)
                additionalContidionDict = SeznamSCudly.GetAdditionalFilterConditions();                
            if (additionalContidionDict != null)
                additionalFilterColumns = additionalContidionDict.Count;
            // Without a column mapping, every data table column becomes a filter column, named
            // after itself.
            definice.ColumnNames = new string[(mapovaniSloupcu == null ? dt.Columns.Count : mapovaniSloupcu.GetLength(0)) + listWithprefix + additionalFilterColumns];
            definice.Names = new string[definice.ColumnNames.Length];
            definice.Types = new string[definice.ColumnNames.Length];
            // RealTypes is allocated only when a real type mapping or additional conditions exist;
            // otherwise it stays as it was, and both loops that write it are skipped.
            if (SeznamSCudly.GetRealFilterTypeMapping() != null || additionalContidionDict != null)
                definice.RealTypes = new Type[definice.ColumnNames.Length];
            definice.SQLColumnNames = new string[definice.ColumnNames.Length];
            definice.FilterColumnNames = new string[definice.ColumnNames.Length];           
            definice.SeznamySCudlyObject = new AvSeznamSCudlyProFilterObject[listWithprefix];
            // The definition-only array is sized by the object-list count, because both arrays are
            // filled at the same indexes.
            if(listsSoftDel !=null)
                definice.SeznamySCudlyDefOnly = new AvSeznamSCudlyProFilterDefOnly[listWithprefix];
            definice.TypesForFilterTypeMapping = SeznamSCudly.TypesForFilterTypeMapping;
            definice.ObjectsForFilterTypeMapping = SeznamSCudly.ObjectsForFilterTypeMapping;

            // An object list takes the slot when present; a null entry falls back to the
            // definition-only entry at the same index. Each kind throws when it lacks its load
            // object or SQL object name, and both get the same where-control type name.
            if (listWithprefix > 0)
            {
                for (int i = 0; i < listWithprefix;i++)
                {
                    if (lists[i] !=null)
                    {
                        if (lists[i].SeznamSCudly.ObjektProLoad == null)
                            throw new Exception("Podseznamu " + lists[i].SeznamSCudly.Text + " nebyl prirazen ObjektProLoad");    
                        definice.ColumnNames[i] = lists[i].GetAlias();
                        definice.Names[i] = lists[i].SeznamSCudly.Text;
                        definice.Types[i] = "CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere";
                        definice.SeznamySCudlyObject[i] = lists[i];
                    }
                    else
                    {
                        if (listsSoftDel != null)
                        {
                            if (listsSoftDel[i].SqlObjectName == null || listsSoftDel[i].SqlObjectName == "")
                                throw new Exception("Podseznamu " + listsSoftDel[i].Nazev + " nebyl prirazen SqlObjectName");
                            definice.ColumnNames[i] = listsSoftDel[i].GetAlias();
                            definice.Names[i] = listsSoftDel[i].Nazev;
                            definice.Types[i] = "CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere";
                            definice.SeznamySCudlyDefOnly[i] = listsSoftDel[i];
                        }
                    }
                }
            }

            // Data columns start after the sub-list and additional slots, so the source row is i
            // minus both offsets. Example: with offsets 2 and 1, i = 3 reads mapping row 0. A
            // failure on one column is logged through UserErrors, and the loop continues with that
            // slot left partly null.
            for (int i = listWithprefix + additionalFilterColumns; i < definice.ColumnNames.Length; i++)
            {
                try
                {
                    definice.ColumnNames[i] = mapovaniSloupcu == null ? dt.Columns[i - listWithprefix - additionalFilterColumns].ColumnName : mapovaniSloupcu[i - listWithprefix - additionalFilterColumns ,0];
                    definice.Names[i] = mapovaniSloupcu == null ? definice.ColumnNames[i] : mapovaniSloupcu[i - listWithprefix - additionalFilterColumns ,1];
                    DataColumn dc = columns[definice.ColumnNames[i]];
                    if (dc != null)
                    {
                        definice.Types[i] = dc.DataType.ToString();
                    }
                }
                catch (Exception ex)
                {
                    CYVETOFramework.CYVETOErrors.UserErrors(ex,CYVETOFramework.Session.Current.ID,CYVETOFramework.Session.Current.LoginName);
                }
            }

            // Overrides Types by matching column names. typeMapping is indexed in parallel with
            // the rows of filterTypeMapping, and when several rows match the same column, the last
            // one wins.
            string[,] filterTypeMapping = SeznamSCudly.GetFilterTypeMapping();
            Type[] typeMapping = SeznamSCudly.GetRealFilterTypeMapping();
            if (filterTypeMapping != null)
            {
                for (int i=0;i<filterTypeMapping.GetLength(0);i++)
                    for (int j = 0; j < definice.Types.Length;j++)
                        if (definice.ColumnNames[j] == filterTypeMapping[i,0])
                        {
                            definice.Types[j] = filterTypeMapping[i,1];
                            if (typeMapping != null)
                                definice.RealTypes[j] = typeMapping[i];
                        }
            }
            // SQL names and filter column names are matched the same way; columns without a match
            // keep null in these arrays.
            string[,] sqlMapping = SeznamSCudly.GetSQLColumnMapping();
            if (sqlMapping != null)
            {
                for (int i = 0; i < sqlMapping.GetLength(0); i++)
                    for (int j = 0; j < definice.Types.Length; j++)
                        if (definice.ColumnNames[j] == sqlMapping[i,0])
                            definice.SQLColumnNames[j] = sqlMapping[i,1];
                            
            }
            string[,] filterColumnMapping = SeznamSCudly.GetFilterColumnMapping();
            if (filterColumnMapping != null)
            {
                for (int i = 0; i < filterColumnMapping.GetLength(0); i++)
                    for (int j = 0; j < definice.Types.Length; j++)
                        if (definice.ColumnNames[j] == filterColumnMapping[i, 0])
                            definice.FilterColumnNames[j] = filterColumnMapping[i, 1];

            }
            // Additional conditions fill the slots right after the sub-lists, in dictionary order.
            // Key[0] is the column name and Key[1] the display name; their Types entry stays null
            // and only RealTypes describes them.
            if (additionalContidionDict != null)
            {
                int itemCount = listWithprefix;
                foreach (KeyValuePair<string[], Type> keyValuePair in additionalContidionDict)
                {
                    definice.ColumnNames[itemCount] = keyValuePair.Key[0];
                    definice.Names[itemCount] = keyValuePair.Key[1];
                    definice.RealTypes[itemCount] = keyValuePair.Value;
                    itemCount++;
                }

            }
            // The definition is keyed by GuidForXML when one is set, otherwise by the load
            // object's SQL object name. LogicOperator is reset to " and ", which vyvolejFilter
            // overrides for edited tabs.
            if (SeznamSCudly.GuidForXML != null)
                definice.UID = SeznamSCudly.GuidForXML;
            else
                definice.UID = SeznamSCudly.ObjektProLoad.SQLObjectName;
            definice.AdditionalParms = SeznamSCudly.ObjektProLoad.AdditionalParms;
            definice.LogicOperator = " and ";
            definice.BaseSeznam = SeznamSCudly;

        }

        /// <summary>
        /// With id null a new filter is created; otherwise id must be the title of an existing tab,
        /// as the menu items supply. The wait window opened first is closed in the outer finally on
        /// every path.
        /// </summary>
        private void vyvolejFilter(string id, bool vyber)
        {
            string NahodilOkno = WinControls.Custom.CekaciOkno.NahodOkno("Probíhá inicializace filtru...");
            try
            {
                int cisloDodatku = 0;
                cDefiniceFiltru definice = new cDefiniceFiltru();
                frmFilterProGrid filtr = null;
                // Vyraz temporarily carries the tab title so naplnDefiniciFiltru can match that
                // tab; for edits it is replaced by the tab's UID below.
                definice.Vyraz = id;
                naplnDefiniciFiltru(ref definice, vyber);

                WinControls.Basic.AvTabPage tabPage=null;

                if (id == null)
                    definice.Nazev = "Filtr";
                else
                {
                    tabPage = najdiTabPage(id, false);
                    definice.Nazev = tabPage.Text;
                    definice.Vyraz = tabPage.UID;
                    definice.LogicOperator = tabPage.LogicOperator;
                }
                try
                {
                    filtr = new frmFilterProGrid();
                    filtr.SeznamSCudly = this.seznamSCudly;
                    CYVETO.Sys.AvTrace.WriteToTrace("FilterTab_Temp zacatek", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                    // The definition is passed by ref, so the dialog can change Nazev, Vyraz and
                    // LogicOperator; the result is applied only when the call returns true.
                    if (filtr.VylovFilter(ref definice, NahodilOkno))
                    {
                        string dodatek = "";
                        // When editing, a match is no clash only if it is the tab being edited and
                        // no other tab has the title. Clashing names get " (1)", " (2)"
                        // and so on until free.
                        while (najdiTabPage(definice.Nazev + dodatek, false) != null && (najdiTabPage(definice.Nazev + dodatek, false) != tabPage || najdiTabPage(definice.Nazev + dodatek, true) != null))
                        {
                            // The counter only grows. Example: "A" already taken gives "A (1)",
                            // and if that is taken too, "A (2)".
                            dodatek = " (" + (++cisloDodatku) + ")";
                        }
                        if (cisloDodatku > 0)
                            definice.Nazev += dodatek;
                        // A new tab is added and selected, which raises SelectedIndexChanged and
                        // filters. An edited tab may already be the selected one, and reselecting
                        // it raises no event, so clickNaTabPage is called directly.
                        if (id == null)
                            PridejZalozkuSFiltrem(definice.Nazev, definice.Vyraz, definice.LogicOperator, false);
                        else
                        {
                            tabPage.Text = definice.Nazev;
                            tabPage.UID = definice.Vyraz;
                            tabPage.LogicOperator = definice.LogicOperator;
                            avTabControl1.SelectedTab = tabPage;
                            clickNaTabPage(null, null);
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // The dialog is cleaned up and disposed whether it was accepted, cancelled or
                    // threw; the catch only rethrows.
                    if (filtr != null)
                    {
                        filtr.OdstranSiObjekty();
                        filtr.Dispose();
                        filtr = null;
                    }
                }
            }
            finally
            {
                WinControls.Custom.CekaciOkno.ShodOkno(NahodilOkno);
            }
        }

        /// <summary>
        /// Without an operator, the new tab keeps the LogicOperator that a new AvTabPage starts
        /// with.
        /// </summary>
        public void PridejZalozkuSFiltrem(string nazev, string definice, bool pevny)
        {
            PridejZalozkuSFiltrem(nazev, definice, null, pevny);
        }


        /// <summary>
        /// A fixed tab (pevny) gets a '_' prefix, is added at most once and is not selected. Other
        /// tabs are always added, even with a duplicate title, and are selected, which triggers
        /// filtering.
        /// </summary>
        public void PridejZalozkuSFiltrem(string nazev, string definice, string logicOperator, bool pevny)
        {
            if (pevny)
            {
                // The check uses the name with the underscore, so it looks for a tab
                // titled as fixed tabs are stored.
                if (najdiTabPage("_" + nazev, false) != null)
                    return;
                nazev = "_" + nazev;
            }
            WinControls.Basic.AvTabPage tabPage = new WinControls.Basic.AvTabPage(nazev);
            tabPage.UID = definice;
            if (logicOperator != null)
                tabPage.LogicOperator = logicOperator;
            avTabControl1.TabPages.Add(tabPage);
            if (!pevny) avTabControl1.SelectedTab = tabPage;
		}
        /// <summary>
        /// Returns the first tab with exactly this title, or with AzTuDruhou the second such tab,
        /// and null when there is none. Example: titles [default, A, A] give index 1 for ("A",
        /// false) and index 2 for ("A", true); with a single A, true gives null.
        /// </summary>
        private WinControls.Basic.AvTabPage najdiTabPage(string id, bool AzTuDruhou)
        {
            WinControls.Basic.AvTabPage NalezenaTabPage = null;
            bool prvni = true;
            foreach (WinControls.Basic.AvTabPage t in avTabControl1.TabPages)
                if (t.Text == id)
                    if (AzTuDruhou && prvni)
                        prvni = false;
                    else
                    {
                        NalezenaTabPage = t;
                        break;
                    }
            return NalezenaTabPage;
        }
        /// <summary>
        /// Clears the list's filter, then reapplies the selected tab's expression only when a tab
        /// after the first is selected.
        /// </summary>
        public void RefreshFiltr()
        {
            SeznamSCudly.FiltrujSe(null);
            if(avTabControl1.SelectedIndex > 0)
                clickNaTabPage(null,null);
        }
        /// <summary>
        /// Sets the flag and detaches the three handlers. Removing with new delegate instances
        /// works because delegates compare equal by target and method.
        /// </summary>
        public void OdstranSiObjekty()
        {
            this.odstranSiObjektyVolano = true;

            this.avTabControl1.SelectedIndexChanged -= new System.EventHandler(this.clickNaTabPage);
            this.btnFilter.Click -= new System.EventHandler(this.VyvolejFilter);
            this.btnSipka.Click -= new System.EventHandler(this.btnSipka_Click);


        }

        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }
        /// <summary>
        /// Runs on every tab selection change and filters the list by the selected tab's UID.
        /// </summary>
        private void clickNaTabPage(object sender, EventArgs e)
        {
            CYVETO.WinControls.Basic.AvTabPage vybrany = ((CYVETO.WinControls.Basic.AvTabPage)avTabControl1.SelectedTab);
            SeznamSCudly.FiltrujSe(vybrany.UID);
            

        }

        /// <summary>
        /// Setting a different index raises SelectedIndexChanged, so the list is filtered by that
        /// tab.
        /// </summary>
        public void VyberZalozku(int cislo)
        {
            avTabControl1.SelectedIndex = cislo;
        }

        /// <summary>
        /// Builds a three-item menu. The edit and delete items are enabled only when tabs beyond
        /// the default exist, and each gets a sub-item for every non-fixed tab after index 0. Item
        /// UIDs carry a four-character action prefix plus the tab title, which obsluhaProFilterMenu
        /// splits apart; the edit and delete parent items have no handler themselves.
        /// </summary>
        private void btnSipka_Click(object sender, EventArgs e)
        {
            WinControls.Basic.AvMenuItem[] hlavni = new WinControls.Basic.AvMenuItem[3];
            EventHandler obsluh = new EventHandler(obsluhaProFilterMenu);

            hlavni[0] = new WinControls.Basic.AvMenuItem("Nový filtr", obsluh);
            hlavni[0].UID = "new;";

            hlavni[1] = new WinControls.Basic.AvMenuItem("Oprava filtru");
            hlavni[1].UID = "opr;";
            hlavni[1].Enabled = avTabControl1.TabPages.Count > 1;

            hlavni[2] = new WinControls.Basic.AvMenuItem("Smazat filtr");
            hlavni[2].UID = "sma;";
            hlavni[2].Enabled = avTabControl1.TabPages.Count > 1;
            for (int i = 1; i < avTabControl1.TabPages.Count; i++)
                if (avTabControl1.TabPages[i].Text[0] != '_')
                {
                    WinControls.Basic.AvMenuItem polozka;
                    polozka = new WinControls.Basic.AvMenuItem(avTabControl1.TabPages[i].Text, obsluh);
                    polozka.UID = "opr;" + avTabControl1.TabPages[i].Text;
                    hlavni[1].MenuItems.Add(polozka);
                    polozka = new WinControls.Basic.AvMenuItem(avTabControl1.TabPages[i].Text, obsluh);
                    polozka.UID = "sma;" + avTabControl1.TabPages[i].Text;
                    hlavni[2].MenuItems.Add(polozka);
                }
            WinControls.Basic.AvContextMenu menu = new WinControls.Basic.AvContextMenu(hlavni);
            menu.Show(this, new Point(btnSipka.Left, btnSipka.Bottom));
        }

        /// <summary>
        /// Dispatches on the four-character prefix, and the rest of the UID is the tab title.
        /// Deletion stops at the first tab with that title, so only one tab is removed even if
        /// titles repeat.
        /// </summary>
        private void obsluhaProFilterMenu(object sender, EventArgs e)
        {
            WinControls.Basic.AvMenuItem polozka = (WinControls.Basic.AvMenuItem)sender;
            switch (polozka.UID.Substring(0, 4))
            {
                case "new;":
                    vyvolejFilter(null, false);
                    break;
                case "opr;":
                    vyvolejFilter(polozka.UID.Substring(4), false);
                    break;
                case "sma;":
                    string nazevZalozky = polozka.UID.Substring(4);
                    foreach (WinControls.Basic.AvTabPage tabPage in avTabControl1.TabPages)
                    {
                        if (tabPage.Text == nazevZalozky)
                        {
                            avTabControl1.TabPages.Remove(tabPage);
                            break;
                        }
                    }
                    break;


            }
        }
        /// <summary>
        /// Runs only with a non-empty GuidForXML. Fixed tabs are counted and left out, and so is
        /// tab 0. Example: 5 tabs with one fixed among indexes 1–4 give 3 saved items. Errors are
        /// logged, not thrown.
        /// </summary>
        public void SaveOptionToXML()
        {
            if(SeznamSCudly.GuidForXML!=null && SeznamSCudly.GuidForXML.Length>0)
            try
            {
                int volneService = 0;
                foreach (System.Windows.Forms.TabPage tabp in avTabControl1.TabPages)
                    if (tabp.Text[0] == '_')
                        volneService++;

                cDefiniceFiltruCollection definicefiltru = new cDefiniceFiltruCollection();
                definicefiltru.Items = new cDefiniceFiltru[avTabControl1.TabPages.Count - 1 - volneService];
                int index = 0;
                for (int i = 1; i < avTabControl1.TabPages.Count; i++)
                {
                    if (avTabControl1.TabPages[i].Text[0] != '_')
                    {
                        definicefiltru.Items[index] = new cDefiniceFiltru();
                        definicefiltru.Items[index].Nazev = avTabControl1.TabPages[i].Text;
                        definicefiltru.Items[index].Vyraz = ((WinControls.Basic.AvTabPage)avTabControl1.TabPages[i]).UID; 
                        definicefiltru.Items[index].LogicOperator = ((WinControls.Basic.AvTabPage)avTabControl1.TabPages[i]).LogicOperator; 
                        index++;
                    }
                } 
                definicefiltru.UlozDoXMLConfigu(SeznamSCudly.GuidForXML);
            
            }
            catch (Exception e)
            {
                CYVETOFramework.CYVETOErrors.UserErrors(e, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }        
        }
        /// <summary>
        /// When stored items exist, every tab except the default title is removed, fixed ones
        /// included, and the stored tabs are appended in order without being selected; with no
        /// stored items, the tabs stay as they are.
        /// </summary>
        public void ReadOptionFromXML()
        {
            if (SeznamSCudly.GuidForXML != null && SeznamSCudly.GuidForXML.Length > 0)
            {                
				cDefiniceFiltruCollection definicefiltru = new cDefiniceFiltruCollection();
                definicefiltru.NactSeZXMLConfigu(SeznamSCudly.GuidForXML);
                if (definicefiltru.Items != null) 
                {
                    removeFilterTabPages();	
    				for (int i = 0; i < definicefiltru.Items.Length; i++)
    				{
    					WinControls.Basic.AvTabPage ts = new WinControls.Basic.AvTabPage(definicefiltru.Items[i].Nazev);
                        ts.UID = definicefiltru.Items[i].Vyraz;
                        ts.LogicOperator = definicefiltru.Items[i].LogicOperator;
    					avTabControl1.TabPages.Add(ts);
    				}    
                }
            }
        }

        /// <summary>
        /// Keeps only tabs whose title exactly matches the designer's default tab title.
        /// </summary>
        private void removeFilterTabPages()
        {           
            foreach (System.Windows.Forms.TabPage aTabPage in avTabControl1.TabPages)
                if (aTabPage.Text != "Výchozí")
                   avTabControl1.TabPages.Remove(aTabPage);
        }


    }
}
