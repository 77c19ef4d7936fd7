/*
 * Shows a data source's rows in a multi-select grid, with optional boolean check-box columns and
 * an optional Nedefinováno row, and reports selection changes so that subclasses can turn the
 * selection into a WHERE expression. The constructor builds only the layout: an upper dock panel
 * holding two buttons and a lower dock panel. NactiSe then loads the source, extends the column
 * mapping and the source's table, creates the grid and places it in the lower panel. Most members
 * that touch roGrid or mzdrojDat throw a NullReferenceException until NactiSe has run, and
 * check-box columns registered through AddCheckBoxColumn must exist before that call. Selection
 * changes in the grid raise AfterValueChange, and double clicks flip the check-box values of the
 * current row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Input;
using CYVETO.XAMLControls.Basic;
using CYVETO.CYVETOFramework.Interfaces;
using System.Linq;
using System.Windows.Markup;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Subclasses supply VratVyrazWhere, which turns the current selection into filter text, and
    /// Clone.
    /// </summary>
    public abstract class CYVETOObecnyMultiselectWhere : CYVETOUserControl
    {
        private string[] povoleneOperatory;
        private string prednastavitOperator;
        private string hodnotaKPredvyplneni;
        private VyplneneHodnoty objektVyplneneHodnoty;
        private string uid;
        private EventHandler afterValueChange;
        private int tabIndexProSimple;
        private int topProDetail;
        private int tabIndexProDetail;
        private ISourceProFiltry originalniCiselnik;


        protected CYVETOGrid gridZaklad = null;
        private CYVETODockPanel horniPanel = null;
        private CYVETODockPanel spodniPanel = null;
        private CYVETOButton btnOznacVsechny = null;
        private CYVETOButton btnOdznacVsechny = null;
        /// <summary>
        /// Created by NactiSe and null until then, which is why VyberPouzeJedenRadek,
        /// GetSelectedRows and SelectItems test it first.
        /// </summary>
        protected SSWC1ROGridLight roGrid = null;
        /// <summary>
        /// Source passed to NactiSe; it supplies the key field, display field, column names, data
        /// view and XML GUID used here and in subclasses.
        /// </summary>
        protected ISourceProFiltry mzdrojDat;


        private bool povinne = false;
        [DefaultValue(CYVETO.WinControls.CiselnikyWhere.FilterRezim.DetailSeVsemiVylucujicimiPolozkami)]
        private CYVETO.WinControls.CiselnikyWhere.FilterRezim rezim = CYVETO.WinControls.CiselnikyWhere.FilterRezim.DetailSeVsemiVylucujicimiPolozkami;
        private int topProSimple = -1;
        private bool nenastavovatNahodnouHodnotu = false;
        private bool nabizetNedefinovano = false;
        public static string _Nedefinovano = " Nedefinováno"; //Nedefinovano se inicializuje s mezerou aby bylo nahore i pri trideni


        public CYVETOObecnyMultiselectWhere()
        {
            // The grid must exist before createControls, because that method adds both panels to
            // it.
            gridZaklad = new CYVETOGrid();
            createControls();
            this.Content = gridZaklad;
        }

        private void createControls()
        {
            btnOznacVsechny = new CYVETOButton();
            btnOznacVsechny.Name = "btnOznacVsechny";
            btnOznacVsechny.TabIndex = 0;
            btnOznacVsechny.Text = "Označ všechny";
            btnOznacVsechny.Click += new EventHandler(btnOznacVsechny_Click);

            btnOdznacVsechny = new CYVETOButton();
            btnOdznacVsechny.Name = "btnOdznacVsechny";
            btnOdznacVsechny.TabIndex = 1;
            btnOdznacVsechny.Text = "Odznač všechny";
            btnOdznacVsechny.Click += new EventHandler(btnOdznacVsechny_Click);

            horniPanel = new CYVETODockPanel();
            horniPanel.Children.Add(btnOdznacVsechny);
            horniPanel.Children.Add(btnOznacVsechny);
            horniPanel.Name = "horniPanel";
            spodniPanel = new CYVETODockPanel();
            spodniPanel.ZvetsovatPrvniPrvek = false;
            // Caps the lower panel, and so the grid that NactiSe adds to it, at 200 units of
            // height.
            spodniPanel.MaxHeight = 200;
            spodniPanel.Name = "spodniPanel";

            gridZaklad.Children.Add(horniPanel);
            gridZaklad.Children.Add(spodniPanel);
        }

        //**********************************************************************
        public string[] PovoleneOperatory
        {
            get { return povoleneOperatory; }
            set { povoleneOperatory = value; }
        }

        public string PrednastavitOperator
        {
            get { return prednastavitOperator; }
            set { prednastavitOperator = value; }
        }

        public string HodnotaKPredvyplneni
        {
            get { return hodnotaKPredvyplneni; }
            set { hodnotaKPredvyplneni = value; }
        }

        /// <summary>
        /// This property and the ones below it, up to KeyField, return fixed values; the class's
        /// own logic reads the GUID, key and display field from mzdrojDat instead.
        /// </summary>
        public string GuidProXML
        {
            get
            {
                return null;
            }
        }

        public virtual DataView DataProCiselnik
        {
            get { return null; }
        }

        public bool Multiselect
        {
            get { return false; }
        }
        public bool UseTempTable
        {
            get { return false; }
        }
        public bool NewWindow
        {
            get { return false; }
        }
        public string[] DataSetNames
        {
            get { return null; }
        }

        public string[] PublicNames
        {
            get { return null; }
        }
        public string DetailField
        {
            get { return null; }
        }
        public string DisplayField
        {
            get { return null; }
        }
        public string KeyField
        {
            get { return null; }
        }

        /// <summary>
        /// Hands this control's filled-values object to the source before delegating, so the source
        /// processes the values held here; it needs mzdrojDat from NactiSe.
        /// </summary>
        public virtual void ZpracujZmenuPriZadani()
        {
            mzdrojDat.ObjektVyplneneHodnoty = this.ObjektVyplneneHodnoty;
            mzdrojDat.ZpracujZmenuPriZadani();
        }

        public VyplneneHodnoty ObjektVyplneneHodnoty
        {
            get { return objektVyplneneHodnoty; }
            set { objektVyplneneHodnoty = value; }
        }

        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        [DefaultValue(false)]
        public bool Povinne
        {
            get { return povinne; }
            set { povinne = value; }
        }

        /// <summary>
        /// True whenever the grid returns a selected-rows table rather than null; the
        /// VratVyrazWhere implementations also treat null as nothing selected.
        /// </summary>
        public bool IsValid()
        {
            return roGrid.GetSelectedRows() != null;
        }

       
        //********************************************************
        public event EventHandler AfterValueChange
        {
            // Lock-free add: the combined delegate is stored only if the field still holds the
            // value it was built from. If another thread changed the field meanwhile,
            // CompareExchange returns that newer value and the loop rebuilds from it.
            add
            {
                EventHandler handler2;
                EventHandler aktualni = this.afterValueChange;
                do
                {
                    handler2 = aktualni;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    aktualni = Interlocked.CompareExchange<EventHandler>(ref this.afterValueChange, handler3, handler2);
                }
                while (aktualni != handler2);
            }
            // Same retry loop for removal; removing a handler that was never added leaves the list
            // unchanged.
            remove
            {
                EventHandler handler2;
                EventHandler aktualni = this.afterValueChange;
                do
                {
                    handler2 = aktualni;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    aktualni = Interlocked.CompareExchange<EventHandler>(ref this.afterValueChange, handler3, handler2);
                }
                while (aktualni != handler2);
            }
        }

        private void roGrid_RowChange(string UID, DataRow dr)
        {
            if (afterValueChange != null) afterValueChange(this, new EventArgs());
        }

        /// <summary>
        /// The count argument is ignored; listeners get plain EventArgs and must query the grid
        /// themselves.
        /// </summary>
        private void roGrid_SelectionChange(int iPocet)
        {
            if (afterValueChange != null) afterValueChange(this, new EventArgs());
        }
        //*****************************************************************



        public CYVETO.WinControls.CiselnikyWhere.FilterRezim Rezim
        {
            get { return rezim; }
            set { rezim = value; }
        }

        public int TopProSimple
        {
            get { return topProSimple; }
            set { topProSimple = value; }
        }

        public int TabIndexProSimple
        {
            get { return tabIndexProSimple; }
            set { tabIndexProSimple = value; }
        }
        

        public int TopProDetail
        {
            get { return topProDetail; }
            set { topProDetail = value; }
        }

        public int TabIndexProDetail
        {
            get { return tabIndexProDetail; }
            set { tabIndexProDetail = value; }
        }

        //**********************************************
        public void Smaz()
        {
            roGrid.ClearSelection();
        }

        public void RozeberVyraz(String vyraz)
        {
            //pro ISnadBinding
        }
        //************************

        public abstract String VratVyrazWhere(bool cesky);

        public ISourceProFiltry OriginalniCiselnik
        {
            get { return originalniCiselnik; }
            set { originalniCiselnik = value; }
        }

        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }

        /// <summary>
        /// Always returns false and changes nothing.
        /// </summary>
        public bool NastavSiNahodnouHodnotu()
        {
            bool retVal = false;
            //pro ISnadBinding
            return retVal;
        }

        public void SaveOptionToXML()
        {
            // Options are stored under the source's GuidProXML, not under this control's own
            // GuidProXML, which is always null.
            roGrid.SaveOptionToXML(mzdrojDat.GuidProXML);
        }
        /// <summary>
        /// Set by every OznacVsechny call and cleared only by ReadOptionFromXML, so a select-all
        /// requested before the options are read is applied again after them.
        /// </summary>
        bool byloZavolanoOznacVsechny = false;
        /// <summary>
        /// Reading saved options can change the selection, so a pending "select all" is applied
        /// after it; the flag is cleared after that call, which sets it again, so it runs only once.
        /// </summary>
        public void ReadOptionFromXML()
        {
            roGrid.ReadOptionFromXML(mzdrojDat.GuidProXML);
            if (byloZavolanoOznacVsechny)
            {
                OznacVsechny();
                byloZavolanoOznacVsechny = false;
            }
        }

        public abstract Object Clone();

        public bool NabizetNedefinovano
        {
            get { return nabizetNedefinovano; }
            set { nabizetNedefinovano = value; }
        }

        /// <summary>
        /// Maps each bool column name in the data table to its grid header. Keys and values
        /// enumerate in matching order, so each name lines up with its header in the column
        /// mapping.
        /// </summary>
        protected Dictionary<String, String> checkBoxColumns = new Dictionary<string, string>();

        public void AddCheckBoxColumn(string _identifikator, string _nadpis)
        {
            // Throws ArgumentException for a duplicate identifier. Only columns added before
            // NactiSe take effect, because NactiSe reads this dictionary when it builds the
            // mapping and the table columns.
            checkBoxColumns.Add(_identifikator, _nadpis);
        }


        public void NactiSe(ISourceProFiltry zdrojDat)
        {
            #region Nacitani dat
            if (zdrojDat is CYVETOCiselnik)
            {
                // A CYVETOCiselnik whose data has not been loaded yet is loaded here, so its list
                // exists before the data view is read below.
                if (!((CYVETOCiselnik)zdrojDat).NacteniDatProbehlo) ((CYVETOCiselnik)zdrojDat).LoadSeznam(false, true);
            }
            #endregion

            mzdrojDat = zdrojDat;
            // Each call builds a new grid and adds it to the lower panel; grids from earlier calls
            // are not removed.
            roGrid = new SSWC1ROGridLight();
            // Data-set names get the check-box column names appended, and public names get their
            // headers, in the same order.
            roGrid.ColumnMapping(
                doplnCheckBoxDoColumnMapping(zdrojDat.DataSetNames, true),
                doplnCheckBoxDoColumnMapping(zdrojDat.PublicNames, false));

            #region Vytvoření nedefinovano a doplnění checkboxu do dataview
            // Rows and columns added below go into the table behind the source's view, not into a
            // copy.
            DataView dv = zdrojDat.DataProCiselnik;

            // Order matters: the Nedefinováno row is added first, so doplnCheckBoxColumns also
            // sets its check-box values to false.
            doplnRadekNedefinovano(dv);
            doplnCheckBoxColumns(dv);

            #endregion


            // Both the inner grid and the wrapper raise selection events, so one user action can
            // fire AfterValueChange more than once. Only the inner grid's double click toggles checkboxes.
            roGrid.inGrid.SelectionChanged += inGrid_SelectionChanged;
            roGrid.SetDataTable(dv, true);
            roGrid.IsMultiSelect = true;
            roGrid.GroupingEnabled = false;

            roGrid.inGrid.MouseDoubleClick += inGrid_MouseDoubleClick;
            roGrid.SelectionChange += new CYVETO.WinControls.Agendy.EventHandlerAA(roGrid_SelectionChange);
            spodniPanel.Children.Add(roGrid);
        }

        void inGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            roGrid_DoubleClick(sender, e);
        }

        /// <summary>
        /// Forwards the event with a count of 0, which the handler ignores.
        /// </summary>
        void inGrid_SelectionChanged(object sender, C1.WPF.FlexGrid.CellRangeEventArgs e)
        {
            roGrid_SelectionChange(0);
        }

        /// <summary>
        /// Has no effect before NactiSe, and NactiSe turns multiselect back on, so this must be
        /// called afterwards.
        /// </summary>
        public void VyberPouzeJedenRadek()
        {
            if(roGrid != null) roGrid.IsMultiSelect = false;
        }

        /// <summary>
        /// Flips every check-box column of the current row together; there is no per-column toggle.
        /// The cast needs a bool in each column, which doplnCheckBoxColumns provides only for rows
        /// visible in the view at load time. A DBNull value makes it throw InvalidCastException.
        /// </summary>
        void roGrid_DoubleClick(object sender, EventArgs e)
        {
            DataRow currentRow = roGrid.CurrentDataRow;
            if (currentRow != null && checkBoxColumns.Count > 0)
            {
                foreach (String s in checkBoxColumns.Keys)
                {
                    currentRow[s] = !((bool)currentRow[s]);
                }
            }
        }

        /// <summary>
        /// Only DisplayField is set, plus platnost when that column exists; the key column stays
        /// empty. That is why WHERE builders recognise this row by its display text.
        /// </summary>
        protected virtual void doplnRadekNedefinovano(DataView _dvZdroj)
        {
            if (NabizetNedefinovano)
            {
                DataRow nedefinovano = _dvZdroj.Table.NewRow();
                _dvZdroj.Table.Rows.Add(nedefinovano);
                nedefinovano[mzdrojDat.DisplayField] = _Nedefinovano;
                if (_dvZdroj.Table.Columns.Contains("platnost"))
                    nedefinovano["platnost"] = "P";
            }
        }

        /// <summary>
        /// Returns the input array itself when it is null or when no check-box columns exist. For
        /// example, data-set names [id, nazev] plus a check-box column aktivni with the header
        /// Aktivní give [id, nazev, aktivni], and public names [ID, Název] give [ID, Název,
        /// Aktivní].
        /// </summary>
        protected virtual string[] doplnCheckBoxDoColumnMapping(string[] _zdroj, bool _dataSetNames)
        {
            string[] vysledek = _zdroj;

            if (checkBoxColumns.Count > 0 && _zdroj != null)
            {
                vysledek = new string[_zdroj.Length + checkBoxColumns.Count];
                Array.Copy(_zdroj, vysledek, _zdroj.Length);
                int poziceProKopirovani = _zdroj.Length;
                if (_dataSetNames)
                {
                    foreach (String s in checkBoxColumns.Keys)
                    {
                        vysledek[poziceProKopirovani] = s;
                        poziceProKopirovani++;
                    }
                }
                else
                {
                    foreach (String s in checkBoxColumns.Values)
                    {
                        vysledek[poziceProKopirovani] = s;
                        poziceProKopirovani++;
                    }
                }

            }
            return vysledek;
        }

        /// <summary>
        /// Only rows visible through the view are set to false; rows filtered out of it keep DBNull
        /// in the new column. Adding a name that already exists in the table throws
        /// DuplicateNameException.
        /// </summary>
        protected virtual void doplnCheckBoxColumns(DataView _dvZdroj)
        {
            foreach (String s in checkBoxColumns.Keys)
            {
                _dvZdroj.Table.Columns.Add(s, typeof(bool));
                foreach (DataRowView drv in _dvZdroj)
                    drv[s] = false;
            }
        }

        /// <summary>
        /// Swaps the grid's data directly, without adding a Nedefinováno row or check-box columns,
        /// so the new view must already contain any check-box columns that double clicks or
        /// VratVyrazWhere read.
        /// </summary>
        public void RefreshData(DataView dvZdroj)
        {
            //pro ISnadBinding
            roGrid.SetDataTable(dvZdroj, false);
        }

        /// <summary>
        /// Builds a new DataView over the grid's table on every read, without any sort or filter.
        /// </summary>
        public DataView CurrentDataView
        {
            get
            {
                return new DataView(roGrid.GetDataTable());
            }
        }

        public DataRow CurrentDataRow
        {
            get
            {
                return roGrid.CurrentDataRow;
            }
        }

        #region ISourceProFiltry

        public ISourceProFiltry InnerMzdrojDat
        {
            get { return mzdrojDat; }
        }
        #endregion

        /// <summary>
        /// Returns null before NactiSe instead of throwing, unlike IsValid.
        /// </summary>
        public DataTable GetSelectedRows()
        {
            DataTable dt = null;
            if (roGrid != null)
            {
                dt = roGrid.GetSelectedRows();
            }

            return dt;
        }

        public void SelectItems(List<string> Ids)
        {
            // Does nothing when the grid is missing or its table is empty; Ids itself must not be
            // null.
            if (roGrid != null && roGrid.GetDataTable() != null && roGrid.GetDataTable().Rows != null && roGrid.GetDataTable().Rows.Count > 0)
            {
                // filterArray is positional: slot i holds Ids[i] only if some row's IDIdentifier
                // value prints as that string, and otherwise stays null. For Ids [3, 9] and a
                // table holding only id 3, the array is [3, null].
                string[] filterArray = new string[Ids.Count];
                int counter = 0;
                foreach (string Id in Ids)
                {
                    foreach (DataRow row in roGrid.GetDataTable().Rows)
                    {
                        if (Id == row[roGrid.IDIdentifier].ToString())
                        {
                            filterArray[counter] = Id;
                        }
                    }
                    counter++;
                }
                roGrid.SelectRows(roGrid.IDIdentifier, filterArray);
            }
        }


        private void btnOznacVsechny_Click(object sender, EventArgs e)
        {
        }

        private void btnOdznacVsechny_Click(object sender, EventArgs e)
        {
        }

        public void OdznacVsechny()
        {
            btnOdznacVsechny_Click(null, null);
        }

        /// <summary>
        /// The flag is set before the handler runs, so it stays set even when a
        /// NullReferenceException is swallowed, and ReadOptionFromXML applies select-all later.
        /// </summary>
        public void OznacVsechny()
        {
            try
            {
                byloZavolanoOznacVsechny = true;

                btnOznacVsechny_Click(null, null);

            }
            catch (NullReferenceException) { }//Pokud nebylo zatim nactene null, typu nacteni xml a vytvoreni gridu
        }


    }
}
