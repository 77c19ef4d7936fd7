/*
 * Generated half of frmRDReportDefinition. It builds the form, copies five fields between the
 * cRDReportDefinition business object and the form's controls in both directions, and binds each
 * of those controls to a rights key.
 */
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Agendy;
using CYVETO.CYVETOFramework;

namespace CYVETO.CYVETOFramework.RDReports
{
	public partial class frmRDReportDefinition : CYVETOFormUlozAPridej<cRDReportDefinition>
	{

		#region Constructors
		public frmRDReportDefinition(PraAgenda agenda)
			: base(agenda)
		{
			// Creates the form's controls before the lookups are read.
			InitializeComponent();
			this.ReadLookups();
		}
		#endregion Constructors
	
		#region AdjustControls
		protected override void setVisibleButtons()
		{
			// dovnitr se nepise, je to Form Base Metoda, je pro rucni doplneni

		}
		#endregion AdjustControls

		#region DataDoFormu
		/// <summary>
		/// Lookup controls receive IDs as strings through Key, and text boxes receive the string
		/// form of each value.
		/// </summary>
		protected override void DataDoFormu()
		{
			this.txtCRDDatovyZdroj_id.Key = BusObject.CRDDatovyZdroj_id.ToString();

			txtJmeno.Text = BusObject.Jmeno.ToString();

			txtNadpis.Text = BusObject.Nadpis.ToString();

			this.cisCUzivatel_id_vlastnik.Key = BusObject.CUzivatel_id_vlastnik.ToString();
			
			this.ciselnikCRDReportDefinitionStyle.Key = BusObject.CRDReportDefinitionStyle_id.ToString();

		}
		#endregion DataDoFormu

		#region DataZFormu
		/// <summary>
		/// Mirrors DataDoFormu field by field, casting control values back to DBGuid and DBString.
		/// </summary>
		protected override void DataZFormu()
		{
			BusObject.CRDDatovyZdroj_id = (DBGuid)this.txtCRDDatovyZdroj_id.Key;

			BusObject.Jmeno = (DBString)txtJmeno.Text;

			BusObject.Nadpis = (DBString)txtNadpis.Text;

			BusObject.CUzivatel_id_vlastnik = (DBGuid)this.cisCUzivatel_id_vlastnik.Key;
			
			BusObject.CRDReportDefinitionStyle_id = (DBGuid)this.ciselnikCRDReportDefinitionStyle.Key;

		}
		#endregion DataZFormu

		#region InitRights
		/// <summary>
		/// Each string names the right that governs access to that control.
		/// </summary>
		protected override void initRights()
		{
			//propojeni prav s controls
			this.txtCRDDatovyZdroj_id.GuidProPravo = "cRDReportDefinition_cRDDatovyZdroj_id";
			this.txtJmeno.GuidProPravo = "cRDReportDefinition_jmeno";
			this.txtNadpis.GuidProPravo = "cRDReportDefinition_nadpis";
			this.cisCUzivatel_id_vlastnik.GuidProPravo = "cRDReportDefinition_cUzivatel_id_vlastnik";
			this.ciselnikCRDReportDefinitionStyle.GuidProPravo = "cRDReportDefinition_cRDReportDefinitionStyle_id";
}
		#endregion InitRights

		#region adjustControlsMDA
		protected override void adjustControlsMDA()
		{
}
		#endregion adjustControlsMDA

	}
}
