/*
 * A detail form for a cProjektUcastnik record, built on a base form type whose type argument is
 * that class. The constructor builds the controls and reads lookups. DataDoFormu copies each
 * business-object property into its control, and DataZFormu copies the same set back, pairing the
 * same control with the same property. initRights attaches a rights identifier to every control,
 * and adjustControlsMDA sets the form heading. Adding a field therefore means editing all three
 * mapping methods, so the controls, the properties and the identifiers stay in step.
 */
namespace CYVETO.EDS.Akce{
    using System.Windows;
    using System.Windows.Controls;
    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls;
    using CYVETO.WinControls.Interfaces;
    using CYVETO.WinControls.Custom;
    using CYVETO.XAMLControls;
    using CYVETO.XAMLControls.Basic;
    using CYVETO.EDS.Ciselniky;
    using CYVETO.EDS.Akce;

    public partial class frmProjektUcastnik : CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<CYVETO.EDS.Akce.cProjektUcastnik>, CYVETO.WinControls.Interfaces.IDetailForm {
        
        /// <summary>
        /// The agenda is passed straight to the base form. InitializeComponent builds the controls
        /// declared in the form markup, and the other methods here rely on those controls existing.
        /// ReadLookups is called only after InitializeComponent has run.
        /// </summary>
        public frmProjektUcastnik(CYVETO.CYVETOFramework.PraAgenda agenda) : 
                base(agenda) {
            this.InitializeComponent();
            this.ReadLookups();
        }
        
        /// <summary>
        /// The body is empty and does not call the base method, so no button-visibility logic from
        /// the base implementation runs for this form.
        /// </summary>
        protected override void setVisibleButtons() {
        }
        
        /// <summary>
        /// Values go to different control members depending on the control type. Plain fields use
        /// Text. Coded lookups such as KodBanky, the _id fields and CStat_id use Key. The validity
        /// range uses Od and Do on a single control. The birth date uses Datum, and the birth
        /// number uses TextBezMasky. Every value except the dates and the range ends is turned into
        /// a string with ToString before it is assigned.
        /// </summary>
        protected override void DataDoFormu() {
            this.txtUcet.Text = this.BusObject.Ucet.ToString();
            this.txtStatutar.Text = this.BusObject.Statutar.ToString();
            this.txtObchodniJmeno.Text = this.BusObject.ObchodniJmeno.ToString();
            this.txtUlice.Text = this.BusObject.Ulice.ToString();
            this.txtKontakt.Text = this.BusObject.Kontakt.ToString();
            this.txtKodBanky.Key = this.BusObject.KodBanky.ToString();
            this.txtPrijmeni.Text = this.BusObject.Prijmeni.ToString();
            this.txtEKodyPravniForma_id.Key = this.BusObject.EKodyPravniForma_id.ToString();
            this.txtKontaktTelefon.Text = this.BusObject.KontaktTelefon.ToString();
            this.txtCisloPopisne.Text = this.BusObject.CisloPopisne.ToString();
            this.txtStatutarFunkce.Text = this.BusObject.StatutarFunkce.ToString();
            this.txtIban.Text = this.BusObject.Iban.ToString();
            this.txtCisloEvidencni.Text = this.BusObject.CisloEvidencni.ToString();
            this.txtJmeno.Text = this.BusObject.Jmeno.ToString();
            this.txtCisloOrientacni.Text = this.BusObject.CisloOrientacni.ToString();
            this.txtStatutarTelefon.Text = this.BusObject.StatutarTelefon.ToString();
            this.txtKontaktFax.Text = this.BusObject.KontaktFax.ToString();
            this.txtPsc.Text = this.BusObject.Psc.ToString();
            this.txtIC.Text = this.BusObject.IC.ToString();
            this.txtSwift.Text = this.BusObject.Swift.ToString();
            this.txtObec.Text = this.BusObject.Obec.ToString();
            this.txtTitulPred.Text = this.BusObject.TitulPred.ToString();
            this.txtTitulZa.Text = this.BusObject.TitulZa.ToString();
            // One control, txtPlatnostOd, holds both ends of the validity range: PlatnostOd fills
            // its Od end and PlatnostDo fills its Do end.
            this.txtPlatnostOd.Od = this.BusObject.PlatnostOd;
            this.txtPlatnostOd.Do = this.BusObject.PlatnostDo;
            this.txtDIC.Text = this.BusObject.DIC.ToString();
            this.txtKontaktEmail.Text = this.BusObject.KontaktEmail.ToString();
            this.txtEKodyUzemi_id.Key = this.BusObject.EKodyUzemi_id.ToString();
            this.txtStatutarFax.Text = this.BusObject.StatutarFax.ToString();
            this.txtICZahranici.Text = this.BusObject.ICZahranici.ToString();
            this.txtStatutarEmail.Text = this.BusObject.StatutarEmail.ToString();
            this.txtDorucovaciPosta.Text = this.BusObject.DorucovaciPosta.ToString();
            // The birth number is written through TextBezMasky rather than Text, so the stored
            // value is set without going through the control's display mask.
            this.txtRodneCislo.TextBezMasky = this.BusObject.RodneCislo.ToString();
            this.txtDatumNarozeni.Datum = this.BusObject.DatumNarozeni;
            this.txtEKodyKapitola_id.Key = this.BusObject.EKodyKapitola_id.ToString();
            this.txtCStat_id.Key = this.BusObject.CStat_id.ToString();
        }
        
        /// <summary>
        /// This mirrors DataDoFormu: each property is read back from the same control member it was
        /// written to. For example, KodBanky comes from txtKodBanky.Key, and PlatnostDo comes from
        /// txtPlatnostOd.Do. The values assigned here are the controls' strings and dates, not the
        /// original property objects.
        /// </summary>
        protected override void DataZFormu() {
            this.BusObject.Ucet = this.txtUcet.Text;
            this.BusObject.Statutar = this.txtStatutar.Text;
            this.BusObject.ObchodniJmeno = this.txtObchodniJmeno.Text;
            this.BusObject.Ulice = this.txtUlice.Text;
            this.BusObject.Kontakt = this.txtKontakt.Text;
            this.BusObject.KodBanky = this.txtKodBanky.Key;
            this.BusObject.Prijmeni = this.txtPrijmeni.Text;
            this.BusObject.EKodyPravniForma_id = this.txtEKodyPravniForma_id.Key;
            this.BusObject.KontaktTelefon = this.txtKontaktTelefon.Text;
            this.BusObject.CisloPopisne = this.txtCisloPopisne.Text;
            this.BusObject.StatutarFunkce = this.txtStatutarFunkce.Text;
            this.BusObject.Iban = this.txtIban.Text;
            this.BusObject.CisloEvidencni = this.txtCisloEvidencni.Text;
            this.BusObject.Jmeno = this.txtJmeno.Text;
            this.BusObject.CisloOrientacni = this.txtCisloOrientacni.Text;
            this.BusObject.StatutarTelefon = this.txtStatutarTelefon.Text;
            this.BusObject.KontaktFax = this.txtKontaktFax.Text;
            this.BusObject.Psc = this.txtPsc.Text;
            this.BusObject.IC = this.txtIC.Text;
            this.BusObject.Swift = this.txtSwift.Text;
            this.BusObject.Obec = this.txtObec.Text;
            this.BusObject.TitulPred = this.txtTitulPred.Text;
            this.BusObject.TitulZa = this.txtTitulZa.Text;
            // Both range ends come from the same control, matching how DataDoFormu filled it.
            this.BusObject.PlatnostOd = this.txtPlatnostOd.Od;
            this.BusObject.PlatnostDo = this.txtPlatnostOd.Do;
            this.BusObject.DIC = this.txtDIC.Text;
            this.BusObject.KontaktEmail = this.txtKontaktEmail.Text;
            this.BusObject.EKodyUzemi_id = this.txtEKodyUzemi_id.Key;
            this.BusObject.StatutarFax = this.txtStatutarFax.Text;
            this.BusObject.ICZahranici = this.txtICZahranici.Text;
            this.BusObject.StatutarEmail = this.txtStatutarEmail.Text;
            this.BusObject.DorucovaciPosta = this.txtDorucovaciPosta.Text;
            // TextBezMasky is read so that the unmasked form of the birth number is stored,
            // matching the way it was written in DataDoFormu.
            this.BusObject.RodneCislo = this.txtRodneCislo.TextBezMasky;
            this.BusObject.DatumNarozeni = this.txtDatumNarozeni.Datum;
            this.BusObject.EKodyKapitola_id = this.txtEKodyKapitola_id.Key;
            this.BusObject.CStat_id = this.txtCStat_id.Key;
        }
        
        /// <summary>
        /// Each control receives an identifier string made of the prefix isp_eProjektUcastnik_
        /// followed by the field name in lower camel case. For example, txtUcet gets
        /// isp_eProjektUcastnik_ucet, and txtIC gets isp_eProjektUcastnik_iC. A field added to the
        /// data mapping needs a matching identifier here.
        /// </summary>
        protected override void initRights() {
            this.txtUcet.GuidProPravo = "isp_eProjektUcastnik_ucet";
            this.txtStatutar.GuidProPravo = "isp_eProjektUcastnik_statutar";
            this.txtObchodniJmeno.GuidProPravo = "isp_eProjektUcastnik_obchodniJmeno";
            this.txtUlice.GuidProPravo = "isp_eProjektUcastnik_ulice";
            this.txtKontakt.GuidProPravo = "isp_eProjektUcastnik_kontakt";
            this.txtKodBanky.GuidProPravo = "isp_eProjektUcastnik_kodBanky";
            this.txtPrijmeni.GuidProPravo = "isp_eProjektUcastnik_prijmeni";
            this.txtEKodyPravniForma_id.GuidProPravo = "isp_eProjektUcastnik_eKodyPravniForma_id";
            this.txtKontaktTelefon.GuidProPravo = "isp_eProjektUcastnik_kontaktTelefon";
            this.txtCisloPopisne.GuidProPravo = "isp_eProjektUcastnik_cisloPopisne";
            this.txtStatutarFunkce.GuidProPravo = "isp_eProjektUcastnik_statutarFunkce";
            this.txtIban.GuidProPravo = "isp_eProjektUcastnik_iban";
            this.txtCisloEvidencni.GuidProPravo = "isp_eProjektUcastnik_cisloEvidencni";
            this.txtJmeno.GuidProPravo = "isp_eProjektUcastnik_jmeno";
            this.txtCisloOrientacni.GuidProPravo = "isp_eProjektUcastnik_cisloOrientacni";
            this.txtStatutarTelefon.GuidProPravo = "isp_eProjektUcastnik_statutarTelefon";
            this.txtKontaktFax.GuidProPravo = "isp_eProjektUcastnik_kontaktFax";
            this.txtPsc.GuidProPravo = "isp_eProjektUcastnik_psc";
            this.txtIC.GuidProPravo = "isp_eProjektUcastnik_iC";
            this.txtSwift.GuidProPravo = "isp_eProjektUcastnik_swift";
            this.txtObec.GuidProPravo = "isp_eProjektUcastnik_obec";
            this.txtTitulPred.GuidProPravo = "isp_eProjektUcastnik_titulPred";
            this.txtTitulZa.GuidProPravo = "isp_eProjektUcastnik_titulZa";
            // The range control takes two identifiers, set through GuidProPravoOD and
            // GuidProPravoDO, one for each end of the range. This differs from every other
            // control, which sets a single GuidProPravo.
            this.txtPlatnostOd.GuidProPravoOD = "isp_eProjektUcastnik_platnostOd";
            this.txtPlatnostOd.GuidProPravoDO = "isp_eProjektUcastnik_platnostDo";
            this.txtDIC.GuidProPravo = "isp_eProjektUcastnik_dIC";
            this.txtKontaktEmail.GuidProPravo = "isp_eProjektUcastnik_kontaktEmail";
            this.txtEKodyUzemi_id.GuidProPravo = "isp_eProjektUcastnik_eKodyUzemi_id";
            this.txtStatutarFax.GuidProPravo = "isp_eProjektUcastnik_statutarFax";
            this.txtICZahranici.GuidProPravo = "isp_eProjektUcastnik_iCZahranici";
            this.txtStatutarEmail.GuidProPravo = "isp_eProjektUcastnik_statutarEmail";
            this.txtDorucovaciPosta.GuidProPravo = "isp_eProjektUcastnik_dorucovaciPosta";
            this.txtRodneCislo.GuidProPravo = "isp_eProjektUcastnik_rodneCislo";
            this.txtDatumNarozeni.GuidProPravo = "isp_eProjektUcastnik_datumNarozeni";
            this.txtEKodyKapitola_id.GuidProPravo = "isp_eProjektUcastnik_eKodyKapitola_id";
            this.txtCStat_id.GuidProPravo = "isp_eProjektUcastnik_cStat_id";
        }
        
        /// <summary>
        /// This sets the heading text shown above the form to "Účastník".
        /// </summary>
        protected override void adjustControlsMDA() {
            this.NadpisNadForm = "Účastník";
        }
    }
}
