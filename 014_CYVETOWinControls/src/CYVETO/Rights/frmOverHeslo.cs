/*
 * Asks for a login and password, checks them against the server, and shows the server's clock in
 * the dialog's title. The constructor records the server-minus-local time offset once, and a 200
 * ms timer adds it to the local clock to refresh the title. btnOK_Click encrypts the login, hashes
 * and encrypts the password, and passes both with CUzivatel_id and the session ID to the check.
 * The answer is stored in HesloOvereno.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Principal;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;
using static CYVETO.CYVETOFramework.Enviroment;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.BasicForms;

namespace CYVETO.Rights
{
	public class frmOverHeslo : frmOkZrus
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timerProCas;
		private string cUzivatel_id = "";
		private bool hesloOvereno = false;
		public frmOverHeslo()
		{
			InitializeComponent();

			// If the server is 5 s ahead, the offset is +5 s and every title shows local time plus
			// 5 s without asking the server again.
			casRozdilSC = ServerInfo.Now - DateTime.Now;
			NadpisNadForm = "Ověření hesla - " + (DateTime.Now + casRozdilSC).ToString();
			timerProCas.Start();
		}

		TimeSpan casRozdilSC;
		// Clean up any resources being used.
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOverHeslo));
            this.avPictureBox1 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.avPictureBox4 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.avPictureBox3 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.timerProCas = new System.Windows.Forms.Timer(this.components);
            this.txtLogin = new CYVETO.WinControls.Basic.AvTextBox();
            this.txtHeslo = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.avPictureBox2 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.HorniPanel.SuspendLayout();

            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(217)), ((System.Byte)(233)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(90, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrus
            // 
            this.btnZrus.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(217)), ((System.Byte)(233)));
            this.btnZrus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnZrus.Image = ((System.Drawing.Image)(resources.GetObject("btnZrus.Image")));
            this.btnZrus.Location = new System.Drawing.Point(170, 9);
            this.btnZrus.Name = "btnZrus";
            this.btnZrus.TabIndex = 1;
            this.btnZrus.Text = "";
            // 
            // DolniPanel
            // 
            this.DolniPanel.BackColor = System.Drawing.Color.White;
            this.DolniPanel.Location = new System.Drawing.Point(0, 152);
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size(336, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.BackColor = System.Drawing.Color.White;
            this.HorniPanel.Controls.Add(this.avPictureBox2);
            this.HorniPanel.Controls.Add(this.txtHeslo);
            this.HorniPanel.Controls.Add(this.txtLogin);
            this.HorniPanel.Controls.Add(this.avPictureBox3);
            this.HorniPanel.Controls.Add(this.avPictureBox4);
            this.HorniPanel.Controls.Add(this.avPictureBox1);
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.Size = new System.Drawing.Size(336, 152);
            this.HorniPanel.TabIndex = 0;
            // 
            // avPictureBox1
            // 
            this.avPictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("avPictureBox1.BackgroundImage")));
            this.avPictureBox1.Location = new System.Drawing.Point(192, -48);
            this.avPictureBox1.Name = "avPictureBox1";
            this.avPictureBox1.Size = new System.Drawing.Size(160, 200);
            this.avPictureBox1.TabIndex = 9;
            this.avPictureBox1.TabStop = false;
            // 
            // avPictureBox4
            // 
            this.avPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox4.Image")));
            this.avPictureBox4.Location = new System.Drawing.Point(16, 55);
            this.avPictureBox4.Name = "avPictureBox4";
            this.avPictureBox4.Size = new System.Drawing.Size(48, 12);
            this.avPictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox4.TabIndex = 14;
            this.avPictureBox4.TabStop = false;
            // 
            // avPictureBox3
            // 
            this.avPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox3.Image")));
            this.avPictureBox3.Location = new System.Drawing.Point(16, 27);
            this.avPictureBox3.Name = "avPictureBox3";
            this.avPictureBox3.Size = new System.Drawing.Size(62, 14);
            this.avPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox3.TabIndex = 15;
            this.avPictureBox3.TabStop = false;
            // 
            // timerProCas
            // 
            this.timerProCas.Interval = 200;
            this.timerProCas.Tick += new System.EventHandler(this.timerProCas_Tick);
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(88, 24);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Povinne = true;
            this.txtLogin.Size = new System.Drawing.Size(168, 20);
            this.txtLogin.TabIndex = 0;
            // 
            // txtHeslo
            // 
            this.txtHeslo.Location = new System.Drawing.Point(88, 51);
            this.txtHeslo.Name = "txtHeslo";
            this.txtHeslo.Povinne = true;
            this.txtHeslo.Size = new System.Drawing.Size(168, 20);
            this.txtHeslo.TabIndex = 1;
            // 
            // avPictureBox2
            // 
            this.avPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox2.Image")));
            this.avPictureBox2.Location = new System.Drawing.Point(5, 120);
            this.avPictureBox2.Name = "avPictureBox2";
            this.avPictureBox2.Size = new System.Drawing.Size(29, 28);
            this.avPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox2.TabIndex = 18;
            this.avPictureBox2.TabStop = false;
            // 
            // frmOverHeslo
            // 
            NadpisNadForm = "Ověření hesla";
            this.Name = "frmOverHeslo";
            this.Size = new System.Drawing.Size(336, 192);
            this.HorniPanel.ResumeLayout(false);


		}
		#endregion
		private void btnZrus_Click(object sender, System.EventArgs e)
		{
            hesloOvereno = false;
		}
		protected override AvForm sestavForm()
		{
			AvForm x = base.sestavForm();
			x.StartPosition = FormStartPosition.CenterScreen;
			x.FormBorderStyle = FormBorderStyle.FixedToolWindow ;			
			// Pressing Esc triggers btnZrus.
			x.CancelButton =  btnZrus;
			return x;
		}
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// An empty login does nothing: no wait window, no check, and HesloOvereno keeps its
			// previous value.
			if (txtLogin.Text != "")
			{
				string idCekacihoOkna = CekaciOkno.NahodOkno("Probíhá ověřování...");

				string heslo = txtHeslo.Password;
				Cipher cip = new Cipher();
				string szCrLogin = cip.Encrypt(txtLogin.Text); 
                Password pwd = new Password(txtHeslo.Password);
				// Only the password's hash is sent, and that hash string is encrypted with the
				// same Cipher instance as the login.
				heslo = pwd.Hash.ToString();
                heslo = cip.Encrypt(heslo); 
				hesloOvereno = false;
				
				try
				{
                    hesloOvereno = cOverHesloSingl_Proxy.Zkontroluj(szCrLogin, heslo, cUzivatel_id ,Session.Current.ID);
				}
				catch (Exception xcp)
				{
					hesloOvereno = false;
					CekaciOkno.ShodOkno(idCekacihoOkna);
					// Clearing idCekacihoOkna stops finally from closing the wait window a second time.
					idCekacihoOkna=null;

					// The server error is recognised by text fragments in its message, checked in
					// this order. An unmatched message is shown in full after a generic prefix.
					if (xcp.Message.IndexOf("User does not exists or invalid password") > -1)
						AvMessageBox.Show("Přihlášení nebylo úspěšné: špatně zadané uživatelské jméno nebo heslo.",
							"Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					else
						if (xcp.Message.IndexOf("SQL Server does not exist or access denied") > -1)
						AvMessageBox.Show("Přihlášení nebylo úspěšné: SQL server neexistuje nebo k němu nemáte přístup.",
							"Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					else
							if (xcp.Message.IndexOf("Timeout expired") > -1)
							AvMessageBox.Show("Přihlášení nebylo úspěšné: časový limit pro odezvu ze serveru vypršel.",
								"Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						else
							AvMessageBox.Show("Přihlášení nebylo úspěšné: " + xcp.Message,
								"Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				finally
				{
					if (idCekacihoOkna != null)
					CekaciOkno.ShodOkno(idCekacihoOkna);
				}
			}
		}

		private void timerProCas_Tick(object sender, System.EventArgs e)
		{
		  try{
		      NadpisNadForm = "Ověření hesla - " + (DateTime.Now + casRozdilSC).ToString();
		  }catch{
		      // Any failure while updating the title stops the timer for good instead of retrying
		      // every 200 ms.
		      timerProCas.Stop();
		  }
		}

        #region Properties

        public string CUzivatel_id
        {
            get { return cUzivatel_id; }
            set { cUzivatel_id = value; }
        }

        /// <summary>
        /// Read-only from outside; only btnOK_Click can set it true, after a successful check.
        /// </summary>
        public bool HesloOvereno
        {
            get { return hesloOvereno; }
        }
        #endregion
        private AvTextBox txtLogin;
        private AvPasswordBox txtHeslo;
        private AvPictureBox avPictureBox2;
        private AvPictureBox avPictureBox4;
        private AvPictureBox avPictureBox3;
        private AvPictureBox avPictureBox1;
	}
}
