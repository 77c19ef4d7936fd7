/*
 * Binds a cProjektUcastnik business object to a WPF detail form built on CYVETOFormUlozAPridej.
 * DataDoFormu copies each BusObject property into its matching control and DataZFormu copies the
 * same set back, plain fields through Text and lookup fields through Key, so the two methods must
 * list the same properties in step. initRights pairs every bound control with a rights identifier,
 * AdjustControls hides the CStredisko_id pair, and adjustControlsMDA sets the form heading. The
 * class keeps no state of its own beyond its controls and the BusObject inherited from the base
 * form.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Interaction logic for PanelProjektUcastnik.xaml
    /// </summary>
    public partial class PanelProjektUcastnik : CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<cProjektUcastnik>, CYVETO.WinControls.Interfaces.IDetailForm
    {
        /// <summary>
        /// Runs the base adjustments first, then hides both the CStredisko_id input and its label;
        /// the field stays bound in DataDoFormu and DataZFormu, so it still carries a value even
        /// though the user cannot see it.
        /// </summary>
        protected override void AdjustControls()
        {
            base.AdjustControls();
                        
            this.txtCStredisko_id.Visible = false;
            this.lblCStredisko_id.Visible = false;
        }

        
        public PanelProjektUcastnik(CYVETOFramework.PraAgenda agenda)
            : base(agenda)
        {
            // InitializeComponent creates the XAML-declared controls, so it has to run before
            // ReadLookups and before anything else that touches them.
            InitializeComponent();
            ReadLookups();                        
        }

        /// <summary>
        /// The empty body replaces the base version entirely, because base.setVisibleButtons is not
        /// called, so this form makes no button visibility changes of its own here.
        /// </summary>
        protected override void setVisibleButtons()
        {
        }

        protected override void DataDoFormu()
        {

            // One date-range control holds both ends of validity: Od receives PlatnostOd and Do
            // receives PlatnostDo, and DataZFormu reads both back from the same control.
            this.txtPlatnostOd.Od = this.BusObject.PlatnostOd;
            this.txtPlatnostOd.Do = this.BusObject.PlatnostDo;
            // ToString is called directly on each property, so every property read here is
            // expected to hold a value; a null reference-typed property would throw before the
            // rest of the form is filled.
            this.txtObchodniJmeno.Text = this.BusObject.ObchodniJmeno.ToString();
            this.txtStatutar.Text = this.BusObject.Statutar.ToString();
            this.txtKontakt.Text = this.BusObject.Kontakt.ToString();
            this.txtUlice.Text = this.BusObject.Ulice.ToString();
            this.txtCisloPopisne.Text = this.BusObject.CisloPopisne.ToString();
            this.txtUcet.Text = this.BusObject.Ucet.ToString();
            this.txtCisloEvidencni.Text = this.BusObject.CisloEvidencni.ToString();
            // Lookup-backed controls are set through Key instead of Text, so the stored code is
            // selected rather than shown as free text; the same applies to the EKody, CStat and
            // CStredisko fields below.
            this.txtKodBanky.Key = this.BusObject.KodBanky.ToString();
            this.txtCisloOrientacni.Text = this.BusObject.CisloOrientacni.ToString();
            this.txtPrijmeni.Text = this.BusObject.Prijmeni.ToString();
            this.txtIban.Text = this.BusObject.Iban.ToString();
            this.txtEKodyPravniForma_id.Key = this.BusObject.EKodyPravniForma_id.ToString();
            this.txtKontaktTelefon.Text = this.BusObject.KontaktTelefon.ToString();
            this.txtStatutarFunkce.Text = this.BusObject.StatutarFunkce.ToString();
            this.txtJmeno.Text = this.BusObject.Jmeno.ToString();
            this.txtSwift.Text = this.BusObject.Swift.ToString();
            this.txtStatutarTelefon.Text = this.BusObject.StatutarTelefon.ToString();
            this.txtIC.Text = this.BusObject.IC.ToString();
            this.txtPsc.Text = this.BusObject.Psc.ToString();
            this.txtKontaktFax.Text = this.BusObject.KontaktFax.ToString();
            this.txtObec.Text = this.BusObject.Obec.ToString();          
            this.txtTitulPred.Text = this.BusObject.TitulPred.ToString();
            this.txtTitulZa.Text = this.BusObject.TitulZa.ToString();
            this.txtDIC.Text = this.BusObject.DIC.ToString();
            this.txtStatutarFax.Text = this.BusObject.StatutarFax.ToString();
            this.txtKontaktEmail.Text = this.BusObject.KontaktEmail.ToString();
            this.txtEKodyUzemi_id.Key = this.BusObject.EKodyUzemi_id.ToString();
            this.txtICZahranici.Text = this.BusObject.ICZahranici.ToString();
            this.txtStatutarEmail.Text = this.BusObject.StatutarEmail.ToString();
            this.txtRodneCislo.Text = this.BusObject.RodneCislo.ToString();
            this.txtDorucovaciPosta.Text = this.BusObject.DorucovaciPosta.ToString();
            this.txtEKodyKapitola_id.Key = this.BusObject.EKodyKapitola_id.ToString();
            this.txtCStat_id.Key = this.BusObject.CStat_id.ToString();
            // Filled even though AdjustControls hides this control, so the existing key is
            // available to be written back on save.
            this.txtCStredisko_id.Key = this.BusObject.CStredisko_id.ToString();
        }


        protected override void DataZFormu()
        {

            // Mirrors DataDoFormu field for field; a property added to one method without the
            // other would either never be shown or never be saved.
            BusObject.PlatnostOd = txtPlatnostOd.Od;
            BusObject.PlatnostDo = txtPlatnostOd.Do;
            BusObject.ObchodniJmeno = this.txtObchodniJmeno.Text;
            BusObject.Statutar = this.txtStatutar.Text;
            BusObject.Kontakt = this.txtKontakt.Text;
            BusObject.Ulice = this.txtUlice.Text;
            BusObject.CisloPopisne = this.txtCisloPopisne.Text;
            BusObject.Ucet = this.txtUcet.Text;
            BusObject.CisloEvidencni = this.txtCisloEvidencni.Text;
            // Read back through Key, matching how DataDoFormu set it, so the selected code rather
            // than displayed text goes to the business object.
            BusObject.KodBanky = this.txtKodBanky.Key;
            BusObject.CisloOrientacni = this.txtCisloOrientacni.Text;
            BusObject.Prijmeni = this.txtPrijmeni.Text;
            BusObject.Iban = this.txtIban.Text;
            BusObject.EKodyPravniForma_id = this.txtEKodyPravniForma_id.Key;
            BusObject.KontaktTelefon = this.txtKontaktTelefon.Text;
            BusObject.StatutarFunkce = this.txtStatutarFunkce.Text;
            BusObject.Jmeno = this.txtJmeno.Text;
            BusObject.Swift = this.txtSwift.Text;
            BusObject.StatutarTelefon = this.txtStatutarTelefon.Text;
            BusObject.IC = this.txtIC.Text;
            BusObject.Psc = this.txtPsc.Text;
            BusObject.KontaktFax = this.txtKontaktFax.Text;
            BusObject.Obec = this.txtObec.Text;            
            BusObject.TitulPred = this.txtTitulPred.Text;
            BusObject.TitulZa = this.txtTitulZa.Text;
            BusObject.DIC = this.txtDIC.Text;
            BusObject.StatutarFax = this.txtStatutarFax.Text;
            BusObject.KontaktEmail = this.txtKontaktEmail.Text;
            BusObject.EKodyUzemi_id = this.txtEKodyUzemi_id.Key;
            BusObject.ICZahranici = this.txtICZahranici.Text;
            BusObject.StatutarEmail = this.txtStatutarEmail.Text;
            BusObject.RodneCislo = this.txtRodneCislo.Text;
            BusObject.DorucovaciPosta = this.txtDorucovaciPosta.Text;
            BusObject.EKodyKapitola_id = this.txtEKodyKapitola_id.Key;
            BusObject.CStat_id = this.txtCStat_id.Key;
            // The hidden control is still written back, so whatever key it holds replaces the
            // business object's CStredisko_id on every save.
            BusObject.CStredisko_id = this.txtCStredisko_id.Key;
        }

        protected override void initRights()
        {
            // Each identifier follows the pattern "isp_eProjektUcastnik_" plus the property name
            // with its first letter lowercased, for example PlatnostOd gives
            // "isp_eProjektUcastnik_platnostOd"; the range control takes separate identifiers for
            // its Od and Do ends.
            this.txtPlatnostOd.GuidProPravoOD = "isp_eProjektUcastnik_platnostOd";
			this.txtPlatnostOd.GuidProPravoDO = "isp_eProjektUcastnik_platnostDo";
            this.txtObchodniJmeno.GuidProPravo = "isp_eProjektUcastnik_obchodniJmeno";
			this.txtStatutar.GuidProPravo = "isp_eProjektUcastnik_statutar";
			this.txtKontakt.GuidProPravo = "isp_eProjektUcastnik_kontakt";
			this.txtUlice.GuidProPravo = "isp_eProjektUcastnik_ulice";
			this.txtCisloPopisne.GuidProPravo = "isp_eProjektUcastnik_cisloPopisne";
			this.txtUcet.GuidProPravo = "isp_eProjektUcastnik_ucet";
			this.txtCisloEvidencni.GuidProPravo = "isp_eProjektUcastnik_cisloEvidencni";
			this.txtKodBanky.GuidProPravo = "isp_eProjektUcastnik_kodBanky";
			this.txtCisloOrientacni.GuidProPravo = "isp_eProjektUcastnik_cisloOrientacni";
			this.txtPrijmeni.GuidProPravo = "isp_eProjektUcastnik_prijmeni";
			this.txtIban.GuidProPravo = "isp_eProjektUcastnik_iban";
			this.txtEKodyPravniForma_id.GuidProPravo = "isp_eProjektUcastnik_eKodyPravniForma_id";
			this.txtKontaktTelefon.GuidProPravo = "isp_eProjektUcastnik_kontaktTelefon";
			this.txtStatutarFunkce.GuidProPravo = "isp_eProjektUcastnik_statutarFunkce";
			this.txtJmeno.GuidProPravo = "isp_eProjektUcastnik_jmeno";
			this.txtSwift.GuidProPravo = "isp_eProjektUcastnik_swift";
			this.txtStatutarTelefon.GuidProPravo = "isp_eProjektUcastnik_statutarTelefon";
			this.txtIC.GuidProPravo = "isp_eProjektUcastnik_iC";
			this.txtPsc.GuidProPravo = "isp_eProjektUcastnik_psc";
			this.txtKontaktFax.GuidProPravo = "isp_eProjektUcastnik_kontaktFax";
			this.txtObec.GuidProPravo = "isp_eProjektUcastnik_obec";			
			this.txtTitulPred.GuidProPravo = "isp_eProjektUcastnik_titulPred";
			this.txtTitulZa.GuidProPravo = "isp_eProjektUcastnik_titulZa";
			// The lowercasing touches only the first letter, so DIC becomes "dIC" and IC becomes
			// "iC"; a new field needs its identifier built the same way to line up with the
			// existing ones.
			this.txtDIC.GuidProPravo = "isp_eProjektUcastnik_dIC";
			this.txtStatutarFax.GuidProPravo = "isp_eProjektUcastnik_statutarFax";
			this.txtKontaktEmail.GuidProPravo = "isp_eProjektUcastnik_kontaktEmail";
			this.txtEKodyUzemi_id.GuidProPravo = "isp_eProjektUcastnik_eKodyUzemi_id";
			this.txtICZahranici.GuidProPravo = "isp_eProjektUcastnik_iCZahranici";
			this.txtStatutarEmail.GuidProPravo = "isp_eProjektUcastnik_statutarEmail";
			this.txtRodneCislo.GuidProPravo = "isp_eProjektUcastnik_rodneCislo";
			this.txtDorucovaciPosta.GuidProPravo = "isp_eProjektUcastnik_dorucovaciPosta";
			this.txtEKodyKapitola_id.GuidProPravo = "isp_eProjektUcastnik_eKodyKapitola_id";
			this.txtCStat_id.GuidProPravo = "isp_eProjektUcastnik_cStat_id";
			this.txtCStredisko_id.GuidProPravo = "isp_eProjektUcastnik_cStredisko_id";

        }
        
        protected override void adjustControlsMDA()
        {
            // Only sets the heading text through NadpisNadForm; the base adjustControlsMDA is not
            // called from this override.
            base.NadpisNadForm = "Účastník";
        } 

    }
}
