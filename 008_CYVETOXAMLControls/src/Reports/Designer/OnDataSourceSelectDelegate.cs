/*
 * Callback type that receives a sender and the chosen IRDDatovyZdroj.
 */
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.XAMLControls.Reports.Designer {
	public delegate void OnDataSourceSelectDelegate(object sender, IRDDatovyZdroj rDDatovyZdroj);
}
