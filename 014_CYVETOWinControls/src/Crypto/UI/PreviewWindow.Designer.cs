using System;
using System.Windows.Forms;

namespace CYVETO.WinControls.Crypto.UI
{
    partial class PreviewWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbNastaveniPodpisu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnUpravit;
        private System.Windows.Forms.GroupBox gbObecneNastaveni;
        public System.Windows.Forms.CheckBox chbPouzitZnackuOrganizace;
        public System.Windows.Forms.CheckBox chbElektronickyPodepsat;
        private System.Windows.Forms.GroupBox grFormat;        
        public System.Windows.Forms.RadioButton rbPDF;
        public System.Windows.Forms.RadioButton rbPDFA1b;        
        private System.Windows.Forms.GroupBox gbVerze;
        public System.Windows.Forms.RadioButton rbVersion17;
        public System.Windows.Forms.RadioButton rbVersion14;
        public System.Windows.Forms.RadioButton rbVersion16;
        private System.Windows.Forms.Button btnPokracovat;
        public System.Windows.Forms.CheckBox chbPripojitCasoveRazitko;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private AxAcroPDFLib.AxAcroPDF axAcroPDF1;
        public System.Windows.Forms.CheckBox chbZabezpecitPdfHeslem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.MaskedTextBox txtTop;
        public System.Windows.Forms.MaskedTextBox txtLeft;
        public System.Windows.Forms.MaskedTextBox txtBottom;
        public System.Windows.Forms.MaskedTextBox txtRight;
        public System.Windows.Forms.CheckBox chbSkrytPodpis;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gbHashAlgoritmus;
        public System.Windows.Forms.RadioButton rbSHA1;
        public System.Windows.Forms.RadioButton rbSHA256;
        private System.Windows.Forms.GroupBox groupBox6;
       


        public PreviewWindow()
        {
            InitializeComponent();
            try
            {
                axAcroPDF1.EndInit();
            }
            catch (Exception)
            {
                MessageBox.Show("Adobe reader není nainstalovaný nebo spouštíte aplikaci v režimu x64.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void nastavOknoProPodpisLikvidacnihoList()
        {
            chbElektronickyPodepsat.Enabled = false;
            chbElektronickyPodepsat.Checked = true;
            chbPouzitZnackuOrganizace.Enabled = false;
            chbPouzitZnackuOrganizace.Checked = false;
            chbPripojitCasoveRazitko.Enabled = false;
            chbPripojitCasoveRazitko.Checked = false;
            chbZabezpecitPdfHeslem.Enabled = false;
            chbPripojitCasoveRazitko.Checked = false;
            chbSkrytPodpis.Enabled = false;
            chbSkrytPodpis.Checked = false;
            rbVersion14.Enabled = false;
            rbVersion16.Enabled = false;
            rbVersion17.Enabled = false;

            txtLeft.Enabled = false;
            txtTop.Enabled = false;
            txtRight.Enabled = false;
            txtBottom.Enabled = false;
            btnUpravit.Enabled = false;
            rbSHA1.Enabled = true;            
            rbPDF.Enabled = true;
            rbPDFA1b.Enabled = true;
            rbSHA256.Enabled = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewWindow));
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbHashAlgoritmus = new System.Windows.Forms.GroupBox();
            this.rbSHA1 = new System.Windows.Forms.RadioButton();
            this.rbSHA256 = new System.Windows.Forms.RadioButton();
            this.gbNastaveniPodpisu = new System.Windows.Forms.GroupBox();
            this.txtRight = new System.Windows.Forms.MaskedTextBox();
            this.txtLeft = new System.Windows.Forms.MaskedTextBox();
            this.txtBottom = new System.Windows.Forms.MaskedTextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtTop = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUpravit = new System.Windows.Forms.Button();
            this.btnPokracovat = new System.Windows.Forms.Button();
            this.gbObecneNastaveni = new System.Windows.Forms.GroupBox();
            this.chbSkrytPodpis = new System.Windows.Forms.CheckBox();
            this.chbZabezpecitPdfHeslem = new System.Windows.Forms.CheckBox();
            this.chbPripojitCasoveRazitko = new System.Windows.Forms.CheckBox();
            this.chbPouzitZnackuOrganizace = new System.Windows.Forms.CheckBox();
            this.chbElektronickyPodepsat = new System.Windows.Forms.CheckBox();
            this.grFormat = new System.Windows.Forms.GroupBox();
            this.rbPDF = new System.Windows.Forms.RadioButton();
            this.rbPDFA1b = new System.Windows.Forms.RadioButton();
            this.gbVerze = new System.Windows.Forms.GroupBox();
            this.rbVersion17 = new System.Windows.Forms.RadioButton();
            this.rbVersion14 = new System.Windows.Forms.RadioButton();
            this.rbVersion16 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();            
            this.panel4 = new System.Windows.Forms.Panel();
            this.axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.gbHashAlgoritmus.SuspendLayout();
            this.gbNastaveniPodpisu.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gbObecneNastaveni.SuspendLayout();
            this.grFormat.SuspendLayout();
            this.gbVerze.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.gbHashAlgoritmus);
            this.panel1.Controls.Add(this.gbNastaveniPodpisu);
            this.panel1.Controls.Add(this.btnPokracovat);
            this.panel1.Controls.Add(this.gbObecneNastaveni);
            this.panel1.Controls.Add(this.grFormat);
            this.panel1.Controls.Add(this.gbVerze);            
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(818, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 676);
            this.panel1.TabIndex = 0;
            // 
            // gbHashAlgoritmus
            // 
            this.gbHashAlgoritmus.Controls.Add(this.rbSHA1);
            this.gbHashAlgoritmus.Controls.Add(this.rbSHA256);
            this.gbHashAlgoritmus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbHashAlgoritmus.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbHashAlgoritmus.Location = new System.Drawing.Point(9, 377);
            this.gbHashAlgoritmus.Name = "gbHashAlgoritmus";
            this.gbHashAlgoritmus.Size = new System.Drawing.Size(182, 80);
            this.gbHashAlgoritmus.TabIndex = 10;
            this.gbHashAlgoritmus.TabStop = false;
            this.gbHashAlgoritmus.Text = "Hash algoritmus";
            this.gbHashAlgoritmus.Visible = false;
            // 
            // rbSHA1
            // 
            this.rbSHA1.AutoSize = true;
            this.rbSHA1.Checked = true;
            this.rbSHA1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSHA1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSHA1.Location = new System.Drawing.Point(16, 19);
            this.rbSHA1.Name = "rbSHA1";
            this.rbSHA1.Size = new System.Drawing.Size(56, 21);
            this.rbSHA1.TabIndex = 1;
            this.rbSHA1.TabStop = true;
            this.rbSHA1.Text = "SHA1";
            this.rbSHA1.UseVisualStyleBackColor = true;
            // 
            // rbSHA256
            // 
            this.rbSHA256.AutoSize = true;
            this.rbSHA256.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSHA256.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSHA256.ForeColor = System.Drawing.Color.Black;
            this.rbSHA256.Location = new System.Drawing.Point(16, 45);
            this.rbSHA256.Name = "rbSHA256";
            this.rbSHA256.Size = new System.Drawing.Size(68, 21);
            this.rbSHA256.TabIndex = 2;
            this.rbSHA256.Text = "SHA256";
            this.rbSHA256.UseVisualStyleBackColor = true;
            this.rbSHA256.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // gbNastaveniPodpisu
            // 
            this.gbNastaveniPodpisu.Controls.Add(this.txtRight);
            this.gbNastaveniPodpisu.Controls.Add(this.txtLeft);
            this.gbNastaveniPodpisu.Controls.Add(this.txtBottom);
            this.gbNastaveniPodpisu.Controls.Add(this.groupBox6);
            this.gbNastaveniPodpisu.Controls.Add(this.label2);
            this.gbNastaveniPodpisu.Controls.Add(this.btnUpravit);
            this.gbNastaveniPodpisu.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbNastaveniPodpisu.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbNastaveniPodpisu.Location = new System.Drawing.Point(9, 463);
            this.gbNastaveniPodpisu.Name = "gbNastaveniPodpisu";
            this.gbNastaveniPodpisu.Size = new System.Drawing.Size(182, 168);
            this.gbNastaveniPodpisu.TabIndex = 7;
            this.gbNastaveniPodpisu.TabStop = false;
            this.gbNastaveniPodpisu.Text = "Nastavení podpisu";
            // 
            // txtRight
            // 
            this.txtRight.BeepOnError = true;
            this.txtRight.Enabled = false;
            this.txtRight.Location = new System.Drawing.Point(117, 69);
            this.txtRight.Mask = "9999";
            this.txtRight.Name = "txtRight";
            this.txtRight.Size = new System.Drawing.Size(59, 20);
            this.txtRight.TabIndex = 13;
            this.txtRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLeft
            // 
            this.txtLeft.BeepOnError = true;
            this.txtLeft.Enabled = false;
            this.txtLeft.Location = new System.Drawing.Point(6, 69);
            this.txtLeft.Mask = "9999";
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new System.Drawing.Size(55, 20);
            this.txtLeft.TabIndex = 11;
            this.txtLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBottom
            // 
            this.txtBottom.BeepOnError = true;
            this.txtBottom.Enabled = false;
            this.txtBottom.Location = new System.Drawing.Point(59, 110);
            this.txtBottom.Mask = "9999";
            this.txtBottom.Name = "txtBottom";
            this.txtBottom.Size = new System.Drawing.Size(59, 20);
            this.txtBottom.TabIndex = 14;
            this.txtBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtTop);
            this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(32, 35);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(114, 86);
            this.groupBox6.TabIndex = 15;
            this.groupBox6.TabStop = false;
            // 
            // txtTop
            // 
            this.txtTop.BeepOnError = true;
            this.txtTop.Enabled = false;
            this.txtTop.Location = new System.Drawing.Point(27, 0);
            this.txtTop.Mask = "9999";
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(57, 20);
            this.txtTop.TabIndex = 12;
            this.txtTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(92, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "R:";
            // 
            // btnUpravit
            // 
            this.btnUpravit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUpravit.Location = new System.Drawing.Point(117, 140);
            this.btnUpravit.Name = "btnUpravit";
            this.btnUpravit.Size = new System.Drawing.Size(59, 22);
            this.btnUpravit.TabIndex = 8;
            this.btnUpravit.Text = "Upravit";
            this.btnUpravit.UseVisualStyleBackColor = true;
            this.btnUpravit.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnPokracovat
            // 
            this.btnPokracovat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPokracovat.Location = new System.Drawing.Point(9, 640);
            this.btnPokracovat.Name = "btnPokracovat";
            this.btnPokracovat.Size = new System.Drawing.Size(182, 26);
            this.btnPokracovat.TabIndex = 9;
            this.btnPokracovat.Text = "Pokračovat";
            this.btnPokracovat.UseVisualStyleBackColor = true;
            this.btnPokracovat.Click += new System.EventHandler(this.button2_Click);
            // 
            // gbObecneNastaveni
            // 
            this.gbObecneNastaveni.Controls.Add(this.chbSkrytPodpis);
            this.gbObecneNastaveni.Controls.Add(this.chbZabezpecitPdfHeslem);
            this.gbObecneNastaveni.Controls.Add(this.chbPripojitCasoveRazitko);
            this.gbObecneNastaveni.Controls.Add(this.chbPouzitZnackuOrganizace);
            this.gbObecneNastaveni.Controls.Add(this.chbElektronickyPodepsat);
            this.gbObecneNastaveni.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbObecneNastaveni.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbObecneNastaveni.Location = new System.Drawing.Point(9, 206);
            this.gbObecneNastaveni.Name = "gbObecneNastaveni";
            this.gbObecneNastaveni.Size = new System.Drawing.Size(182, 165);
            this.gbObecneNastaveni.TabIndex = 6;
            this.gbObecneNastaveni.TabStop = false;
            this.gbObecneNastaveni.Text = "Obecné nastavení";
            // 
            // chbSkrytPodpis
            // 
            this.chbSkrytPodpis.AutoSize = true;
            this.chbSkrytPodpis.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbSkrytPodpis.Location = new System.Drawing.Point(16, 98);
            this.chbSkrytPodpis.Name = "chbSkrytPodpis";
            this.chbSkrytPodpis.Size = new System.Drawing.Size(95, 21);
            this.chbSkrytPodpis.TabIndex = 4;
            this.chbSkrytPodpis.Text = "Skrýt podpis";
            this.chbSkrytPodpis.UseVisualStyleBackColor = true;
            // 
            // chbZabezpecitPdfHeslem
            // 
            this.chbZabezpecitPdfHeslem.AutoSize = true;
            this.chbZabezpecitPdfHeslem.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbZabezpecitPdfHeslem.Location = new System.Drawing.Point(16, 71);
            this.chbZabezpecitPdfHeslem.Name = "chbZabezpecitPdfHeslem";
            this.chbZabezpecitPdfHeslem.Size = new System.Drawing.Size(147, 21);
            this.chbZabezpecitPdfHeslem.TabIndex = 3;
            this.chbZabezpecitPdfHeslem.Text = "Zabezpečit PDF heslem";
            this.chbZabezpecitPdfHeslem.UseVisualStyleBackColor = true;
            // 
            // chbPripojitCasoveRazitko
            // 
            this.chbPripojitCasoveRazitko.AutoSize = true;
            this.chbPripojitCasoveRazitko.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbPripojitCasoveRazitko.Location = new System.Drawing.Point(16, 45);
            this.chbPripojitCasoveRazitko.Name = "chbPripojitCasoveRazitko";
            this.chbPripojitCasoveRazitko.Size = new System.Drawing.Size(149, 21);
            this.chbPripojitCasoveRazitko.TabIndex = 2;
            this.chbPripojitCasoveRazitko.Text = "Připojit časové razítko";
            this.chbPripojitCasoveRazitko.UseVisualStyleBackColor = true;
            this.chbPripojitCasoveRazitko.CheckedChanged += new System.EventHandler(this.chbPripojitCasoveRazitko_CheckedChanged);
            // 
            // chbPouzitZnackuOrganizace
            // 
            this.chbPouzitZnackuOrganizace.AutoSize = true;
            this.chbPouzitZnackuOrganizace.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbPouzitZnackuOrganizace.Location = new System.Drawing.Point(16, 125);
            this.chbPouzitZnackuOrganizace.Name = "chbPouzitZnackuOrganizace";
            this.chbPouzitZnackuOrganizace.Size = new System.Drawing.Size(162, 21);
            this.chbPouzitZnackuOrganizace.TabIndex = 1;
            this.chbPouzitZnackuOrganizace.Text = "Použít značku organizace";
            this.chbPouzitZnackuOrganizace.UseVisualStyleBackColor = true;
            this.chbPouzitZnackuOrganizace.CheckedChanged += new System.EventHandler(this.chbPouzitZnackuOrganizace_CheckedChanged);
            // 
            // chbElektronickyPodepsat
            // 
            this.chbElektronickyPodepsat.AutoSize = true;
            this.chbElektronickyPodepsat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbElektronickyPodepsat.ForeColor = System.Drawing.Color.Black;
            this.chbElektronickyPodepsat.Location = new System.Drawing.Point(16, 19);
            this.chbElektronickyPodepsat.Name = "chbElektronickyPodepsat";
            this.chbElektronickyPodepsat.Size = new System.Drawing.Size(145, 21);
            this.chbElektronickyPodepsat.TabIndex = 0;
            this.chbElektronickyPodepsat.Text = "Elektronicky podepsat";
            this.chbElektronickyPodepsat.UseVisualStyleBackColor = true;
            // 
            // grFormat
            // 
            this.grFormat.Controls.Add(this.rbPDF);
            this.grFormat.Controls.Add(this.rbPDFA1b);
            this.grFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grFormat.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grFormat.Location = new System.Drawing.Point(9, 120);
            this.grFormat.Name = "grFormat";
            this.grFormat.Size = new System.Drawing.Size(182, 80);
            this.grFormat.TabIndex = 4;
            this.grFormat.TabStop = false;
            this.grFormat.Text = "Formát archivu";
            // 
            // rbPDF
            // 
            this.rbPDF.AutoSize = true;
            this.rbPDF.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbPDF.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPDF.Location = new System.Drawing.Point(16, 19);
            this.rbPDF.Name = "rbPDF";
            this.rbPDF.Size = new System.Drawing.Size(51, 21);
            this.rbPDF.TabIndex = 1;
            this.rbPDF.TabStop = true;
            this.rbPDF.Text = "PDF";
            this.rbPDF.UseVisualStyleBackColor = true;
            this.rbPDF.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // rbPDFA1b
            // 
            this.rbPDFA1b.AutoSize = true;
            this.rbPDFA1b.Checked = true;
            this.rbPDFA1b.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbPDFA1b.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPDFA1b.ForeColor = System.Drawing.Color.Blue;
            this.rbPDFA1b.Location = new System.Drawing.Point(16, 45);
            this.rbPDFA1b.Name = "rbPDFA1b";
            this.rbPDFA1b.Size = new System.Drawing.Size(75, 21);
            this.rbPDFA1b.TabIndex = 2;
            this.rbPDFA1b.TabStop = true;
            this.rbPDFA1b.Text = "PDF/A1b";
            this.rbPDFA1b.UseVisualStyleBackColor = true;
            this.rbPDFA1b.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // gbVerze
            // 
            this.gbVerze.Controls.Add(this.rbVersion17);
            this.gbVerze.Controls.Add(this.rbVersion14);
            this.gbVerze.Controls.Add(this.rbVersion16);
            this.gbVerze.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbVerze.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbVerze.Location = new System.Drawing.Point(9, 9);
            this.gbVerze.Name = "gbVerze";
            this.gbVerze.Size = new System.Drawing.Size(182, 105);
            this.gbVerze.TabIndex = 0;
            this.gbVerze.TabStop = false;
            this.gbVerze.Text = "Verze";
            // 
            // rbVersion17
            // 
            this.rbVersion17.AutoSize = true;
            this.rbVersion17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbVersion17.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbVersion17.ForeColor = System.Drawing.Color.Black;
            this.rbVersion17.Location = new System.Drawing.Point(16, 71);
            this.rbVersion17.Name = "rbVersion17";
            this.rbVersion17.Size = new System.Drawing.Size(119, 21);
            this.rbVersion17.TabIndex = 3;
            this.rbVersion17.Text = "1.7 (Reader 8.0+)";
            this.rbVersion17.UseVisualStyleBackColor = true;
            this.rbVersion17.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // rbVersion14
            // 
            this.rbVersion14.AutoSize = true;
            this.rbVersion14.Checked = true;
            this.rbVersion14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbVersion14.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbVersion14.ForeColor = System.Drawing.Color.Blue;
            this.rbVersion14.Location = new System.Drawing.Point(16, 19);
            this.rbVersion14.Name = "rbVersion14";
            this.rbVersion14.Size = new System.Drawing.Size(163, 21);
            this.rbVersion14.TabIndex = 1;
            this.rbVersion14.TabStop = true;
            this.rbVersion14.Text = "1.4/1.5 (Reader 5.0/6.0+)";
            this.rbVersion14.UseVisualStyleBackColor = true;
            this.rbVersion14.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rbVersion16
            // 
            this.rbVersion16.AutoSize = true;
            this.rbVersion16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbVersion16.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbVersion16.Location = new System.Drawing.Point(16, 45);
            this.rbVersion16.Name = "rbVersion16";
            this.rbVersion16.Size = new System.Drawing.Size(119, 21);
            this.rbVersion16.TabIndex = 2;
            this.rbVersion16.Text = "1.6 (Reader 7.0+)";
            this.rbVersion16.UseVisualStyleBackColor = true;
            this.rbVersion16.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 611);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(818, 65);
            this.panel2.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.label7.Location = new System.Drawing.Point(3, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(686, 16);
            this.label7.TabIndex = 3;
            this.label7.Text = "+ Soubor bude možno podepsat pouze certifikátem využívající algoritmus sha1RSA, sh" +
                "a256RSA, kontrolní součet PDF/A  bude vždy SHA1!";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.label5.Location = new System.Drawing.Point(3, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(446, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "+ Soubor bude vytvořen v archivačním formátu PDF/A (revize 1b) dle ISO 19005-1:200" +
                "5.";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.label6.Location = new System.Drawing.Point(3, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(657, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "+ Soubor bude vytvořen ve formátu PDF 1.5, bude možné jej otevřít v Adobe Reader 6" +
                ".0 a vyšší. (V případě PDF/A bude verze 1.4)";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(818, 676);
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.axAcroPDF1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(818, 611);
            this.panel4.TabIndex = 4;
            // 
            // axAcroPDF1
            // 
            this.axAcroPDF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axAcroPDF1.Enabled = true;
            this.axAcroPDF1.Location = new System.Drawing.Point(0, 0);
            this.axAcroPDF1.Name = "axAcroPDF1";
            this.axAcroPDF1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAcroPDF1.OcxState")));
            this.axAcroPDF1.Size = new System.Drawing.Size(818, 611);
            this.axAcroPDF1.TabIndex = 0;
            // 
            // PreviewWindow
            // 
            this.ClientSize = new System.Drawing.Size(1018, 676);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PreviewWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Náhled";
            this.Load += new System.EventHandler(this.PreviewWindow_Load);
            this.panel1.ResumeLayout(false);
            this.gbHashAlgoritmus.ResumeLayout(false);
            this.gbHashAlgoritmus.PerformLayout();
            this.gbNastaveniPodpisu.ResumeLayout(false);
            this.gbNastaveniPodpisu.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gbObecneNastaveni.ResumeLayout(false);
            this.gbObecneNastaveni.PerformLayout();
            this.grFormat.ResumeLayout(false);
            this.grFormat.PerformLayout();
            this.gbVerze.ResumeLayout(false);
            this.gbVerze.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            try
            {
                ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).EndInit();
            }
            catch (Exception)
            {
                // the constructor repeats EndInit and reports the failure to the user
            }
            this.ResumeLayout(false);

        }
    }
}
