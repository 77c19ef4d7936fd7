/*
 * Shows the logged-in user's details and the cash desks the user can access, and collects the
 * document-type IDs allowed for the chosen desk. The constructor fills the header labels and binds
 * the grid to the user's distinct desk accesses. It also subscribes to the grid's synchronize
 * event, so each synchronized row rebuilds the document-type list and the ID array read through
 * SeznamIDDruhuDokladu. Grid layout options are read from XML after the first requery and saved
 * again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Pokladna
    {
    /// <summary>
    /// Form zobrazuje udaje o uzivateli kam muze uzivatel pristupovat 
    /// </summary>
    public class frmPrihlaseniKPokladne : WinControls.BasicForms.frmOkZrus
        {
        private AvPanel panelInfo;
        private AvPanel panelDruhy;
        private AvPanel panelGridy;
        private AvLabel avLabel1;
        private AvLabel avLabel2;
        private AvLabel avLabel3;
        private AvLabel avLabel4;
        /// <summary>
        /// Grid s udaji o jednotlivych pokladnach
        /// </summary>
        public WinControls.Agendy.AvSeznamSCudly GridSeznamPristupu;
        private AvListBox listdruhyDokladu;
        private AvLabel lblCisloUzivatele;
        private AvLabel lblOsobniCislo;
        private AvSplitter splitter1;
        private AvLine avLine1;
        private AvLabel lblPrihlasovaciJmeno;
        /// <summary>
        /// IDs of the document types, index for index with the items in listdruhyDokladu; null
        /// until a desk row has been loaded.
        /// </summary>
        private string[] seznamIDDruhuDokladu;
        /// <summary>
        /// konstruktor
        /// </summary>
        public frmPrihlaseniKPokladne()
            {
            this.InitializeComponent();

            CYVETO.CYVETOFramework.cUzivatel cUzivatel = new CYVETO.CYVETOFramework.cUzivatel( CYVETO.CYVETOFramework.Session.Current.ID );
            // ClientLoad returns the loaded object, so its result replaces the instance built only
            // to make the call.
            cUzivatel = (CYVETO.CYVETOFramework.cUzivatel)cUzivatel.ClientLoad( CYVETO.CYVETOFramework.Session.Current.CUzivatel_id.ToString() );

            this.lblCisloUzivatele.Text = "";
            this.lblOsobniCislo.Text = cUzivatel.OsobniCislo.ToString();
            this.lblPrihlasovaciJmeno.Text = CYVETO.CYVETOFramework.Session.Current.LoginName.ToString();

            this.GridSeznamPristupu.FilterTabPageVisible = false;
            CYVETO.WinControls.Agendy.DataProSeznam dataProSeznam = new CYVETO.WinControls.Agendy.DataProSeznam( "cPokladnaPristupyDistinct", CYVETO.CYVETOFramework.Session.Current.ID );
            // Limits the distinct access list to the current session user.
            dataProSeznam.Where = " cUzivatel_id='" + CYVETO.CYVETOFramework.Session.Current.CUzivatel_id.ToString() + "' ";

            this.GridSeznamPristupu.ColumnMapping( new string[] { "kodPokladny", "popisPokladny", "stav", "nazevStavu" },
                new string[] { "Kód pokladny", "Popis pokladny", "Stav", "Název stavu" } );
            this.GridSeznamPristupu.IDIdentifier = "PR$cPokladna_id";
            this.GridSeznamPristupu.ObjektProLoad = dataProSeznam;
            // Each time the grid synchronizes to a row, the document-type list below it is rebuilt
            // for that row.
            this.GridSeznamPristupu.SynchronizeEvent += new CYVETO.WinControls.Interfaces.SynchronizeDelegate( prenactiSeznamdruhu );
            
            this.GridSeznamPristupu.Requery(); 

            this.GridSeznamPristupu.ReadOptionFromXML();  
              
            // pokud je v seznamu jen jedna pokladna, tak to vyuzit
            DataTable seznamPokladen = GridSeznamPristupu.AvROGrid1.GetDataTable();
            // With exactly one desk, its document types load at once, so SeznamIDDruhuDokladu is
            // filled even if the user never selects a row; with zero or several desks the list
            // stays empty until a row is synchronized.
            if (seznamPokladen.Rows.Count == 1)
                {
                prenactiSeznamdruhu( seznamPokladen.Rows[0]["PR$cPokladna_id"].ToString(), seznamPokladen.Rows[0] );
                }
            this.ClosingForm += new System.ComponentModel.CancelEventHandler( this.ulozNastaveni );
            }

        /// <summary>
        /// Loads the document types the current user may use at the row's desk in the row's
        /// processing state; only the row is read, not the id argument. A null row leaves the list
        /// and the array as they were.
        /// </summary>
        private void prenactiSeznamdruhu( string id, DataRow dr )
            {
            if (dr != null)
                {
                // Single quotes in the desk and state values are doubled so they stay inside the
                // SQL string literals, e.g. O'K becomes O''K.
                string selector = " PR.cPokladna_id='" + dr["PR$cPokladna_id"].ToString().Replace( "'", "''" ) + "' and cStavZpracovani_id='" + dr["cStavZpracovani_id"].ToString().Replace( "'", "''" ) + "' and PR.cUzivatel_id='" + CYVETO.CYVETOFramework.Session.Current.CUzivatel_id.ToString() + "' ";
                DataTable seznamDruhu = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL( "cPokladnaPristupy", CYVETO.CYVETOFramework.Session.Current.ID, selector, null );

                // The list and the array are rebuilt together, so list index i always matches
                // array index i; an empty result gives an empty list and a zero-length array.
                this.listdruhyDokladu.Items.Clear();
                this.seznamIDDruhuDokladu = new string[seznamDruhu.Rows.Count];
                for (int i = 0; i < seznamDruhu.Rows.Count; i++)
                    {
                    DataRow radek = seznamDruhu.Rows[i];
                    this.listdruhyDokladu.Items.Add( radek["kodDruhu"].ToString() + ", " + radek["popisDruhu"].ToString() );
                    this.seznamIDDruhuDokladu[i] = radek["cDruhPoDokladu_id"].ToString();
                    }
                }
            }
        
        /// <summary>
        /// vraci pole s ID druhu dokladu
        /// </summary>
        public string[] SeznamIDDruhuDokladu
            {
            get { return this.seznamIDDruhuDokladu; }
            }
       
        private void ulozNastaveni( object sender, System.ComponentModel.CancelEventArgs e )
            {
            // A read-only form does not write its grid layout back.
            if (!this.ReadOnly)
                this.GridSeznamPristupu.SaveOptionToXML();
            }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.panelInfo = new CYVETO.WinControls.Basic.AvPanel();
            this.panelDruhy = new CYVETO.WinControls.Basic.AvPanel();
            this.lblPrihlasovaciJmeno = new CYVETO.WinControls.Basic.AvLabel();
            this.lblOsobniCislo = new CYVETO.WinControls.Basic.AvLabel();
            this.lblCisloUzivatele = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel4 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel3 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.panelGridy = new CYVETO.WinControls.Basic.AvPanel();
            this.GridSeznamPristupu = new CYVETO.WinControls.Agendy.AvSeznamSCudly();
            this.splitter1 = new CYVETO.WinControls.Basic.AvSplitter();
            this.listdruhyDokladu = new CYVETO.WinControls.Basic.AvListBox();
            this.avLine1 = new CYVETO.WinControls.Basic.AvLine();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panelDruhy.SuspendLayout();
            this.panelGridy.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point( 202, 9 );
            this.btnOK.Visible = true;
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point( 282, 9 );
            this.btnZrus.Visible = true;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point( 0, 288 );
            this.DolniPanel.Size = new System.Drawing.Size( 560, 40 );
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.panelGridy,
            this.panelInfo} );
            this.HorniPanel.Size = new System.Drawing.Size( 560, 288 );
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.lblPrihlasovaciJmeno,
            this.lblOsobniCislo,
            this.lblCisloUzivatele,
            this.avLabel3,
            this.avLabel2,
            this.avLabel1} );
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size( 560, 64 );
            this.panelInfo.TabIndex = 1;
            // 
            // panelDruhy
            // 
            this.panelDruhy.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.listdruhyDokladu,
            this.avLabel4,
            this.avLine1} );
            this.panelDruhy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDruhy.Location = new System.Drawing.Point( 0, 155 );
            this.panelDruhy.Name = "panelDruhy";
            this.panelDruhy.Size = new System.Drawing.Size( 560, 120 );
            this.panelDruhy.TabIndex = 1;
            // 
            // lblPrihlasovaciJmeno
            // 
            this.lblPrihlasovaciJmeno.Location = new System.Drawing.Point( 312, 40 );
            this.lblPrihlasovaciJmeno.Name = "lblPrihlasovaciJmeno";
            this.lblPrihlasovaciJmeno.Size = new System.Drawing.Size( 48, 13 );
            this.lblPrihlasovaciJmeno.TabIndex = 5;
            this.lblPrihlasovaciJmeno.Text = "**********";
            // 
            // lblOsobniCislo
            // 
            this.lblOsobniCislo.Location = new System.Drawing.Point( 168, 40 );
            this.lblOsobniCislo.Name = "lblOsobniCislo";
            this.lblOsobniCislo.Size = new System.Drawing.Size( 48, 13 );
            this.lblOsobniCislo.TabIndex = 4;
            this.lblOsobniCislo.Text = "**********";
            // 
            // lblCisloUzivatele
            // 
            this.lblCisloUzivatele.Location = new System.Drawing.Point( 16, 40 );
            this.lblCisloUzivatele.Name = "lblCisloUzivatele";
            this.lblCisloUzivatele.Size = new System.Drawing.Size( 48, 13 );
            this.lblCisloUzivatele.TabIndex = 3;
            this.lblCisloUzivatele.Text = "**********";
            // 
            // avLabel4
            // 
            this.avLabel4.Location = new System.Drawing.Point( 10, 1 );
            this.avLabel4.Name = "avLabel4";
            this.avLabel4.TabIndex = 5;
            this.avLabel4.Text = "Druhy dokladů:";
            this.avLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // avLabel3
            // 
            this.avLabel3.Location = new System.Drawing.Point( 312, 16 );
            this.avLabel3.Name = "avLabel3";
            this.avLabel3.Size = new System.Drawing.Size( 67, 13 );
            this.avLabel3.TabIndex = 2;
            this.avLabel3.Text = "Přihl. jméno:";
            // 
            // avLabel2
            // 
            this.avLabel2.Location = new System.Drawing.Point( 168, 16 );
            this.avLabel2.Name = "avLabel2";
            this.avLabel2.Size = new System.Drawing.Size( 55, 13 );
            this.avLabel2.TabIndex = 1;
            this.avLabel2.Text = "Osobní č.:";
            // 
            // avLabel1
            // 
            this.avLabel1.Location = new System.Drawing.Point( 16, 16 );
            this.avLabel1.Name = "avLabel1";
            this.avLabel1.Size = new System.Drawing.Size( 80, 13 );
            this.avLabel1.TabIndex = 0;
            this.avLabel1.Text = "Číslo uživatele:";
            // 
            // panelGridy
            // 
            this.panelGridy.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.splitter1,
            this.GridSeznamPristupu,
            this.panelDruhy} );
            this.panelGridy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridy.Location = new System.Drawing.Point( 0, 64 );
            this.panelGridy.Name = "panelGridy";
            this.panelGridy.Size = new System.Drawing.Size( 560, 224 );
            this.panelGridy.TabIndex = 2;
            // 
            // GridSeznamPristupu
            // 
            this.GridSeznamPristupu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSeznamPristupu.Name = "GridSeznamPristupu";
            this.GridSeznamPristupu.Size = new System.Drawing.Size( 560, 100 );
            this.GridSeznamPristupu.TabIndex = 0;
            // 
            // listdruhyDokladu
            // 
            this.listdruhyDokladu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listdruhyDokladu.Location = new System.Drawing.Point( 0, 20 );
            this.listdruhyDokladu.Name = "listdruhyDokladu";
            this.listdruhyDokladu.Size = new System.Drawing.Size( 560, 59 );
            this.listdruhyDokladu.TabIndex = 1;
            // 
            // avLine1
            // 
            this.avLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.avLine1.Location = new System.Drawing.Point( 0, 0 );
            this.avLine1.Name = "avLine1";
            this.avLine1.Av3Defect = false;

            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point( 0, 100 );
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size( 560, 3 );
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // frmPrihlaseniKPokladne
            // 
            this.Controls.AddRange( new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel} );
            this.Name = "frmPrihlaseniKPokladne";
            this.NadpisNadForm = "Přihlášení k pokladně";
            this.Size = new System.Drawing.Size( 560, 428 );
            this.DolniPanel.ResumeLayout( false );
            this.HorniPanel.ResumeLayout( false );
            this.panelInfo.ResumeLayout( false );
            this.panelDruhy.ResumeLayout( false );
            this.panelGridy.ResumeLayout( false );
            this.ResumeLayout( false );

            }
        #endregion
        }
    }
