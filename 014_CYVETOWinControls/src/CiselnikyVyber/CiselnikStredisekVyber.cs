/*
 * Provides a list control that loads rows of the "cRZStrediskoCiselnik" data source into an
 * AvSeznamSCudly grid. The user picks one or many rows by clicking, by typing a from/to range of
 * "cislo" values, or by typing a "nazev". PripojData builds the DataProSeznam with its parameter
 * Hashtable once and then only updates its Where. NactiData loads the data and reapplies the
 * validity filter that follows the chckNeplatne checkbox. Grid selection changes pass through
 * SelectionStrediskoChanged, which updates Selected and SelectedAll and raises SelectionChange.
 * VratVyrazWhere turns the selection into a SQL condition through the session temp table, and
 * ZpracujZmenuPriZadani reloads the list when the "invidString_od" value changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.CiselnikyVyber
{
    /// <summary>
    /// Implementace ciselniku STREDISKA.
    /// </summary>
    [MDANameAttribute("CYVETOCiselniky:CiselnikStredisekVyber")]
    public class CiselnikStredisekVyber : AvFormBasedOnUserControl, ISourceProFiltry, IWhereAbleControl, ICloneable, IUID
    {
        /// <summary>
        /// Created in the first PripojData call and reused afterwards, so later calls only replace
        /// its Where. SetKapitola312EM resets it to null so that the next PripojData rebuilds the
        /// parameters.
        /// </summary>
        DataProSeznam          sezStredisko = null;
        /// <summary>
        /// The two masked boxes hold the from/to bounds of the "cislo" range. The constructor
        /// replaces the designer MaxLength of 9 with the length of the session's CisloStrediska and
        /// sets a matching mask.
        /// </summary>
        private AvTextBoxMask   avCisloStrediskoOd;
        private AvTextBoxMask   avCisloStrediskoDo;
        private AvTextBox  avTextStrediskoOd;
        private AvTextBox  avTextStrediskoDo;
        private AvLabel avLabelOd;
        private AvLabel avLabelDo;
        public AvSeznamSCudly grid;
        /// <summary>
        /// Checked means rows that are not valid are shown too. Every change of it reapplies the
        /// grid filter through chckNeplatne_CheckedChanged.
        /// </summary>
        private AvCheckBox         chckNeplatne;
        private AvPanel avPanel1;
        private System.ComponentModel.IContainer components;
        #region Kod pro UID pro ISourceProFiltry
        /// <summary>
        /// UID control pro pristup z .xml, tzn pro naplneni
        /// </summary>
        private string uid;

        /// <summary>
        /// Pole primo validnich operatoru povolenych pro tento control.
        /// </summary>
        string[] povoleneOperatory;

        string prednastavitOperator;

        /// <summary>
        /// Hodnota, ktera se naplni vpolozce "Pouzit operator"
        /// </summary>
        string hodnotaKPredvyplneni;

        /// <summary>
        /// Dostupne operatory, taky se daji priradit v DESIGNERU
        /// </summary>
        [DefaultValue(null)]
        public string UID
        {
            get
            {
                return uid;
            }
            // Besides identifying the control, UID is pasted as the left-hand operand of the
            // condition built by VratVyrazWhere, so it has to be a column expression the consuming
            // query understands.
            set
            {
                uid = value;
            }
        }
        public string[] PovoleneOperatory
        {
            get
            {
                return povoleneOperatory;
            }
            set
            {
                povoleneOperatory = value;
            }
        }

        public string PrednastavitOperator
        {
            get
            {
                return prednastavitOperator;
            }
            set
            {
                prednastavitOperator = value;
            }
        }

        public string HodnotaKPredvyplneni
        {
            get
            {
                return hodnotaKPredvyplneni;
            }
            set
            {
                hodnotaKPredvyplneni = value;
            }
        }
        #endregion

        // vyska jednotlivych formulari
        private int topProSimple = -1;
        private int tabIndexProSimple;
        private int topProDetail;
        private int tabIndexProDetail;

        // chci detaily nebo jenom kod pod sebe
        [DefaultValue(FilterRezim.Simple)]
        private FilterRezim rezim = FilterRezim.Simple;

        /// <summary>
        /// Scratch value used only by avCisloStrediskoDo_TextChanged: the length of the shorter of
        /// the two range texts.
        /// </summary>
        int iLenght = 0;
        /// <summary>
        /// Row index returned by the single-value SelectRows calls; -1 means no row matched the
        /// typed text, and the last typed character is then removed.
        /// </summary>
        int iRow = -1;
        bool zobrazitPouzePlatne = true;
        /// <summary>
        /// Together with lastPocet, remembers the grid state seen by the last accepted selection
        /// event so that SelectionStrediskoChanged can ignore repeats. Both start at -1, so the
        /// first real change passes the check.
        /// </summary>
        int lastRowNumber = -1;
        int lastPocet = -1;
        /// <summary>
        /// False until the first NactiData call: the first load uses grid.Requery and every later
        /// one uses grid.RefreshDataset.
        /// </summary>
        private bool uzProbehRequery = false;
        /// <summary>
        /// Set by SetVsechnyEM or SetKapitola312EM. When the parameters are built it makes
        /// PripojData send "nenastavovatViditelnost" instead of "modulViditelnost".
        /// </summary>
        private bool vsechnyEM = false;
        /// <summary>
        /// When true, every PripojData call adds a condition on characters 3 to 5 of cislo to the
        /// where clause.
        /// </summary>
        private bool kapitola312EM = false;
        /// <summary>
        /// Sent as the "modulViditelnost" parameter when neither vsechny nor vsechnyEM is set.
        /// </summary>
        private string modul = "EM";

        // parma transformace RO na RE
        private bool rozpoctovaStrediska = false;

        // strom parametru transformace RO na RE
        private DBGuid cOrganizacniStruktura_id = DBGuid.Null;
        /// <summary>
        /// Read and written only by the CRTRozpad_id property. PripojData takes a parameter of the
        /// same name, which hides this field inside that method.
        /// </summary>
        private string cRTRozpad_id = null;

        #region atributy pro ISourceProFiltry
        public int TopProSimple
        {
            get
            {
                return topProSimple;
            }
            set
            {
                topProSimple = value;
            }
        }

        public int TabIndexProSimple
        {
            get
            {
                return tabIndexProSimple;
            }
            set
            {
                tabIndexProSimple = value;
            }
        }

        public int TopProDetail
        {
            get
            {
                return topProDetail;
            }
            set
            {
                topProDetail = value;
            }
        }

        public int TabIndexProDetail
        {
            get
            {
                return tabIndexProDetail;
            }
            set
            {
                tabIndexProDetail = value;
            }
        }
        
        public string DetailField
        {
            get
            {
                return "nazev";
            }
        }

        public string DisplayField
        {
            get
            {
                return "cislo";
            }
        }

        /// <summary>
        /// VratVyrazWhere reads the key of each selected row from this column, and the designer
        /// sets the grid's IDIdentifier to the same name.
        /// </summary>
        public string KeyField
        {
            get
            {
                return "id";
            }
        }

        public string GuidProXML
        {
            get
            {
                return grid.GuidForXML;
            }
        }

        /// <summary>
        /// Loads the data on first access: when the grid has no table yet, it applies Multiselect
        /// through the IsMultiSelect setter and loads with ciselnik 1. The load happens only while
        /// IDInventury is not null; its default is an empty string, which passes.
        /// </summary>
        public virtual DataView DataProCiselnik
        {
            get
            {
                if (grid.AvROGrid1.GetDataTable() == null)
                {
                    this.IsMultiSelect = Multiselect;

                    if (this.IDInventury != null)
                    {
                        PripojData(null, 1);
                    }
                }
                // Returns the table's DefaultView, so a row filter set on the grid table is
                // reflected in what the caller sees.
                return grid.AvROGrid1.GetDataTable().DefaultView;
            }
        }

        /// <summary>
        /// Virtual so a derived list can switch to single selection; DataProCiselnik pushes this
        /// value into IsMultiSelect.
        /// </summary>
        public virtual bool Multiselect
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Docasna tabulka, do ktere se kopiruji pouzivane polozky.
        /// </summary>
        public virtual bool UseTempTable
        {
            get
            {
                return true;
            }
        }

        public bool NewWindow
        {
            get { return true; }
        }

        /// <summary>
        /// Parallel to PublicNames: the entry at each index is the dataset column for the caption
        /// at the same index, matching the ColumnMapping call in the constructor.
        /// </summary>
        public string[] DataSetNames
        {
            get
            {
                return new string[] { "cislo", "nazev"};
            }
        }

        public string[] PublicNames
        {
            get
            {
                return new string[] { "Středisko", "Název"};
            }
        }

        /// <summary>
        /// ZpracujZmenuPriZadani reads its input values from this object, so it must be assigned
        /// before that method runs.
        /// </summary>
        public VyplneneHodnoty ObjektVyplneneHodnoty
        {
            get
            {
                return objektVyplneneHodnoty;
            }
            set
            {
                objektVyplneneHodnoty = value;
            }
        }

        private VyplneneHodnoty objektVyplneneHodnoty;

        /// <summary>
        /// Raised from roGrid_SelectionChange, which the constructor subscribes to the grid right
        /// after SelectionStrediskoChanged. While the handlers are detached (SelectAll, checkbox
        /// changes) it is not raised.
        /// </summary>
        public event EventHandler AfterValueChange;

        /// <param name="UID">UID řádáku gridu</param>
        /// <param name="dr">Datarow z gridu</param>
        private void roGrid_RowChange(string UID, DataRow dr)
        {
            // Raised only when at least one handler is attached; the event carries no details, so
            // listeners read Selected or GetSelectedRows themselves.
            if (AfterValueChange!=null)
                AfterValueChange(this, new EventArgs());
        }

        private void roGrid_SelectionChange(int iPocet)
        {
            if (AfterValueChange!=null)
                AfterValueChange(this, new EventArgs());
        }

        /// <summary>
        /// Nastaveni jakeho pohledu (simple, detail) na okno se budu chtit drzet
        /// </summary>
        public FilterRezim Rezim
        {
            set
            {
                this.rezim = value;
            }
            get
            {
                return rezim;
            }
        }
        #endregion

        /// <summary>
        /// Clears the grid selection. The grid then raises its SelectionChange event, and through
        /// the attached handlers so does this control.
        /// </summary>
        public void Smaz()
        {
            grid.ClearSelection();
        }

        public void RozeberVyraz(string vyraz)
        {
        }

        /// <summary>
        /// Vrati SQL vyraz vybere hodnot s true
        /// </summary>
        public string VratVyrazWhere(bool cesky)
        {
            // Returns null when the grid reports no selection. Otherwise it writes the key of
            // every selected row into dbo.cTemp under the current session ID and returns "UID in
            // (select distinct <field> from dbo.cTemp ... where SessionID=...)". The temp rows
            // must therefore exist for the same session when the condition is executed.
            string where = null;
            System.Data.DataTable dt = grid.GetSelectedRows();
            string field= "IDselected";
            
            if (dt != null)
            {
                // The type of the first row's key picks the temp table column: Guid keys go to
                // IDselected, any other type to IDselectedString. For example, two rows with Guid
                // ids give field "IDselected" and a two-element values array.
                bool bIsGUID = (dt.Rows[0][KeyField] is Guid);
                if (!bIsGUID) 
                    field = "IDselectedString";

                cTempTabulka tempTab = new cTempTabulka(Session.Current.ID);
                string[] values = new string[dt.Rows.Count];
                int i = 0;

                // Every key is stored as its ToString text, whatever its type.
                foreach (DataRow item in dt.Rows)
                    values[i++] = item[KeyField].ToString();

                tempTab.NaplnTempTabulku(values, field, false);

                where = UID + " in (select distinct " + field + " from dbo.cTemp (nolock) where SessionID='" + Session.Current.ID.ToString() + "') ";
            }

            return where; 
        }

        /// <summary>
        /// Loads with ciselnik 1 and gives the control a fixed size of 288 x 356.
        /// </summary>
        public void UpravProObecne()
        {
            PripojData(null, 1);
            this.Size = new System.Drawing.Size(288, 356);
        }

        /// <summary>
        /// Jestli se zobrazi pouze platne nebo i neplatne zaznamy
        /// </summary>
        public bool ZobrazitPouzePlatne
        {
            get
            {
                return zobrazitPouzePlatne;
            }
            // Setting Checked on the checkbox raises CheckedChanged when the value actually
            // changes, and that handler applies the matching grid filter.
            set
            {
                zobrazitPouzePlatne = value;
                this.chckNeplatne.Checked = !zobrazitPouzePlatne;
            }
        }

        #region Konstruktory, funkce, ...

        /// <summary>
        /// isMultiSelect is set before InitializeComponent because the designer code sets
        /// grid.IsMultiSelect to false; the next lines copy the field back to the grid. The
        /// IsMultiSelect property setter is not used here, so the controls keep their designer
        /// positions.
        /// </summary>
        public CiselnikStredisekVyber()
        {
            try
            {
                isMultiSelect = true;

                InitializeComponent();
                grid.IsMultiSelect = isMultiSelect;
                grid.ColumnMapping(new string[] { "cislo", "nazev" }, new string[] { "Středisko","Název" });
                grid.GroupingEnabled = false;
                grid.FilterTabPageVisible = false;
                grid.FilterEnabled = false;
                // Starts with no current row, so neither a single-select consumer nor
                // SelectionStrediskoChanged sees a leftover row 0.
                grid.AvROGrid1.CurrentRowNumber = -1;

                // Handlers run in subscription order, so Selected and SelectedAll are already
                // updated when AfterValueChange fires. pridejEventSelectionChange re-adds the
                // handlers in the same order.
                grid.SelectionChange += new EventHandlerAA(SelectionStrediskoChanged);
                grid.SelectionChange += new EventHandlerAA(roGrid_SelectionChange);
            
                // Range boxes accept exactly as many digits as the session's CisloStrediska has: a
                // length of 6 gives MaxLength 6 and the mask "######".
                int iDelka = CYVETO.CYVETOFramework.Session.Current.CisloStrediska.Length;
                avCisloStrediskoOd.MaxLength = iDelka;
                avCisloStrediskoDo.MaxLength = iDelka;
                string padString = "";
                padString = padString.PadLeft(iDelka, '#');
                avCisloStrediskoOd.Mask = padString;
                avCisloStrediskoDo.Mask = padString;
            }
            catch { }
        }

        /// <summary>
        /// Unlike grid.GetSelectedRows, this never returns null; with no selection it returns a new
        /// empty DataTable that has no columns.
        /// </summary>
        public System.Data.DataTable GetSelectedRows()
        {
            System.Data.DataTable selRows = grid.GetSelectedRows();
            if (selRows == null)
                selRows = new System.Data.DataTable();

            return selRows;
        }

        /// <summary>
        /// Skryje vetsinu tlacitek
        /// </summary>
        public void SkryjTextBoxy()
        {
            // Moves the grid up from the designer's 70-pixel top padding to 5, into the space the
            // hidden range boxes and labels leave.
            grid.DockPadding.Top = 5;
            avLabelDo.Visible = false;
            avLabelOd.Visible = false;
            avCisloStrediskoOd.Visible = false;
            avCisloStrediskoDo.Visible = false;
            avTextStrediskoOd.Visible = false;
            avTextStrediskoDo.Visible = false;
            SkryjPrepinacPlatneNeplatne();
        }

        public void SkryjPrepinacPlatneNeplatne()
        {
            chckNeplatne.Visible = false;
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the event passes either when the grid's last
        /// action was Refresh, Add or Remove and the current row differs from the last one seen, or
        /// when the current row is the same and the selected count differs. Example: last row 3,
        /// current row 3, last count 2, new count 3 passes through the second branch.
        /// </summary>
        private void SelectionStrediskoChanged(int intPocet)
        {
            if ((grid.AvROGrid1.LastSelectionChangedAction == System.ComponentModel.CollectionChangeAction.Refresh
                || grid.AvROGrid1.LastSelectionChangedAction == System.ComponentModel.CollectionChangeAction.Add
                || grid.AvROGrid1.LastSelectionChangedAction == System.ComponentModel.CollectionChangeAction.Remove)
                    && lastRowNumber != grid.AvROGrid1.CurrentRowNumber
                || lastRowNumber == grid.AvROGrid1.CurrentRowNumber
                    && lastPocet != intPocet)
            {
                if (grid.AvROGrid1.GetDataTable() != null)
                {
                    // priznak, zda jsou vybrany vsechny radky z datasetu
                    this.SelectedAll = grid.AvROGrid1.GetFilteredRows().Rows.Count == intPocet;

                    // vybrane hodnoty
                    string[] selected = null;
                    // Selected stays null when nothing is selected; otherwise it gets the ID
                    // column text of each selected row. Column names in a DataTable are matched
                    // without regard to case when no exact match exists, so "ID" finds the "id"
                    // column.
                    if (intPocet > 0)
                    {
                        System.Data.DataTable vybRadky = grid.AvROGrid1.GetSelectedRows();
                        if (vybRadky != null)
                        {
                            selected = new string[vybRadky.Rows.Count];
                            for (int i = 0; i < vybRadky.Rows.Count; i++)
                            {
                                selected[i] = vybRadky.Rows[i]["ID"].ToString();
                            }
                        }
                    }

                    this.Selected = selected;

                    // In multi-select mode listeners receive the number of selected rows; in
                    // single-select mode they receive the grid's current row number.
                    if (SelectionChange != null)
                    {
                        if (isMultiSelect)
                            SelectionChange(intPocet);
                        else
                            SelectionChange(grid.AvROGrid1.CurrentRowNumber);
                    }
                }
                // Updated even when the grid has no table yet, so the same state is not processed
                // twice.
                lastRowNumber = grid.AvROGrid1.CurrentRowNumber;
                lastPocet = intPocet;
            }
        }
        #endregion

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
            this.avLabelOd = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabelDo = new CYVETO.WinControls.Basic.AvLabel();
            this.avCisloStrediskoOd = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.avCisloStrediskoDo = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.avTextStrediskoOd = new CYVETO.WinControls.Basic.AvTextBox();
            this.avTextStrediskoDo = new CYVETO.WinControls.Basic.AvTextBox();
            this.chckNeplatne = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avPanel1 = new CYVETO.WinControls.Basic.AvPanel();
            this.HorniPanel.SuspendLayout();
            this.DolniPanel.Location = new System.Drawing.Point(0, 496);
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size(264, 0);
            this.HorniPanel.Controls.Add(this.chckNeplatne);
            this.HorniPanel.Controls.Add(this.avTextStrediskoDo);
            this.HorniPanel.Controls.Add(this.avTextStrediskoOd);
            this.HorniPanel.Controls.Add(this.avCisloStrediskoDo);
            this.HorniPanel.Controls.Add(this.avCisloStrediskoOd);
            this.HorniPanel.Controls.Add(this.avLabelOd);
            this.HorniPanel.Controls.Add(this.avLabelDo);
            this.HorniPanel.Controls.Add(this.grid);
            this.HorniPanel.Controls.Add(this.avPanel1);
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.Size = new System.Drawing.Size(264, 496);
            this.HorniPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.HorniPanel_Paint);
            // 
            // grid
            // 
            this.grid.ObjektProSynchronizaci = null;
            this.grid.BtnPopiskySloupcuEnabled = true;
            this.grid.CheckBoxColumns = null;
            this.grid.ColorStyles = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DockPadding.Top = 70;
            this.grid.FilterEnabled = true;
            this.grid.GroupingEnabled = true;
            this.grid.GuidProText = null;
            this.grid.IDIdentifier = "id";
            this.grid.IsMultiSelect = false;
            this.grid.ItemForDoubleClick = null;
            this.grid.LoadKeyValue = null;
            this.grid.Location = new System.Drawing.Point(0, 8);
            this.grid.LongDateTimeColumns = null;
            this.grid.NahravatColumnMapingZXML = true;
            this.grid.Name = "grid";
            this.grid.PolozkyProGridReport = null;
            this.grid.Size = new System.Drawing.Size(264, 488);
            this.grid.SortEnabled = true;
            this.grid.TabIndex = 6;
            this.grid.UID = null;
            this.grid.Load += new System.EventHandler(this.grid_Load);
            // 
            // avLabelOd
            // 
            this.avLabelOd.Location = new System.Drawing.Point(1, 16);
            this.avLabelOd.Name = "avLabelOd";
            this.avLabelOd.Size = new System.Drawing.Size(20, 16);
            this.avLabelOd.TabIndex = 8;
            this.avLabelOd.Text = "od:";
            // 
            // avLabelDo
            // 
            this.avLabelDo.Location = new System.Drawing.Point(1, 36);
            this.avLabelDo.Name = "avLabelDo";
            this.avLabelDo.Size = new System.Drawing.Size(20, 16);
            this.avLabelDo.TabIndex = 7;
            this.avLabelDo.Text = "do:";
            // 
            // avCisloStrediskoOd
            // 
            this.avCisloStrediskoOd.Location = new System.Drawing.Point(20, 12);
            this.avCisloStrediskoOd.MaxLength = 9;
            this.avCisloStrediskoOd.Name = "avCisloStrediskoOd";
            this.avCisloStrediskoOd.Size = new System.Drawing.Size(80, 20);
            this.avCisloStrediskoOd.TabIndex = 9;
            this.avCisloStrediskoOd.Text = "";
            this.avCisloStrediskoOd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.avCisloStrediskoOd_KeyPress);
            this.avCisloStrediskoOd.TextChanged += new System.EventHandler(this.avCisloStrediskoOd_TextChanged);
            // 
            // avCisloStrediskoDo
            // 
            this.avCisloStrediskoDo.Location = new System.Drawing.Point(20, 36);
            this.avCisloStrediskoDo.MaxLength = 9;
            this.avCisloStrediskoDo.Name = "avCisloStrediskoDo";
            this.avCisloStrediskoDo.Size = new System.Drawing.Size(80, 20);
            this.avCisloStrediskoDo.TabIndex = 9;
            this.avCisloStrediskoDo.Text = "";
            this.avCisloStrediskoDo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.avCisloStrediskoDo_KeyPress);
            this.avCisloStrediskoDo.TextChanged += new System.EventHandler(this.avCisloStrediskoDo_TextChanged);
            // 
            // avTextStrediskoOd
            // 
            this.avTextStrediskoOd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.avTextStrediskoOd.Location = new System.Drawing.Point(104, 12);
            this.avTextStrediskoOd.MaxLength = 40;
            this.avTextStrediskoOd.Name = "avTextStrediskoOd";
            this.avTextStrediskoOd.Size = new System.Drawing.Size(155, 20);
            this.avTextStrediskoOd.TabIndex = 10;
            this.avTextStrediskoOd.TextChanged += new System.EventHandler(this.avTextStrediskoOd_TextChanged);
            // 
            // avTextStrediskoDo
            // 
            this.avTextStrediskoDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.avTextStrediskoDo.Location = new System.Drawing.Point(104, 36);
            this.avTextStrediskoDo.MaxLength = 40;
            this.avTextStrediskoDo.Name = "avTextStrediskoDo";
            this.avTextStrediskoDo.Size = new System.Drawing.Size(155, 20);
            this.avTextStrediskoDo.TabIndex = 10;
            this.avTextStrediskoDo.TextChanged += new System.EventHandler(this.avTextStrediskoDo_TextChanged);
            // 
            // chckNeplatne
            // 
            this.chckNeplatne.GuidProText = null;
            this.chckNeplatne.Location = new System.Drawing.Point(60, 60);
            this.chckNeplatne.Name = "chckNeplatne";
            this.chckNeplatne.Size = new System.Drawing.Size(136, 16);
            this.chckNeplatne.TabIndex = 11;
            this.chckNeplatne.Text = "zobrazit i neplatné";
            this.chckNeplatne.CheckedChanged += new System.EventHandler(this.chckNeplatne_CheckedChanged);
            // 
            // avPanel1
            // 
            this.avPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.avPanel1.Location = new System.Drawing.Point(0, 0);
            this.avPanel1.Name = "avPanel1";
            this.avPanel1.Size = new System.Drawing.Size(264, 8);
            this.avPanel1.TabIndex = 12;
            // 
            // CiselnikStredisekVyber
            // 
            this.Name = "CiselnikStredisekVyber";
            this.Size = new System.Drawing.Size(264, 496);
            this.HorniPanel.ResumeLayout(false);
        }
        #endregion

        private void HorniPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        /// <summary>
        /// Once the grid has loaded, the validity filter is applied to match the checkbox state.
        /// </summary>
        private void grid_Load(object sender, System.EventArgs e)
        {
            chckNeplatne_CheckedChanged(null, null);
        }

        /// <summary>
        /// Only digits and backspace (character code 8) get through; Handled = true swallows every
        /// other key so the range box receives no letters from the keyboard.
        /// </summary>
        private void avCisloStrediskoOd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void avCisloStrediskoDo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// In multi-select mode the typed lower bound is checked against the same-length prefix of
        /// the upper bound. Example: upper "2500" and lower typed "3" gives 3 &gt; 2, so the "3" is
        /// dropped; "24" against the prefix "25" is kept. Assigning Text inside this handler raises
        /// TextChanged again, so the shortened text is checked once more.
        /// </summary>
        private void avCisloStrediskoOd_TextChanged(object sender, System.EventArgs e)
        {
            string textOd = avCisloStrediskoOd.Text;
            string textDo = avCisloStrediskoDo.Text;

            if (IsMultiSelect)
            {
                if (textOd.Length <= textDo.Length && textOd.Length > 0)
                {
                    if (Convert.ToInt64(textOd) > Convert.ToInt64(textDo.Substring(0, textOd.Length)))
                    {
                        avCisloStrediskoOd.Text = textOd.Substring(0, textOd.Length - 1);
                        avCisloStrediskoOd.SelectionStart = avCisloStrediskoOd.Text.Length;
                    }
                }

                // With no upper bound, the lower bound is used for both ends, so typing "12"
                // selects the range from "12" to "12".
                string dCislo = avCisloStrediskoDo.Text.ToString();
                if (dCislo.Trim().Length == 0)
                    dCislo = avCisloStrediskoOd.Text.ToString();

                grid.AvROGrid1.SelectRows("cislo", avCisloStrediskoOd.Text.ToString(), dCislo, 1, avCisloStrediskoOd.MaxLength);
            }
            else
            {
                // In single-select mode the grid moves to the row whose cislo matches the text; if
                // there is none, the last character is removed, and an empty box leaves no current
                // row.
                if (textOd.Trim().Length > 0)
                {
                    iRow = grid.AvROGrid1.SelectRows("cislo", avCisloStrediskoOd.Text.ToString());
                    if (iRow == -1)
                    {
                        avCisloStrediskoOd.Text = textOd.Substring(0, textOd.Length - 1);
                        avCisloStrediskoOd.SelectionStart = avCisloStrediskoOd.Text.Length;
                    }
                }
                else
                {
                    grid.AvROGrid1.CurrentRowNumber = -1;
                }
            }
        }

        /// <summary>
        /// In multi-select mode the typed name is looked up to find its cislo, and writing that
        /// into the lower-bound box runs the range selection through its own TextChanged handler.
        /// In single-select mode the name is matched directly, and the last character is dropped
        /// when nothing matches.
        /// </summary>
        private void avTextStrediskoOd_TextChanged(object sender, System.EventArgs e)
        {
            if (IsMultiSelect)
            {
                string cislo = grid.AvROGrid1.FindRecord("nazev", "cislo", avTextStrediskoOd.Text);
                if (cislo != null)
                {
                    avCisloStrediskoOd.Text = cislo;
                }
            }
            else
            {
                string textOd = avTextStrediskoOd.Text;
                if (textOd.Trim().Length > 0)
                {
                    iRow = grid.AvROGrid1.SelectRows("nazev", avTextStrediskoOd.Text.ToString());
                    if (iRow == -1)
                    {
                        avTextStrediskoOd.Text = textOd.Substring(0, textOd.Length - 1);
                        avTextStrediskoOd.SelectionStart = avTextStrediskoOd.Text.Length;
                    }
                }
                else
                {
                    grid.AvROGrid1.CurrentRowNumber = -1;
                }
            }
        }

        /// <summary>
        /// Checks each typed upper-bound digit against the lower-bound digit at the same position,
        /// or the whole upper value against the lower prefix of the shorter length, and reselects
        /// the range when either test holds. Example: lower "25", upper "3": 3 &gt;= 2, so the
        /// range is selected. Upper "1": 1 &gt;= 2 fails and 1 &gt; 2 fails, so "1" is removed.
        /// Digits past the lower bound's length always reselect, so SelectRows may run once per
        /// character. An empty upper box runs nothing.
        /// </summary>
        private void avCisloStrediskoDo_TextChanged(object sender, System.EventArgs e)
        {
            string textOd = avCisloStrediskoOd.Text;
            string textDo = avCisloStrediskoDo.Text;

            for (int i = 0; i < textDo.Length; i++)
            {
                if (textOd.Length >= (i + 1))
                {
                    if (textDo.Length > textOd.Length)
                        iLenght = textOd.Length;
                    else
                        iLenght = textDo.Length;

                    if (Convert.ToInt64(textDo.Substring(i, 1)) >= Convert.ToInt64(textOd.Substring(i, 1))
                        || Convert.ToInt64(textDo) > Convert.ToInt64(textOd.Substring(0, iLenght)))
                    {
                        grid.AvROGrid1.SelectRows("cislo", avCisloStrediskoOd.Text.ToString(), avCisloStrediskoDo.Text.ToString(), 2, avCisloStrediskoDo.MaxLength);
                    }
                    else
                    {
                        avCisloStrediskoDo.Text = textDo.Substring(0, textDo.Length - 1);
                        avCisloStrediskoDo.SelectionStart = avCisloStrediskoDo.Text.Length;
                    }
                }
                else
                {
                    grid.AvROGrid1.SelectRows("cislo", avCisloStrediskoOd.Text.ToString(), avCisloStrediskoDo.Text.ToString(), 2, avCisloStrediskoDo.MaxLength);
                }
            }
        }

        /// <summary>
        /// Maps the typed name to its cislo and writes it into the upper-bound box, whose
        /// TextChanged handler then runs the range check and selection.
        /// </summary>
        private void avTextStrediskoDo_TextChanged(object sender, System.EventArgs e)
        {
            string cislo = grid.AvROGrid1.FindRecord("nazev", "cislo", avTextStrediskoDo.Text);
            if (cislo != null)
            {
                avCisloStrediskoDo.Text = cislo;
            }
        }

        public void SelectRows(string sColumn, string[] sValues)
        {
            grid.AvROGrid1.SelectRows(sColumn, sValues);
        }

        /// <summary>
        /// Detaches the grid handlers so selecting every row does not raise per-change events, then
        /// runs SelectionStrediskoChanged once with the row count of the whole, unfiltered table.
        /// SelectionChange can fire, but AfterValueChange does not. The finally block reattaches
        /// the handlers even when an exception is thrown.
        /// </summary>
        public void SelectAll()
        {

            try
            {
                odeberEventSelectionChange();
                grid.AvROGrid1.SelectAll();
                SelectionStrediskoChanged(grid.AvROGrid1.GetDataTable().Rows.Count);
            }
            finally
            {
                pridejEventSelectionChange();
            }
        }

        /// <summary>
        /// Removing a newly constructed delegate works because delegates are compared by target and
        /// method.
        /// </summary>
        private void odeberEventSelectionChange()
        {
            grid.SelectionChange -= new EventHandlerAA(SelectionStrediskoChanged);
            grid.SelectionChange -= new EventHandlerAA(roGrid_SelectionChange);
        }

        /// <summary>
        /// Must be called only after odeberEventSelectionChange; otherwise each handler is attached
        /// twice and every event fires twice.
        /// </summary>
        private void pridejEventSelectionChange()
        {
            grid.SelectionChange += new EventHandlerAA(SelectionStrediskoChanged);
            grid.SelectionChange += new EventHandlerAA(roGrid_SelectionChange);
        }

        public void ClearSelection()
        {
            grid.ClearSelection();
        }

        /// <summary>
        /// Je-li true, je možné v seznamu vybrat více položek.
        /// </summary>
        private bool isMultiSelect = false;

        /// <summary>
        /// False hides the upper-bound box, the name box and both labels, and moves the lower-bound
        /// boxes and the checkbox up. True only makes them visible again and leaves positions as
        /// they are.
        /// </summary>
        public bool IsMultiSelect
        {
            set
            {
                isMultiSelect = value;
                grid.IsMultiSelect = value;
                avCisloStrediskoDo.Visible = value;
                avTextStrediskoDo.Visible = value;
                avLabelDo.Visible = value;
                avLabelOd.Visible = value;
                if (!value)
                {
                    grid.DockPadding.Top = 47;
                    avCisloStrediskoOd.Top = 10;
                    // Subtracting (Left - 15) from Left leaves Left at 15 whatever it was before;
                    // for example 20 - 5 = 15.
                    avCisloStrediskoOd.Left -= avCisloStrediskoOd.Left - 15;
                    avTextStrediskoOd.Top = 10;
                    // Shifts the name box 13 pixels left, for example from the designer position
                    // 104 to 91.
                    avTextStrediskoOd.Left = avTextStrediskoOd.Left - 13;
                    // Puts the checkbox 5 pixels below the lower-bound box: with Top 10 and Height
                    // 20 it lands at 35.
                    chckNeplatne.Top = avCisloStrediskoOd.Top + avCisloStrediskoOd.Height + 5;
                }
                
            }
            get
            {
                return isMultiSelect;
            }
        }

        /// <summary>
        /// Indikuje, jestli jsou oznaceny vsechny hodnoty nebo ne (pouze pro multiselect).
        /// </summary>
        private bool selectedAll;
        public bool SelectedAll
        {
            get
            {
                return selectedAll;
            }
            set
            {
                selectedAll = value;
            }
        }

        /// <summary>
        /// Handlers are detached while the filter changes so that refiltering the grid raises
        /// neither SelectionChange nor AfterValueChange. NactiData also calls this to reapply the
        /// filter after each load.
        /// </summary>
        private void chckNeplatne_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                odeberEventSelectionChange();
                zobrazitPouzePlatne = !chckNeplatne.Checked;
                nastavFiltrNaPouzePlatne(!chckNeplatne.Checked);
            }
            finally
            {
                pridejEventSelectionChange();
            }
        }

        /// <summary>
        /// Does nothing until the grid has data. Otherwise it filters the grid to rows whose
        /// platnost is 'P', or removes the filter. The ciselnik 1 and 2 queries compute that column
        /// through dbo.fnc_ValidPlatnost.
        /// </summary>
        private void nastavFiltrNaPouzePlatne(bool platne)
        {
            if (grid.AvROGrid1.GetDataTable() != null)
            {
                if (platne)
                    grid.AvROGrid1.FiltrujSe(" platnost='P' ");
                else
                    grid.AvROGrid1.FiltrujSe(null);
            }
        }

        private string[] selected;
        /// <summary>
        /// Vraci ID vybranych hodnot.
        /// </summary>
        public string[] Selected
        {
            // Returns null whenever the grid reports no selection, even if an older array was
            // stored, and clears the stored array at the same time.
            get
            {
                if (grid.GetSelectedRows() == null)
                    selected = null;
                return selected;
            }
            set
            {
                selected = value;
            }
        }

        public delegate void EventHandlerSelectChange(int iPocet);

        /// <summary>
        /// See SelectionStrediskoChanged for the argument: a count in multi-select mode, a row
        /// number in single-select mode.
        /// </summary>
        public event EventHandlerSelectChange SelectionChange;

        /// <summary>
        /// Pouzivame vedle u ke kodum na vybrani OWI
        /// Potrebujeme vedet, jestli se maji nahrat jen redukovana data
        /// </summary>
        /// <param name="sWhere"></param>
        public void PripojData(string sWhere)
        {
            // Delegates with ciselnik 0, which adds neither the select nor the join text when the
            // parameters are built.
            PripojData(sWhere, 0);
        }

        /// <summary>
        /// Modul ve kterem se vybírá středisko.
        /// </summary>
        [DefaultValue("EM")]
        public string Modul
        {
            get
            {
                return modul;
            }
            set
            {
                modul = value;
            }
        }
        /// <summary>
        /// Pokud je true, budou se vybrany strediska, ktera jsou rozpoctova
        /// </summary>
        public bool RozpoctovaStrediska
        {
            // Read only when PripojData builds the parameters and whereEM is empty: true sends
            // typStrediska "RO", false sends "PU".
            get
            {
                return rozpoctovaStrediska;
            }
            set
            {
                rozpoctovaStrediska = value;
            }
        }

        /// <summary>
        /// Organizacni struktura, podle ktere se bude filtrovat seznam hodnot
        /// </summary>
        public DBGuid COrganizacniStruktura_id
        {
            // Sent as the cOrganizacniStruktura_id parameter when not null, but only in the
            // PripojData call that builds the parameters.
            get { return cOrganizacniStruktura_id; }
            set { cOrganizacniStruktura_id = value; }          
        }

        /// <summary>
        /// Pripoji data do ciselniku
        /// </summary>
        /// <param name="sWhere">Dalsi SQL where pro filtraci datasetu</param>
        /// <param name="ciselnik">0 = strediska z EM alebo PU = vsechna
        ///                        1 = strediska z RE alebo PU = vsechna
        ///                        2 = jen platne, ktera jsou v inventure
        /// </param>
        public virtual void PripojData(string sWhere, int ciselnik)
        {
            PripojData(sWhere, ciselnik, false);
        }

        public virtual void PripojData(string sWhere, int ciselnik, bool vsechny)
        {
            // Passes true for pouzePlatne; the grid's validity filter still follows the checkbox.
            PripojData(sWhere, ciselnik, vsechny, true);
        }

        public virtual void PripojData(string sWhere, int ciselnik, bool vsechny, bool pouzePlatne)
        {
            PripojData(sWhere, ciselnik, vsechny, pouzePlatne, null, null, null);
        }

        public virtual void PripojData(string sWhere, int ciselnik, bool vsechny, bool pouzePlatne, string cStredisko_id)
        {
            // Passes the given id as the superior record with no cRTRozpad_id, which limits the
            // list to that record and the records linked below it in cRTStrediskoStrom.
            PripojData(sWhere, ciselnik, vsechny, pouzePlatne, null, null, cStredisko_id);
        }

        /// <summary>
        /// Pripoji data do ciselniku
        /// </summary>
        /// <param name="sWhere">Dalsi SQL where pro filtraci datasetu</param>
        /// <param name="ciselnik"></param>0 = strediska z EM alebo PU = vsechna
        ///                         1 = strediska z RE alebo PU = vsechna
        ///                         2 = jen platne, ktera jsou v inventure
        /// 
        /// <param name="vsechny">true = nefiltruje se podle modulu (dostupne vsechny EM a RE/PU)</param>
        /// <param name="pouzePlatne">Jestli se ma zobrazit pouze platne nebo i neplatne zaznamy</param>
        /// <param name="cRTRozpad_id">Prodpad struktury nacitaneho stromu</param>
        /// <param name="cStredisko_id_nadrizeny">GUID nadrizeneho strediska podrizeneho spektru</param>
        public virtual void PripojData(string sWhere, int ciselnik, bool vsechny, bool pouzePlatne, string cRTRozpad_id, string stavPravomoci, string cStredisko_id_nadrizeny = null)
        {
            // whereEM from SetWhereForParamPouzitUmisteniMajetku is joined to every call's
            // condition. Example: "a=1" plus " typStrediska in ('EM', 'PU') " gives "a=1 and
            // typStrediska in ('EM', 'PU') ".
            if (!string.IsNullOrEmpty(whereEM))
            {
                if (string.IsNullOrEmpty(sWhere))
                    sWhere = whereEM;
                else
                    sWhere = sWhere + " and " + whereEM;
            }

            if (kapitola312EM)
            {
                if (!String.IsNullOrEmpty(sWhere))
                    sWhere += " and ";
                // SQL SUBSTRING is 1-based, so this compares the third to fifth characters of
                // cislo: "00312A" yields "312".
                sWhere += "(SUBSTRING (cislo ,3 , 3 ) = '312')";
            }

            string join = "";

            // The parameters, select and join are built only here, on the first call after
            // sezStredisko is null. Later calls with another ciselnik, vsechny, cRTRozpad_id or
            // superior id change only the Where, and the superior-record condition is added only
            // in the building call.
            if (sezStredisko == null)
            {
                Hashtable ht = new Hashtable();

                string select = "";

                // default je filtrovani podle modulu
                // pokud se najde jakekoliv spojeni s "u2" tak filtrovat nesmime uvolnil by se modul
                // je mozne to zrusit vedomym nastavenim vsechnyEM nebo nenastavovatViditelnost
                if (ciselnik == 1)
                {
                    // The inner join on cUtvar keeps only rows with a matching cUtvar_id. platnost
                    // is computed for the current date and is used by the grid's validity filter.
                    select = "HL.[id], HL.cislo, HL.nazev, dbo.fnc_ValidPlatnost(HL.platnostOd, HL.platnostDo, getdate()) as platnost, HL.cStredisko_id_parent, HL.isp_kodyka_id";
                    join = @"
						join dbo.cUtvar       U with (nolock) on (U.[id] = HL.cUtvar_id)
						left join dbo.cUtvar u2 with (nolock) on (u2.[id] = HL.cUtvar_id and u2.cStredisko_id = HL.[id])
						left join isp_kodyka on HL.isp_kodyka_id = isp_kodyka.id";
                }
                else if (ciselnik == 2)
                {
                    // distinct because the left join to cKartaMajetku can repeat one HL row for
                    // each matching row in that table.
                    select = "distinct HL.[id], HL.cislo, HL.nazev, dbo.fnc_ValidPlatnost(HL.platnostOd, HL.platnostDo, getdate()) as platnost, HL.cStredisko_id_parent";
                    join = @"
                        join dbo.cUtvar             U with (nolock) on (U.[id] = HL.cUtvar_id)
                        left join dbo.cKartaMajetku k with (nolock) on (k.idStredisko = HL.[id])
                    ";
                }

                // A non-empty whereEM already carries a typStrediska condition, so the parameter
                // is sent only without it.
                if (string.IsNullOrEmpty(whereEM))
                {
                    if (rozpoctovaStrediska)
                        ht.Add("typStrediska", "RO");
                    else
                        ht.Add("typStrediska", "PU");
                }

                if (!cOrganizacniStruktura_id.IsNull)
                    ht.Add("cOrganizacniStruktura_id", cOrganizacniStruktura_id);

                // Either flag switches the module parameter off. Otherwise modul, "EM" by default,
                // is sent as "modulViditelnost".
                if (vsechny || vsechnyEM)
                    ht.Add("nenastavovatViditelnost", true);
                else
                    ht.Add("modulViditelnost", modul);

                // stavPravomoci is sent only together with a non-empty cRTRozpad_id.
                if (!String.IsNullOrEmpty(cRTRozpad_id))
                {
                    ht.Add("cRTRozpad_id", cRTRozpad_id);
                    ht.Add("stavPravomoci", stavPravomoci);
                }

                if (!String.IsNullOrEmpty(cStredisko_id_nadrizeny))
                {
                    // Quotes are doubled so the value stays inside its SQL literal: "a'b" becomes
                    // "a''b".
                    string nadrizeny = cStredisko_id_nadrizeny.Replace("'", "''");
                    join += " left join dbo.cRTStrediskoStrom (nolock) ST on ST.cStredisko_id_podrizena = HL.id and ST.cStredisko_id = '" + nadrizeny + "'";
                    // The earlier condition is wrapped so its own "or" terms cannot bind across
                    // the new "and". Example: "x=1" becomes "(x=1) and (ST.id is not null or HL.id
                    // = '...')".
                    if (!string.IsNullOrWhiteSpace(sWhere))
                        sWhere = "(" + sWhere + ") and ";
                    sWhere = sWhere + "(ST.id is not null or HL.id = '" + nadrizeny + "')";
                }

                if (!string.IsNullOrWhiteSpace(join))
                    ht.Add("join", join);
                // The "select " keyword is prefixed here; with ciselnik 0 no "select" or "join"
                // key is added.
                if (!string.IsNullOrWhiteSpace(select))
                    ht.Add("select", "select " + select);
                
                sezStredisko = new DataProSeznam("cRZStrediskoCiselnik", Session.Current.ID); 
                sezStredisko.AdditionalParms = ht;
                // The grid loads its data through this object, so NactiData picks up later changes
                // to Where and AdditionalParms.
                grid.ObjektProLoad = sezStredisko;
            }

            // Reset on every call, so a null sWhere with no whereEM or kapitola312EM removes the
            // previous filter.
            sezStredisko.Where = null;
            if (sWhere != null)
                sezStredisko.Where = sWhere;
            NactiData();
        }

        /// <summary>
        /// Rodpad struktury nacitaneho stromu
        /// </summary>
        public string CRTRozpad_id
        {
            get { return cRTRozpad_id; }
            // Only a changed value has an effect, and the data is reloaded only when parameters
            // already exist. Before the first PripojData the value is just stored, and the
            // stavPravomoci parameter is left untouched.
            set
            {
                if (cRTRozpad_id != value)
                {
                    cRTRozpad_id = value;
                    if (sezStredisko != null)
                    {
                        // Hashtable.Add throws on a duplicate key, so an existing entry is removed
                        // first.
                        if (sezStredisko.AdditionalParms.ContainsKey("cRTRozpad_id"))
                            sezStredisko.AdditionalParms.Remove("cRTRozpad_id");
                        sezStredisko.AdditionalParms.Add("cRTRozpad_id", cRTRozpad_id);

                        NactiData();
                    }
                }
            }
        }

        /// <summary>
        /// After loading, the selection is cleared and the validity filter is reapplied. The first
        /// row becomes current only when there are at least two rows, so a single-row list has no
        /// current row set here.
        /// </summary>
        private void NactiData()
        {
            if (uzProbehRequery)
                grid.RefreshDataset();
            else
                grid.Requery();

            grid.ClearSelection();
            uzProbehRequery = true;
            chckNeplatne_CheckedChanged(null, null);

            if (grid.AvROGrid1.GetDataTable().Rows.Count > 1)
            {
                grid.AvROGrid1.CurrentRowNumber = 0;
            }
        }

        /// <summary>
        /// ID aktuální inventury. V případě, že inventura je '-1', hledají se pouze položky z majetku používaného a 
        /// ostatních typů majetku objednaných (objednává se pouze záporný objem)
        /// </summary>
        [DefaultValue("")]
        public string IDInventury
        {
            // Starts as an empty string. ZpracujZmenuPriZadani sets it to the trimmed
            // "invidString_od" value, or to "-1" when that value is absent, and DataProCiselnik
            // loads data only while it is not null.
            get
            {
                return idInv;
            }
            set
            {
                idInv = value;
            }
        }

        private string idInv = "";
        /// <summary>
        /// Starts at "-1", the same value ZpracujZmenuPriZadani uses when no value is entered.
        /// </summary>
        private string lastidInv = "-1";

        /// <summary>
        /// Id inventury z předchozí iterace.
        /// </summary>
        public string LastIDInventury
        {
            get
            {
                return lastidInv;
            }
            set
            {
                lastidInv = value;
            }
        }

        /// <summary>
        /// Vrací where dodaný s inventurou pro konkrétní sestavu (odděleno od where samotného filtru, aby 
        /// bylo možné potlačit přidání informací z inventury v případě služebního režimu
        /// </summary>
        /// <param name="_rid">Identifikátor</param>
        /// <param name="mimoradna">Jedná se o mimoŕádnou inventuru (true) nebo běžnou (false)</param>
        public virtual string GetWhereProSestavu(string _rid, bool mimoradna)
        {
            // Returns null for mimoradna false. Otherwise it limits HL.id to the cStredisko_id
            // values listed in cInventuraStredisko for _rid.
            string sWhere = null;

            if (mimoradna)
                sWhere = " HL.id in (select cStredisko_id from cInventuraStredisko where cInventura_id='" + _rid + "' ) ";

            return sWhere;
        }

        /// <summary>
        /// Metoda volaná při změně některého zadaného pole
        /// </summary>
        public virtual void ZpracujZmenuPriZadani()
        {
            // cInventura_id stays the four-character text "null" unless exactly one cInventura row
            // is found. The Length > 10 test further down then skips the second query.
            string cInventura_id = "null";
            VyplneneHodnoty si = ObjektVyplneneHodnoty;
            string vstupniNazev = "invidString_od";
            bool refresh= false;
            // When "invidString_od" has a value and it differs from the previous one, the matching
            // cInventura row is looked up. Its typ decides between the two GetWhereProSestavu
            // modes ("R" or anything else), the list is reloaded with ciselnik 2, and every row is
            // selected. With no row or several rows, the condition stays null and the reload still
            // happens.
            if (si[vstupniNazev] != null)
            {
                string sInvOd = si[vstupniNazev].ToString().Trim();
                LastIDInventury = IDInventury;
                IDInventury = sInvOd;

                // došlo ke změně inventury
                if (IDInventury != LastIDInventury)
                {
                    //Získá se id inventury
                    refresh = true;
                    System.Data.DataTable dtInv = cBaseDataCommunication.VratTabulkuZSQL("cInventura", Session.Current.ID, " cisloInvString='" + sInvOd.Replace("'", "''") + "'");
                    string create = null;
                    if (dtInv.Rows.Count == 1)
                    {
                        cInventura_id = dtInv.Rows[0]["id"].ToString();

                        create = GetWhereProSestavu(cInventura_id, dtInv.Rows[0]["typ"].ToString() != "R");
                    }

                    // PripojData builds its select and join only when no earlier call has built
                    // them, so ciselnik 2 changes the query shape only in that case; otherwise
                    // only the where clause changes.
                    PripojData(create, 2);
                    SelectAll();
                }                
            }
            else
            {
                // With no value, IDInventury becomes "-1" and the list is reloaded with ciselnik 1
                // only when the previous value was something else.
                LastIDInventury = IDInventury;
                IDInventury = "-1";

                if (IDInventury != LastIDInventury)
                {
                    refresh = true;
                    PripojData(null,1);
                }
            }

            // Only for the report numbers "EM-14" and "EM-14a", and only after a reload, the
            // nearest frmFilter among the parents is searched so that its date box can be
            // adjusted.
            if (refresh && DefiniceSestavy != null && (DefiniceSestavy.CisloSestavy == "EM-14" || DefiniceSestavy.CisloSestavy == "EM-14a"))
            {
                // Muze se jednat o FilterForm volany ze sestavy nebo jednoucha sestava. Nemame jednodussi moznost zjisteni, odkud nas ZpracujZmenuPriZadani zavolalo, krom Parentu.
                frmFilter ff = null;
                Control p = this;
                while (p.Parent != null)
                {
                    if (p.Parent is frmFilter)
                    {
                        ff = (frmFilter)p.Parent;
                        break;
                    }
                    p = p.Parent;
                }
                if (ff != null)
                {
                    // Only direct children of the filter form's HorniPanel are checked, for a
                    // TextBoxDatumWhere whose UID is "keDni".
                    foreach (Control c in ff.HorniPanel.Controls)
                    {
                        if (c is TextBoxDatumWhere && ((TextBoxDatumWhere)c).UID == "keDni")
                        {
                            // Default "X" keeps the date box enabled with the current date. Only a
                            // cInventura row with stav "U" disables it and, when trvaDo is not
                            // DBNull, sets its DatumOd to trvaDo.
                            string sInventuraTyp = "X";
                            DateTime d = DateTime.Now;
                            if (cInventura_id.Length > 10)
                            {
                                System.Data.DataTable tabInv = cBaseDataCommunication.VratTabulkuZSQL("cInventura", Session.Current.ID, " id ='" + cInventura_id + "'");
                                if (tabInv.Rows.Count > 0)
                                {
                                    sInventuraTyp = tabInv.Rows[0]["stav"].ToString();
                                }
                                if (sInventuraTyp == "U")
                                {
                                    if (tabInv.Rows[0]["trvaDo"] != System.DBNull.Value)
                                    {
                                        d = Convert.ToDateTime(tabInv.Rows[0]["trvaDo"]);
                                    }
                                }
                            }
                            c.Enabled = (sInventuraTyp != "U");
                            ((TextBoxDatumWhere)c).DatumOd = d;
                        }  
                    }
                }
            }
        }

        #region IupravWhere Members
        /// <summary>
        /// Rebuilds whereEM from scratch. The optional organisation part ends with "and", so it
        /// always joins the typStrediska part. Example with true and the parameter "true": "
        /// HL.[cOrganizacniStruktura_id]='&lt;session id&gt;' and  typStrediska = 'EM' ". Any other
        /// parameter text allows 'EM' and 'PU'.
        /// </summary>
        public string SetWhereForParamPouzitUmisteniMajetku(bool _organizacniStruktura)
        {
            whereEM = "";
            if (_organizacniStruktura)
                whereEM = " HL.[cOrganizacniStruktura_id]='" + Session.Current.COrganizacniStruktura_id.ToString() + "' and ";

            if (cParametry.DejHodnotu("PouzitUmisteniMajetku", CYVETOFramework.Session.Current.ID, "") == "true")
                whereEM += " typStrediska = 'EM' ";
            else
                whereEM += " typStrediska in ('EM', 'PU') ";

            // The stored text is added to the where clause by every later PripojData call; it is
            // also returned so the caller can use it.
            return whereEM;
        }

        private string whereEM;
        #endregion

        /// <summary>
        /// Only takes effect when the parameters are built, so it has to be called before the first
        /// PripojData.
        /// </summary>
        public void SetVsechnyEM()
        {
            vsechnyEM = true;
        }

        /// <summary>
        /// Metoda pro nastavení parametru zda jde o kap. 312
        /// </summary>
        public void SetKapitola312EM(Boolean _kapitola312)
        {
            vsechnyEM = _kapitola312;
            kapitola312EM = _kapitola312;
            // Forces the next PripojData call to rebuild the parameters, so the new vsechnyEM
            // value is sent as the module parameter.
            sezStredisko = null;
        }
    }
}
