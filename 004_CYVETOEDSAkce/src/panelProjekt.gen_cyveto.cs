/*
 * Shows and edits one cProjekt record on a form, one control per record property. Values are
 * copied into the controls as strings, and read back from the same controls into the record. Each
 * control is also given a rights key string. The activity lookup (txtEKodyCinnosti_id) is narrowed
 * to rows whose eKodyKapitola_id matches the chapter key in txtKodyka_id. That filter is reapplied
 * after every data load and on every chapter key change, so the two lookups stay in step.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;
using System.ServiceModel;
using CYVETO.EDS.Ciselniky;	
using CYVETO.WinControls.Custom;	

namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Interaction logic for panelProjekt.xaml
	/// </summary>
	public partial class panelProjekt : CYVETOFormUlozAPridej<cProjekt>, IDetailForm
	{
		protected override void AddEventsToControls()
        {
			// The base registration runs first, then the chapter lookup's key-change handler is
			// attached, so picking a chapter refilters the activity list right away.
			base.AddEventsToControls();
            txtKodyka_id.AfterKeyChangeEvent += new KeyChangeEventHandler(txtKodyka_id_AfterKeyChangeEvent);
        }

		protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum poAkci)
		{
			// After the base finishes loading, the chapter key of the record now shown drives the
			// filter. Without this, the activity list would keep the previous record's filter.
			base.AfterDataDoFormu(poAkci);
			profiltrujCinnosti(txtKodyka_id.Key);
		}

		void txtKodyka_id_AfterKeyChangeEvent(object sender, string newKey)
		{
			profiltrujCinnosti(newKey);
		}

		/// <summary>
		/// Replaces the activity lookup's RowFilter with its own base filter (VratRowFilter) plus a
		/// chapter condition. For key 314 the result is "&lt;base&gt; and eKodyKapitola_id =
		/// '314'". If the lookup has no data view yet, nothing is changed.
		/// </summary>
		private void profiltrujCinnosti(string idKapitoly)
		{
			// profiltruj cinnosti dle kapitoly
			if(txtEKodyCinnosti_id.CurrentDataView != null)
			{
				if(idKapitoly != null)
				{
					// Single quotes are doubled to escape them inside a DataView filter string
					// literal. For example, O'B becomes 'O''B', so the key cannot end the literal
					// early.
					txtEKodyCinnosti_id.CurrentDataView.RowFilter = txtEKodyCinnosti_id.VratRowFilter() + " and eKodyKapitola_id = '" + idKapitoly.Replace("'", "''") + "'";
				}
				else
				{
					// With no chapter chosen, "1=0" is never true, so the activity list shows no
					// rows until a chapter is picked.
					txtEKodyCinnosti_id.CurrentDataView.RowFilter = txtEKodyCinnosti_id.VratRowFilter() + " and 1=0 ";
				}
			}
		}

		public panelProjekt(PraAgenda agenda)
			: base(agenda)
		{			
			// ReadLookups is called only after InitializeComponent has created the controls
			// declared in the XAML part of this class.
			InitializeComponent();
			this.ReadLookups(); 
		}

		#region metody zakladni

		/// <summary>
		/// The empty body means no base implementation runs for this step.
		/// </summary>
		protected override void setVisibleButtons()
		{
		}


		/// <summary>
		/// Every property is converted with ToString() and written to the control's matching
		/// property, mostly Text.
		/// </summary>
		protected override void DataDoFormu()
		{
			// data -> formular
// BEGIN : dkMetoda.Data_DataDoFormu
            txtKodyka_id.Text = BusObject.EKodyKapitola_id.ToString();
            // The chapter code set on the line above goes into txtKodyka_id.Text. The filter,
            // however, reads txtKodyka_id.Key.
            txtEKodyPrioritaProjektu_id.Text = BusObject.EKodyPrioritaProjektu_id.ToString();
            txtEKodyFunkceStatu_id.Text = BusObject.EKodyFunkceStatu_id.ToString();
            // The activity control is named Cinnosti but maps to the record property
            // EKodyCinnost_id.
            txtEKodyCinnosti_id.Text = BusObject.EKodyCinnost_id.ToString();
            txtCisloZadosti.Text = BusObject.CisloZadosti.ToString();
            txtCisloEDS.Text = BusObject.CisloEDS.ToString();
            txtStrukturalniFond.Text = BusObject.StrukturalniFond.ToString();
            // Year, indicator year and rate fields use the Hodnota property, and dates use Datum.
            // DataZFormu reads them back through the same properties.
            txtRok.Hodnota = BusObject.Rok.ToString();
            txtPriorita.Text = BusObject.Priorita.ToString();
            txtPrioritaII.Text = BusObject.PrioritaII.ToString();
            // The trankap pair is bound to txtTrankap_id (chapter) and txtTranStredisko_id (cost
            // centre), not to the main chapter and cost centre controls.
            txtTrankap_id.Text = BusObject.EKodyKapitola_id_trankap.ToString();
            txtTranStredisko_id.Text = BusObject.CStredisko_id_trankap.ToString();
            txtNazev.Text = BusObject.Nazev.ToString();
            txtUlice.Text = BusObject.Ulice.ToString();
            txtCisloEvidencni.Text = BusObject.CisloEvidencni.ToString();
            txtCisloPopisne.Text = BusObject.CisloPopisne.ToString();
            txtCisloOrientacni.Text = BusObject.CisloOrientacni.ToString();
            txtObec.Text = BusObject.Obec.ToString();
            txtDorucovaciPosta.Text = BusObject.DorucovaciPosta.ToString();
            txtEKodyUzemi_id.Text = BusObject.EKodyUzemi_id.ToString();
            txtLinie.Text = BusObject.Linie.ToString();
            txtPsc.Text = BusObject.Psc.ToString();
            txtCStat_id.Text = BusObject.CStat_id.ToString();
            txtFormaDotace.Text = BusObject.FormaDotace.ToString();
            txtDatumVypracovani.Datum = BusObject.DatumVypracovani.ToString();
            txtDatumZapisu.Datum = BusObject.DatumZapisu.ToString();
            txtVypracoval.Text = BusObject.Vypracoval.ToString();
            txtVstupNaZaklade.Text = BusObject.VstupNaZaklade.ToString();
            txtIndividualni.Text = BusObject.Individualni.ToString();
            txtEKodySKP_id.Text = BusObject.EKodySKP_id.ToString();
            txtVychoziRokIndikatoru.Hodnota = BusObject.VychoziRokIndikatoru.ToString();
            txtCilovyRokIndikatoru.Hodnota = BusObject.CilovyRokIndikatoru.ToString();
            txtCStredisko_id.Text = BusObject.CStredisko_id.ToString();
            txtCMena_id.Text = BusObject.CMena_id.ToString();
            txtKurzPrijeti.Hodnota = BusObject.KurzPrijeti.ToString();
            txtDeMinimis.Text = BusObject.DeMinimis.ToString();
            txtEKodyTypuProjektu_id.Text = BusObject.EKodyTypuProjektu_id.ToString();
// END : dkMetoda.Data_DataDoFormu
		}

		/// <summary>
		/// Mirrors DataDoFormu field for field. Each record property is assigned straight from the
		/// same control property it was filled from. If a field is added to one method, it must be
		/// added to the other too.
		/// </summary>
		protected override void DataZFormu()
		{
			// formular -> data
// BEGIN : dkMetoda.Data_DataZFormu
            BusObject.EKodyKapitola_id = txtKodyka_id.Text;
            BusObject.EKodyPrioritaProjektu_id = txtEKodyPrioritaProjektu_id.Text;
            BusObject.EKodyFunkceStatu_id = txtEKodyFunkceStatu_id.Text;
            BusObject.EKodyCinnost_id = txtEKodyCinnosti_id.Text;
            BusObject.CisloZadosti = txtCisloZadosti.Text;
            BusObject.CisloEDS = txtCisloEDS.Text;
            BusObject.StrukturalniFond = txtStrukturalniFond.Text;
            // Rok takes txtRok.Hodnota, matching how it was loaded.
            BusObject.Rok = txtRok.Hodnota;
            BusObject.Priorita = txtPriorita.Text;
            BusObject.PrioritaII = txtPrioritaII.Text;
            // The trankap properties come from their own controls, separate from EKodyKapitola_id
            // and CStredisko_id.
            BusObject.EKodyKapitola_id_trankap = txtTrankap_id.Text;
            BusObject.CStredisko_id_trankap = txtTranStredisko_id.Text;
            BusObject.Nazev = txtNazev.Text;
            BusObject.Ulice = txtUlice.Text;
            BusObject.CisloEvidencni = txtCisloEvidencni.Text;
            BusObject.CisloPopisne = txtCisloPopisne.Text;
            BusObject.CisloOrientacni = txtCisloOrientacni.Text;
            BusObject.Obec = txtObec.Text;
            BusObject.DorucovaciPosta = txtDorucovaciPosta.Text;
            BusObject.EKodyUzemi_id = txtEKodyUzemi_id.Text;
            BusObject.Linie = txtLinie.Text;
            BusObject.Psc = txtPsc.Text;
            BusObject.CStat_id = txtCStat_id.Text;
            BusObject.FormaDotace = txtFormaDotace.Text;
            // Both dates are taken from the Datum property, matching how DataDoFormu filled them.
            BusObject.DatumVypracovani = txtDatumVypracovani.Datum;
            BusObject.DatumZapisu = txtDatumZapisu.Datum;
            BusObject.Vypracoval = txtVypracoval.Text;
            BusObject.VstupNaZaklade = txtVstupNaZaklade.Text;
            BusObject.Individualni = txtIndividualni.Text;
            BusObject.EKodySKP_id = txtEKodySKP_id.Text;
            BusObject.VychoziRokIndikatoru = txtVychoziRokIndikatoru.Hodnota;
            BusObject.CilovyRokIndikatoru = txtCilovyRokIndikatoru.Hodnota;
            BusObject.CStredisko_id = txtCStredisko_id.Text;
            BusObject.CMena_id = txtCMena_id.Text;
            // KurzPrijeti is read from Hodnota, like the other numeric fields.
            BusObject.KurzPrijeti = txtKurzPrijeti.Hodnota;
            BusObject.DeMinimis = txtDeMinimis.Text;
            BusObject.EKodyTypuProjektu_id = txtEKodyTypuProjektu_id.Text;
// END : dkMetoda.Data_DataZFormu
        }

        /// <summary>
        /// Gives each control a rights key of the form isp_eProjekt_&lt;property&gt;. The part
        /// after the prefix names the record property, not the control.
        /// </summary>
        protected override void initRights()
        {

// BEGIN : dkMetoda.Rights_initRights
            txtKodyka_id.GuidProPravo = "isp_eProjekt_eKodyKapitola_id";
            txtEKodyPrioritaProjektu_id.GuidProPravo = "isp_eProjekt_eKodyPrioritaProjektu_id";
            txtEKodyFunkceStatu_id.GuidProPravo = "isp_eProjekt_eKodyFunkceStatu_id";
            // The activity control's key uses eKodyCinnost_id, the record property name.
            txtEKodyCinnosti_id.GuidProPravo = "isp_eProjekt_eKodyCinnost_id";
            txtCisloZadosti.GuidProPravo = "isp_eProjekt_cisloZadosti";
            txtCisloEDS.GuidProPravo = "isp_eProjekt_cisloEDS";
            txtStrukturalniFond.GuidProPravo = "isp_eProjekt_strukturalniFond";
            txtRok.GuidProPravo = "isp_eProjekt_rok";
            txtPriorita.GuidProPravo = "isp_eProjekt_priorita";
            txtPrioritaII.GuidProPravo = "isp_eProjekt_prioritaII";
            // The trankap controls get keys ending in _trankap, separate from the keys for the
            // main chapter and cost centre.
            txtTrankap_id.GuidProPravo = "isp_eProjekt_eKodyKapitola_id_trankap";
            txtTranStredisko_id.GuidProPravo = "isp_eProjekt_cStredisko_id_trankap";
            txtNazev.GuidProPravo = "isp_eProjekt_nazev";
            txtUlice.GuidProPravo = "isp_eProjekt_ulice";
            txtCisloEvidencni.GuidProPravo = "isp_eProjekt_cisloEvidencni";
            txtCisloPopisne.GuidProPravo = "isp_eProjekt_cisloPopisne";
            txtCisloOrientacni.GuidProPravo = "isp_eProjekt_cisloOrientacni";
            txtObec.GuidProPravo = "isp_eProjekt_obec";
            txtDorucovaciPosta.GuidProPravo = "isp_eProjekt_dorucovaciPosta";
            txtEKodyUzemi_id.GuidProPravo = "isp_eProjekt_eKodyUzemi_id";
            txtLinie.GuidProPravo = "isp_eProjekt_linie";
            txtPsc.GuidProPravo = "isp_eProjekt_psc";
            txtCStat_id.GuidProPravo = "isp_eProjekt_cStat_id";
            txtFormaDotace.GuidProPravo = "isp_eProjekt_formaDotace";
            txtDatumVypracovani.GuidProPravo = "isp_eProjekt_datumVypracovani";
            txtDatumZapisu.GuidProPravo = "isp_eProjekt_datumZapisu";
            txtVypracoval.GuidProPravo = "isp_eProjekt_vypracoval";
            txtVstupNaZaklade.GuidProPravo = "isp_eProjekt_vstupNaZaklade";
            txtIndividualni.GuidProPravo = "isp_eProjekt_individualni";
            txtEKodySKP_id.GuidProPravo = "isp_eProjekt_eKodySKP_id";
            // Both indicator year fields get their own keys, like every other control.
            txtVychoziRokIndikatoru.GuidProPravo = "isp_eProjekt_vychoziRokIndikatoru";
            txtCilovyRokIndikatoru.GuidProPravo = "isp_eProjekt_cilovyRokIndikatoru";
            txtCStredisko_id.GuidProPravo = "isp_eProjekt_cStredisko_id";
            txtCMena_id.GuidProPravo = "isp_eProjekt_cMena_id";
            txtKurzPrijeti.GuidProPravo = "isp_eProjekt_kurzPrijeti";
            txtDeMinimis.GuidProPravo = "isp_eProjekt_deMinimis";
            // The last key, for the project-type lookup.
            txtEKodyTypuProjektu_id.GuidProPravo = "isp_eProjekt_eKodyTypuProjektu_id";
// END : dkMetoda.Rights_initRights

        }

        /// <summary>
        /// Left with an empty body, so this form makes no control adjustments in this step.
        /// </summary>
        protected override void adjustControlsMDA()
        {
// BEGIN : dkMetoda.Adjusts_adjustControlsMDA
// END : dkMetoda.Adjusts_adjustControlsMDA
        }

        #endregion
    }
}
