/*
 * A dialog for changing one user's password. NactiPassword must run first: it loads the password
 * record that overPuvodniHeslo and uloz both read. On OK, btnOK_Click checks the typed values,
 * asks for confirmation and optionally checks the original password on the server. It then saves
 * the new hash through uloz. OveritPuvodniHeslo switches the original-password step on or off by
 * showing or hiding its box, and ObjektProRefresh, when set, gets the saved row refreshed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.BasicForms;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;

using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.LanbeVan.RegistrZamestnancu
{
	#region frmChangePassword
	public class frmChangePassword : frmOkZrus
	{
		
		protected AvPasswordBox			txtPuvodni;
        private CYVETO.WinControls.Basic.AvPictureBox avPictureBox1;
        private CYVETO.WinControls.Basic.AvPictureBox avPictureBox2;
        protected CYVETO.WinControls.Basic.AvPasswordBox txtHeslo1;
        protected CYVETO.WinControls.Basic.AvPasswordBox txtHeslo;
        private CYVETO.WinControls.Basic.AvPictureBox avPictureBox5;
        private System.Windows.Forms.Label lblPuvodni;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

		#region fieldy - jine
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Optional; when set, uloz asks it to refresh the row of the record it has just saved.
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma ObjektProRefresh;
		/// <summary>
		/// Null until NactiPassword loads it; overPuvodniHeslo and uloz dereference it.
		/// </summary>
		private cPassword passwd = null;
		#endregion


		#region Constructor a Destructor
		/// <summary>
		///  Konstruktor a destruktor
		/// </summary>
		public frmChangePassword()
		{
			InitializeComponent();	// managed Designerem

			NadpisNadForm = "Změna hesla";
            // In XP style the buttons keep text captions; otherwise they become flat popup buttons
            // without text, showing only the images from InitializeComponent, and the password
            // boxes get single-line borders.
            if (CYVETO.CYVETOFramework.Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.XP)
            {
                btnOK.Text = "&OK";
                btnZrus.Text = "&Zpět";
            }
            else
            {
                btnOK.FlatStyle = FlatStyle.Popup;
                btnZrus.FlatStyle = FlatStyle.Popup;
                btnOK.Text = "";
                btnZrus.Text = "";
                
                txtPuvodni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                txtHeslo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                txtHeslo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
			txtPuvodni.Password = "";
			txtHeslo.Password = "";
			txtHeslo1.Password = "";
			// OK closes the dialog only through btnOK_Click, which sets DialogResult.OK after the save; a refusal keeps it open.
			btnOK.DialogResult = DialogResult.None;

		}
		#endregion

		#region Form overrides
		/// <summary>
		/// Nastavi okno na (cca) Standardni rozmery, FixedSingle, pro dlouhe nazvy, ktere se nemaji zkracovat...
		/// Lze podedit, pokud je potreba nastavit jinak vlastnosti formu
		/// </summary>
		protected override AvForm sestavForm()
		{
			AvForm form = base.sestavForm();

            // CancelButton makes Esc act as the Zpět button.
            form.StartPosition = FormStartPosition.CenterScreen;
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.CancelButton = btnZrus;
			
			return form;
		}
		#endregion
		
		#region Dispose: fieldy a metody - managed designerem
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		#region Web Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmChangePassword));
            this.avPictureBox1 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.txtHeslo1 = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.txtHeslo = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.avPictureBox2 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.avPictureBox5 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.txtPuvodni = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.lblPuvodni = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(98, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrus
            // 
            this.btnZrus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.btnZrus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnZrus.Image = ((System.Drawing.Image)(resources.GetObject("btnZrus.Image")));
            this.btnZrus.Location = new System.Drawing.Point(178, 9);
            this.btnZrus.Name = "btnZrus";
            this.btnZrus.Text = "";
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 144);
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size(352, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.label2);
            this.HorniPanel.Controls.Add(this.label1);
            this.HorniPanel.Controls.Add(this.lblPuvodni);
            this.HorniPanel.Controls.Add(this.txtPuvodni);
            this.HorniPanel.Controls.Add(this.avPictureBox5);
            this.HorniPanel.Controls.Add(this.txtHeslo1);
            this.HorniPanel.Controls.Add(this.txtHeslo);
            this.HorniPanel.Controls.Add(this.avPictureBox1);
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.Size = new System.Drawing.Size(352, 144);
            this.HorniPanel.TabIndex = 0;
            // 
            // avPictureBox1
            // 
            this.avPictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("avPictureBox1.BackgroundImage")));
            this.avPictureBox1.Location = new System.Drawing.Point(200, -48);
            this.avPictureBox1.Name = "avPictureBox1";
            this.avPictureBox1.Size = new System.Drawing.Size(160, 200);
            this.avPictureBox1.Skryta = true;
            this.avPictureBox1.TabIndex = 9;
            this.avPictureBox1.TabStop = false;
            // 
            // txtHeslo1
            // 
            this.txtHeslo1.BackColor = System.Drawing.Color.White;
            this.txtHeslo1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtHeslo1.Location = new System.Drawing.Point(128, 72);
            this.txtHeslo1.Name = "txtHeslo1";
            this.txtHeslo1.Size = new System.Drawing.Size(176, 20);
            this.txtHeslo1.TabIndex = 2;
            // 
            // txtHeslo
            // 
            this.txtHeslo.BackColor = System.Drawing.Color.White;
            this.txtHeslo.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtHeslo.Location = new System.Drawing.Point(128, 48);
            this.txtHeslo.Name = "txtHeslo";
            this.txtHeslo.Size = new System.Drawing.Size(176, 20);
            this.txtHeslo.TabIndex = 1;
            // 
            // avPictureBox2
            // 
            this.avPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox2.Image")));
            this.avPictureBox2.Location = new System.Drawing.Point(0, 0);
            this.avPictureBox2.Name = "avPictureBox2";
            this.avPictureBox2.Size = new System.Drawing.Size(29, 28);
            this.avPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox2.Skryta = true;
            this.avPictureBox2.TabIndex = 11;
            this.avPictureBox2.TabStop = false;
            // 
            // avPictureBox5
            // 
            this.avPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox5.Image")));
            this.avPictureBox5.Location = new System.Drawing.Point(4, 112);
            this.avPictureBox5.Name = "avPictureBox5";
            this.avPictureBox5.Size = new System.Drawing.Size(29, 28);
            this.avPictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox5.Skryta = true;
            this.avPictureBox5.TabIndex = 18;
            this.avPictureBox5.TabStop = false;
            // 
            // txtPuvodni
            // 
            this.txtPuvodni.BackColor = System.Drawing.Color.White;
            this.txtPuvodni.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtPuvodni.Location = new System.Drawing.Point(128, 24);
            this.txtPuvodni.Name = "txtPuvodni";
            this.txtPuvodni.Size = new System.Drawing.Size(176, 20);
            this.txtPuvodni.TabIndex = 0;
            // 
            // lblPuvodni
            // 
            this.lblPuvodni.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPuvodni.Location = new System.Drawing.Point(16, 25);
            this.lblPuvodni.Name = "lblPuvodni";
            this.lblPuvodni.Size = new System.Drawing.Size(104, 16);
            this.lblPuvodni.TabIndex = 20;
            this.lblPuvodni.Text = "Původní heslo:";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(16, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "Heslo znovu:";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(16, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 22;
            this.label2.Text = "Heslo:";
            // 
            // frmChangePassword
            // 
            this.BackColor = System.Drawing.Color.White;
            this.NadpisNadForm = "Změna hesla";
            this.Name = "frmChangePassword";
            this.Size = new System.Drawing.Size(352, 184);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Own methods
		/// <summary>
		/// The visibility of txtPuvodni is the stored state. Setting false hides the box and its
		/// label, and btnOK_Click then skips both the length check of the original password and the
		/// server check.
		/// </summary>
		public bool OveritPuvodniHeslo
		{
			get
			{
				return txtPuvodni.Visible;
			}
			set
			{
				txtPuvodni.Visible = value;
				lblPuvodni.Visible = value;
			}
		}

		/// <summary>
		/// Najde passwd podle jeho ID, i kdyby byly delete
		/// </summary>
		public virtual void NactiPassword(string uid)
		{
			// A null or empty uid is rejected before anything is loaded.
			if (uid == null || uid == "")
				throw new Exception("Zadejte ID uživatele!");
			
			// The record is first created for the current session, then replaced by the one
			// ClientLoad returns for uid; the form title shows that record's login.
			passwd = new cPassword(Session.Current.ID);
			passwd = (cPassword)passwd.ClientLoad(uid);
			NadpisNadForm = "Změna hesla pro uživatele: " + passwd.Login.ToString();
            // Clearing the boxes keeps earlier entries from carrying over when another user is
            // loaded into the same form.
            txtPuvodni.Password = "";
		    txtHeslo.Password = "";
            txtHeslo1.Password = "";
		}

		protected virtual bool overPuvodniHeslo()
		{
			// The typed original is hashed, turned to text and encrypted, and the login is
			// encrypted with the same Cipher. This is the same hash-then-encrypt sequence uloz
			// uses. The server check also receives the record ID and the current session ID.
			string heslo = txtPuvodni.Password;
			CYVETO.CYVETOFramework.Security.Cipher cip = new CYVETO.CYVETOFramework.Security.Cipher();
			string prihlJmeno = cip.Encrypt(passwd.Login.ToString());
			CYVETO.CYVETOFramework.Security.Password hes = new CYVETO.CYVETOFramework.Security.Password(heslo);
			heslo = hes.Hash.ToString();
			heslo = cip.Encrypt(heslo);
			return CYVETO.Rights.cOverHesloSingl_Proxy.Zkontroluj(prihlJmeno, heslo, passwd.ID, Session.Current.ID);
		}

		/// <summary>
		/// Metoda, ktera ulozi passwd
		/// </summary>
		protected virtual void uloz()
		{
			// Only txtHeslo is saved; btnOK_Click has already checked that txtHeslo1 matches it.
			string heslo = txtHeslo.Password;

			CYVETO.CYVETOFramework.Security.Password hes = new CYVETO.CYVETOFramework.Security.Password(heslo);
			heslo = hes.Hash.ToString();

			CYVETO.CYVETOFramework.Security.Cipher cip = new CYVETO.CYVETOFramework.Security.Cipher();
			heslo = cip.Encrypt(heslo);
			passwd.Heslo = heslo;
			// The ID returned by ClientSave is written back, so the refresh below targets the
			// saved row.
			passwd.ID = passwd.ClientSave();

			if (ObjektProRefresh != null)
				ObjektProRefresh.RefreshRow(passwd.ID, false);
		}
		#endregion

		#region Form Events
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Resetting to None first means any failed check below leaves the dialog open.
			Thisform.DialogResult = DialogResult.None;
            // Each box needs at least 4 characters, so "abc" is refused and "abcd" accepted. The
            // original box counts only when OveritPuvodniHeslo is on.
            if (txtHeslo.Password == null || txtHeslo.Password.Length < 4 || txtHeslo1.Password == null || txtHeslo1.Password.Length < 4 || (OveritPuvodniHeslo && (txtPuvodni.Password == null || txtPuvodni.Password.Length < 4)))
                AvMessageBox.Show("Položky musejí mít vyplněné alespoň 4 znaky.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                if (txtHeslo.Password != txtHeslo1.Password)
                    AvMessageBox.Show("Zadaná hesla nejsou shodná!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                {
                    try
                    {
                        // Answering No does nothing, and the dialog stays open.
                        if (DialogResult.Yes == AvMessageBox.Show("Opravdu si přejete heslo změnit?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // The server check runs only when verification is on, because of
                            // short-circuit evaluation.
                            if (!OveritPuvodniHeslo || overPuvodniHeslo())
                            {
                                uloz();
                                Thisform.DialogResult = DialogResult.OK;
                            }
                            else
                                AvMessageBox.Show("Původní heslo není správné!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in the verify or save step is shown to the user, and
                        // DialogResult stays None.
                        CYVETOErrors.UserErrors(ex);
                    }
                }
            }
		}
		#endregion
	}
	#endregion
}
