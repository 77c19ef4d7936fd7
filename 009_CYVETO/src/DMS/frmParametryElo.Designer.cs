namespace CYVETO.DMS
{
    partial class frmParametryElo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chckHidePassword = new System.Windows.Forms.CheckBox();
            this.label1 = new CYVETO.WinControls.Basic.AvLabel();
            this.label4 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblPassword = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPassword = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.lblUsername = new CYVETO.WinControls.Basic.AvLabel();
            this.txtUsername = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblURL = new CYVETO.WinControls.Basic.AvLabel();
            this.txtURL = new CYVETO.WinControls.Basic.AvTextBox();
            this.avTabControl = new CYVETO.WinControls.Basic.AvTabControl();
            this.tabZarovnaniSloupcu = new System.Windows.Forms.TabPage();
            this.avButton1 = new CYVETO.WinControls.Basic.AvButton();
            this.btnTestDMS = new CYVETO.WinControls.Basic.AvButton();
            this.tabServerDBase = new System.Windows.Forms.TabPage();
            this.avGroupBox2 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.txtPOP3Heslo = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPOP3Ucet = new CYVETO.WinControls.Basic.AvTextBox();
            this.btnTestPop3 = new CYVETO.WinControls.Basic.AvButton();
            this.txtPOP3Server = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel6 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtMailAdresar = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel3 = new CYVETO.WinControls.Basic.AvLabel();
            this.checkSSL = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel4 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel5 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPOP3Port = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avGroupBox1 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avCheckBoxPodepsat = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel11 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel10 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel9 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel8 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel7 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtCertifikatHeslo = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.txtCertifikat = new CYVETO.WinControls.Basic.AvTextBox();
            this.txtEmailOdesilatel = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblSmtpServer = new CYVETO.WinControls.Basic.AvLabel();
            this.txtSMTPserver = new CYVETO.WinControls.Basic.AvTextBox();
            this.tabParametryElVypravny = new System.Windows.Forms.TabPage();
            this.avLabel34 = new CYVETO.WinControls.Basic.AvLabel();
            this.pfxPasswordTSA = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.useZnacka = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel33 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel29 = new CYVETO.WinControls.Basic.AvLabel();
            this.chckPrednastavPruvodniText = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel28 = new CYVETO.WinControls.Basic.AvLabel();
            this.nudPOP3PortVypravna = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.txtPOP3UzivatelVypravna = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel25 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPOP3HesloVypravna = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.avLabel26 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel27 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPOP3ServerVypravna = new CYVETO.WinControls.Basic.AvTextBox();
            this.txtSMTPUzivatelVypravna = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel24 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtSMTPHesloVypravna = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.avLabel23 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel22 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtSMTPServerVypravna = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel21 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPolitikaProRazitko = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel20 = new CYVETO.WinControls.Basic.AvLabel();
            this.nudCisloPortuProRazitko = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.txtHesloProRazitko = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.avLabel19 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtLoginProRazitko = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel18 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel12 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPruvodniText = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel17 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtEmailVypravny = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.avLabel16 = new CYVETO.WinControls.Basic.AvLabel();
            this.nudIntervalProRazitko = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel15 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdrProCasRazitko = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel14 = new CYVETO.WinControls.Basic.AvLabel();
            this.chckVyzadovatRazitko = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel13 = new CYVETO.WinControls.Basic.AvLabel();
            this.dirElZnacka = new CYVETO.WinControls.Custom.AvTextBoxFileOpenDialog();
            this.tabParametryISDS = new System.Windows.Forms.TabPage();
            this.avGroupBox_ISDSCert = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel30 = new CYVETO.WinControls.Basic.AvLabel();
            this.avTextBox_ISDSCertPath = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel31 = new CYVETO.WinControls.Basic.AvLabel();
            this.avCheckBox_ISDSOnlyCert = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avTextBox_ISDSCertPassword = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.avTextBox_ISDSBaseUri = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel32 = new CYVETO.WinControls.Basic.AvLabel();
            this.avCheckBox_ISDSUsingCert = new CYVETO.WinControls.Basic.AvCheckBox();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.avTabControl.SuspendLayout();
            this.tabZarovnaniSloupcu.SuspendLayout();
            this.tabServerDBase.SuspendLayout();
            this.avGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOP3Port)).BeginInit();
            this.avGroupBox1.SuspendLayout();
            this.tabParametryElVypravny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPOP3PortVypravna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCisloPortuProRazitko)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalProRazitko)).BeginInit();
            this.tabParametryISDS.SuspendLayout();
            this.avGroupBox_ISDSCert.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(213, 9);
            this.btnUloz.TabIndex = 0;
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(338, 9);
            this.btnZrus.TabIndex = 1;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 550);
            this.DolniPanel.Size = new System.Drawing.Size(627, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.avTabControl);
            this.HorniPanel.Size = new System.Drawing.Size(627, 550);
            this.HorniPanel.TabIndex = 0;
            // 
            // chckHidePassword
            // 
            this.chckHidePassword.AutoSize = true;
            this.chckHidePassword.Checked = true;
            this.chckHidePassword.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckHidePassword.Location = new System.Drawing.Point(163, 124);
            this.chckHidePassword.Name = "chckHidePassword";
            this.chckHidePassword.Size = new System.Drawing.Size(129, 17);
            this.chckHidePassword.TabIndex = 29;
            this.chckHidePassword.Text = "zahvězdičkovat heslo";
            this.chckHidePassword.UseVisualStyleBackColor = true;
            this.chckHidePassword.Visible = false;
            this.chckHidePassword.CheckedChanged += new System.EventHandler(this.chckHidePassword_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(163, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "(typicky DMSdb)";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(160, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(231, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "formát: http://adresaserveru:8080/ix-Archiv/ix";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(6, 102);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(114, 13);
            this.lblPassword.TabIndex = 26;
            this.lblPassword.Text = "DMS heslo admin účtu";
            // 
            // txtPassword
            // 
            this.txtPassword.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPassword.Location = new System.Drawing.Point(163, 98);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NenastavovatNahodnouHodnotu = false;
            this.txtPassword.ObjektVyplneneHodnoty = null;
            this.txtPassword.Size = new System.Drawing.Size(288, 20);
            this.txtPassword.TabIndex = 2;
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new System.Drawing.Point(6, 61);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(117, 13);
            this.lblUsername.TabIndex = 24;
            this.lblUsername.Text = "DMS jméno admin účtu";
            // 
            // txtUsername
            // 
            this.txtUsername.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtUsername.Location = new System.Drawing.Point(163, 57);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.NenastavovatNahodnouHodnotu = false;
            this.txtUsername.ObjektVyplneneHodnoty = null;
            this.txtUsername.Size = new System.Drawing.Size(288, 20);
            this.txtUsername.TabIndex = 1;
            // 
            // lblURL
            // 
            this.lblURL.Location = new System.Drawing.Point(6, 22);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(95, 13);
            this.lblURL.TabIndex = 22;
            this.lblURL.Text = "URL indexserveru:";
            // 
            // txtURL
            // 
            this.txtURL.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtURL.Location = new System.Drawing.Point(163, 18);
            this.txtURL.Name = "txtURL";
            this.txtURL.NenastavovatNahodnouHodnotu = false;
            this.txtURL.ObjektVyplneneHodnoty = null;
            this.txtURL.Size = new System.Drawing.Size(288, 20);
            this.txtURL.TabIndex = 0;
            // 
            // avTabControl
            // 
            this.avTabControl.Controls.Add(this.tabZarovnaniSloupcu);
            this.avTabControl.Controls.Add(this.tabServerDBase);
            this.avTabControl.Controls.Add(this.tabParametryElVypravny);
            this.avTabControl.Controls.Add(this.tabParametryISDS);
            this.avTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avTabControl.Location = new System.Drawing.Point(0, 0);
            this.avTabControl.Name = "avTabControl";
            this.avTabControl.SelectedIndex = 0;
            this.avTabControl.Size = new System.Drawing.Size(627, 550);
            this.avTabControl.TabIndex = 0;
            // 
            // tabZarovnaniSloupcu
            // 
            this.tabZarovnaniSloupcu.Controls.Add(this.avButton1);
            this.tabZarovnaniSloupcu.Controls.Add(this.btnTestDMS);
            this.tabZarovnaniSloupcu.Controls.Add(this.txtURL);
            this.tabZarovnaniSloupcu.Controls.Add(this.chckHidePassword);
            this.tabZarovnaniSloupcu.Controls.Add(this.lblURL);
            this.tabZarovnaniSloupcu.Controls.Add(this.label1);
            this.tabZarovnaniSloupcu.Controls.Add(this.txtUsername);
            this.tabZarovnaniSloupcu.Controls.Add(this.label4);
            this.tabZarovnaniSloupcu.Controls.Add(this.lblUsername);
            this.tabZarovnaniSloupcu.Controls.Add(this.lblPassword);
            this.tabZarovnaniSloupcu.Controls.Add(this.txtPassword);
            this.tabZarovnaniSloupcu.Location = new System.Drawing.Point(4, 22);
            this.tabZarovnaniSloupcu.Name = "tabZarovnaniSloupcu";
            this.tabZarovnaniSloupcu.Size = new System.Drawing.Size(619, 524);
            this.tabZarovnaniSloupcu.TabIndex = 0;
            this.tabZarovnaniSloupcu.Text = "Parametry DMS";
            this.tabZarovnaniSloupcu.UseVisualStyleBackColor = true;
            // 
            // avButton1
            // 
            this.avButton1.Location = new System.Drawing.Point(315, 166);
            this.avButton1.Name = "avButton1";
            this.avButton1.Size = new System.Drawing.Size(136, 23);
            this.avButton1.TabIndex = 30;
            this.avButton1.Text = "přenos";
            this.avButton1.TriTecky = false;
            this.avButton1.Visible = false;
            this.avButton1.Click += new System.EventHandler(this.avButton1_Click);
            // 
            // btnTestDMS
            // 
            this.btnTestDMS.Location = new System.Drawing.Point(160, 166);
            this.btnTestDMS.Name = "btnTestDMS";
            this.btnTestDMS.Size = new System.Drawing.Size(136, 23);
            this.btnTestDMS.TabIndex = 3;
            this.btnTestDMS.Text = "Test spojení s DMS";
            this.btnTestDMS.TriTecky = false;
            this.btnTestDMS.Click += new System.EventHandler(this.btnTestDMS_Click);
            // 
            // tabServerDBase
            // 
            this.tabServerDBase.Controls.Add(this.avGroupBox2);
            this.tabServerDBase.Controls.Add(this.avGroupBox1);
            this.tabServerDBase.Location = new System.Drawing.Point(4, 22);
            this.tabServerDBase.Name = "tabServerDBase";
            this.tabServerDBase.Size = new System.Drawing.Size(619, 524);
            this.tabServerDBase.TabIndex = 3;
            this.tabServerDBase.Text = "Parametry El. podatelny";
            this.tabServerDBase.UseVisualStyleBackColor = true;
            // 
            // avGroupBox2
            // 
            this.avGroupBox2.Controls.Add(this.txtPOP3Heslo);
            this.avGroupBox2.Controls.Add(this.avLabel2);
            this.avGroupBox2.Controls.Add(this.txtPOP3Ucet);
            this.avGroupBox2.Controls.Add(this.btnTestPop3);
            this.avGroupBox2.Controls.Add(this.txtPOP3Server);
            this.avGroupBox2.Controls.Add(this.avLabel6);
            this.avGroupBox2.Controls.Add(this.avLabel1);
            this.avGroupBox2.Controls.Add(this.txtMailAdresar);
            this.avGroupBox2.Controls.Add(this.avLabel3);
            this.avGroupBox2.Controls.Add(this.checkSSL);
            this.avGroupBox2.Controls.Add(this.avLabel4);
            this.avGroupBox2.Controls.Add(this.avLabel5);
            this.avGroupBox2.Controls.Add(this.txtPOP3Port);
            this.avGroupBox2.Location = new System.Drawing.Point(13, 188);
            this.avGroupBox2.Name = "avGroupBox2";
            this.avGroupBox2.Size = new System.Drawing.Size(397, 213);
            this.avGroupBox2.TabIndex = 35;
            this.avGroupBox2.TabStop = false;
            this.avGroupBox2.Text = "Přijem pošty službou POP3";
            this.avGroupBox2.Enter += new System.EventHandler(this.avGroupBox2_Enter);
            // 
            // txtPOP3Heslo
            // 
            this.txtPOP3Heslo.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPOP3Heslo.Location = new System.Drawing.Point(62, 76);
            this.txtPOP3Heslo.Name = "txtPOP3Heslo";
            this.txtPOP3Heslo.NenastavovatNahodnouHodnotu = false;
            this.txtPOP3Heslo.ObjektVyplneneHodnoty = null;
            this.txtPOP3Heslo.Size = new System.Drawing.Size(164, 20);
            this.txtPOP3Heslo.TabIndex = 3;
            // 
            // avLabel2
            // 
            this.avLabel2.Location = new System.Drawing.Point(10, 50);
            this.avLabel2.Name = "avLabel2";
            this.avLabel2.Size = new System.Drawing.Size(36, 13);
            this.avLabel2.TabIndex = 2;
            this.avLabel2.Text = "Účet :";
            // 
            // txtPOP3Ucet
            // 
            this.txtPOP3Ucet.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPOP3Ucet.Location = new System.Drawing.Point(62, 50);
            this.txtPOP3Ucet.Name = "txtPOP3Ucet";
            this.txtPOP3Ucet.NenastavovatNahodnouHodnotu = false;
            this.txtPOP3Ucet.ObjektVyplneneHodnoty = null;
            this.txtPOP3Ucet.Size = new System.Drawing.Size(164, 20);
            this.txtPOP3Ucet.TabIndex = 2;
            // 
            // btnTestPop3
            // 
            this.btnTestPop3.Location = new System.Drawing.Point(140, 177);
            this.btnTestPop3.Name = "btnTestPop3";
            this.btnTestPop3.Size = new System.Drawing.Size(136, 23);
            this.btnTestPop3.TabIndex = 7;
            this.btnTestPop3.Text = "Test spojení ";
            this.btnTestPop3.TriTecky = false;
            this.btnTestPop3.Click += new System.EventHandler(this.btnSmazCache_Click);
            // 
            // txtPOP3Server
            // 
            this.txtPOP3Server.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPOP3Server.Location = new System.Drawing.Point(62, 26);
            this.txtPOP3Server.Name = "txtPOP3Server";
            this.txtPOP3Server.NenastavovatNahodnouHodnotu = false;
            this.txtPOP3Server.ObjektVyplneneHodnoty = null;
            this.txtPOP3Server.Size = new System.Drawing.Size(164, 20);
            this.txtPOP3Server.TabIndex = 1;
            // 
            // avLabel6
            // 
            this.avLabel6.Location = new System.Drawing.Point(10, 155);
            this.avLabel6.Name = "avLabel6";
            this.avLabel6.Size = new System.Drawing.Size(86, 13);
            this.avLabel6.TabIndex = 32;
            this.avLabel6.Text = "Adresář  emailů :";
            this.avLabel6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // avLabel1
            // 
            this.avLabel1.Location = new System.Drawing.Point(10, 26);
            this.avLabel1.Name = "avLabel1";
            this.avLabel1.Size = new System.Drawing.Size(44, 13);
            this.avLabel1.TabIndex = 0;
            this.avLabel1.Text = "Server :";
            // 
            // txtMailAdresar
            // 
            this.txtMailAdresar.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtMailAdresar.Location = new System.Drawing.Point(101, 151);
            this.txtMailAdresar.MaxLength = 50;
            this.txtMailAdresar.Name = "txtMailAdresar";
            this.txtMailAdresar.NenastavovatNahodnouHodnotu = false;
            this.txtMailAdresar.ObjektVyplneneHodnoty = null;
            this.txtMailAdresar.Size = new System.Drawing.Size(164, 20);
            this.txtMailAdresar.TabIndex = 6;
            // 
            // avLabel3
            // 
            this.avLabel3.Location = new System.Drawing.Point(246, 50);
            this.avLabel3.Name = "avLabel3";
            this.avLabel3.Size = new System.Drawing.Size(133, 13);
            this.avLabel3.TabIndex = 10;
            this.avLabel3.Text = "Například: domena\\mailtest";
            // 
            // checkSSL
            // 
            this.checkSSL.GuidProText = null;
            this.checkSSL.Location = new System.Drawing.Point(62, 128);
            this.checkSSL.Name = "checkSSL";
            this.checkSSL.Size = new System.Drawing.Size(164, 17);
            this.checkSSL.TabIndex = 5;
            this.checkSSL.Text = "Použít SSL (nutný certifikát)";
            this.checkSSL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkSSL.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // avLabel4
            // 
            this.avLabel4.Location = new System.Drawing.Point(10, 76);
            this.avLabel4.Name = "avLabel4";
            this.avLabel4.Size = new System.Drawing.Size(40, 13);
            this.avLabel4.TabIndex = 27;
            this.avLabel4.Text = "Heslo :";
            this.avLabel4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // avLabel5
            // 
            this.avLabel5.Location = new System.Drawing.Point(10, 102);
            this.avLabel5.Name = "avLabel5";
            this.avLabel5.Size = new System.Drawing.Size(32, 13);
            this.avLabel5.TabIndex = 29;
            this.avLabel5.Text = "Port :";
            this.avLabel5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtPOP3Port
            // 
            this.txtPOP3Port.Location = new System.Drawing.Point(62, 102);
            this.txtPOP3Port.Maximum = new decimal(new int[] {
            102400,
            0,
            0,
            0});
            this.txtPOP3Port.Name = "txtPOP3Port";
            this.txtPOP3Port.Size = new System.Drawing.Size(64, 20);
            this.txtPOP3Port.TabIndex = 4;
            this.txtPOP3Port.Value = new decimal(new int[] {
            110,
            0,
            0,
            0});
            // 
            // avGroupBox1
            // 
            this.avGroupBox1.Controls.Add(this.avCheckBoxPodepsat);
            this.avGroupBox1.Controls.Add(this.avLabel11);
            this.avGroupBox1.Controls.Add(this.avLabel10);
            this.avGroupBox1.Controls.Add(this.avLabel9);
            this.avGroupBox1.Controls.Add(this.avLabel8);
            this.avGroupBox1.Controls.Add(this.avLabel7);
            this.avGroupBox1.Controls.Add(this.txtCertifikatHeslo);
            this.avGroupBox1.Controls.Add(this.txtCertifikat);
            this.avGroupBox1.Controls.Add(this.txtEmailOdesilatel);
            this.avGroupBox1.Controls.Add(this.lblSmtpServer);
            this.avGroupBox1.Controls.Add(this.txtSMTPserver);
            this.avGroupBox1.Location = new System.Drawing.Point(13, 3);
            this.avGroupBox1.Name = "avGroupBox1";
            this.avGroupBox1.Size = new System.Drawing.Size(501, 179);
            this.avGroupBox1.TabIndex = 34;
            this.avGroupBox1.TabStop = false;
            this.avGroupBox1.Text = "Odesílaná pošta";
            // 
            // avCheckBoxPodepsat
            // 
            this.avCheckBoxPodepsat.AutoSize = true;
            this.avCheckBoxPodepsat.GuidProText = null;
            this.avCheckBoxPodepsat.Location = new System.Drawing.Point(151, 69);
            this.avCheckBoxPodepsat.Name = "avCheckBoxPodepsat";
            this.avCheckBoxPodepsat.Size = new System.Drawing.Size(276, 17);
            this.avCheckBoxPodepsat.TabIndex = 18;
            this.avCheckBoxPodepsat.Text = "Podepsat odesílaná potvrzení certifikátem (značkou)";
            this.avCheckBoxPodepsat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.avCheckBoxPodepsat.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.avCheckBoxPodepsat.UseVisualStyleBackColor = true;
            this.avCheckBoxPodepsat.CheckedChanged += new System.EventHandler(this.avCheckBoxPodepsat_CheckedChanged);
            // 
            // avLabel11
            // 
            this.avLabel11.AutoEllipsis = true;
            this.avLabel11.AutoSize = false;
            this.avLabel11.Location = new System.Drawing.Point(39, 138);
            this.avLabel11.Name = "avLabel11";
            this.avLabel11.Size = new System.Drawing.Size(387, 35);
            this.avLabel11.TabIndex = 17;
            this.avLabel11.Text = "Odesílaná potvrzení o doručení jsou podepsaná certifikátem (značkou), jehož soubor" +
                " a heslo soukromého klíče  jsou zde uvedeny.";
            this.avLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // avLabel10
            // 
            this.avLabel10.Location = new System.Drawing.Point(432, 93);
            this.avLabel10.Name = "avLabel10";
            this.avLabel10.Size = new System.Drawing.Size(63, 13);
            this.avLabel10.TabIndex = 16;
            this.avLabel10.Text = "*.pfx soubor";
            // 
            // avLabel9
            // 
            this.avLabel9.GuidProText = "frmParametr.lblSmtpServer";
            this.avLabel9.Location = new System.Drawing.Point(10, 119);
            this.avLabel9.Name = "avLabel9";
            this.avLabel9.Size = new System.Drawing.Size(128, 13);
            this.avLabel9.TabIndex = 15;
            this.avLabel9.Text = "Heslo soukromého klíče :";
            // 
            // avLabel8
            // 
            this.avLabel8.GuidProText = "frmParametr.lblSmtpServer";
            this.avLabel8.Location = new System.Drawing.Point(10, 93);
            this.avLabel8.Name = "avLabel8";
            this.avLabel8.Size = new System.Drawing.Size(135, 13);
            this.avLabel8.TabIndex = 14;
            this.avLabel8.Text = "Soubor soukromého klíče :";
            // 
            // avLabel7
            // 
            this.avLabel7.GuidProText = "frmParametr.lblSmtpServer";
            this.avLabel7.Location = new System.Drawing.Point(8, 46);
            this.avLabel7.Name = "avLabel7";
            this.avLabel7.Size = new System.Drawing.Size(132, 13);
            this.avLabel7.TabIndex = 13;
            this.avLabel7.Text = "Adresa odesilatele (email) :";
            // 
            // txtCertifikatHeslo
            // 
            this.txtCertifikatHeslo.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtCertifikatHeslo.Location = new System.Drawing.Point(150, 115);
            this.txtCertifikatHeslo.MaxLength = 50;
            this.txtCertifikatHeslo.Name = "txtCertifikatHeslo";
            this.txtCertifikatHeslo.NenastavovatNahodnouHodnotu = false;
            this.txtCertifikatHeslo.ObjektVyplneneHodnoty = null;
            this.txtCertifikatHeslo.Size = new System.Drawing.Size(164, 20);
            this.txtCertifikatHeslo.TabIndex = 12;
            // 
            // txtCertifikat
            // 
            this.txtCertifikat.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtCertifikat.Location = new System.Drawing.Point(150, 89);
            this.txtCertifikat.MaxLength = 50;
            this.txtCertifikat.Name = "txtCertifikat";
            this.txtCertifikat.NenastavovatNahodnouHodnotu = false;
            this.txtCertifikat.ObjektVyplneneHodnoty = null;
            this.txtCertifikat.Size = new System.Drawing.Size(276, 20);
            this.txtCertifikat.TabIndex = 11;
            // 
            // txtEmailOdesilatel
            // 
            this.txtEmailOdesilatel.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtEmailOdesilatel.Location = new System.Drawing.Point(150, 42);
            this.txtEmailOdesilatel.MaxLength = 50;
            this.txtEmailOdesilatel.Name = "txtEmailOdesilatel";
            this.txtEmailOdesilatel.NenastavovatNahodnouHodnotu = false;
            this.txtEmailOdesilatel.ObjektVyplneneHodnoty = null;
            this.txtEmailOdesilatel.Size = new System.Drawing.Size(164, 20);
            this.txtEmailOdesilatel.TabIndex = 10;
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.GuidProText = "frmParametr.lblSmtpServer";
            this.lblSmtpServer.Location = new System.Drawing.Point(10, 20);
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.Size = new System.Drawing.Size(96, 13);
            this.lblSmtpServer.TabIndex = 9;
            this.lblSmtpServer.Text = "SMTP mail server :";
            // 
            // txtSMTPserver
            // 
            this.txtSMTPserver.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtSMTPserver.Location = new System.Drawing.Point(150, 16);
            this.txtSMTPserver.MaxLength = 50;
            this.txtSMTPserver.Name = "txtSMTPserver";
            this.txtSMTPserver.NenastavovatNahodnouHodnotu = false;
            this.txtSMTPserver.ObjektVyplneneHodnoty = null;
            this.txtSMTPserver.Size = new System.Drawing.Size(164, 20);
            this.txtSMTPserver.TabIndex = 0;
            // 
            // tabParametryElVypravny
            // 
            this.tabParametryElVypravny.Controls.Add(this.avLabel34);
            this.tabParametryElVypravny.Controls.Add(this.pfxPasswordTSA);
            this.tabParametryElVypravny.Controls.Add(this.useZnacka);
            this.tabParametryElVypravny.Controls.Add(this.avLabel33);
            this.tabParametryElVypravny.Controls.Add(this.avLabel29);
            this.tabParametryElVypravny.Controls.Add(this.chckPrednastavPruvodniText);
            this.tabParametryElVypravny.Controls.Add(this.avLabel28);
            this.tabParametryElVypravny.Controls.Add(this.nudPOP3PortVypravna);
            this.tabParametryElVypravny.Controls.Add(this.txtPOP3UzivatelVypravna);
            this.tabParametryElVypravny.Controls.Add(this.avLabel25);
            this.tabParametryElVypravny.Controls.Add(this.txtPOP3HesloVypravna);
            this.tabParametryElVypravny.Controls.Add(this.avLabel26);
            this.tabParametryElVypravny.Controls.Add(this.avLabel27);
            this.tabParametryElVypravny.Controls.Add(this.txtPOP3ServerVypravna);
            this.tabParametryElVypravny.Controls.Add(this.txtSMTPUzivatelVypravna);
            this.tabParametryElVypravny.Controls.Add(this.avLabel24);
            this.tabParametryElVypravny.Controls.Add(this.txtSMTPHesloVypravna);
            this.tabParametryElVypravny.Controls.Add(this.avLabel23);
            this.tabParametryElVypravny.Controls.Add(this.avLabel22);
            this.tabParametryElVypravny.Controls.Add(this.txtSMTPServerVypravna);
            this.tabParametryElVypravny.Controls.Add(this.avLabel21);
            this.tabParametryElVypravny.Controls.Add(this.txtPolitikaProRazitko);
            this.tabParametryElVypravny.Controls.Add(this.avLabel20);
            this.tabParametryElVypravny.Controls.Add(this.nudCisloPortuProRazitko);
            this.tabParametryElVypravny.Controls.Add(this.txtHesloProRazitko);
            this.tabParametryElVypravny.Controls.Add(this.avLabel19);
            this.tabParametryElVypravny.Controls.Add(this.txtLoginProRazitko);
            this.tabParametryElVypravny.Controls.Add(this.avLabel18);
            this.tabParametryElVypravny.Controls.Add(this.avLabel12);
            this.tabParametryElVypravny.Controls.Add(this.txtPruvodniText);
            this.tabParametryElVypravny.Controls.Add(this.avLabel17);
            this.tabParametryElVypravny.Controls.Add(this.txtEmailVypravny);
            this.tabParametryElVypravny.Controls.Add(this.avLabel16);
            this.tabParametryElVypravny.Controls.Add(this.nudIntervalProRazitko);
            this.tabParametryElVypravny.Controls.Add(this.avLabel15);
            this.tabParametryElVypravny.Controls.Add(this.txtAdrProCasRazitko);
            this.tabParametryElVypravny.Controls.Add(this.avLabel14);
            this.tabParametryElVypravny.Controls.Add(this.chckVyzadovatRazitko);
            this.tabParametryElVypravny.Controls.Add(this.avLabel13);
            this.tabParametryElVypravny.Controls.Add(this.dirElZnacka);
            this.tabParametryElVypravny.Location = new System.Drawing.Point(4, 22);
            this.tabParametryElVypravny.Name = "tabParametryElVypravny";
            this.tabParametryElVypravny.Padding = new System.Windows.Forms.Padding(3);
            this.tabParametryElVypravny.Size = new System.Drawing.Size(619, 524);
            this.tabParametryElVypravny.TabIndex = 4;
            this.tabParametryElVypravny.Text = "Parametry El. výpravny";
            this.tabParametryElVypravny.UseVisualStyleBackColor = true;
            // 
            // avLabel34
            // 
            this.avLabel34.GuidProText = "";
            this.avLabel34.Location = new System.Drawing.Point(11, 62);
            this.avLabel34.Name = "avLabel34";
            this.avLabel34.Size = new System.Drawing.Size(202, 13);
            this.avLabel34.TabIndex = 57;
            this.avLabel34.Text = "Heslo k pfx souboru elektronické značky:";
            // 
            // pfxPasswordTSA
            // 
            this.pfxPasswordTSA.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.pfxPasswordTSA.Location = new System.Drawing.Point(231, 58);
            this.pfxPasswordTSA.MaxLength = 256;
            this.pfxPasswordTSA.Name = "pfxPasswordTSA";
            this.pfxPasswordTSA.NenastavovatNahodnouHodnotu = false;
            this.pfxPasswordTSA.ObjektVyplneneHodnoty = null;
            this.pfxPasswordTSA.Size = new System.Drawing.Size(202, 20);
            this.pfxPasswordTSA.TabIndex = 56;
            // 
            // useZnacka
            // 
            this.useZnacka.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.useZnacka.GuidProText = null;
            this.useZnacka.Location = new System.Drawing.Point(418, 39);
            this.useZnacka.Name = "useZnacka";
            this.useZnacka.Size = new System.Drawing.Size(15, 14);
            this.useZnacka.TabIndex = 55;
            this.useZnacka.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
            this.useZnacka.UseVisualStyleBackColor = true;
            this.useZnacka.CheckedChanged += new System.EventHandler(this.avCheckBox1_CheckedChanged);
            // 
            // avLabel33
            // 
            this.avLabel33.GuidProText = "";
            this.avLabel33.Location = new System.Drawing.Point(266, 38);
            this.avLabel33.Name = "avLabel33";
            this.avLabel33.Size = new System.Drawing.Size(146, 13);
            this.avLabel33.TabIndex = 54;
            this.avLabel33.Text = "Používat značku organizace:";
            // 
            // avLabel29
            // 
            this.avLabel29.GuidProText = "";
            this.avLabel29.Location = new System.Drawing.Point(10, 273);
            this.avLabel29.Name = "avLabel29";
            this.avLabel29.Size = new System.Drawing.Size(187, 13);
            this.avLabel29.TabIndex = 53;
            this.avLabel29.Text = "Průvodní text vypravovaného e-mailu:";
            // 
            // chckPrednastavPruvodniText
            // 
            this.chckPrednastavPruvodniText.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chckPrednastavPruvodniText.GuidProText = null;
            this.chckPrednastavPruvodniText.Location = new System.Drawing.Point(229, 252);
            this.chckPrednastavPruvodniText.Name = "chckPrednastavPruvodniText";
            this.chckPrednastavPruvodniText.Size = new System.Drawing.Size(15, 14);
            this.chckPrednastavPruvodniText.TabIndex = 52;
            this.chckPrednastavPruvodniText.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
            this.chckPrednastavPruvodniText.UseVisualStyleBackColor = true;
            // 
            // avLabel28
            // 
            this.avLabel28.Location = new System.Drawing.Point(10, 447);
            this.avLabel28.Name = "avLabel28";
            this.avLabel28.Size = new System.Drawing.Size(59, 13);
            this.avLabel28.TabIndex = 51;
            this.avLabel28.Text = "POP3 port:";
            this.avLabel28.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // nudPOP3PortVypravna
            // 
            this.nudPOP3PortVypravna.Location = new System.Drawing.Point(231, 443);
            this.nudPOP3PortVypravna.Maximum = new decimal(new int[] {
            102400,
            0,
            0,
            0});
            this.nudPOP3PortVypravna.Name = "nudPOP3PortVypravna";
            this.nudPOP3PortVypravna.Size = new System.Drawing.Size(64, 20);
            this.nudPOP3PortVypravna.TabIndex = 50;
            this.nudPOP3PortVypravna.Value = new decimal(new int[] {
            110,
            0,
            0,
            0});
            // 
            // txtPOP3UzivatelVypravna
            // 
            this.txtPOP3UzivatelVypravna.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPOP3UzivatelVypravna.Location = new System.Drawing.Point(231, 467);
            this.txtPOP3UzivatelVypravna.Name = "txtPOP3UzivatelVypravna";
            this.txtPOP3UzivatelVypravna.NenastavovatNahodnouHodnotu = false;
            this.txtPOP3UzivatelVypravna.ObjektVyplneneHodnoty = null;
            this.txtPOP3UzivatelVypravna.Size = new System.Drawing.Size(350, 20);
            this.txtPOP3UzivatelVypravna.TabIndex = 48;
            // 
            // avLabel25
            // 
            this.avLabel25.Location = new System.Drawing.Point(10, 471);
            this.avLabel25.Name = "avLabel25";
            this.avLabel25.Size = new System.Drawing.Size(129, 13);
            this.avLabel25.TabIndex = 49;
            this.avLabel25.Text = "Uživatel pro POP3 server:";
            this.avLabel25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtPOP3HesloVypravna
            // 
            this.txtPOP3HesloVypravna.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPOP3HesloVypravna.Location = new System.Drawing.Point(231, 491);
            this.txtPOP3HesloVypravna.Name = "txtPOP3HesloVypravna";
            this.txtPOP3HesloVypravna.NenastavovatNahodnouHodnotu = false;
            this.txtPOP3HesloVypravna.ObjektVyplneneHodnoty = null;
            this.txtPOP3HesloVypravna.Size = new System.Drawing.Size(350, 20);
            this.txtPOP3HesloVypravna.TabIndex = 46;
            this.txtPOP3HesloVypravna.TextChanged += new System.EventHandler(this.txtPOP3HesloVypravna_TextChanged);
            // 
            // avLabel26
            // 
            this.avLabel26.Location = new System.Drawing.Point(10, 495);
            this.avLabel26.Name = "avLabel26";
            this.avLabel26.Size = new System.Drawing.Size(118, 13);
            this.avLabel26.TabIndex = 47;
            this.avLabel26.Text = "Heslo pro POP3 server:";
            this.avLabel26.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // avLabel27
            // 
            this.avLabel27.GuidProText = "frmParametr.lblSmtpServer";
            this.avLabel27.Location = new System.Drawing.Point(10, 423);
            this.avLabel27.Name = "avLabel27";
            this.avLabel27.Size = new System.Drawing.Size(70, 13);
            this.avLabel27.TabIndex = 45;
            this.avLabel27.Text = "POP3 server:";
            // 
            // txtPOP3ServerVypravna
            // 
            this.txtPOP3ServerVypravna.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPOP3ServerVypravna.Location = new System.Drawing.Point(231, 419);
            this.txtPOP3ServerVypravna.MaxLength = 50;
            this.txtPOP3ServerVypravna.Name = "txtPOP3ServerVypravna";
            this.txtPOP3ServerVypravna.NenastavovatNahodnouHodnotu = false;
            this.txtPOP3ServerVypravna.ObjektVyplneneHodnoty = null;
            this.txtPOP3ServerVypravna.Size = new System.Drawing.Size(350, 20);
            this.txtPOP3ServerVypravna.TabIndex = 44;
            // 
            // txtSMTPUzivatelVypravna
            // 
            this.txtSMTPUzivatelVypravna.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtSMTPUzivatelVypravna.Location = new System.Drawing.Point(231, 371);
            this.txtSMTPUzivatelVypravna.Name = "txtSMTPUzivatelVypravna";
            this.txtSMTPUzivatelVypravna.NenastavovatNahodnouHodnotu = false;
            this.txtSMTPUzivatelVypravna.ObjektVyplneneHodnoty = null;
            this.txtSMTPUzivatelVypravna.Size = new System.Drawing.Size(350, 20);
            this.txtSMTPUzivatelVypravna.TabIndex = 42;
            // 
            // avLabel24
            // 
            this.avLabel24.Location = new System.Drawing.Point(10, 375);
            this.avLabel24.Name = "avLabel24";
            this.avLabel24.Size = new System.Drawing.Size(131, 13);
            this.avLabel24.TabIndex = 43;
            this.avLabel24.Text = "Uživatel pro SMTP server:";
            this.avLabel24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtSMTPHesloVypravna
            // 
            this.txtSMTPHesloVypravna.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtSMTPHesloVypravna.Location = new System.Drawing.Point(231, 395);
            this.txtSMTPHesloVypravna.Name = "txtSMTPHesloVypravna";
            this.txtSMTPHesloVypravna.NenastavovatNahodnouHodnotu = false;
            this.txtSMTPHesloVypravna.ObjektVyplneneHodnoty = null;
            this.txtSMTPHesloVypravna.Size = new System.Drawing.Size(350, 20);
            this.txtSMTPHesloVypravna.TabIndex = 40;
            this.txtSMTPHesloVypravna.TextChanged += new System.EventHandler(this.txtSMTPHesloVypravna_TextChanged);
            // 
            // avLabel23
            // 
            this.avLabel23.Location = new System.Drawing.Point(10, 399);
            this.avLabel23.Name = "avLabel23";
            this.avLabel23.Size = new System.Drawing.Size(120, 13);
            this.avLabel23.TabIndex = 41;
            this.avLabel23.Text = "Heslo pro SMTP server:";
            this.avLabel23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // avLabel22
            // 
            this.avLabel22.GuidProText = "frmParametr.lblSmtpServer";
            this.avLabel22.Location = new System.Drawing.Point(10, 351);
            this.avLabel22.Name = "avLabel22";
            this.avLabel22.Size = new System.Drawing.Size(72, 13);
            this.avLabel22.TabIndex = 39;
            this.avLabel22.Text = "SMTP server:";
            // 
            // txtSMTPServerVypravna
            // 
            this.txtSMTPServerVypravna.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtSMTPServerVypravna.Location = new System.Drawing.Point(231, 347);
            this.txtSMTPServerVypravna.MaxLength = 50;
            this.txtSMTPServerVypravna.Name = "txtSMTPServerVypravna";
            this.txtSMTPServerVypravna.NenastavovatNahodnouHodnotu = false;
            this.txtSMTPServerVypravna.ObjektVyplneneHodnoty = null;
            this.txtSMTPServerVypravna.Size = new System.Drawing.Size(350, 20);
            this.txtSMTPServerVypravna.TabIndex = 38;
            // 
            // avLabel21
            // 
            this.avLabel21.GuidProText = "";
            this.avLabel21.Location = new System.Drawing.Point(10, 38);
            this.avLabel21.Name = "avLabel21";
            this.avLabel21.Size = new System.Drawing.Size(134, 13);
            this.avLabel21.TabIndex = 37;
            this.avLabel21.Text = "Vyžadovat časové razítko:";
            // 
            // txtPolitikaProRazitko
            // 
            this.txtPolitikaProRazitko.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPolitikaProRazitko.Location = new System.Drawing.Point(231, 202);
            this.txtPolitikaProRazitko.MaxLength = 256;
            this.txtPolitikaProRazitko.Name = "txtPolitikaProRazitko";
            this.txtPolitikaProRazitko.NenastavovatNahodnouHodnotu = false;
            this.txtPolitikaProRazitko.ObjektVyplneneHodnoty = null;
            this.txtPolitikaProRazitko.Size = new System.Drawing.Size(350, 20);
            this.txtPolitikaProRazitko.TabIndex = 36;
            // 
            // avLabel20
            // 
            this.avLabel20.GuidProText = "";
            this.avLabel20.Location = new System.Drawing.Point(10, 206);
            this.avLabel20.Name = "avLabel20";
            this.avLabel20.Size = new System.Drawing.Size(197, 13);
            this.avLabel20.TabIndex = 35;
            this.avLabel20.Text = "Politika cert. autority pro časové razítko:";
            // 
            // nudCisloPortuProRazitko
            // 
            this.nudCisloPortuProRazitko.Location = new System.Drawing.Point(231, 106);
            this.nudCisloPortuProRazitko.Maximum = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            0});
            this.nudCisloPortuProRazitko.Name = "nudCisloPortuProRazitko";
            this.nudCisloPortuProRazitko.Size = new System.Drawing.Size(64, 20);
            this.nudCisloPortuProRazitko.TabIndex = 34;
            this.nudCisloPortuProRazitko.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCisloPortuProRazitko.ThousandsSeparator = true;
            // 
            // txtHesloProRazitko
            // 
            this.txtHesloProRazitko.Enabled = false;
            this.txtHesloProRazitko.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtHesloProRazitko.Location = new System.Drawing.Point(231, 154);
            this.txtHesloProRazitko.MaxLength = 256;
            this.txtHesloProRazitko.Name = "txtHesloProRazitko";
            this.txtHesloProRazitko.NenastavovatNahodnouHodnotu = false;
            this.txtHesloProRazitko.ObjektVyplneneHodnoty = null;
            this.txtHesloProRazitko.Size = new System.Drawing.Size(350, 20);
            this.txtHesloProRazitko.TabIndex = 33;
            // 
            // avLabel19
            // 
            this.avLabel19.GuidProText = "";
            this.avLabel19.Location = new System.Drawing.Point(10, 158);
            this.avLabel19.Name = "avLabel19";
            this.avLabel19.Size = new System.Drawing.Size(129, 13);
            this.avLabel19.TabIndex = 32;
            this.avLabel19.Text = "Heslo pro časové razítko:";
            // 
            // txtLoginProRazitko
            // 
            this.txtLoginProRazitko.Enabled = false;
            this.txtLoginProRazitko.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtLoginProRazitko.Location = new System.Drawing.Point(231, 130);
            this.txtLoginProRazitko.MaxLength = 256;
            this.txtLoginProRazitko.Name = "txtLoginProRazitko";
            this.txtLoginProRazitko.NenastavovatNahodnouHodnotu = false;
            this.txtLoginProRazitko.ObjektVyplneneHodnoty = null;
            this.txtLoginProRazitko.Size = new System.Drawing.Size(350, 20);
            this.txtLoginProRazitko.TabIndex = 31;
            // 
            // avLabel18
            // 
            this.avLabel18.GuidProText = "";
            this.avLabel18.Location = new System.Drawing.Point(10, 134);
            this.avLabel18.Name = "avLabel18";
            this.avLabel18.Size = new System.Drawing.Size(128, 13);
            this.avLabel18.TabIndex = 30;
            this.avLabel18.Text = "Login pro časové razítko:";
            // 
            // avLabel12
            // 
            this.avLabel12.GuidProText = "";
            this.avLabel12.Location = new System.Drawing.Point(10, 110);
            this.avLabel12.Name = "avLabel12";
            this.avLabel12.Size = new System.Drawing.Size(153, 13);
            this.avLabel12.TabIndex = 28;
            this.avLabel12.Text = "Číslo portu pro časové razítko:";
            // 
            // txtPruvodniText
            // 
            this.txtPruvodniText.AcceptsReturn = true;
            this.txtPruvodniText.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPruvodniText.Location = new System.Drawing.Point(231, 273);
            this.txtPruvodniText.MaxLength = 1000;
            this.txtPruvodniText.Multiline = true;
            this.txtPruvodniText.Name = "txtPruvodniText";
            this.txtPruvodniText.NenastavovatNahodnouHodnotu = false;
            this.txtPruvodniText.ObjektVyplneneHodnoty = null;
            this.txtPruvodniText.Size = new System.Drawing.Size(350, 70);
            this.txtPruvodniText.TabIndex = 27;
            // 
            // avLabel17
            // 
            this.avLabel17.GuidProText = "";
            this.avLabel17.Location = new System.Drawing.Point(10, 254);
            this.avLabel17.Name = "avLabel17";
            this.avLabel17.Size = new System.Drawing.Size(198, 13);
            this.avLabel17.TabIndex = 26;
            this.avLabel17.Text = "Přednastavit průvodní text vypr. e-mailu:";
            // 
            // txtEmailVypravny
            // 
            this.txtEmailVypravny.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtEmailVypravny.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Kladna;
            this.txtEmailVypravny.Location = new System.Drawing.Point(231, 226);
            this.txtEmailVypravny.MaxLength = 256;
            this.txtEmailVypravny.Name = "txtEmailVypravny";
            this.txtEmailVypravny.NenastavovatNahodnouHodnotu = false;
            this.txtEmailVypravny.ObjektVyplneneHodnoty = null;
            this.txtEmailVypravny.OddelovacTisicu = " ";
            this.txtEmailVypravny.Size = new System.Drawing.Size(350, 20);
            this.txtEmailVypravny.TabIndex = 25;
            // 
            // avLabel16
            // 
            this.avLabel16.GuidProText = "";
            this.avLabel16.Location = new System.Drawing.Point(10, 230);
            this.avLabel16.Name = "avLabel16";
            this.avLabel16.Size = new System.Drawing.Size(150, 13);
            this.avLabel16.TabIndex = 24;
            this.avLabel16.Text = "Adresa elektronické výpravny:";
            // 
            // nudIntervalProRazitko
            // 
            this.nudIntervalProRazitko.Location = new System.Drawing.Point(231, 178);
            this.nudIntervalProRazitko.Maximum = new decimal(new int[] {
            44640,
            0,
            0,
            0});
            this.nudIntervalProRazitko.Name = "nudIntervalProRazitko";
            this.nudIntervalProRazitko.Size = new System.Drawing.Size(64, 20);
            this.nudIntervalProRazitko.TabIndex = 23;
            this.nudIntervalProRazitko.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIntervalProRazitko.ThousandsSeparator = true;
            // 
            // avLabel15
            // 
            this.avLabel15.GuidProText = "";
            this.avLabel15.Location = new System.Drawing.Point(10, 182);
            this.avLabel15.Name = "avLabel15";
            this.avLabel15.Size = new System.Drawing.Size(199, 13);
            this.avLabel15.TabIndex = 22;
            this.avLabel15.Text = "Časový interval pro časové razítko [min]:";
            // 
            // txtAdrProCasRazitko
            // 
            this.txtAdrProCasRazitko.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtAdrProCasRazitko.Location = new System.Drawing.Point(231, 82);
            this.txtAdrProCasRazitko.MaxLength = 256;
            this.txtAdrProCasRazitko.Name = "txtAdrProCasRazitko";
            this.txtAdrProCasRazitko.NenastavovatNahodnouHodnotu = false;
            this.txtAdrProCasRazitko.ObjektVyplneneHodnoty = null;
            this.txtAdrProCasRazitko.Size = new System.Drawing.Size(350, 20);
            this.txtAdrProCasRazitko.TabIndex = 21;
            // 
            // avLabel14
            // 
            this.avLabel14.GuidProText = "";
            this.avLabel14.Location = new System.Drawing.Point(10, 86);
            this.avLabel14.Name = "avLabel14";
            this.avLabel14.Size = new System.Drawing.Size(203, 13);
            this.avLabel14.TabIndex = 20;
            this.avLabel14.Text = "Adresa pro časové razítko (cert. autorita):";
            // 
            // chckVyzadovatRazitko
            // 
            this.chckVyzadovatRazitko.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chckVyzadovatRazitko.GuidProText = null;
            this.chckVyzadovatRazitko.Location = new System.Drawing.Point(231, 38);
            this.chckVyzadovatRazitko.Name = "chckVyzadovatRazitko";
            this.chckVyzadovatRazitko.Size = new System.Drawing.Size(15, 14);
            this.chckVyzadovatRazitko.TabIndex = 19;
            this.chckVyzadovatRazitko.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
            this.chckVyzadovatRazitko.UseVisualStyleBackColor = true;
            this.chckVyzadovatRazitko.CheckedChanged += new System.EventHandler(this.chckVyzadovatRazitko_CheckedChanged);
            // 
            // avLabel13
            // 
            this.avLabel13.GuidProText = "";
            this.avLabel13.Location = new System.Drawing.Point(10, 16);
            this.avLabel13.Name = "avLabel13";
            this.avLabel13.Size = new System.Drawing.Size(200, 13);
            this.avLabel13.TabIndex = 11;
            this.avLabel13.Text = "Cesta k elektronické značce organizace:";
            // 
            // dirElZnacka
            // 
            this.dirElZnacka.CheckFileExists = true;
            this.dirElZnacka.DalsiWhere = null;
            this.dirElZnacka.Filter = "";
            this.dirElZnacka.FilterIndex = 1;
            this.dirElZnacka.GuidProPravo = null;
            this.dirElZnacka.InitialDirectory = "";
            this.dirElZnacka.Location = new System.Drawing.Point(231, 12);
            this.dirElZnacka.ModAddParams = false;
            this.dirElZnacka.Name = "dirElZnacka";
            this.dirElZnacka.NenastavovatNahodnouHodnotu = false;
            this.dirElZnacka.PictureBoxProNevyplneny = null;
            this.dirElZnacka.Pristup = CYVETO.CYVETOFramework.Security.Pristupnosti.Vse;
            this.dirElZnacka.Size = new System.Drawing.Size(350, 20);
            this.dirElZnacka.TabIndex = 3;
            this.dirElZnacka.VsechnyVyrazy = false;
            // 
            // tabParametryISDS
            // 
            this.tabParametryISDS.Controls.Add(this.avGroupBox_ISDSCert);
            this.tabParametryISDS.Controls.Add(this.avTextBox_ISDSBaseUri);
            this.tabParametryISDS.Controls.Add(this.avLabel32);
            this.tabParametryISDS.Controls.Add(this.avCheckBox_ISDSUsingCert);
            this.tabParametryISDS.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabParametryISDS.Location = new System.Drawing.Point(4, 22);
            this.tabParametryISDS.Name = "tabParametryISDS";
            this.tabParametryISDS.Padding = new System.Windows.Forms.Padding(3);
            this.tabParametryISDS.Size = new System.Drawing.Size(619, 524);
            this.tabParametryISDS.TabIndex = 5;
            this.tabParametryISDS.Text = "Parametry ISDS";
            // 
            // avGroupBox_ISDSCert
            // 
            this.avGroupBox_ISDSCert.Controls.Add(this.avLabel30);
            this.avGroupBox_ISDSCert.Controls.Add(this.avTextBox_ISDSCertPath);
            this.avGroupBox_ISDSCert.Controls.Add(this.avLabel31);
            this.avGroupBox_ISDSCert.Controls.Add(this.avCheckBox_ISDSOnlyCert);
            this.avGroupBox_ISDSCert.Controls.Add(this.avTextBox_ISDSCertPassword);
            this.avGroupBox_ISDSCert.Location = new System.Drawing.Point(14, 85);
            this.avGroupBox_ISDSCert.Name = "avGroupBox_ISDSCert";
            this.avGroupBox_ISDSCert.Size = new System.Drawing.Size(579, 117);
            this.avGroupBox_ISDSCert.TabIndex = 8;
            this.avGroupBox_ISDSCert.TabStop = false;
            this.avGroupBox_ISDSCert.Text = "Volby k certifikátu";
            // 
            // avLabel30
            // 
            this.avLabel30.Location = new System.Drawing.Point(6, 27);
            this.avLabel30.Name = "avLabel30";
            this.avLabel30.Size = new System.Drawing.Size(95, 13);
            this.avLabel30.TabIndex = 0;
            this.avLabel30.Text = "Cesta k certifikátu:";
            // 
            // avTextBox_ISDSCertPath
            // 
            this.avTextBox_ISDSCertPath.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.avTextBox_ISDSCertPath.Location = new System.Drawing.Point(126, 24);
            this.avTextBox_ISDSCertPath.Name = "avTextBox_ISDSCertPath";
            this.avTextBox_ISDSCertPath.NenastavovatNahodnouHodnotu = false;
            this.avTextBox_ISDSCertPath.ObjektVyplneneHodnoty = null;
            this.avTextBox_ISDSCertPath.Size = new System.Drawing.Size(424, 20);
            this.avTextBox_ISDSCertPath.TabIndex = 1;
            // 
            // avLabel31
            // 
            this.avLabel31.Location = new System.Drawing.Point(6, 53);
            this.avLabel31.Name = "avLabel31";
            this.avLabel31.Size = new System.Drawing.Size(86, 13);
            this.avLabel31.TabIndex = 2;
            this.avLabel31.Text = "Heslo certifikátu:";
            // 
            // avCheckBox_ISDSOnlyCert
            // 
            this.avCheckBox_ISDSOnlyCert.AutoSize = true;
            this.avCheckBox_ISDSOnlyCert.GuidProText = null;
            this.avCheckBox_ISDSOnlyCert.Location = new System.Drawing.Point(9, 86);
            this.avCheckBox_ISDSOnlyCert.Name = "avCheckBox_ISDSOnlyCert";
            this.avCheckBox_ISDSOnlyCert.Size = new System.Drawing.Size(184, 17);
            this.avCheckBox_ISDSOnlyCert.TabIndex = 5;
            this.avCheckBox_ISDSOnlyCert.Text = "Přihlašovat jen pomocí certifikátu";
            this.avCheckBox_ISDSOnlyCert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.avCheckBox_ISDSOnlyCert.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.avCheckBox_ISDSOnlyCert.UseVisualStyleBackColor = true;
            // 
            // avTextBox_ISDSCertPassword
            // 
            this.avTextBox_ISDSCertPassword.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.avTextBox_ISDSCertPassword.Location = new System.Drawing.Point(126, 50);
            this.avTextBox_ISDSCertPassword.Name = "avTextBox_ISDSCertPassword";
            this.avTextBox_ISDSCertPassword.NenastavovatNahodnouHodnotu = false;
            this.avTextBox_ISDSCertPassword.ObjektVyplneneHodnoty = null;
            this.avTextBox_ISDSCertPassword.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.avTextBox_ISDSCertPassword.Size = new System.Drawing.Size(424, 20);
            this.avTextBox_ISDSCertPassword.TabIndex = 3;
            this.avTextBox_ISDSCertPassword.TextChanged += new System.EventHandler(this.avTextBox_ISDSCertPassword_TextChanged);
            // 
            // avTextBox_ISDSBaseUri
            // 
            this.avTextBox_ISDSBaseUri.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.avTextBox_ISDSBaseUri.Location = new System.Drawing.Point(132, 18);
            this.avTextBox_ISDSBaseUri.Name = "avTextBox_ISDSBaseUri";
            this.avTextBox_ISDSBaseUri.NenastavovatNahodnouHodnotu = false;
            this.avTextBox_ISDSBaseUri.ObjektVyplneneHodnoty = null;
            this.avTextBox_ISDSBaseUri.Size = new System.Drawing.Size(461, 20);
            this.avTextBox_ISDSBaseUri.TabIndex = 7;
            // 
            // avLabel32
            // 
            this.avLabel32.Location = new System.Drawing.Point(12, 21);
            this.avLabel32.Name = "avLabel32";
            this.avLabel32.Size = new System.Drawing.Size(114, 13);
            this.avLabel32.TabIndex = 6;
            this.avLabel32.Text = "Webová adresa ISDS:";
            // 
            // avCheckBox_ISDSUsingCert
            // 
            this.avCheckBox_ISDSUsingCert.AutoSize = true;
            this.avCheckBox_ISDSUsingCert.GuidProText = null;
            this.avCheckBox_ISDSUsingCert.Location = new System.Drawing.Point(14, 58);
            this.avCheckBox_ISDSUsingCert.Name = "avCheckBox_ISDSUsingCert";
            this.avCheckBox_ISDSUsingCert.Size = new System.Drawing.Size(112, 17);
            this.avCheckBox_ISDSUsingCert.TabIndex = 4;
            this.avCheckBox_ISDSUsingCert.Text = "Používat certifikát";
            this.avCheckBox_ISDSUsingCert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.avCheckBox_ISDSUsingCert.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.avCheckBox_ISDSUsingCert.UseVisualStyleBackColor = true;
            this.avCheckBox_ISDSUsingCert.CheckedChanged += new System.EventHandler(this.avCheckBox_ISDSUsingCert_CheckedChanged);
            // 
            // frmParametryElo
            // 
            this.NadpisNadForm = "Parametry aplikace";
            this.Name = "frmParametryElo";
            this.Size = new System.Drawing.Size(627, 590);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.avTabControl.ResumeLayout(false);
            this.tabZarovnaniSloupcu.ResumeLayout(false);
            this.tabZarovnaniSloupcu.PerformLayout();
            this.tabServerDBase.ResumeLayout(false);
            this.avGroupBox2.ResumeLayout(false);
            this.avGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOP3Port)).EndInit();
            this.avGroupBox1.ResumeLayout(false);
            this.avGroupBox1.PerformLayout();
            this.tabParametryElVypravny.ResumeLayout(false);
            this.tabParametryElVypravny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPOP3PortVypravna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCisloPortuProRazitko)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalProRazitko)).EndInit();
            this.tabParametryISDS.ResumeLayout(false);
            this.tabParametryISDS.PerformLayout();
            this.avGroupBox_ISDSCert.ResumeLayout(false);
            this.avGroupBox_ISDSCert.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chckHidePassword;
        private WinControls.Basic.AvLabel label1;
        private WinControls.Basic.AvLabel label4;
        private WinControls.Basic.AvLabel lblPassword;
        private WinControls.Basic.AvPasswordBox txtPassword;
        private WinControls.Basic.AvLabel lblUsername;
        private WinControls.Basic.AvTextBox txtUsername;
        private WinControls.Basic.AvLabel lblURL;
        private WinControls.Basic.AvTextBox txtURL;
        protected WinControls.Basic.AvTabControl avTabControl;
        protected System.Windows.Forms.TabPage tabZarovnaniSloupcu;
        protected System.Windows.Forms.TabPage tabServerDBase;
        protected WinControls.Basic.AvLabel avLabel1;
        protected WinControls.Basic.AvTextBox txtPOP3Server;
        protected WinControls.Basic.AvTextBox txtPOP3Ucet;
        protected WinControls.Basic.AvLabel avLabel2;
        protected WinControls.Basic.AvLabel lblSmtpServer;
        protected WinControls.Basic.AvTextBox txtSMTPserver;
        protected WinControls.Basic.AvLabel avLabel3;
        protected WinControls.Basic.AvLabel avLabel4;
        private WinControls.Basic.AvPasswordBox txtPOP3Heslo;
        protected WinControls.Basic.AvLabel avLabel5;
        protected WinControls.Basic.AvNumericUpDown txtPOP3Port;
        protected WinControls.Basic.AvTextBox txtMailAdresar;
        protected WinControls.Basic.AvCheckBox checkSSL;
        protected WinControls.Basic.AvLabel avLabel6;
        protected WinControls.Basic.AvButton btnTestPop3;
        protected WinControls.Basic.AvButton btnTestDMS;
        private WinControls.Basic.AvGroupBox avGroupBox2;
        private WinControls.Basic.AvGroupBox avGroupBox1;
        protected WinControls.Basic.AvLabel avLabel7;
        protected WinControls.Basic.AvPasswordBox txtCertifikatHeslo;
        protected WinControls.Basic.AvTextBox txtCertifikat;
        protected WinControls.Basic.AvTextBox txtEmailOdesilatel;
        protected WinControls.Basic.AvLabel avLabel9;
        protected WinControls.Basic.AvLabel avLabel8;
        protected WinControls.Basic.AvLabel avLabel10;
        protected WinControls.Basic.AvLabel avLabel11;
        protected WinControls.Basic.AvButton avButton1;
        private WinControls.Basic.AvCheckBox avCheckBoxPodepsat;
        private System.Windows.Forms.TabPage tabParametryElVypravny;
        private CYVETO.WinControls.Custom.AvTextBoxFileOpenDialog dirElZnacka;
        protected WinControls.Basic.AvLabel avLabel13;
        private WinControls.Basic.AvCheckBox chckVyzadovatRazitko;
        protected WinControls.Basic.AvLabel avLabel14;
        protected WinControls.Basic.AvTextBox txtAdrProCasRazitko;
        protected WinControls.Basic.AvLabel avLabel15;
        protected WinControls.Basic.AvTextBoxMask txtEmailVypravny;
        protected WinControls.Basic.AvLabel avLabel16;
        protected WinControls.Basic.AvTextBox txtPruvodniText;
        protected WinControls.Basic.AvLabel avLabel17;
        protected WinControls.Basic.AvLabel avLabel12;
        protected WinControls.Basic.AvPasswordBox txtHesloProRazitko;
        protected WinControls.Basic.AvLabel avLabel19;
        protected WinControls.Basic.AvTextBox txtLoginProRazitko;
        protected WinControls.Basic.AvLabel avLabel18;
        protected WinControls.Basic.AvNumericUpDown nudCisloPortuProRazitko;
        protected WinControls.Basic.AvNumericUpDown nudIntervalProRazitko;
        protected WinControls.Basic.AvTextBox txtPolitikaProRazitko;
        protected WinControls.Basic.AvLabel avLabel20;
        protected WinControls.Basic.AvLabel avLabel21;
        private WinControls.Basic.AvPasswordBox txtSMTPHesloVypravna;
        protected WinControls.Basic.AvLabel avLabel23;
        protected WinControls.Basic.AvLabel avLabel22;
        protected WinControls.Basic.AvTextBox txtSMTPServerVypravna;
        private WinControls.Basic.AvTextBox txtSMTPUzivatelVypravna;
        protected WinControls.Basic.AvLabel avLabel24;
        private WinControls.Basic.AvTextBox txtPOP3UzivatelVypravna;
        protected WinControls.Basic.AvLabel avLabel25;
        private WinControls.Basic.AvPasswordBox txtPOP3HesloVypravna;
        protected WinControls.Basic.AvLabel avLabel26;
        protected WinControls.Basic.AvLabel avLabel27;
        protected WinControls.Basic.AvTextBox txtPOP3ServerVypravna;
        protected WinControls.Basic.AvLabel avLabel28;
        protected WinControls.Basic.AvNumericUpDown nudPOP3PortVypravna;
        protected WinControls.Basic.AvLabel avLabel29;
        private WinControls.Basic.AvCheckBox chckPrednastavPruvodniText;
        private System.Windows.Forms.TabPage tabParametryISDS;
        private WinControls.Basic.AvCheckBox avCheckBox_ISDSUsingCert;
        private WinControls.Basic.AvPasswordBox avTextBox_ISDSCertPassword;
        private WinControls.Basic.AvLabel avLabel31;
        private WinControls.Basic.AvTextBox avTextBox_ISDSCertPath;
        private WinControls.Basic.AvLabel avLabel30;
        private WinControls.Basic.AvCheckBox avCheckBox_ISDSOnlyCert;
        private WinControls.Basic.AvTextBox avTextBox_ISDSBaseUri;
        private WinControls.Basic.AvLabel avLabel32;
        private WinControls.Basic.AvGroupBox avGroupBox_ISDSCert;
        private WinControls.Basic.AvCheckBox useZnacka;
        protected WinControls.Basic.AvLabel avLabel33;
        protected WinControls.Basic.AvLabel avLabel34;
        protected WinControls.Basic.AvPasswordBox pfxPasswordTSA;
    }
}
