/*
 * Edits one participant identification record in a detail form: DataDoFormu copies each field of
 * the business object into its control and DataZFormu copies the values back. AfterDataDoFormu and
 * AfterDataZFormu then handle the postcode's displayed text, a default country and the project id.
 * Change handlers wired in AddEventsToControls decide which fields are enabled and mandatory. They
 * go by the relationship code, the legal-person choice, the country and which house number is
 * filled, and they re-highlight the mandatory fields afterwards. CheckControl adds an upper limit
 * of 100 on the share to the base validation. The project id is kept in a field, set by Nastav or
 * taken from the agenda, and is written only into new records.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ServiceModel; 
using CYVETO.XAMLControls.Basic; 
using CYVETO.XAMLControls.BasicForms; 
using CYVETO.XAMLControls.Custom;
using Forms = System.Windows.Forms; 
using CYVETO.Prizpusobeni;
using System.Windows.Interop; 

namespace CYVETO.EDS.Akce
{
   public partial class frmUcastnikIdentifikaceOsob : CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<cUcastnikIdentifikaceOsob>, CYVETO.WinControls.Interfaces.IDetailForm
    {
        #region "Definice handleru"

         /// <summary>
         /// Project id given to new records. Nastav sets it, and AfterDataDoFormu replaces it when
         /// the agenda is the participant agenda and carries a non-null project id, so the agenda's
         /// value wins over the one passed to Nastav.
         /// </summary>
         CYVETO.CYVETOFramework.DBGuid EProjekt_id;

        /// <summary>
        /// Zobrazi svoje data, pro akci 'jine'. Projekt se zahlavim, ke ktere se zaznam patri
        /// </summary>
        /// <param name="EProjekt_id"></param>
        public void Nastav(CYVETO.CYVETOFramework.DBGuid EProjekt_id)
        {
            // Stored before loading because AfterDataDoFormu copies this field into a new record;
            // setting it later would leave a new record without the project.
            this.EProjekt_id = EProjekt_id;
            BeforeDataDoFormu(DataDoFormuPoAkci_); // volat pred DataDoFormu
            DataDoFormu();
            AfterDataDoFormu(DataDoFormuPoAkci_); // volat po DataDoFormu
        }

        protected override void AdjustControls()
        {
            // Base adjustments run first, so the widths and mask settings below are applied last.
            base.AdjustControls();

            // Display widths of the lookup controls only, sized for short codes such as a
            // 5-character postcode or a country code like CZ.
            txtPsc.DisplayWidth = 60;
            txtCStat_id.DisplayWidth = 40;

            txtEKodyUzemi_id.DisplayWidth = 60;
            txtEKodyPravniForma_id.DisplayWidth = 50;

            // Only positive values are allowed, with 7 digits in total and 4 of them decimal. That
            // leaves 3 integer digits, so a share of 100 can be entered; CheckControl rejects more.
            txtPodil.KladnaZapornaOboji = CYVETO.XAMLControls.Basic.MaskParams.KladnaZapornaObojiEnum.Kladna;
            txtPodil.PocetCiselnychMistCelkem = 7;
            txtPodil.PocetDesetinnychMist = 4;


            // The export timestamp is only displayed; DataZFormu still writes the control's value
            // back into the record.
            txtExportovano.Enabled = false;
        }

        public override bool CheckControl()
        {
            bool result = base.CheckControl();

            // The share test is chained through a DBBool, so it can only raise a problem when the
            // base checks have passed.
            CYVETO.CYVETOFramework.DBBool problem = result;

            if (result)
            {
                // Example: base valid and share 100.5 gives problem true, so the form is rejected
                // with a warning; exactly 100 passes. When base validation already failed, problem
                // stays false and no extra message is shown.
                problem = problem & (txtPodil.Hodnota > 100);
            }
            if (problem == true)
            {
                result = false;

                // Result is already false here, so the warning accompanies a rejected check and is
                // shown at most once per call.
                CYVETOAplication.MessageBox.Show("Podíl nesmí být větší než 100%", "Upozornění",
                                                 CYVETOMessageBoxButtons.Ok, CYVETOMessageBoxIcon.Exclamation);  
            }

            return result;
        }


        /// <summary>
        /// Pridani obsluhy udalosti na jednotlivych ovladacich prvcich
        /// </summary>
        protected override void AddEventsToControls()
        {
            base.AddEventsToControls();
            // Both house number fields feed the same rule, so filling either one disables the
            // other.
            txtCisloEvidencni.CYVETOTextChanged+=txtCisloEvidencni_CYVETOTextChanged;
            txtCisloPopisne.CYVETOTextChanged+=txtCisloPopisne_CYVETOTextChanged;
            txtEKodyUzemi_id.CYVETOTextChanged+=txtKodLAU2_CYVETOTextChanged;
            // The country uses AfterTextChanged rather than CYVETOTextChanged. Together with the
            // legal-person ValueChanged below, it drives nastavPovinostPolozek, which rereads both
            // controls on every call.
            txtCStat_id.AfterTextChanged+=txtKodStatu_CYVETOTextChanged;
            this.txtNazevObce.CYVETOTextChanged+=nazevObceAPosta_CYVETOTextChanged;
            this.txtDorucovaciPosta.CYVETOTextChanged+=nazevObceAPosta_CYVETOTextChanged;
            txtKodVztahuOsobaUcastnik.SelectedValueChanged+=txtKodVztahuOsobaUcastnik_SelectedValueChanged;
            txtPravnickaOsoba.ValueChanged+=txtPravnickaOsoba_CYVETOTextChanged;
            // Picking a postcode fills the town and post office names; see
            // txtPsc_AfterKeyChangeEvent.
            txtPsc.AfterKeyChangeEvent+=txtPsc_AfterKeyChangeEvent;
        }


      /// <summary>
      /// Maps the relationship code to the optional detail that applies. Code 1 enables and
      /// requires the statutory-organ choice, code 3 enables and requires the share, and codes 2, 4
      /// and 5 disable and release both.
      /// </summary>
      protected void txtKodVztahuOsobaUcastnik_SelectedValueChanged(object sender, EventArgs e)
	    {
            // An unknown or empty code leaves both controls as they were, but the highlighting
            // below still runs.
            switch (txtKodVztahuOsobaUcastnik.Kod)
	            {
		            case "1":
                        this.txtStatutarniOrgan.Enabled = true;
                        this.txtStatutarniOrgan.Povinne = true;
                        this.txtPodil.Enabled = false;
                        this.txtPodil.Povinne = false;
                        break;
                    case "2":
                        this.txtStatutarniOrgan.Enabled = false;
                        this.txtStatutarniOrgan.Povinne = false;
                        this.txtPodil.Enabled = false;
                        this.txtPodil.Povinne = false;
                        break;
                    case "3":
                        this.txtPodil.Enabled = true;
                        this.txtPodil.Povinne = true;
                        this.txtStatutarniOrgan.Enabled = false;
                        this.txtStatutarniOrgan.Povinne = false;
                        break;
                    case "4":
                        this.txtStatutarniOrgan.Enabled = false;
                        this.txtStatutarniOrgan.Povinne = false;
                        this.txtPodil.Enabled = false;
                        this.txtPodil.Povinne = false;
                        break;
                    case "5":
                        this.txtStatutarniOrgan.Enabled = false;
                        this.txtStatutarniOrgan.Povinne = false;
                        this.txtPodil.Enabled = false;
                        this.txtPodil.Povinne = false;
                        break;
                    default:

                        break;
	            }
            // Re-highlights mandatory fields so the changed Povinne flags are visible at once.
            this.ZvyrazniPovinne(this, true);
	    }


        /// <summary>
        /// Copies the town and post-office names from the selected postcode row, but only into
        /// fields that are still empty, so names the user already typed are kept.
        /// </summary>
        private void txtPsc_AfterKeyChangeEvent(object sender, string newKey)
        {
            // Requires a lookup row and a displayed postcode of exactly 5 characters; with 4
            // characters typed, nothing is filled.
            if (txtPsc.CurrentDataRow != null && txtPsc.Display.Length == 5)
            {
                if (string.IsNullOrEmpty(txtNazevObce.Text))
                {

                    txtNazevObce.Text = txtPsc.CurrentDataRow["obec"].ToString();
                }
                if (string.IsNullOrEmpty(txtDorucovaciPosta.Text))
                {
                    txtDorucovaciPosta.Text = txtPsc.CurrentDataRow["posta"].ToString();
                }
            }
        }

        protected override void AfterDataZFormu()
        {
            base.AfterDataZFormu();
            // DataZFormu stored the postcode control's Key; this overwrites it with the displayed
            // text, so the record holds what the user sees. It has to stay after that assignment.
            this.BusObject.Psc = this.txtPsc.Display;
        }

        protected override void AfterDataDoFormu(CYVETO.XAMLControls.BasicForms.DataDoFormuPoAkciEnum poAkci)
        {
            base.AfterDataDoFormu(poAkci);
            // Mirror of AfterDataZFormu: the stored postcode text goes into Display after
            // DataDoFormu set the Key from the same value.
            this.txtPsc.Display = BusObject.Psc.ToString();
            if (string.IsNullOrEmpty(txtCStat_id.Display))
            {
                // An empty country defaults to CZ, which nastavPovinostPolozek then treats as
                // Czech.
                this.txtCStat_id.Display = "CZ";
            }
            // The type check guards the cast; with any other agenda, or a null id, EProjekt_id
            // keeps the value Nastav gave it.
            if ((this.Agenda is AgendaUcastnikIdentifikaceOsob) == true)
            {
                if (((AgendaUcastnikIdentifikaceOsob)this.Agenda).EProjekt_id.IsNull == false)
                {
                    EProjekt_id = ((AgendaUcastnikIdentifikaceOsob)this.Agenda).EProjekt_id;
                }
            }
            // Only new records receive the project id; existing records keep the one they already
            // have.
            if (BusObject.JeToNovyObjekt == true)
            {
                BusObject.EProjekt_id = EProjekt_id;
            }              

        }

        /// <summary>
        /// Example: with both numbers empty, both fields are enabled and mandatory. Typing 12 into
        /// the descriptive number disables and releases the registration number, and clearing it
        /// again makes both empty, so both return to enabled and mandatory.
        /// </summary>
        protected void nastavPovinostCisloPopisne()
        {
            bool maEvidencni = txtCisloEvidencni.Text.Length > 0;
            bool maPopisne = txtCisloPopisne.Text.Length > 0;
            if (!maEvidencni && !maPopisne)
            {
                txtCisloEvidencni.Povinne = true;
                txtCisloEvidencni.Enabled = true;
                txtCisloPopisne.Povinne = true;
                txtCisloPopisne.Enabled = true;
            }

            // A filled field disables the other, so if both are filled, as a loaded record may be,
            // both end up disabled.
            if (maEvidencni)
            {
                txtCisloPopisne.Povinne = false;
                txtCisloPopisne.Enabled = false;
            }
            if (maPopisne)
            {
                txtCisloEvidencni.Povinne = false;
                txtCisloEvidencni.Enabled = false;
            }

            this.ZvyrazniPovinne(this, true);
        }

        protected void nastavPovinostPolozek()
        {
            // An empty code counts as a legal person, as does any code starting with A.
            bool pravnickaOsoba = string.IsNullOrEmpty(txtPravnickaOsoba.Kod) || txtPravnickaOsoba.Kod.StartsWith("A");
            // The country is tested by prefix of the control's text, so any text starting with CZ
            // counts as Czech.
            bool jeCZ = txtCStat_id.Text.StartsWith("CZ");

            // Personal-name and birth fields are open only for a natural person; company name and
            // founding and dissolution dates only for a legal person.
            txtRodneCislo.Enabled = !pravnickaOsoba;
            txtDatumNarozeni.Enabled = !pravnickaOsoba;
            txtPrijmeni.Enabled = !pravnickaOsoba;
            txtJmeno.Enabled = !pravnickaOsoba;
            txtTitulPred.Enabled = !pravnickaOsoba;
            txtTitulZa.Enabled = !pravnickaOsoba;
            txtDatumVymazu.Enabled = !pravnickaOsoba;
            txtDatumZapisu.Enabled = !pravnickaOsoba;
            txtObchodniJmeno.Enabled = pravnickaOsoba;
            txtDatumVzniku.Enabled = pravnickaOsoba;
            txtDatumZaniku.Enabled = pravnickaOsoba;

            // Personal fields are mandatory only for a natural person in CZ, and company name and
            // IC only for a legal person in CZ. The foreign IC is mandatory only for a legal
            // person outside CZ. Example: a legal person with country SK makes IcZahranici
            // mandatory and IC and company name optional.
            txtRodneCislo.Povinne = pravnickaOsoba == true ? false : jeCZ;
            txtDatumNarozeni.Povinne = pravnickaOsoba == true ? false : jeCZ;
            txtPrijmeni.Povinne = pravnickaOsoba == true ? false : jeCZ;
            txtJmeno.Povinne = pravnickaOsoba == true ? false : jeCZ;
            txtObchodniJmeno.Povinne = pravnickaOsoba == false ? false : jeCZ;
            txtIc.Povinne = pravnickaOsoba == false ? false : jeCZ;
            txtIcZahranici.Povinne = pravnickaOsoba && !jeCZ;

            // The territory code is required for every Czech record, whatever the person type.
            txtEKodyUzemi_id.Povinne = jeCZ;

            base.ZvyrazniPovinne(this, true);

            // Clearing comes after highlighting and wipes the fields of the kind just disabled, so
            // switching the person type discards values entered for the other kind.
            if (pravnickaOsoba == false)
            {
                txtObchodniJmeno.Text = null;
                txtDatumVzniku.Datum = null;
                txtDatumZaniku.Datum = null;

            }
            else
            {
                txtRodneCislo.TextBezMasky = null;
                txtDatumNarozeni.Datum = null;
                txtPrijmeni.Text = null;
                txtJmeno.Text = null;
                txtTitulPred.Text = null;
                txtTitulZa.Text = null;
                txtDatumVymazu.Datum = null;
                txtDatumZapisu.Datum = null;
                
            }
        }


        /// <summary>
        /// Switches all territorial code and name fields together, including town code and town
        /// name, with one flag.
        /// </summary>
        private void nastavEnabledDoplnkovychPolozek(bool povolit)
        {
            txtKodKraje.Enabled = povolit;
            txtNazevKraje.Enabled = povolit;
            txtKodVUSC.Enabled = povolit;
            txtNazevVUSC.Enabled = povolit;
            txtKodOkresu.Enabled = povolit;
            txtNazevOkresu.Enabled = povolit;
            txtKodORP.Enabled = povolit;
            txtNazevORP.Enabled = povolit;
            txtKodPOU.Enabled = povolit;
            txtNazevPOU.Enabled = povolit;
            txtKodSOP.Enabled = povolit;
            txtNazevSOP.Enabled = povolit;
            txtKodMOP.Enabled = povolit;
            txtNazevMOP.Enabled = povolit;
            txtKodMOMC.Enabled = povolit;
            txtNazevMOMC.Enabled = povolit;
            txtKodCastiObce.Enabled = povolit;
            txtNazevCastiObce.Enabled = povolit;
            txtKodObce.Enabled = povolit;
            txtKodRS.Enabled = povolit;
            txtNazevRS.Enabled = povolit;
            txtNazevObce.Enabled = povolit;
            txtKodNadOkresu.Enabled = povolit;
            txtKodStatusObce.Enabled = povolit;

        }

        #region "nemenit - events"

        /// <summary>
        /// Odchyceni udalosti zmeny textu v textboxu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void txtCisloEvidencni_CYVETOTextChanged(object sender, CYVETO.CYVETOFramework.CYVETOTextChangedEventArgs e)
        {
            // Re-runs the house number rule on every text change of either field.
            nastavPovinostCisloPopisne();
        }

        protected void txtCisloPopisne_CYVETOTextChanged(object sender, CYVETO.CYVETOFramework.CYVETOTextChangedEventArgs e)
        {
            nastavPovinostCisloPopisne();

        }
        /// <summary>
        /// Reacts to the legal-person choice by recomputing field availability from both the choice
        /// and the country.
        /// </summary>
        protected void txtPravnickaOsoba_CYVETOTextChanged(object sender, EventArgs e)
        {
            this.nastavPovinostPolozek();
        }
        protected void txtKodStatu_CYVETOTextChanged(object sender, EventArgs e)
        {
            this.nastavPovinostPolozek();
        }

        protected void txtKodLAU2_CYVETOTextChanged(object sender, CYVETO.CYVETOFramework.CYVETOTextChangedEventArgs e)
        {
        }


        protected void nazevObceAPosta_CYVETOTextChanged(object sender, CYVETO.CYVETOFramework.CYVETOTextChangedEventArgs e)
        {
        }
        
        #endregion
        #endregion

        public frmUcastnikIdentifikaceOsob(CYVETO.CYVETOFramework.PraAgenda agenda)
            : base(agenda)
        {
            // InitializeComponent must run first because ReadLookups and every later override
            // touch the controls it creates.
            InitializeComponent();
            ReadLookups();
        }
        #region "zde se udavaji specialni prava"

        /// <summary>
        /// Empty override, so the base class's button visibility logic does not run for this form.
        /// </summary>
        protected override void setVisibleButtons()
        {
        }

        #endregion
        /// <summary>
        /// Lookup controls receive Key, code lists Kod, numeric fields Hodnota, masked fields
        /// TextBezMasky and dates Datum; the remaining values go through ToString into Text. The
        /// postcode Key set here is followed by AfterDataDoFormu setting its Display.
        /// </summary>
        protected override void DataDoFormu()
        {


            txtKodVztahuOsobaUcastnik.Kod = BusObject.KodVztahuOsobaUcastnik.ToString();
            txtCStat_id.Key = BusObject.CStat_id.ToString();
            txtPravnickaOsoba.Kod = BusObject.PravnickaOsoba.ToString();
            txtStatutarniOrgan.Kod = BusObject.StatutarniOrgan.ToString();
            txtPoradoveCislo.Hodnota = BusObject.PoradoveCislo;
            txtIc.Text = BusObject.Ic.ToString();
            txtIcZahranici.TextBezMasky = BusObject.IcZahranici.ToString();
            txtObchodniJmeno.Text = BusObject.ObchodniJmeno.ToString();
            txtDic.TextBezMasky = BusObject.Dic.ToString();
            txtRodneCislo.TextBezMasky = BusObject.RodneCislo.ToString();
            txtDatumNarozeni.Datum = BusObject.DatumNarozeni;
            txtJmeno.Text = BusObject.Jmeno.ToString();
            txtPrijmeni.Text = BusObject.Prijmeni.ToString();
            txtTitulPred.Text = BusObject.TitulPred.ToString();
            txtTitulZa.Text = BusObject.TitulZa.ToString();
            txtDatumVzniku.Datum = BusObject.DatumVzniku;
            txtDatumZaniku.Datum = BusObject.DatumZaniku;
            txtDatumZapisu.Datum = BusObject.DatumZapisu;
            txtDatumVymazu.Datum = BusObject.DatumVymazu;
            txtPsc.Key = BusObject.Psc.ToString();
            txtDorucovaciPosta.Text = BusObject.DorucovaciPosta.ToString();
            txtKodObce.Text = BusObject.KodObce.ToString();
            txtNazevObce.Text = BusObject.NazevObce.ToString();
            txtUlice.Text = BusObject.Ulice.ToString();
            txtCisloPopisne.Hodnota = BusObject.CisloPopisne;
            txtCisloOrientacni.Text = BusObject.CisloOrientacni.ToString();
            txtCisloEvidencni.Hodnota = BusObject.CisloEvidencni;
            txtEKodyUzemi_id.Key = BusObject.EKodyUzemi_id.ToString();
            txtEKodyPravniForma_id.Key = BusObject.EKodyPravniForma_id.ToString();
            txtPodil.Hodnota = BusObject.Podil;
            txtExportovano.DatumCas = BusObject.Exportovano.ToString();
            txtKodKraje.Text = BusObject.KodKraje.ToString();
            txtNazevKraje.Text = BusObject.NazevKraje.ToString();
            txtKodVUSC.Text = BusObject.KodVUSC.ToString();
            txtNazevVUSC.Text = BusObject.NazevVUSC.ToString();
            txtKodOkresu.Text = BusObject.KodOkresu.ToString();
            txtNazevOkresu.Text = BusObject.NazevOkresu.ToString();
            txtKodORP.Text = BusObject.KodORP.ToString();
            txtNazevORP.Text = BusObject.NazevORP.ToString();
            txtKodPOU.Text = BusObject.KodPOU.ToString();
            txtNazevPOU.Text = BusObject.NazevPOU.ToString();
            txtKodSOP.Text = BusObject.KodSOP.ToString();
            txtNazevSOP.Text = BusObject.NazevSOP.ToString();
            txtKodMOP.Text = BusObject.KodMOP.ToString();
            txtNazevMOP.Text = BusObject.NazevMOP.ToString();
            txtKodMOMC.Text = BusObject.KodMOMC.ToString();
            txtNazevMOMC.Text = BusObject.NazevMOMC.ToString();
            txtKodCastiObce.Text = BusObject.KodCastiObce.ToString();
            txtNazevCastiObce.Text = BusObject.NazevCastiObce.ToString();
            txtKodRS.Text = BusObject.KodRS.ToString();
            txtNazevRS.Text = BusObject.NazevRS.ToString();
            txtKodNadOkresu.Text = BusObject.KodNadOkresu.ToString();
            txtKodStatusObce.Text = BusObject.KodStatusObce.ToString();
        }
        /// <summary>
        /// Reverse of DataDoFormu, field for field. A field added to the form has to appear in both
        /// methods and in initRights.
        /// </summary>
        protected override void DataZFormu()
        {

            BusObject.KodVztahuOsobaUcastnik = txtKodVztahuOsobaUcastnik.Kod;
            BusObject.CStat_id = txtCStat_id.Key;
            BusObject.PravnickaOsoba = txtPravnickaOsoba.Kod;
            BusObject.StatutarniOrgan = txtStatutarniOrgan.Kod;
            BusObject.PoradoveCislo = txtPoradoveCislo.Hodnota;
            BusObject.Ic = txtIc.Text;
            BusObject.IcZahranici = txtIcZahranici.TextBezMasky;
            BusObject.ObchodniJmeno = txtObchodniJmeno.Text;
            BusObject.Dic = txtDic.TextBezMasky;
            BusObject.RodneCislo = txtRodneCislo.TextBezMasky;
            BusObject.DatumNarozeni = txtDatumNarozeni.Datum;
            BusObject.Jmeno = txtJmeno.Text;
            BusObject.Prijmeni = txtPrijmeni.Text;
            BusObject.TitulPred = txtTitulPred.Text;
            BusObject.TitulZa = txtTitulZa.Text;
            BusObject.DatumVzniku = txtDatumVzniku.Datum;
            BusObject.DatumZaniku = txtDatumZaniku.Datum;
            BusObject.DatumZapisu = txtDatumZapisu.Datum;
            BusObject.DatumVymazu = txtDatumVymazu.Datum;
            // Overwritten by the displayed postcode text in AfterDataZFormu.
            BusObject.Psc = txtPsc.Key;
            BusObject.DorucovaciPosta = txtDorucovaciPosta.Text;
            BusObject.KodObce = txtKodObce.Text;
            BusObject.NazevObce = txtNazevObce.Text;
            BusObject.Ulice = txtUlice.Text;
            BusObject.CisloPopisne = txtCisloPopisne.Hodnota;
            BusObject.CisloOrientacni = txtCisloOrientacni.Text;
            BusObject.CisloEvidencni = txtCisloEvidencni.Hodnota;
            BusObject.EKodyUzemi_id = txtEKodyUzemi_id.Key;
            BusObject.EKodyPravniForma_id = txtEKodyPravniForma_id.Key;
            BusObject.Podil = txtPodil.Hodnota;
            // Written back even though the control is disabled in AdjustControls, so the record
            // receives whatever timestamp the control holds.
            BusObject.Exportovano = txtExportovano.DatumCas;
            BusObject.KodKraje = txtKodKraje.Text;
            BusObject.NazevKraje = txtNazevKraje.Text;
            BusObject.KodVUSC = txtKodVUSC.Text;
            BusObject.NazevVUSC = txtNazevVUSC.Text;
            BusObject.KodOkresu = txtKodOkresu.Text;
            BusObject.NazevOkresu = txtNazevOkresu.Text;
            BusObject.KodORP = txtKodORP.Text;
            BusObject.NazevORP = txtNazevORP.Text;
            BusObject.KodPOU = txtKodPOU.Text;
            BusObject.NazevPOU = txtNazevPOU.Text;
            BusObject.KodSOP = txtKodSOP.Text;
            BusObject.NazevSOP = txtNazevSOP.Text;
            BusObject.KodMOP = txtKodMOP.Text;
            BusObject.NazevMOP = txtNazevMOP.Text;
            BusObject.KodMOMC = txtKodMOMC.Text;
            BusObject.NazevMOMC = txtNazevMOMC.Text;
            BusObject.KodCastiObce = txtKodCastiObce.Text;
            BusObject.NazevCastiObce = txtNazevCastiObce.Text;
            BusObject.KodRS = txtKodRS.Text;
            BusObject.NazevRS = txtNazevRS.Text;
            BusObject.KodNadOkresu = txtKodNadOkresu.Text;
            BusObject.KodStatusObce = txtKodStatusObce.Text;
        }

        #region "Prava pro pole"
        /// <summary>
        /// Pro kazde pole se nastavi identifikator, podle ktereho se urcuje pravo k poli.
        /// </summary>
		protected override void initRights()
        {
            // Each identifier is the fixed prefix plus the field name; a new control gets its own
            // entry following the same pattern.
            txtKodVztahuOsobaUcastnik.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodVztahuOsobaUcastnik";
            txtCStat_id.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_cStat_id";
            txtPravnickaOsoba.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_pravnickaOsoba";
            txtStatutarniOrgan.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_statutarniOrgan";
            txtPoradoveCislo.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_poradoveCislo";
            txtIc.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_ic";
            txtIcZahranici.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_icZahranici";
            txtObchodniJmeno.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_obchodniJmeno";
            txtDic.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_dic";
            txtRodneCislo.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_rodneCislo";
            txtDatumNarozeni.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_datumNarozeni";
            txtJmeno.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_jmeno";
            txtPrijmeni.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_prijmeni";
            txtTitulPred.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_titulPred";
            txtTitulZa.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_titulZa";
            txtDatumVzniku.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_datumVzniku";
            txtDatumZaniku.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_datumZaniku";
            txtDatumZapisu.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_datumZapisu";
            txtDatumVymazu.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_datumVymazu";
            txtPsc.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_psc";
            txtDorucovaciPosta.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_dorucovaciPosta";
            txtKodObce.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodObce";
            txtNazevObce.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevObce";
            txtUlice.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_ulice";
            txtCisloPopisne.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_cisloPopisne";
            txtCisloOrientacni.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_cisloOrientacni";
            txtCisloEvidencni.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_cisloEvidencni";
            txtEKodyUzemi_id.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_eKodyUzemi_id";
            txtEKodyPravniForma_id.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_eKodyPravniForma_id";
            txtPodil.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_podil";
            txtExportovano.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_exportovano";
            txtKodKraje.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodKraje";
            txtNazevKraje.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevKraje";
            txtKodVUSC.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodVUSC";
            txtNazevVUSC.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevVUSC";
            txtKodOkresu.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodOkresu";
            txtNazevOkresu.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevOkresu";
            txtKodORP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodORP";
            txtNazevORP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevORP";
            txtKodPOU.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodPOU";
            txtNazevPOU.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevPOU";
            txtKodSOP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodSOP";
            txtNazevSOP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevSOP";
            txtKodMOP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodMOP";
            txtNazevMOP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevMOP";
            txtKodMOMC.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodMOMC";
            txtNazevMOMC.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevMOMC";
            txtKodCastiObce.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodCastiObce";
            txtNazevCastiObce.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevCastiObce";
            txtKodRS.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodRS";
            txtNazevRS.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevRS";
            txtKodNadOkresu.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodNadOkresu";
            txtKodStatusObce.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodStatusObce";
            
        }
		#endregion

        protected override void adjustControlsMDA()
        {
            // Relationship codes come from a list specific to this record type. The legal-person
            // and statutory-organ choices share one common list, and nastavPovinostPolozek tests
            // the legal-person code by prefix.
            txtKodVztahuOsobaUcastnik.DDItems = new CYVETO.WinControls.Custom.DropDownSeznam("cDOUcastnikIdentifikaceOsob", "kodVztahuOsobaUcastnik");
            txtPravnickaOsoba.DDItems = new CYVETO.WinControls.Custom.DropDownSeznam("DropDown", "SeznamAnoNe");
            txtStatutarniOrgan.DDItems = new CYVETO.WinControls.Custom.DropDownSeznam("DropDown", "SeznamAnoNe");
        }
    }
}
