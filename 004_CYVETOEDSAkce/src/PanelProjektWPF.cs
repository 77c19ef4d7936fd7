/*
 * Shows and edits one cProjekt record in a WPF form bound to the _eProjekt SQL object. Nacti picks
 * the record, either the stored project with the bound ID or a new object, and passes it to
 * NactiMimoAgendu. DataDoFormu copies the record's properties into the controls, and DataZFormu
 * writes them back, casting text and keys to the framework's DBString and DBGuid types. initRights
 * links each control to a right identifier. nastavFormDleTypu hides, disables or relabels controls
 * for each application identifier. The chapter and cost-centre fields each have a main control and
 * a transfer control that share one property and one right identifier.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace CYVETO.EDS.Akce
{
	using CYVETO.CYVETOFramework;
	using CYVETO.XAMLControls.Basic;
	using CYVETO.WinControls.Interfaces;
	using CYVETO.Prizpusobeni;
    using CYVETO.XAMLControls.BasicForms;
	using CYVETO.XAMLControls.Custom;
    using CYVETO.Sys.XamlPrizpusobeni;

    /// <summary>
    /// Interaction logic for PanelProjektWPF.gen_CYVETO.xaml
    /// </summary>
    [MDANameAttribute("EDSForm:PanelProjektWPF")]
    public partial class PanelProjektWPF : CYVETOFormDoZalozkyProvazany<cProjekt>, IDetailForm
    {
        /// <summary>
        /// doplňující úpravy prvků v naslědujících potomcích
        /// </summary>
        protected override void AdjustControls()
        {
            // The base adjustments run first and the SQL object name is set after them, so this
            // assignment is the one that stays in effect.
            base.AdjustControls();
            this.SqlObjekt = "_eProjekt";
        }

        /// <summary>
        /// Finds or builds the cProjekt the form works on, outside an agenda, and hands it to
        /// NactiMimoAgendu for display.
        /// </summary>
        public override void Nacti()
        {
            try
            {
                // The wait cursor is switched on only when the form is not shown as a detail; in
                // detail mode the cursor is left as it is.
                if (!JsemVDetailu)
                {
                    CYVETO.Sys.Data.Utils.UseWaitCursor(true);
                }

                cProjekt obj;

                // The Guid returned here identifies this timing entry, and EndAction needs it once
                // loading has finished.
                Guid idOptimalization = CYVETO.Sys.CYVETOOptimalizationLog.BeginAction(this, "Nastav", "Načítání objektu do formuláře bez agendy", CYVETO.Sys.CYVETOOptimalizationLog.ActionTypeEnum.NacitaniPodkladu);
                // The bound project ID decides the path: a non-empty ID looks up a stored project,
                // and a null or empty ID goes straight to a new object.
                if (!string.IsNullOrEmpty(this.DataVazba.eProjekt_id))
                {
                    // Filters the current session's projects by ID; the message text is passed for
                    // the case where more than one project matches the same ID.
                    obj = cProjekt.GetSingleOrNull(Session.Current.ID, HL => HL.ID == DataVazba.eProjekt_id, "Urodilo se více projektů pro jedno ID");

                    // No stored project has this ID, so a new object is created and given the
                    // bound ID, and the form keeps that identity instead of a fresh one.
                    if (obj == null)
                    {
                        obj = cProjekt.CreateNewBusObject();
                        obj.ID = this.DataVazba.eProjekt_id;
                    }
                }
                else
                {
                    // Without a bound ID, the form starts from a new business object.
                    obj = cProjekt.CreateNewBusObject();
                }

                // obj is assigned on every branch above before this call.
                NactiMimoAgendu(obj);

                CYVETO.Sys.CYVETOOptimalizationLog.EndAction(idOptimalization);
            }
            finally
            {
                // Runs even when loading throws, so the cursor is reset in every case, including
                // detail mode where it was never switched on.
                CYVETO.Sys.Data.Utils.UseWaitCursor(false);
            }
        }

        /// <summary>
        /// Adapts the controls to the running application identifier. STC only hides the two
        /// transfer controls. AGRO and FRR also hide the cost centre, structural fund, registration
        /// date, author and input-basis fields, clear Povinne on the cost centre and disable the
        /// code, title and EDS number fields. Identifiers not listed leave the controls unchanged.
        /// Hiding the transfer controls also changes saving, because DataZFormu reads them only
        /// while they are visible.
        /// </summary>
        private void nastavFormDleTypu()
        {
            switch (Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier)
            {
                case Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.STC:
                    this.txtEKodyKapitola_id_transfer.Visible = false;
                    this.txtCStredisko_id_transfer.Visible = false;
                    break;
                case Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.AGRO:
                    this.txtEKodyKapitola_id_transfer.Visible = false;
                    this.txtCStredisko_id_transfer.Visible = false;
                    // Povinne is cleared together with hiding, so the hidden cost-centre control
                    // is not left marked Povinne.
                    this.txtCStredisko_id.Visible = false;
                    this.txtCStredisko_id.Povinne = false;
                    this.txtStrukturalniFond.Visible = false;
                    this.txtDatumZapisu.Visible = false;
                    this.txtVypracoval.Visible = false;
                    this.txtVstupNaZaklade.Visible = false;
                    this.txtEKodyKapitola_id.Enabled = false;
                    this.txtEKodyTypuProjektu_id.Enabled = false;
                    this.txtDotacniTitul.Enabled = false;
                    this.txtEKodyFunkceStatu_id.Enabled = false;
                    this.txtCisloEDS.Enabled = false;
                    this.txtFormaDotace.Enabled = false;
                    break;
                case Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.FRR:
                    this.txtEKodyKapitola_id_transfer.Visible = false;
                    this.txtCStredisko_id_transfer.Visible = false;
                    this.txtCStredisko_id.Visible = false;
                    this.txtCStredisko_id.Povinne = false;
                    this.txtStrukturalniFond.Visible = false;
                    this.txtStrukturalniFond.Povinne = false;
                    this.txtDatumZapisu.Visible = false;
                    this.txtVypracoval.Visible = false;
                    this.txtVstupNaZaklade.Visible = false;
                    // Beyond the AGRO settings, FRR also hides the form-of-subsidy field and the
                    // Individualni label and clears Povinne on the structural fund control.
                    this.txtFormaDotace.Visible = false;
                    this.lblIndividualni.Visible = false;
                    this.txtEKodyKapitola_id.Enabled = false;
                    this.txtEKodyTypuProjektu_id.Enabled = false;
                    this.txtDotacniTitul.Enabled = false;
                    this.txtEKodyFunkceStatu_id.Enabled = false;
                    this.txtCisloEDS.Enabled = false;
                    this.txtFormaDotace.Enabled = false;
                    // FRR and EU use the same two caption texts; EU changes only these captions
                    // and keeps its transfer controls.
                    this.lblDotacniTitul.Text = "Výdajový titul";
                    this.lblCisloEDS.Text = "Ident. číslo";
                    break;
                case Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EU:
                    this.lblDotacniTitul.Text = "Výdajový titul";
                    this.lblCisloEDS.Text = "Ident. číslo";
                    break;

            }
        }

        private void nastavDefaulty()
        {
        }

        /// <summary>
        /// InitializeComponent builds the named controls from XAML before ReadLookups is called, so
        /// those controls exist by then.
        /// </summary>
        public PanelProjektWPF(PraAgenda agenda)
            : base(agenda)
        {
            this.InitializeComponent();
            this.ReadLookups();
        }

        /// <summary>
        /// Chains to the agenda constructor with null, so the form is built without an agenda.
        /// </summary>
        public PanelProjektWPF()
            : this(null)
        {

        }

        protected override void setVisibleButtons()
        {
            // Hides the save-and-add item on the save button; RefreshMenu follows so the menu is
            // rebuilt with the item hidden.
            this.btnUloz.ItemUlozAPridej.Visible = false;
            this.btnUloz.RefreshMenu();
        }

        /// <summary>
        /// Copies each BusObject property into its control. Key fields go through ToString into
        /// Key. Text-like fields go into Text, Kod or SSWMDAHodnota. Numeric and date values are
        /// assigned directly to Hodnota or Datum without string conversion.
        /// </summary>
        protected override void DataDoFormu()
        {
            this.txtCStat_id.Key = BusObject.CStat_id.ToString();
            this.txtFormaDotace.Kod = BusObject.FormaDotace.ToString();
            this.txtLinie.SSWMDAHodnota = BusObject.Linie.ToString();
            this.txtCisloPopisne.Text = BusObject.CisloPopisne.ToString();
            this.txtEKodyKapitola_id.Key = BusObject.EKodyKapitola_id.ToString();
            this.txtCisloEvidencni.Text = BusObject.CisloEvidencni.ToString();
            this.txtCisloOrientacni.Text = BusObject.CisloOrientacni.ToString();
            this.txtVychoziRokIndikatoru.Hodnota = BusObject.VychoziRokIndikatoru;
            this.txtEKodyTypuProjektu_id.Key = BusObject.EKodyTypuProjektu_id.ToString();
            this.txtUlice.Text = BusObject.Ulice.ToString();
            this.txtCilovyRokIndikatoru.Hodnota = BusObject.CilovyRokIndikatoru;
            this.txtCRSPKodyZaznamovaJednotka_id.Key = BusObject.CRSPKodyZaznamovaJednotka_id.ToString();
            this.txtCStredisko_id.Key = BusObject.CStredisko_id.ToString();
            this.txtEKodyUzemi_id.Key = BusObject.EKodyUzemi_id.ToString();
            this.txtEKodyPrioritaProjektu_id.Key = BusObject.EKodyPrioritaProjektu_id.ToString();
            this.txtZacatek.Hodnota = BusObject.Zacatek;
            this.txtKonec.Hodnota = BusObject.Konec;
            this.txtPsc.Key = BusObject.Psc.ToString();
            this.txtEKodyFunkceStatu_id.Key = BusObject.EKodyFunkceStatu_id.ToString();
            this.txtEKodySKP_id.Key = BusObject.EKodySKP_id.ToString();
            this.txtObec.Text = BusObject.Obec.ToString();
            this.txtPriorita.Text = BusObject.Priorita.ToString();
            this.txtRok.Hodnota = BusObject.Rok;
            this.txtVstupNaZaklade.Text = BusObject.VstupNaZaklade.ToString();
            this.txtDorucovaciPosta.Text = BusObject.DorucovaciPosta.ToString();
            this.txtEKodyCinnost_id.Key = BusObject.EKodyCinnost_id.ToString();
            this.txtPrioritaII.Text = BusObject.PrioritaII.ToString();
            this.txtDatumVypracovani.Datum = BusObject.DatumVypracovani;
            this.txtDatumZapisu.Datum = BusObject.DatumZapisu;
            this.txtVypracoval.Text = BusObject.Vypracoval.ToString();
            this.txtIndividualni.SSWMDAHodnota = BusObject.Individualni.ToString();
            // Loaded from the same property as txtEKodyKapitola_id, so the main and transfer
            // chapter controls start with the same key.
            this.txtEKodyKapitola_id_transfer.Key = BusObject.EKodyKapitola_id.ToString();
            this.txtDeMinimis.SSWMDAHodnota = BusObject.DeMinimis.ToString();
            this.txtCMena_id.Key = BusObject.CMena_id.ToString();
            this.txtCisloZadosti.Text = BusObject.CisloZadosti.ToString();
            this.txtKurzPrijeti.Hodnota = BusObject.KurzPrijeti;
            // Likewise shares CStredisko_id with txtCStredisko_id, so both cost-centre controls
            // open with the same key.
            this.txtCStredisko_id_transfer.Key = BusObject.CStredisko_id.ToString();
            this.txtCisloEDS.Text = BusObject.CisloEDS.ToString();
            this.txtStrukturalniFond.Text = BusObject.StrukturalniFond.ToString();
            this.txtNazev.Text = BusObject.Nazev.ToString();
        }

        /// <summary>
        /// Reverses DataDoFormu, casting each control value back to DBString or DBGuid. Two pairs
        /// of controls feed one property each, so the order of the assignments below decides which
        /// control's value is stored.
        /// </summary>
        protected override void DataZFormu()
        {
            // The DBGuid casts take the control's Key as it stands; this method itself does no
            // validation.
            BusObject.CStat_id = (CYVETO.CYVETOFramework.DBGuid)this.txtCStat_id.Key;
            BusObject.FormaDotace = (CYVETO.CYVETOFramework.DBString)this.txtFormaDotace.Kod;
            BusObject.Linie = (CYVETO.CYVETOFramework.DBString)this.txtLinie.SSWMDAHodnota;
            BusObject.CisloPopisne = (CYVETO.CYVETOFramework.DBString)this.txtCisloPopisne.Text;
            // This value does not last while the transfer chapter control is visible. That control
            // is read later and writes to the same field.
            BusObject.EKodyKapitola_id = (CYVETO.CYVETOFramework.DBGuid)this.txtEKodyKapitola_id.Key;
            BusObject.CisloEvidencni = (CYVETO.CYVETOFramework.DBString)this.txtCisloEvidencni.Text;
            BusObject.CisloOrientacni = (CYVETO.CYVETOFramework.DBString)this.txtCisloOrientacni.Text;
            BusObject.VychoziRokIndikatoru = this.txtVychoziRokIndikatoru.Hodnota;
            BusObject.EKodyTypuProjektu_id = (CYVETO.CYVETOFramework.DBGuid)this.txtEKodyTypuProjektu_id.Key;
            BusObject.Ulice = (CYVETO.CYVETOFramework.DBString)this.txtUlice.Text;
            BusObject.CilovyRokIndikatoru = this.txtCilovyRokIndikatoru.Hodnota;
            BusObject.CRSPKodyZaznamovaJednotka_id = (CYVETO.CYVETOFramework.DBGuid)this.txtCRSPKodyZaznamovaJednotka_id.Key;
            // This value does not last either while the transfer cost-centre control is visible.
            // That control is read later and writes to the same field.
            BusObject.CStredisko_id = (CYVETO.CYVETOFramework.DBGuid)this.txtCStredisko_id.Key;
            BusObject.EKodyUzemi_id = (CYVETO.CYVETOFramework.DBGuid)this.txtEKodyUzemi_id.Key;
            BusObject.EKodyPrioritaProjektu_id = (CYVETO.CYVETOFramework.DBGuid)this.txtEKodyPrioritaProjektu_id.Key;
            BusObject.Zacatek = this.txtZacatek.Hodnota;
            BusObject.Konec = this.txtKonec.Hodnota;
            BusObject.Psc = (CYVETO.CYVETOFramework.DBString)this.txtPsc.Key;
            BusObject.EKodyFunkceStatu_id = (CYVETO.CYVETOFramework.DBGuid)this.txtEKodyFunkceStatu_id.Key;
            BusObject.EKodySKP_id = (CYVETO.CYVETOFramework.DBGuid)this.txtEKodySKP_id.Key;
            BusObject.Obec = (CYVETO.CYVETOFramework.DBString)this.txtObec.Text;
            BusObject.Priorita = (CYVETO.CYVETOFramework.DBString)this.txtPriorita.Text;
            BusObject.Rok = this.txtRok.Hodnota;
            BusObject.VstupNaZaklade = (CYVETO.CYVETOFramework.DBString)this.txtVstupNaZaklade.Text;
            BusObject.DorucovaciPosta = (CYVETO.CYVETOFramework.DBString)this.txtDorucovaciPosta.Text;
            BusObject.EKodyCinnost_id = (CYVETO.CYVETOFramework.DBGuid)this.txtEKodyCinnost_id.Key;
            BusObject.PrioritaII = (CYVETO.CYVETOFramework.DBString)this.txtPrioritaII.Text;
            BusObject.DatumVypracovani = this.txtDatumVypracovani.Datum;
            BusObject.DatumZapisu = this.txtDatumZapisu.Datum;
            BusObject.Vypracoval = (CYVETO.CYVETOFramework.DBString)this.txtVypracoval.Text;
            BusObject.Individualni = (CYVETO.CYVETOFramework.DBString)this.txtIndividualni.SSWMDAHodnota;
            // Because this comes after the main chapter control, its key is what the record keeps
            // while the control is visible; for STC, AGRO and FRR it is hidden and skipped.
            if (this.txtEKodyKapitola_id_transfer.Visible)
                BusObject.EKodyKapitola_id = (CYVETO.CYVETOFramework.DBGuid)this.txtEKodyKapitola_id_transfer.Key;
            BusObject.DeMinimis = (CYVETO.CYVETOFramework.DBString)this.txtDeMinimis.SSWMDAHodnota;
            BusObject.CMena_id = (CYVETO.CYVETOFramework.DBGuid)this.txtCMena_id.Key;
            BusObject.CisloZadosti = (CYVETO.CYVETOFramework.DBString)this.txtCisloZadosti.Text;
            BusObject.KurzPrijeti = this.txtKurzPrijeti.Hodnota;
            // Because this comes after the main cost-centre control, its key is what the record
            // keeps for CStredisko_id while the control is visible.
            if (this.txtCStredisko_id_transfer.Visible)
                BusObject.CStredisko_id = (CYVETO.CYVETOFramework.DBGuid)this.txtCStredisko_id_transfer.Key;
            BusObject.CisloEDS = (CYVETO.CYVETOFramework.DBString)this.txtCisloEDS.Text;
            BusObject.StrukturalniFond = (CYVETO.CYVETOFramework.DBString)this.txtStrukturalniFond.Text;
            BusObject.Nazev = (CYVETO.CYVETOFramework.DBString)this.txtNazev.Text;
        }

        /// <summary>
        /// Gives each control the right identifier that governs it.
        /// </summary>
        protected override void initRights()
        {
            this.txtCStat_id.GuidProPravo = "isp_eProjekt_cStat_id";
            this.txtFormaDotace.GuidProPravo = "isp_eProjekt_formaDotace";
            this.txtLinie.GuidProPravo = "isp_eProjekt_linie";
            this.txtCisloPopisne.GuidProPravo = "isp_eProjekt_cisloPopisne";
            this.txtEKodyKapitola_id.GuidProPravo = "isp_eProjekt_eKodyKapitola_id";
            this.txtCisloEvidencni.GuidProPravo = "isp_eProjekt_cisloEvidencni";
            this.txtCisloOrientacni.GuidProPravo = "isp_eProjekt_cisloOrientacni";
            this.txtVychoziRokIndikatoru.GuidProPravo = "isp_eProjekt_vychoziRokIndikatoru";
            this.txtEKodyTypuProjektu_id.GuidProPravo = "isp_eProjekt_eKodyTypuProjektu_id";
            this.txtUlice.GuidProPravo = "isp_eProjekt_ulice";
            this.txtCilovyRokIndikatoru.GuidProPravo = "isp_eProjekt_cilovyRokIndikatoru";
            this.txtCRSPKodyZaznamovaJednotka_id.GuidProPravo = "isp_eProjekt_cRSPKodyZaznamovaJednotka_id";
            this.txtCStredisko_id.GuidProPravo = "isp_eProjekt_cStredisko_id";
            this.txtEKodyUzemi_id.GuidProPravo = "isp_eProjekt_eKodyUzemi_id";
            this.txtEKodyPrioritaProjektu_id.GuidProPravo = "isp_eProjekt_eKodyPrioritaProjektu_id";
            this.txtZacatek.GuidProPravo = "isp_eProjekt_zacatek";
            this.txtKonec.GuidProPravo = "isp_eProjekt_konec";
            this.txtPsc.GuidProPravo = "isp_eProjekt_psc";
            this.txtEKodyFunkceStatu_id.GuidProPravo = "isp_eProjekt_eKodyFunkceStatu_id";
            this.txtEKodySKP_id.GuidProPravo = "isp_eProjekt_eKodySKP_id";
            this.txtObec.GuidProPravo = "isp_eProjekt_obec";
            this.txtPriorita.GuidProPravo = "isp_eProjekt_priorita";
            this.txtRok.GuidProPravo = "isp_eProjekt_rok";
            this.txtVstupNaZaklade.GuidProPravo = "isp_eProjekt_vstupNaZaklade";
            this.txtDorucovaciPosta.GuidProPravo = "isp_eProjekt_dorucovaciPosta";
            this.txtEKodyCinnost_id.GuidProPravo = "isp_eProjekt_eKodyCinnost_id";
            this.txtPrioritaII.GuidProPravo = "isp_eProjekt_prioritaII";
            this.txtDatumVypracovani.GuidProPravo = "isp_eProjekt_datumVypracovani";
            this.txtDatumZapisu.GuidProPravo = "isp_eProjekt_datumZapisu";
            this.txtVypracoval.GuidProPravo = "isp_eProjekt_vypracoval";
            this.txtIndividualni.GuidProPravo = "isp_eProjekt_individualni";
            // Reuses the main chapter control's identifier, so one right applies to both controls
            // that edit EKodyKapitola_id.
            this.txtEKodyKapitola_id_transfer.GuidProPravo = "isp_eProjekt_eKodyKapitola_id";
            this.txtDeMinimis.GuidProPravo = "isp_eProjekt_deMinimis";
            this.txtCMena_id.GuidProPravo = "isp_eProjekt_cMena_id";
            this.txtCisloZadosti.GuidProPravo = "isp_eProjekt_cisloZadosti";
            this.txtKurzPrijeti.GuidProPravo = "isp_eProjekt_kurzPrijeti";
            // The transfer cost-centre control likewise shares the main control's identifier, so
            // one right covers both controls that write CStredisko_id.
            this.txtCStredisko_id_transfer.GuidProPravo = "isp_eProjekt_cStredisko_id";
            this.txtCisloEDS.GuidProPravo = "isp_eProjekt_cisloEDS";
            this.txtStrukturalniFond.GuidProPravo = "isp_eProjekt_strukturalniFond";
            this.txtNazev.GuidProPravo = "isp_eProjekt_nazev";
        }

        /// <summary>
        /// Overrides the base step with an empty body and does not call base, so this form makes no
        /// adjustments at this point.
        /// </summary>
        protected override void adjustControlsMDA()
        {
        }
    }
}
