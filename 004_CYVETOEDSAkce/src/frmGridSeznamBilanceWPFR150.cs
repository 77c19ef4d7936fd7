/*
 * List form for balances that passes the fixed formular value R150 to frmGridSeznamBilanceWPF.
 */
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Akce
{
	public class frmGridSeznamBilanceWPFR150 : frmGridSeznamBilanceWPF
	{
		public frmGridSeznamBilanceWPFR150(PraAgenda agenda)
			: base("R150")
		{ }
	}
}
