/*
 * Shows one project participant record (cProjektUcastnik) in a panel and moves its fields between
 * the record and the panel's controls. Nacti picks the record by the id in DataVazba.eProjekt_id,
 * either loading it or creating it, and hands it to NactiMimoAgendu. DataDoFormu copies the
 * record's fields into the controls and DataZFormu copies them back, one pair per field, so both
 * lists must stay in step. initRights gives each control its own rights key, AdjustControls names
 * the SQL object and hides the cost-centre field, and adjustControlsMDA sets the heading.
 */
using System.Xaml;
using CYVETO.SpolCiselniky.EDS;
using CYVETO.SpolCiselniky.RZ;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using System.Windows;
using System.Windows.Controls;
using CYVETO.Sys.Data;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;
using CYVETO.EDS.Akce;

namespace CYVETO.EDS.Akce {
	[MDAName("EDSForm:PanelProjektUcastnikWPF")]
	public partial class PanelProjektUcastnikWPF : CYVETOFormDoZalozkyProvazany<cProjektUcastnik> 
		, IDetailForm{
		#region Konstruktory
		/// <summary>
		/// InitializeComponent runs before ReadLookups so that the control fields are already
		/// connected when any later code reads them.
		/// </summary>
		public PanelProjektUcastnikWPF(CYVETO.CYVETOFramework.PraAgenda agenda) : base(agenda) {
			InitializeComponent();
			ReadLookups();
		}
		/// <summary>
		/// Chains to the main constructor with a null agenda, so the panel can be built without an
		/// agenda and loaded through Nacti.
		/// </summary>
		public PanelProjektUcastnikWPF() : this(null) {
		}
		
		#endregion
		#region Privatni metody
		
		/// <summary>
		/// The base adjustment runs first, and then the SQL object name is set. The cost-centre
		/// picker and its label are hidden, but DataDoFormu and DataZFormu still copy
		/// CStredisko_id, so that value passes through the form without being visible.
		/// </summary>
		protected override void AdjustControls() {
						
			base.AdjustControls();
						
			SqlObjekt = "_eProjektUcastnik";
						
			this.txtCStredisko_id.Visible = false;
			this.lblCStredisko_id.Visible = false;
									
		}
		#endregion
		
		#region Chovvcc
		
		public override void Nacti() {
			try {
				// The wait cursor is switched on only outside the detail view, but the finally
				// block always switches it off.
				if (!JsemVDetailu) {
					Utils.UseWaitCursor(true);
				}
				// The timing entry is closed only on the normal path, because EndAction sits
				// inside the try block. If an exception is thrown, it propagates once the cursor
				// has been reset.
				var ActionTime = CYVETOOptimalizationLog.BeginAction(this, "Nastav", "Načítání objektu do formuláře bez agendy", CYVETOOptimalizationLog.ActionTypeEnum.FormLoad);
				cProjektUcastnik item;
				// With an empty or null id, a blank record is created without defaults. With an
				// id, the record whose ID equals that id is looked up, and the message string is
				// passed for the case where more than one record matches.
				if (!string.IsNullOrEmpty(DataVazba.eProjekt_id)) {
					item = cProjektUcastnik.GetSingleOrNull(Session.Current.ID, HL => HL.ID == this.DataVazba.eProjekt_id, null, "Urodilo se více projektů pro jedno ID");
					// If no stored record matches, for example when eProjekt_id is "P1", a new
					// record with default values and ID "P1" is used instead.
					if (item == null) {
						item = new cProjektUcastnik(Session.Current.ID);
						item.DataVychozi();
						// ID is assigned after DataVychozi, so the id from the link is the value
						// that remains.
						item.ID = DataVazba.eProjekt_id;
					}
				} else {
					item = new cProjektUcastnik(Session.Current.ID);
				}
				// Every path reaches this call with a non-null item.
				NactiMimoAgendu(item);
				CYVETOOptimalizationLog.EndAction(ActionTime, -1, false);
			} finally {
				Utils.UseWaitCursor(false);
			}
		}

		#endregion
		
		#region Pravy
		/// <summary>
		/// Left empty, so this form changes no button visibility.
		/// </summary>
		protected override void setVisibleButtons() {
		}
		#endregion

		#region Nacitani do formu
		/// <summary>
		/// prenaseni dat z busobjektu do formulare
		/// </summary>
		protected override void DataDoFormu() {			
			// A single validity control holds both bounds, the start (Od) and the end (Do).
			txtPlatnostOd.Od = BusObject.PlatnostOd;
			txtPlatnostOd.Do = BusObject.PlatnostDo;
			// ToString is called on each property, so every listed property is expected to be
			// non-null when the form is filled.
			this.txtCisloPopisne.Text = BusObject.CisloPopisne.ToString();
			this.txtStatutar.Text = BusObject.Statutar.ToString();
			this.txtKontakt.Text = BusObject.Kontakt.ToString();
			this.txtObchodniJmeno.Text = BusObject.ObchodniJmeno.ToString();
			this.txtUcet.Text = BusObject.Ucet.ToString();
			this.txtUlice.Text = BusObject.Ulice.ToString();
			// Lookup pickers take the value through Key rather than Text.
			this.txtKodBanky.Key = BusObject.KodBanky.ToString();
			this.txtCisloEvidencni.Text = BusObject.CisloEvidencni.ToString();
			this.txtCisloOrientacni.Text = BusObject.CisloOrientacni.ToString();
			this.txtPrijmeni.Text = BusObject.Prijmeni.ToString();
			this.txtIban.Text = BusObject.Iban.ToString();
			this.txtStatutarFunkce.Text = BusObject.StatutarFunkce.ToString();
			this.txtEKodyPravniForma_id.Key = BusObject.EKodyPravniForma_id.ToString();
			this.txtKontaktTelefon.Text = BusObject.KontaktTelefon.ToString();
			this.txtJmeno.Text = BusObject.Jmeno.ToString();
			this.txtPsc.Text = BusObject.Psc.ToString();
			this.txtKontaktFax.Text = BusObject.KontaktFax.ToString();
			this.txtIC.Text = BusObject.IC.ToString();
			this.txtSwift.Text = BusObject.Swift.ToString();
			this.txtStatutarTelefon.Text = BusObject.StatutarTelefon.ToString();
			this.txtObec.Text = BusObject.Obec.ToString();
			this.txtTitulPred.Text = BusObject.TitulPred.ToString();
			this.txtTitulZa.Text = BusObject.TitulZa.ToString();
			this.txtDIC.Text = BusObject.DIC.ToString();
			this.txtKontaktEmail.Text = BusObject.KontaktEmail.ToString();
			this.txtEKodyUzemi_id.Key = BusObject.EKodyUzemi_id.ToString();
			this.txtStatutarFax.Text = BusObject.StatutarFax.ToString();
			this.txtICZahranici.Text = BusObject.ICZahranici.ToString();
			this.txtDorucovaciPosta.Text = BusObject.DorucovaciPosta.ToString();
			this.txtStatutarEmail.Text = BusObject.StatutarEmail.ToString();
			// The birth-number field is filled and read through its unmasked text, so the mask
			// characters are not stored in the record.
			this.txtRodneCislo.TextBezMasky = BusObject.RodneCislo.ToString();
			this.txtEKodyKapitola_id.Key = BusObject.EKodyKapitola_id.ToString();
			// Dates are assigned directly, without converting them to text.
			this.txtDatumNarozeni.Datum = BusObject.DatumNarozeni;
			this.txtCStat_id.Key = BusObject.CStat_id.ToString();
			this.txtCStredisko_id.Key = BusObject.CStredisko_id.ToString();
					
		}
		/// <summary>
		/// prenaseni dat z formulare do busobjektu
		/// </summary>
		protected override void DataZFormu() {
			// Mirrors DataDoFormu field for field. A field that is added to one list but not the
			// other will either not be shown or not be saved.
			BusObject.PlatnostOd = txtPlatnostOd.Od;
			BusObject.PlatnostDo = txtPlatnostOd.Do;
			BusObject.CisloPopisne = this.txtCisloPopisne.Text;
			BusObject.Statutar = this.txtStatutar.Text;
			BusObject.Kontakt = this.txtKontakt.Text;
			BusObject.ObchodniJmeno = this.txtObchodniJmeno.Text;
			BusObject.Ucet = this.txtUcet.Text;
			BusObject.Ulice = this.txtUlice.Text;
			BusObject.KodBanky = this.txtKodBanky.Key;
			BusObject.CisloEvidencni = this.txtCisloEvidencni.Text;
			BusObject.CisloOrientacni = this.txtCisloOrientacni.Text;
			BusObject.Prijmeni = this.txtPrijmeni.Text;
			BusObject.Iban = this.txtIban.Text;
			BusObject.StatutarFunkce = this.txtStatutarFunkce.Text;
			BusObject.EKodyPravniForma_id = this.txtEKodyPravniForma_id.Key;
			BusObject.KontaktTelefon = this.txtKontaktTelefon.Text;
			BusObject.Jmeno = this.txtJmeno.Text;
			BusObject.Psc = this.txtPsc.Text;
			BusObject.KontaktFax = this.txtKontaktFax.Text;
			BusObject.IC = this.txtIC.Text;
			BusObject.Swift = this.txtSwift.Text;
			BusObject.StatutarTelefon = this.txtStatutarTelefon.Text;
			BusObject.Obec = this.txtObec.Text;
			BusObject.TitulPred = this.txtTitulPred.Text;
			BusObject.TitulZa = this.txtTitulZa.Text;
			BusObject.DIC = this.txtDIC.Text;
			BusObject.KontaktEmail = this.txtKontaktEmail.Text;
			BusObject.EKodyUzemi_id = this.txtEKodyUzemi_id.Key;
			BusObject.StatutarFax = this.txtStatutarFax.Text;
			BusObject.ICZahranici = this.txtICZahranici.Text;
			BusObject.DorucovaciPosta = this.txtDorucovaciPosta.Text;
			BusObject.StatutarEmail = this.txtStatutarEmail.Text;
			// The unmasked text is written back, which matches how the field was filled.
			BusObject.RodneCislo = this.txtRodneCislo.TextBezMasky;
			BusObject.EKodyKapitola_id = this.txtEKodyKapitola_id.Key;
			BusObject.DatumNarozeni = txtDatumNarozeni.Datum;
			BusObject.CStat_id = this.txtCStat_id.Key;
			BusObject.CStredisko_id = this.txtCStredisko_id.Key;
					
		}
		#endregion
		#region Klikani do formu
		
		protected override void initRights() {
			// Every control gets its own rights key string, and the validity control needs two
			// keys, one for each bound.
			txtPlatnostOd.GuidProPravoOD = "isp_eProjektUcastnik_platnostOd";
			txtPlatnostOd.GuidProPravoDO = "isp_eProjektUcastnik_platnostDo";
			this.txtCisloPopisne.GuidProPravo = "isp_eProjektUcastnik_cisloPopisne";
			this.txtStatutar.GuidProPravo = "isp_eProjektUcastnik_statutar";
			this.txtKontakt.GuidProPravo = "isp_eProjektUcastnik_kontakt";
			this.txtObchodniJmeno.GuidProPravo = "isp_eProjektUcastnik_obchodniJmeno";
			this.txtUcet.GuidProPravo = "isp_eProjektUcastnik_ucet";
			this.txtUlice.GuidProPravo = "isp_eProjektUcastnik_ulice";
			this.txtKodBanky.GuidProPravo = "isp_eProjektUcastnik_kodBanky";
			this.txtCisloEvidencni.GuidProPravo = "isp_eProjektUcastnik_cisloEvidencni";
			this.txtCisloOrientacni.GuidProPravo = "isp_eProjektUcastnik_cisloOrientacni";
			this.txtPrijmeni.GuidProPravo = "isp_eProjektUcastnik_prijmeni";
			this.txtIban.GuidProPravo = "isp_eProjektUcastnik_iban";
			this.txtStatutarFunkce.GuidProPravo = "isp_eProjektUcastnik_statutarFunkce";
			this.txtEKodyPravniForma_id.GuidProPravo = "isp_eProjektUcastnik_eKodyPravniForma_id";
			this.txtKontaktTelefon.GuidProPravo = "isp_eProjektUcastnik_kontaktTelefon";
			this.txtJmeno.GuidProPravo = "isp_eProjektUcastnik_jmeno";
			this.txtPsc.GuidProPravo = "isp_eProjektUcastnik_psc";
			this.txtKontaktFax.GuidProPravo = "isp_eProjektUcastnik_kontaktFax";
			this.txtIC.GuidProPravo = "isp_eProjektUcastnik_iC";
			this.txtSwift.GuidProPravo = "isp_eProjektUcastnik_swift";
			this.txtStatutarTelefon.GuidProPravo = "isp_eProjektUcastnik_statutarTelefon";
			this.txtObec.GuidProPravo = "isp_eProjektUcastnik_obec";
			this.txtTitulPred.GuidProPravo = "isp_eProjektUcastnik_titulPred";
			this.txtTitulZa.GuidProPravo = "isp_eProjektUcastnik_titulZa";
			this.txtDIC.GuidProPravo = "isp_eProjektUcastnik_dIC";
			this.txtKontaktEmail.GuidProPravo = "isp_eProjektUcastnik_kontaktEmail";
			this.txtEKodyUzemi_id.GuidProPravo = "isp_eProjektUcastnik_eKodyUzemi_id";
			this.txtStatutarFax.GuidProPravo = "isp_eProjektUcastnik_statutarFax";
			this.txtICZahranici.GuidProPravo = "isp_eProjektUcastnik_iCZahranici";
			this.txtDorucovaciPosta.GuidProPravo = "isp_eProjektUcastnik_dorucovaciPosta";
			this.txtStatutarEmail.GuidProPravo = "isp_eProjektUcastnik_statutarEmail";
			this.txtRodneCislo.GuidProPravo = "isp_eProjektUcastnik_rodneCislo";
			this.txtEKodyKapitola_id.GuidProPravo = "isp_eProjektUcastnik_eKodyKapitola_id";
			this.txtDatumNarozeni.GuidProPravo = "isp_eProjektUcastnik_datumNarozeni";
			this.txtCStat_id.GuidProPravo = "isp_eProjektUcastnik_cStat_id";
			this.txtCStredisko_id.GuidProPravo = "isp_eProjektUcastnik_cStredisko_id";
					
		}
		#endregion
		#region MDA management
		protected override void adjustControlsMDA() {
			// Sets the heading text shown above the form.
			NadpisNadForm = "Účastník";
		}
		#endregion
		
	}
}
