using System;
using System.Data;
using System.Windows.Controls;
namespace CYVETO.EDS.Akce {
    #pragma warning disable 1591

    [Sys.XamlPrizpusobeni.MDANameAttribute("EDSForm:PanelZakladniInfoWPF")]    
    public class PanelZakladniInfoWPF : XAMLControls.BasicForms.CYVETOFormDoZalozkyProvazany<cProjekt>, WinControls.Interfaces.IDetailForm, System.Windows.Markup.IComponentConnector {
        
        private System.Data.DataRow dr;

        internal XAMLControls.Basic.CYVETOGrid mainGrid;

        internal System.Windows.Controls.ColumnDefinition colAuto0;

        internal System.Windows.Controls.ColumnDefinition colAuto1;

        internal XAMLControls.Basic.CYVETOGroupBox groupBoxgp_zaklad;

        internal XAMLControls.Basic.CYVETOGrid gp_zaklad;

        internal XAMLControls.Basic.CYVETOLabel lblKapitola;

        internal XAMLControls.Basic.CYVETOTextBox txtKapitola;

        internal XAMLControls.Basic.CYVETOLabel lblTyp;

        internal XAMLControls.Basic.CYVETOTextBox txtTyp;

        internal XAMLControls.Basic.CYVETOLabel lblDotacniTitul;

        internal XAMLControls.Basic.CYVETOTextBox txtDotacniTitul;

        internal XAMLControls.Basic.CYVETOLabel lblKodPriority;

        internal XAMLControls.Basic.CYVETOTextBox txtKodPriority;

        internal XAMLControls.Basic.CYVETOLabel lblUrovenVydaje;

        internal XAMLControls.Basic.CYVETOTextBox txtUrovenVydaje;

        internal XAMLControls.Basic.CYVETOLabel lblPrioritaSpravce;

        internal XAMLControls.Basic.CYVETOTextBox txtPrioritaSpravce;

        internal XAMLControls.Basic.CYVETOLabel lblVykonovaStruktura;

        internal XAMLControls.Basic.CYVETOTextBox txtVykonovaStruktura;

        internal XAMLControls.Basic.CYVETOLabel lblPrioritaSpravce2;

        internal XAMLControls.Basic.CYVETOTextBox txtPrioritaSpravce2;

        internal XAMLControls.Basic.CYVETOLabel lblCisloZadosti;

        internal XAMLControls.Basic.CYVETOTextBox txtCisloZadosti;

        internal XAMLControls.Basic.CYVETOLabel lblUcelovyPrevodProstredku;

        internal XAMLControls.Basic.CYVETOTextBox txtUcelovyPrevodProstredku;

        internal XAMLControls.Basic.CYVETOLabel lblIdentCisloEds;

        internal XAMLControls.Basic.CYVETOTextBox txtIdentCisloEds;

        internal XAMLControls.Basic.CYVETOLabel lblIdentCisloSf;

        internal XAMLControls.Basic.CYVETOTextBox txtIdentCisloSf;

        internal XAMLControls.Basic.CYVETOLabel lblStredisko;

        internal XAMLControls.Basic.CYVETOTextBox txtStredisko;

        internal XAMLControls.Basic.CYVETOLabel lblNazev;

        internal XAMLControls.Basic.CYVETOTextBox txtNazev;

        internal XAMLControls.Basic.CYVETOGroupBox groupBoxgp_subjekt;

        internal XAMLControls.Basic.CYVETOGrid gp_subjekt;

        internal XAMLControls.Basic.CYVETOLabel lblUcastnik;

        internal XAMLControls.Basic.CYVETOTextBox txtUcastnik;

        internal XAMLControls.Basic.CYVETOLabel lblMistoRealiazace;

        internal XAMLControls.Basic.CYVETOTextBox txtMistoRealiazace;

        internal XAMLControls.Basic.CYVETOCheckBoxAnoNe chbLiniovaStavba;

        internal XAMLControls.Basic.CYVETOGroupBox groupBoxgp_doplnInfo;

        internal XAMLControls.Basic.CYVETOGrid gp_doplnInfo;

        internal XAMLControls.Basic.CYVETOLabel lblFormaPoskytnuteDotace;

        internal XAMLControls.Basic.CYVETOTextBox txtFormaPoskytnuteDotace;

        internal XAMLControls.Basic.CYVETOLabel lblVypracovano;

        internal XAMLControls.Basic.CYVETOTextBox txtVypracovano;

        internal XAMLControls.Basic.CYVETOLabel lblPosledniZmena;

        internal XAMLControls.Basic.CYVETOTextBox txtPosledniZmena;
        
        internal XAMLControls.Basic.CYVETOLabel lblParagrafOdvetvovehoTrideni;
        
        internal XAMLControls.Basic.CYVETOTextBox txtParagrafOdvetvovehoTrideni;

        internal XAMLControls.Basic.CYVETOLabel lblNaZaklade;

        internal XAMLControls.Basic.CYVETOTextBox txtNaZaklade;

        internal XAMLControls.Basic.CYVETOGroupBox groupBoxgp_kontakt;

        internal XAMLControls.Basic.CYVETOGrid gp_kontakt;

        internal XAMLControls.Basic.CYVETOLabel lblKontaktniOsoba;

        internal XAMLControls.Basic.CYVETOTextBox txtKontaktniOsoba;

        internal XAMLControls.Basic.CYVETOLabel lblTelefonKontaktniOsoba;

        internal XAMLControls.Basic.CYVETOTextBox txtTelefonKontaktniOsoba;

        internal XAMLControls.Basic.CYVETOLabel lblFaxKontaktniOsoba;

        internal XAMLControls.Basic.CYVETOTextBox txtFaxKontaktniOsoba;

        internal XAMLControls.Basic.CYVETOLabel lblEmailKontaktniOsoba;

        internal XAMLControls.Basic.CYVETOTextBox txtEmailKontaktniOsoba;

        internal XAMLControls.Basic.CYVETOGroupBox groupBoxgp_statutar;

        internal XAMLControls.Basic.CYVETOGrid gp_statutar;

        internal XAMLControls.Basic.CYVETOLabel lblStatutarniZastupce;

        internal XAMLControls.Basic.CYVETOTextBox txtStatutarniZastupce;

        internal XAMLControls.Basic.CYVETOLabel lblFunkceStatutarniZastupce;

        internal XAMLControls.Basic.CYVETOTextBox txtFunkceStatutarniZastupce;

        internal XAMLControls.Basic.CYVETOLabel lblTelefonStatutarniZastupce;

        internal XAMLControls.Basic.CYVETOTextBox txtTelefonStatutarniZastupce;

        internal XAMLControls.Basic.CYVETOLabel lblEmailStatutarniZastupce;

        internal XAMLControls.Basic.CYVETOTextBox txtEmailStatutarniZastupce;

        private bool _contentLoaded;

        /// <summary>
        /// Nastaví prvky na formuláři.
        /// </summary>
        protected override void AdjustControls() {

            base.AdjustControls();
            nastavFormDleTypu();
        }

        /// <summary>
        /// naplni obsah formu
        /// </summary>
        /// <param name="uid">Parametr uid ze zaznamu</param>
        /// <param name="dr">Parametr DataRow ze zaznamu</param>
        public override void Nacti(string uid, System.Data.DataRow dr) {

            if (dr != null)
                DataDoFormulare(dr);
        }

        /// <summary>
        /// Nastaví popisky komponent názvů tagů dotačních titulů
        /// </summary>
        private void nastavFormDleTypu() {
            switch (Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier) {
                case Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.iFondyEUMenskaZAPKratkodoby:
                case Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EvidenceStavebnichPrac:

                    lblDotacniTitul.Text = "Titul";
                    lblIdentCisloEds.Text = "Ident. číslo";
                    break;
            }
        }

        /// <summary>
        /// Naplní formulář daty z DataRow
        /// </summary>
        /// <param name="dr">Datový řádek</param>
        public void DataDoFormulare(System.Data.DataRow dr) {
            if (dr == null) return;
            this.dr = dr;
            ukazCiselnikInfo(txtKapitola, "kodKapitola", "popisKapitola");
            ukazCiselnikInfo(txtTyp, "kodTypProjektu", "popisTypProjektu");
            ukazCiselnikInfo(txtUrovenVydaje, "kodFunkceStatu", "popisFunkceStatu");
            ukazCiselnikInfo(txtDotacniTitul, "kodFunkceStatu1u", "popisFunkceStatu1u");
            ukazCiselnikInfo(txtVykonovaStruktura, "kodCinnosti", "popisCinnosti");
            ukazInfo(txtCisloZadosti, "cisloZadosti");
            ukazInfo(txtIdentCisloEds, "cisloEDS");
            ukazInfo(txtIdentCisloSf, "strukturalniFond");
            ukazCiselnikInfo(txtKodPriority, "kodPrioritaProjektu", "popisPrioritaProjektu");
            ukazCiselnikInfo(txtUcelovyPrevodProstredku, "transfer", "popisTransfer");
            ukazCiselnikInfo(txtStredisko, "stredisko", "strediskonazev");
            ukazInfo(txtPrioritaSpravce, "priorita");
            ukazInfo(txtPrioritaSpravce2, "prioritaII");
            ukazInfo(txtNazev, "nazev");
            ukazInfo(txtUcastnik, "ucastnik");
            ukazInfo(txtMistoRealiazace, "mistoRealizace");
            chbLiniovaStavba.Checked = dr["linie"].ToString() == "A";
            ukazInfo(txtKontaktniOsoba, "KontaktOsoba");
            ukazInfo(txtTelefonKontaktniOsoba, "KontaktTelefon");
            ukazInfo(txtFaxKontaktniOsoba, "KontaktFax");
            ukazInfo(txtEmailKontaktniOsoba, "KontaktEmail");
            ukazInfo(txtStatutarniZastupce, "statutar");
            ukazInfo(txtFunkceStatutarniZastupce, "statutarFunkce");
            ukazInfo(txtTelefonStatutarniZastupce, "statutarTelefon");
            ukazInfo(txtEmailStatutarniZastupce, "statutarEmail");
            ukazInfo(txtFormaPoskytnuteDotace, "formaDotace");
            ukazDatumInfo(txtVypracovano, "datumVypracovani");
            ukazDatumInfo(txtPosledniZmena, "datumZapisu");
            ukazInfo(txtNaZaklade, "vstupNaZaklade");
            ukazCiselnikInfo(txtParagrafOdvetvovehoTrideni, "kodUzemi", "nazevUzemi");
            txtParagrafOdvetvovehoTrideni.Text = dr.Field<string>("kodUzemi") + " - " + dr.Field<string>("nazevUzemi");
        }

        /// <summary>
        /// Naplní formulář textové součásti díky kódu a vyhledání v dr
        /// </summary>
        /// <param name="txt">Textbox, který plním hodnotamy z DR</param>
        /// <param name="kod">Kod polozky v DR pro ziskani dat</param>
        private void ukazInfo(XAMLControls.Basic.CYVETOTextBox txt, string kod) {
            txt.Text = dr.Field<string>(kod);
        }

        /// <summary>
        /// Naplní formulář  vyznam datovych komponent
        /// </summary>
        /// <param name="txt">Textbox, který plním hodnotamy z DR</param>
        /// <param name="kod">Kod polozky v DR pro ziskani dat</param>
        private void ukazDatumInfo(XAMLControls.Basic.CYVETOTextBox txt, string kod) {
            DateTime date = DateTime.MinValue;
            if (DateTime.TryParse(Convert.ToString(dr.Field<DateTime?>(kod)), out date)) {
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("cs-CZ", true);
                txt.Text = date.ToString(ci.DateTimeFormat.ShortDatePattern);
            }
        }

        /// <summary>
        /// Naplní formulář číselníkovou součástí díky kódu a vyhledání v dr
        /// </summary>
        /// <param name="txt">Textbox, který plním hodnotamy z DR</param>
        /// <param name="kodKlic">Kod polozky v DR pro ziskani dat klice</param>
        /// <param name="popisKlic">Kod polozky v DR pro ziskani dat popisu</param>
        private void ukazCiselnikInfo(XAMLControls.Basic.CYVETOTextBox txt, string kodKlic, string popisKlic) {
            txt.Text = dr.Field<string>(kodKlic) + " - " + dr.Field<string>(popisKlic);
        }
        //--------------------------------------------------------------------------------------------------//
        //                                                                                                  //
        //                              P A N E L   S E   Z A K L A D N I   I N F O R M A C I   A K C E      //
        //                                                                                                  //
        //--------------------------------------------------------------------------------------------------//

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="agenda">Agenda, jejímž je editovaný objekt řádkem.</param>
        public PanelZakladniInfoWPF(CYVETO.CYVETOFramework.PraAgenda agenda)
            : base(agenda) {
            InitializeComponent();
            ReadLookups();
        }
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public PanelZakladniInfoWPF() : this(null) {
        }

        /// <summary>
        /// Změna viditelnosti tlačítek v závislosti na tom, zda je editovaný objekt nový nebo existující.
        /// </summary>
        protected override void setVisibleButtons() {
            btnUloz.ItemOK.Visible = true;
            btnUloz.ItemUloz.Visible = false;
            btnUloz.ItemUlozAPridej.Visible = false;
            btnUloz.RefreshMenu();
        }

        /// <summary>
        /// Data do formuláře
        /// </summary>
        protected override void DataDoFormu() {
        }

        /// <summary>
        /// Data z formuláře.
        /// </summary>
        protected override void DataZFormu() {
        }

        /// <summary>
        /// Práva
        /// </summary>
        protected override void initRights() {
        }

        protected override void adjustControlsMDA()
        {
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CYVETO;component/004_cyvetoedsakce/src/panelzakladniinfowpf.gen_cyveto.xaml", System.UriKind.Relative);

#line 1 "..\..\PanelZakladniInfoWPF.gen_cyveto.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);

#line default
#line hidden
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                this.mainGrid = ((XAMLControls.Basic.CYVETOGrid)(target));
                return;
            case 2:
                this.colAuto0 = ((System.Windows.Controls.ColumnDefinition)(target));
                return;
            case 3:
                this.colAuto1 = ((System.Windows.Controls.ColumnDefinition)(target));
                return;
            case 4:
                this.groupBoxgp_zaklad = ((XAMLControls.Basic.CYVETOGroupBox)(target));
                return;
            case 5:
                this.gp_zaklad = ((XAMLControls.Basic.CYVETOGrid)(target));
                return;
            case 6:
                this.lblKapitola = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 7:
                this.txtKapitola = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 8:
                this.lblTyp = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 9:
                this.txtTyp = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 10:
                this.lblDotacniTitul = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 11:
                this.txtDotacniTitul = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 12:
                this.lblKodPriority = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 13:
                this.txtKodPriority = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 14:
                this.lblUrovenVydaje = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 15:
                this.txtUrovenVydaje = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 16:
                this.lblPrioritaSpravce = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 17:
                this.txtPrioritaSpravce = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 18:
                this.lblVykonovaStruktura = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 19:
                this.txtVykonovaStruktura = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 20:
                this.lblPrioritaSpravce2 = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 21:
                this.txtPrioritaSpravce2 = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 22:
                this.lblCisloZadosti = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 23:
                this.txtCisloZadosti = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 24:
                this.lblUcelovyPrevodProstredku = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 25:
                this.txtUcelovyPrevodProstredku = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 26:
                this.lblIdentCisloEds = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 27:
                this.txtIdentCisloEds = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 28:
                this.lblIdentCisloSf = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 29:
                this.txtIdentCisloSf = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 30:
                this.lblStredisko = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 31:
                this.txtStredisko = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 32:
                this.lblNazev = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 33:
                this.txtNazev = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 34:
                this.groupBoxgp_subjekt = ((XAMLControls.Basic.CYVETOGroupBox)(target));
                return;
            case 35:
                this.gp_subjekt = ((XAMLControls.Basic.CYVETOGrid)(target));
                return;
            case 36:
                this.lblUcastnik = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 37:
                this.txtUcastnik = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 38:
                this.lblMistoRealiazace = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 39:
                this.txtMistoRealiazace = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 40:
                this.chbLiniovaStavba = ((XAMLControls.Basic.CYVETOCheckBoxAnoNe)(target));
                return;
            case 41:
                this.groupBoxgp_doplnInfo = ((XAMLControls.Basic.CYVETOGroupBox)(target));
                return;
            case 42:
                this.gp_doplnInfo = ((XAMLControls.Basic.CYVETOGrid)(target));
                return;
            case 43:
                this.lblFormaPoskytnuteDotace = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 44:
                this.txtFormaPoskytnuteDotace = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 45:
                this.lblVypracovano = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 46:
                this.txtVypracovano = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 47:
                this.lblPosledniZmena = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 48:
                this.txtPosledniZmena = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 49:
                this.lblParagrafOdvetvovehoTrideni = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 50:
                this.txtParagrafOdvetvovehoTrideni = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 51:
                this.lblNaZaklade = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 52:
                this.txtNaZaklade = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 53:
                this.groupBoxgp_kontakt = ((XAMLControls.Basic.CYVETOGroupBox)(target));
                return;
            case 54:
                this.gp_kontakt = ((XAMLControls.Basic.CYVETOGrid)(target));
                return;
            case 55:
                this.lblKontaktniOsoba = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 56:
                this.txtKontaktniOsoba = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 57:
                this.lblTelefonKontaktniOsoba = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 58:
                this.txtTelefonKontaktniOsoba = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 59:
                this.lblFaxKontaktniOsoba = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 60:
                this.txtFaxKontaktniOsoba = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 61:
                this.lblEmailKontaktniOsoba = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 62:
                this.txtEmailKontaktniOsoba = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 63:
                this.groupBoxgp_statutar = ((XAMLControls.Basic.CYVETOGroupBox)(target));
                return;
            case 64:
                this.gp_statutar = ((XAMLControls.Basic.CYVETOGrid)(target));
                return;
            case 65:
                this.lblStatutarniZastupce = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 66:
                this.txtStatutarniZastupce = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 67:
                this.lblFunkceStatutarniZastupce = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 68:
                this.txtFunkceStatutarniZastupce = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 69:
                this.lblTelefonStatutarniZastupce = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 70:
                this.txtTelefonStatutarniZastupce = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            case 71:
                this.lblEmailStatutarniZastupce = ((XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 72:
                this.txtEmailStatutarniZastupce = ((XAMLControls.Basic.CYVETOTextBox)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}
