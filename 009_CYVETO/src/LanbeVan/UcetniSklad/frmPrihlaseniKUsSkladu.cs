/*
 * Lets the user pick the accounting warehouse to log in to and stores the choice in
 * Prihlaseni_UsSklad.ID_Skladu. The constructor shows the current user and the current warehouse
 * in disabled lookups and fills a grid with warehouses. OK or a double-click on a row saves that
 * row's id, sets the caption text for module "US" and closes with DialogResult.OK. Cancel closes
 * without changing anything.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.UcetniSklad
    {
    /// <summary>
    /// Dialog pro prihlaseni k ucetnimu skladu
    /// </summary>
    public class frmPrihlaseniKUsSkladu : WinControls.BasicForms.frmOkZrus
        {
        private WinControls.Basic.AvGroupBox groupBox1;
        private WinControls.Basic.AvLabel avLabel1;
        private WinControls.Agendy.AvSeznamSCudly avSeznamSCudly;
        private WinControls.Basic.AvLabel avLabel2;
        private WinControls.Ciselniky.CiselnikUzivatel ciselnikUzivatel1;
        private WinControls.Ciselniky.CiselnikUsSklad ciselnikUsSklad1;
		private System.ComponentModel.IContainer components;

        public frmPrihlaseniKUsSkladu()
            {
            this.InitializeComponent();
            this.avSeznamSCudly.AvROGrid1.DoubleClick += new EventHandler( AvROGrid1_DoubleClick );
            // With both flags off, the read-only lookup is not limited to valid or assigned
            // warehouses when it shows the stored one.
            this.ciselnikUsSklad1.JenPlatne = false;
            this.ciselnikUsSklad1.JenPrirazene = false;
            this.ReadLookups();
            Nacti();
            }

        private void AvROGrid1_DoubleClick( object sender, EventArgs e )
            {
            // A double-click follows the same path as the OK button, including the check for a
            // selected row.
            btnOK_Click( null, null );
            }

        private void Nacti()
            {
            // Reads the warehouse stored by an earlier OK, so the lookup shows the one the user is
            // logged in to.
            this.ciselnikUsSklad1.Key = Prihlaseni_UsSklad.ID_Skladu;
            this.ciselnikUzivatel1.Key = Session.Current.CUzivatel_id.ToString();

            DataProSeznam data = new DataProSeznam( "cUsSklad", Session.Current.ID );
            System.Collections.Hashtable parms = new System.Collections.Hashtable();
            // Sends jenPlatne as 0 with the cUsSklad load, matching JenPlatne = false on the
            // lookup above.
            parms.Add( "jenPlatne", 0 );
            data.AdditionalParms = parms;
            this.avSeznamSCudly.ObjektProLoad = data;

            this.avSeznamSCudly.AvROGrid1.ColumnMapping( new string[] {"cisloSkladu", "nazev", "platnostOd", "platnostDo"},
                new string[] { "Číslo skladu", "Název", "Platnost od", "Platnost do" } );
            this.avSeznamSCudly.Requery();
            }

        protected override void Dispose( bool disposing )
            {
            if (disposing)
                {
                // components is passed to the grid's constructor in InitializeComponent and is
                // null only if that method never ran.
                if (components != null)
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
			this.components = new System.ComponentModel.Container();
            this.groupBox1 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.ciselnikUsSklad1 = new CYVETO.WinControls.Ciselniky.CiselnikUsSklad();
            this.ciselnikUzivatel1 = new CYVETO.WinControls.Ciselniky.CiselnikUzivatel();
            this.avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.avSeznamSCudly = new CYVETO.WinControls.Agendy.AvSeznamSCudly( this.components );
            this.HorniPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            this.btnOK.Location = new System.Drawing.Point( 138, 9 );
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 0;
            // 
            // btnZrus
            // 
            this.btnZrus.Click += new System.EventHandler( this.btnZrus_Click );
            this.btnZrus.Location = new System.Drawing.Point( 218, 9 );
            this.btnZrus.Name = "btnZrus";
            this.btnZrus.TabIndex = 1;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point( 0, 464 );
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size( 432, 40 );
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add( this.avSeznamSCudly );
            this.HorniPanel.Controls.Add( this.groupBox1 );
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.Size = new System.Drawing.Size( 432, 464 );
            this.HorniPanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.ciselnikUsSklad1 );
            this.groupBox1.Controls.Add( this.ciselnikUzivatel1 );
            this.groupBox1.Controls.Add( this.avLabel2 );
            this.groupBox1.Controls.Add( this.avLabel1 );
            this.groupBox1.Location = new System.Drawing.Point( 8, 8 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 416, 88 );
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aktuálně přihlášený uživatel";
            // 
            // ciselnikUsSklad1
            // 
            this.ciselnikUsSklad1.Display = null;
            this.ciselnikUsSklad1.DisplayWidth = 100;
            this.ciselnikUsSklad1.DoplnovatHodnotuProPovinnePriJednomZaznamu = true;
            this.ciselnikUsSklad1.Enabled = false;
            this.ciselnikUsSklad1.FillText = true;
            this.ciselnikUsSklad1.Location = new System.Drawing.Point( 120, 51 );
            this.ciselnikUsSklad1.Name = "ciselnikUsSklad1";
            this.ciselnikUsSklad1.PolozkaContextMenu = null;
            this.ciselnikUsSklad1.Size = new System.Drawing.Size( 280, 26 );
            this.ciselnikUsSklad1.TabIndex = 1;
            this.ciselnikUsSklad1.WHEre = null;
            // 
            // ciselnikUzivatel1
            // 
            this.ciselnikUzivatel1.Display = null;
            this.ciselnikUzivatel1.DisplayWidth = 100;
            this.ciselnikUzivatel1.DoplnovatHodnotuProPovinnePriJednomZaznamu = true;
            this.ciselnikUzivatel1.Enabled = false;
            this.ciselnikUzivatel1.FillText = true;
            this.ciselnikUzivatel1.Location = new System.Drawing.Point( 120, 21 );
            this.ciselnikUzivatel1.Name = "ciselnikUzivatel1";
            this.ciselnikUzivatel1.PolozkaContextMenu = null;
            this.ciselnikUzivatel1.Size = new System.Drawing.Size( 280, 26 );
            this.ciselnikUzivatel1.TabIndex = 0;
            this.ciselnikUzivatel1.WHEre = null;
            // 
            // avLabel2
            // 
            this.avLabel2.Location = new System.Drawing.Point( 8, 56 );
            this.avLabel2.Name = "avLabel2";
            this.avLabel2.Size = new System.Drawing.Size( 114, 16 );
            this.avLabel2.TabIndex = 2;
            this.avLabel2.Text = "Přihlášený ke skladu:";
            // 
            // avLabel1
            // 
            this.avLabel1.Location = new System.Drawing.Point( 8, 26 );
            this.avLabel1.Name = "avLabel1";
            this.avLabel1.Size = new System.Drawing.Size( 51, 16 );
            this.avLabel1.TabIndex = 0;
            this.avLabel1.Text = "Uživatel:";
            // 
            // avSeznamSCudly
            // 
            this.avSeznamSCudly.BtnPopiskySloupcuEnabled = false;
            this.avSeznamSCudly.CheckBoxColumns = null;
            this.avSeznamSCudly.ColorStyles = null;
            this.avSeznamSCudly.FilterEnabled = true;
            this.avSeznamSCudly.FilterTabPageVisible = false;
            this.avSeznamSCudly.GroupingEnabled = false;
            this.avSeznamSCudly.GuidProText = null;
            this.avSeznamSCudly.IDIdentifier = "id";
            this.avSeznamSCudly.IsMultiSelect = false;
            this.avSeznamSCudly.ItemForDoubleClick = null;
            this.avSeznamSCudly.LoadKeyValue = null;
            this.avSeznamSCudly.Location = new System.Drawing.Point( 8, 104 );
            this.avSeznamSCudly.NahravatColumnMapingZXML = false;
            this.avSeznamSCudly.Name = "avSeznamSCudly";
            this.avSeznamSCudly.ObjektProSynchronizaci = null;
            this.avSeznamSCudly.Size = new System.Drawing.Size( 416, 350 );
            this.avSeznamSCudly.SortEnabled = true;
            this.avSeznamSCudly.TabIndex = 1;
            this.avSeznamSCudly.UID = null;
            // 
            // frmPrihlaseniKUsSkladu
            // 
            this.NadpisNadForm = "Přihlášení k účetnímu skladu";
            this.Name = "frmPrihlaseniKUsSkladu";
            this.Size = new System.Drawing.Size( 432, 504 );
            this.HorniPanel.ResumeLayout( false );
            this.groupBox1.ResumeLayout( false );

            }
		#endregion

        private void btnOK_Click( object sender, EventArgs e )
            {
            // DialogResult is reset to None first, so a click with no selected row leaves the
            // dialog open behind the message.
            Thisform.DialogResult = DialogResult.None;
            if (this.avSeznamSCudly.AvROGrid1.CurrentDataRow != null)
                {
                // The id column of the selected row becomes the warehouse that Nacti shows the
                // next time this dialog opens.
                Prihlaseni_UsSklad.ID_Skladu = this.avSeznamSCudly.AvROGrid1.CurrentDataRow["id"].ToString();
                CYVETO.WinControls.Agendy.AvDefinicePopiskuKModulumAgendam.NastavPopisek( "US", "Přihlášen ke skladu : " + this.avSeznamSCudly.AvROGrid1.CurrentDataRow["cisloSkladu"].ToString() + ", " + this.avSeznamSCudly.AvROGrid1.CurrentDataRow["nazev"].ToString() );
                Thisform.DialogResult = DialogResult.OK;
                Thisform.Close();
                }
            else
                {
                CYVETO.WinControls.Basic.AvMessageBox.Show( "Vyberte sklad, ke kterému se chcete přihlásit.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information );
                }
            }

        private void btnZrus_Click( object sender, EventArgs e )
            {
            // Closes without touching Prihlaseni_UsSklad.ID_Skladu or the caption.
            this.Thisform.Close();
            }

        private void frmPrihlaseniKUsSkladu_Resize( object sender, EventArgs e )
            {
            // Keeps the grid inside the form margins; at the designed 432 × 504 size the grid
            // becomes 416 × 380.
            this.avSeznamSCudly.Width = this.Width - 16;
            this.avSeznamSCudly.Height = this.Height - 124;
            }
        }
    }
