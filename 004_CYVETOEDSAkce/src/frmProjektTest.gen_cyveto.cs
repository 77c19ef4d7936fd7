using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;
using System.Windows;
using System.Windows.Controls;
using CYVETO.SpolCiselniky.EDS;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.BasicForms;
using System.Windows.Interop;
using System.Windows.Controls.Primitives;
using CYVETO.SpolCiselniky.GC;
using CYVETO.EDS.Ciselniky;
namespace CYVETO.EDS.Akce
{
	public partial class frmProjektTest : CYVETOFormUlozAPridej<cProjekt>, IDetailForm
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="agenda">Agenda svázaná s formulářem</param>
        public frmProjektTest(PraAgenda agenda) : base(agenda)
        {
            // InitializeComponent must run before ReadLookups, because ReadLookups fills the
            // comboboxes on controls that only exist once the XAML has been loaded.
            this.InitializeComponent();

            // Vložení dat do comboboxů na controlech
            this.ReadLookups();
        }     
        #region Nastavení dat
    
        /// <summary>
        /// This override is empty, so the form makes no button visibility changes of its own.
        /// </summary>
        protected override void setVisibleButtons() 
            {
            }
    
        /// <summary>
		/// Metoda, která se volá pro zobrazení dat do formuláře
		/// </summary>
		protected override void DataDoFormu()
		{
					        this.txtEKodyKapitola_id.Key = BusObject.EKodyKapitola_id.ToString();                    this.txtEKodyPrioritaProjektu_id.Key = BusObject.EKodyPrioritaProjektu_id.ToString();                    this.txtEKodyFunkceStatu_id.Key = BusObject.EKodyFunkceStatu_id.ToString();                    this.txtEKodyCinnost_id.Key = BusObject.EKodyCinnost_id.ToString();			this.txtStrukturalniFond.Text = this.BusObject.StrukturalniFond.ToString();			this.txtRok.Hodnota = this.BusObject.Rok.ToString();			this.txtCisloEvidencni.Text = this.BusObject.CisloEvidencni.ToString();			this.txtCisloPopisne.Text = this.BusObject.CisloPopisne.ToString();			this.txtCisloOrientacni.Text = this.BusObject.CisloOrientacni.ToString();			this.txtObec.Text = this.BusObject.Obec.ToString();			this.txtDorucovaciPosta.Text = this.BusObject.DorucovaciPosta.ToString();                    this.txtEKodyUzemi_id.Key = BusObject.EKodyUzemi_id.ToString();			this.txtLinie.Text = this.BusObject.Linie.ToString();                    this.txtPsc.Key = BusObject.Psc.ToString();                    this.txtCStat_id.Key = BusObject.CStat_id.ToString();            this.txtFormaDotace.Kod = this.BusObject.FormaDotace.ToString();			this.txtDatumVypracovani.Datum = BusObject.DatumVypracovani.ToString();			this.txtDatumZapisu.Datum = BusObject.DatumZapisu.ToString();			this.txtVypracoval.Text = this.BusObject.Vypracoval.ToString();			this.txtVstupNaZaklade.Text = this.BusObject.VstupNaZaklade.ToString();			this.txtIndividualni.Text = this.BusObject.Individualni.ToString();			this.txtEKodySKP_id.Text = this.BusObject.EKodySKP_id.ToString();                    this.txtCMena_id.Key = BusObject.CMena_id.ToString();
					}

        /// <summary>
		/// Metoda, která se volá pro načtení dat z formuláře
		/// </summary>
		protected override void DataZFormu()
		{
					        // This method mirrors DataDoFormu field for field: each control is
					        // read through the same property it was filled through (Key for
					        // lookups, Kod for the form of subsidy, Hodnota for the year, Datum
					        // for dates, Text for plain text boxes). If a field is added to,
					        // removed from or renamed in one of DataDoFormu, DataZFormu and
					        // initRights, the other two need the same change, or the value will
					        // not be shown, saved or protected by its right. txtEKodyKapitola_id
					        // (an AvCiselnik) and txtFormaDotace (a DropDownComboBox) are
					        // WinForms controls inside an AbsWindowsFormsHost, unlike the other
					        // lookups, which are CYVETOCiselnik controls.
					        BusObject.EKodyKapitola_id = this.txtEKodyKapitola_id.Key;            BusObject.EKodyPrioritaProjektu_id = this.txtEKodyPrioritaProjektu_id.Key;            BusObject.EKodyFunkceStatu_id = this.txtEKodyFunkceStatu_id.Key;            BusObject.EKodyCinnost_id = this.txtEKodyCinnost_id.Key;			BusObject.StrukturalniFond = this.txtStrukturalniFond.Text;			BusObject.Rok = this.txtRok.Hodnota;			BusObject.CisloEvidencni = this.txtCisloEvidencni.Text;			BusObject.CisloPopisne = this.txtCisloPopisne.Text;			BusObject.CisloOrientacni = this.txtCisloOrientacni.Text;			BusObject.Obec = this.txtObec.Text;			BusObject.DorucovaciPosta = this.txtDorucovaciPosta.Text;            BusObject.EKodyUzemi_id = this.txtEKodyUzemi_id.Key;			BusObject.Linie = this.txtLinie.Text;            BusObject.Psc = this.txtPsc.Key;            BusObject.CStat_id = this.txtCStat_id.Key;            BusObject.FormaDotace = this.txtFormaDotace.Kod;			BusObject.DatumVypracovani = this.txtDatumVypracovani.Datum;			BusObject.DatumZapisu = this.txtDatumZapisu.Datum;			BusObject.Vypracoval = this.txtVypracoval.Text;			BusObject.VstupNaZaklade = this.txtVstupNaZaklade.Text;			BusObject.Individualni = this.txtIndividualni.Text;			BusObject.EKodySKP_id = this.txtEKodySKP_id.Text;            BusObject.CMena_id = this.txtCMena_id.Key;
					}
     
        /// <summary>
        /// Inicializace práv
        /// </summary>
        protected override void initRights()
        {
                    this.txtEKodyKapitola_id.GuidProPravo = "isp_eProjekt_eKodyKapitola_id";                this.txtEKodyPrioritaProjektu_id.GuidProPravo = "isp_eProjekt_eKodyPrioritaProjektu_id";                this.txtEKodyFunkceStatu_id.GuidProPravo = "isp_eProjekt_eKodyFunkceStatu_id";                this.txtEKodyCinnost_id.GuidProPravo = "isp_eProjekt_eKodyCinnost_id";			this.txtStrukturalniFond.GuidProPravo = "isp_eProjekt_strukturalniFond";			this.txtRok.GuidProPravo = "isp_eProjekt_rok";			this.txtCisloEvidencni.GuidProPravo = "isp_eProjekt_cisloEvidencni";			this.txtCisloPopisne.GuidProPravo = "isp_eProjekt_cisloPopisne";			this.txtCisloOrientacni.GuidProPravo = "isp_eProjekt_cisloOrientacni";			this.txtObec.GuidProPravo = "isp_eProjekt_obec";			this.txtDorucovaciPosta.GuidProPravo = "isp_eProjekt_dorucovaciPosta";                this.txtEKodyUzemi_id.GuidProPravo = "isp_eProjekt_eKodyUzemi_id";			this.txtLinie.GuidProPravo = "isp_eProjekt_linie";                this.txtPsc.GuidProPravo = "isp_eProjekt_psc";                this.txtCStat_id.GuidProPravo = "isp_eProjekt_cStat_id";            this.txtFormaDotace.GuidProPravo = "isp_eProjekt_formaDotace";			this.txtDatumVypracovani.GuidProPravo = "isp_eProjekt_datumVypracovani";			this.txtDatumZapisu.GuidProPravo = "isp_eProjekt_datumZapisu";			this.txtVypracoval.GuidProPravo = "isp_eProjekt_vypracoval";			this.txtVstupNaZaklade.GuidProPravo = "isp_eProjekt_vstupNaZaklade";			this.txtIndividualni.GuidProPravo = "isp_eProjekt_individualni";			this.txtEKodySKP_id.GuidProPravo = "isp_eProjekt_eKodySKP_id";                this.txtCMena_id.GuidProPravo = "isp_eProjekt_cMena_id";
        }
    
        /// <summary>
        /// This override is empty, so the form makes no control adjustments of its own here.
        /// </summary>
        protected override void adjustControlsMDA()
        {
                    }
        #endregion
    }
}
