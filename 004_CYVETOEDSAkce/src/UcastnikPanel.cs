/*
 * A panel for entering and editing one project participant, who applies for a grant or expense:
 * identity, address, bank details, contact person and statutory representative. Data comes in
 * through Nacti or NactiNovy into the cProjektUcastnik held in ucastnik, is copied into the
 * controls by dataDoFormulare, and is written back by VratBusiness. Change handlers re-run rule
 * methods that switch which fields are required and enabled, for example domestic versus foreign
 * participant or bank account versus IBAN. These rules run only after FrmNaKteremLezim has been
 * set and the host form is not read-only, and the host form's ZvyrazniPovinne then redraws the
 * required markers. The nereagovatNaUdalosti flag stops the handlers from reacting while the panel
 * fills fields itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Utils;
using CYVETO.XAMLControls;

namespace CYVETO.EDS.Akce
{
	public partial class UcastnikPanel : EDSFormPanel
    {
        /// <summary>
        /// The business object shown in the panel. It is null until one of the Nacti methods or
        /// NactiNovy runs, and ResetNacteno sets it back to null.
        /// </summary>
        private cProjektUcastnik ucastnik;
        /// <summary>
        /// Set while the panel fills controls itself, in dataDoFormulare and in the copy from
        /// ciselnikUcastnik1. Handlers that check it skip their rule recalculation, and the
        /// foreign-state branch keeps existing identity numbers instead of clearing them.
        /// </summary>
        private bool nereagovatNaUdalosti;
        /// <summary>
        /// Holds the key last passed to Nacti(DBGuid) when that key was not null.
        /// </summary>
        private DBGuid businessId;
        /// <summary>
        /// The host form. Its Name decides the panel layout and the data source, and its ReadOnly
        /// flag switches the required-field rules off. It also redraws the required markers.
        /// </summary>
        private frmIsprofinUPBase frmNaKteremLezim;

        /// <summary>
        /// Write-only. The host must set it before Init and Nacti, because the rule methods and
        /// Nacti() read it.
        /// </summary>
        public frmIsprofinUPBase FrmNaKteremLezim
        {
            set { frmNaKteremLezim = value; }
        }

        /// <summary>
        /// With no participant loaded, the panel reports no change whatever the base state is.
        /// VratBusiness then returns null without touching the controls.
        /// </summary>
        public override bool Zmeneno
        {
            get
            {
                if (ucastnik == null)
                {
                    return false;
                }
                return base.Zmeneno;
            }
        }

        #region Constructors
        /// <summary>
        /// Builds the controls, then applies the labels and visibility for each application
        /// variant. Masks are set last, after InitializeComponent has created the masked boxes.
        /// </summary>
        public UcastnikPanel()
        {
            InitializeComponent();
            // Only the two listed variants rename the main group box. Every other variant keeps
            // the designer caption.
            switch (CYVETOAplication.Instance.ApplicationIdentifier)
            {
                case CYVETOAplication.ApplicationIdentifierEnum.EDSAvU:
                case CYVETOAplication.ApplicationIdentifierEnum.EDSAvTypB:
                    avGroupBox4.Text = "Účastník – žadatel výdaje";
                    break;
            }
            // Hides the cost-centre lookup and sets the representative's function as required or
            // optional, depending on the application variant.
            nastavFormDleTypu();
            frmOknoProAgendu.ZviditelniCudlikNaCiselniku(ciselnikUcastnik1);
            // If anything in this block throws, the exception is swallowed, so construction still
            // finishes. In that case the bank-code lookup may lack its state parameter or its
            // Aktual flag.
            try
            {
                if (!CYVETOAplication.Instance.BezimJakoFormular())
                {
                    // Outside form mode, the bank-code lookup receives the default state id as
                    // parameter cStat_id. In form mode the preset group box is hidden instead.
                    Hashtable ht = new Hashtable();
                    ht.Add("cStat_id", caMain.DefaultStat_ID);
                    txtKodBanky.AdditionalParms = ht;
                }
                else
                {
                    avGroupBoxPredvolba.Visible = false;
                }
                txtKodBanky.Aktual = true;
            }
            catch { }

            txtCisloEvidencni.Mask = "####";
            txtCisloOrientacni.Mask = "$$$$";
            txtCisloPopisne.Mask = "####";
        }
		#endregion

		#region methods
        /// <summary>
        /// Called by the host after FrmNaKteremLezim is set. When the host is named "frmUcastnik",
        /// it hides the cost centre and the preset chooser. On any other host it hides the chapter
        /// lookup and the validity dates, and makes the chapter optional. If FrmNaKteremLezim is
        /// null, neither branch runs.
        /// </summary>
        public override void Init(cSynchroDataFormu objDataZalozek)
        {
            ObjDataZalozek = objDataZalozek;
            if (frmNaKteremLezim != null)
            {
                if (frmNaKteremLezim.Name == "frmUcastnik")
                {
                    cisStredisko.Visible = false;
                    avGroupBoxPredvolba.Visible = false;
                }
                else
                {
                    NastavVisible(false, cisKapitola, avPlatnost);
                    NastavPovinne(false, cisKapitola);
                }
            }
            if (CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDSAvU)
            {
                // For the EDSAvU variant, the lookup's own row filter is extended so that only
                // legal-form codes 325 and 332 can be chosen.
                cisPravniForma.CurrentDataView.RowFilter = cisPravniForma.VratRowFilter() + " and ( kodPravniForma =  325 or  kodPravniForma = 332 ) ";
            }
        }
		
        /// <summary>
        /// Sets visibility and required flags that depend only on the application variant, so it
        /// runs once, from the constructor. Variants not listed keep the designer settings.
        /// </summary>
        private void nastavFormDleTypu()
        {
            switch (CYVETOAplication.Instance.ApplicationIdentifier)
            {
                case (CYVETOAplication.ApplicationIdentifierEnum.EDSProgVyzkumNeziskove):
                    NastavVisible(false, cisStredisko);
                    NastavPovinne(false, txtFunkceStatutarniZastupce);
                    break;
                case (CYVETOAplication.ApplicationIdentifierEnum.EDSMSaTJ):
                    NastavVisible(false, txtIcZahranici, cisStredisko);
                    NastavPovinne(false, txtFunkceStatutarniZastupce, txtIcZahranici);
                    break;
                case (CYVETOAplication.ApplicationIdentifierEnum.EDSAvTypA):
                case (CYVETOAplication.ApplicationIdentifierEnum.EDSAvTypB):
                    NastavVisible(false, cisStredisko);
                    NastavPovinne(true, txtFunkceStatutarniZastupce);
                    break;
            }
        }

		/// <summary>
		/// Copies every property of ucastnik into its control. The caller must have assigned
		/// ucastnik first, because it is dereferenced without a check.
		/// </summary>
		private void dataDoFormulare()
		{
            nereagovatNaUdalosti = true;
            if (frmNaKteremLezim != null && frmNaKteremLezim.Name == "frmUcastnik")
            {
                avGroupBoxPredvolba.Visible = false;
            }
			// The lookups receive values in two ways. Most get their Key, but the PSC and
			// bank-code lookups get their Display text, which matches how VratBusiness reads them
			// back.
			txtObchodniJmeno.Text = ucastnik.ObchodniJmeno.ToString();
			cisPravniForma.Key = ucastnik.EKodyPravniForma_id.ToString();
			txtIc.Text = ucastnik.IC.ToString();
			txtDic1.Text = ucastnik.DIC.ToString();
			txtIcZahranici.Text = ucastnik.ICZahranici.ToString();
			txtRodnecislo.Text = ucastnik.RodneCislo.ToString();
			txtPrijmeni.Text = ucastnik.Prijmeni.ToString();
			txtJmeno.Text = ucastnik.Jmeno.ToString();
			txtTitulPred.Text = ucastnik.TitulPred.ToString();
			txtTitulZa.Text = ucastnik.TitulZa.ToString();
			cisStredisko.Key = ucastnik.CStredisko_id.ToString();
			txtUlice.Text = ucastnik.Ulice.ToString();
			txtCisloEvidencni.Text = ucastnik.CisloEvidencni.ToString();
			txtCisloOrientacni.Text = ucastnik.CisloOrientacni.ToString();
			txtCisloPopisne.Text = ucastnik.CisloPopisne.ToString();
			ciselnikPsc.Display = ucastnik.Psc.ToString();
			txtObec.Text = ucastnik.Obec.ToString();
			cisOkres.Key = ucastnik.EKodyUzemi_id.ToString();
			txtDorucovaciPosta.Text = ucastnik.DorucovaciPosta.ToString();
			cisStat.Key = ucastnik.CStat_id.ToString();
			txtBankovniUcet.Text = ucastnik.Ucet.ToString();
			txtKodBanky.Display = ucastnik.KodBanky.ToString();
			txtIban.Text = ucastnik.Iban.ToString();
			txtSwift.Text = ucastnik.Swift.ToString();
			txtKontaktniOsoba.Text = ucastnik.Kontakt.ToString();
			txtTelefonKontaktniOsoba.Text = ucastnik.KontaktTelefon.ToString();
			// A null e-mail becomes "@", the same starting text the designer gives both e-mail
			// boxes.
			if (!ucastnik.KontaktEmail.IsNull)
			{
			    txtEmailKontaktniOsoba.Text = ucastnik.KontaktEmail.ToString();
			}
			else
			{
			    txtEmailKontaktniOsoba.Text = "@";
			}
			txtFaxKontaktniOsoba.Text = ucastnik.KontaktFax.ToString();
			txtStatutarniZastupce.Text = ucastnik.Statutar.ToString();
			txtFunkceStatutarniZastupce.Text = ucastnik.StatutarFunkce.ToString();
			txtTelefonStatutarniZastupce.Text = ucastnik.StatutarTelefon.ToString();
			txtFaxStatutarniZastupce.Text = ucastnik.StatutarFax.ToString();
			if (!ucastnik.StatutarEmail.IsNull)
			{
			    txtEmailStatutarniZastupce.Text = ucastnik.StatutarEmail.ToString();
			}
			else
			{
			    txtEmailStatutarniZastupce.Text = "@";
			}
			txtFaxStatutarniZastupce.Text = ucastnik.StatutarFax.ToString();
			avPlatnost.Od = ucastnik.PlatnostOd;
			avPlatnost.Do = ucastnik.PlatnostDo;

            cisKapitola.Key = ucastnik.EKodyKapitola_id.ToString();
            // Hooks the panel's change tracking into the controls. This happens after the fill, so
            // the loaded values are the starting state.
            NastavOnChangeUdalosti(this);
            // The flag stays set while the two rule methods run so that nastavPovinostICaRC keeps
            // the loaded identity numbers; it runs after all fields are filled, so required flags
            // reflect the loaded record, not intermediate values.
            nastavPovinostCisloPopisne();
            // Resolves which of IC and rodné číslo is required for the loaded state. Because the
            // flag is still set, a foreign record keeps its IC, rodné číslo and DIČ texts.
            nastavPovinostICaRC();
            nereagovatNaUdalosti = false;

		}

        #region Události

        /// <summary>
        /// Typing in the IC box can switch which identity number is required. While the panel is
        /// filling itself, this handler does nothing.
        /// </summary>
        private void txtIc_TextChanged(object sender, EventArgs e)
        {
            if (!nereagovatNaUdalosti)
            {
                nastavPovinostICaRC();
            }
        }

         private void txtRodnecislo_TextChanged(object sender, EventArgs e)
        {
             if (!nereagovatNaUdalosti)
             {
                 nastavPovinostICaRC();
             }
        }

        /// <summary>
        /// The two house-number handlers do not check nereagovatNaUdalosti, so they also run while
        /// data is being loaded or copied.
        /// </summary>
        private void txtCisloEvidencni_TextChanged(object sender, EventArgs e)
        {
            nastavPovinostCisloPopisne();
        }

        private void txtCisloPopisne_TextChanged(object sender, EventArgs e)
        {
            nastavPovinostCisloPopisne();
        }

        /// <summary>
        /// Chooses the required and enabled identity fields from the selected state and from which
        /// identity numbers are filled. It does nothing without a host form, or when the host is
        /// read-only. It finishes by asking the host to redraw the required markers.
        /// </summary>
        private void nastavPovinostICaRC()
        {
            if (frmNaKteremLezim != null)
            {
                if (!frmNaKteremLezim.ReadOnly)
                {
                    // A null state key counts as domestic. So a new participant with no state
                    // selected gets the domestic rules.
                    bool jetuzemi = true;
                    if (cisStat.Key != null)
                    {
                        jetuzemi = cisStat.Key == caMain.DefaultStat_ID;
                    }

                    if (jetuzemi)
                    {
                        // For a domestic participant the PSC is limited to 5 characters and the
                        // district is editable. The "999999" placeholder written by the foreign
                        // branch is cleared so that a real district must be chosen.
                        ciselnikPsc.MaxLength = 5;
                        cisOkres.Enabled = true;
                        if (cisOkres.Display == "999999")
                        {
                            cisOkres.Key = null;
                        }
                        txtIcZahranici.Povinne = false;
                        txtIcZahranici.Enabled = false;
                        txtIcZahranici.Text = "";
                        txtDic1.Enabled = true;                        
                        // An example for the domestic branch: IC "12345678" filled and rodné číslo
                        // empty. The IC branch disables rodné číslo and requires the business
                        // name. If both boxes are filled, the IC branch wins. If both are empty,
                        // both are enabled and required, and no name field is required.
                        bool icVyplnen = (txtIc.Text.Length > 0);
                        bool rcVyplnen = (txtRodnecislo.Text.Length > 0);
                        if ((!icVyplnen) && (!rcVyplnen))
                        {
                            txtIc.Povinne = true;
                            txtIc.Enabled = true;
                            txtRodnecislo.Povinne = true;
                            txtRodnecislo.Enabled = true;
                            txtObchodniJmeno.Povinne = false;
                            txtPrijmeni.Povinne = false;
                            txtJmeno.Povinne = false;
                        }
                        else if (icVyplnen)
                        {
                            txtRodnecislo.Povinne = false;
                            txtRodnecislo.Enabled = false;
                            txtObchodniJmeno.Povinne = true;
                            txtPrijmeni.Povinne = false;
                            txtJmeno.Povinne = false;
                        }
                        else if (rcVyplnen)
                        {
                            txtIc.Povinne = false;
                            txtIc.Enabled = false;
                            txtObchodniJmeno.Povinne = false;
                            txtPrijmeni.Povinne = true;
                            txtJmeno.Povinne = true;
                        }
                    }
                    else
                    {
                        // For a foreign state the PSC accepts up to 256 characters and the
                        // district is fixed to "999999" and locked. Only the foreign IC stays
                        // enabled, and the business name, surname and first name all become
                        // required.
                        ciselnikPsc.MaxLength = 256;
                        cisOkres.Display = "999999";
                        cisOkres.Enabled = false;
                        txtIcZahranici.Povinne = true;
                        txtIcZahranici.Enabled = true;
                        txtRodnecislo.Povinne = false;
                        txtRodnecislo.Enabled = false;
                        txtIc.Povinne = false;
                        txtIc.Enabled = false;
                        txtDic1.Povinne = false;
                        txtDic1.Enabled = false;
                        // The domestic identity numbers are cleared only when the user caused the
                        // change. During a load or a copy they are kept as given.
                        if (!nereagovatNaUdalosti)
                        {
                            txtRodnecislo.Text = "";
                            txtIc.Text = "";
                            txtDic1.Text = "";
                        }
                        txtObchodniJmeno.Povinne = true;
                        txtPrijmeni.Povinne = true;
                        txtJmeno.Povinne = true;
                    }
                    frmNaKteremLezim.ZvyrazniPovinne(this, true);
                }
            }
        }

        /// <summary>
        /// Adjusts which name fields are required. It acts only when a state is selected and that
        /// state differs from the default state. A null state key leaves the flags unchanged. Like
        /// the other rule methods, it needs a host form that is not read-only.
        /// </summary>
        private void nastavPovinostObchodniJmenoaPrijmeniaJmeno()
        {
            if (frmNaKteremLezim != null)
            {

                if (!frmNaKteremLezim.ReadOnly)
                {
                    bool jetuzemi = false;
                    if (cisStat.Key != null)
                    {
                        jetuzemi = cisStat.Key != caMain.DefaultStat_ID;
                    }

                    if (jetuzemi)
                    {

                        bool ojVyplnen = (txtObchodniJmeno.Text.Length > 0);
                        bool pVyplnen = (txtPrijmeni.Text.Length > 0);
                        bool jVyplnen = (txtJmeno.Text.Length > 0);
                        // An example: all three names empty, so all three are required. If the
                        // business name is filled, only it stays required. If only the surname or
                        // the first name is filled, those two are required and the business name
                        // is not.
                        if ((!ojVyplnen) && (!pVyplnen) && (!jVyplnen))
                        {
                            txtObchodniJmeno.Povinne = true;
                            txtPrijmeni.Povinne = true;
                            txtJmeno.Povinne = true;
                        }
                        else if (ojVyplnen)
                        {
                            txtObchodniJmeno.Povinne = true;
                            txtPrijmeni.Povinne = false;
                            txtJmeno.Povinne = false;
                        }
                        else if (pVyplnen || jVyplnen)
                        {
                            txtObchodniJmeno.Povinne = false;
                            txtPrijmeni.Povinne = true;
                            txtJmeno.Povinne = true;
                        }
                        frmNaKteremLezim.ZvyrazniPovinne(this, true);
                    }
                }
            }
        }

        /// <summary>
        /// Requires either the registration number (č.e.) or the descriptive number (č.p.). When
        /// both are empty, both are enabled and required. Filling one makes the other optional and
        /// locks it.
        /// </summary>
        private void nastavPovinostCisloPopisne()
        {
            bool ceVyplnen = (txtCisloEvidencni.Text.Length > 0);
            bool cpVyplnen = (txtCisloPopisne.Text.Length > 0);
            if ((!ceVyplnen) && (!cpVyplnen))
            {
                txtCisloEvidencni.Povinne = true;
                txtCisloEvidencni.Enabled = true;
                txtCisloPopisne.Povinne = true;
                txtCisloPopisne.Enabled = true;
            }
            if (ceVyplnen)
            {
                txtCisloPopisne.Povinne = false;
                txtCisloPopisne.Enabled = false;
            }
            if (cpVyplnen)
            {
                txtCisloEvidencni.Povinne = false;
                txtCisloEvidencni.Enabled = false;
            }

            frmNaKteremLezim.ZvyrazniPovinne(this, true);
        }

		#endregion Události

        /// <summary>
        /// Loads the participant with the given key through ClientLoad on the currently held
        /// object, then refills the controls. With a null key, nothing is loaded and the current
        /// ucastnik is shown again.
        /// </summary>
        public override void Nacti(DBGuid businessId)
        {
            if (!businessId.IsNull)
            {
                this.businessId = businessId;

                ucastnik =
                    (cProjektUcastnik)ucastnik.ClientLoad(businessId.ToString());
            }
            this.dataDoFormulare();
        }

		public override bool jeNacteno()
		{
			return ucastnik != null;
		}

		/// <summary>
		/// Loads only once. A second call does nothing until ResetNacteno sets ucastnik to null
		/// again.
		/// </summary>
		public override void Nacti()
		{
            if (ucastnik == null)
            {
                // On the "frmUcastnik" host, the panel always starts with a fresh participant from
                // the current session. Elsewhere the participant comes from the shared tab data.
                if (frmNaKteremLezim.Name == "frmUcastnik")
                {
                    ucastnik = new cProjektUcastnik(CYVETOFramework.Session.Current.ID);
                }
                else
                {
                    ucastnik = ObjDataZalozek.DataFormu.Nacti<cProjektUcastnik>();
                    // An empty ID means no participant is stored yet. The "Předvolba" label is
                    // then made bold, in the same font with the bold style, to draw attention to
                    // the preset chooser.
                    if (String.IsNullOrEmpty(ucastnik.ID))
                    {
                        isLabelPredvolna.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                    }
                }
                dataDoFormulare();
            }
		}

        public void ResetNacteno()
        {
            ucastnik = null;
        }

        /// <summary>
        /// Discards any loaded participant and shows an empty one created from the current session.
        /// </summary>
        public void NactiNovy()
        {
            ucastnik = new cProjektUcastnik(CYVETOFramework.Session.Current.ID);
            dataDoFormulare();
        }

		/// <summary>
		/// Prepares the held participant for saving under another project. Reset clears its state,
		/// it takes the participant ID given by the tab data, and it is attached to EProjekt_id.
		/// With nothing loaded it throws, and the message shown refers to copying the participant.
		/// </summary>
		public override void zmenitID(DBGuid EProjekt_id)
		{
			if (ucastnik == null)
			{
				throw new CYVETOFramework.Exceptions.OnlyMessageBoxException("problém s kopírováním účastníka");
			}
			else
			{
				ucastnik.Reset();
				ucastnik.ID = ObjDataZalozek.eProjektUcastnikID.ToString();
				ucastnik.EProjekt_id = EProjekt_id;
			}
		}

		/// <summary>
		/// Returns the participant built from the controls, or null when nothing has changed. Any
		/// type other than cProjektUcastnik throws.
		/// </summary>
		public override T VratBusiness<T>()
		{
			if (typeof(T) != typeof(cProjektUcastnik))
			{
				throw new Exception("Panel Účastník vrací business objekt typu cProjektucastnik");
			}

			if (!this.Zmeneno)
			{
				return (T)((Object)null);
			}

			if (ucastnik == null)
			{
                ucastnik = new cProjektUcastnik(CYVETOFramework.Session.Current.ID);
			}
			ucastnik.ObchodniJmeno = this.txtObchodniJmeno.Text;
			ucastnik.EKodyPravniForma_id = cisPravniForma.Key;
            // IC is stored left-padded with zeros to 8 characters, so "123" becomes "00000123". An
            // empty box stores null rather than an empty string.
            if (!String.IsNullOrEmpty(txtIc.Text))
            {
                ucastnik.IC = txtIc.Text.PadLeft(8, '0');
            }
            else
            {
                ucastnik.IC = null;
            }
			ucastnik.DIC = txtDic1.Text;
			ucastnik.ICZahranici = txtIcZahranici.Text;
			ucastnik.RodneCislo = this.txtRodnecislo.Text;
			ucastnik.Prijmeni = this.txtPrijmeni.Text;
			ucastnik.Jmeno = this.txtJmeno.Text;
			ucastnik.TitulPred = this.txtTitulPred.Text;
			ucastnik.TitulZa = this.txtTitulZa.Text;
			ucastnik.CStredisko_id = cisStredisko.Key;
			ucastnik.Ulice = this.txtUlice.Text;
			ucastnik.CisloEvidencni = this.txtCisloEvidencni.Text;
			ucastnik.CisloOrientacni = this.txtCisloOrientacni.Text;
			ucastnik.CisloPopisne = this.txtCisloPopisne.Text;
			// PSC and bank code are read from the lookup's Display text, not its Key, matching
			// dataDoFormulare.
			ucastnik.Psc = ciselnikPsc.Display;
			ucastnik.Obec = this.txtObec.Text;
			ucastnik.EKodyUzemi_id = cisOkres.Key;
			ucastnik.DorucovaciPosta = this.txtDorucovaciPosta.Text;
			ucastnik.CStat_id = cisStat.Key;
			ucastnik.Ucet = this.txtBankovniUcet.Text;
			ucastnik.KodBanky = this.txtKodBanky.Display;
			ucastnik.Iban = this.txtIban.Text;
			ucastnik.Swift = this.txtSwift.Text;
			ucastnik.Kontakt = this.txtKontaktniOsoba.Text;
			ucastnik.KontaktTelefon = this.txtTelefonKontaktniOsoba.Text;
			ucastnik.KontaktEmail = this.txtEmailKontaktniOsoba.Text;
			ucastnik.KontaktFax = this.txtFaxKontaktniOsoba.Text;
			ucastnik.Statutar = this.txtStatutarniZastupce.Text;
			ucastnik.StatutarFunkce = this.txtFunkceStatutarniZastupce.Text;
			ucastnik.StatutarTelefon = this.txtTelefonStatutarniZastupce.Text;
			ucastnik.StatutarEmail = this.txtEmailStatutarniZastupce.Text;
			ucastnik.StatutarFax = this.txtFaxStatutarniZastupce.Text;
			ucastnik.PlatnostOd = avPlatnost.Od;
			ucastnik.PlatnostDo = avPlatnost.Do;
            ucastnik.EKodyKapitola_id = cisKapitola.Key;

            return ucastnik as T;
		}

        /// <summary>
        /// Records in the shared tab data whether the chosen legal form belongs to the group marked
        /// by the "seskupeni" column being "1". Clearing the lookup resets that flag to false.
        /// </summary>
        private void cisPravniForma_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (this.ObjDataZalozek != null)
            {
                if (newKey != null)
                {
                    this.ObjDataZalozek.IsPravniForma_usc = this.cisPravniForma.CurrentDataRow["seskupeni"].ToString() == "1";
                }
                else
                {
                    this.ObjDataZalozek.IsPravniForma_usc = false;
                }
                // The warning and the request to recheck the balance happen only when the user
                // made the change: the lookup is not being read, no fill is in progress, a
                // financial balance already exists, and the application is not running as a form.
                if (!this.ReadingLookUp && !nereagovatNaUdalosti && this.ObjDataZalozek.IsVyplnenaBilance() && !CYVETOAplication.Instance.BezimJakoFormular())
                {
                    this.ObjDataZalozek.ZkontrolujBilanci = true;
                    AvMessageBox.Show("Byla změněna právní forma. Je třeba zkontrolovat účelový znak na záložce Finanční bilance.", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
 
            }
        }

        /// <summary>
        /// Runs the base validation first, and each later check runs only while everything before
        /// it has passed.
        /// </summary>
        public override bool ValidujHodnoty()
        {
            bool vysledek = base.ValidujHodnoty();

            if (vysledek)
            {
                // A foreign participant with a foreign IC but no business name, surname or first
                // name is rejected with a message.
                if ((txtIcZahranici.Text.Length > 0) && (txtObchodniJmeno.Text == "") && (txtPrijmeni.Text == "") && (txtJmeno.Text == ""))
                {
                    AvMessageBox.Show("Musí být alespoň vyplněna z položek \"Obchodní jméno\" nebo \"Příjmení\" s položkou \"Jméno\".");
                    vysledek = false;
                }
            }
            if (vysledek)
            {
                // The final result comes from ClientFunction's check of the account number against
                // the IBAN.
                vysledek = ClientFunction.KontrolaBankovniUcet_IBAN(this.txtBankovniUcet.Text, this.txtIban.Text);
            }

            return vysledek;
        }

        /// <summary>
        /// Changing the state re-runs the domestic/foreign rules, which can lock or clear the
        /// identity numbers and the district.
        /// </summary>
        private void cisStat_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (!nereagovatNaUdalosti)
            {
                nastavPovinostICaRC();
            }
        }

        private void txtSwift_TextChanged(object sender, EventArgs e)
        {
            nastavBankovniSpojeni();
        }

        private void txtIcZahranici_TextChanged(object sender, EventArgs e)
        {
            if (!nereagovatNaUdalosti)
            {
                nastavPovinostICaRC();
            }
        }

        private void txtBankovniUcet_TextChanged(object sender, EventArgs e)
        {
            nastavBankovniSpojeni();
        }

        private void txtIban_TextChanged(object sender, EventArgs e)
        {
            nastavBankovniSpojeni();
        }

        private void txtKodBanky_AfterKeyChangeEvent(object sender, string newKey)
        {
            nastavBankovniSpojeni();
        }

        /// <summary>
        /// Makes the domestic account (number plus bank code) and the international pair (IBAN plus
        /// SWIFT) exclude each other. It needs a host form that is not read-only.
        /// </summary>
        private void nastavBankovniSpojeni()
        {
            if (frmNaKteremLezim != null)
            {
                if (!frmNaKteremLezim.ReadOnly)
                {
                    bool ucetExistuje = (txtBankovniUcet.Text.Length > 0);
                    bool bankaExistuje = (txtKodBanky.Key != null);
                    bool swiftExistuje = (txtSwift.Text.Length > 0);
                    bool ibanExistuje = (txtIban.Text.Length > 0);
                    // With everything empty, all four fields are enabled and optional.
                    if ((!ucetExistuje) && (!bankaExistuje) && (!swiftExistuje) && (!ibanExistuje))
                    {
                        txtBankovniUcet.Povinne = false;
                        txtBankovniUcet.Enabled = true;
                        txtKodBanky.Povinne = false;
                        txtKodBanky.Enabled = true;
                        txtSwift.Povinne = false;
                        txtSwift.Enabled = true;
                        txtIban.Povinne = false;
                        txtIban.Enabled = true;
                    }
                    else if (ucetExistuje || bankaExistuje)
                    {
                        txtIban.Enabled = false;
                        txtSwift.Enabled = false;
                        if (bankaExistuje)
                        {
                            txtBankovniUcet.Povinne = true;
                        }
                        if (ucetExistuje)
                        {
                            txtKodBanky.Povinne = true;
                        }
                    }
                    else if (swiftExistuje || ibanExistuje)
                    {
                        txtBankovniUcet.Enabled = false;
                        txtKodBanky.Enabled = false;

                        if (swiftExistuje)
                        {
                            txtIban.Povinne = true;
                        }
                        if (ibanExistuje)
                        {
                            txtSwift.Povinne = true;
                        }
                    }
                    frmNaKteremLezim.ZvyrazniPovinne(this, true);
                }
            }
        }

        /// <summary>
        /// Choosing a PSC row fills the municipality from that row's "obec" column. This happens
        /// only on an editable host and only when a row is selected.
        /// </summary>
        private void ciselnikPsc_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (frmNaKteremLezim != null)
            {
                if (!frmNaKteremLezim.ReadOnly)
                {
                    if (ciselnikPsc.CurrentDataRow != null)
                    {
                        txtObec.Text = ciselnikPsc.CurrentDataRow["obec"].ToString();
                    }
                }
            }
        }

        private void txtObchodniJmeno_TextChanged(object sender, EventArgs e)
        {
            nastavPovinostObchodniJmenoaPrijmeniaJmeno();
        }

        private void txtPrijmeni_TextChanged(object sender, EventArgs e)
        {
            nastavPovinostObchodniJmenoaPrijmeniaJmeno();
        }

        private void txtJmeno_TextChanged(object sender, EventArgs e)
        {
            nastavPovinostObchodniJmenoaPrijmeniaJmeno();
        }

        private void avGroupBox6_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies a stored participant, chosen in the preset lookup, into the form. If a business
        /// name is already filled, the user is asked before anything is overwritten.
        /// </summary>
        private void ciselnikUcastnik1_AfterKeyChangeEvent(object sender, string newKey)
        {
            bool jdeZekopirovat = true;
            DataRow dr = ciselnikUcastnik1.CurrentDataRow;
            if (dr != null)
            {
                if (!String.IsNullOrEmpty(txtObchodniJmeno.Text))
                {
                    if (AvMessageBox.Show("Opravdu přepsat data ?", "Změna účastníka", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        jdeZekopirovat = false;
                    }
                }
            }
            if (jdeZekopirovat && dr != null)
            {
                // IC and rodné číslo are set before the flag is raised, so their TextChanged
                // handlers still run the identity rules against the copied values.
                txtIc.Text = dr["IC"].ToString();
                txtRodnecislo.Text = dr["RodneCislo"].ToString();
                nereagovatNaUdalosti = true;
                try
                {
                    txtObchodniJmeno.Text = dr["ObchodniJmeno"].ToString();
                    cisPravniForma.Key = dr["EKodyPravniForma_ID"].ToString();
                    // In the application variant that Init filters, only legal forms 332 and 325
                    // are kept from the copied applicant; any other is cleared, matching that filter.
                    if (CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.EDSAvU
                        && !cisPravniForma.Display.Equals("332") && !cisPravniForma.Display.Equals("325"))
                    {
                        cisPravniForma.Key = null;
                    }
                    txtDic1.Text = dr["DIC"].ToString();
                    txtIcZahranici.Text = dr["ICZahranici"].ToString();
                    txtPrijmeni.Text = dr["Prijmeni"].ToString();
                    txtJmeno.Text = dr["Jmeno"].ToString();
                    txtTitulPred.Text = dr["TitulPred"].ToString();
                    txtTitulZa.Text = dr["TitulZa"].ToString();
                    cisStredisko.Key = dr["CStredisko_ID"].ToString();
                    txtUlice.Text = dr["Ulice"].ToString();
                    txtCisloEvidencni.Text = dr["CisloEvidencni"].ToString();
                    txtCisloOrientacni.Text = dr["CisloOrientacni"].ToString();
                    txtCisloPopisne.Text = dr["CisloPopisne"].ToString();
                    ciselnikPsc.Display = dr["Psc"].ToString();
                    txtObec.Text = dr["Obec"].ToString();
                    cisOkres.Key = dr["EKodyUzemi_ID"].ToString();
                    txtDorucovaciPosta.Text = dr["DorucovaciPosta"].ToString();
                    cisStat.Key = dr["CStat_id"].ToString();
                    txtBankovniUcet.Text = dr["Ucet"].ToString();
                    txtKodBanky.Display = dr["KodBanky"].ToString();
                    txtIban.Text = dr["Iban"].ToString();
                    txtSwift.Text = dr["Swift"].ToString();
                    txtKontaktniOsoba.Text = dr["Kontakt"].ToString();
                    txtTelefonKontaktniOsoba.Text = dr["KontaktTelefon"].ToString();
                    // The e-mail boxes are overwritten only when the source value is not DBNull.
                    // Otherwise the current text stays.
                    if (dr["KontaktEmail"] != System.DBNull.Value)
                    {
                        txtEmailKontaktniOsoba.Text = dr["KontaktEmail"].ToString();
                    }
                    txtFaxKontaktniOsoba.Text = dr["KontaktFax"].ToString();
                    txtStatutarniZastupce.Text = dr["Statutar"].ToString();
                    txtFunkceStatutarniZastupce.Text = dr["StatutarFunkce"].ToString();
                    txtTelefonStatutarniZastupce.Text = dr["StatutarTelefon"].ToString();
                    txtFaxStatutarniZastupce.Text = dr["StatutarFax"].ToString();
                    if (dr["StatutarEmail"] != System.DBNull.Value)
                    {
                        txtEmailStatutarniZastupce.Text = dr["StatutarEmail"].ToString();
                    }
                    cisKapitola.Key = dr["eKodyKapitola_id"].ToString();
                    // Re-runs the identity rules once all values are in. Because the flag is still
                    // set, the foreign branch keeps the copied identity numbers. The finally block
                    // lowers the flag even if a column read throws.
                    nastavPovinostICaRC();
                }
                finally
                {
                    nereagovatNaUdalosti = false;
                }
            }

        }

        /// <summary>
        /// Each time the preset lookup gains focus, its rows are limited to participants from the
        /// tab data's chapter, or to the lookup's base filter when no chapter is set. Single quotes
        /// in the chapter id are doubled so that the value stays inside the quoted literal.
        /// </summary>
        private void ciselnikUcastnik1_Enter(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ObjDataZalozek.Kapitola_id))
            {
                ciselnikUcastnik1.CurrentDataView.RowFilter = ciselnikUcastnik1.VratRowFilter();
            }
            else
            {
                ciselnikUcastnik1.CurrentDataView.RowFilter = ciselnikUcastnik1.VratRowFilter() + " and eKodykapitola_id = '" + ObjDataZalozek.Kapitola_id.Replace("'", "''") + "'";
            }
        }

        /// <summary>
        /// Naplni tabulku MainReportData pro pouziti v zobrazovaci aplikaci
        /// </summary>
        /// <param name="dr">Novy radek, ktery ma byt do tabulky pridan</param>
        public void NaplnReportTable(DataRow dr)
        {
            //jmeno ucastnika
            string hodnota = "";
            // The participant name is the business name if there is one, otherwise the surname and
            // first name joined by a space. With only a first name "J", the result is " J".
            if (txtObchodniJmeno.Text.Length > 0)
            {
                hodnota = this.txtObchodniJmeno.Text;
            }
            else
            {
                if (txtPrijmeni.Text.Length > 0)
                {
                    hodnota = txtPrijmeni.Text;
                }
                if (txtJmeno.Text.Length > 0)
                {
                    hodnota = hodnota + " " + txtJmeno.Text;
                }
            }
            dr["ucastnik"] = hodnota;
            //adresa ucastnika
            hodnota = "";

            // An example address: street "Main", č.p. "12", č.o. "3a", PSC "11000", municipality
            // "Town". These give "Main 12/3a 11000 Town". A delivery post office is appended after
            // " Pošta ".
            if (txtUlice.Text.Length > 0)
            {
                hodnota = txtUlice.Text.Trim();
            }
            if (txtCisloEvidencni.Text.Length > 0)
            {
                hodnota = hodnota + " " + txtCisloEvidencni.Text;
            }
            if (txtCisloPopisne.Text.Length > 0)
            {
                hodnota = hodnota + " " + txtCisloPopisne.Text;
            }
            if (txtCisloOrientacni.Text.Length > 0)
            {
                hodnota = hodnota + "/" + txtCisloOrientacni.Text;
            }
            if (ciselnikPsc.Display.Length > 0)
            {
                hodnota = hodnota + " " + ciselnikPsc.Display;
            }
            if (txtObec.Text.Length > 0)
            {
                hodnota = hodnota + " " + txtObec.Text;
            }
            if (txtDorucovaciPosta.Text.Length > 0)
            {
                hodnota = hodnota + " Pošta " + txtDorucovaciPosta.Text;
            }
            dr["adresaUcastnika"] = hodnota;
            dr["kodPravniForma"] = cisPravniForma.Display;
            dr["popisPravniForma"] = cisPravniForma.DisplayDetail;
            dr["kodUzemiUcastnika"] = cisOkres.Display;
            dr["nazevUzemiUcastnika"] = cisOkres.DisplayDetail;
            dr["kodStatuUcastnika"] = cisStat.Display;
            dr["statUcastnika"] = cisStat.DisplayDetail;
            hodnota = "";
            // IC, rodné číslo and foreign IC are joined without separators. Normally the rules
            // leave only one of them filled.
            if (txtIc.Text.Length > 0)
            {
                hodnota = hodnota + txtIc.Text;
            }
            if (txtRodnecislo.Text.Length > 0)
            {
                hodnota = hodnota + txtRodnecislo.Text;
            }
            if (txtIcZahranici.Text.Length > 0)
            {
                hodnota = hodnota + txtIcZahranici.Text;
            }
            dr["IC_RC_CZU"] = hodnota;
            dr["DIC"] = txtDic1.Text;
            dr["ucet"] = txtBankovniUcet.Text;
            dr["kodBanky"] = txtKodBanky.Display;
            dr["IBAN"] = txtIban.Text;
            dr["SWIFT"] = txtSwift.Text;
            dr["kontaktOsoba"] = txtKontaktniOsoba.Text;
            dr["kontaktTelefon"] = txtTelefonKontaktniOsoba.Text;
            dr["kontaktFax"] = txtFaxKontaktniOsoba.Text;
            dr["kontaktEmail"] = txtEmailKontaktniOsoba.Text;
            dr["statutarEmail"] = txtEmailStatutarniZastupce.Text;
            dr["statutarFunkce"] = txtFunkceStatutarniZastupce.Text;
            dr["statutarTelefon"] = txtTelefonStatutarniZastupce.Text;
            dr["statutar"] = this.txtStatutarniZastupce.Text;
        }

        #endregion methods

        /// <summary>
        /// Locks the whole participant identity group and hides the validity dates. The host then
        /// redraws the required markers of the statutory-representative group only.
        /// </summary>
        public void RD_Enable()
        {
            avGroupBox4.Enabled = false;
            avPlatnost.Visible = false;
            ObjDataZalozek.FrmNaKteremLezim.ZvyrazniPovinne(avGroupBox5, true);
        }

        /// <summary>
        /// Copies the current control values into the given identification object. Lookups
        /// contribute their Display text, and for district and legal form also their DisplayDetail.
        /// </summary>
        public void RD_NactiObject(ref cRidiciDokumentaceIdentifikace _cRidiciDokumentaceIdentifikace)
        {
            // The combined name is the business name followed by surname and first name, with
            // trailing spaces trimmed. Business name "X" with no personal names gives "X". No
            // business name, surname "S" and first name "F" gives "S F".
            _cRidiciDokumentaceIdentifikace.UcastnikNazev = this.txtObchodniJmeno.Text + (this.txtPrijmeni.Text + " " + this.txtJmeno.Text).TrimEnd();
            _cRidiciDokumentaceIdentifikace.UcastnikObchodniJmeno = this.txtObchodniJmeno.Text;

            _cRidiciDokumentaceIdentifikace.UcastnikJmeno = this.txtJmeno.Text;
            _cRidiciDokumentaceIdentifikace.UcastnikPrijmeni = this.txtPrijmeni.Text;

            _cRidiciDokumentaceIdentifikace.UcastnikTitulPred = this.txtTitulPred.Text;
            _cRidiciDokumentaceIdentifikace.UcastnikTitulZa = this.txtTitulZa.Text;

            _cRidiciDokumentaceIdentifikace.UcastnikStat = this.cisStat.Display;

            _cRidiciDokumentaceIdentifikace.UcastnikUlice = this.txtUlice.Text;
            _cRidiciDokumentaceIdentifikace.UcastnikCisPopis = this.txtCisloPopisne.Text;
            _cRidiciDokumentaceIdentifikace.UcastnikCisEvid = this.txtCisloEvidencni.Text;
            _cRidiciDokumentaceIdentifikace.UcastnikCisOri = this.txtCisloOrientacni.Text;

            _cRidiciDokumentaceIdentifikace.UcastnikPSC = this.ciselnikPsc.Display;
            _cRidiciDokumentaceIdentifikace.UcastnikObec = this.txtObec.Text;
            _cRidiciDokumentaceIdentifikace.UcastnikDorucPosta = this.txtDorucovaciPosta.Text;
           
            _cRidiciDokumentaceIdentifikace.UcastnikOkresLAU = this.cisOkres.Display;
            _cRidiciDokumentaceIdentifikace.UcastnikOkresLAUNazev = this.cisOkres.DisplayDetail;

            _cRidiciDokumentaceIdentifikace.Ic = this.txtIc.Text;
            _cRidiciDokumentaceIdentifikace.IcZahranici = this.txtIcZahranici.Text;
            _cRidiciDokumentaceIdentifikace.Dic = this.txtDic1.Text;
            _cRidiciDokumentaceIdentifikace.Rc = this.txtRodnecislo.Text;
            _cRidiciDokumentaceIdentifikace.PravniForma = this.cisPravniForma.Display;

            _cRidiciDokumentaceIdentifikace.CisloUctu = this.txtBankovniUcet.Text;
            _cRidiciDokumentaceIdentifikace.KodBanky = this.txtKodBanky.Display;
            _cRidiciDokumentaceIdentifikace.Iban = this.txtIban.Text;
            _cRidiciDokumentaceIdentifikace.Swift = this.txtSwift.Text;
            _cRidiciDokumentaceIdentifikace.Kontakt = this.txtKontaktniOsoba.Text;
            _cRidiciDokumentaceIdentifikace.KontaktTel = this.txtTelefonKontaktniOsoba.Text;
            _cRidiciDokumentaceIdentifikace.KontaktFax = this.txtFaxKontaktniOsoba.Text;
            _cRidiciDokumentaceIdentifikace.KontaktEmail = this.txtEmailKontaktniOsoba.Text;
            _cRidiciDokumentaceIdentifikace.Statutar = this.txtStatutarniZastupce.Text;
            _cRidiciDokumentaceIdentifikace.StatutarTel = this.txtTelefonStatutarniZastupce.Text;
            _cRidiciDokumentaceIdentifikace.StatutarFax = this.txtFaxStatutarniZastupce.Text;
            _cRidiciDokumentaceIdentifikace.StatutarEmail = this.txtEmailStatutarniZastupce.Text;
            _cRidiciDokumentaceIdentifikace.StatutarFunkce = this.txtFunkceStatutarniZastupce.Text;
            _cRidiciDokumentaceIdentifikace.Kapitola = this.cisKapitola.Display;

        }

        /// <summary>
        /// The reverse of RD_NactiObject. Plain text fields take the value's ToString. Lookups are
        /// set through Display with the text trimmed, and only when the value is not null, so a
        /// null leaves the lookup as it was.
        /// </summary>
        public void RD_NactiForm(cRidiciDokumentaceIdentifikace _cRidiciDokumentaceIdentifikace)
        {
            this.txtObchodniJmeno.Text = _cRidiciDokumentaceIdentifikace.UcastnikObchodniJmeno.ToString();

            this.txtJmeno.Text = _cRidiciDokumentaceIdentifikace.UcastnikJmeno.ToString();
            this.txtPrijmeni.Text = _cRidiciDokumentaceIdentifikace.UcastnikPrijmeni.ToString();

            this.txtTitulPred.Text = _cRidiciDokumentaceIdentifikace.UcastnikTitulPred.ToString();
            this.txtTitulZa.Text = _cRidiciDokumentaceIdentifikace.UcastnikTitulZa.ToString();

             if (!_cRidiciDokumentaceIdentifikace.UcastnikStat.IsNull)
                this.cisStat.Display = _cRidiciDokumentaceIdentifikace.UcastnikStat.ToString().Trim();
            
                this.txtUlice.Text = _cRidiciDokumentaceIdentifikace.UcastnikUlice.ToString();
                this.txtCisloPopisne.Text = _cRidiciDokumentaceIdentifikace.UcastnikCisPopis.ToString();
                this.txtCisloEvidencni.Text = _cRidiciDokumentaceIdentifikace.UcastnikCisEvid.ToString();
                this.txtCisloOrientacni.Text = _cRidiciDokumentaceIdentifikace.UcastnikCisOri.ToString();


                if (!_cRidiciDokumentaceIdentifikace.UcastnikPSC.IsNull)
                    this.ciselnikPsc.Display = _cRidiciDokumentaceIdentifikace.UcastnikPSC.ToString().Trim();
                
                this.txtObec.Text = _cRidiciDokumentaceIdentifikace.UcastnikObec.ToString();
                this.txtDorucovaciPosta.Text = _cRidiciDokumentaceIdentifikace.UcastnikDorucPosta.ToString();

                if (!_cRidiciDokumentaceIdentifikace.UcastnikOkresLAU.IsNull)
                    this.cisOkres.Display = _cRidiciDokumentaceIdentifikace.UcastnikOkresLAU.ToString().Trim();

                this.txtIc.Text = _cRidiciDokumentaceIdentifikace.Ic.ToString();
                this.txtIcZahranici.Text = _cRidiciDokumentaceIdentifikace.IcZahranici.ToString();
                this.txtDic1.Text = _cRidiciDokumentaceIdentifikace.Dic.ToString();
                this.txtRodnecislo.Text = _cRidiciDokumentaceIdentifikace.Rc.ToString();

                if (!_cRidiciDokumentaceIdentifikace.PravniForma.IsNull)
                    this.cisPravniForma.Display = _cRidiciDokumentaceIdentifikace.PravniForma.ToString().Trim();

                this.txtBankovniUcet.Text = _cRidiciDokumentaceIdentifikace.CisloUctu.ToString();

                if (!_cRidiciDokumentaceIdentifikace.KodBanky.IsNull)
                    this.txtKodBanky.Display = _cRidiciDokumentaceIdentifikace.KodBanky.ToString().Trim();
                
                this.txtIban.Text = _cRidiciDokumentaceIdentifikace.Iban.ToString();
                this.txtSwift.Text = _cRidiciDokumentaceIdentifikace.Swift.ToString();
                this.txtKontaktniOsoba.Text = _cRidiciDokumentaceIdentifikace.Kontakt.ToString();
                this.txtTelefonKontaktniOsoba.Text = _cRidiciDokumentaceIdentifikace.KontaktTel.ToString();
                this.txtFaxKontaktniOsoba.Text = _cRidiciDokumentaceIdentifikace.KontaktFax.ToString();
                this.txtEmailKontaktniOsoba.Text = _cRidiciDokumentaceIdentifikace.KontaktEmail.ToString();
                this.txtStatutarniZastupce.Text = _cRidiciDokumentaceIdentifikace.Statutar.ToString();
                this.txtTelefonStatutarniZastupce.Text = _cRidiciDokumentaceIdentifikace.StatutarTel.ToString();
                this.txtFaxStatutarniZastupce.Text = _cRidiciDokumentaceIdentifikace.StatutarFax.ToString();
                this.txtEmailStatutarniZastupce.Text = _cRidiciDokumentaceIdentifikace.StatutarEmail.ToString();
                this.txtFunkceStatutarniZastupce.Text = _cRidiciDokumentaceIdentifikace.StatutarFunkce.ToString();

                if (!_cRidiciDokumentaceIdentifikace.Kapitola.IsNull)
                this.cisKapitola.Display = _cRidiciDokumentaceIdentifikace.Kapitola.ToString();

        }

        /// <summary>
        /// The code of the selected legal form, as shown in the lookup.
        /// </summary>
        public string PravniForma
        {
            get
            {
                return cisPravniForma.Display;
            }
        }

        /// <summary>
        /// Marks the panel as changed, so VratBusiness will build and return the participant.
        /// </summary>
        public override void Reset()
        {
            NastavZmeneno(true);
        }

        /// <summary>
        /// Checks the street when focus leaves it, unless the active control is named "btnZrus". In
        /// that case leaving the box is not checked.
        /// </summary>
        private void txtUlice_Leave(object sender, EventArgs e)
        {
            if (ActiveControl != null && ActiveControl.Name.Equals("btnZrus"))
                return;

            
                if (!string.IsNullOrEmpty(this.txtUlice.Text.Trim()))
                {
                    // A street with some non-blank text but fewer than 2 characters shows an error
                    // and puts focus back in the box.
                    if (this.txtUlice.Text.Length < 2)
                    {
                        AvMessageBox.Show("Neúplně vyplněná položka Ulice.\n\rMusí obsahovat minimálně dva znaky.", "Zadání položky Ulice", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtUlice.CYVETOFocus();
                    }
                }
                else 
                {
                    // Text made only of whitespace is replaced by an empty string.
                    this.txtUlice.Text = String.Empty;
                }
            
        }
    }
}
