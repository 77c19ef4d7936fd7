/*
 * Runs the login dialog: it fills the database list from the server's collection, restores the
 * last login from an encrypted per-user cache file, and then either waits for the user or submits
 * at once. NactiLogin must run first. It and its helpers set the shared
 * dbAlias/dbName/dbServerName triple, which cboxDB_SelectedIndexChanged later overwrites. On OK,
 * btnOK_Click builds a fresh cLogin and goes down one of two paths: the static Login, for
 * password, Windows or LDAP logins, or LoginWithCertificate. Both paths then set the session's
 * alias and ID and rewrite the cache file. OnZastupInfoNeed is handed to the session as a callback
 * and reads the cLogin built for that attempt.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using System.Windows.Forms;
using System.Security;
using System.Security.Principal;
using Microsoft.Win32;
using System.Xml;
using System.IO;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.Client;
using CYVETO.Sys;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using System.Data;
using CYVETO.WinControls.Crypto.UI;
using System.Security.Cryptography.X509Certificates;
using CYVETO.Prizpusobeni;
using Security = CYVETO.CYVETOFramework.Security;
using Exceptions = CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.Rights
{
    /// <summary>
    /// Login form built on frmOkZrus, whose btnOK/btnZrus buttons and HorniPanel/DolniPanel panels
    /// it reuses; btnOK_Click is the override that starts the login.
    /// </summary>
    public class frmLogin : frmOkZrus
    {
        /// <summary>
        /// When true together with IsAutoLogin, NactiLogin puts LDAPUser into the login box, and
        /// Login treats the attempt as trusted, sending LDAPUser as the login name.
        /// </summary>
        public bool LDAPLogin
        {
            get { return ldapLogin; }
            set { ldapLogin = value; }
        }

        /// <summary>
        /// Compared with the typed login in Login; LDAPRoles is passed to the cLogin only when the
        /// two are equal.
        /// </summary>
        public string LDAPUser
        {
            get { return ldapUser; }
            set { ldapUser = value; }
        }

        /// <summary>
        /// Roles copied into cLogin.LDAPRoles and, through OnZastupInfoNeed, into the session's
        /// ZastupInfo.
        /// </summary>
        public string LDAPRoles
        {
            get { return ldapRoles; }
            set { ldapRoles = value; }
        }

        /// <summary>
        /// Master switch for IsAutoLogin: when false, neither the checkbox nor LDAP login can
        /// trigger an automatic submit.
        /// </summary>
        public bool AutoLogin
        {
            get { return autoLogin; }
            set { autoLogin = value; }
        }

		//---promene
		private string dbAlias = null;
        /// <summary>
        /// These three fields and dbAlias describe the chosen database. They are first read from
        /// the cache, then kept only if an entry in dbc matches all three, and afterwards follow
        /// the combo selection.
        /// </summary>
        private string dbServerName = null;
        private string dbName = null;
        /// <summary>
        /// Defaults to true, so IsAutoLogin depends only on the checkbox and ldapLogin unless a
        /// caller clears it.
        /// </summary>
        private bool autoLogin = true; // V prvote ret automaticky prihlasit
        /// <summary>
        /// Database connection list keyed by alias, loaded in NactiLogin;
        /// cboxDB_SelectedIndexChanged scans it, so it must be loaded before the combo changes.
        /// </summary>
        private SessionConnectInfoCollection dbc = null;
        private bool ldapLogin = false;
        private string ldapUser;
        private string ldapRoles;
		//---vzpis.		


		//************************
		//*win form designer
		private AvCheckBox chkSave;        
		private AvCheckBox chkWinUser;		
		private AvCheckBox chkAutoLogin;
        private System.ComponentModel.IContainer components;
        private AvComboBox cboxDB;
		private AvPictureBox avPictureBox1;
        private TextBox txtLogin;
        private AvPasswordBox txtHeslo;
		private System.Windows.Forms.Timer timerProCas;
		private AvPictureBox avPictureBox2;
		private AvPictureBox avPictureBox3;
		private AvPictureBox avPictureBox4;
        private AvPictureBox avPictureBoxDatabaze;
        /// <summary>
        /// Replaced on every OK click; OnZastupInfoNeed reads its LDAPRoles and Trusted, so it must
        /// be set before the session asks for substitution info.
        /// </summary>
        private cLogin login = null;
        private Label lblSecurityDown;
        private AvCheckBox chkCertifikatLogin;

        /// <summary>
        /// The Activated subscription made here is removed in Dispose; the form itself is not
        /// visible until a caller shows it.
        /// </summary>
        public frmLogin()
		{			
			InitializeComponent();
            chkAutoLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            chkCertifikatLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            chkSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            chkWinUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Keeps the login form above the main window whenever the main window is activated.
            MainMdiContainer.hlavniOknoAplikace.Activated += new EventHandler(mainMdiContainer_Activated);

            // Only widens the combo box; no other layout changes here.
            if (Enviroment.JsemNaProseku()) cboxDB.Width = 240;

            //vizualni styl pro Vektor
            txtHeslo.BorderStyle = BorderStyle.FixedSingle;
            txtHeslo.DefaultBorderStyle = BorderStyle.FixedSingle;

            // With the new visual style the buttons get text captions; otherwise they keep their
            // designer images, get empty text and use the popup flat style.
            if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.E_new)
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
                txtLogin.BorderStyle = BorderStyle.FixedSingle;
            }
            if (AvTrace.CertLoginEnabled)
            {
                chkCertifikatLogin.Visible = true;
            }
            // Hiding the Windows-user option closes the gap it leaves. The certificate box moves
            // to the auto-login row (top 132), and auto-login moves up to the Windows row (top
            // 110). The order matters: chkAutoLogin.Top must be read before it is changed.
            if (!AvTrace.WindowsLoginEnabled)
            {
                chkWinUser.Visible = false;
                chkCertifikatLogin.Top = chkAutoLogin.Top;
                chkAutoLogin.Top = chkWinUser.Top;
            }
            

            // The caption carries the server time, and the 200 ms timer keeps it current until
            // btnOK_Click stops it.
            NadpisNadForm = "Přihlášení uživatele - " + Enviroment.ServerInfo.Now.ToString();
            timerProCas.Start();
            // The ClosingForm handler moves the window off screen just before it closes.
            this.ClosingForm += new System.ComponentModel.CancelEventHandler(frmLogin_ClosingForm);
        }

		/// <summary>
		/// Does nothing once the hosting form (Thisform) is gone.
		/// </summary>
		void mainMdiContainer_Activated(object sender, EventArgs e)
		{			
            if (Thisform != null) BringToFront();
		}

		/// <summary>
		/// The form is disposed as soon as the dialog returns, so an instance can be shown only
		/// once.
		/// </summary>
		public override DialogResult ShowAsDialog()
		{		
			DialogResult ret = base.ShowAsDialog();
            base.Dispose();

            return ret;
		}

        /// <summary>
        /// Detaches the picture box from HorniPanel, drops its image and disposes it; null input is
        /// ignored.
        /// </summary>
        private void removePictureBox(AvPictureBox pb)
        {
            if (pb != null)
            {
                HorniPanel.Controls.Remove(pb);
                pb.Image = null;
                pb.Dispose();
                pb = null;
            }
        }

        /// <summary>
        /// The event unsubscription runs through UserErrorsDeveloperOnlyHandled, so a failure there
        /// does not stop the rest of disposal. The picture boxes are released whether or not
        /// disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			CYVETOError.UserErrorsDeveloperOnlyHandled(new Action(delegate { MainMdiContainer.hlavniOknoAplikace.Activated -= new EventHandler(mainMdiContainer_Activated); }));

            //dispose obrazku;
            removePictureBox(avPictureBox1);
            avPictureBox1 = null;
            removePictureBox(avPictureBox2);
            avPictureBox2 = null;
            removePictureBox(avPictureBox3);
            avPictureBox3 = null;
            removePictureBox(avPictureBox4);
            avPictureBox4 = null;
            removePictureBox(avPictureBoxDatabaze);
            avPictureBoxDatabaze = null;

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: every input sits at x 88 on HorniPanel. lblSecurityDown and
        /// chkCertifikatLogin start hidden, and the timer ticks every 200 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.chkSave = new CYVETO.WinControls.Basic.AvCheckBox();
            this.chkWinUser = new CYVETO.WinControls.Basic.AvCheckBox();
            this.chkAutoLogin = new CYVETO.WinControls.Basic.AvCheckBox();
            this.cboxDB = new CYVETO.WinControls.Basic.AvComboBox();
            this.avPictureBox1 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.txtHeslo = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.timerProCas = new System.Windows.Forms.Timer(this.components);
            this.avPictureBox2 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.avPictureBox3 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.avPictureBox4 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.avPictureBoxDatabaze = new CYVETO.WinControls.Basic.AvPictureBox();
            this.lblSecurityDown = new System.Windows.Forms.Label();
            this.chkCertifikatLogin = new CYVETO.WinControls.Basic.AvCheckBox();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBoxDatabaze)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(94, 9);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnZrus
            // 
            this.btnZrus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.btnZrus.Image = ((System.Drawing.Image)(resources.GetObject("btnZrus.Image")));
            this.btnZrus.Location = new System.Drawing.Point(174, 9);
            this.btnZrus.TabIndex = 1;
            this.btnZrus.Text = "";
            this.btnZrus.UseVisualStyleBackColor = false;
            // 
            // DolniPanel
            // 
            this.DolniPanel.BackColor = System.Drawing.Color.White;
            this.DolniPanel.Location = new System.Drawing.Point(0, 223);
            this.DolniPanel.Size = new System.Drawing.Size(344, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.BackColor = System.Drawing.Color.White;
            this.HorniPanel.Controls.Add(this.chkCertifikatLogin);
            this.HorniPanel.Controls.Add(this.lblSecurityDown);
            this.HorniPanel.Controls.Add(this.avPictureBoxDatabaze);
            this.HorniPanel.Controls.Add(this.avPictureBox4);
            this.HorniPanel.Controls.Add(this.avPictureBox3);
            this.HorniPanel.Controls.Add(this.avPictureBox2);
            this.HorniPanel.Controls.Add(this.txtHeslo);
            this.HorniPanel.Controls.Add(this.txtLogin);
            this.HorniPanel.Controls.Add(this.cboxDB);
            this.HorniPanel.Controls.Add(this.chkAutoLogin);
            this.HorniPanel.Controls.Add(this.chkWinUser);
            this.HorniPanel.Controls.Add(this.chkSave);
            this.HorniPanel.Controls.Add(this.avPictureBox1);
            this.HorniPanel.Size = new System.Drawing.Size(344, 223);
            this.HorniPanel.TabIndex = 0;
            // 
            // chkSave
            // 
            this.chkSave.BackColor = System.Drawing.Color.White;
            this.chkSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSave.GuidProText = null;
            this.chkSave.Location = new System.Drawing.Point(88, 88);
            this.chkSave.Name = "chkSave";
            this.chkSave.SelectionLength = 0;
            this.chkSave.Size = new System.Drawing.Size(104, 16);
            this.chkSave.CYVETOWinFormHost = null;
            this.chkSave.TabIndex = 3;
            this.chkSave.Text = "Ukládat heslo";
            this.chkSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSave.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSave.UseVisualStyleBackColor = false;
            this.chkSave.CheckedChanged += new System.EventHandler(this.chkSave_CheckedChanged);
            // 
            // chkWinUser
            // 
            this.chkWinUser.BackColor = System.Drawing.Color.White;
            this.chkWinUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkWinUser.GuidProText = null;
            this.chkWinUser.Location = new System.Drawing.Point(88, 110);
            this.chkWinUser.Name = "chkWinUser";
            this.chkWinUser.SelectionLength = 0;
            this.chkWinUser.Size = new System.Drawing.Size(120, 16);
            this.chkWinUser.CYVETOWinFormHost = null;
            this.chkWinUser.TabIndex = 4;
            this.chkWinUser.Text = "Uživatel windows";
            this.chkWinUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkWinUser.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkWinUser.UseVisualStyleBackColor = false;
            this.chkWinUser.CheckedChanged += new System.EventHandler(this.chkWinUser_CheckedChanged);
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.BackColor = System.Drawing.Color.White;
            this.chkAutoLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAutoLogin.GuidProText = null;
            this.chkAutoLogin.Location = new System.Drawing.Point(88, 132);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.SelectionLength = 0;
            this.chkAutoLogin.Size = new System.Drawing.Size(149, 16);
            this.chkAutoLogin.CYVETOWinFormHost = null;
            this.chkAutoLogin.TabIndex = 5;
            this.chkAutoLogin.Text = "Přihlašovat automaticky";
            this.chkAutoLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutoLogin.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutoLogin.UseVisualStyleBackColor = false;
            // 
            // cboxDB
            // 
            this.cboxDB.BackColor = System.Drawing.Color.White;
            this.cboxDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxDB.DropDownWidth = 250;
            this.cboxDB.Location = new System.Drawing.Point(88, 64);
            this.cboxDB.Name = "cboxDB";
            this.cboxDB.NenastavovatNahodnouHodnotu = false;
            this.cboxDB.PictureBoxProNevyplneny = null;
            this.cboxDB.Size = new System.Drawing.Size(168, 21);
            this.cboxDB.CYVETOWinFormHost = null;
            this.cboxDB.TabIndex = 2;
            this.cboxDB.SelectedIndexChanged += new System.EventHandler(this.cboxDB_SelectedIndexChanged);
            // 
            // avPictureBox1
            // 
            this.avPictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("avPictureBox1.BackgroundImage")));
            this.avPictureBox1.Location = new System.Drawing.Point(200, -24);
            this.avPictureBox1.Name = "avPictureBox1";
            this.avPictureBox1.Size = new System.Drawing.Size(160, 200);
            this.avPictureBox1.Skryta = true;
            this.avPictureBox1.TabIndex = 8;
            this.avPictureBox1.TabStop = false;
            // 
            // txtLogin
            // 
            this.txtLogin.BackColor = System.Drawing.Color.White;
            this.txtLogin.Location = new System.Drawing.Point(88, 16);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(168, 20);
            this.txtLogin.TabIndex = 0;
            // 
            // txtHeslo
            // 
            this.txtHeslo.BackColor = System.Drawing.Color.White;
            this.txtHeslo.CryptedText = "";
            this.txtHeslo.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtHeslo.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtHeslo.Location = new System.Drawing.Point(88, 40);
            this.txtHeslo.Name = "txtHeslo";
            this.txtHeslo.NenastavovatNahodnouHodnotu = false;
            this.txtHeslo.ObjektVyplneneHodnoty = null;
            this.txtHeslo.Password = "";
            this.txtHeslo.Size = new System.Drawing.Size(168, 23);
            this.txtHeslo.CYVETOWinFormHost = null;
            this.txtHeslo.TabIndex = 1;
            // 
            // timerProCas
            // 
            this.timerProCas.Interval = 200;
            this.timerProCas.Tick += new System.EventHandler(this.timerProCas_Tick);
            // 
            // avPictureBox2
            // 
            this.avPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox2.Image")));
            this.avPictureBox2.Location = new System.Drawing.Point(4, 186);
            this.avPictureBox2.Name = "avPictureBox2";
            this.avPictureBox2.Size = new System.Drawing.Size(29, 28);
            this.avPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox2.Skryta = true;
            this.avPictureBox2.TabIndex = 11;
            this.avPictureBox2.TabStop = false;
            // 
            // avPictureBox3
            // 
            this.avPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox3.Image")));
            this.avPictureBox3.Location = new System.Drawing.Point(16, 19);
            this.avPictureBox3.Name = "avPictureBox3";
            this.avPictureBox3.Size = new System.Drawing.Size(57, 14);
            this.avPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox3.Skryta = true;
            this.avPictureBox3.TabIndex = 12;
            this.avPictureBox3.TabStop = false;
            // 
            // avPictureBox4
            // 
            this.avPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox4.Image")));
            this.avPictureBox4.Location = new System.Drawing.Point(16, 44);
            this.avPictureBox4.Name = "avPictureBox4";
            this.avPictureBox4.Size = new System.Drawing.Size(43, 12);
            this.avPictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox4.Skryta = true;
            this.avPictureBox4.TabIndex = 13;
            this.avPictureBox4.TabStop = false;
            // 
            // avPictureBoxDatabaze
            // 
            this.avPictureBoxDatabaze.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBoxDatabaze.Image")));
            this.avPictureBoxDatabaze.Location = new System.Drawing.Point(16, 68);
            this.avPictureBoxDatabaze.Name = "avPictureBoxDatabaze";
            this.avPictureBoxDatabaze.Size = new System.Drawing.Size(62, 13);
            this.avPictureBoxDatabaze.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBoxDatabaze.Skryta = true;
            this.avPictureBoxDatabaze.TabIndex = 14;
            this.avPictureBoxDatabaze.TabStop = false;
            this.avPictureBoxDatabaze.Visible = false;
            // 
            // lblSecurityDown
            // 
            this.lblSecurityDown.BackColor = System.Drawing.Color.Transparent;
            this.lblSecurityDown.ForeColor = System.Drawing.Color.Red;
            this.lblSecurityDown.Location = new System.Drawing.Point(88, 180);
            this.lblSecurityDown.Name = "lblSecurityDown";
            this.lblSecurityDown.Size = new System.Drawing.Size(216, 32);
            this.lblSecurityDown.TabIndex = 15;
            this.lblSecurityDown.Text = "Volba ukládat heslo může znamenat riziko v případě zneužití počítače třetí osobou!" +
                "";
            this.lblSecurityDown.Visible = false;
            // 
            // chkCertifikatLogin
            // 
            this.chkCertifikatLogin.BackColor = System.Drawing.Color.White;
            this.chkCertifikatLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCertifikatLogin.GuidProText = null;
            this.chkCertifikatLogin.Location = new System.Drawing.Point(88, 154);
            this.chkCertifikatLogin.Name = "chkCertifikatLogin";
            this.chkCertifikatLogin.SelectionLength = 0;
            this.chkCertifikatLogin.Size = new System.Drawing.Size(150, 16);
            this.chkCertifikatLogin.CYVETOWinFormHost = null;
            this.chkCertifikatLogin.TabIndex = 16;
            this.chkCertifikatLogin.Text = "Přihlašovat certifikátem";
            this.chkCertifikatLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCertifikatLogin.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCertifikatLogin.UseVisualStyleBackColor = false;
            this.chkCertifikatLogin.Visible = false;
            this.chkCertifikatLogin.CheckedChanged += new System.EventHandler(this.chkCertifikatLogin_CheckedChanged);
            // 
            // frmLogin
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.NadpisNadForm = "Přihlášení";
            this.Name = "frmLogin";
            this.Size = new System.Drawing.Size(344, 263);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBoxDatabaze)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


        /// <summary>
        /// Example: checkbox unchecked, ldapLogin true and autoLogin true gives true; the same with
        /// autoLogin false gives false.
        /// </summary>
        public bool IsAutoLogin { get { return (chkAutoLogin.Checked || ldapLogin) && autoLogin; } }

        /// <summary>
        /// Prepares the form before it is shown. It loads the DB list, restores cached values,
        /// selects a database, fills the login and password, and may submit immediately through
        /// btnOK_Click. Any exception hides the splash screen and is rethrown to the caller.
        /// </summary>
        public void NactiLogin()
        {
            try
            {
                string logon = null, pass = null;
                string cDatabaze_id;
                string databaze, server;
                dbc = Enviroment.ServerInfo.GetDbCollection();
                // Without a DB collection nothing below can work, so this throws into the catch
                // below, which hides the splash and rethrows.
                if (dbc == null) throw new Exception("Seznam DB se nepodařilo zjistit. Je správně vyplněn CYVETODb.config.xml?");
                // With a single database there is nothing to choose, so the combo is hidden, but
                // it is still filled and selected below.
                cboxDB.Visible = dbc.Count > 1;  
            
                // The return value is ignored. When no cache file exists, logon and pass stay null
                // and the checkboxes keep their designer defaults.
                readFromXmlInstreadOfReg(ref logon, ref pass);

                // In the LDAP auto-login case the cached user name is overridden, which later
                // makes txtLogin equal ldapUser so Login passes the LDAP roles.
                if (ldapLogin && IsAutoLogin)
                {
                    logon = ldapUser;
                }
                // Set when the cached alias, name and server all match one entry. Example: the
                // cache has alias X, but X now points to another server, so the flag stays false.
                bool old_val_found = false;

                //doplnit objekty v combu
                foreach (var d in dbc)
                {
                    databaze = d.Value.DBName;
                    server = d.Value.DBServerName;
                    cDatabaze_id = d.Key;

                    if (dbAlias == cDatabaze_id && dbName == databaze && dbServerName == server && !old_val_found)
                        old_val_found = true;
                    cboxDB.Items.Add(cDatabaze_id);
                }
                // Sorting is switched on after all items are added, so the combo shows the aliases
                // in sorted order.
                cboxDB.Sorted = true;

                //nastavit vybranou database
                cDatabaze_id = null;
                // A stale cached database is cleared completely, so no mix of old name and new
                // alias survives.
                if (old_val_found)
                    cDatabaze_id = dbAlias;
                else
                {
                    dbAlias = "";
                    dbName = "";
                    dbServerName = "";
                }

                // Falls back to the server's default database. The locals below hide the fields of
                // the same name, so the fields are written through this.
                if (cDatabaze_id == null || cDatabaze_id == "")
                {
                    DBString dbName = null, dbServerName = null;
                    dbAlias = Enviroment.ServerInfo.GetDefaultDbInfo(ref dbServerName, ref dbName);
                    cDatabaze_id = dbAlias;
                    this.dbServerName = dbServerName.ToString();
                    this.dbName = dbName.ToString();
                }
                // On the DropDownList combo, setting Text selects the item with that alias. A
                // change of selection runs cboxDB_SelectedIndexChanged, which reloads the three
                // fields from dbc.
                cboxDB.Text = cDatabaze_id;

                Security.Cipher cipher = new Security.Cipher();
                // The cache stores the password encrypted with Security.Cipher, the same cipher
                // Login uses to produce zasifrovaneHeslo.
                this.txtHeslo.Password = cipher.Decrypt(pass);
                this.txtLogin.Text = logon;

                // Applies the Windows-user enable rules. This is skipped when certificate login is
                // checked, because that handler would re-enable the login, password and save
                // controls.
                if (!chkCertifikatLogin.Checked)
                {
                    chkWinUser_CheckedChanged(chkWinUser, null);
                }
                // The splash screen is hidden before any automatic submit, so it cannot cover the
                // login dialog or the login messages.
                if (SplashScreen.IsShowed)
                {
                    SplashScreen.HideForm();
                    Utils.AvApplicationDoEvents();
                }

                // Automated users with AutomatickyZalogovat submit unconditionally. The following
                // if is the else branch, so otherwise a submit needs IsAutoLogin and a non-empty
                // alias.
                if (AvTrace.UserType == AvTrace.UserTypeEnum.E_Auto && AvTrace.Automat.AutomatickyZalogovat) btnOK_Click(btnOK, null);
                else

                if(IsAutoLogin && cDatabaze_id != "") btnOK_Click(btnOK, null);
            }
            catch (Exception)
            {
                // Ensures the splash does not stay on screen when loading fails, before the
                // exception goes back to the caller.
                if (SplashScreen.IsShowed)
                {
                    SplashScreen.HideForm();
                    Utils.AvApplicationDoEvents();
                }
                throw;
            }
        }

        #region registry
        /// <summary>
        /// HKCU subkey built from the application name with spaces removed, plus
        /// PostfixProUlozeniNastaveniDoRegistru and LastLogin.
        /// </summary>
        private static string getOurKey()
        {
            return "Software\\CYVETO\\" + MainMdiContainer.hlavniOknoAplikace.JmenoAplikace.Replace(" ", "") + HlavniTrida.Instance.PostfixProUlozeniNastaveniDoRegistru +
                                                   "\\LastLogin";
        }

        /// <summary>
        /// Reads only the registry, not the cache file. It returns false when the key or value is
        /// missing or the registry cannot be read.
        /// </summary>
        public static bool IsAutoLoginS
        {
            get
            {
                bool autoLogin = false;
                
                try
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(getOurKey(), false);
                    if (key != null)
                    {
                        //trace -logon přeskočit(true) nebo načítat(false) přístupové jméno z registru
                        autoLogin = Convert.ToBoolean(key.GetValue("AutoLogin", false));
                        key.Close();
                    }
                }
                catch
                {
                    //nejde cist registr, tohle nechci dal resit, neni to nutne
                }
                return autoLogin;
            }
        }
        #endregion

        /// <summary>
        /// Per-account prefix: domain name, underscore and user name, with each invalid file-name
        /// character turned into '_'. Example: domain D and user a:b become D_a_b. It names the
        /// cache file and is also stored inside it.
        /// </summary>
        private static string u_file_prefix
        {
            get
            {
                string ret = "";
                ret = System.Environment.UserDomainName + "_" + System.Environment.UserName;
                char[] arr = Path.GetInvalidFileNameChars();
                foreach (char cItem in arr)
                {
                    ret = ret.Replace(cItem, '_');
                }
                return ret;
            }
        }

        /// <summary>
        /// Loads the cache file into the checkboxes, the db fields and the ref arguments. It
        /// returns true only when the file existed and was parsed. Errors are reported through
        /// UserErrors and give false, leaving whatever was set before the failure.
        /// </summary>
        private bool readFromXmlInstreadOfReg(ref string user, ref string password)
        {
            bool reg = false;
            try
            {
                
                string path = System.IO.Path.Combine(Sys.SharedFramework.GetAndCreatePermanentDirectory, "TempData");
                // Creating the directory here means the file test below runs against an existing
                // folder.
                if (!System.IO.Directory.Exists(path)) System.IO.Directory.CreateDirectory(path);

                if (File.Exists(System.IO.Path.Combine(path, u_file_prefix + @"cacheCrc.mem")))
                {

                    string text = File.ReadAllText(System.IO.Path.Combine(path, u_file_prefix + @"cacheCrc.mem"));
                    Security.Cryptography crypto = new Security.Cryptography();
                    string XmlString = crypto.DecryptRijndael(text, "TODO_PREPSAT_DO_SECCORE");

                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external references in the decrypted XML are not fetched.
                    doc.XmlResolver = null;
                    // Drops the first character before parsing. In text written by
                    // writeToXmlInstreadOfReg that character is the byte-order mark, which
                    // XmlTextWriter emits for Encoding.UTF8 and GetString keeps.
                    doc.LoadXml(XmlString.Substring(1));

                    //silne lpz
                    XmlNodeList elemList = doc.GetElementsByTagName("data");
                    // Anything other than exactly one data element leaves all values untouched,
                    // yet the method still returns true.
                    if (elemList.Count == 1)
                    {
                        XmlAttributeCollection attribs = elemList[0].Attributes;
                        if (attribs["User"] != null)
                            user = attribs["User"].Value;
                        if (attribs["Save"] != null)
                            this.chkSave.Checked = Convert.ToBoolean(attribs["Save"].Value);
                        if (attribs["Trusted"] != null)
                            this.chkWinUser.Checked = Convert.ToBoolean(attribs["Trusted"].Value);
                        if (attribs["AutoLogin"] != null)
                            this.chkAutoLogin.Checked = Convert.ToBoolean(attribs["AutoLogin"].Value);
                        // The cached certificate choice is ignored when certificate login is
                        // disabled, so the hidden checkbox stays unchecked.
                        if (attribs["CertificateLogin"] != null && AvTrace.CertLoginEnabled)
                            this.chkCertifikatLogin.Checked = Convert.ToBoolean(attribs["CertificateLogin"].Value);
                        if (attribs["DBServerName"] != null)
                            dbServerName = attribs["DBServerName"].Value;
                        if (attribs["DBName"] != null)
                            dbName = attribs["DBName"].Value;
                        if (attribs["DBAlias"] != null)
                            dbAlias = attribs["DBAlias"].Value;
                        // Depends on the Save attribute being applied first: the cached password
                        // is used only when saving is checked.
                        if (attribs["CRC"] != null)
                            if (chkSave.Checked)
                                password = attribs["CRC"].Value;
                        // A file written under another Windows account keeps its settings but
                        // loses the password.
                        if (attribs["u_file_prefix"] != null)
                            if (u_file_prefix!=attribs["u_file_prefix"].Value)
                            {
                                // heslo je uz nepouctivelne.
                                password = null;
                            }
                    }
                    reg = true;
                }
            }
                // EXC: ZOLD
             catch (Exception ex)
            {
                // Reported but not rethrown, so a broken cache never blocks the login dialog.
                CYVETOErrors.UserErrors(ex, Session.Current.ID,Session.Current.LoginName);
            }
            return reg;
        }


        /// <summary>
        /// Serializes the login settings as a root/data element and encrypts the text with the same
        /// call readFromXmlInstreadOfReg reverses. It writes over the current account's cache file,
        /// and failures are only reported. The AutoLogin attribute takes its value from
        /// chkAutoLoginChecked.
        /// </summary>
        private static void writeToXmlInstreadOfReg(string user, string password, bool chkSave, bool chkWinUser, bool chkAutoLogin, bool chkCertificateLogin, string dbServerName, string dbName, string dbAlias, bool chkAutoLoginChecked)
        {
            try
            {
                string path = System.IO.Path.Combine(Sys.SharedFramework.GetAndCreatePermanentDirectory, "TempData");
                if (!System.IO.Directory.Exists(path)) System.IO.Directory.CreateDirectory(path);

                MemoryStream ms = new MemoryStream();
                XmlTextWriter writer = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
                writer.WriteStartDocument();
                writer.WriteStartElement("root");

                writer.WriteStartElement("data");
                writer.WriteAttributeString("User", user);
                writer.WriteAttributeString("Save", chkSave.ToString());
                writer.WriteAttributeString("Trusted", chkWinUser.ToString());
                writer.WriteAttributeString("AutoLogin", chkAutoLoginChecked.ToString());
                writer.WriteAttributeString("CertificateLogin", chkCertificateLogin.ToString());
                writer.WriteAttributeString("DBServerName", dbServerName);
                writer.WriteAttributeString("DBName", dbName);
                writer.WriteAttributeString("DBAlias", dbAlias);
                writer.WriteAttributeString("u_file_prefix", u_file_prefix);
                // When saving is off the CRC attribute is written empty, so the cache never keeps
                // the password.
                if (chkSave)
                    writer.WriteAttributeString("CRC", password);
                else
                    writer.WriteAttributeString("CRC", "");
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.Flush();

                Security.Cryptography crypto = new Security.Cryptography();
                // The bytes are decoded including the UTF-8 byte-order mark, which the reader
                // strips with Substring(1).
                string DirectResult = System.Text.Encoding.UTF8.GetString(ms.ToArray());
                string sifrovanaCache = crypto.EncryptRijndael(DirectResult, "TODO_PREPSAT_DO_SECCORE");
                File.WriteAllText(System.IO.Path.Combine(path, u_file_prefix + @"cacheCrc.mem"), sifrovanaCache);


            }
            // EXC: ZOLD
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID,Session.Current.LoginName);
            }
        }


        /// <summary>
        /// Deletes the rights cache of the given user through dsp_cRightsCacheUChange_delete. It
        /// then regenerates the client-side cache for that user with no substitution, tied to the
        /// current session ID.
        /// </summary>
        public static void LoginTestUser(string cUzivatel_id)
        {
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cRightsCacheUChange_delete", Session.Current.ID,
                    cUzivatel_id, null, null);

            InnerSession.GenerateCacheClientOnly(InnerSession.TypZastupu.E_Zadny, null, null, false,
                cUzivatel_id, Session.Current.ID);
        }

        /// <summary>
        /// Static so the password path can run without the form. It validates the input and fills
        /// login, calls ClientSave, binds the session to the result and writes the cache. Server
        /// errors become message boxes. Other errors reset the session and are reported, and the
        /// working window is always closed.
        /// </summary>
        public static void Login(InnerSession session, cLogin login, bool WinUser, bool ldapLogin, bool IsAutoLogin, bool save, string ldapUser, string ldapRoles, string txtLogin, string txtHeslo, string dbName, string dbAlias, string dbServerName, System.Windows.Forms.Timer timerProCas, string spadniOkno, InnerSession.OnZastupInfoNeed OnZastupInfoNeed, bool chkAutoLoginChecked)
        {
            // Stays at this default when a trusted login finds the Windows identity
            // unauthenticated, so SetLoginName still gets a value.
            string logger = "Neznámý";
            try
            {
                //povinný údaj CYVETO.Rights.cLogin: login -- z tohoto duvodu vsude prirazuji prihlasovaci jmeno, ale jen na vnitrni ukazku

				// nemýlím se, nebo se pro jistotu vůbec neposílají hesla a windows user nebude nikdy blbý? tj. 
                // Login logic validation :)
                Security.Cipher cipher = new Security.Cipher();
				// Trusted logins (Windows user, or LDAP with auto-login) replace an empty password
				// with a fixed non-empty string. Other logins with an empty password stop here
				// through the outer catch.
				if (WinUser || (ldapLogin && IsAutoLogin))
				{
					if (txtHeslo == "") txtHeslo = "EmptyPH";
				}
				else
				{
                    if (txtHeslo == "") throw new Exceptions.OnlyMessageBoxException("Není zadáno heslo!");
				}

                //lokalni zaheslovani, nemusi se zadavat nahodne heslo a nemusi se ministerstvo obtezovat stale dokola
                string heslo = txtHeslo;
                // The server receives the cipher-encrypted string form of the password hash. The
                // cache receives the cipher-encrypted plain password, so the two values differ.
                Security.Password pass = new Security.Password(heslo);
                heslo = pass.Hash.ToString();
                
                heslo = cipher.Encrypt(heslo);
                string zasifrovaneHeslo = cipher.Encrypt(txtHeslo);

                // A user name is required only on the untrusted path; the trusted path takes the
                // name from LDAP or Windows.
                if (!WinUser && !(ldapLogin && IsAutoLogin))
                {
                    if (txtLogin == "") throw new Exceptions.OnlyMessageBoxException("Není zadáno uživatelské jméno!");
                    login.Login = cipher.Encrypt(txtLogin);
                    logger = txtLogin;
                }
				else
				{
					WindowsIdentity m = WindowsIdentity.GetCurrent();
					// When the identity is not authenticated, login.Login is left unset, but
					// Identity is still filled from the current Windows identity below.
					if (m.IsAuthenticated)
					{
                        if (ldapLogin)
                        {
                            login.Login = cipher.Encrypt(ldapUser);
                            logger = ldapUser;
                        }
                        else
                        {
                            login.Login = cipher.Encrypt(m.Name);
                            logger = m.Name;
                        }

					}                    

					login.Identity = cLogin.GetMeEntry(System.Security.Principal.WindowsIdentity.GetCurrent());
				}

                login.Heslo = heslo;
                // Uses the same condition as the password check above, so a trusted login always
                // carries the fixed password when none was typed.
                login.Trusted = WinUser || (ldapLogin && IsAutoLogin);

                    login.DbName = dbName;
                    login.ApplicationIdentifier = CYVETOAplication.Instance.ApplicationIdentifier;
                    login.DbServerName = dbServerName;
                    // In the LDAP auto-login case NactiLogin put ldapUser into the login box, so
                    // this comparison is true there.
                    if (ldapLogin && txtLogin == ldapUser)
                        login.LDAPRoles = ldapRoles;

                // ClientSave returns the user's ID on success. Its failures are handled in the
                // catch here and not rethrown, so the finally still sets the session with whatever
                // login.ID holds.
                try
                {
                    //zde na serveru se pokusi prihlasit na databazi definovany promennymi Session.DbServerName a Session.DbName
                    //-pokud ano vraci ID uzivatele v databazi

					login.ID = login.ClientSave();
                }
                catch (Exception ex)
                {
                    // btnOK_Click stopped the caption clock, so a failed attempt restarts it while
                    // the dialog stays open.
                    if (timerProCas != null)
                        timerProCas.Start();

                    if (!string.IsNullOrEmpty(spadniOkno)) MainMdiContainer.HideFrmWorkingForLogin(spadniOkno);


                    // Known server errors are recognised by English substrings of the message; any
                    // other message is shown as it is.
                    if (ex.Message.IndexOf("User does not exists or invalid password")>-1)
                        AvMessageBox.Show("Přihlášení nebylo úspěšné: špatně zadané uživatelské jméno nebo heslo.", "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    else
                        if (ex.Message.IndexOf("SQL Server does not exist or access denied") > -1)
                            AvMessageBox.Show("Přihlášení nebylo úspěšné: SQL server neexistuje nebo k němu nemáte přístup.", "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        else
                            if (ex.Message.IndexOf("Timeout expired") > -1)
                                AvMessageBox.Show("Přihlášení nebylo úspěšné: časový limit pro odezvu ze serveru vypršel.", "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    else
                                AvMessageBox.Show("Přihlášení nebylo úspěšné: " + ex.Message, "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					//tato chyba je perverzni, tady uz uzivatel byl, objevil se az v druhe operaci
			
					//zalogovávaní do Evidence výjimek nyní probíhá až u try-catch bloku, který uživatele vytáhne celou aplicaci 
				}
				finally
				{
                    // relace patri ke zvolene databazi drive, nez se nactou jeji udaje
                    session.SetDBAlias(dbAlias);
                        // Runs after failures too: a failed attempt passes the login.ID left
                        // behind, and the session decides what that ID means.
                        session.NastavSiNoveSessionID(login.ID, "CYVETO.Rights.frmLogin.btnOK_Click.finally", OnZastupInfoNeed, false,false);
                        // The cache is written right after this in every case, with the
                        // certificate flag false and the encrypted plain password.
                        session.SetLoginName(logger);

                    //upravit registry podle nastaveni
					//obecna situace - save ukladani hesla do registry povoleno
                    //save == true proto ze necekam na to ze uzivateli zpid timer a jcu zacal uz pracovat, tudiz zapisu definitivne
                    writeToXmlInstreadOfReg(txtLogin, zasifrovaneHeslo, save, WinUser, IsAutoLogin, false, dbServerName, dbName, dbAlias, chkAutoLoginChecked);
				}
            }
            catch (Exception exc)
            {
                // Catches failures outside the server call, such as the empty-name or
                // empty-password exceptions and errors in the session setup. The session is reset
                // with a null ID and the error is reported.
                if (timerProCas != null)
                    timerProCas.Start();

                if (!string.IsNullOrEmpty(spadniOkno)) MainMdiContainer.HideFrmWorkingForLogin(spadniOkno);
                //tady jde hlavne o chybu pri lDAP-testu

                //odhlasit a zapsat chybu do LOGU
                session.NastavSiNoveSessionID(null, "CYVETO.Rights.frmLogin.btnOK_Click.catch", null, false, true);
                CYVETOErrors.UserErrors(exc,session.ID, session.LoginName);


            }// snad se to nekde jeste zobrazi
            finally
            {
                // FRMWORKING
                if (!string.IsNullOrEmpty(spadniOkno)) MainMdiContainer.HideFrmWorkingForLogin(spadniOkno);
            }
        }




        /// <summary>
        /// Stops the caption clock and opens the working window. Its handle, spadniOkno, is passed
        /// down so every exit path can close it.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            timerProCas.Stop();
            //otevrit frmWorking okno z duvodu jak bezpecnosti, tak mozna dlouheho cekani                        
            NadpisNadForm = "Probíhá přihlášení...";

            CekaciOkno.ZobrazovatFrmWorking =true;
            string spadniOkno = CekaciOkno.NahodOkno("Probíhá přihlášení...");
        
            if (chkCertifikatLogin.Checked)
            {
                LoginWithCertificate(spadniOkno);
            }
            else
            {
                login = new cLogin();
                // The current checkbox and text values are copied into plain arguments, so Login
                // does not touch the controls.
                Login(Session.Current, login, chkWinUser.Checked, ldapLogin, IsAutoLogin, chkSave.Checked, ldapUser, ldapRoles, txtLogin.Text, txtHeslo.Password, dbName, dbAlias, dbServerName, timerProCas, spadniOkno, OnZastupInfoNeed, chkAutoLogin.Checked);
            }
        }

        /// <summary>
        /// Certificate login. The user picks one certificate for the chosen server and database,
        /// and the server logs in through it. The session is bound and the cache written, with the
        /// certificate flag true, whatever the outcome.
        /// </summary>
        private void LoginWithCertificate(string spadniOkno)
        {
            Security.Cipher cipher = new Security.Cipher();
            // Encrypted before the try so the outer finally can write the cache even if the dialog
            // fails.
            string zasifrovaneHeslo = cipher.Encrypt(txtHeslo.Password);
            try
            {
                X509Certificate2[] selectedCerts = null;

                CertificateStoreForm certDlg = new CertificateStoreForm(CertificateStoreForm.TypDatumu.NotAfter, "Certifikáty");
                certDlg.ChbKvalifikovaneCertifikaty.Checked = false;
                certDlg.ChbKvalifikovaneCertifikaty.Enabled = false;
                certDlg.MultiSelectAllowed = false;

                // The dialog lists only login certificates valid for dbServerName and dbName.
                certDlg.ZobrazPouzeAvisPrihlasovaciCerty(dbServerName, dbName, Security.CertificateSelection.OdeslanyCertifikat);

                certDlg.ForceKeyUsage = false;

                if (certDlg.ShowDialog(this) == DialogResult.OK)
                {
                    selectedCerts = certDlg.SelectedCertificates;
                    // Cancelling or choosing nothing skips the login and leaves the session
                    // unchanged. The cache is still written by the outer finally.
                    if (selectedCerts.Length > 0)
                    {
                        try
                        {
                            //Login as Certificate
                            login = new cLogin();
                            login.Trusted = false;
                            login.DbName = dbName;
                            login.ApplicationIdentifier = CYVETOAplication.Instance.ApplicationIdentifier;
                            login.DbServerName = dbServerName;
                            Security.Cryptography.UsePrivateKey(selectedCerts[0], "Certifikát neobsahuje privátní klíč!");
                            // The server call returns the user ID, which is stored as a string
                            // like the password path.
                            login.ID = cLoginSingl_Proxy.ZalogujUzivatelePresCertifikat(selectedCerts[0], login).ToString();
                        }
                        catch (Exception exc)
                        {
                            if (timerProCas != null)
                                timerProCas.Start();

                            if (!string.IsNullOrEmpty(spadniOkno))
                            {
                                MainMdiContainer.HideFrmWorkingForLogin(spadniOkno);
                            }


                            // Same message matching as Login, minus the wrong-password case, since
                            // no password is sent.
                            if (exc.Message.IndexOf("SQL Server does not exist or access denied") > -1)
                                AvMessageBox.Show("Přihlášení nebylo úspěšné: SQL server neexistuje nebo k němu nemáte přístup.", "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            else
                                if (exc.Message.IndexOf("Timeout expired") > -1)
                                    AvMessageBox.Show("Přihlášení nebylo úspěšné: časový limit pro odezvu ze serveru vypršel.", "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                else
                                    AvMessageBox.Show("Přihlášení nebylo úspěšné: " + exc.Message, "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            //tato chyba je perverzni, tady uz uzivatel byl, objevil se az v druhe operaci
                        }
                        finally
                        {
                            // Runs even after a failure, so the session is always given the alias
                            // and whatever ID login holds.
                            Session.Current.SetDBAlias(dbAlias);
                            Session.Current.NastavSiNoveSessionID(login.ID, "CYVETO.Rights.frmLogin.btnOK_Click.finally", OnZastupInfoNeed, false, false);
                        }

                    }
                }
            }
            finally
            {
                // Always records certificate login as chosen, even when the dialog was cancelled,
                // so the next NactiLogin starts with the certificate box checked if it is enabled.
                writeToXmlInstreadOfReg(txtLogin.Text, zasifrovaneHeslo, chkSave.Checked, chkWinUser.Checked, IsAutoLogin, true, dbServerName, dbName, dbAlias, chkAutoLogin.Checked);
                if (!string.IsNullOrEmpty(spadniOkno)) MainMdiContainer.HideFrmWorkingForLogin(spadniOkno);
            }
        }

        /// <summary>
        /// Instance callback handed to the session; it reads the login created in btnOK_Click, so
        /// it is valid only after a click.
        /// </summary>
        private InnerSession.ZastupInfo OnZastupInfoNeed(InnerSession sender, bool jeKohoZastupovat)
        {
            return OnZastupInfoNeed(sender, jeKohoZastupovat, login.LDAPRoles.ToString(),login.Trusted.ToBoolean());
        }


        /// <summary>
        /// Returns no substitution unless jeKohoZastupovat is true. Then it reads the
        /// PouzitZastupovani parameter of module GC. A value of 1 opens frmZastup and takes its
        /// Result. Every result gets the given trusted flag and LDAP roles.
        /// </summary>
        public static InnerSession.ZastupInfo OnZastupInfoNeed(InnerSession sender,  bool jeKohoZastupovat,string ldapRoles,bool trusted)
        {
            InnerSession.ZastupInfo info = new CYVETOFramework.InnerSession.ZastupInfo(null, null, InnerSession.TypZastupu.E_Zadny);
            if (jeKohoZastupovat)
            {
                //Admin

                //	Parametr PouzitZastupovani = 1
                //  standardni formular = cParametry

                const string COLUMN_HODNOTA = "hodnota",
                                COLUMN_KEY = "klic";

                string cParametry;
                DataTable dt;
                frmZastup zast;
                const string FILTER_KEY = "PouzitZastupovani";

                // Built only from constants, joined to cModul as M through the join parameter
                // below.
                string filter = COLUMN_KEY + " = '" + FILTER_KEY + @"' and M.kodModulu='GC'";

                //vyhledavani jen v tomto id ... login.ID je pozdejsi, takze je nutno udelat rucne

                cParametry = "cParametry";

                string join = "join cModul M on M.id = HL.cModul_id";

                dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(cParametry, null, null, filter, new CYVETODataCommunication.CYVETODataProviderParameters("join", join));
                // Only the first returned row is checked; any value other than 1 means no
                // substitution.
                if (dt.Rows[0][COLUMN_HODNOTA].ToString() == "1") //zastupovani je povoleno
                {
                    zast = new frmZastup();
                    zast.ShowAsDialog();
                    info = zast.Result;
                    // frmZastup's host form is disposed here after the dialog has returned its
                    // Result.
                    if (zast.Thisform != null)
                        zast.Thisform.Dispose();
                }
                else info = new InnerSession.ZastupInfo(null, null, InnerSession.TypZastupu.E_Zadny);
	        }
            info.Trusted = trusted;
            info.LdapRoles = ldapRoles;
            return info;
        }

        // EXC: ZNEC
        protected override AvForm sestavForm()
        {
            // The host window is centered, fixed-size and without minimize or maximize. It shows
            // in the taskbar, and Escape activates btnZrus.
            AvForm obj = base.sestavForm();
            obj.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            obj.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            obj.MaximizeBox = false;
            obj.MinimizeBox = false;
            //nastavit button cancel
            obj.CancelButton = this.btnZrus;
            obj.ShowInTaskbar = true;
			
            return obj;
        }

        /// <summary>
        /// A Windows-user login needs no name, password or certificate, so those controls are
        /// disabled while it is checked.
        /// </summary>
        private void chkWinUser_CheckedChanged(object sender, EventArgs e)
        {
            txtLogin.Enabled = !chkWinUser.Checked;
            txtHeslo.Enabled = !chkWinUser.Checked;
            chkSave.Enabled = !chkWinUser.Checked;
            chkCertifikatLogin.Enabled = !chkWinUser.Checked;
        }

        /// <summary>
        /// Scans dbc for the key equal to the selected alias and copies its database name, server
        /// and alias. If no key matches, the previous values stay.
        /// </summary>
        private void cboxDB_SelectedIndexChanged(object sender, EventArgs e)
        {
            string databaze, server, cDatabaze_id;            
            databaze = null;
            server = null;
            cDatabaze_id = null;
            string filter = cboxDB.SelectedItem.ToString();

            foreach (var d in dbc)
            {
                databaze = d.Value.DBName;
                server = d.Value.DBServerName;
                cDatabaze_id = d.Key;
                if (filter == cDatabaze_id)
                {
                    dbName = databaze;
                    dbServerName = server;
                    dbAlias = cDatabaze_id;
                }
            }
        }

        /// <summary>
        /// If the server time cannot be read, the clock stops instead of failing on every 200 ms
        /// tick.
        /// </summary>
        private void timerProCas_Tick(object sender, EventArgs e)
        {
            try
            {
                NadpisNadForm = "Přihlášení uživatele - " + CYVETO.CYVETOFramework.Enviroment.ServerInfo.Now.ToString();
            }
            catch
            {
                timerProCas.Stop();
            }
        }

        /// <summary>
        /// Moves the window fully off screen before it closes and pumps messages so it vanishes at
        /// once. Example: a height of 263 gives Top = -313.
        /// </summary>
        private void frmLogin_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Thisform.Top = -50 - Thisform.Height;
            Thisform.Left = -50 - Thisform.Width;
            Utils.AvApplicationDoEvents();

        }

        private void chkSave_CheckedChanged(object sender, EventArgs e)
        {
            // The warning label is visible exactly while password saving is checked.
            lblSecurityDown.Visible = chkSave.Checked;
        }

        private void chkCertifikatLogin_CheckedChanged(object sender, EventArgs e)
        {
            // When certificate login is disabled, maPrednost stays true, so the manual controls
            // are always enabled. When it is enabled, checking the box disables the name,
            // password, save and Windows-user controls.
            bool maPrednost = true;

            if (AvTrace.CertLoginEnabled)
            {
                maPrednost = !chkCertifikatLogin.Checked;
            }

            txtLogin.Enabled = maPrednost;
            txtHeslo.Enabled = maPrednost;
            chkSave.Enabled = maPrednost;
            chkWinUser.Enabled = maPrednost;
        }
    }
}
