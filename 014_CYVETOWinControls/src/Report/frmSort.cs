/*
 * Shows a dialog where the user gives each report column a sort code through a drop-down and sets
 * the priority of the chosen columns in a list box. The constructor turns the column list into a
 * two-row array, copies it into a cDefiniceSortovani, and VylovSort builds one label and drop-down
 * pair per column. Every drop-down change resyncs the list box, and each change ends in
 * SestavSort, which builds the order string and a readable summary. SetProcedureParams then puts
 * the order string into AdditionalParms under "order". ReadOptionFromXML and SaveOptionToXML read
 * and write a saved sort setting per report id.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.WinControls.Basic;

#endregion = using

namespace CYVETO.WinControls.Report
{
    /// <summary>
	/// Summary description for frmSort.
	/// </summary>
    public class frmSort : CYVETO.WinControls.BasicForms.frmOkZrus
	{
        #region Private Field

		/// <summary>
		/// Two rows by N columns: row 0 holds database column names and row 1 the matching
		/// user-facing names, at the same index.
		/// </summary>
		private string[,]	sSortKriteria;
        private string      uid;
        /// <summary>
        /// Order string built by SestavSort, such as "A asc,B desc". It stays null until SestavSort
        /// first runs.
        /// </summary>
        private string      sOrder;
        /// <summary>
        /// Summary built alongside sOrder: each chosen column appears as "[name] direction", comma
        /// separated.
        /// </summary>
        private string      sCzechOrder;
        private cDefiniceSortovani definice;
        private System.ComponentModel.IContainer components;
        private CYVETO.WinControls.Basic.AvListBox avlbPoradi;
        private CYVETO.WinControls.Basic.AvButton avbNahoru;
        private CYVETO.WinControls.Basic.AvButton avbDolu;
        private System.Windows.Forms.ToolTip toolTipSort;
        private CYVETO.WinControls.Basic.AvLabel avlNadpis;
        private CYVETO.WinControls.Basic.AvTextBox avtSortCesky;
        /// <summary>
        /// The definition last passed to VylovSort. After construction it is the same object as
        /// definice.
        /// </summary>
        private cDefiniceSortovani predanaDefinice;
        private string sortKriteriaCzech;
        private string sortKriteria;
        /// <summary>
        /// SetProcedureParams clears and refills this table, so a table assigned through
        /// AdditionalParms is emptied by that call.
        /// </summary>
        private System.Collections.Hashtable additionalParms = new System.Collections.Hashtable( );

        #endregion = Private Field

        #region Public Constructor

        /// <summary>
        /// The order of steps matters: sSortKriteria and uid must be set before vyvolejSort reads
        /// them. InitializeComponent must also run first, because VylovSort repositions the
        /// designer controls and adds new ones to HorniPanel.
        /// </summary>
        public frmSort( string sColumnName, string sName, DefiniceSestavy definiceSestavy )
        {
            // With HaveSort the columns come from the report definition. Otherwise both strings
            // must be semicolon-separated lists of equal length.
            if ( definiceSestavy.HaveSort )
                sSortKriteria = DataMapping( definiceSestavy );
            else
                sSortKriteria = DataMapping( sColumnName, sName );
            uid = definiceSestavy.IDProc.ToString();
            
			InitializeComponent();			

            vyvolejSort( );
        }
        #endregion = Public Constructor

        #region Protected Operator

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The tooltip was created with the components container, so disposing the container
            // disposes it too.
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose( );
                }
            }
            base.Dispose( disposing );
        }        
        #endregion = Protected Operator

        #region Private Initialize

        #region Windows Form Designer generated code

        /// <summary>
        /// The positions and list box height set here are replaced at run time by VylovSort. Only
        /// the list box width and the control sizes keep their designer values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.avlbPoradi = new CYVETO.WinControls.Basic.AvListBox();
            this.avbNahoru = new CYVETO.WinControls.Basic.AvButton();
            this.avbDolu = new CYVETO.WinControls.Basic.AvButton();
            this.toolTipSort = new System.Windows.Forms.ToolTip(this.components);
            this.avlNadpis = new CYVETO.WinControls.Basic.AvLabel();
            this.avtSortCesky = new CYVETO.WinControls.Basic.AvTextBox();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            // 
            // btnZrus
            // 
            this.btnZrus.Name = "btnZrus";
            // 
            // DolniPanel
            // 
            this.DolniPanel.Name = "DolniPanel";
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.avtSortCesky);
            this.HorniPanel.Controls.Add(this.avlNadpis);
            this.HorniPanel.Controls.Add(this.avbDolu);
            this.HorniPanel.Controls.Add(this.avbNahoru);
            this.HorniPanel.Controls.Add(this.avlbPoradi);
            this.HorniPanel.Name = "HorniPanel";
            // 
            // avlbPoradi
            // 
            this.avlbPoradi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.avlbPoradi.Location = new System.Drawing.Point(20, 44);
            this.avlbPoradi.Name = "avlbPoradi";
            this.avlbPoradi.Size = new System.Drawing.Size(176, 93);
            this.avlbPoradi.TabIndex = 0;
            // 
            // avbNahoru
            // 
            this.avbNahoru.Cursor = System.Windows.Forms.Cursors.PanNorth;
            this.avbNahoru.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.avbNahoru.ForeColor = System.Drawing.SystemColors.ControlText;
            this.avbNahoru.Location = new System.Drawing.Point(204, 52);
            this.avbNahoru.Name = "avbNahoru";
            this.avbNahoru.Size = new System.Drawing.Size(24, 40);
            this.avbNahoru.TabIndex = 1;
            this.avbNahoru.Text = "p";
            this.toolTipSort.SetToolTip(this.avbNahoru, "Posunout třídící kriérium nahoru");
            this.avbNahoru.Click += new System.EventHandler(this.avbNahoru_Click);
            // 
            // avbDolu
            // 
            this.avbDolu.Cursor = System.Windows.Forms.Cursors.PanSouth;
            this.avbDolu.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.avbDolu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.avbDolu.Location = new System.Drawing.Point(204, 100);
            this.avbDolu.Name = "avbDolu";
            this.avbDolu.Size = new System.Drawing.Size(24, 40);
            this.avbDolu.TabIndex = 2;
            this.avbDolu.Text = "q";
            this.toolTipSort.SetToolTip(this.avbDolu, "Posunout třídící kriérium dolů");
            this.avbDolu.Click += new System.EventHandler(this.avbDolu_Click);
            // 
            // avlNadpis
            // 
            this.avlNadpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.avlNadpis.GuidProText = "frmSort.avlNadpis";
            this.avlNadpis.Location = new System.Drawing.Point(20, 24);
            this.avlNadpis.Name = "avlNadpis";
            this.avlNadpis.Size = new System.Drawing.Size(155, 16);
            this.avlNadpis.TabIndex = 3;
            this.avlNadpis.Text = "Změna řazení třídících kritérii";
            // 
            // avtSortCesky
            // 
            this.avtSortCesky.AcceptsReturn = true;
            this.avtSortCesky.ForeColor = System.Drawing.Color.Maroon;
            this.avtSortCesky.Location = new System.Drawing.Point(16, 136);
            this.avtSortCesky.Multiline = true;
            this.avtSortCesky.Name = "avtSortCesky";
            this.avtSortCesky.NenastavovatNahodnouHodnotu = false;
            this.avtSortCesky.ObjektVyplneneHodnoty = null;
            this.avtSortCesky.ReadOnly = true;
            this.avtSortCesky.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.avtSortCesky.Size = new System.Drawing.Size(216, 52);
            this.avtSortCesky.TabIndex = 4;
            // 
            // frmSort
            // 
            this.Name = "frmSort";
            this.Load += new System.EventHandler(this.frmSort_Load);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion = Windows Form Designer generated code

        #endregion = Private Initialize

        #region Public Parameter
        /// <summary>
        /// The setter replaces the table outright, and later SetProcedureParams calls clear and
        /// fill the new instance.
        /// </summary>
        public System.Collections.Hashtable AdditionalParms
        {
            get { return additionalParms; }
            set { additionalParms = value; }
        }
        #endregion = Public Parameter

        #region Private Method
        
        /// <summary>
        /// Mapuje sloupecky pro sortovani podle definice sestavy.
        /// </summary>
        private string[,] DataMapping( DefiniceSestavy definiceSestavy )
        {
            // The strings start as null and += builds "a;b;" from them. The final character is
            // then cut to drop the trailing separator. An empty collection leaves them null and
            // yields an empty mapping.
            string sloupecek = null, popis = null;
            // dynamicke sloupecky
            if ( definiceSestavy.SloupeckySestavySortovaci!=null )
            {
                // Each column adds its database name to one list and its user name to the other,
                // so both lists stay parallel.
                foreach ( SloupecekProSestavuSortovaci sloupecekSortovaciObjekt in definiceSestavy.SloupeckySestavySortovaci )
                {
                    sloupecek += sloupecekSortovaciObjekt.JmenoVDatabazi + ";";
                    popis += sloupecekSortovaciObjekt.UzivatelskeJmeno + ";";
                }
                if ( sloupecek == null )
                    return new string[ 2, 0 ];
                sloupecek = sloupecek.Substring( 0,sloupecek.Length-1 );
                popis = popis.Substring( 0,popis.Length-1 );   
            }
            return DataMapping( sloupecek, popis );
        }
        /// <summary>
        /// Mapuje sloupecky pro sortovani.
        /// Parametry musi byt oddelene stredniky
        /// </summary>
        private string[,] DataMapping( string sPole, string sPopis )
        {
            // Convert.ToChar turns the one-character string into the ';' separator. For example,
            // "A; B" and "x;y" give row 0 = {"A","B"} and row 1 = {"x","y"} after trimming.
            string[] aPole = sPole.Split( System.Convert.ToChar( ";" ) );
            string[] aPopis = sPopis.Split( System.Convert.ToChar( ";" ) );

            // Pole[0,x] = database, Pole[1,x] = User
            string[,] pole = new string[ 2,aPole.Length ];
            // The column count comes from sPole alone, so sPopis needs at least as many parts or
            // indexing aPopis fails.
            for ( int i = 0; i < aPole.Length; i++ )
            {
                pole[0,i] = aPole[i].Trim();
                pole[1,i] = aPopis[i].Trim();
            }
            return pole;
        }
        /// <summary>
        /// Empty hook in this class; it does nothing unless a subclass overrides it.
        /// </summary>
        public virtual void GetSavedFilterValues( string[,] sFilter ){}
        public virtual void NactiDoForm( string[,] sHodnoty ){}
        /// <summary>
        /// Vraci dvojice sloupecek=hodnota sortu ulozene v uzivatelskem profilu pro danou sestavu.
        /// </summary>
        public string[,] ReadOptionFromXML( string uid )
        {
            // The setting key is the report id under "AvSestavySettings", with "\Sort" appended
            // for the sort value.
            string vlastnosti = ("AvSestavySettings\\" + uid);
            string sort = AvClientUserConfigSingl.GetProperty( vlastnosti + "\\Sort", null );
            if ( null != sort )
            {
                // The stored value is a '|'-separated list of name=value pairs. For example,
                // "A=asc|B=desc" gives row 0 = {"A","B"} and row 1 = {"asc","desc"}.
                string[] filtr = sort.Split( '|' );
                string[ , ] value = new string[ 2, filtr.Length ];
                for ( int i = 0; i < filtr.Length; i++ )
                {
                    if ( null != filtr[ i ] )
                    {
                        if ( 0 < filtr[ i ].Length )
                        {
                            // An entry without '=', or with '=' at position 0, is skipped and
                            // leaves its column null, while the array keeps one column per split
                            // part. Splitting happens at the first '=', so the value may hold
                            // further '=' signs.
                            if ( 0 < filtr[ i ].IndexOf( "=" ) )
                            {
                                string var = filtr[ i ].Substring( 0, filtr[ i ].IndexOf( "=" ) );
                                string val = filtr[ i ].Substring( filtr[ i ].IndexOf( "=" ) + 1 );
                                value[ 0, i ] = var;
                                value[ 1, i ] = val;
                            }
                        }
                    }
                }
                return value;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Writes to the same key that ReadOptionFromXML reads, so a string in the "name=value|..."
        /// form round-trips.
        /// </summary>
        public void SaveOptionToXML( string uid, string sHodnota )
        {
            string vlastnosti = ("AvSestavySettings\\" + uid);
            AvClientUserConfigSingl.SetProperty( (vlastnosti + "\\Sort"), sHodnota );
        }
        /// <summary>
        /// Returns null in this class; a subclass may supply the string to save.
        /// </summary>
        public virtual string SetSaveSortValues( )
        {
            return null;
        }

        public virtual void SetProcedureParams( )
        {
            this.AdditionalParms.Clear();
            // Before SestavSort has run, sOrder is null, which is not equal to "". The first
            // branch then runs and stores SortKriteria, which is also null at that point.
            if ( this.sOrder != "" )
            {
                this.AdditionalParms.Add( "order", this.SortKriteria );
            }
            else
            {
                this.AdditionalParms.Add( "order", null );
            }
        }
        /// <summary>
        /// Attached to every drop-down made in VylovSort. It rescans all drop-downs rather than
        /// only the sender, so the list box always mirrors which columns currently have a non-blank
        /// code.
        /// </summary>
        private void Control_ValueChanged( object sender, System.EventArgs e )
        {
            bool vybranyDropDown = false;
            sOrder = "";

            bool prvkovoVybran;

            string sloupec = "";
            int indexSloupce = 0;
            foreach ( Control control in HorniPanel.Controls )
            {
                if ( control is CYVETO.WinControls.Custom.DropDownComboBox )
                {
                    vybranyDropDown = false;
                    prvkovoVybran = false;
                    indexSloupce = -1;
                    sloupec = "";
                    // Maps the drop-down's UID back to its column index so the user-facing name
                    // can be used as the list box entry. If no column matches, sloupec stays "".
                    for ( int i = 0; i < this.definice.ColumnNames.Length; i++ )
                    {
                        if ( this.definice.ColumnNames[ i ].ToString( ) == ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).UID )
                        {
                            indexSloupce = i;
                            break;
                        }
                    }

                    if ( indexSloupce > -1 )
                    {
                        sloupec = this.definice.Names[ indexSloupce ].ToString( );
                    }

                    // A null Kod leaves vybranyDropDown false, the same as "" or a single space,
                    // so the column counts as unsorted.
                    if ( ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).Kod != null )
                    {
                        if ( ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).Kod == "" || ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).Kod == " " )
                        {
                            vybranyDropDown = false;
                        }
                        else
                        {
                            vybranyDropDown = true;
                        }
                    }

                    if ( vybranyDropDown )
                    {
                        // A newly chosen column is appended at the end, so columns already listed
                        // keep the priority the user gave them.
                        for ( int i = 0; i < this.avlbPoradi.Items.Count; i++ )
                        {
                            if ( this.avlbPoradi.Items[ i ].ToString( ) == sloupec )
                            {
                                prvkovoVybran = true;
                                break;
                            }
                        }

                        if ( !prvkovoVybran )
                        {
                            this.avlbPoradi.Items.Add( sloupec );
                        }
                    }
                    else
                    {
                        // A column whose code was cleared is dropped from the list, which also
                        // removes it from the order string.
                        for ( int i = 0; i < this.avlbPoradi.Items.Count; i++ )
                        {
                            if ( this.avlbPoradi.Items[ i ].ToString( ) == sloupec )
                            {
                                this.avlbPoradi.Items.RemoveAt( i );
                                break;
                            }
                        }
                    }
                }
            }
            SestavSort();
        }

        public cDefiniceSortovani PredanaDefinice
        {
            get
            {
                return this.predanaDefinice;
            }
        }

        /// <summary>
        /// Stacks one label and drop-down per column from y = 40, then lines up every drop-down at
        /// one shared x. That x is the widest label's right edge plus 10. The list box, arrow
        /// buttons and heading go to the right, and the summary box goes below the last row.
        /// Returns true whenever it completes.
        /// </summary>
        public bool VylovSort( ref cDefiniceSortovani definice )
        {
            this.predanaDefinice = definice;
            bool Vylov = false;
            int i;
            int nLeft = 24;
            int nTop = 0;
            int nTopValue = 40;
            int nLeftValue = 0;
            int nSirka = 120;

            for ( i = 0; i < definice.Names.Length; i++ )
            {
                CYVETO.WinControls.Basic.AvLabel lbl = new AvLabel( );
                CYVETO.WinControls.Custom.DropDownComboBox ctl = null;

                ctl = new CYVETO.WinControls.Custom.DropDownComboBox( );
                ctl.PovolitPrazdne = true;
                // PovolitPrazdne lets a drop-down be left blank, which Control_ValueChanged and
                // SestavSort treat as "not sorted by this column".
                ctl.DDItems = new CYVETO.WinControls.Filter.Seznamy.cSeznamSortKriterii( );
                ctl.ValueChanged += new System.EventHandler( Control_ValueChanged );

                lbl.Text = definice.Names[i] + ":";
                lbl.UID = definice.ColumnNames[i];
                ctl.UID = definice.ColumnNames[i];

                System.Windows.Forms.Control vyplne = ctl;

                // Each label and its drop-down share a top, and nTopValue grows by the drop-down
                // height, so nTopValue ends just below the last row.
                lbl.Top = nTopValue;
                nTopValue += vyplne.Height;
                vyplne.Top = lbl.Top;
                vyplne.Size = new System.Drawing.Size( nSirka, 20 );
                
                lbl.Left = nLeft;
                nTop += vyplne.Height;

                HorniPanel.Controls.Add( lbl );
                HorniPanel.Controls.Add( vyplne );
                nLeftValue = Math.Max( nLeftValue, lbl.Left + lbl.Width + 10 );
            }

            for ( i = 0; i < HorniPanel.Controls.Count; i++ )
            {
                // The test uses the exact type, so only the drop-downs added above are moved, not
                // the labels or designer controls.
                if ( HorniPanel.Controls[ i ].GetType( ) == typeof( CYVETO.WinControls.Custom.DropDownComboBox ) )
                {
                    HorniPanel.Controls[ i ].Left = nLeftValue;
                }
            }
            nLeftValue += nSirka;
            
            // One 20-pixel line per column plus 10; for example, 3 columns give a height of 70.
            this.avlbPoradi.Height = definice.Names.Length * 20 + 10;
            this.avlbPoradi.Left = nLeftValue + 10;
            this.avlbPoradi.Top = 40;
            avbNahoru.Left = avlbPoradi.Left + avlbPoradi.Width + 10;
            avbNahoru.Top = 40;
            avbDolu.Left = avbNahoru.Left;
            avbDolu.Top = avbNahoru.Top + avbNahoru.Height + 5;
            avlNadpis.Left = avlbPoradi.Left;
            avlNadpis.Top = 40 - avlNadpis.Height - 2;
            avtSortCesky.Left = nLeft;
            avtSortCesky.Top = nTopValue + 10;
            avtSortCesky.Width = avlbPoradi.Left + avlbPoradi.Width - nLeft;
            Vylov = true;
            return Vylov;
        }
        /// <summary>
        /// The selected item is copied one place up and the item at SelectedIndex is removed. The
        /// copy, at the old index minus one, is then selected. Nothing moves when the first item or
        /// no item is selected, but SestavSort still runs.
        /// </summary>
        private void avbNahoru_Click( object sender, System.EventArgs e )
        {
            int nControl = 0;
            if ( avlbPoradi.SelectedIndex > 0 )
            {
                nControl = avlbPoradi.SelectedIndex - 1;
                avlbPoradi.Items.Insert( nControl, avlbPoradi.SelectedItem );
                avlbPoradi.Items.RemoveAt( avlbPoradi.SelectedIndex );
                avlbPoradi.SelectedIndex = nControl;
            }
            SestavSort();

        }
        /// <summary>
        /// Worked example with items A,B,C and B selected: inserting at 1+2=3 gives A,B,C,B.
        /// Removing index 1 gives A,C,B, and the copy now at 2 is selected. The +2 places the copy
        /// after the next item, and removing the original shifts it back one.
        /// </summary>
        private void avbDolu_Click( object sender, System.EventArgs e )
        {
            int nControl = 0;
            if ( avlbPoradi.SelectedIndex < avlbPoradi.Items.Count - 1 && avlbPoradi.SelectedIndex > -1 )
            {
                nControl = avlbPoradi.SelectedIndex + 2;
                avlbPoradi.Items.Insert( nControl, avlbPoradi.SelectedItem );
                avlbPoradi.Items.RemoveAt( avlbPoradi.SelectedIndex );
                avlbPoradi.SelectedIndex = nControl - 1;
            }
            SestavSort();

        }

        /// <summary>
        /// Builds a fresh definition from sSortKriteria and lays out its controls through
        /// NaplnDefiniciFiltru and VylovSort. Calling it again adds another set of labels and
        /// drop-downs to HorniPanel.
        /// </summary>
        public void vyvolejSort( )
        {
            definice = new cDefiniceSortovani( );
            naplnDefiniciFiltru( ref definice );

        }

        private void naplnDefiniciFiltru( ref cDefiniceSortovani definice )
        {
            NaplnDefiniciFiltru( ref definice );
        }

        public void NaplnDefiniciFiltru( ref cDefiniceSortovani definice )
        {
            // Both arrays get one entry per column of sSortKriteria, copying row 0 and row 1 by
            // index.
            definice.ColumnNames = new string[ sSortKriteria.GetLength( 1 ) ];
            definice.Names = new string[ definice.ColumnNames.Length ];

            for ( int i = 0; i < sSortKriteria.GetLength( 1 ); i++ )
            {
                definice.ColumnNames[ i ] = sSortKriteria[ 0, i ];
                definice.Names[ i ] = sSortKriteria[ 1, i ];
            }
            definice.UID = this.uid;

            VylovSort( ref definice );
        }

        private void frmSort_Load( object sender, System.EventArgs e )
        {
            //Ikona
            System.Drawing.Font font = new System.Drawing.Font( "Wingdings 3", ( float )8 );
            // When Wingdings 3 is not installed, System.Drawing substitutes another family and
            // Name reports that family. The one-letter glyph captions would then show as plain
            // letters, so icon images replace them.
            if ( font.Name != "Wingdings 3" )
            {
                avbNahoru.Text = null;
                avbDolu.Text = null;
                avbNahoru.Image = CYVETO.CYVETOFramework.IcoManager.NavalBitmapuZIkony( "univerzalni.up.ico", 16 );
                avbNahoru.ImageAlign = ContentAlignment.MiddleRight;
                avbDolu.Image = CYVETO.CYVETOFramework.IcoManager.NavalBitmapuZIkony( "univerzalni.down.ICO", 16 );
                avbDolu.ImageAlign = ContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// The output follows the list box order, not the panel order. For each list entry, the
        /// drop-down for that column is found, and its code is appended only if it is non-blank.
        /// </summary>
        private void SestavSort( )
        {
            bool vybranyDropDown = false;
            string poradi = "";
            sOrder = "";
            sCzechOrder = "";

            string sloupec ="";
            int indexSloupce = 0;

            for ( int j = 0; j < this.avlbPoradi.Items.Count; j++ )
            {
                foreach ( Control control in HorniPanel.Controls )
                {
                    if ( control is CYVETO.WinControls.Custom.DropDownComboBox )
                    {
                        vybranyDropDown = false;
                        indexSloupce = -1;
                        sloupec = "";
                        for ( int i = 0; i < this.definice.ColumnNames.Length; i++ )
                        {
                            // Lookup goes by user-facing name, and the first column with that name
                            // wins, so the database column taken is the first match.
                            if ( this.definice.Names[ i ].ToString( ) == this.avlbPoradi.Items[ j ].ToString( ) )
                            {
                                indexSloupce = i;
                                break;
                            }
                        }

                        if ( indexSloupce > -1 )
                        {
                            sloupec = this.definice.ColumnNames[ indexSloupce ].ToString( );
                        }

                        if ( sloupec == ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).UID )
                        {
                            if ( ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).Kod != null )
                            {
                                if ( ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).Kod == "" || ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).Kod == " " )
                                {
                                    vybranyDropDown = false;
                                }
                                else
                                {
                                    vybranyDropDown = true;
                                }
                            }

                            if ( vybranyDropDown )
                            {
                                // For example, UID "A" with Kod "desc" appends "A desc,". A code
                                // of "desc" in any letter case gives the descending label in the
                                // summary, and any other code gives the ascending one.
                                sOrder += ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).UID + " " + ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).Kod + ",";
                                poradi = ( ( CYVETO.WinControls.Custom.DropDownComboBox )control ).Kod.ToLower( ) == "desc" ? "Sestupně" : "Vzestupně";
                                this.sCzechOrder += "[" + this.avlbPoradi.Items[ j ].ToString( ) + "]" + " " + poradi + ",";
                            }
                        }
                        else
                        {
                            continue;
                        }

                    }
                }
            }

            // Cuts the trailing comma, for example "A asc,B desc," becomes "A asc,B desc". When
            // nothing is chosen, both properties become null, and the summary box is cleared to
            // "".
            if ( sOrder != "" )
            {
                this.sOrder = sOrder.Substring( 0, sOrder.Length - 1 );
                this.sCzechOrder = sCzechOrder.Substring( 0, sCzechOrder.Length - 1 );
                this.avtSortCesky.Text = sCzechOrder;
                this.SortKriteriaCzech = sCzechOrder;
                this.SortKriteria = sOrder;
            }
            else
            {
                this.SortKriteriaCzech = null;
                this.SortKriteria = null;
            }
            this.avtSortCesky.Text = sCzechOrder;
        }

        #endregion = Private Method

        #region public property

        public string SortKriteriaCzech
        {
            get
            {
                return sortKriteriaCzech;
            }
            set
            {
                sortKriteriaCzech = value;
            }
        }

        public string SortKriteria
        {
            get
            {
                return sortKriteria;
            }
            set
            {
                sortKriteria = value;
            }
        }

        #endregion public property
    }
}
