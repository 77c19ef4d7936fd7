/*
 * Shows one record's basic identification, contact and statutory-representative data in read-only
 * controls grouped into five boxes. The constructor builds the controls and then adjusts label
 * text and visibility for the running application. DataDoFormulare takes a DataRow and copies
 * named columns into the boxes through three helpers: plain text, a date reformatted to the Czech
 * short pattern, and code–description pairs. The controls are the only state, so a row can be
 * loaded any number of times after construction and each load overwrites the previous values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.EDS.Akce;
using CYVETO.Prizpusobeni;
using System.Globalization;

namespace CYVETO.EDS.Akce {
    /// <summary>
    /// Panel that only displays values; every data box is set ReadOnly and the checkbox is disabled
    /// in InitializeComponent.
    /// </summary>
    public class ZakladniInfoPanel : EDSFormPanel {
        private System.ComponentModel.IContainer components = null;
        private CYVETO.WinControls.Basic.AvGroupBox avGroupBox1;
        private CYVETO.EDS.Base.IsTextBox txtVykonovaStruktura;
        private CYVETO.EDS.Base.IsLabel lblUcelovyPrevodProstredku;
        /// <summary>
        /// Protected boxes such as this one can be reached from derived panels; the private ones
        /// cannot.
        /// </summary>
        protected CYVETO.EDS.Base.IsTextBox txtPrioritaSpravce2;
        private CYVETO.EDS.Base.IsLabel lblPrioritaSpravce2;
        private CYVETO.EDS.Base.IsLabel lblPrioritaSpravce;
        private CYVETO.EDS.Base.IsLabel lblStredisko;
        private CYVETO.EDS.Base.IsLabel lblKodPriority;
        private CYVETO.EDS.Base.IsLabel lblVykonovaStruktura;
        private CYVETO.EDS.Base.IsLabel lblIdentcisloSf;
        private CYVETO.EDS.Base.IsLabel lblTyp;
        private CYVETO.EDS.Base.IsLabel lblUrovenVydaje;
        /// <summary>
        /// Custom box types like this one are passed to helpers typed as TextBox, so they must keep
        /// deriving from TextBox.
        /// </summary>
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
        protected CYVETO.EDS.Base.IsTextBox txtMistoRealiazace;
        private CYVETO.EDS.Base.IsLabel lblMistoRealiazace;
        private CYVETO.EDS.Base.IsLabel lblUcastnik;
        private CYVETO.EDS.Base.IsTextBox txtUcastnik;
        private CYVETO.WinControls.Basic.AvGroupBox avGroupBox2;
        private CYVETO.EDS.Base.IsLabel lblNazZaklade;
        private CYVETO.EDS.Base.IsLabel lblPosledniZmena;
        private CYVETO.EDS.Base.IsLabel lblVypracovano;
        private CYVETO.EDS.Base.IsLabel lblParagrafOdvetvovehoTrideni;
        private CYVETO.EDS.Base.IsLabel lblFormaPoskytnutiDotace;
        private CYVETO.EDS.Base.IsTextBox txtNaZaklade;
        private CYVETO.EDS.Base.IsTextBox txtPosledniZmena;
        private CYVETO.EDS.Base.IsTextBox txtVypracovano;
        protected CYVETO.EDS.Base.IsTextBox txtParagrafOdvetvovehoTrideni;
        protected CYVETO.EDS.Base.IsTextBox txtFormaPoskytnuteDotace;
        private CYVETO.EDS.Base.IsTextBox txtEmailKontaktniOsoba;
        private CYVETO.EDS.Base.IsLabel lblEmailKontaktniOsoba;
        private CYVETO.EDS.Base.IsTextBox txtFaxKontaktniOsoba;
        private CYVETO.WinControls.Basic.AvGroupBox avGroupBox3;
        private CYVETO.EDS.Base.IsLabel lblFaxKontaktniOsoba;
        private CYVETO.EDS.Base.IsTextBox txtTelefonKontaktniOsoba;
        private CYVETO.EDS.Base.IsLabel lblTelefonKontaktniOsoba;
        private CYVETO.EDS.Base.IsTextBox txtKontaktniOsoba;
        private CYVETO.EDS.Base.IsLabel lblKontakt;
        private CYVETO.WinControls.Basic.AvGroupBox avGroupBox5;
        private CYVETO.EDS.Base.IsTextBox txtFunkceStatutarniZastupce;
        private CYVETO.EDS.Base.IsLabel lblFunkceStatutarniZastupce;
        private CYVETO.EDS.Base.IsTextBox txtEmailStatutarniZastupce;
        private CYVETO.EDS.Base.IsLabel lblEmailStatutarniZastupce;
        private CYVETO.EDS.Base.IsTextBox txtTelefonStatutarniZastupce;
        private CYVETO.EDS.Base.IsLabel lblTelefonStatutarniZastupce;
        private CYVETO.EDS.Base.IsTextBox txtStatutarniZastupce;
        private CYVETO.EDS.Base.IsLabel lblStatutarniZastupce;
        /// <summary>
        /// Ticked from the "linie" column in DataDoFormulare.
        /// </summary>
        private CYVETO.WinControls.Basic.AvCheckBox chbLiniovaStavba;

        public ZakladniInfoPanel() {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets properties on controls created
            // there.
            nastavFormDleTypu();
        }

        private void nastavFormDleTypu() {
            // These two boxes and their labels are hidden for every application, yet
            // DataDoFormulare still fills them.
            this.txtUcelovyPrevodProstredku.Visible = false;
            this.txtStredisko.Visible = false;
            this.lblUcelovyPrevodProstredku.Visible = false;
            this.lblStredisko.Visible = false;

            // Only these two identifiers get shorter captions; any other identifier keeps the
            // designer text.
            switch (CYVETOAplication.Instance.ApplicationIdentifier) {
                case CYVETOAplication.ApplicationIdentifierEnum.POZADAVKYSTATU:
                case CYVETOAplication.ApplicationIdentifierEnum.POZADAVKYND:
                    lblDotacniTitul.Text = "Titul";
                    lblIdentCisloEds.Text = "Ident. číslo";
                    break;
            }
        }

        #region EDSFormPanel Members

        public void DataDoFormulare(System.Data.DataRow dr) {
            // A null row returns early, so the boxes keep whatever they showed before.
            if (dr == null) {
                return;
            }

            // Each column name used below must exist in the row's table, otherwise the DataRow
            // indexer throws ArgumentException and the later boxes are not filled.
            this.ukazCiselnikInfo(this.txtKapitola, dr, "kodKapitola", "popisKapitola");
            this.ukazCiselnikInfo(this.txtTyp, dr, "kodTypProjektu", "popisTypProjektu");
            this.ukazCiselnikInfo(this.txtUrovenVydaje, dr, "kodFunkceStatu", "popisFunkceStatu");
            this.ukazCiselnikInfo(this.txtDotacniTitul, dr, "kodFunkceStatu1u", "popisFunkceStatu1u");
            this.ukazCiselnikInfo(this.txtVykonovaStruktura, dr, "kodCinnosti", "popisCinnosti");

            this.ukazInfo(this.txtCisloZadosti, dr["cisloZadosti"]);

            this.ukazInfo(this.txtIdentCisloEds, dr["cisloEDS"]);
            this.ukazInfo(this.txtIdentCisloSf, dr["strukturalniFond"]);

            this.ukazCiselnikInfo(this.txtKodPriority, dr, "kodPrioritaProjektu", "popisPrioritaProjektu");
            // Filled even though nastavFormDleTypu hid these boxes.
            ukazCiselnikInfo(this.txtUcelovyPrevodProstredku, dr, "transfer", "popisTransfer");
            ukazCiselnikInfo(this.txtStredisko, dr, "stredisko", "strediskonazev");
            this.ukazInfo(this.txtPrioritaSpravce, dr["priorita"]);
            this.ukazInfo(this.txtPrioritaSpravce2, dr["prioritaII"]);

            this.ukazInfo(this.txtNazev, dr["nazev"]);

            this.ukazInfo(this.txtUcastnik, dr["ucastnik"]);
            this.ukazInfo(this.txtMistoRealiazace, dr["mistoRealizace"]);
            // Only the exact string "A" ticks the box; a DBNull converts to an empty string and
            // leaves it unticked.
            this.chbLiniovaStavba.Checked = dr["linie"].ToString() == "A";
            // This also overwrites the "@" default that the designer puts in the e-mail boxes.
            this.ukazInfo(txtKontaktniOsoba, dr["KontaktOsoba"]);
            this.ukazInfo(txtTelefonKontaktniOsoba, dr["KontaktTelefon"]);
            this.ukazInfo(txtFaxKontaktniOsoba, dr["KontaktFax"]);
            this.ukazInfo(txtEmailKontaktniOsoba, dr["KontaktEmail"]);

            this.ukazInfo(txtStatutarniZastupce, dr["statutar"]);
            this.ukazInfo(txtFunkceStatutarniZastupce, dr["statutarFunkce"]);
            this.ukazInfo(txtTelefonStatutarniZastupce, dr["statutarTelefon"]);
            this.ukazInfo(txtEmailStatutarniZastupce, dr["statutarEmail"]);

            this.ukazInfo(txtFormaPoskytnuteDotace, dr["formaDotace"]);
            // Dates go through ukazDatumInfo, which reformats them and leaves the box untouched
            // when the value does not parse.
            this.ukazDatumInfo(txtVypracovano, dr["datumVypracovani"]);
            this.ukazDatumInfo(txtPosledniZmena, dr["datumZapisu"]);
            this.ukazInfo(txtNaZaklade, dr["vstupNaZaklade"]);
            this.ukazCiselnikInfo(this.txtParagrafOdvetvovehoTrideni, dr, "kodUzemi", "nazevUzemi");
        }

        private void ukazInfo(TextBox txt, object hodnota) {
            // Convert.ToString returns an empty string for both null and DBNull, so missing values
            // blank the box.
            txt.Text = Convert.ToString(hodnota);
        }

        /// <summary>
        /// The value is stringified and parsed again, so it works for both DateTime columns and
        /// date strings.
        /// </summary>
        private void ukazDatumInfo(TextBox txt, object hodnota) {
            DateTime dt = DateTime.MinValue;
            // Parsing uses the current thread culture, while output always uses the cs-CZ short
            // pattern; on failure the box keeps its earlier text, possibly the previous record's
            // date.
            if (DateTime.TryParse(Convert.ToString(hodnota), out dt)) {
                // The true argument lets user overrides on the machine change the cs-CZ pattern.
                CultureInfo ci = new CultureInfo("cs-CZ", true);
                txt.Text = dt.ToString(ci.DateTimeFormat.ShortDatePattern);
            }
        }

        private void ukazCiselnikInfo(TextBox txt, System.Data.DataRow dr, string kodKlic, string popisKlic) {
            // Example: code "A1" and description "Popis" give "A1 - Popis"; if both columns are
            // DBNull the box shows " - ".
            txt.Text = String.Format("{0} - {1}", dr[kodKlic], dr[popisKlic]);
        }

        public override void Nacti(CYVETO.CYVETOFramework.DBGuid businessId) {
            throw new Exception("The method or operation is not implemented.");
        }

        public override T VratBusiness<T>() {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// The designer container is disposed only when disposing is true, and then the base class
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the panel and all five group boxes while controls are added and
        /// positioned, then resumed once at the end.
        /// </summary>
        private void InitializeComponent() {
            this.avGroupBox1 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.txtStredisko = new CYVETO.EDS.Base.IsTextBox();
            this.txtUcelovyPrevodProstredku = new CYVETO.EDS.Base.IsTextBox();
            this.txtTyp = new CYVETO.EDS.Base.IsTextBox();
            this.txtKodPriority = new CYVETO.EDS.Base.IsTextBox();
            this.txtKapitola = new CYVETO.EDS.Base.IsTextBox();
            this.txtDotacniTitul = new CYVETO.EDS.Base.IsTextBox();
            this.txtUrovenVydaje = new CYVETO.EDS.Base.IsTextBox();
            this.txtVykonovaStruktura = new CYVETO.EDS.Base.IsTextBox();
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
            this.txtUcastnik = new CYVETO.EDS.Base.IsTextBox();
            this.chbLiniovaStavba = new CYVETO.WinControls.Basic.AvCheckBox();
            this.txtMistoRealiazace = new CYVETO.EDS.Base.IsTextBox();
            this.lblMistoRealiazace = new CYVETO.EDS.Base.IsLabel();
            this.lblUcastnik = new CYVETO.EDS.Base.IsLabel();
            this.avGroupBox2 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.txtNaZaklade = new CYVETO.EDS.Base.IsTextBox();
            this.txtPosledniZmena = new CYVETO.EDS.Base.IsTextBox();
            this.txtVypracovano = new CYVETO.EDS.Base.IsTextBox();
            this.txtParagrafOdvetvovehoTrideni = new CYVETO.EDS.Base.IsTextBox();
            this.txtFormaPoskytnuteDotace = new CYVETO.EDS.Base.IsTextBox();
            this.lblNazZaklade = new CYVETO.EDS.Base.IsLabel();
            this.lblPosledniZmena = new CYVETO.EDS.Base.IsLabel();
            this.lblVypracovano = new CYVETO.EDS.Base.IsLabel();
            this.lblParagrafOdvetvovehoTrideni = new CYVETO.EDS.Base.IsLabel();
            this.lblFormaPoskytnutiDotace = new CYVETO.EDS.Base.IsLabel();
            this.txtEmailKontaktniOsoba = new CYVETO.EDS.Base.IsTextBox();
            this.lblEmailKontaktniOsoba = new CYVETO.EDS.Base.IsLabel();
            this.txtFaxKontaktniOsoba = new CYVETO.EDS.Base.IsTextBox();
            this.avGroupBox3 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.lblFaxKontaktniOsoba = new CYVETO.EDS.Base.IsLabel();
            this.txtTelefonKontaktniOsoba = new CYVETO.EDS.Base.IsTextBox();
            this.lblTelefonKontaktniOsoba = new CYVETO.EDS.Base.IsLabel();
            this.txtKontaktniOsoba = new CYVETO.EDS.Base.IsTextBox();
            this.lblKontakt = new CYVETO.EDS.Base.IsLabel();
            this.txtFunkceStatutarniZastupce = new CYVETO.EDS.Base.IsTextBox();
            this.lblFunkceStatutarniZastupce = new CYVETO.EDS.Base.IsLabel();
            this.txtEmailStatutarniZastupce = new CYVETO.EDS.Base.IsTextBox();
            this.lblEmailStatutarniZastupce = new CYVETO.EDS.Base.IsLabel();
            this.avGroupBox5 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.txtTelefonStatutarniZastupce = new CYVETO.EDS.Base.IsTextBox();
            this.lblTelefonStatutarniZastupce = new CYVETO.EDS.Base.IsLabel();
            this.txtStatutarniZastupce = new CYVETO.EDS.Base.IsTextBox();
            this.lblStatutarniZastupce = new CYVETO.EDS.Base.IsLabel();
            this.avGroupBox1.SuspendLayout();
            this.avGroupBox4.SuspendLayout();
            this.avGroupBox2.SuspendLayout();
            this.avGroupBox3.SuspendLayout();
            this.avGroupBox5.SuspendLayout();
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
            this.avGroupBox1.Size = new System.Drawing.Size(988, 211);
            this.avGroupBox1.TabIndex = 1;
            this.avGroupBox1.TabStop = false;
            this.avGroupBox1.Text = "Základní identifikační údaje pro katalogizaci dotace";
            // 
            // txtStredisko
            // 
            this.txtStredisko.BackColor = System.Drawing.SystemColors.Control;
            this.txtStredisko.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtStredisko.ForeColor = System.Drawing.Color.Green;
            this.txtStredisko.Location = new System.Drawing.Point(642, 154);
            this.txtStredisko.MaxLength = 10;
            this.txtStredisko.Name = "txtStredisko";
            this.txtStredisko.NenastavovatNahodnouHodnotu = false;
            this.txtStredisko.ObjektVyplneneHodnoty = null;
            this.txtStredisko.ReadOnly = true;
            this.txtStredisko.Size = new System.Drawing.Size(316, 20);
            this.txtStredisko.TabIndex = 23;
            this.txtStredisko.Tag = "lblStredisko";
            // 
            // txtUcelovyPrevodProstredku
            // 
            this.txtUcelovyPrevodProstredku.BackColor = System.Drawing.SystemColors.Control;
            this.txtUcelovyPrevodProstredku.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtUcelovyPrevodProstredku.ForeColor = System.Drawing.Color.Green;
            this.txtUcelovyPrevodProstredku.Location = new System.Drawing.Point(642, 126);
            this.txtUcelovyPrevodProstredku.MaxLength = 10;
            this.txtUcelovyPrevodProstredku.Name = "txtUcelovyPrevodProstredku";
            this.txtUcelovyPrevodProstredku.NenastavovatNahodnouHodnotu = false;
            this.txtUcelovyPrevodProstredku.ObjektVyplneneHodnoty = null;
            this.txtUcelovyPrevodProstredku.ReadOnly = true;
            this.txtUcelovyPrevodProstredku.Size = new System.Drawing.Size(316, 20);
            this.txtUcelovyPrevodProstredku.TabIndex = 22;
            this.txtUcelovyPrevodProstredku.Tag = "lblUcelovyPrevodProstredku";
            // 
            // txtTyp
            // 
            this.txtTyp.BackColor = System.Drawing.SystemColors.Control;
            this.txtTyp.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtTyp.ForeColor = System.Drawing.Color.Green;
            this.txtTyp.Location = new System.Drawing.Point(642, 19);
            this.txtTyp.MaxLength = 10;
            this.txtTyp.Name = "txtTyp";
            this.txtTyp.NenastavovatNahodnouHodnotu = false;
            this.txtTyp.ObjektVyplneneHodnoty = null;
            this.txtTyp.ReadOnly = true;
            this.txtTyp.Size = new System.Drawing.Size(316, 20);
            this.txtTyp.TabIndex = 21;
            this.txtTyp.Tag = "lblTyp";
            // 
            // txtKodPriority
            // 
            this.txtKodPriority.BackColor = System.Drawing.SystemColors.Control;
            this.txtKodPriority.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtKodPriority.ForeColor = System.Drawing.Color.Green;
            this.txtKodPriority.Location = new System.Drawing.Point(642, 47);
            this.txtKodPriority.MaxLength = 10;
            this.txtKodPriority.Name = "txtKodPriority";
            this.txtKodPriority.NenastavovatNahodnouHodnotu = false;
            this.txtKodPriority.ObjektVyplneneHodnoty = null;
            this.txtKodPriority.ReadOnly = true;
            this.txtKodPriority.Size = new System.Drawing.Size(316, 20);
            this.txtKodPriority.TabIndex = 20;
            this.txtKodPriority.Tag = "lblKodPriority";
            // 
            // txtKapitola
            // 
            this.txtKapitola.BackColor = System.Drawing.SystemColors.Control;
            this.txtKapitola.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtKapitola.ForeColor = System.Drawing.Color.Green;
            this.txtKapitola.Location = new System.Drawing.Point(123, 19);
            this.txtKapitola.Name = "txtKapitola";
            this.txtKapitola.NenastavovatNahodnouHodnotu = false;
            this.txtKapitola.ObjektVyplneneHodnoty = null;
            this.txtKapitola.ReadOnly = true;
            this.txtKapitola.Size = new System.Drawing.Size(346, 20);
            this.txtKapitola.TabIndex = 19;
            this.txtKapitola.Tag = "lblKapitola";
            // 
            // txtDotacniTitul
            // 
            this.txtDotacniTitul.BackColor = System.Drawing.SystemColors.Control;
            this.txtDotacniTitul.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtDotacniTitul.ForeColor = System.Drawing.Color.Green;
            this.txtDotacniTitul.Location = new System.Drawing.Point(123, 47);
            this.txtDotacniTitul.Name = "txtDotacniTitul";
            this.txtDotacniTitul.NenastavovatNahodnouHodnotu = false;
            this.txtDotacniTitul.ObjektVyplneneHodnoty = null;
            this.txtDotacniTitul.ReadOnly = true;
            this.txtDotacniTitul.Size = new System.Drawing.Size(346, 20);
            this.txtDotacniTitul.TabIndex = 18;
            this.txtDotacniTitul.Tag = "lblDotacniTitul";
            // 
            // txtUrovenVydaje
            // 
            this.txtUrovenVydaje.BackColor = System.Drawing.SystemColors.Control;
            this.txtUrovenVydaje.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtUrovenVydaje.ForeColor = System.Drawing.Color.Green;
            this.txtUrovenVydaje.Location = new System.Drawing.Point(123, 72);
            this.txtUrovenVydaje.Name = "txtUrovenVydaje";
            this.txtUrovenVydaje.NenastavovatNahodnouHodnotu = false;
            this.txtUrovenVydaje.ObjektVyplneneHodnoty = null;
            this.txtUrovenVydaje.ReadOnly = true;
            this.txtUrovenVydaje.Size = new System.Drawing.Size(346, 20);
            this.txtUrovenVydaje.TabIndex = 17;
            this.txtUrovenVydaje.Tag = "lblUrovenVydaje";
            // 
            // txtVykonovaStruktura
            // 
            this.txtVykonovaStruktura.BackColor = System.Drawing.SystemColors.Control;
            this.txtVykonovaStruktura.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtVykonovaStruktura.ForeColor = System.Drawing.Color.Green;
            this.txtVykonovaStruktura.Location = new System.Drawing.Point(123, 98);
            this.txtVykonovaStruktura.Name = "txtVykonovaStruktura";
            this.txtVykonovaStruktura.NenastavovatNahodnouHodnotu = false;
            this.txtVykonovaStruktura.ObjektVyplneneHodnoty = null;
            this.txtVykonovaStruktura.ReadOnly = true;
            this.txtVykonovaStruktura.Size = new System.Drawing.Size(346, 20);
            this.txtVykonovaStruktura.TabIndex = 16;
            // 
            // lblUcelovyPrevodProstredku
            // 
            this.lblUcelovyPrevodProstredku.Location = new System.Drawing.Point(497, 128);
            this.lblUcelovyPrevodProstredku.Name = "lblUcelovyPrevodProstredku";
            this.lblUcelovyPrevodProstredku.Size = new System.Drawing.Size(137, 13);
            this.lblUcelovyPrevodProstredku.TabIndex = 0;
            this.lblUcelovyPrevodProstredku.Text = "Účelový převod prostředků";
            // 
            // txtPrioritaSpravce2
            // 
            this.txtPrioritaSpravce2.BackColor = System.Drawing.SystemColors.Control;
            this.txtPrioritaSpravce2.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPrioritaSpravce2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPrioritaSpravce2.ForeColor = System.Drawing.Color.Green;
            this.txtPrioritaSpravce2.Location = new System.Drawing.Point(642, 98);
            this.txtPrioritaSpravce2.MaxLength = 10;
            this.txtPrioritaSpravce2.Name = "txtPrioritaSpravce2";
            this.txtPrioritaSpravce2.NenastavovatNahodnouHodnotu = false;
            this.txtPrioritaSpravce2.ObjektVyplneneHodnoty = null;
            this.txtPrioritaSpravce2.ReadOnly = true;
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
            this.lblStredisko.Location = new System.Drawing.Point(497, 155);
            this.lblStredisko.Name = "lblStredisko";
            this.lblStredisko.Size = new System.Drawing.Size(52, 13);
            this.lblStredisko.TabIndex = 0;
            this.lblStredisko.Text = "Středisko";
            // 
            // lblKodPriority
            // 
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
            this.lblIdentcisloSf.Size = new System.Drawing.Size(80, 13);
            this.lblIdentcisloSf.TabIndex = 0;
            this.lblIdentcisloSf.Text = "Ident. číslo EIS";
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
            this.txtIdentCisloEds.BackColor = System.Drawing.SystemColors.Control;
            this.txtIdentCisloEds.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtIdentCisloEds.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtIdentCisloEds.Location = new System.Drawing.Point(123, 154);
            this.txtIdentCisloEds.Name = "txtIdentCisloEds";
            this.txtIdentCisloEds.NenastavovatNahodnouHodnotu = false;
            this.txtIdentCisloEds.ObjektVyplneneHodnoty = null;
            this.txtIdentCisloEds.OddelovacTisicu = " ";
            this.txtIdentCisloEds.ReadOnly = true;
            this.txtIdentCisloEds.Size = new System.Drawing.Size(118, 20);
            this.txtIdentCisloEds.TabIndex = 5;
            this.txtIdentCisloEds.Tag = "lblIdentCisloEds";
            // 
            // txtIdentCisloSf
            // 
            this.txtIdentCisloSf.BackColor = System.Drawing.SystemColors.Control;
            this.txtIdentCisloSf.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtIdentCisloSf.ForeColor = System.Drawing.Color.Green;
            this.txtIdentCisloSf.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtIdentCisloSf.Location = new System.Drawing.Point(341, 154);
            this.txtIdentCisloSf.Name = "txtIdentCisloSf";
            this.txtIdentCisloSf.NenastavovatNahodnouHodnotu = false;
            this.txtIdentCisloSf.ObjektVyplneneHodnoty = null;
            this.txtIdentCisloSf.OddelovacTisicu = " ";
            this.txtIdentCisloSf.ReadOnly = true;
            this.txtIdentCisloSf.Size = new System.Drawing.Size(128, 20);
            this.txtIdentCisloSf.TabIndex = 6;
            this.txtIdentCisloSf.Tag = "lblIdentcisloSf";
            // 
            // txtPrioritaSpravce
            // 
            this.txtPrioritaSpravce.BackColor = System.Drawing.SystemColors.Control;
            this.txtPrioritaSpravce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPrioritaSpravce.ForeColor = System.Drawing.Color.Green;
            this.txtPrioritaSpravce.Location = new System.Drawing.Point(642, 72);
            this.txtPrioritaSpravce.MaxLength = 10;
            this.txtPrioritaSpravce.Name = "txtPrioritaSpravce";
            this.txtPrioritaSpravce.NenastavovatNahodnouHodnotu = false;
            this.txtPrioritaSpravce.ObjektVyplneneHodnoty = null;
            this.txtPrioritaSpravce.ReadOnly = true;
            this.txtPrioritaSpravce.Size = new System.Drawing.Size(316, 20);
            this.txtPrioritaSpravce.TabIndex = 10;
            this.txtPrioritaSpravce.Tag = "lblPrioritaSpravce";
            // 
            // txtCisloZadosti
            // 
            this.txtCisloZadosti.BackColor = System.Drawing.SystemColors.Control;
            this.txtCisloZadosti.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtCisloZadosti.ForeColor = System.Drawing.Color.Green;
            this.txtCisloZadosti.Location = new System.Drawing.Point(123, 126);
            this.txtCisloZadosti.MaxLength = 10;
            this.txtCisloZadosti.Name = "txtCisloZadosti";
            this.txtCisloZadosti.NenastavovatNahodnouHodnotu = false;
            this.txtCisloZadosti.ObjektVyplneneHodnoty = null;
            this.txtCisloZadosti.ReadOnly = true;
            this.txtCisloZadosti.Size = new System.Drawing.Size(346, 20);
            this.txtCisloZadosti.TabIndex = 4;
            this.txtCisloZadosti.Tag = "lblCisloZadosti";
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
            this.lblNazev.Location = new System.Drawing.Point(14, 184);
            this.lblNazev.Name = "lblNazev";
            this.lblNazev.Size = new System.Drawing.Size(38, 13);
            this.lblNazev.TabIndex = 0;
            this.lblNazev.Text = "Název";
            // 
            // txtNazev
            // 
            this.txtNazev.BackColor = System.Drawing.SystemColors.Control;
            this.txtNazev.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtNazev.ForeColor = System.Drawing.Color.Green;
            this.txtNazev.Location = new System.Drawing.Point(123, 181);
            this.txtNazev.MaxLength = 255;
            this.txtNazev.Name = "txtNazev";
            this.txtNazev.NenastavovatNahodnouHodnotu = false;
            this.txtNazev.ObjektVyplneneHodnoty = null;
            this.txtNazev.ReadOnly = true;
            this.txtNazev.Size = new System.Drawing.Size(835, 20);
            this.txtNazev.TabIndex = 14;
            this.txtNazev.Tag = "lblNazev";
            // 
            // avGroupBox4
            // 
            this.avGroupBox4.Controls.Add(this.txtUcastnik);
            this.avGroupBox4.Controls.Add(this.chbLiniovaStavba);
            this.avGroupBox4.Controls.Add(this.txtMistoRealiazace);
            this.avGroupBox4.Controls.Add(this.lblMistoRealiazace);
            this.avGroupBox4.Controls.Add(this.lblUcastnik);
            this.avGroupBox4.Location = new System.Drawing.Point(3, 220);
            this.avGroupBox4.Name = "avGroupBox4";
            this.avGroupBox4.Size = new System.Drawing.Size(988, 85);
            this.avGroupBox4.TabIndex = 24;
            this.avGroupBox4.TabStop = false;
            this.avGroupBox4.Text = "Realizující subjekt a alokace projektu";
            // 
            // txtUcastnik
            // 
            this.txtUcastnik.BackColor = System.Drawing.SystemColors.Control;
            this.txtUcastnik.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtUcastnik.ForeColor = System.Drawing.Color.Green;
            this.txtUcastnik.Location = new System.Drawing.Point(123, 20);
            this.txtUcastnik.MaxLength = 256;
            this.txtUcastnik.Name = "txtUcastnik";
            this.txtUcastnik.NenastavovatNahodnouHodnotu = false;
            this.txtUcastnik.ObjektVyplneneHodnoty = null;
            this.txtUcastnik.ReadOnly = true;
            this.txtUcastnik.Size = new System.Drawing.Size(838, 20);
            this.txtUcastnik.TabIndex = 26;
            this.txtUcastnik.Tag = "lblUcastnik";
            // 
            // chbLiniovaStavba
            // 
            this.chbLiniovaStavba.AutoSize = true;
            this.chbLiniovaStavba.BackColor = System.Drawing.SystemColors.Control;
            this.chbLiniovaStavba.Enabled = false;
            this.chbLiniovaStavba.GuidProText = null;
            this.chbLiniovaStavba.Location = new System.Drawing.Point(882, 51);
            this.chbLiniovaStavba.Name = "chbLiniovaStavba";
            this.chbLiniovaStavba.Size = new System.Drawing.Size(95, 17);
            this.chbLiniovaStavba.TabIndex = 24;
            this.chbLiniovaStavba.Tag = "Silnice, dálnice, vedení";
            this.chbLiniovaStavba.Text = "Liniová stavba";
            this.chbLiniovaStavba.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbLiniovaStavba.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chbLiniovaStavba.UseVisualStyleBackColor = false;
            // 
            // txtMistoRealiazace
            // 
            this.txtMistoRealiazace.BackColor = System.Drawing.SystemColors.Control;
            this.txtMistoRealiazace.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtMistoRealiazace.ForeColor = System.Drawing.Color.Green;
            this.txtMistoRealiazace.Location = new System.Drawing.Point(123, 49);
            this.txtMistoRealiazace.MaxLength = 256;
            this.txtMistoRealiazace.Name = "txtMistoRealiazace";
            this.txtMistoRealiazace.NenastavovatNahodnouHodnotu = false;
            this.txtMistoRealiazace.ObjektVyplneneHodnoty = null;
            this.txtMistoRealiazace.ReadOnly = true;
            this.txtMistoRealiazace.Size = new System.Drawing.Size(753, 20);
            this.txtMistoRealiazace.TabIndex = 20;
            this.txtMistoRealiazace.Tag = "lblMistoRealiazace";
            // 
            // lblMistoRealiazace
            // 
            this.lblMistoRealiazace.Location = new System.Drawing.Point(14, 49);
            this.lblMistoRealiazace.Name = "lblMistoRealiazace";
            this.lblMistoRealiazace.Size = new System.Drawing.Size(79, 13);
            this.lblMistoRealiazace.TabIndex = 0;
            this.lblMistoRealiazace.Text = "Místo realizace";
            // 
            // lblUcastnik
            // 
            this.lblUcastnik.Location = new System.Drawing.Point(14, 27);
            this.lblUcastnik.Name = "lblUcastnik";
            this.lblUcastnik.Size = new System.Drawing.Size(51, 13);
            this.lblUcastnik.TabIndex = 0;
            this.lblUcastnik.Text = "Účastník";
            // 
            // avGroupBox2
            // 
            this.avGroupBox2.Controls.Add(this.txtNaZaklade);
            this.avGroupBox2.Controls.Add(this.txtPosledniZmena);
            this.avGroupBox2.Controls.Add(this.txtVypracovano);
            this.avGroupBox2.Controls.Add(this.txtParagrafOdvetvovehoTrideni);
            this.avGroupBox2.Controls.Add(this.txtFormaPoskytnuteDotace);
            this.avGroupBox2.Controls.Add(this.lblNazZaklade);
            this.avGroupBox2.Controls.Add(this.lblPosledniZmena);
            this.avGroupBox2.Controls.Add(this.lblVypracovano);
            this.avGroupBox2.Controls.Add(this.lblParagrafOdvetvovehoTrideni);
            this.avGroupBox2.Controls.Add(this.lblFormaPoskytnutiDotace);
            this.avGroupBox2.Location = new System.Drawing.Point(3, 311);
            this.avGroupBox2.Name = "avGroupBox2";
            this.avGroupBox2.Size = new System.Drawing.Size(988, 80);
            this.avGroupBox2.TabIndex = 25;
            this.avGroupBox2.TabStop = false;
            this.avGroupBox2.Text = "Doplňující informace";
            // 
            // txtNaZaklade
            // 
            this.txtNaZaklade.BackColor = System.Drawing.SystemColors.Control;
            this.txtNaZaklade.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtNaZaklade.ForeColor = System.Drawing.Color.Green;
            this.txtNaZaklade.Location = new System.Drawing.Point(639, 50);
            this.txtNaZaklade.Name = "txtNaZaklade";
            this.txtNaZaklade.NenastavovatNahodnouHodnotu = false;
            this.txtNaZaklade.ObjektVyplneneHodnoty = null;
            this.txtNaZaklade.ReadOnly = true;
            this.txtNaZaklade.Size = new System.Drawing.Size(319, 20);
            this.txtNaZaklade.TabIndex = 174;
            this.txtNaZaklade.Tag = "lblNazZaklade";
            // 
            // txtPosledniZmena
            // 
            this.txtPosledniZmena.BackColor = System.Drawing.SystemColors.Control;
            this.txtPosledniZmena.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPosledniZmena.ForeColor = System.Drawing.Color.Green;
            this.txtPosledniZmena.Location = new System.Drawing.Point(855, 24);
            this.txtPosledniZmena.Name = "txtPosledniZmena";
            this.txtPosledniZmena.NenastavovatNahodnouHodnotu = false;
            this.txtPosledniZmena.ObjektVyplneneHodnoty = null;
            this.txtPosledniZmena.ReadOnly = true;
            this.txtPosledniZmena.Size = new System.Drawing.Size(103, 20);
            this.txtPosledniZmena.TabIndex = 173;
            this.txtPosledniZmena.Tag = "lblPosledniZmena";
            // 
            // txtVypracovano
            // 
            this.txtVypracovano.BackColor = System.Drawing.SystemColors.Control;
            this.txtVypracovano.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtVypracovano.ForeColor = System.Drawing.Color.Green;
            this.txtVypracovano.Location = new System.Drawing.Point(639, 24);
            this.txtVypracovano.Name = "txtVypracovano";
            this.txtVypracovano.NenastavovatNahodnouHodnotu = false;
            this.txtVypracovano.ObjektVyplneneHodnoty = null;
            this.txtVypracovano.ReadOnly = true;
            this.txtVypracovano.Size = new System.Drawing.Size(103, 20);
            this.txtVypracovano.TabIndex = 172;
            this.txtVypracovano.Tag = "lblVypracovano";
            // 
            // txtParagrafOdvetvovehoTrideni
            // 
            this.txtParagrafOdvetvovehoTrideni.BackColor = System.Drawing.SystemColors.Control;
            this.txtParagrafOdvetvovehoTrideni.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtParagrafOdvetvovehoTrideni.ForeColor = System.Drawing.Color.Green;
            this.txtParagrafOdvetvovehoTrideni.Location = new System.Drawing.Point(153, 50);
            this.txtParagrafOdvetvovehoTrideni.MaxLength = 10;
            this.txtParagrafOdvetvovehoTrideni.Name = "txtParagrafOdvetvovehoTrideni";
            this.txtParagrafOdvetvovehoTrideni.NenastavovatNahodnouHodnotu = false;
            this.txtParagrafOdvetvovehoTrideni.ObjektVyplneneHodnoty = null;
            this.txtParagrafOdvetvovehoTrideni.ReadOnly = true;
            this.txtParagrafOdvetvovehoTrideni.Size = new System.Drawing.Size(316, 20);
            this.txtParagrafOdvetvovehoTrideni.TabIndex = 170;
            this.txtParagrafOdvetvovehoTrideni.Tag = "lblParagrafOdvetvovehoTrideni";
            // 
            // txtFormaPoskytnuteDotace
            // 
            this.txtFormaPoskytnuteDotace.BackColor = System.Drawing.SystemColors.Control;
            this.txtFormaPoskytnuteDotace.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtFormaPoskytnuteDotace.ForeColor = System.Drawing.Color.Green;
            this.txtFormaPoskytnuteDotace.Location = new System.Drawing.Point(153, 24);
            this.txtFormaPoskytnuteDotace.MaxLength = 10;
            this.txtFormaPoskytnuteDotace.Name = "txtFormaPoskytnuteDotace";
            this.txtFormaPoskytnuteDotace.NenastavovatNahodnouHodnotu = false;
            this.txtFormaPoskytnuteDotace.ObjektVyplneneHodnoty = null;
            this.txtFormaPoskytnuteDotace.ReadOnly = true;
            this.txtFormaPoskytnuteDotace.Size = new System.Drawing.Size(316, 20);
            this.txtFormaPoskytnuteDotace.TabIndex = 169;
            this.txtFormaPoskytnuteDotace.Tag = "lblFormaPoskytnutiDotace";
            // 
            // lblNazZaklade
            // 
            this.lblNazZaklade.Location = new System.Drawing.Point(503, 61);
            this.lblNazZaklade.Name = "lblNazZaklade";
            this.lblNazZaklade.Size = new System.Drawing.Size(61, 13);
            this.lblNazZaklade.TabIndex = 0;
            this.lblNazZaklade.Text = "Na základě";
            // 
            // lblPosledniZmena
            // 
            this.lblPosledniZmena.Location = new System.Drawing.Point(766, 27);
            this.lblPosledniZmena.Name = "lblPosledniZmena";
            this.lblPosledniZmena.Size = new System.Drawing.Size(83, 13);
            this.lblPosledniZmena.TabIndex = 0;
            this.lblPosledniZmena.Text = "Poslední změna";
            // 
            // lblVypracovano
            // 
            this.lblVypracovano.Location = new System.Drawing.Point(504, 27);
            this.lblVypracovano.Name = "lblVypracovano";
            this.lblVypracovano.Size = new System.Drawing.Size(70, 13);
            this.lblVypracovano.TabIndex = 0;
            this.lblVypracovano.Text = "Vypracováno";
            // 
            // lblParagrafOdvetvovehoTrideni
            // 
            this.lblParagrafOdvetvovehoTrideni.Location = new System.Drawing.Point(14, 54);
            this.lblParagrafOdvetvovehoTrideni.Name = "lblParagrafOdvetvovehoTrideni";
            this.lblParagrafOdvetvovehoTrideni.Size = new System.Drawing.Size(38, 13);
            this.lblParagrafOdvetvovehoTrideni.TabIndex = 0;
            this.lblParagrafOdvetvovehoTrideni.Text = "Území";
            // 
            // lblFormaPoskytnutiDotace
            // 
            this.lblFormaPoskytnutiDotace.Location = new System.Drawing.Point(14, 27);
            this.lblFormaPoskytnutiDotace.Name = "lblFormaPoskytnutiDotace";
            this.lblFormaPoskytnutiDotace.Size = new System.Drawing.Size(125, 13);
            this.lblFormaPoskytnutiDotace.TabIndex = 0;
            this.lblFormaPoskytnutiDotace.Text = "Forma poskytnutí dotace";
            // 
            // txtEmailKontaktniOsoba
            // 
            this.txtEmailKontaktniOsoba.BackColor = System.Drawing.SystemColors.Control;
            this.txtEmailKontaktniOsoba.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtEmailKontaktniOsoba.Location = new System.Drawing.Point(116, 104);
            this.txtEmailKontaktniOsoba.MaxLength = 150;
            this.txtEmailKontaktniOsoba.Name = "txtEmailKontaktniOsoba";
            this.txtEmailKontaktniOsoba.NenastavovatNahodnouHodnotu = false;
            this.txtEmailKontaktniOsoba.ObjektVyplneneHodnoty = null;
            this.txtEmailKontaktniOsoba.ReadOnly = true;
            this.txtEmailKontaktniOsoba.Size = new System.Drawing.Size(348, 20);
            this.txtEmailKontaktniOsoba.TabIndex = 27;
            this.txtEmailKontaktniOsoba.Tag = "lblEmailKontaktniOsoba";
            this.txtEmailKontaktniOsoba.Text = "@";
            // 
            // lblEmailKontaktniOsoba
            // 
            this.lblEmailKontaktniOsoba.Location = new System.Drawing.Point(9, 106);
            this.lblEmailKontaktniOsoba.Name = "lblEmailKontaktniOsoba";
            this.lblEmailKontaktniOsoba.Size = new System.Drawing.Size(35, 13);
            this.lblEmailKontaktniOsoba.TabIndex = 0;
            this.lblEmailKontaktniOsoba.Text = "E-mail";
            // 
            // txtFaxKontaktniOsoba
            // 
            this.txtFaxKontaktniOsoba.BackColor = System.Drawing.SystemColors.Control;
            this.txtFaxKontaktniOsoba.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtFaxKontaktniOsoba.Location = new System.Drawing.Point(116, 77);
            this.txtFaxKontaktniOsoba.MaxLength = 33;
            this.txtFaxKontaktniOsoba.Name = "txtFaxKontaktniOsoba";
            this.txtFaxKontaktniOsoba.NenastavovatNahodnouHodnotu = false;
            this.txtFaxKontaktniOsoba.ObjektVyplneneHodnoty = null;
            this.txtFaxKontaktniOsoba.ReadOnly = true;
            this.txtFaxKontaktniOsoba.Size = new System.Drawing.Size(348, 20);
            this.txtFaxKontaktniOsoba.TabIndex = 26;
            this.txtFaxKontaktniOsoba.Tag = "lblFaxKontaktniOsoba";
            // 
            // avGroupBox3
            // 
            this.avGroupBox3.Controls.Add(this.txtEmailKontaktniOsoba);
            this.avGroupBox3.Controls.Add(this.lblEmailKontaktniOsoba);
            this.avGroupBox3.Controls.Add(this.txtFaxKontaktniOsoba);
            this.avGroupBox3.Controls.Add(this.lblFaxKontaktniOsoba);
            this.avGroupBox3.Controls.Add(this.txtTelefonKontaktniOsoba);
            this.avGroupBox3.Controls.Add(this.lblTelefonKontaktniOsoba);
            this.avGroupBox3.Controls.Add(this.txtKontaktniOsoba);
            this.avGroupBox3.Controls.Add(this.lblKontakt);
            this.avGroupBox3.Location = new System.Drawing.Point(6, 395);
            this.avGroupBox3.Name = "avGroupBox3";
            this.avGroupBox3.Size = new System.Drawing.Size(479, 143);
            this.avGroupBox3.TabIndex = 179;
            this.avGroupBox3.TabStop = false;
            this.avGroupBox3.Text = "Kontaktní osoba";
            // 
            // lblFaxKontaktniOsoba
            // 
            this.lblFaxKontaktniOsoba.Location = new System.Drawing.Point(9, 79);
            this.lblFaxKontaktniOsoba.Name = "lblFaxKontaktniOsoba";
            this.lblFaxKontaktniOsoba.Size = new System.Drawing.Size(24, 13);
            this.lblFaxKontaktniOsoba.TabIndex = 0;
            this.lblFaxKontaktniOsoba.Text = "Fax";
            // 
            // txtTelefonKontaktniOsoba
            // 
            this.txtTelefonKontaktniOsoba.BackColor = System.Drawing.SystemColors.Control;
            this.txtTelefonKontaktniOsoba.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtTelefonKontaktniOsoba.Location = new System.Drawing.Point(116, 50);
            this.txtTelefonKontaktniOsoba.MaxLength = 33;
            this.txtTelefonKontaktniOsoba.Name = "txtTelefonKontaktniOsoba";
            this.txtTelefonKontaktniOsoba.NenastavovatNahodnouHodnotu = false;
            this.txtTelefonKontaktniOsoba.ObjektVyplneneHodnoty = null;
            this.txtTelefonKontaktniOsoba.ReadOnly = true;
            this.txtTelefonKontaktniOsoba.Size = new System.Drawing.Size(348, 20);
            this.txtTelefonKontaktniOsoba.TabIndex = 25;
            this.txtTelefonKontaktniOsoba.Tag = "lblTelefonKontaktniOsoba";
            // 
            // lblTelefonKontaktniOsoba
            // 
            this.lblTelefonKontaktniOsoba.Location = new System.Drawing.Point(9, 52);
            this.lblTelefonKontaktniOsoba.Name = "lblTelefonKontaktniOsoba";
            this.lblTelefonKontaktniOsoba.Size = new System.Drawing.Size(43, 13);
            this.lblTelefonKontaktniOsoba.TabIndex = 0;
            this.lblTelefonKontaktniOsoba.Text = "Telefon";
            // 
            // txtKontaktniOsoba
            // 
            this.txtKontaktniOsoba.BackColor = System.Drawing.SystemColors.Control;
            this.txtKontaktniOsoba.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtKontaktniOsoba.Location = new System.Drawing.Point(116, 23);
            this.txtKontaktniOsoba.MaxLength = 256;
            this.txtKontaktniOsoba.Name = "txtKontaktniOsoba";
            this.txtKontaktniOsoba.NenastavovatNahodnouHodnotu = false;
            this.txtKontaktniOsoba.ObjektVyplneneHodnoty = null;
            this.txtKontaktniOsoba.ReadOnly = true;
            this.txtKontaktniOsoba.Size = new System.Drawing.Size(348, 20);
            this.txtKontaktniOsoba.TabIndex = 24;
            this.txtKontaktniOsoba.Tag = "lblKontakt";
            // 
            // lblKontakt
            // 
            this.lblKontakt.Location = new System.Drawing.Point(9, 25);
            this.lblKontakt.Name = "lblKontakt";
            this.lblKontakt.Size = new System.Drawing.Size(86, 13);
            this.lblKontakt.TabIndex = 0;
            this.lblKontakt.Text = "Kontaktní osoba";
            // 
            // txtFunkceStatutarniZastupce
            // 
            this.txtFunkceStatutarniZastupce.BackColor = System.Drawing.SystemColors.Control;
            this.txtFunkceStatutarniZastupce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtFunkceStatutarniZastupce.Location = new System.Drawing.Point(116, 49);
            this.txtFunkceStatutarniZastupce.MaxLength = 256;
            this.txtFunkceStatutarniZastupce.Name = "txtFunkceStatutarniZastupce";
            this.txtFunkceStatutarniZastupce.NenastavovatNahodnouHodnotu = false;
            this.txtFunkceStatutarniZastupce.ObjektVyplneneHodnoty = null;
            this.txtFunkceStatutarniZastupce.ReadOnly = true;
            this.txtFunkceStatutarniZastupce.Size = new System.Drawing.Size(348, 20);
            this.txtFunkceStatutarniZastupce.TabIndex = 29;
            this.txtFunkceStatutarniZastupce.Tag = "lblFunkceStatutarniZastupce";
            // 
            // lblFunkceStatutarniZastupce
            // 
            this.lblFunkceStatutarniZastupce.Location = new System.Drawing.Point(9, 51);
            this.lblFunkceStatutarniZastupce.Name = "lblFunkceStatutarniZastupce";
            this.lblFunkceStatutarniZastupce.Size = new System.Drawing.Size(43, 13);
            this.lblFunkceStatutarniZastupce.TabIndex = 0;
            this.lblFunkceStatutarniZastupce.Text = "Funkce";
            // 
            // txtEmailStatutarniZastupce
            // 
            this.txtEmailStatutarniZastupce.BackColor = System.Drawing.SystemColors.Control;
            this.txtEmailStatutarniZastupce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtEmailStatutarniZastupce.Location = new System.Drawing.Point(116, 103);
            this.txtEmailStatutarniZastupce.MaxLength = 150;
            this.txtEmailStatutarniZastupce.Name = "txtEmailStatutarniZastupce";
            this.txtEmailStatutarniZastupce.NenastavovatNahodnouHodnotu = false;
            this.txtEmailStatutarniZastupce.ObjektVyplneneHodnoty = null;
            this.txtEmailStatutarniZastupce.ReadOnly = true;
            this.txtEmailStatutarniZastupce.Size = new System.Drawing.Size(348, 20);
            this.txtEmailStatutarniZastupce.TabIndex = 32;
            this.txtEmailStatutarniZastupce.Tag = "lblEmailStatutarniZastupce";
            this.txtEmailStatutarniZastupce.Text = "@";
            // 
            // lblEmailStatutarniZastupce
            // 
            this.lblEmailStatutarniZastupce.Location = new System.Drawing.Point(9, 105);
            this.lblEmailStatutarniZastupce.Name = "lblEmailStatutarniZastupce";
            this.lblEmailStatutarniZastupce.Size = new System.Drawing.Size(35, 13);
            this.lblEmailStatutarniZastupce.TabIndex = 0;
            this.lblEmailStatutarniZastupce.Text = "E-mail";
            // 
            // avGroupBox5
            // 
            this.avGroupBox5.Controls.Add(this.txtFunkceStatutarniZastupce);
            this.avGroupBox5.Controls.Add(this.lblFunkceStatutarniZastupce);
            this.avGroupBox5.Controls.Add(this.txtEmailStatutarniZastupce);
            this.avGroupBox5.Controls.Add(this.lblEmailStatutarniZastupce);
            this.avGroupBox5.Controls.Add(this.txtTelefonStatutarniZastupce);
            this.avGroupBox5.Controls.Add(this.lblTelefonStatutarniZastupce);
            this.avGroupBox5.Controls.Add(this.txtStatutarniZastupce);
            this.avGroupBox5.Controls.Add(this.lblStatutarniZastupce);
            this.avGroupBox5.Location = new System.Drawing.Point(503, 395);
            this.avGroupBox5.Name = "avGroupBox5";
            this.avGroupBox5.Size = new System.Drawing.Size(491, 143);
            this.avGroupBox5.TabIndex = 28;
            this.avGroupBox5.TabStop = false;
            this.avGroupBox5.Text = "Statutární zástupce";
            // 
            // txtTelefonStatutarniZastupce
            // 
            this.txtTelefonStatutarniZastupce.BackColor = System.Drawing.SystemColors.Control;
            this.txtTelefonStatutarniZastupce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtTelefonStatutarniZastupce.Location = new System.Drawing.Point(116, 75);
            this.txtTelefonStatutarniZastupce.MaxLength = 33;
            this.txtTelefonStatutarniZastupce.Name = "txtTelefonStatutarniZastupce";
            this.txtTelefonStatutarniZastupce.NenastavovatNahodnouHodnotu = false;
            this.txtTelefonStatutarniZastupce.ObjektVyplneneHodnoty = null;
            this.txtTelefonStatutarniZastupce.ReadOnly = true;
            this.txtTelefonStatutarniZastupce.Size = new System.Drawing.Size(348, 20);
            this.txtTelefonStatutarniZastupce.TabIndex = 30;
            this.txtTelefonStatutarniZastupce.Tag = "lblTelefonStatutarniZastupce";
            // 
            // lblTelefonStatutarniZastupce
            // 
            this.lblTelefonStatutarniZastupce.Location = new System.Drawing.Point(9, 77);
            this.lblTelefonStatutarniZastupce.Name = "lblTelefonStatutarniZastupce";
            this.lblTelefonStatutarniZastupce.Size = new System.Drawing.Size(43, 13);
            this.lblTelefonStatutarniZastupce.TabIndex = 0;
            this.lblTelefonStatutarniZastupce.Text = "Telefon";
            // 
            // txtStatutarniZastupce
            // 
            this.txtStatutarniZastupce.BackColor = System.Drawing.SystemColors.Control;
            this.txtStatutarniZastupce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtStatutarniZastupce.Location = new System.Drawing.Point(116, 23);
            this.txtStatutarniZastupce.MaxLength = 256;
            this.txtStatutarniZastupce.Name = "txtStatutarniZastupce";
            this.txtStatutarniZastupce.NenastavovatNahodnouHodnotu = false;
            this.txtStatutarniZastupce.ObjektVyplneneHodnoty = null;
            this.txtStatutarniZastupce.ReadOnly = true;
            this.txtStatutarniZastupce.Size = new System.Drawing.Size(348, 20);
            this.txtStatutarniZastupce.TabIndex = 28;
            this.txtStatutarniZastupce.Tag = "lblStatutarniZastupce";
            // 
            // lblStatutarniZastupce
            // 
            this.lblStatutarniZastupce.Location = new System.Drawing.Point(9, 25);
            this.lblStatutarniZastupce.Name = "lblStatutarniZastupce";
            this.lblStatutarniZastupce.Size = new System.Drawing.Size(100, 13);
            this.lblStatutarniZastupce.TabIndex = 0;
            this.lblStatutarniZastupce.Text = "Statutární zástupce";
            // 
            // ZakladniInfoPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.avGroupBox5);
            this.Controls.Add(this.avGroupBox3);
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
            this.avGroupBox3.ResumeLayout(false);
            this.avGroupBox3.PerformLayout();
            this.avGroupBox5.ResumeLayout(false);
            this.avGroupBox5.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
