namespace CYVETO.EDS.Akce
{
    partial class ProjektPanel
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.avGroupBox1 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.lblUcel = new CYVETO.EDS.Base.IsLabel();
            this.ciselnikUcel = new CYVETO.EDS.Ciselniky.CiselnikKodyUcel();
            this.txtDotacniTitul = new CYVETO.EDS.Base.IsTextBox();
            this.cisKodyTypyProjektuVazba = new CYVETO.EDS.Ciselniky.CiselnikKodyTypyProjektuVazba();
            this.cisStredisko = new CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS();
            this.cisCiselnikStredisek = new CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS();
            this.lblUcelovyPrevodProstredku = new CYVETO.EDS.Base.IsLabel();
            this.cisUcelovyPrevodProstredku = new CYVETO.EDS.Ciselniky.CiselnikKodyKa();
            this.txtPrioritaSpravce2 = new CYVETO.EDS.Base.IsTextBox();
            this.lblPrioritaSpravce2 = new CYVETO.EDS.Base.IsLabel();
            this.lblPrioritaSpravce = new CYVETO.EDS.Base.IsLabel();
            this.lblStredisko = new CYVETO.EDS.Base.IsLabel();
            this.lblKodPriority = new CYVETO.EDS.Base.IsLabel();
            this.cisKodPriority = new CYVETO.EDS.Ciselniky.ciselnikKodyPrioritaProjektu();
            this.lblVykonovaStruktura = new CYVETO.EDS.Base.IsLabel();
            this.lblIdentcisloSf = new CYVETO.EDS.Base.IsLabel();
            this.lblTyp = new CYVETO.EDS.Base.IsLabel();
            this.cisUrovenVydaje = new CYVETO.EDS.Ciselniky.CiselnikKodyFunkceStatuTree();
            this.lblCiselnikStredisek = new CYVETO.EDS.Base.IsLabel();
            this.lblUrovenVydaje = new CYVETO.EDS.Base.IsLabel();
            this.txtIdentCisloEds = new CYVETO.EDS.Base.txtEvidencniCisloEDS();
            this.txtIdentCisloSf = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.txtPrioritaSpravce = new CYVETO.EDS.Base.IsTextBox();
            this.cisVykonovaStruktura = new CYVETO.EDS.Ciselniky.CiselnikKodyCinnost();
            this.cisDotacniTitul = new CYVETO.EDS.Ciselniky.CiselnikKodyFunkceStatu1U();
            this.cisKapitola = new CYVETO.EDS.Ciselniky.CiselnikKodyKa();
            this.txtCisloZadosti = new CYVETO.EDS.Base.IsTextBox();
            this.lblKapitola = new CYVETO.EDS.Base.IsLabel();
            this.lblCisloZadosti = new CYVETO.EDS.Base.IsLabel();
            this.lblDotacniTitul = new CYVETO.EDS.Base.IsLabel();
            this.lblIdentCisloEds = new CYVETO.EDS.Base.IsLabel();
            this.lblNazev = new CYVETO.EDS.Base.IsLabel();
            this.txtNazev = new CYVETO.EDS.Base.IsTextBox();
            this.txtRok = new CYVETO.EDS.Base.IsTextBoxMask();
            this.lblRok = new CYVETO.EDS.Base.IsLabel();
            this.ddlFormaPoskytnutiDotace = new CYVETO.EDS.Ciselniky.DDFormaDotace();
            this.lblFormaPoskytnutiDotace = new CYVETO.EDS.Base.IsLabel();
            this.cisMena = new CYVETO.EDS.Ciselniky.CiselnikMena();
            this.avGroupBox4 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.chbLiniovaStavba = new CYVETO.WinControls.Basic.AvCheckBox();
            this.lblDorucovaciPosta = new CYVETO.EDS.Base.IsLabel();
            this.txtDorucovaciPosta = new CYVETO.EDS.Base.IsTextBox();
            this.txtUlice = new CYVETO.EDS.Base.IsTextBox();
            this.lblCisloEvidencni = new CYVETO.EDS.Base.IsLabel();
            this.txtCisloPopisne = new CYVETO.EDS.Base.IsTextBoxMask();
            this.txtCisloEvidencni = new CYVETO.EDS.Base.IsTextBoxMask();
            this.lblUlice = new CYVETO.EDS.Base.IsLabel();
            this.lblOkres = new CYVETO.EDS.Base.IsLabel();
            this.cisOkres = new CYVETO.EDS.Ciselniky.CiselnikKodyUzemiTree();
            this.ciselnikPsc = new CYVETO.EDS.Ciselniky.ciselnikPSC();
            this.txtObec = new CYVETO.EDS.Base.IsTextBox();
            this.lblCisloPopisne = new CYVETO.EDS.Base.IsLabel();
            this.txtCisloOrientacni = new CYVETO.EDS.Base.IsTextBoxMask();
            this.lblCisloOrientacni = new CYVETO.EDS.Base.IsLabel();
            this.lblPsc = new CYVETO.EDS.Base.IsLabel();
            this.lblObec = new CYVETO.EDS.Base.IsLabel();
            this.cisStat = new CYVETO.EDS.Ciselniky.CiselnikStat();
            this.lblStat = new CYVETO.EDS.Base.IsLabel();
            this.lbl_Verze = new CYVETO.EDS.Base.IsLabel();
            this.lbl_build = new CYVETO.EDS.Base.IsLabel();
            this.avGroupBox2 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.chbMinimis = new CYVETO.WinControls.Basic.AvCheckBox();
            this.lblKurz = new CYVETO.EDS.Base.IsLabel();
            this.txtKurz = new CYVETO.WinControls.Basic.AvTextBoxMoney();
            this.txtPoslednirokFinancovani = new CYVETO.EDS.Base.IsTextBoxMask();
            this.txtPrvniRokFinancovani = new CYVETO.EDS.Base.IsTextBoxMask();
            this.lblPoslednirokFinancovani = new CYVETO.EDS.Base.IsLabel();
            this.lblPrvniRokfinancovani = new CYVETO.EDS.Base.IsLabel();
            this.panDotace = new System.Windows.Forms.Panel();
            this.rbtDotacesystemova = new CYVETO.WinControls.Basic.AvRadioButton();
            this.rbtDotaceIndividualni = new CYVETO.WinControls.Basic.AvRadioButton();
            this.panZobrazeniBilance = new System.Windows.Forms.Panel();
            this.rbtZobrazeniVKorunach = new CYVETO.WinControls.Basic.AvRadioButton();
            this.rbtZobrazeniVMilionech = new CYVETO.WinControls.Basic.AvRadioButton();
            this.cisKsd = new CYVETO.EDS.Ciselniky.CiselnikKoduKSDTree();
            this.cisRSPKodyZaznamovaJednotka = new CYVETO.EDS.Ciselniky.CiselnikRSPKodyZaznamovaJednotka();
            this.lblMena = new CYVETO.EDS.Base.IsLabel();
            this.txtCilovyrokIndikatoru = new CYVETO.EDS.Base.IsTextBoxMask();
            this.txtVychoziRokIndikatoru = new CYVETO.EDS.Base.IsTextBoxMask();
            this.txtNaZaklade = new CYVETO.EDS.Base.IsTextBox();
            this.txtDoAplikaceVlozil = new CYVETO.EDS.Base.IsTextBox();
            this.txtPosledniZmena = new CYVETO.EDS.Base.IsTextBoxDatum();
            this.txtVypracovano = new CYVETO.EDS.Base.IsTextBoxDatum();
            this.lblZobrazeniBilance = new CYVETO.EDS.Base.IsLabel();
            this.lblCilovyRokIndikatoru = new CYVETO.EDS.Base.IsLabel();
            this.lblVychoziRokIndikatoru = new CYVETO.EDS.Base.IsLabel();
            this.lblKsd = new CYVETO.EDS.Base.IsLabel();
            this.lblDotace = new CYVETO.EDS.Base.IsLabel();
            this.lblNazZaklade = new CYVETO.EDS.Base.IsLabel();
            this.lblDoAplikaceZalozil = new CYVETO.EDS.Base.IsLabel();
            this.lblPosledniZmena = new CYVETO.EDS.Base.IsLabel();
            this.lblVypracovano = new CYVETO.EDS.Base.IsLabel();
            this.lblParagrafOdvetvovehoTrideni = new CYVETO.EDS.Base.IsLabel();
            this.avGroupBox1.SuspendLayout();
            this.avGroupBox4.SuspendLayout();
            this.avGroupBox2.SuspendLayout();
            this.panDotace.SuspendLayout();
            this.panZobrazeniBilance.SuspendLayout();
            this.SuspendLayout();
            // 
            // avGroupBox1
            // 
            this.avGroupBox1.Controls.Add(this.lblUcel);
            this.avGroupBox1.Controls.Add(this.ciselnikUcel);
            this.avGroupBox1.Controls.Add(this.txtDotacniTitul);
            this.avGroupBox1.Controls.Add(this.cisKodyTypyProjektuVazba);
            this.avGroupBox1.Controls.Add(this.cisStredisko);
            this.avGroupBox1.Controls.Add(this.cisCiselnikStredisek);
            this.avGroupBox1.Controls.Add(this.lblUcelovyPrevodProstredku);
            this.avGroupBox1.Controls.Add(this.cisUcelovyPrevodProstredku);
            this.avGroupBox1.Controls.Add(this.txtPrioritaSpravce2);
            this.avGroupBox1.Controls.Add(this.lblPrioritaSpravce2);
            this.avGroupBox1.Controls.Add(this.lblPrioritaSpravce);
            this.avGroupBox1.Controls.Add(this.lblStredisko);
            this.avGroupBox1.Controls.Add(this.lblKodPriority);
            this.avGroupBox1.Controls.Add(this.cisKodPriority);
            this.avGroupBox1.Controls.Add(this.lblVykonovaStruktura);
            this.avGroupBox1.Controls.Add(this.lblIdentcisloSf);
            this.avGroupBox1.Controls.Add(this.lblTyp);
            this.avGroupBox1.Controls.Add(this.cisUrovenVydaje);
            this.avGroupBox1.Controls.Add(this.lblCiselnikStredisek);
            this.avGroupBox1.Controls.Add(this.lblUrovenVydaje);
            this.avGroupBox1.Controls.Add(this.txtIdentCisloEds);
            this.avGroupBox1.Controls.Add(this.txtIdentCisloSf);
            this.avGroupBox1.Controls.Add(this.txtPrioritaSpravce);
            this.avGroupBox1.Controls.Add(this.cisVykonovaStruktura);
            this.avGroupBox1.Controls.Add(this.cisDotacniTitul);
            this.avGroupBox1.Controls.Add(this.cisKapitola);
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
            this.avGroupBox1.TabIndex = 0;
            this.avGroupBox1.TabStop = false;
            this.avGroupBox1.Text = "Základní identifikační údaje pro katalogizaci dotace";
            // 
            // lblUcel
            // 
            this.lblUcel.Location = new System.Drawing.Point(498, 183);
            this.lblUcel.Name = "lblUcel";
            this.lblUcel.Size = new System.Drawing.Size(126, 13);
            this.lblUcel.TabIndex = 18;
            this.lblUcel.Text = "Účel převodu prostředků";
            // 
            // ciselnikUcel
            // 
            this.ciselnikUcel.AutoWidth = false;
            this.ciselnikUcel.DalsiWhere = null;
            this.ciselnikUcel.Display = "";
            this.ciselnikUcel.FillText = true;
            this.ciselnikUcel.JsemVeFiltru = false;
            this.ciselnikUcel.Key = null;
            this.ciselnikUcel.Location = new System.Drawing.Point(648, 183);
            this.ciselnikUcel.MaxLength = 32767;
            this.ciselnikUcel.MenuAgendy = null;
            this.ciselnikUcel.ModAddParams = false;
            this.ciselnikUcel.MultiCiselnikVSestave = null;
            this.ciselnikUcel.Name = "ciselnikUcel";
            this.ciselnikUcel.NenastavovatNahodnouHodnotu = false;
            this.ciselnikUcel.ObjektVyplneneHodnoty = null;
            this.ciselnikUcel.ParametryProAgendu = null;
            this.ciselnikUcel.PictureBoxProNevyplneny = null;
            this.ciselnikUcel.PolozkaContextMenu = null;
            this.ciselnikUcel.SelectionLength = 0;
            this.ciselnikUcel.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikUcel.Size = new System.Drawing.Size(316, 24);
            this.ciselnikUcel.CYVETOWinFormHost = null;
            this.ciselnikUcel.TabIndex = 17;
            this.ciselnikUcel.Tag = "lblUcel";
            this.ciselnikUcel.VsechnyVyrazy = false;
            this.ciselnikUcel.Where = null;
            this.ciselnikUcel.WHEre = null;
            // 
            // txtDotacniTitul
            // 
            this.txtDotacniTitul.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtDotacniTitul.Location = new System.Drawing.Point(123, 126);
            this.txtDotacniTitul.MaxLength = 256;
            this.txtDotacniTitul.Name = "txtDotacniTitul";
            this.txtDotacniTitul.NenastavovatNahodnouHodnotu = false;
            this.txtDotacniTitul.ObjektVyplneneHodnoty = null;
            this.txtDotacniTitul.ReadOnly = true;
            this.txtDotacniTitul.Size = new System.Drawing.Size(346, 20);
            this.txtDotacniTitul.CYVETOWinFormHost = null;
            this.txtDotacniTitul.TabIndex = 5;
            this.txtDotacniTitul.Tag = "lblDotacniTitul";
            // 
            // cisKodyTypyProjektuVazba
            // 
            this.cisKodyTypyProjektuVazba.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cisKodyTypyProjektuVazba.AutoWidth = false;
            this.cisKodyTypyProjektuVazba.DalsiWhere = null;
            this.cisKodyTypyProjektuVazba.Display = "";
            this.cisKodyTypyProjektuVazba.DisplayWidth = 70;
            this.cisKodyTypyProjektuVazba.FillText = true;
            this.cisKodyTypyProjektuVazba.JsemVeFiltru = false;
            this.cisKodyTypyProjektuVazba.Key = null;
            this.cisKodyTypyProjektuVazba.Location = new System.Drawing.Point(648, 21);
            this.cisKodyTypyProjektuVazba.MaxLength = 32767;
            this.cisKodyTypyProjektuVazba.MenuAgendy = null;
            this.cisKodyTypyProjektuVazba.ModAddParams = false;
            this.cisKodyTypyProjektuVazba.MultiCiselnikVSestave = null;
            this.cisKodyTypyProjektuVazba.Name = "cisKodyTypyProjektuVazba";
            this.cisKodyTypyProjektuVazba.NenastavovatNahodnouHodnotu = false;
            this.cisKodyTypyProjektuVazba.ObjektVyplneneHodnoty = null;
            this.cisKodyTypyProjektuVazba.ParametryProAgendu = null;
            this.cisKodyTypyProjektuVazba.PictureBoxProNevyplneny = null;
            this.cisKodyTypyProjektuVazba.PolozkaContextMenu = null;
            this.cisKodyTypyProjektuVazba.Povinne = true;
            this.cisKodyTypyProjektuVazba.SelectionLength = 0;
            this.cisKodyTypyProjektuVazba.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisKodyTypyProjektuVazba.Size = new System.Drawing.Size(316, 20);
            this.cisKodyTypyProjektuVazba.CYVETOWinFormHost = null;
            this.cisKodyTypyProjektuVazba.TabIndex = 11;
            this.cisKodyTypyProjektuVazba.Tag = "lblTyp";
            this.cisKodyTypyProjektuVazba.VsechnyVyrazy = false;
            this.cisKodyTypyProjektuVazba.Where = null;
            this.cisKodyTypyProjektuVazba.WHEre = null;
            this.cisKodyTypyProjektuVazba.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisKodyTypyProjektuVazba_AfterKeyChangeEvent);
            this.cisKodyTypyProjektuVazba.BeforeKeyChangeEvent += new CYVETO.WinControls.Custom.AvCiselnik.RetKeyChangeEventHandler(this.cisKodyTypyProjektuVazba_BeforeKeyChangeEvent);
            this.cisKodyTypyProjektuVazba.RefreshButtonClick += new System.EventHandler(this.refreshButtonTypyProjektu_Click);
            // 
            // cisStredisko
            // 
            this.cisStredisko.DalsiWhere = null;
            this.cisStredisko.DisplayWidth = 90;
            this.cisStredisko.Enabled = false;
            this.cisStredisko.FillText = true;
            this.cisStredisko.JsemVeFiltru = false;
            this.cisStredisko.Key = null;
            this.cisStredisko.Location = new System.Drawing.Point(648, 152);
            this.cisStredisko.MaxLength = 32767;
            this.cisStredisko.ModAddParams = false;
            this.cisStredisko.Name = "cisStredisko";
            this.cisStredisko.ObjektVyplneneHodnoty = null;
            this.cisStredisko.Size = new System.Drawing.Size(368, 22);
            this.cisStredisko.TabIndex = 16;
            this.cisStredisko.Tag = "lblStredisko";
            this.cisStredisko.VsechnyVyrazy = false;
            this.cisStredisko.Where = null;
            // 
            // cisCiselnikStredisek
            // 
            this.cisCiselnikStredisek.DalsiWhere = null;
            this.cisCiselnikStredisek.DisplayWidth = 90;
            this.cisCiselnikStredisek.Enabled = false;
            this.cisCiselnikStredisek.FillText = true;
            this.cisCiselnikStredisek.JsemVeFiltru = false;
            this.cisCiselnikStredisek.Key = null;
            this.cisCiselnikStredisek.Location = new System.Drawing.Point(123, 45);
            this.cisCiselnikStredisek.MaxLength = 32767;
            this.cisCiselnikStredisek.ModAddParams = false;
            this.cisCiselnikStredisek.Name = "cisCiselnikStredisek";
            this.cisCiselnikStredisek.ObjektVyplneneHodnoty = null;
            this.cisCiselnikStredisek.Povinne = true;
            this.cisCiselnikStredisek.Size = new System.Drawing.Size(368, 22);
            this.cisCiselnikStredisek.TabIndex = 1;
            this.cisCiselnikStredisek.Tag = "lblCiselnikStredisek";
            this.cisCiselnikStredisek.VsechnyVyrazy = false;
            this.cisCiselnikStredisek.Where = null;
            // 
            // lblUcelovyPrevodProstredku
            // 
            this.lblUcelovyPrevodProstredku.Location = new System.Drawing.Point(497, 128);
            this.lblUcelovyPrevodProstredku.Name = "lblUcelovyPrevodProstredku";
            this.lblUcelovyPrevodProstredku.Size = new System.Drawing.Size(137, 13);
            this.lblUcelovyPrevodProstredku.TabIndex = 0;
            this.lblUcelovyPrevodProstredku.Text = "Účelový převod prostředků";
            // 
            // cisUcelovyPrevodProstredku
            // 
            this.cisUcelovyPrevodProstredku.AutoWidth = false;
            this.cisUcelovyPrevodProstredku.BackColor = System.Drawing.Color.White;
            this.cisUcelovyPrevodProstredku.DalsiWhere = null;
            this.cisUcelovyPrevodProstredku.Display = "";
            this.cisUcelovyPrevodProstredku.DisplayWidth = 70;
            this.cisUcelovyPrevodProstredku.FillText = true;
            this.cisUcelovyPrevodProstredku.JsemVeFiltru = false;
            this.cisUcelovyPrevodProstredku.Key = null;
            this.cisUcelovyPrevodProstredku.Location = new System.Drawing.Point(648, 125);
            this.cisUcelovyPrevodProstredku.MaxLength = 32767;
            this.cisUcelovyPrevodProstredku.MenuAgendy = null;
            this.cisUcelovyPrevodProstredku.ModAddParams = false;
            this.cisUcelovyPrevodProstredku.MultiCiselnikVSestave = null;
            this.cisUcelovyPrevodProstredku.Name = "cisUcelovyPrevodProstredku";
            this.cisUcelovyPrevodProstredku.NenastavovatNahodnouHodnotu = false;
            this.cisUcelovyPrevodProstredku.ObjektVyplneneHodnoty = null;
            this.cisUcelovyPrevodProstredku.ParametryProAgendu = null;
            this.cisUcelovyPrevodProstredku.PictureBoxProNevyplneny = null;
            this.cisUcelovyPrevodProstredku.PolozkaContextMenu = null;
            this.cisUcelovyPrevodProstredku.SelectionLength = 0;
            this.cisUcelovyPrevodProstredku.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisUcelovyPrevodProstredku.Size = new System.Drawing.Size(316, 21);
            this.cisUcelovyPrevodProstredku.CYVETOWinFormHost = null;
            this.cisUcelovyPrevodProstredku.TabIndex = 15;
            this.cisUcelovyPrevodProstredku.Tag = "lblUcelovyPrevodProstredku";
            this.cisUcelovyPrevodProstredku.VsechnyVyrazy = false;
            this.cisUcelovyPrevodProstredku.Where = null;
            this.cisUcelovyPrevodProstredku.WHEre = null;
            this.cisUcelovyPrevodProstredku.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisUcelovyPrevodProstredku_AfterKeyChangeEvent);
            // 
            // txtPrioritaSpravce2
            // 
            this.txtPrioritaSpravce2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrioritaSpravce2.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPrioritaSpravce2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPrioritaSpravce2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrioritaSpravce2.Location = new System.Drawing.Point(648, 98);
            this.txtPrioritaSpravce2.MaxLength = 30;
            this.txtPrioritaSpravce2.Name = "txtPrioritaSpravce2";
            this.txtPrioritaSpravce2.NenastavovatNahodnouHodnotu = false;
            this.txtPrioritaSpravce2.ObjektVyplneneHodnoty = null;
            this.txtPrioritaSpravce2.Size = new System.Drawing.Size(316, 20);
            this.txtPrioritaSpravce2.CYVETOWinFormHost = null;
            this.txtPrioritaSpravce2.TabIndex = 14;
            this.txtPrioritaSpravce2.Tag = "lblPrioritaSpravce2";
            // 
            // lblPrioritaSpravce2
            // 
            this.lblPrioritaSpravce2.Location = new System.Drawing.Point(497, 100);
            this.lblPrioritaSpravce2.Name = "lblPrioritaSpravce2";
            this.lblPrioritaSpravce2.Size = new System.Drawing.Size(114, 13);
            this.lblPrioritaSpravce2.TabIndex = 0;
            this.lblPrioritaSpravce2.Text = "Priorita správce titulu II";
            // 
            // lblPrioritaSpravce
            // 
            this.lblPrioritaSpravce.Location = new System.Drawing.Point(497, 74);
            this.lblPrioritaSpravce.Name = "lblPrioritaSpravce";
            this.lblPrioritaSpravce.Size = new System.Drawing.Size(105, 13);
            this.lblPrioritaSpravce.TabIndex = 0;
            this.lblPrioritaSpravce.Text = "Priorita správce titulu";
            // 
            // lblStredisko
            // 
            this.lblStredisko.Location = new System.Drawing.Point(497, 155);
            this.lblStredisko.Name = "lblStredisko";
            this.lblStredisko.Size = new System.Drawing.Size(149, 13);
            this.lblStredisko.TabIndex = 0;
            this.lblStredisko.Text = "Středisko převodu prostředků";
            // 
            // lblKodPriority
            // 
            this.lblKodPriority.Location = new System.Drawing.Point(497, 49);
            this.lblKodPriority.Name = "lblKodPriority";
            this.lblKodPriority.Size = new System.Drawing.Size(59, 13);
            this.lblKodPriority.TabIndex = 0;
            this.lblKodPriority.Text = "Kód priority";
            // 
            // cisKodPriority
            // 
            this.cisKodPriority.AutoWidth = false;
            this.cisKodPriority.DalsiWhere = null;
            this.cisKodPriority.Display = "";
            this.cisKodPriority.DisplayWidth = 70;
            this.cisKodPriority.FillText = true;
            this.cisKodPriority.JsemVeFiltru = false;
            this.cisKodPriority.Key = null;
            this.cisKodPriority.Location = new System.Drawing.Point(648, 47);
            this.cisKodPriority.MaxLength = 32767;
            this.cisKodPriority.MenuAgendy = null;
            this.cisKodPriority.ModAddParams = false;
            this.cisKodPriority.MultiCiselnikVSestave = null;
            this.cisKodPriority.Name = "cisKodPriority";
            this.cisKodPriority.NenastavovatNahodnouHodnotu = false;
            this.cisKodPriority.ObjektVyplneneHodnoty = null;
            this.cisKodPriority.ParametryProAgendu = null;
            this.cisKodPriority.PictureBoxProNevyplneny = null;
            this.cisKodPriority.PolozkaContextMenu = null;
            this.cisKodPriority.Povinne = true;
            this.cisKodPriority.SelectionLength = 0;
            this.cisKodPriority.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisKodPriority.Size = new System.Drawing.Size(316, 23);
            this.cisKodPriority.CYVETOWinFormHost = null;
            this.cisKodPriority.TabIndex = 12;
            this.cisKodPriority.Tag = "lblKodPriority";
            this.cisKodPriority.VsechnyVyrazy = false;
            this.cisKodPriority.Where = null;
            this.cisKodPriority.WHEre = null;
            // 
            // lblVykonovaStruktura
            // 
            this.lblVykonovaStruktura.Location = new System.Drawing.Point(14, 99);
            this.lblVykonovaStruktura.Name = "lblVykonovaStruktura";
            this.lblVykonovaStruktura.Size = new System.Drawing.Size(99, 13);
            this.lblVykonovaStruktura.TabIndex = 0;
            this.lblVykonovaStruktura.Text = "Výkonová struktura";
            // 
            // lblIdentcisloSf
            // 
            this.lblIdentcisloSf.Location = new System.Drawing.Point(259, 186);
            this.lblIdentcisloSf.Name = "lblIdentcisloSf";
            this.lblIdentcisloSf.Size = new System.Drawing.Size(80, 13);
            this.lblIdentcisloSf.TabIndex = 0;
            this.lblIdentcisloSf.Text = "Ident. číslo EIS";
            // 
            // lblTyp
            // 
            this.lblTyp.Location = new System.Drawing.Point(497, 21);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Size = new System.Drawing.Size(66, 13);
            this.lblTyp.TabIndex = 0;
            this.lblTyp.Text = "Typ projektu";
            // 
            // cisUrovenVydaje
            // 
            this.cisUrovenVydaje.AutoWidth = false;
            this.cisUrovenVydaje.DalsiWhere = null;
            this.cisUrovenVydaje.Display = "";
            this.cisUrovenVydaje.DisplayWidth = 103;
            this.cisUrovenVydaje.Enabled = false;
            this.cisUrovenVydaje.FillText = true;
            this.cisUrovenVydaje.JsemVeFiltru = false;
            this.cisUrovenVydaje.Key = null;
            this.cisUrovenVydaje.Location = new System.Drawing.Point(123, 72);
            this.cisUrovenVydaje.MaxLength = 32767;
            this.cisUrovenVydaje.MenuAgendy = null;
            this.cisUrovenVydaje.ModAddParams = false;
            this.cisUrovenVydaje.MultiCiselnikVSestave = null;
            this.cisUrovenVydaje.Name = "cisUrovenVydaje";
            this.cisUrovenVydaje.NenastavovatNahodnouHodnotu = false;
            this.cisUrovenVydaje.ObjektVyplneneHodnoty = null;
            this.cisUrovenVydaje.ParametryProAgendu = null;
            this.cisUrovenVydaje.PictureBoxProNevyplneny = null;
            this.cisUrovenVydaje.PolozkaContextMenu = null;
            this.cisUrovenVydaje.Povinne = true;
            this.cisUrovenVydaje.SelectionLength = 0;
            this.cisUrovenVydaje.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisUrovenVydaje.Size = new System.Drawing.Size(346, 24);
            this.cisUrovenVydaje.CYVETOWinFormHost = null;
            this.cisUrovenVydaje.TabIndex = 2;
            this.cisUrovenVydaje.Tag = "lblUrovenVydaje";
            this.cisUrovenVydaje.VsechnyVyrazy = false;
            this.cisUrovenVydaje.Where = null;
            this.cisUrovenVydaje.WHEre = null;
            this.cisUrovenVydaje.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisUrovenVydaje_AfterKeyChangeEvent);
            // 
            // lblCiselnikStredisek
            // 
            this.lblCiselnikStredisek.Location = new System.Drawing.Point(14, 49);
            this.lblCiselnikStredisek.Name = "lblCiselnikStredisek";
            this.lblCiselnikStredisek.Size = new System.Drawing.Size(52, 13);
            this.lblCiselnikStredisek.TabIndex = 0;
            this.lblCiselnikStredisek.Text = "Středisko";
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
            this.txtIdentCisloEds.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtIdentCisloEds.ForeColor = System.Drawing.Color.Green;
            this.txtIdentCisloEds.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtIdentCisloEds.Location = new System.Drawing.Point(123, 183);
            this.txtIdentCisloEds.MaxLength = 20;
            this.txtIdentCisloEds.Name = "txtIdentCisloEds";
            this.txtIdentCisloEds.NenastavovatNahodnouHodnotu = false;
            this.txtIdentCisloEds.ObjektVyplneneHodnoty = null;
            this.txtIdentCisloEds.OddelovacTisicu = " ";
            this.txtIdentCisloEds.Size = new System.Drawing.Size(118, 20);
            this.txtIdentCisloEds.CYVETOWinFormHost = null;
            this.txtIdentCisloEds.TabIndex = 7;
            this.txtIdentCisloEds.Tag = "lblIdentCisloEds";
            this.txtIdentCisloEds.Zvyraznit = true;
            // 
            // txtIdentCisloSf
            // 
            this.txtIdentCisloSf.BackColor = System.Drawing.SystemColors.Info;
            this.txtIdentCisloSf.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtIdentCisloSf.ForeColor = System.Drawing.Color.Green;
            this.txtIdentCisloSf.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtIdentCisloSf.Location = new System.Drawing.Point(341, 183);
            this.txtIdentCisloSf.MaxLength = 256;
            this.txtIdentCisloSf.Name = "txtIdentCisloSf";
            this.txtIdentCisloSf.NenastavovatNahodnouHodnotu = false;
            this.txtIdentCisloSf.ObjektVyplneneHodnoty = null;
            this.txtIdentCisloSf.OddelovacTisicu = " ";
            this.txtIdentCisloSf.Size = new System.Drawing.Size(128, 20);
            this.txtIdentCisloSf.CYVETOWinFormHost = null;
            this.txtIdentCisloSf.TabIndex = 8;
            this.txtIdentCisloSf.Tag = "lblIdentcisloSf";
            // 
            // txtPrioritaSpravce
            // 
            this.txtPrioritaSpravce.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrioritaSpravce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPrioritaSpravce.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrioritaSpravce.Location = new System.Drawing.Point(648, 72);
            this.txtPrioritaSpravce.MaxLength = 30;
            this.txtPrioritaSpravce.Name = "txtPrioritaSpravce";
            this.txtPrioritaSpravce.NenastavovatNahodnouHodnotu = false;
            this.txtPrioritaSpravce.ObjektVyplneneHodnoty = null;
            this.txtPrioritaSpravce.Size = new System.Drawing.Size(316, 20);
            this.txtPrioritaSpravce.CYVETOWinFormHost = null;
            this.txtPrioritaSpravce.TabIndex = 13;
            this.txtPrioritaSpravce.Tag = "lblPrioritaSpravce";
            // 
            // cisVykonovaStruktura
            // 
            this.cisVykonovaStruktura.AutoWidth = false;
            this.cisVykonovaStruktura.DalsiWhere = null;
            this.cisVykonovaStruktura.Display = "";
            this.cisVykonovaStruktura.DisplayWidth = 103;
            this.cisVykonovaStruktura.FillText = true;
            this.cisVykonovaStruktura.JsemVeFiltru = false;
            this.cisVykonovaStruktura.Key = null;
            this.cisVykonovaStruktura.Location = new System.Drawing.Point(123, 97);
            this.cisVykonovaStruktura.MaxLength = 32767;
            this.cisVykonovaStruktura.MenuAgendy = null;
            this.cisVykonovaStruktura.ModAddParams = false;
            this.cisVykonovaStruktura.MultiCiselnikVSestave = null;
            this.cisVykonovaStruktura.Name = "cisVykonovaStruktura";
            this.cisVykonovaStruktura.NenastavovatNahodnouHodnotu = false;
            this.cisVykonovaStruktura.ObjektVyplneneHodnoty = null;
            this.cisVykonovaStruktura.ParametryProAgendu = null;
            this.cisVykonovaStruktura.PictureBoxProNevyplneny = null;
            this.cisVykonovaStruktura.PolozkaContextMenu = null;
            this.cisVykonovaStruktura.Povinne = true;
            this.cisVykonovaStruktura.SelectionLength = 0;
            this.cisVykonovaStruktura.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisVykonovaStruktura.Size = new System.Drawing.Size(346, 24);
            this.cisVykonovaStruktura.CYVETOWinFormHost = null;
            this.cisVykonovaStruktura.TabIndex = 3;
            this.cisVykonovaStruktura.Tag = "lblVykonovaStruktura";
            this.cisVykonovaStruktura.VsechnyVyrazy = false;
            this.cisVykonovaStruktura.Where = null;
            this.cisVykonovaStruktura.WHEre = null;
            // 
            // cisDotacniTitul
            // 
            this.cisDotacniTitul.AutoWidth = false;
            this.cisDotacniTitul.DalsiWhere = null;
            this.cisDotacniTitul.Display = "";
            this.cisDotacniTitul.DisplayWidth = 103;
            this.cisDotacniTitul.Enabled = false;
            this.cisDotacniTitul.FillText = true;
            this.cisDotacniTitul.JsemVeFiltru = false;
            this.cisDotacniTitul.Key = null;
            this.cisDotacniTitul.Location = new System.Drawing.Point(109, 126);
            this.cisDotacniTitul.MaxLength = 32767;
            this.cisDotacniTitul.MenuAgendy = null;
            this.cisDotacniTitul.ModAddParams = false;
            this.cisDotacniTitul.MultiCiselnikVSestave = null;
            this.cisDotacniTitul.Name = "cisDotacniTitul";
            this.cisDotacniTitul.NenastavovatNahodnouHodnotu = false;
            this.cisDotacniTitul.ObjektVyplneneHodnoty = null;
            this.cisDotacniTitul.ParametryProAgendu = null;
            this.cisDotacniTitul.PictureBoxProNevyplneny = null;
            this.cisDotacniTitul.PolozkaContextMenu = null;
            this.cisDotacniTitul.SelectionLength = 0;
            this.cisDotacniTitul.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisDotacniTitul.Size = new System.Drawing.Size(346, 24);
            this.cisDotacniTitul.CYVETOWinFormHost = null;
            this.cisDotacniTitul.TabIndex = 4;
            this.cisDotacniTitul.TabStop = false;
            this.cisDotacniTitul.Tag = "lblDotacniTitul";
            this.cisDotacniTitul.Visible = false;
            this.cisDotacniTitul.VsechnyVyrazy = false;
            this.cisDotacniTitul.Where = null;
            this.cisDotacniTitul.WHEre = null;
            // 
            // cisKapitola
            // 
            this.cisKapitola.AutoWidth = false;
            this.cisKapitola.BackColor = System.Drawing.Color.White;
            this.cisKapitola.DalsiWhere = null;
            this.cisKapitola.Display = "";
            this.cisKapitola.DisplayWidth = 86;
            this.cisKapitola.FillText = true;
            this.cisKapitola.JsemVeFiltru = false;
            this.cisKapitola.Key = null;
            this.cisKapitola.Location = new System.Drawing.Point(123, 19);
            this.cisKapitola.MaxLength = 32767;
            this.cisKapitola.MenuAgendy = null;
            this.cisKapitola.ModAddParams = false;
            this.cisKapitola.MultiCiselnikVSestave = null;
            this.cisKapitola.Name = "cisKapitola";
            this.cisKapitola.NenastavovatNahodnouHodnotu = false;
            this.cisKapitola.ObjektVyplneneHodnoty = null;
            this.cisKapitola.ParametryProAgendu = null;
            this.cisKapitola.PictureBoxProNevyplneny = null;
            this.cisKapitola.PolozkaContextMenu = null;
            this.cisKapitola.Povinne = true;
            this.cisKapitola.SelectionLength = 0;
            this.cisKapitola.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisKapitola.Size = new System.Drawing.Size(346, 21);
            this.cisKapitola.CYVETOWinFormHost = null;
            this.cisKapitola.TabIndex = 0;
            this.cisKapitola.Tag = "lblKapitola";
            this.cisKapitola.VsechnyVyrazy = false;
            this.cisKapitola.Where = null;
            this.cisKapitola.WHEre = null;
            this.cisKapitola.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisKapitola_AfterKeyChangeEvent);
            this.cisKapitola.Leave += new System.EventHandler(this.cisKapitola_Leave);
            // 
            // txtCisloZadosti
            // 
            this.txtCisloZadosti.BackColor = System.Drawing.SystemColors.Info;
            this.txtCisloZadosti.Enabled = false;
            this.txtCisloZadosti.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtCisloZadosti.ForeColor = System.Drawing.Color.Green;
            this.txtCisloZadosti.Location = new System.Drawing.Point(123, 152);
            this.txtCisloZadosti.MaxLength = 13;
            this.txtCisloZadosti.Name = "txtCisloZadosti";
            this.txtCisloZadosti.NenastavovatNahodnouHodnotu = false;
            this.txtCisloZadosti.ObjektVyplneneHodnoty = null;
            this.txtCisloZadosti.Size = new System.Drawing.Size(346, 20);
            this.txtCisloZadosti.CYVETOWinFormHost = null;
            this.txtCisloZadosti.TabIndex = 6;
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
            this.lblCisloZadosti.Location = new System.Drawing.Point(14, 157);
            this.lblCisloZadosti.Name = "lblCisloZadosti";
            this.lblCisloZadosti.Size = new System.Drawing.Size(67, 13);
            this.lblCisloZadosti.TabIndex = 0;
            this.lblCisloZadosti.Text = "Číslo žádosti";
            // 
            // lblDotacniTitul
            // 
            this.lblDotacniTitul.Location = new System.Drawing.Point(14, 132);
            this.lblDotacniTitul.Name = "lblDotacniTitul";
            this.lblDotacniTitul.Size = new System.Drawing.Size(65, 13);
            this.lblDotacniTitul.TabIndex = 0;
            this.lblDotacniTitul.Text = "Dotační titul";
            // 
            // lblIdentCisloEds
            // 
            this.lblIdentCisloEds.Location = new System.Drawing.Point(14, 186);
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
            this.txtNazev.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtNazev.Location = new System.Drawing.Point(123, 210);
            this.txtNazev.MaxLength = 136;
            this.txtNazev.Name = "txtNazev";
            this.txtNazev.NenastavovatNahodnouHodnotu = false;
            this.txtNazev.ObjektVyplneneHodnoty = null;
            this.txtNazev.Povinne = true;
            this.txtNazev.Size = new System.Drawing.Size(841, 20);
            this.txtNazev.CYVETOWinFormHost = null;
            this.txtNazev.TabIndex = 9;
            this.txtNazev.Tag = "lblNazev";
            this.txtNazev.TextChanged += new System.EventHandler(this.txtNazev_TextChanged);
            // 
            // txtRok
            // 
            this.txtRok.BackColor = System.Drawing.SystemColors.Info;
            this.txtRok.Enabled = false;
            this.txtRok.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtRok.ForeColor = System.Drawing.Color.Green;
            this.txtRok.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtRok.Location = new System.Drawing.Point(416, 98);
            this.txtRok.Name = "txtRok";
            this.txtRok.NenastavovatNahodnouHodnotu = false;
            this.txtRok.ObjektVyplneneHodnoty = null;
            this.txtRok.OddelovacTisicu = " ";
            this.txtRok.Size = new System.Drawing.Size(53, 20);
            this.txtRok.CYVETOWinFormHost = null;
            this.txtRok.TabIndex = 17;
            this.txtRok.Tag = "lblRok";
            // 
            // lblRok
            // 
            this.lblRok.Location = new System.Drawing.Point(276, 101);
            this.lblRok.Name = "lblRok";
            this.lblRok.Size = new System.Drawing.Size(27, 13);
            this.lblRok.TabIndex = 0;
            this.lblRok.Text = "Rok";
            // 
            // ddlFormaPoskytnutiDotace
            // 
            this.ddlFormaPoskytnutiDotace.DalsiWhere = null;
            this.ddlFormaPoskytnutiDotace.Enabled = false;
            this.ddlFormaPoskytnutiDotace.Location = new System.Drawing.Point(153, 24);
            this.ddlFormaPoskytnutiDotace.MenuAgendy = null;
            this.ddlFormaPoskytnutiDotace.ModAddParams = false;
            this.ddlFormaPoskytnutiDotace.Name = "ddlFormaPoskytnutiDotace";
            this.ddlFormaPoskytnutiDotace.NenastavovatNahodnouHodnotu = false;
            this.ddlFormaPoskytnutiDotace.PictureBoxProNevyplneny = null;
            this.ddlFormaPoskytnutiDotace.Size = new System.Drawing.Size(316, 21);
            this.ddlFormaPoskytnutiDotace.TabIndex = 28;
            this.ddlFormaPoskytnutiDotace.Tag = "lblFormaPoskytnutiDotace";
            this.ddlFormaPoskytnutiDotace.VsechnyVyrazy = false;
            // 
            // lblFormaPoskytnutiDotace
            // 
            this.lblFormaPoskytnutiDotace.Location = new System.Drawing.Point(14, 27);
            this.lblFormaPoskytnutiDotace.Name = "lblFormaPoskytnutiDotace";
            this.lblFormaPoskytnutiDotace.Size = new System.Drawing.Size(125, 13);
            this.lblFormaPoskytnutiDotace.TabIndex = 0;
            this.lblFormaPoskytnutiDotace.Text = "Forma poskytnutí dotace";
            // 
            // cisMena
            // 
            this.cisMena.AutoWidth = false;
            this.cisMena.DalsiWhere = null;
            this.cisMena.Display = "";
            this.cisMena.DisplayWidth = 95;
            this.cisMena.FillText = true;
            this.cisMena.JsemVeFiltru = false;
            this.cisMena.Key = null;
            this.cisMena.Location = new System.Drawing.Point(637, 48);
            this.cisMena.MaxLength = 32767;
            this.cisMena.MenuAgendy = null;
            this.cisMena.ModAddParams = false;
            this.cisMena.MultiCiselnikVSestave = null;
            this.cisMena.Name = "cisMena";
            this.cisMena.NenastavovatNahodnouHodnotu = false;
            this.cisMena.ObjektVyplneneHodnoty = null;
            this.cisMena.ParametryProAgendu = null;
            this.cisMena.PictureBoxProNevyplneny = null;
            this.cisMena.PolozkaContextMenu = null;
            this.cisMena.PopisekVisible = false;
            this.cisMena.Povinne = true;
            this.cisMena.SelectionLength = 0;
            this.cisMena.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisMena.Size = new System.Drawing.Size(68, 24);
            this.cisMena.CYVETOWinFormHost = null;
            this.cisMena.TabIndex = 36;
            this.cisMena.Tag = "lblMena";
            this.cisMena.VsechnyVyrazy = false;
            this.cisMena.Where = null;
            this.cisMena.WHEre = null;
            this.cisMena.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisMena_AfterKeyChangeEvent);
            // 
            // avGroupBox4
            // 
            this.avGroupBox4.Controls.Add(this.chbLiniovaStavba);
            this.avGroupBox4.Controls.Add(this.lblDorucovaciPosta);
            this.avGroupBox4.Controls.Add(this.txtDorucovaciPosta);
            this.avGroupBox4.Controls.Add(this.txtUlice);
            this.avGroupBox4.Controls.Add(this.lblCisloEvidencni);
            this.avGroupBox4.Controls.Add(this.txtCisloPopisne);
            this.avGroupBox4.Controls.Add(this.txtCisloEvidencni);
            this.avGroupBox4.Controls.Add(this.lblUlice);
            this.avGroupBox4.Controls.Add(this.lblOkres);
            this.avGroupBox4.Controls.Add(this.cisOkres);
            this.avGroupBox4.Controls.Add(this.ciselnikPsc);
            this.avGroupBox4.Controls.Add(this.txtObec);
            this.avGroupBox4.Controls.Add(this.lblCisloPopisne);
            this.avGroupBox4.Controls.Add(this.txtCisloOrientacni);
            this.avGroupBox4.Controls.Add(this.lblCisloOrientacni);
            this.avGroupBox4.Controls.Add(this.lblPsc);
            this.avGroupBox4.Controls.Add(this.lblObec);
            this.avGroupBox4.Controls.Add(this.cisStat);
            this.avGroupBox4.Controls.Add(this.lblStat);
            this.avGroupBox4.Location = new System.Drawing.Point(3, 246);
            this.avGroupBox4.Name = "avGroupBox4";
            this.avGroupBox4.Size = new System.Drawing.Size(988, 139);
            this.avGroupBox4.TabIndex = 0;
            this.avGroupBox4.TabStop = false;
            this.avGroupBox4.Text = "Místo realizace projektu";
            // 
            // chbLiniovaStavba
            // 
            this.chbLiniovaStavba.AutoSize = true;
            this.chbLiniovaStavba.GuidProText = null;
            this.chbLiniovaStavba.Location = new System.Drawing.Point(606, 95);
            this.chbLiniovaStavba.Name = "chbLiniovaStavba";
            this.chbLiniovaStavba.SelectionLength = 0;
            this.chbLiniovaStavba.Size = new System.Drawing.Size(95, 17);
            this.chbLiniovaStavba.CYVETOWinFormHost = null;
            this.chbLiniovaStavba.TabIndex = 27;
            this.chbLiniovaStavba.Tag = "Silnice, dálnice, vedení";
            this.chbLiniovaStavba.Text = "Liniová stavba";
            this.chbLiniovaStavba.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbLiniovaStavba.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chbLiniovaStavba.UseVisualStyleBackColor = true;
            this.chbLiniovaStavba.CheckedChanged += new System.EventHandler(this.chbLiniovaStavba_CheckedChanged);
            // 
            // lblDorucovaciPosta
            // 
            this.lblDorucovaciPosta.Location = new System.Drawing.Point(14, 112);
            this.lblDorucovaciPosta.Name = "lblDorucovaciPosta";
            this.lblDorucovaciPosta.Size = new System.Drawing.Size(93, 13);
            this.lblDorucovaciPosta.TabIndex = 0;
            this.lblDorucovaciPosta.Text = "Doručovací pošta";
            // 
            // txtDorucovaciPosta
            // 
            this.txtDorucovaciPosta.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtDorucovaciPosta.Location = new System.Drawing.Point(123, 108);
            this.txtDorucovaciPosta.MaxLength = 256;
            this.txtDorucovaciPosta.Name = "txtDorucovaciPosta";
            this.txtDorucovaciPosta.NenastavovatNahodnouHodnotu = false;
            this.txtDorucovaciPosta.ObjektVyplneneHodnoty = null;
            this.txtDorucovaciPosta.Size = new System.Drawing.Size(346, 20);
            this.txtDorucovaciPosta.CYVETOWinFormHost = null;
            this.txtDorucovaciPosta.TabIndex = 22;
            this.txtDorucovaciPosta.Tag = "lblDorucovaciPosta";
            // 
            // txtUlice
            // 
            this.txtUlice.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtUlice.Location = new System.Drawing.Point(606, 24);
            this.txtUlice.MaxLength = 256;
            this.txtUlice.Name = "txtUlice";
            this.txtUlice.NenastavovatNahodnouHodnotu = false;
            this.txtUlice.ObjektVyplneneHodnoty = null;
            this.txtUlice.Size = new System.Drawing.Size(353, 20);
            this.txtUlice.CYVETOWinFormHost = null;
            this.txtUlice.TabIndex = 23;
            this.txtUlice.Tag = "lblUlice";
            this.txtUlice.Leave += new System.EventHandler(this.txtUlice_Leave);
            // 
            // lblCisloEvidencni
            // 
            this.lblCisloEvidencni.Location = new System.Drawing.Point(732, 57);
            this.lblCisloEvidencni.Name = "lblCisloEvidencni";
            this.lblCisloEvidencni.Size = new System.Drawing.Size(25, 13);
            this.lblCisloEvidencni.TabIndex = 0;
            this.lblCisloEvidencni.Text = "č.e.";
            // 
            // txtCisloPopisne
            // 
            this.txtCisloPopisne.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtCisloPopisne.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtCisloPopisne.Location = new System.Drawing.Point(662, 54);
            this.txtCisloPopisne.MaxLength = 4;
            this.txtCisloPopisne.Name = "txtCisloPopisne";
            this.txtCisloPopisne.NenastavovatNahodnouHodnotu = false;
            this.txtCisloPopisne.ObjektVyplneneHodnoty = null;
            this.txtCisloPopisne.OddelovacTisicu = " ";
            this.txtCisloPopisne.Size = new System.Drawing.Size(48, 20);
            this.txtCisloPopisne.CYVETOWinFormHost = null;
            this.txtCisloPopisne.TabIndex = 25;
            this.txtCisloPopisne.Tag = "lblCisloPopisne";
            this.txtCisloPopisne.TextChanged += new System.EventHandler(this.txtCisloPopisne_TextChanged);
            // 
            // txtCisloEvidencni
            // 
            this.txtCisloEvidencni.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtCisloEvidencni.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtCisloEvidencni.Location = new System.Drawing.Point(763, 54);
            this.txtCisloEvidencni.MaxLength = 4;
            this.txtCisloEvidencni.Name = "txtCisloEvidencni";
            this.txtCisloEvidencni.NenastavovatNahodnouHodnotu = false;
            this.txtCisloEvidencni.ObjektVyplneneHodnoty = null;
            this.txtCisloEvidencni.OddelovacTisicu = " ";
            this.txtCisloEvidencni.Size = new System.Drawing.Size(48, 20);
            this.txtCisloEvidencni.CYVETOWinFormHost = null;
            this.txtCisloEvidencni.TabIndex = 24;
            this.txtCisloEvidencni.Tag = "lblCisloEvidencni";
            this.txtCisloEvidencni.TextChanged += new System.EventHandler(this.txtCisloEvidencni_TextChanged);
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
            this.lblOkres.Location = new System.Drawing.Point(14, 57);
            this.lblOkres.Name = "lblOkres";
            this.lblOkres.Size = new System.Drawing.Size(59, 13);
            this.lblOkres.TabIndex = 0;
            this.lblOkres.Text = "Okres LAU";
            // 
            // cisOkres
            // 
            this.cisOkres.AutoWidth = false;
            this.cisOkres.DalsiWhere = null;
            this.cisOkres.Display = "";
            this.cisOkres.DisplayWidth = 103;
            this.cisOkres.FillText = true;
            this.cisOkres.JsemVeFiltru = false;
            this.cisOkres.Key = null;
            this.cisOkres.Location = new System.Drawing.Point(123, 52);
            this.cisOkres.MaxLength = 32767;
            this.cisOkres.MenuAgendy = null;
            this.cisOkres.ModAddParams = false;
            this.cisOkres.MultiCiselnikVSestave = null;
            this.cisOkres.Name = "cisOkres";
            this.cisOkres.NenastavovatNahodnouHodnotu = false;
            this.cisOkres.ObjektVyplneneHodnoty = null;
            this.cisOkres.ParametryProAgendu = null;
            this.cisOkres.PictureBoxProNevyplneny = null;
            this.cisOkres.PolozkaContextMenu = null;
            this.cisOkres.Povinne = true;
            this.cisOkres.SelectionLength = 0;
            this.cisOkres.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisOkres.Size = new System.Drawing.Size(346, 21);
            this.cisOkres.CYVETOWinFormHost = null;
            this.cisOkres.TabIndex = 19;
            this.cisOkres.Tag = "lblOkres";
            this.cisOkres.VsechnyVyrazy = false;
            this.cisOkres.Where = null;
            this.cisOkres.WHEre = null;
            // 
            // ciselnikPsc
            // 
            this.ciselnikPsc.AutoWidth = false;
            this.ciselnikPsc.DalsiWhere = null;
            this.ciselnikPsc.Display = "";
            this.ciselnikPsc.DisplayWidth = 495;
            this.ciselnikPsc.FillText = false;
            this.ciselnikPsc.JsemVeFiltru = false;
            this.ciselnikPsc.Key = null;
            this.ciselnikPsc.Location = new System.Drawing.Point(123, 80);
            this.ciselnikPsc.MaxLength = 20;
            this.ciselnikPsc.MenuAgendy = null;
            this.ciselnikPsc.ModAddParams = false;
            this.ciselnikPsc.MultiCiselnikVSestave = null;
            this.ciselnikPsc.Name = "ciselnikPsc";
            this.ciselnikPsc.NenastavovatNahodnouHodnotu = false;
            this.ciselnikPsc.ObjektVyplneneHodnoty = null;
            this.ciselnikPsc.ParametryProAgendu = null;
            this.ciselnikPsc.PictureBoxProNevyplneny = null;
            this.ciselnikPsc.PolozkaContextMenu = null;
            this.ciselnikPsc.SelectionLength = 0;
            this.ciselnikPsc.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikPsc.Size = new System.Drawing.Size(88, 20);
            this.ciselnikPsc.CYVETOWinFormHost = null;
            this.ciselnikPsc.TabIndex = 20;
            this.ciselnikPsc.Tag = "lblPsc";
            this.ciselnikPsc.VsechnyVyrazy = false;
            this.ciselnikPsc.Where = null;
            this.ciselnikPsc.WHEre = null;
            this.ciselnikPsc.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.ciselnikPsc_AfterKeyChangeEvent);
            // 
            // txtObec
            // 
            this.txtObec.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtObec.Location = new System.Drawing.Point(279, 80);
            this.txtObec.MaxLength = 256;
            this.txtObec.Name = "txtObec";
            this.txtObec.NenastavovatNahodnouHodnotu = false;
            this.txtObec.ObjektVyplneneHodnoty = null;
            this.txtObec.Size = new System.Drawing.Size(190, 20);
            this.txtObec.CYVETOWinFormHost = null;
            this.txtObec.TabIndex = 21;
            this.txtObec.Tag = "lblObec";
            // 
            // lblCisloPopisne
            // 
            this.lblCisloPopisne.Location = new System.Drawing.Point(631, 57);
            this.lblCisloPopisne.Name = "lblCisloPopisne";
            this.lblCisloPopisne.Size = new System.Drawing.Size(25, 13);
            this.lblCisloPopisne.TabIndex = 0;
            this.lblCisloPopisne.Text = "č.p.";
            // 
            // txtCisloOrientacni
            // 
            this.txtCisloOrientacni.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtCisloOrientacni.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtCisloOrientacni.Location = new System.Drawing.Point(871, 54);
            this.txtCisloOrientacni.MaxLength = 4;
            this.txtCisloOrientacni.Name = "txtCisloOrientacni";
            this.txtCisloOrientacni.NenastavovatNahodnouHodnotu = false;
            this.txtCisloOrientacni.ObjektVyplneneHodnoty = null;
            this.txtCisloOrientacni.OddelovacTisicu = " ";
            this.txtCisloOrientacni.Size = new System.Drawing.Size(48, 20);
            this.txtCisloOrientacni.CYVETOWinFormHost = null;
            this.txtCisloOrientacni.TabIndex = 26;
            this.txtCisloOrientacni.Tag = "lblCisloOrientacni";
            // 
            // lblCisloOrientacni
            // 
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
            this.lblObec.Location = new System.Drawing.Point(240, 83);
            this.lblObec.Name = "lblObec";
            this.lblObec.Size = new System.Drawing.Size(33, 13);
            this.lblObec.TabIndex = 0;
            this.lblObec.Text = "Obec";
            // 
            // cisStat
            // 
            this.cisStat.AutoWidth = false;
            this.cisStat.DalsiWhere = null;
            this.cisStat.Display = "";
            this.cisStat.DisplayWidth = 65;
            this.cisStat.FillText = true;
            this.cisStat.JsemVeFiltru = false;
            this.cisStat.Key = null;
            this.cisStat.Location = new System.Drawing.Point(123, 24);
            this.cisStat.MaxLength = 32767;
            this.cisStat.MenuAgendy = null;
            this.cisStat.ModAddParams = false;
            this.cisStat.MultiCiselnikVSestave = null;
            this.cisStat.Name = "cisStat";
            this.cisStat.NenastavovatNahodnouHodnotu = false;
            this.cisStat.ObjektVyplneneHodnoty = null;
            this.cisStat.ParametryProAgendu = null;
            this.cisStat.PictureBoxProNevyplneny = null;
            this.cisStat.PolozkaContextMenu = null;
            this.cisStat.SelectionLength = 0;
            this.cisStat.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisStat.Size = new System.Drawing.Size(346, 23);
            this.cisStat.CYVETOWinFormHost = null;
            this.cisStat.TabIndex = 18;
            this.cisStat.Tag = "lblStat";
            this.cisStat.VsechnyVyrazy = false;
            this.cisStat.Where = null;
            this.cisStat.WHEre = null;
            this.cisStat.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisStat_AfterKeyChangeEvent);
            // 
            // lblStat
            // 
            this.lblStat.Location = new System.Drawing.Point(14, 27);
            this.lblStat.Name = "lblStat";
            this.lblStat.Size = new System.Drawing.Size(26, 13);
            this.lblStat.TabIndex = 0;
            this.lblStat.Text = "Stát";
            // 
            // lbl_Verze
            // 
            this.lbl_Verze.AutoSize = false;
            this.lbl_Verze.Location = new System.Drawing.Point(634, 155);
            this.lbl_Verze.Name = "lbl_Verze";
            this.lbl_Verze.Size = new System.Drawing.Size(177, 13);
            this.lbl_Verze.TabIndex = 29;
            this.lbl_Verze.Text = "verze";
            this.lbl_Verze.Visible = false;
            // 
            // lbl_build
            // 
            this.lbl_build.AutoSize = false;
            this.lbl_build.Location = new System.Drawing.Point(805, 155);
            this.lbl_build.Name = "lbl_build";
            this.lbl_build.Size = new System.Drawing.Size(177, 13);
            this.lbl_build.TabIndex = 28;
            this.lbl_build.Text = "Build";
            this.lbl_build.Visible = false;
            // 
            // avGroupBox2
            // 
            this.avGroupBox2.Controls.Add(this.lbl_build);
            this.avGroupBox2.Controls.Add(this.lbl_Verze);
            this.avGroupBox2.Controls.Add(this.chbMinimis);
            this.avGroupBox2.Controls.Add(this.txtRok);
            this.avGroupBox2.Controls.Add(this.lblRok);
            this.avGroupBox2.Controls.Add(this.lblKurz);
            this.avGroupBox2.Controls.Add(this.txtKurz);
            this.avGroupBox2.Controls.Add(this.txtPoslednirokFinancovani);
            this.avGroupBox2.Controls.Add(this.txtPrvniRokFinancovani);
            this.avGroupBox2.Controls.Add(this.lblPoslednirokFinancovani);
            this.avGroupBox2.Controls.Add(this.lblPrvniRokfinancovani);
            this.avGroupBox2.Controls.Add(this.panDotace);
            this.avGroupBox2.Controls.Add(this.panZobrazeniBilance);
            this.avGroupBox2.Controls.Add(this.cisKsd);
            this.avGroupBox2.Controls.Add(this.cisRSPKodyZaznamovaJednotka);
            this.avGroupBox2.Controls.Add(this.lblMena);
            this.avGroupBox2.Controls.Add(this.txtCilovyrokIndikatoru);
            this.avGroupBox2.Controls.Add(this.txtVychoziRokIndikatoru);
            this.avGroupBox2.Controls.Add(this.txtNaZaklade);
            this.avGroupBox2.Controls.Add(this.txtDoAplikaceVlozil);
            this.avGroupBox2.Controls.Add(this.txtPosledniZmena);
            this.avGroupBox2.Controls.Add(this.txtVypracovano);
            this.avGroupBox2.Controls.Add(this.lblZobrazeniBilance);
            this.avGroupBox2.Controls.Add(this.lblCilovyRokIndikatoru);
            this.avGroupBox2.Controls.Add(this.cisMena);
            this.avGroupBox2.Controls.Add(this.lblVychoziRokIndikatoru);
            this.avGroupBox2.Controls.Add(this.lblKsd);
            this.avGroupBox2.Controls.Add(this.lblDotace);
            this.avGroupBox2.Controls.Add(this.lblNazZaklade);
            this.avGroupBox2.Controls.Add(this.lblDoAplikaceZalozil);
            this.avGroupBox2.Controls.Add(this.lblPosledniZmena);
            this.avGroupBox2.Controls.Add(this.lblVypracovano);
            this.avGroupBox2.Controls.Add(this.lblParagrafOdvetvovehoTrideni);
            this.avGroupBox2.Controls.Add(this.ddlFormaPoskytnutiDotace);
            this.avGroupBox2.Controls.Add(this.lblFormaPoskytnutiDotace);
            this.avGroupBox2.Location = new System.Drawing.Point(3, 391);
            this.avGroupBox2.Name = "avGroupBox2";
            this.avGroupBox2.Size = new System.Drawing.Size(988, 175);
            this.avGroupBox2.TabIndex = 0;
            this.avGroupBox2.TabStop = false;
            this.avGroupBox2.Text = "Doplňující informace";
            // 
            // chbMinimis
            // 
            this.chbMinimis.AutoSize = true;
            this.chbMinimis.GuidProText = null;
            this.chbMinimis.Location = new System.Drawing.Point(882, 128);
            this.chbMinimis.Name = "chbMinimis";
            this.chbMinimis.SelectionLength = 0;
            this.chbMinimis.Size = new System.Drawing.Size(76, 17);
            this.chbMinimis.CYVETOWinFormHost = null;
            this.chbMinimis.TabIndex = 43;
            this.chbMinimis.Tag = "Silnice, dálnice, vedení";
            this.chbMinimis.Text = "De minimis";
            this.chbMinimis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbMinimis.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chbMinimis.UseVisualStyleBackColor = true;
            // 
            // lblKurz
            // 
            this.lblKurz.Location = new System.Drawing.Point(748, 51);
            this.lblKurz.Name = "lblKurz";
            this.lblKurz.Size = new System.Drawing.Size(96, 13);
            this.lblKurz.TabIndex = 168;
            this.lblKurz.Text = "Kurz ( KČ/1MĚNA)";
            // 
            // txtKurz
            // 
            this.txtKurz.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txtKurz.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtKurz.Location = new System.Drawing.Point(859, 48);
            this.txtKurz.Name = "txtKurz";
            this.txtKurz.NenastavovatNahodnouHodnotu = false;
            this.txtKurz.ObjektVyplneneHodnoty = null;
            this.txtKurz.OddelovacTisicu = " ";
            this.txtKurz.Povinne = true;
            this.txtKurz.RozsahHodnot = CYVETO.WinControls.Basic.AvTextBoxMoney.KladneZaporneOboji.zaobe_jen_kladne;
            this.txtKurz.Size = new System.Drawing.Size(105, 20);
            this.txtKurz.CYVETOWinFormHost = null;
            this.txtKurz.TabIndex = 39;
            this.txtKurz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPoslednirokFinancovani
            // 
            this.txtPoslednirokFinancovani.BackColor = System.Drawing.SystemColors.Info;
            this.txtPoslednirokFinancovani.Enabled = false;
            this.txtPoslednirokFinancovani.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPoslednirokFinancovani.ForeColor = System.Drawing.Color.Green;
            this.txtPoslednirokFinancovani.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtPoslednirokFinancovani.Location = new System.Drawing.Point(900, 73);
            this.txtPoslednirokFinancovani.Name = "txtPoslednirokFinancovani";
            this.txtPoslednirokFinancovani.NenastavovatNahodnouHodnotu = false;
            this.txtPoslednirokFinancovani.ObjektVyplneneHodnoty = null;
            this.txtPoslednirokFinancovani.OddelovacTisicu = " ";
            this.txtPoslednirokFinancovani.Size = new System.Drawing.Size(64, 20);
            this.txtPoslednirokFinancovani.CYVETOWinFormHost = null;
            this.txtPoslednirokFinancovani.TabIndex = 40;
            this.txtPoslednirokFinancovani.Tag = "lblPoslednirokFinancovani";
            // 
            // txtPrvniRokFinancovani
            // 
            this.txtPrvniRokFinancovani.BackColor = System.Drawing.SystemColors.Info;
            this.txtPrvniRokFinancovani.Enabled = false;
            this.txtPrvniRokFinancovani.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPrvniRokFinancovani.ForeColor = System.Drawing.Color.Green;
            this.txtPrvniRokFinancovani.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtPrvniRokFinancovani.Location = new System.Drawing.Point(637, 73);
            this.txtPrvniRokFinancovani.Name = "txtPrvniRokFinancovani";
            this.txtPrvniRokFinancovani.NenastavovatNahodnouHodnotu = false;
            this.txtPrvniRokFinancovani.ObjektVyplneneHodnoty = null;
            this.txtPrvniRokFinancovani.OddelovacTisicu = " ";
            this.txtPrvniRokFinancovani.Size = new System.Drawing.Size(64, 20);
            this.txtPrvniRokFinancovani.CYVETOWinFormHost = null;
            this.txtPrvniRokFinancovani.TabIndex = 37;
            this.txtPrvniRokFinancovani.Tag = "lblPrvniRokfinancovani";
            // 
            // lblPoslednirokFinancovani
            // 
            this.lblPoslednirokFinancovani.Location = new System.Drawing.Point(749, 76);
            this.lblPoslednirokFinancovani.Name = "lblPoslednirokFinancovani";
            this.lblPoslednirokFinancovani.Size = new System.Drawing.Size(145, 13);
            this.lblPoslednirokFinancovani.TabIndex = 166;
            this.lblPoslednirokFinancovani.Text = "Poslední rok financování SR";
            // 
            // lblPrvniRokfinancovani
            // 
            this.lblPrvniRokfinancovani.Location = new System.Drawing.Point(497, 78);
            this.lblPrvniRokfinancovani.Name = "lblPrvniRokfinancovani";
            this.lblPrvniRokfinancovani.Size = new System.Drawing.Size(129, 13);
            this.lblPrvniRokfinancovani.TabIndex = 165;
            this.lblPrvniRokfinancovani.Text = "První rok financování SR";
            // 
            // panDotace
            // 
            this.panDotace.Controls.Add(this.rbtDotacesystemova);
            this.panDotace.Controls.Add(this.rbtDotaceIndividualni);
            this.panDotace.Location = new System.Drawing.Point(637, 124);
            this.panDotace.Name = "panDotace";
            this.panDotace.Size = new System.Drawing.Size(198, 22);
            this.panDotace.TabIndex = 42;
            this.panDotace.Tag = "lblDotace";
            // 
            // rbtDotacesystemova
            // 
            this.rbtDotacesystemova.AutoSize = true;
            this.rbtDotacesystemova.CYVETOChecked = true;
            this.rbtDotacesystemova.Location = new System.Drawing.Point(107, 4);
            this.rbtDotacesystemova.Name = "rbtDotacesystemova";
            this.rbtDotacesystemova.Size = new System.Drawing.Size(75, 17);
            this.rbtDotacesystemova.CYVETOChecked = true;
            this.rbtDotacesystemova.TabIndex = 33;
            this.rbtDotacesystemova.TabStop = true;
            this.rbtDotacesystemova.Text = "systémová";
            this.rbtDotacesystemova.UseVisualStyleBackColor = true;
            // 
            // rbtDotaceIndividualni
            // 
            this.rbtDotaceIndividualni.AutoSize = true;
            this.rbtDotaceIndividualni.Location = new System.Drawing.Point(0, 4);
            this.rbtDotaceIndividualni.Name = "rbtDotaceIndividualni";
            this.rbtDotaceIndividualni.Size = new System.Drawing.Size(79, 17);
            this.rbtDotaceIndividualni.TabIndex = 0;
            this.rbtDotaceIndividualni.Text = "individuální";
            this.rbtDotaceIndividualni.UseVisualStyleBackColor = true;
            // 
            // panZobrazeniBilance
            // 
            this.panZobrazeniBilance.Controls.Add(this.rbtZobrazeniVKorunach);
            this.panZobrazeniBilance.Controls.Add(this.rbtZobrazeniVMilionech);
            this.panZobrazeniBilance.Location = new System.Drawing.Point(156, 151);
            this.panZobrazeniBilance.Name = "panZobrazeniBilance";
            this.panZobrazeniBilance.Size = new System.Drawing.Size(325, 22);
            this.panZobrazeniBilance.TabIndex = 34;
            this.panZobrazeniBilance.Tag = "lblZobrazeniBilance";
            this.panZobrazeniBilance.Visible = false;
            // 
            // rbtZobrazeniVKorunach
            // 
            this.rbtZobrazeniVKorunach.AutoSize = true;
            this.rbtZobrazeniVKorunach.Location = new System.Drawing.Point(106, 4);
            this.rbtZobrazeniVKorunach.Name = "rbtZobrazeniVKorunach";
            this.rbtZobrazeniVKorunach.Size = new System.Drawing.Size(80, 17);
            this.rbtZobrazeniVKorunach.TabIndex = 41;
            this.rbtZobrazeniVKorunach.TabStop = true;
            this.rbtZobrazeniVKorunach.Text = "v Korunách";
            this.rbtZobrazeniVKorunach.UseVisualStyleBackColor = true;
            // 
            // rbtZobrazeniVMilionech
            // 
            this.rbtZobrazeniVMilionech.AutoSize = true;
            this.rbtZobrazeniVMilionech.Location = new System.Drawing.Point(-1, 4);
            this.rbtZobrazeniVMilionech.Name = "rbtZobrazeniVMilionech";
            this.rbtZobrazeniVMilionech.Size = new System.Drawing.Size(78, 17);
            this.rbtZobrazeniVMilionech.TabIndex = 0;
            this.rbtZobrazeniVMilionech.TabStop = true;
            this.rbtZobrazeniVMilionech.Text = "v milionech";
            this.rbtZobrazeniVMilionech.UseVisualStyleBackColor = true;
            // 
            // cisKsd
            // 
            this.cisKsd.AutoWidth = false;
            this.cisKsd.DalsiWhere = null;
            this.cisKsd.Display = "";
            this.cisKsd.DisplayWidth = 95;
            this.cisKsd.FillText = true;
            this.cisKsd.JsemVeFiltru = false;
            this.cisKsd.Key = null;
            this.cisKsd.Location = new System.Drawing.Point(637, 100);
            this.cisKsd.MaxLength = 32767;
            this.cisKsd.MenuAgendy = null;
            this.cisKsd.ModAddParams = false;
            this.cisKsd.MultiCiselnikVSestave = null;
            this.cisKsd.Name = "cisKsd";
            this.cisKsd.NenastavovatNahodnouHodnotu = false;
            this.cisKsd.ObjektVyplneneHodnoty = null;
            this.cisKsd.ParametryProAgendu = null;
            this.cisKsd.PictureBoxProNevyplneny = null;
            this.cisKsd.PolozkaContextMenu = null;
            this.cisKsd.SelectionLength = 0;
            this.cisKsd.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisKsd.Size = new System.Drawing.Size(326, 24);
            this.cisKsd.CYVETOWinFormHost = null;
            this.cisKsd.TabIndex = 41;
            this.cisKsd.Tag = "lblKsd";
            this.cisKsd.VsechnyVyrazy = false;
            this.cisKsd.Where = null;
            this.cisKsd.WHEre = null;
            // 
            // cisRSPKodyZaznamovaJednotka
            // 
            this.cisRSPKodyZaznamovaJednotka.AutoWidth = false;
            this.cisRSPKodyZaznamovaJednotka.DalsiWhere = null;
            this.cisRSPKodyZaznamovaJednotka.Display = "";
            this.cisRSPKodyZaznamovaJednotka.DisplayWidth = 100;
            this.cisRSPKodyZaznamovaJednotka.FillText = true;
            this.cisRSPKodyZaznamovaJednotka.JsemVeFiltru = false;
            this.cisRSPKodyZaznamovaJednotka.Key = null;
            this.cisRSPKodyZaznamovaJednotka.Location = new System.Drawing.Point(153, 49);
            this.cisRSPKodyZaznamovaJednotka.MaxLength = 32767;
            this.cisRSPKodyZaznamovaJednotka.MenuAgendy = null;
            this.cisRSPKodyZaznamovaJednotka.ModAddParams = false;
            this.cisRSPKodyZaznamovaJednotka.MultiCiselnikVSestave = null;
            this.cisRSPKodyZaznamovaJednotka.Name = "cisRSPKodyZaznamovaJednotka";
            this.cisRSPKodyZaznamovaJednotka.NenastavovatNahodnouHodnotu = false;
            this.cisRSPKodyZaznamovaJednotka.ObjektVyplneneHodnoty = null;
            this.cisRSPKodyZaznamovaJednotka.ParametryProAgendu = null;
            this.cisRSPKodyZaznamovaJednotka.PictureBoxProNevyplneny = null;
            this.cisRSPKodyZaznamovaJednotka.PolozkaContextMenu = null;
            this.cisRSPKodyZaznamovaJednotka.SelectionLength = 0;
            this.cisRSPKodyZaznamovaJednotka.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisRSPKodyZaznamovaJednotka.Size = new System.Drawing.Size(316, 24);
            this.cisRSPKodyZaznamovaJednotka.CYVETOWinFormHost = null;
            this.cisRSPKodyZaznamovaJednotka.TabIndex = 29;
            this.cisRSPKodyZaznamovaJednotka.Tag = "lblParagrafOdvetvovehoTrideni";
            this.cisRSPKodyZaznamovaJednotka.VsechnyVyrazy = false;
            this.cisRSPKodyZaznamovaJednotka.Where = null;
            this.cisRSPKodyZaznamovaJednotka.WHEre = null;
            // 
            // lblMena
            // 
            this.lblMena.Location = new System.Drawing.Point(498, 54);
            this.lblMena.Name = "lblMena";
            this.lblMena.Size = new System.Drawing.Size(34, 13);
            this.lblMena.TabIndex = 0;
            this.lblMena.Text = "Měna";
            // 
            // txtCilovyrokIndikatoru
            // 
            this.txtCilovyrokIndikatoru.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtCilovyrokIndikatoru.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtCilovyrokIndikatoru.Location = new System.Drawing.Point(900, 25);
            this.txtCilovyrokIndikatoru.Name = "txtCilovyrokIndikatoru";
            this.txtCilovyrokIndikatoru.NenastavovatNahodnouHodnotu = false;
            this.txtCilovyrokIndikatoru.ObjektVyplneneHodnoty = null;
            this.txtCilovyrokIndikatoru.OddelovacTisicu = " ";
            this.txtCilovyrokIndikatoru.Povinne = true;
            this.txtCilovyrokIndikatoru.Size = new System.Drawing.Size(64, 20);
            this.txtCilovyrokIndikatoru.CYVETOWinFormHost = null;
            this.txtCilovyrokIndikatoru.TabIndex = 38;
            this.txtCilovyrokIndikatoru.Tag = "lblCilovyRokIndikatoru";
            // 
            // txtVychoziRokIndikatoru
            // 
            this.txtVychoziRokIndikatoru.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtVychoziRokIndikatoru.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.zaobe_jen_kladne;
            this.txtVychoziRokIndikatoru.Location = new System.Drawing.Point(637, 24);
            this.txtVychoziRokIndikatoru.Name = "txtVychoziRokIndikatoru";
            this.txtVychoziRokIndikatoru.NenastavovatNahodnouHodnotu = false;
            this.txtVychoziRokIndikatoru.ObjektVyplneneHodnoty = null;
            this.txtVychoziRokIndikatoru.OddelovacTisicu = " ";
            this.txtVychoziRokIndikatoru.Povinne = true;
            this.txtVychoziRokIndikatoru.Size = new System.Drawing.Size(64, 20);
            this.txtVychoziRokIndikatoru.CYVETOWinFormHost = null;
            this.txtVychoziRokIndikatoru.TabIndex = 35;
            this.txtVychoziRokIndikatoru.Tag = "lblVychoziRokIndikatoru";
            // 
            // txtNaZaklade
            // 
            this.txtNaZaklade.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtNaZaklade.Location = new System.Drawing.Point(153, 125);
            this.txtNaZaklade.MaxLength = 256;
            this.txtNaZaklade.Name = "txtNaZaklade";
            this.txtNaZaklade.NenastavovatNahodnouHodnotu = false;
            this.txtNaZaklade.ObjektVyplneneHodnoty = null;
            this.txtNaZaklade.Size = new System.Drawing.Size(316, 20);
            this.txtNaZaklade.CYVETOWinFormHost = null;
            this.txtNaZaklade.TabIndex = 33;
            this.txtNaZaklade.Tag = "lblNazZaklade";
            // 
            // txtDoAplikaceVlozil
            // 
            this.txtDoAplikaceVlozil.BackColor = System.Drawing.SystemColors.Info;
            this.txtDoAplikaceVlozil.Enabled = false;
            this.txtDoAplikaceVlozil.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtDoAplikaceVlozil.ForeColor = System.Drawing.Color.Green;
            this.txtDoAplikaceVlozil.Location = new System.Drawing.Point(153, 98);
            this.txtDoAplikaceVlozil.MaxLength = 256;
            this.txtDoAplikaceVlozil.Name = "txtDoAplikaceVlozil";
            this.txtDoAplikaceVlozil.NenastavovatNahodnouHodnotu = false;
            this.txtDoAplikaceVlozil.ObjektVyplneneHodnoty = null;
            this.txtDoAplikaceVlozil.Size = new System.Drawing.Size(103, 20);
            this.txtDoAplikaceVlozil.CYVETOWinFormHost = null;
            this.txtDoAplikaceVlozil.TabIndex = 32;
            this.txtDoAplikaceVlozil.Tag = "lblDoAplikaceZalozil";
            // 
            // txtPosledniZmena
            // 
            this.txtPosledniZmena.DalsiWhere = null;
            this.txtPosledniZmena.Enabled = false;
            this.txtPosledniZmena.ForeColor = System.Drawing.Color.Green;
            this.txtPosledniZmena.Location = new System.Drawing.Point(368, 73);
            this.txtPosledniZmena.MenuAgendy = null;
            this.txtPosledniZmena.ModAddParams = false;
            this.txtPosledniZmena.Name = "txtPosledniZmena";
            this.txtPosledniZmena.NenastavovatNahodnouHodnotu = false;
            this.txtPosledniZmena.ObjektVyplneneHodnoty = null;
            this.txtPosledniZmena.PictureBoxProNevyplneny = null;
            this.txtPosledniZmena.ReadOnly = false;
            this.txtPosledniZmena.SelectionLength = 0;
            this.txtPosledniZmena.Size = new System.Drawing.Size(103, 21);
            this.txtPosledniZmena.CYVETOWinFormHost = null;
            this.txtPosledniZmena.TabIndex = 31;
            this.txtPosledniZmena.Tag = "lblPosledniZmena";
            this.txtPosledniZmena.VsechnyVyrazy = false;
            // 
            // txtVypracovano
            // 
            this.txtVypracovano.DalsiWhere = null;
            this.txtVypracovano.Location = new System.Drawing.Point(153, 73);
            this.txtVypracovano.MenuAgendy = null;
            this.txtVypracovano.ModAddParams = false;
            this.txtVypracovano.Name = "txtVypracovano";
            this.txtVypracovano.NenastavovatNahodnouHodnotu = false;
            this.txtVypracovano.ObjektVyplneneHodnoty = null;
            this.txtVypracovano.PictureBoxProNevyplneny = null;
            this.txtVypracovano.Povinne = true;
            this.txtVypracovano.ReadOnly = false;
            this.txtVypracovano.SelectionLength = 0;
            this.txtVypracovano.Size = new System.Drawing.Size(103, 21);
            this.txtVypracovano.CYVETOWinFormHost = null;
            this.txtVypracovano.TabIndex = 30;
            this.txtVypracovano.Tag = "lblVypracovano";
            this.txtVypracovano.VsechnyVyrazy = false;
            // 
            // lblZobrazeniBilance
            // 
            this.lblZobrazeniBilance.Location = new System.Drawing.Point(15, 155);
            this.lblZobrazeniBilance.Name = "lblZobrazeniBilance";
            this.lblZobrazeniBilance.Size = new System.Drawing.Size(124, 13);
            this.lblZobrazeniBilance.TabIndex = 0;
            this.lblZobrazeniBilance.Text = "Zobrazení skut. v bilanci";
            this.lblZobrazeniBilance.Visible = false;
            // 
            // lblCilovyRokIndikatoru
            // 
            this.lblCilovyRokIndikatoru.Location = new System.Drawing.Point(749, 27);
            this.lblCilovyRokIndikatoru.Name = "lblCilovyRokIndikatoru";
            this.lblCilovyRokIndikatoru.Size = new System.Drawing.Size(104, 13);
            this.lblCilovyRokIndikatoru.TabIndex = 0;
            this.lblCilovyRokIndikatoru.Text = "Cílový rok indikátoru";
            // 
            // lblVychoziRokIndikatoru
            // 
            this.lblVychoziRokIndikatoru.Location = new System.Drawing.Point(497, 29);
            this.lblVychoziRokIndikatoru.Name = "lblVychoziRokIndikatoru";
            this.lblVychoziRokIndikatoru.Size = new System.Drawing.Size(113, 13);
            this.lblVychoziRokIndikatoru.TabIndex = 0;
            this.lblVychoziRokIndikatoru.Text = "Výchozí rok indikátoru";
            // 
            // lblKsd
            // 
            this.lblKsd.Location = new System.Drawing.Point(498, 103);
            this.lblKsd.Name = "lblKsd";
            this.lblKsd.Size = new System.Drawing.Size(29, 13);
            this.lblKsd.TabIndex = 0;
            this.lblKsd.Text = "KSD";
            // 
            // lblDotace
            // 
            this.lblDotace.Location = new System.Drawing.Point(497, 128);
            this.lblDotace.Name = "lblDotace";
            this.lblDotace.Size = new System.Drawing.Size(42, 13);
            this.lblDotace.TabIndex = 0;
            this.lblDotace.Text = "Dotace";
            // 
            // lblNazZaklade
            // 
            this.lblNazZaklade.Location = new System.Drawing.Point(13, 131);
            this.lblNazZaklade.Name = "lblNazZaklade";
            this.lblNazZaklade.Size = new System.Drawing.Size(61, 13);
            this.lblNazZaklade.TabIndex = 0;
            this.lblNazZaklade.Text = "Na základě";
            // 
            // lblDoAplikaceZalozil
            // 
            this.lblDoAplikaceZalozil.Location = new System.Drawing.Point(14, 104);
            this.lblDoAplikaceZalozil.Name = "lblDoAplikaceZalozil";
            this.lblDoAplikaceZalozil.Size = new System.Drawing.Size(95, 13);
            this.lblDoAplikaceZalozil.TabIndex = 0;
            this.lblDoAplikaceZalozil.Text = "Do aplikace založil";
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
            this.lblParagrafOdvetvovehoTrideni.Location = new System.Drawing.Point(14, 54);
            this.lblParagrafOdvetvovehoTrideni.Name = "lblParagrafOdvetvovehoTrideni";
            this.lblParagrafOdvetvovehoTrideni.Size = new System.Drawing.Size(107, 13);
            this.lblParagrafOdvetvovehoTrideni.TabIndex = 0;
            this.lblParagrafOdvetvovehoTrideni.Text = "Záznamová jednotka";
            this.lblParagrafOdvetvovehoTrideni.Click += new System.EventHandler(this.lblParagrafOdvetvovehoTrideni_Click);
            // 
            // ProjektPanel
            // 
            this.Controls.Add(this.avGroupBox2);
            this.Controls.Add(this.avGroupBox4);
            this.Controls.Add(this.avGroupBox1);
            this.Name = "ProjektPanel";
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
    }
}
