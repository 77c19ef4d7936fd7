namespace CYVETO.EDS.Akce
{
    partial class ZakladniInfoPanelOldOld
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Kód vygenerovaný pomocí Návrháře komponent

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.avGroupBox1 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.txtStredisko = new CYVETO.EDS.Base.IsTextBox();
            this.txtUcelovyPrevodProstredku = new CYVETO.EDS.Base.IsTextBox();
            this.txtTyp = new CYVETO.EDS.Base.IsTextBox();
            this.txtKodPriority = new CYVETO.EDS.Base.IsTextBox();
            this.txtKapitola = new CYVETO.EDS.Base.IsTextBox();
            this.txtDotacniTitul = new CYVETO.EDS.Base.IsTextBox();
            this.txtUrovenVydaje = new CYVETO.EDS.Base.IsTextBox();
            this.txtVykonovaStruktura = new CYVETO.EDS.Base.IsTextBox();
            this.txtRok = new CYVETO.EDS.Base.IsTextBox();
            this.lblRok = new CYVETO.EDS.Base.IsLabel();
            this.lblUcelovyPrevodProstredku = new CYVETO.EDS.Base.IsLabel();
            this.txtPrioritaSpravce2 = new CYVETO.EDS.Base.IsTextBox();
            this.lblPrioritaSpravce2 = new CYVETO.EDS.Base.IsLabel();
            this.lblPrioritaSpravce = new CYVETO.EDS.Base.IsLabel();
            this.lblStredisko = new CYVETO.EDS.Base.IsLabel();
            this.lblKodPriority = new CYVETO.EDS.Base.IsLabel();
            this.lblVykonovaStruktura = new CYVETO.EDS.Base.IsLabel();
            this.lblIdentcisloSf = new CYVETO.EDS.Base.IsLabel();
            this.lblTyp = new CYVETO.EDS.Base.IsLabel();
            this.lblUrovenVydaje = new CYVETO.EDS.Base.IsLabel();
            this.txtIdentCisloEds = new CYVETO.EDS.Base.txtEvidencniCisloEDS();
            this.txtIdentCisloSf = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.txtPrioritaSpravce = new CYVETO.EDS.Base.IsTextBox();
            this.txtCisloZadosti = new CYVETO.EDS.Base.IsTextBox();
            this.lblKapitola = new CYVETO.EDS.Base.IsLabel();
            this.lblCisloZadosti = new CYVETO.EDS.Base.IsLabel();
            this.lblDotacniTitul = new CYVETO.EDS.Base.IsLabel();
            this.lblIdentCisloEds = new CYVETO.EDS.Base.IsLabel();
            this.lblNazev = new CYVETO.EDS.Base.IsLabel();
            this.txtNazev = new CYVETO.EDS.Base.IsTextBox();
            this.avGroupBox4 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.txtStat = new CYVETO.EDS.Base.IsTextBox();
            this.txtOkres = new CYVETO.EDS.Base.IsTextBox();
            this.chbLiniovaStavba = new CYVETO.WinControls.Basic.AvCheckBox();
            this.lblDorucovaciPosta = new CYVETO.EDS.Base.IsLabel();
            this.txtDorucovaciPosta = new CYVETO.EDS.Base.IsTextBox();
            this.txtUlice = new CYVETO.EDS.Base.IsTextBox();
            this.lblCisloEvidencni = new CYVETO.EDS.Base.IsLabel();
            this.txtCisloPopisne = new CYVETO.EDS.Base.IsTextBox();
            this.txtCisloEvidencni = new CYVETO.EDS.Base.IsTextBoxMask();
            this.lblUlice = new CYVETO.EDS.Base.IsLabel();
            this.lblOkres = new CYVETO.EDS.Base.IsLabel();
            this.txtPsc = new CYVETO.EDS.Base.IsTextBox();
            this.txtObec = new CYVETO.EDS.Base.IsTextBox();
            this.lblCisloPopisne = new CYVETO.EDS.Base.IsLabel();
            this.txtCisloOrientacni = new CYVETO.EDS.Base.IsTextBox();
            this.lblCisloOrientacni = new CYVETO.EDS.Base.IsLabel();
            this.lblPsc = new CYVETO.EDS.Base.IsLabel();
            this.lblObec = new CYVETO.EDS.Base.IsLabel();
            this.lblStat = new CYVETO.EDS.Base.IsLabel();
            this.avGroupBox2 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.txtMena = new CYVETO.EDS.Base.IsTextBox();
            this.txtCiselnikStredisek = new CYVETO.EDS.Base.IsTextBox();
            this.txtCilovyRokIndikatoru = new CYVETO.EDS.Base.IsTextBox();
            this.txtVychoziRokIndikatru = new CYVETO.EDS.Base.IsTextBox();
            this.txtNaZaklade = new CYVETO.EDS.Base.IsTextBox();
            this.txtPosledniZmena = new CYVETO.EDS.Base.IsTextBox();
            this.txtVypracovano = new CYVETO.EDS.Base.IsTextBox();
            this.txtKsd = new CYVETO.EDS.Base.IsTextBox();
            this.txtParagrafOdvetvovehoTrideni = new CYVETO.EDS.Base.IsTextBox();
            this.txtFormaPoskytnuteDotace = new CYVETO.EDS.Base.IsTextBox();
            this.txtPoslednirokFinancovani = new CYVETO.EDS.Base.IsTextBox();
            this.txtPrvniRokFinancovani = new CYVETO.EDS.Base.IsTextBox();
            this.lblPoslednirokFinancovani = new CYVETO.EDS.Base.IsLabel();
            this.lblPrvniRokfinancovani = new CYVETO.EDS.Base.IsLabel();
            this.panDotace = new System.Windows.Forms.Panel();
            this.rbtDotacesystemova = new CYVETO.WinControls.Basic.AvRadioButton();
            this.rbtDotaceIndividualni = new CYVETO.WinControls.Basic.AvRadioButton();
            this.panZobrazeniBilance = new System.Windows.Forms.Panel();
            this.rbtZobrazeniVKorunach = new CYVETO.WinControls.Basic.AvRadioButton();
            this.rbtZobrazeniVMilionech = new CYVETO.WinControls.Basic.AvRadioButton();
            this.lblMena = new CYVETO.EDS.Base.IsLabel();
            this.txtDoAplikaceVlozil = new CYVETO.EDS.Base.IsTextBox();
            this.lblZobrazeniBilance = new CYVETO.EDS.Base.IsLabel();
            this.lblCiselnikStredisek = new CYVETO.EDS.Base.IsLabel();
            this.lblCilovyRokIndikatoru = new CYVETO.EDS.Base.IsLabel();
            this.lblVychoziRokIndikatoru = new CYVETO.EDS.Base.IsLabel();
            this.lblKsd = new CYVETO.EDS.Base.IsLabel();
            this.lblDotace = new CYVETO.EDS.Base.IsLabel();
            this.lblNazZaklade = new CYVETO.EDS.Base.IsLabel();
            this.lblDoAplikaceZalozil = new CYVETO.EDS.Base.IsLabel();
            this.lblPosledniZmena = new CYVETO.EDS.Base.IsLabel();
            this.lblVypracovano = new CYVETO.EDS.Base.IsLabel();
            this.lblParagrafOdvetvovehoTrideni = new CYVETO.EDS.Base.IsLabel();
            this.lblFormaPoskytnutiDotace = new CYVETO.EDS.Base.IsLabel();
            this.avGroupBox1.SuspendLayout();
            this.avGroupBox4.SuspendLayout();
            this.avGroupBox2.SuspendLayout();
            this.panDotace.SuspendLayout();
            this.panZobrazeniBilance.SuspendLayout();
            this.SuspendLayout();
            // 
            // avGroupBox1
            // 
            this.avGroupBox1.Controls.Add(this.txtStredisko);
            this.avGroupBox1.Controls.Add(this.txtUcelovyPrevodProstredku);
            this.avGroupBox1.Controls.Add(this.txtTyp);
            this.avGroupBox1.Controls.Add(this.txtKodPriority);
            this.avGroupBox1.Controls.Add(this.txtKapitola);
            this.avGroupBox1.Controls.Add(this.txtDotacniTitul);
            this.avGroupBox1.Controls.Add(this.txtUrovenVydaje);
            this.avGroupBox1.Controls.Add(this.txtVykonovaStruktura);
            this.avGroupBox1.Controls.Add(this.txtRok);
            this.avGroupBox1.Controls.Add(this.lblRok);
            this.avGroupBox1.Controls.Add(this.lblUcelovyPrevodProstredku);
            this.avGroupBox1.Controls.Add(this.txtPrioritaSpravce2);
            this.avGroupBox1.Controls.Add(this.lblPrioritaSpravce2);
            this.avGroupBox1.Controls.Add(this.lblPrioritaSpravce);
            this.avGroupBox1.Controls.Add(this.lblStredisko);
            this.avGroupBox1.Controls.Add(this.lblKodPriority);
            this.avGroupBox1.Controls.Add(this.lblVykonovaStruktura);
            this.avGroupBox1.Controls.Add(this.lblIdentcisloSf);
            this.avGroupBox1.Controls.Add(this.lblTyp);
            this.avGroupBox1.Controls.Add(this.lblUrovenVydaje);
            this.avGroupBox1.Controls.Add(this.txtIdentCisloEds);
            this.avGroupBox1.Controls.Add(this.txtIdentCisloSf);
            this.avGroupBox1.Controls.Add(this.txtPrioritaSpravce);
            this.avGroupBox1.Controls.Add(this.txtCisloZadosti);
            this.avGroupBox1.Controls.Add(this.lblKapitola);
            this.avGroupBox1.Controls.Add(this.lblCisloZadosti);
            this.avGroupBox1.Controls.Add(this.lblDotacniTitul);
            this.avGroupBox1.Controls.Add(this.lblIdentCisloEds);
            this.avGroupBox1.Controls.Add(this.lblNazev);
            this.avGroupBox1.Controls.Add(this.txtNazev);
            this.avGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.avGroupBox1.Name = "avGroupBox1";
            this.avGroupBox1.Size = new System.Drawing.Size(988, 237);
            this.avGroupBox1.TabIndex = 1;
            this.avGroupBox1.TabStop = false;
            this.avGroupBox1.Text = "Základní identifikační údaje pro katalogizaci dotace";
            // 
            // txtStredisko
            // 
            this.txtStredisko.BackColor = System.Drawing.SystemColors.Info;
            this.txtStredisko.Enabled = false;
            this.txtStredisko.ForeColor = System.Drawing.Color.Green;
            this.txtStredisko.Location = new System.Drawing.Point(642, 154);
            this.txtStredisko.MaxLength = 10;
            this.txtStredisko.Name = "txtStredisko";
            this.txtStredisko.NenastavovatNahodnouHodnotu = false;
            this.txtStredisko.ObjektVyplneneHodnoty = null;
            this.txtStredisko.Size = new System.Drawing.Size(316, 20);
            this.txtStredisko.TabIndex = 23;
            this.txtStredisko.Tag = "lblStredisko";
            // 
            // txtUcelovyPrevodProstredku
            // 
            this.txtUcelovyPrevodProstredku.BackColor = System.Drawing.SystemColors.Info;
            this.txtUcelovyPrevodProstredku.Enabled = false;
            this.txtUcelovyPrevodProstredku.ForeColor = System.Drawing.Color.Green;
            this.txtUcelovyPrevodProstredku.Location = new System.Drawing.Point(642, 126);
            this.txtUcelovyPrevodProstredku.MaxLength = 10;
            this.txtUcelovyPrevodProstredku.Name = "txtUcelovyPrevodProstredku";
            this.txtUcelovyPrevodProstredku.NenastavovatNahodnouHodnotu = false;
            this.txtUcelovyPrevodProstredku.ObjektVyplneneHodnoty = null;
            this.txtUcelovyPrevodProstredku.Size = new System.Drawing.Size(316, 20);
            this.txtUcelovyPrevodProstredku.TabIndex = 22;
            this.txtUcelovyPrevodProstredku.Tag = "lblUcelovyPrevodProstredku";
            // 
            // txtTyp
            // 
            this.txtTyp.BackColor = System.Drawing.SystemColors.Info;
            this.txtTyp.Enabled = false;
            this.txtTyp.ForeColor = System.Drawing.Color.Green;
            this.txtTyp.Location = new System.Drawing.Point(642, 19);
            this.txtTyp.MaxLength = 10;
            this.txtTyp.Name = "txtTyp";
            this.txtTyp.NenastavovatNahodnouHodnotu = false;
            this.txtTyp.ObjektVyplneneHodnoty = null;
            this.txtTyp.Size = new System.Drawing.Size(316, 20);
            this.txtTyp.TabIndex = 21;
            this.txtTyp.Tag = "lblTyp";
            // 
            // txtKodPriority
            // 
            this.txtKodPriority.BackColor = System.Drawing.SystemColors.Info;
            this.txtKodPriority.Enabled = false;
            this.txtKodPriority.ForeColor = System.Drawing.Color.Green;
            this.txtKodPriority.Location = new System.Drawing.Point(642, 47);
            this.txtKodPriority.MaxLength = 10;
            this.txtKodPriority.Name = "txtKodPriority";
            this.txtKodPriority.NenastavovatNahodnouHodnotu = false;
            this.txtKodPriority.ObjektVyplneneHodnoty = null;
            this.txtKodPriority.Size = new System.Drawing.Size(316, 20);
            this.txtKodPriority.TabIndex = 20;
            this.txtKodPriority.Tag = "lblKodPriority";
            // 
            // txtKapitola
            // 
            this.txtKapitola.BackColor = System.Drawing.SystemColors.Info;
            this.txtKapitola.Enabled = false;
            this.txtKapitola.ForeColor = System.Drawing.Color.Green;
            this.txtKapitola.Location = new System.Drawing.Point(123, 19);
            this.txtKapitola.Name = "txtKapitola";
            this.txtKapitola.NenastavovatNahodnouHodnotu = false;
            this.txtKapitola.ObjektVyplneneHodnoty = null;
            this.txtKapitola.Size = new System.Drawing.Size(346, 20);
            this.txtKapitola.TabIndex = 19;
            this.txtKapitola.Tag = "lblKapitola";
            // 
            // txtDotacniTitul
            // 
            this.txtDotacniTitul.BackColor = System.Drawing.SystemColors.Info;
            this.txtDotacniTitul.Enabled = false;
            this.txtDotacniTitul.ForeColor = System.Drawing.Color.Green;
            this.txtDotacniTitul.Location = new System.Drawing.Point(123, 47);
            this.txtDotacniTitul.Name = "txtDotacniTitul";
            this.txtDotacniTitul.NenastavovatNahodnouHodnotu = false;
            this.txtDotacniTitul.ObjektVyplneneHodnoty = null;
            this.txtDotacniTitul.Size = new System.Drawing.Size(346, 20);
            this.txtDotacniTitul.TabIndex = 18;
            this.txtDotacniTitul.Tag = "lblDotacniTitul";
            // 
            // txtUrovenVydaje
            // 
            this.txtUrovenVydaje.BackColor = System.Drawing.SystemColors.Info;
            this.txtUrovenVydaje.Enabled = false;
            this.txtUrovenVydaje.ForeColor = System.Drawing.Color.Green;
            this.txtUrovenVydaje.Location = new System.Drawing.Point(123, 72);
            this.txtUrovenVydaje.Name = "txtUrovenVydaje";
            this.txtUrovenVydaje.NenastavovatNahodnouHodnotu = false;
            this.txtUrovenVydaje.ObjektVyplneneHodnoty = null;
            this.txtUrovenVydaje.Size = new System.Drawing.Size(346, 20);
            this.txtUrovenVydaje.TabIndex = 17;
            this.txtUrovenVydaje.Tag = "lblUrovenVydaje";
            // 
            // txtVykonovaStruktura
            // 
            this.txtVykonovaStruktura.BackColor = System.Drawing.SystemColors.Info;
            this.txtVykonovaStruktura.Enabled = false;
            this.txtVykonovaStruktura.ForeColor = System.Drawing.Color.Green;
            this.txtVykonovaStruktura.Location = new System.Drawing.Point(123, 98);
            this.txtVykonovaStruktura.Name = "txtVykonovaStruktura";
            this.txtVykonovaStruktura.NenastavovatNahodnouHodnotu = false;
            this.txtVykonovaStruktura.ObjektVyplneneHodnoty = null;
            this.txtVykonovaStruktura.Size = new System.Drawing.Size(346, 20);
            this.txtVykonovaStruktura.TabIndex = 16;
            // 
            // txtRok
            // 
            this.txtRok.BackColor = System.Drawing.SystemColors.Info;
            this.txtRok.Enabled = false;
            this.txtRok.ForeColor = System.Drawing.Color.Green;
            this.txtRok.Location = new System.Drawing.Point(123, 182);
            this.txtRok.Name = "txtRok";
            this.txtRok.NenastavovatNahodnouHodnotu = false;
            this.txtRok.ObjektVyplneneHodnoty = null;
            this.txtRok.Size = new System.Drawing.Size(118, 20);
            this.txtRok.TabIndex = 7;
            this.txtRok.Tag = "lblRok";
            // 
            // lblRok
            // 
            this.lblRok.Location = new System.Drawing.Point(14, 184);
            this.lblRok.Name = "lblRok";
            this.lblRok.Size = new System.Drawing.Size(27, 13);
            this.lblRok.TabIndex = 0;
            this.lblRok.Text = "Rok";
            // 
            // lblUcelovyPrevodProstredku
            // 
            this.lblUcelovyPrevodProstredku.BackColor = System.Drawing.Color.Yellow;
            this.lblUcelovyPrevodProstredku.Location = new System.Drawing.Point(497, 128);
            this.lblUcelovyPrevodProstredku.Name = "lblUcelovyPrevodProstredku";
            this.lblUcelovyPrevodProstredku.Size = new System.Drawing.Size(137, 13);
            this.lblUcelovyPrevodProstredku.TabIndex = 0;
            this.lblUcelovyPrevodProstredku.Text = "Účelový převod prostředků";
            // 
            // txtPrioritaSpravce2
            // 
            this.txtPrioritaSpravce2.BackColor = System.Drawing.SystemColors.Info;
            this.txtPrioritaSpravce2.Enabled = false;
            this.txtPrioritaSpravce2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPrioritaSpravce2.ForeColor = System.Drawing.Color.Green;
            this.txtPrioritaSpravce2.Location = new System.Drawing.Point(642, 98);
            this.txtPrioritaSpravce2.MaxLength = 10;
            this.txtPrioritaSpravce2.Name = "txtPrioritaSpravce2";
            this.txtPrioritaSpravce2.NenastavovatNahodnouHodnotu = false;
            this.txtPrioritaSpravce2.ObjektVyplneneHodnoty = null;
            this.txtPrioritaSpravce2.Size = new System.Drawing.Size(316, 20);
            this.txtPrioritaSpravce2.TabIndex = 11;
            this.txtPrioritaSpravce2.Tag = "lblPrioritaSpravce2";
            // 
            // lblPrioritaSpravce2
            // 
            this.lblPrioritaSpravce2.Location = new System.Drawing.Point(497, 100);
            this.lblPrioritaSpravce2.Name = "lblPrioritaSpravce2";
            this.lblPrioritaSpravce2.Size = new System.Drawing.Size(89, 13);
            this.lblPrioritaSpravce2.TabIndex = 0;
            this.lblPrioritaSpravce2.Text = "Priorita správce II";
            // 
            // lblPrioritaSpravce
            // 
            this.lblPrioritaSpravce.Location = new System.Drawing.Point(497, 74);
            this.lblPrioritaSpravce.Name = "lblPrioritaSpravce";
            this.lblPrioritaSpravce.Size = new System.Drawing.Size(80, 13);
            this.lblPrioritaSpravce.TabIndex = 0;
            this.lblPrioritaSpravce.Text = "Priorita správce";
            // 
            // lblStredisko
            // 
            this.lblStredisko.BackColor = System.Drawing.Color.Yellow;
            this.lblStredisko.Location = new System.Drawing.Point(497, 155);
            this.lblStredisko.Name = "lblStredisko";
            this.lblStredisko.Size = new System.Drawing.Size(52, 13);
            this.lblStredisko.TabIndex = 0;
            this.lblStredisko.Text = "Středisko";
            // 
            // lblKodPriority
            // 
            this.lblKodPriority.BackColor = System.Drawing.Color.Yellow;
            this.lblKodPriority.Location = new System.Drawing.Point(497, 49);
            this.lblKodPriority.Name = "lblKodPriority";
            this.lblKodPriority.Size = new System.Drawing.Size(59, 13);
            this.lblKodPriority.TabIndex = 0;
            this.lblKodPriority.Text = "Kód priority";
            // 
            // lblVykonovaStruktura
            // 
            this.lblVykonovaStruktura.Location = new System.Drawing.Point(14, 99);
            this.lblVykonovaStruktura.Name = "lblVykonovaStruktura";
            this.lblVykonovaStruktura.Size = new System.Drawing.Size(99, 13);
            this.lblVykonovaStruktura.TabIndex = 0;
            this.lblVykonovaStruktura.Tag = "lblVykonovaStruktura";
            this.lblVykonovaStruktura.Text = "Výkonová struktura";
            // 
            // lblIdentcisloSf
            // 
            this.lblIdentcisloSf.Location = new System.Drawing.Point(259, 157);
            this.lblIdentcisloSf.Name = "lblIdentcisloSf";
            this.lblIdentcisloSf.Size = new System.Drawing.Size(76, 13);
            this.lblIdentcisloSf.TabIndex = 0;
            this.lblIdentcisloSf.Text = "Ident. číslo SF";
            // 
            // lblTyp
            // 
            this.lblTyp.Location = new System.Drawing.Point(497, 21);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Size = new System.Drawing.Size(25, 13);
            this.lblTyp.TabIndex = 0;
            this.lblTyp.Text = "Typ";
            // 
            // lblUrovenVydaje
            // 
            this.lblUrovenVydaje.Location = new System.Drawing.Point(14, 74);
            this.lblUrovenVydaje.Name = "lblUrovenVydaje";
            this.lblUrovenVydaje.Size = new System.Drawing.Size(76, 13);
            this.lblUrovenVydaje.TabIndex = 0;
            this.lblUrovenVydaje.Text = "Úroveň výdaje";
            // 
            // txtIdentCisloEds
            // 
            this.txtIdentCisloEds.BackColor = System.Drawing.SystemColors.Info;
            this.txtIdentCisloEds.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Bez;
            this.txtIdentCisloEds.Location = new System.Drawing.Point(123, 154);
            this.txtIdentCisloEds.Name = "txtIdentCisloEds";
            this.txtIdentCisloEds.NenastavovatNahodnouHodnotu = false;
            this.txtIdentCisloEds.ObjektVyplneneHodnoty = null;
            this.txtIdentCisloEds.OddelovacTisicu = " ";
            this.txtIdentCisloEds.Size = new System.Drawing.Size(118, 20);
            this.txtIdentCisloEds.TabIndex = 5;
            this.txtIdentCisloEds.Tag = "lblIdentCisloEds";
            this.txtIdentCisloEds.Zvyraznit = true;
            // 
            // txtIdentCisloSf
            // 
            this.txtIdentCisloSf.BackColor = System.Drawing.SystemColors.Info;
            this.txtIdentCisloSf.Enabled = false;
            this.txtIdentCisloSf.ForeColor = System.Drawing.Color.Green;
            this.txtIdentCisloSf.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Bez;
            this.txtIdentCisloSf.Location = new System.Drawing.Point(341, 154);
            this.txtIdentCisloSf.Name = "txtIdentCisloSf";
            this.txtIdentCisloSf.NenastavovatNahodnouHodnotu = false;
            this.txtIdentCisloSf.ObjektVyplneneHodnoty = null;
            this.txtIdentCisloSf.OddelovacTisicu = " ";
            this.txtIdentCisloSf.Size = new System.Drawing.Size(128, 20);
            this.txtIdentCisloSf.TabIndex = 6;
            this.txtIdentCisloSf.Tag = "lblIdentcisloSf";
            // 
            // txtPrioritaSpravce
            // 
            this.txtPrioritaSpravce.BackColor = System.Drawing.SystemColors.Info;
            this.txtPrioritaSpravce.Enabled = false;
            this.txtPrioritaSpravce.ForeColor = System.Drawing.Color.Green;
            this.txtPrioritaSpravce.Location = new System.Drawing.Point(642, 72);
            this.txtPrioritaSpravce.MaxLength = 10;
            this.txtPrioritaSpravce.Name = "txtPrioritaSpravce";
            this.txtPrioritaSpravce.NenastavovatNahodnouHodnotu = false;
            this.txtPrioritaSpravce.ObjektVyplneneHodnoty = null;
            this.txtPrioritaSpravce.Size = new System.Drawing.Size(316, 20);
            this.txtPrioritaSpravce.TabIndex = 10;
            this.txtPrioritaSpravce.Tag = "lblPrioritaSpravce";
            // 
            // txtCisloZadosti
            // 
            this.txtCisloZadosti.BackColor = System.Drawing.SystemColors.Info;
            this.txtCisloZadosti.Enabled = false;
            this.txtCisloZadosti.ForeColor = System.Drawing.Color.Green;
            this.txtCisloZadosti.Location = new System.Drawing.Point(123, 126);
            this.txtCisloZadosti.MaxLength = 10;
            this.txtCisloZadosti.Name = "txtCisloZadosti";
            this.txtCisloZadosti.NenastavovatNahodnouHodnotu = false;
            this.txtCisloZadosti.ObjektVyplneneHodnoty = null;
            this.txtCisloZadosti.Size = new System.Drawing.Size(346, 20);
            this.txtCisloZadosti.TabIndex = 4;
            this.txtCisloZadosti.Tag = "lblCisloZadosti";
            this.txtCisloZadosti.Zvyraznit = true;
            // 
            // lblKapitola
            // 
            this.lblKapitola.Location = new System.Drawing.Point(14, 21);
            this.lblKapitola.Name = "lblKapitola";
            this.lblKapitola.Size = new System.Drawing.Size(45, 13);
            this.lblKapitola.TabIndex = 0;
            this.lblKapitola.Text = "Kapitola";
            // 
            // lblCisloZadosti
            // 
            this.lblCisloZadosti.Location = new System.Drawing.Point(14, 128);
            this.lblCisloZadosti.Name = "lblCisloZadosti";
            this.lblCisloZadosti.Size = new System.Drawing.Size(67, 13);
            this.lblCisloZadosti.TabIndex = 0;
            this.lblCisloZadosti.Tag = "";
            this.lblCisloZadosti.Text = "Číslo žádosti";
            // 
            // lblDotacniTitul
            // 
            this.lblDotacniTitul.Location = new System.Drawing.Point(14, 48);
            this.lblDotacniTitul.Name = "lblDotacniTitul";
            this.lblDotacniTitul.Size = new System.Drawing.Size(65, 13);
            this.lblDotacniTitul.TabIndex = 0;
            this.lblDotacniTitul.Text = "Dotační titul";
            // 
            // lblIdentCisloEds
            // 
            this.lblIdentCisloEds.Location = new System.Drawing.Point(14, 157);
            this.lblIdentCisloEds.Name = "lblIdentCisloEds";
            this.lblIdentCisloEds.Size = new System.Drawing.Size(85, 13);
            this.lblIdentCisloEds.TabIndex = 0;
            this.lblIdentCisloEds.Text = "Ident. číslo EDS";
            // 
            // lblNazev
            // 
            this.lblNazev.Location = new System.Drawing.Point(14, 213);
            this.lblNazev.Name = "lblNazev";
            this.lblNazev.Size = new System.Drawing.Size(38, 13);
            this.lblNazev.TabIndex = 0;
            this.lblNazev.Text = "Název";
            // 
            // txtNazev
            // 
            this.txtNazev.BackColor = System.Drawing.SystemColors.Info;
            this.txtNazev.Enabled = false;
            this.txtNazev.ForeColor = System.Drawing.Color.Green;
            this.txtNazev.Location = new System.Drawing.Point(123, 210);
            this.txtNazev.MaxLength = 255;
            this.txtNazev.Name = "txtNazev";
            this.txtNazev.NenastavovatNahodnouHodnotu = false;
            this.txtNazev.ObjektVyplneneHodnoty = null;
            this.txtNazev.Size = new System.Drawing.Size(835, 20);
            this.txtNazev.TabIndex = 14;
            this.txtNazev.Tag = "lblNazev";
            // 
            // avGroupBox4
            // 
            this.avGroupBox4.Controls.Add(this.txtStat);
            this.avGroupBox4.Controls.Add(this.txtOkres);
            this.avGroupBox4.Controls.Add(this.chbLiniovaStavba);
            this.avGroupBox4.Controls.Add(this.lblDorucovaciPosta);
            this.avGroupBox4.Controls.Add(this.txtDorucovaciPosta);
            this.avGroupBox4.Controls.Add(this.txtUlice);
            this.avGroupBox4.Controls.Add(this.lblCisloEvidencni);
            this.avGroupBox4.Controls.Add(this.txtCisloPopisne);
            this.avGroupBox4.Controls.Add(this.txtCisloEvidencni);
            this.avGroupBox4.Controls.Add(this.lblUlice);
            this.avGroupBox4.Controls.Add(this.lblOkres);
            this.avGroupBox4.Controls.Add(this.txtPsc);
            this.avGroupBox4.Controls.Add(this.txtObec);
            this.avGroupBox4.Controls.Add(this.lblCisloPopisne);
            this.avGroupBox4.Controls.Add(this.txtCisloOrientacni);
            this.avGroupBox4.Controls.Add(this.lblCisloOrientacni);
            this.avGroupBox4.Controls.Add(this.lblPsc);
            this.avGroupBox4.Controls.Add(this.lblObec);
            this.avGroupBox4.Controls.Add(this.lblStat);
            this.avGroupBox4.Location = new System.Drawing.Point(3, 246);
            this.avGroupBox4.Name = "avGroupBox4";
            this.avGroupBox4.Size = new System.Drawing.Size(988, 139);
            this.avGroupBox4.TabIndex = 24;
            this.avGroupBox4.TabStop = false;
            this.avGroupBox4.Text = "Místo realizace projektu";
            // 
            // txtStat
            // 
            this.txtStat.BackColor = System.Drawing.SystemColors.Info;
            this.txtStat.Enabled = false;
            this.txtStat.ForeColor = System.Drawing.Color.Green;
            this.txtStat.Location = new System.Drawing.Point(123, 24);
            this.txtStat.MaxLength = 256;
            this.txtStat.Name = "txtStat";
            this.txtStat.NenastavovatNahodnouHodnotu = false;
            this.txtStat.ObjektVyplneneHodnoty = null;
            this.txtStat.Size = new System.Drawing.Size(346, 20);
            this.txtStat.TabIndex = 26;
            this.txtStat.Tag = "lblStat";
            // 
            // txtOkres
            // 
            this.txtOkres.BackColor = System.Drawing.SystemColors.Info;
            this.txtOkres.Enabled = false;
            this.txtOkres.ForeColor = System.Drawing.Color.Green;
            this.txtOkres.Location = new System.Drawing.Point(123, 54);
            this.txtOkres.MaxLength = 256;
            this.txtOkres.Name = "txtOkres";
            this.txtOkres.NenastavovatNahodnouHodnotu = false;
            this.txtOkres.ObjektVyplneneHodnoty = null;
            this.txtOkres.Size = new System.Drawing.Size(346, 20);
            this.txtOkres.TabIndex = 25;
            this.txtOkres.Tag = "lblOkres";
            // 
            // chbLiniovaStavba
            // 
            this.chbLiniovaStavba.AutoSize = true;
            this.chbLiniovaStavba.BackColor = System.Drawing.Color.Yellow;
            this.chbLiniovaStavba.Enabled = false;
            this.chbLiniovaStavba.GuidProText = null;
            this.chbLiniovaStavba.Location = new System.Drawing.Point(606, 95);
            this.chbLiniovaStavba.Name = "chbLiniovaStavba";
            this.chbLiniovaStavba.Size = new System.Drawing.Size(95, 17);
            this.chbLiniovaStavba.TabIndex = 24;
            this.chbLiniovaStavba.Tag = "Silnice, dálnice, vedení";
            this.chbLiniovaStavba.Text = "Liniová stavba";
            this.chbLiniovaStavba.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbLiniovaStavba.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chbLiniovaStavba.UseVisualStyleBackColor = false;
            // 
            // lblDorucovaciPosta
            // 
            this.lblDorucovaciPosta.BackColor = System.Drawing.Color.Yellow;
            this.lblDorucovaciPosta.Location = new System.Drawing.Point(14, 112);
            this.lblDorucovaciPosta.Name = "lblDorucovaciPosta";
            this.lblDorucovaciPosta.Size = new System.Drawing.Size(93, 13);
            this.lblDorucovaciPosta.TabIndex = 0;
            this.lblDorucovaciPosta.Text = "Doručovací pošta";
            // 
            // txtDorucovaciPosta
            // 
            this.txtDorucovaciPosta.BackColor = System.Drawing.SystemColors.Info;
            this.txtDorucovaciPosta.Enabled = false;
            this.txtDorucovaciPosta.ForeColor = System.Drawing.Color.Green;
            this.txtDorucovaciPosta.Location = new System.Drawing.Point(123, 108);
            this.txtDorucovaciPosta.MaxLength = 256;
            this.txtDorucovaciPosta.Name = "txtDorucovaciPosta";
            this.txtDorucovaciPosta.NenastavovatNahodnouHodnotu = false;
            this.txtDorucovaciPosta.ObjektVyplneneHodnoty = null;
            this.txtDorucovaciPosta.Size = new System.Drawing.Size(346, 20);
            this.txtDorucovaciPosta.TabIndex = 19;
            this.txtDorucovaciPosta.Tag = "lblDorucovaciPosta";
            // 
            // txtUlice
            // 
            this.txtUlice.BackColor = System.Drawing.SystemColors.Info;
            this.txtUlice.Enabled = false;
            this.txtUlice.ForeColor = System.Drawing.Color.Green;
            this.txtUlice.Location = new System.Drawing.Point(606, 24);
            this.txtUlice.MaxLength = 256;
            this.txtUlice.Name = "txtUlice";
            this.txtUlice.NenastavovatNahodnouHodnotu = false;
            this.txtUlice.ObjektVyplneneHodnoty = null;
            this.txtUlice.Size = new System.Drawing.Size(352, 20);
            this.txtUlice.TabIndex = 20;
            this.txtUlice.Tag = "lblUlice";
            // 
            // lblCisloEvidencni
            // 
            this.lblCisloEvidencni.BackColor = System.Drawing.Color.Yellow;
            this.lblCisloEvidencni.Location = new System.Drawing.Point(631, 57);
            this.lblCisloEvidencni.Name = "lblCisloEvidencni";
            this.lblCisloEvidencni.Size = new System.Drawing.Size(25, 13);
            this.lblCisloEvidencni.TabIndex = 0;
            this.lblCisloEvidencni.Text = "č.e.";
            // 
            // txtCisloPopisne
            // 
            this.txtCisloPopisne.BackColor = System.Drawing.SystemColors.Info;
            this.txtCisloPopisne.Enabled = false;
            this.txtCisloPopisne.ForeColor = System.Drawing.Color.Green;
            this.txtCisloPopisne.Location = new System.Drawing.Point(763, 54);
            this.txtCisloPopisne.MaxLength = 4;
            this.txtCisloPopisne.Name = "txtCisloPopisne";
            this.txtCisloPopisne.NenastavovatNahodnouHodnotu = false;
            this.txtCisloPopisne.ObjektVyplneneHodnoty = null;
            this.txtCisloPopisne.Size = new System.Drawing.Size(48, 20);
            this.txtCisloPopisne.TabIndex = 22;
            this.txtCisloPopisne.Tag = "lblCisloPopisne";
            // 
            // txtCisloEvidencni
            // 
            this.txtCisloEvidencni.BackColor = System.Drawing.SystemColors.Info;
            this.txtCisloEvidencni.Enabled = false;
            this.txtCisloEvidencni.ForeColor = System.Drawing.Color.Green;
            this.txtCisloEvidencni.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Bez;
            this.txtCisloEvidencni.Location = new System.Drawing.Point(662, 54);
            this.txtCisloEvidencni.MaxLength = 4;
            this.txtCisloEvidencni.Name = "txtCisloEvidencni";
            this.txtCisloEvidencni.NenastavovatNahodnouHodnotu = false;
            this.txtCisloEvidencni.ObjektVyplneneHodnoty = null;
            this.txtCisloEvidencni.OddelovacTisicu = " ";
            this.txtCisloEvidencni.Size = new System.Drawing.Size(48, 20);
            this.txtCisloEvidencni.TabIndex = 21;
            this.txtCisloEvidencni.Tag = "lblCisloEvidencni";
            // 
            // lblUlice
            // 
            this.lblUlice.Location = new System.Drawing.Point(497, 28);
            this.lblUlice.Name = "lblUlice";
            this.lblUlice.Size = new System.Drawing.Size(31, 13);
            this.lblUlice.TabIndex = 0;
            this.lblUlice.Text = "Ulice";
            // 
            // lblOkres
            // 
            this.lblOkres.BackColor = System.Drawing.Color.Yellow;
            this.lblOkres.Location = new System.Drawing.Point(14, 57);
            this.lblOkres.Name = "lblOkres";
            this.lblOkres.Size = new System.Drawing.Size(35, 13);
            this.lblOkres.TabIndex = 0;
            this.lblOkres.Text = "Okres";
            // 
            // txtPsc
            // 
            this.txtPsc.BackColor = System.Drawing.SystemColors.Info;
            this.txtPsc.Enabled = false;
            this.txtPsc.ForeColor = System.Drawing.Color.Green;
            this.txtPsc.Location = new System.Drawing.Point(123, 80);
            this.txtPsc.MaxLength = 20;
            this.txtPsc.Name = "txtPsc";
            this.txtPsc.NenastavovatNahodnouHodnotu = false;
            this.txtPsc.ObjektVyplneneHodnoty = null;
            this.txtPsc.Size = new System.Drawing.Size(81, 20);
            this.txtPsc.TabIndex = 17;
            this.txtPsc.Tag = "lblPsc";
            // 
            // txtObec
            // 
            this.txtObec.BackColor = System.Drawing.SystemColors.Info;
            this.txtObec.Enabled = false;
            this.txtObec.ForeColor = System.Drawing.Color.Green;
            this.txtObec.Location = new System.Drawing.Point(279, 80);
            this.txtObec.MaxLength = 256;
            this.txtObec.Name = "txtObec";
            this.txtObec.NenastavovatNahodnouHodnotu = false;
            this.txtObec.ObjektVyplneneHodnoty = null;
            this.txtObec.Size = new System.Drawing.Size(190, 20);
            this.txtObec.TabIndex = 18;
            this.txtObec.Tag = "lblObec";
            // 
            // lblCisloPopisne
            // 
            this.lblCisloPopisne.BackColor = System.Drawing.Color.Yellow;
            this.lblCisloPopisne.Location = new System.Drawing.Point(732, 57);
            this.lblCisloPopisne.Name = "lblCisloPopisne";
            this.lblCisloPopisne.Size = new System.Drawing.Size(25, 13);
            this.lblCisloPopisne.TabIndex = 0;
            this.lblCisloPopisne.Text = "č.p.";
            // 
            // txtCisloOrientacni
            // 
            this.txtCisloOrientacni.BackColor = System.Drawing.SystemColors.Info;
            this.txtCisloOrientacni.Enabled = false;
            this.txtCisloOrientacni.ForeColor = System.Drawing.Color.Green;
            this.txtCisloOrientacni.Location = new System.Drawing.Point(871, 54);
            this.txtCisloOrientacni.MaxLength = 4;
            this.txtCisloOrientacni.Name = "txtCisloOrientacni";
            this.txtCisloOrientacni.NenastavovatNahodnouHodnotu = false;
            this.txtCisloOrientacni.ObjektVyplneneHodnoty = null;
            this.txtCisloOrientacni.Size = new System.Drawing.Size(48, 20);
            this.txtCisloOrientacni.TabIndex = 23;
            this.txtCisloOrientacni.Tag = "lblCisloOrientacni";
            // 
            // lblCisloOrientacni
            // 
            this.lblCisloOrientacni.BackColor = System.Drawing.Color.Yellow;
            this.lblCisloOrientacni.Location = new System.Drawing.Point(840, 57);
            this.lblCisloOrientacni.Name = "lblCisloOrientacni";
            this.lblCisloOrientacni.Size = new System.Drawing.Size(25, 13);
            this.lblCisloOrientacni.TabIndex = 0;
            this.lblCisloOrientacni.Text = "č.o.";
            // 
            // lblPsc
            // 
            this.lblPsc.Location = new System.Drawing.Point(14, 84);
            this.lblPsc.Name = "lblPsc";
            this.lblPsc.Size = new System.Drawing.Size(84, 13);
            this.lblPsc.TabIndex = 0;
            this.lblPsc.Text = "PSČ / Postcode";
            // 
            // lblObec
            // 
            this.lblObec.BackColor = System.Drawing.Color.Yellow;
            this.lblObec.Location = new System.Drawing.Point(240, 83);
            this.lblObec.Name = "lblObec";
            this.lblObec.Size = new System.Drawing.Size(33, 13);
            this.lblObec.TabIndex = 0;
            this.lblObec.Text = "Obec";
            // 
            // lblStat
            // 
            this.lblStat.BackColor = System.Drawing.Color.Yellow;
            this.lblStat.Location = new System.Drawing.Point(14, 27);
            this.lblStat.Name = "lblStat";
            this.lblStat.Size = new System.Drawing.Size(26, 13);
            this.lblStat.TabIndex = 0;
            this.lblStat.Text = "Stát";
            // 
            // avGroupBox2
            // 
            this.avGroupBox2.Controls.Add(this.txtMena);
            this.avGroupBox2.Controls.Add(this.txtCiselnikStredisek);
            this.avGroupBox2.Controls.Add(this.txtCilovyRokIndikatoru);
            this.avGroupBox2.Controls.Add(this.txtVychoziRokIndikatru);
            this.avGroupBox2.Controls.Add(this.txtNaZaklade);
            this.avGroupBox2.Controls.Add(this.txtPosledniZmena);
            this.avGroupBox2.Controls.Add(this.txtVypracovano);
            this.avGroupBox2.Controls.Add(this.txtKsd);
            this.avGroupBox2.Controls.Add(this.txtParagrafOdvetvovehoTrideni);
            this.avGroupBox2.Controls.Add(this.txtFormaPoskytnuteDotace);
            this.avGroupBox2.Controls.Add(this.txtPoslednirokFinancovani);
            this.avGroupBox2.Controls.Add(this.txtPrvniRokFinancovani);
            this.avGroupBox2.Controls.Add(this.lblPoslednirokFinancovani);
            this.avGroupBox2.Controls.Add(this.lblPrvniRokfinancovani);
            this.avGroupBox2.Controls.Add(this.panDotace);
            this.avGroupBox2.Controls.Add(this.panZobrazeniBilance);
            this.avGroupBox2.Controls.Add(this.lblMena);
            this.avGroupBox2.Controls.Add(this.txtDoAplikaceVlozil);
            this.avGroupBox2.Controls.Add(this.lblZobrazeniBilance);
            this.avGroupBox2.Controls.Add(this.lblCiselnikStredisek);
            this.avGroupBox2.Controls.Add(this.lblCilovyRokIndikatoru);
            this.avGroupBox2.Controls.Add(this.lblVychoziRokIndikatoru);
            this.avGroupBox2.Controls.Add(this.lblKsd);
            this.avGroupBox2.Controls.Add(this.lblDotace);
            this.avGroupBox2.Controls.Add(this.lblNazZaklade);
            this.avGroupBox2.Controls.Add(this.lblDoAplikaceZalozil);
            this.avGroupBox2.Controls.Add(this.lblPosledniZmena);
            this.avGroupBox2.Controls.Add(this.lblVypracovano);
            this.avGroupBox2.Controls.Add(this.lblParagrafOdvetvovehoTrideni);
            this.avGroupBox2.Controls.Add(this.lblFormaPoskytnutiDotace);
            this.avGroupBox2.Location = new System.Drawing.Point(3, 391);
            this.avGroupBox2.Name = "avGroupBox2";
            this.avGroupBox2.Size = new System.Drawing.Size(988, 181);
            this.avGroupBox2.TabIndex = 25;
            this.avGroupBox2.TabStop = false;
            this.avGroupBox2.Text = "Doplňující informace";
            // 
            // txtMena
            // 
            this.txtMena.BackColor = System.Drawing.SystemColors.Info;
            this.txtMena.Enabled = false;
            this.txtMena.ForeColor = System.Drawing.Color.Green;
            this.txtMena.Location = new System.Drawing.Point(642, 76);
            this.txtMena.MaxLength = 10;
            this.txtMena.Name = "txtMena";
            this.txtMena.NenastavovatNahodnouHodnotu = false;
            this.txtMena.ObjektVyplneneHodnoty = null;
            this.txtMena.Size = new System.Drawing.Size(316, 20);
            this.txtMena.TabIndex = 178;
            this.txtMena.Tag = "lblMena";
            // 
            // txtCiselnikStredisek
            // 
            this.txtCiselnikStredisek.BackColor = System.Drawing.SystemColors.Info;
            this.txtCiselnikStredisek.Enabled = false;
            this.txtCiselnikStredisek.ForeColor = System.Drawing.Color.Green;
            this.txtCiselnikStredisek.Location = new System.Drawing.Point(642, 50);
            this.txtCiselnikStredisek.MaxLength = 10;
            this.txtCiselnikStredisek.Name = "txtCiselnikStredisek";
            this.txtCiselnikStredisek.NenastavovatNahodnouHodnotu = false;
            this.txtCiselnikStredisek.ObjektVyplneneHodnoty = null;
            this.txtCiselnikStredisek.Size = new System.Drawing.Size(315, 20);
            this.txtCiselnikStredisek.TabIndex = 177;
            this.txtCiselnikStredisek.Tag = "lblCiselnikStredisek";
            // 
            // txtCilovyRokIndikatoru
            // 
            this.txtCilovyRokIndikatoru.BackColor = System.Drawing.SystemColors.Info;
            this.txtCilovyRokIndikatoru.Enabled = false;
            this.txtCilovyRokIndikatoru.ForeColor = System.Drawing.Color.Green;
            this.txtCilovyRokIndikatoru.Location = new System.Drawing.Point(854, 24);
            this.txtCilovyRokIndikatoru.Name = "txtCilovyRokIndikatoru";
            this.txtCilovyRokIndikatoru.NenastavovatNahodnouHodnotu = false;
            this.txtCilovyRokIndikatoru.ObjektVyplneneHodnoty = null;
            this.txtCilovyRokIndikatoru.Size = new System.Drawing.Size(103, 20);
            this.txtCilovyRokIndikatoru.TabIndex = 176;
            this.txtCilovyRokIndikatoru.Tag = "lblCilovyRokIndikatoru";
            // 
            // txtVychoziRokIndikatru
            // 
            this.txtVychoziRokIndikatru.BackColor = System.Drawing.SystemColors.Info;
            this.txtVychoziRokIndikatru.Enabled = false;
            this.txtVychoziRokIndikatru.ForeColor = System.Drawing.Color.Green;
            this.txtVychoziRokIndikatru.Location = new System.Drawing.Point(642, 24);
            this.txtVychoziRokIndikatru.Name = "txtVychoziRokIndikatru";
            this.txtVychoziRokIndikatru.NenastavovatNahodnouHodnotu = false;
            this.txtVychoziRokIndikatru.ObjektVyplneneHodnoty = null;
            this.txtVychoziRokIndikatru.Size = new System.Drawing.Size(100, 20);
            this.txtVychoziRokIndikatru.TabIndex = 175;
            this.txtVychoziRokIndikatru.Tag = "lblVychoziRokIndikatoru";
            // 
            // txtNaZaklade
            // 
            this.txtNaZaklade.BackColor = System.Drawing.SystemColors.Info;
            this.txtNaZaklade.Enabled = false;
            this.txtNaZaklade.ForeColor = System.Drawing.Color.Green;
            this.txtNaZaklade.Location = new System.Drawing.Point(366, 98);
            this.txtNaZaklade.Name = "txtNaZaklade";
            this.txtNaZaklade.NenastavovatNahodnouHodnotu = false;
            this.txtNaZaklade.ObjektVyplneneHodnoty = null;
            this.txtNaZaklade.Size = new System.Drawing.Size(103, 20);
            this.txtNaZaklade.TabIndex = 174;
            this.txtNaZaklade.Tag = "lblNazZaklade";
            // 
            // txtPosledniZmena
            // 
            this.txtPosledniZmena.BackColor = System.Drawing.SystemColors.Info;
            this.txtPosledniZmena.Enabled = false;
            this.txtPosledniZmena.ForeColor = System.Drawing.Color.Green;
            this.txtPosledniZmena.Location = new System.Drawing.Point(366, 73);
            this.txtPosledniZmena.Name = "txtPosledniZmena";
            this.txtPosledniZmena.NenastavovatNahodnouHodnotu = false;
            this.txtPosledniZmena.ObjektVyplneneHodnoty = null;
            this.txtPosledniZmena.Size = new System.Drawing.Size(103, 20);
            this.txtPosledniZmena.TabIndex = 173;
            this.txtPosledniZmena.Tag = "lblPosledniZmena";
            // 
            // txtVypracovano
            // 
            this.txtVypracovano.BackColor = System.Drawing.SystemColors.Info;
            this.txtVypracovano.Enabled = false;
            this.txtVypracovano.ForeColor = System.Drawing.Color.Green;
            this.txtVypracovano.Location = new System.Drawing.Point(153, 73);
            this.txtVypracovano.Name = "txtVypracovano";
            this.txtVypracovano.NenastavovatNahodnouHodnotu = false;
            this.txtVypracovano.ObjektVyplneneHodnoty = null;
            this.txtVypracovano.Size = new System.Drawing.Size(103, 20);
            this.txtVypracovano.TabIndex = 172;
            this.txtVypracovano.Tag = "lblVypracovano";
            // 
            // txtKsd
            // 
            this.txtKsd.BackColor = System.Drawing.SystemColors.Info;
            this.txtKsd.Enabled = false;
            this.txtKsd.ForeColor = System.Drawing.Color.Green;
            this.txtKsd.Location = new System.Drawing.Point(153, 125);
            this.txtKsd.MaxLength = 10;
            this.txtKsd.Name = "txtKsd";
            this.txtKsd.NenastavovatNahodnouHodnotu = false;
            this.txtKsd.ObjektVyplneneHodnoty = null;
            this.txtKsd.Size = new System.Drawing.Size(316, 20);
            this.txtKsd.TabIndex = 171;
            this.txtKsd.Tag = "lblKsd";
            // 
            // txtParagrafOdvetvovehoTrideni
            // 
            this.txtParagrafOdvetvovehoTrideni.BackColor = System.Drawing.SystemColors.Info;
            this.txtParagrafOdvetvovehoTrideni.Enabled = false;
            this.txtParagrafOdvetvovehoTrideni.ForeColor = System.Drawing.Color.Green;
            this.txtParagrafOdvetvovehoTrideni.Location = new System.Drawing.Point(153, 50);
            this.txtParagrafOdvetvovehoTrideni.MaxLength = 10;
            this.txtParagrafOdvetvovehoTrideni.Name = "txtParagrafOdvetvovehoTrideni";
            this.txtParagrafOdvetvovehoTrideni.NenastavovatNahodnouHodnotu = false;
            this.txtParagrafOdvetvovehoTrideni.ObjektVyplneneHodnoty = null;
            this.txtParagrafOdvetvovehoTrideni.Size = new System.Drawing.Size(316, 20);
            this.txtParagrafOdvetvovehoTrideni.TabIndex = 170;
            this.txtParagrafOdvetvovehoTrideni.Tag = "lblParagrafOdvetvovehoTrideni";
            // 
            // txtFormaPoskytnuteDotace
            // 
            this.txtFormaPoskytnuteDotace.BackColor = System.Drawing.SystemColors.Info;
            this.txtFormaPoskytnuteDotace.Enabled = false;
            this.txtFormaPoskytnuteDotace.ForeColor = System.Drawing.Color.Green;
            this.txtFormaPoskytnuteDotace.Location = new System.Drawing.Point(153, 24);
            this.txtFormaPoskytnuteDotace.MaxLength = 10;
            this.txtFormaPoskytnuteDotace.Name = "txtFormaPoskytnuteDotace";
            this.txtFormaPoskytnuteDotace.NenastavovatNahodnouHodnotu = false;
            this.txtFormaPoskytnuteDotace.ObjektVyplneneHodnoty = null;
            this.txtFormaPoskytnuteDotace.Size = new System.Drawing.Size(316, 20);
            this.txtFormaPoskytnuteDotace.TabIndex = 169;
            this.txtFormaPoskytnuteDotace.Tag = "lblFormaPoskytnutiDotace";
            // 
            // txtPoslednirokFinancovani
            // 
            this.txtPoslednirokFinancovani.BackColor = System.Drawing.SystemColors.Info;
            this.txtPoslednirokFinancovani.Enabled = false;
            this.txtPoslednirokFinancovani.ForeColor = System.Drawing.Color.Green;
            this.txtPoslednirokFinancovani.Location = new System.Drawing.Point(642, 125);
            this.txtPoslednirokFinancovani.Name = "txtPoslednirokFinancovani";
            this.txtPoslednirokFinancovani.NenastavovatNahodnouHodnotu = false;
            this.txtPoslednirokFinancovani.ObjektVyplneneHodnoty = null;
            this.txtPoslednirokFinancovani.Size = new System.Drawing.Size(100, 20);
            this.txtPoslednirokFinancovani.TabIndex = 168;
            this.txtPoslednirokFinancovani.Tag = "lblPoslednirokFinancovani";
            // 
            // txtPrvniRokFinancovani
            // 
            this.txtPrvniRokFinancovani.BackColor = System.Drawing.SystemColors.Info;
            this.txtPrvniRokFinancovani.Enabled = false;
            this.txtPrvniRokFinancovani.ForeColor = System.Drawing.Color.Green;
            this.txtPrvniRokFinancovani.Location = new System.Drawing.Point(642, 99);
            this.txtPrvniRokFinancovani.Name = "txtPrvniRokFinancovani";
            this.txtPrvniRokFinancovani.NenastavovatNahodnouHodnotu = false;
            this.txtPrvniRokFinancovani.ObjektVyplneneHodnoty = null;
            this.txtPrvniRokFinancovani.Size = new System.Drawing.Size(100, 20);
            this.txtPrvniRokFinancovani.TabIndex = 167;
            this.txtPrvniRokFinancovani.Tag = "lblPrvniRokfinancovani";
            // 
            // lblPoslednirokFinancovani
            // 
            this.lblPoslednirokFinancovani.BackColor = System.Drawing.Color.Yellow;
            this.lblPoslednirokFinancovani.Location = new System.Drawing.Point(497, 128);
            this.lblPoslednirokFinancovani.Name = "lblPoslednirokFinancovani";
            this.lblPoslednirokFinancovani.Size = new System.Drawing.Size(127, 13);
            this.lblPoslednirokFinancovani.TabIndex = 166;
            this.lblPoslednirokFinancovani.Text = "Poslední rok financování";
            // 
            // lblPrvniRokfinancovani
            // 
            this.lblPrvniRokfinancovani.BackColor = System.Drawing.Color.Yellow;
            this.lblPrvniRokfinancovani.Location = new System.Drawing.Point(497, 104);
            this.lblPrvniRokfinancovani.Name = "lblPrvniRokfinancovani";
            this.lblPrvniRokfinancovani.Size = new System.Drawing.Size(111, 13);
            this.lblPrvniRokfinancovani.TabIndex = 165;
            this.lblPrvniRokfinancovani.Text = "První rok financování";
            // 
            // panDotace
            // 
            this.panDotace.Controls.Add(this.rbtDotacesystemova);
            this.panDotace.Controls.Add(this.rbtDotaceIndividualni);
            this.panDotace.Location = new System.Drawing.Point(153, 153);
            this.panDotace.Name = "panDotace";
            this.panDotace.Size = new System.Drawing.Size(316, 22);
            this.panDotace.TabIndex = 163;
            this.panDotace.Tag = "lblDotace";
            // 
            // rbtDotacesystemova
            // 
            this.rbtDotacesystemova.AutoSize = true;
            this.rbtDotacesystemova.Enabled = false;
            this.rbtDotacesystemova.Location = new System.Drawing.Point(103, 4);
            this.rbtDotacesystemova.Name = "rbtDotacesystemova";
            this.rbtDotacesystemova.Size = new System.Drawing.Size(75, 17);
            this.rbtDotacesystemova.TabIndex = 33;
            this.rbtDotacesystemova.Text = "systémová";
            this.rbtDotacesystemova.UseVisualStyleBackColor = true;
            // 
            // rbtDotaceIndividualni
            // 
            this.rbtDotaceIndividualni.AutoSize = true;
            this.rbtDotaceIndividualni.Enabled = false;
            this.rbtDotaceIndividualni.Location = new System.Drawing.Point(0, 4);
            this.rbtDotaceIndividualni.Name = "rbtDotaceIndividualni";
            this.rbtDotaceIndividualni.Size = new System.Drawing.Size(79, 17);
            this.rbtDotaceIndividualni.TabIndex = 32;
            this.rbtDotaceIndividualni.Text = "individuální";
            this.rbtDotaceIndividualni.UseVisualStyleBackColor = true;
            // 
            // panZobrazeniBilance
            // 
            this.panZobrazeniBilance.Controls.Add(this.rbtZobrazeniVKorunach);
            this.panZobrazeniBilance.Controls.Add(this.rbtZobrazeniVMilionech);
            this.panZobrazeniBilance.Location = new System.Drawing.Point(642, 153);
            this.panZobrazeniBilance.Name = "panZobrazeniBilance";
            this.panZobrazeniBilance.Size = new System.Drawing.Size(315, 22);
            this.panZobrazeniBilance.TabIndex = 162;
            this.panZobrazeniBilance.Tag = "lblZobrazeniBilance";
            // 
            // rbtZobrazeniVKorunach
            // 
            this.rbtZobrazeniVKorunach.AutoSize = true;
            this.rbtZobrazeniVKorunach.Enabled = false;
            this.rbtZobrazeniVKorunach.Location = new System.Drawing.Point(106, 4);
            this.rbtZobrazeniVKorunach.Name = "rbtZobrazeniVKorunach";
            this.rbtZobrazeniVKorunach.Size = new System.Drawing.Size(80, 17);
            this.rbtZobrazeniVKorunach.TabIndex = 43;
            this.rbtZobrazeniVKorunach.TabStop = true;
            this.rbtZobrazeniVKorunach.Text = "v Korunách";
            this.rbtZobrazeniVKorunach.UseVisualStyleBackColor = true;
            // 
            // rbtZobrazeniVMilionech
            // 
            this.rbtZobrazeniVMilionech.AutoSize = true;
            this.rbtZobrazeniVMilionech.Enabled = false;
            this.rbtZobrazeniVMilionech.Location = new System.Drawing.Point(-1, 4);
            this.rbtZobrazeniVMilionech.Name = "rbtZobrazeniVMilionech";
            this.rbtZobrazeniVMilionech.Size = new System.Drawing.Size(78, 17);
            this.rbtZobrazeniVMilionech.TabIndex = 42;
            this.rbtZobrazeniVMilionech.TabStop = true;
            this.rbtZobrazeniVMilionech.Text = "v milionech";
            this.rbtZobrazeniVMilionech.UseVisualStyleBackColor = true;
            // 
            // lblMena
            // 
            this.lblMena.BackColor = System.Drawing.Color.Yellow;
            this.lblMena.Location = new System.Drawing.Point(497, 80);
            this.lblMena.Name = "lblMena";
            this.lblMena.Size = new System.Drawing.Size(34, 13);
            this.lblMena.TabIndex = 0;
            this.lblMena.Text = "Měna";
            // 
            // txtDoAplikaceVlozil
            // 
            this.txtDoAplikaceVlozil.BackColor = System.Drawing.SystemColors.Info;
            this.txtDoAplikaceVlozil.Enabled = false;
            this.txtDoAplikaceVlozil.ForeColor = System.Drawing.Color.Green;
            this.txtDoAplikaceVlozil.Location = new System.Drawing.Point(153, 98);
            this.txtDoAplikaceVlozil.Name = "txtDoAplikaceVlozil";
            this.txtDoAplikaceVlozil.NenastavovatNahodnouHodnotu = false;
            this.txtDoAplikaceVlozil.ObjektVyplneneHodnoty = null;
            this.txtDoAplikaceVlozil.Size = new System.Drawing.Size(103, 20);
            this.txtDoAplikaceVlozil.TabIndex = 29;
            this.txtDoAplikaceVlozil.Tag = "lblDoAplikaceZalozil";
            // 
            // lblZobrazeniBilance
            // 
            this.lblZobrazeniBilance.BackColor = System.Drawing.Color.Yellow;
            this.lblZobrazeniBilance.Location = new System.Drawing.Point(497, 157);
            this.lblZobrazeniBilance.Name = "lblZobrazeniBilance";
            this.lblZobrazeniBilance.Size = new System.Drawing.Size(93, 13);
            this.lblZobrazeniBilance.TabIndex = 0;
            this.lblZobrazeniBilance.Text = "Zobrazení bilance";
            // 
            // lblCiselnikStredisek
            // 
            this.lblCiselnikStredisek.BackColor = System.Drawing.Color.Yellow;
            this.lblCiselnikStredisek.Location = new System.Drawing.Point(497, 55);
            this.lblCiselnikStredisek.Name = "lblCiselnikStredisek";
            this.lblCiselnikStredisek.Size = new System.Drawing.Size(93, 13);
            this.lblCiselnikStredisek.TabIndex = 0;
            this.lblCiselnikStredisek.Text = "Číselník středisek";
            // 
            // lblCilovyRokIndikatoru
            // 
            this.lblCilovyRokIndikatoru.BackColor = System.Drawing.Color.Yellow;
            this.lblCilovyRokIndikatoru.Location = new System.Drawing.Point(744, 27);
            this.lblCilovyRokIndikatoru.Name = "lblCilovyRokIndikatoru";
            this.lblCilovyRokIndikatoru.Size = new System.Drawing.Size(104, 13);
            this.lblCilovyRokIndikatoru.TabIndex = 0;
            this.lblCilovyRokIndikatoru.Text = "Cílový rok indikátoru";
            // 
            // lblVychoziRokIndikatoru
            // 
            this.lblVychoziRokIndikatoru.BackColor = System.Drawing.Color.Yellow;
            this.lblVychoziRokIndikatoru.Location = new System.Drawing.Point(497, 29);
            this.lblVychoziRokIndikatoru.Name = "lblVychoziRokIndikatoru";
            this.lblVychoziRokIndikatoru.Size = new System.Drawing.Size(108, 13);
            this.lblVychoziRokIndikatoru.TabIndex = 0;
            this.lblVychoziRokIndikatoru.Text = "Výchoí rok indikátoru";
            // 
            // lblKsd
            // 
            this.lblKsd.BackColor = System.Drawing.Color.Yellow;
            this.lblKsd.Location = new System.Drawing.Point(14, 128);
            this.lblKsd.Name = "lblKsd";
            this.lblKsd.Size = new System.Drawing.Size(29, 13);
            this.lblKsd.TabIndex = 0;
            this.lblKsd.Text = "KSD";
            // 
            // lblDotace
            // 
            this.lblDotace.BackColor = System.Drawing.Color.Yellow;
            this.lblDotace.Location = new System.Drawing.Point(14, 157);
            this.lblDotace.Name = "lblDotace";
            this.lblDotace.Size = new System.Drawing.Size(42, 13);
            this.lblDotace.TabIndex = 0;
            this.lblDotace.Text = "Dotace";
            // 
            // lblNazZaklade
            // 
            this.lblNazZaklade.Location = new System.Drawing.Point(275, 104);
            this.lblNazZaklade.Name = "lblNazZaklade";
            this.lblNazZaklade.Size = new System.Drawing.Size(61, 13);
            this.lblNazZaklade.TabIndex = 0;
            this.lblNazZaklade.Text = "Na základě";
            // 
            // lblDoAplikaceZalozil
            // 
            this.lblDoAplikaceZalozil.Location = new System.Drawing.Point(14, 104);
            this.lblDoAplikaceZalozil.Name = "lblDoAplikaceZalozil";
            this.lblDoAplikaceZalozil.Size = new System.Drawing.Size(101, 13);
            this.lblDoAplikaceZalozil.TabIndex = 0;
            this.lblDoAplikaceZalozil.Text = "Do applikace založil";
            // 
            // lblPosledniZmena
            // 
            this.lblPosledniZmena.Location = new System.Drawing.Point(275, 80);
            this.lblPosledniZmena.Name = "lblPosledniZmena";
            this.lblPosledniZmena.Size = new System.Drawing.Size(83, 13);
            this.lblPosledniZmena.TabIndex = 0;
            this.lblPosledniZmena.Text = "Poslední změna";
            // 
            // lblVypracovano
            // 
            this.lblVypracovano.Location = new System.Drawing.Point(14, 80);
            this.lblVypracovano.Name = "lblVypracovano";
            this.lblVypracovano.Size = new System.Drawing.Size(70, 13);
            this.lblVypracovano.TabIndex = 0;
            this.lblVypracovano.Text = "Vypracováno";
            // 
            // lblParagrafOdvetvovehoTrideni
            // 
            this.lblParagrafOdvetvovehoTrideni.BackColor = System.Drawing.Color.Yellow;
            this.lblParagrafOdvetvovehoTrideni.Location = new System.Drawing.Point(14, 54);
            this.lblParagrafOdvetvovehoTrideni.Name = "lblParagrafOdvetvovehoTrideni";
            this.lblParagrafOdvetvovehoTrideni.Size = new System.Drawing.Size(140, 13);
            this.lblParagrafOdvetvovehoTrideni.TabIndex = 0;
            this.lblParagrafOdvetvovehoTrideni.Text = "Parag. odvětvového třídění";
            // 
            // lblFormaPoskytnutiDotace
            // 
            this.lblFormaPoskytnutiDotace.Location = new System.Drawing.Point(14, 27);
            this.lblFormaPoskytnutiDotace.Name = "lblFormaPoskytnutiDotace";
            this.lblFormaPoskytnutiDotace.Size = new System.Drawing.Size(125, 13);
            this.lblFormaPoskytnutiDotace.TabIndex = 0;
            this.lblFormaPoskytnutiDotace.Text = "Forma poskytnutí dotace";
            // 
            // ZakladniInfoPanel
            // 
            this.Controls.Add(this.avGroupBox2);
            this.Controls.Add(this.avGroupBox4);
            this.Controls.Add(this.avGroupBox1);
            this.Name = "ZakladniInfoPanel";
            this.Size = new System.Drawing.Size(994, 576);
            this.avGroupBox1.ResumeLayout(false);
            this.avGroupBox1.PerformLayout();
            this.avGroupBox4.ResumeLayout(false);
            this.avGroupBox4.PerformLayout();
            this.avGroupBox2.ResumeLayout(false);
            this.avGroupBox2.PerformLayout();
            this.panDotace.ResumeLayout(false);
            this.panDotace.PerformLayout();
            this.panZobrazeniBilance.ResumeLayout(false);
            this.panZobrazeniBilance.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CYVETO.WinControls.Basic.AvGroupBox avGroupBox1;
        private CYVETO.EDS.Base.IsTextBox txtVykonovaStruktura;
        private CYVETO.EDS.Base.IsTextBox txtRok;
        private CYVETO.EDS.Base.IsLabel lblRok;
        private CYVETO.EDS.Base.IsLabel lblUcelovyPrevodProstredku;
        protected CYVETO.EDS.Base.IsTextBox txtPrioritaSpravce2;
        private CYVETO.EDS.Base.IsLabel lblPrioritaSpravce2;
        private CYVETO.EDS.Base.IsLabel lblPrioritaSpravce;
        private CYVETO.EDS.Base.IsLabel lblStredisko;
        private CYVETO.EDS.Base.IsLabel lblKodPriority;
        private CYVETO.EDS.Base.IsLabel lblVykonovaStruktura;
        private CYVETO.EDS.Base.IsLabel lblIdentcisloSf;
        private CYVETO.EDS.Base.IsLabel lblTyp;
        private CYVETO.EDS.Base.IsLabel lblUrovenVydaje;
        private CYVETO.EDS.Base.txtEvidencniCisloEDS txtIdentCisloEds;
        private CYVETO.WinControls.Basic.AvTextBoxMask txtIdentCisloSf;
        protected CYVETO.EDS.Base.IsTextBox txtPrioritaSpravce;
        private CYVETO.EDS.Base.IsTextBox txtCisloZadosti;
        private CYVETO.EDS.Base.IsLabel lblKapitola;
        private CYVETO.EDS.Base.IsLabel lblCisloZadosti;
        private CYVETO.EDS.Base.IsLabel lblDotacniTitul;
        private CYVETO.EDS.Base.IsLabel lblIdentCisloEds;
        private CYVETO.EDS.Base.IsLabel lblNazev;
        private CYVETO.EDS.Base.IsTextBox txtNazev;
        private CYVETO.EDS.Base.IsTextBox txtKapitola;
        private CYVETO.EDS.Base.IsTextBox txtDotacniTitul;
        private CYVETO.EDS.Base.IsTextBox txtUrovenVydaje;
        protected CYVETO.EDS.Base.IsTextBox txtKodPriority;
        protected CYVETO.EDS.Base.IsTextBox txtStredisko;
        protected CYVETO.EDS.Base.IsTextBox txtUcelovyPrevodProstredku;
        protected CYVETO.EDS.Base.IsTextBox txtTyp;
        private CYVETO.WinControls.Basic.AvGroupBox avGroupBox4;
        private CYVETO.WinControls.Basic.AvCheckBox chbLiniovaStavba;
        private CYVETO.EDS.Base.IsLabel lblDorucovaciPosta;
        private CYVETO.EDS.Base.IsTextBox txtDorucovaciPosta;
        protected CYVETO.EDS.Base.IsTextBox txtUlice;
        private CYVETO.EDS.Base.IsLabel lblCisloEvidencni;
        protected CYVETO.EDS.Base.IsTextBox txtCisloPopisne;
        protected CYVETO.EDS.Base.IsTextBoxMask txtCisloEvidencni;
        private CYVETO.EDS.Base.IsLabel lblUlice;
        private CYVETO.EDS.Base.IsLabel lblOkres;
        protected CYVETO.EDS.Base.IsTextBox txtPsc;
        protected CYVETO.EDS.Base.IsTextBox txtObec;
        private CYVETO.EDS.Base.IsLabel lblCisloPopisne;
        protected CYVETO.EDS.Base.IsTextBox txtCisloOrientacni;
        private CYVETO.EDS.Base.IsLabel lblCisloOrientacni;
        private CYVETO.EDS.Base.IsLabel lblPsc;
        private CYVETO.EDS.Base.IsLabel lblObec;
        private CYVETO.EDS.Base.IsLabel lblStat;
        private CYVETO.EDS.Base.IsTextBox txtStat;
        private CYVETO.EDS.Base.IsTextBox txtOkres;
        private CYVETO.WinControls.Basic.AvGroupBox avGroupBox2;
        private CYVETO.EDS.Base.IsTextBox txtPoslednirokFinancovani;
        private CYVETO.EDS.Base.IsTextBox txtPrvniRokFinancovani;
        private CYVETO.EDS.Base.IsLabel lblPoslednirokFinancovani;
        private CYVETO.EDS.Base.IsLabel lblPrvniRokfinancovani;
        private System.Windows.Forms.Panel panDotace;
        private CYVETO.WinControls.Basic.AvRadioButton rbtDotacesystemova;
        private CYVETO.WinControls.Basic.AvRadioButton rbtDotaceIndividualni;
        private System.Windows.Forms.Panel panZobrazeniBilance;
        private CYVETO.WinControls.Basic.AvRadioButton rbtZobrazeniVKorunach;
        private CYVETO.WinControls.Basic.AvRadioButton rbtZobrazeniVMilionech;
        private CYVETO.EDS.Base.IsLabel lblMena;
        private CYVETO.EDS.Base.IsTextBox txtDoAplikaceVlozil;
        private CYVETO.EDS.Base.IsLabel lblZobrazeniBilance;
        private CYVETO.EDS.Base.IsLabel lblCiselnikStredisek;
        private CYVETO.EDS.Base.IsLabel lblCilovyRokIndikatoru;
        private CYVETO.EDS.Base.IsLabel lblVychoziRokIndikatoru;
        private CYVETO.EDS.Base.IsLabel lblKsd;
        private CYVETO.EDS.Base.IsLabel lblDotace;
        private CYVETO.EDS.Base.IsLabel lblNazZaklade;
        private CYVETO.EDS.Base.IsLabel lblDoAplikaceZalozil;
        private CYVETO.EDS.Base.IsLabel lblPosledniZmena;
        private CYVETO.EDS.Base.IsLabel lblVypracovano;
        private CYVETO.EDS.Base.IsLabel lblParagrafOdvetvovehoTrideni;
        private CYVETO.EDS.Base.IsLabel lblFormaPoskytnutiDotace;
        protected CYVETO.EDS.Base.IsTextBox txtMena;
        protected CYVETO.EDS.Base.IsTextBox txtCiselnikStredisek;
        private CYVETO.EDS.Base.IsTextBox txtCilovyRokIndikatoru;
        private CYVETO.EDS.Base.IsTextBox txtVychoziRokIndikatru;
        private CYVETO.EDS.Base.IsTextBox txtNaZaklade;
        private CYVETO.EDS.Base.IsTextBox txtPosledniZmena;
        private CYVETO.EDS.Base.IsTextBox txtVypracovano;
        protected CYVETO.EDS.Base.IsTextBox txtKsd;
        protected CYVETO.EDS.Base.IsTextBox txtParagrafOdvetvovehoTrideni;
        protected CYVETO.EDS.Base.IsTextBox txtFormaPoskytnuteDotace;
    }
}
