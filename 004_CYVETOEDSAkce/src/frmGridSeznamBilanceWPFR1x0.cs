/*
 * List form for balances that passes the fixed formular value R1x0+ to its base constructor.
 */
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Akce
{
	public class frmGridSeznamBilanceWPFR1x0 : frmGridSeznamBilanceWPF
	{
		public frmGridSeznamBilanceWPFR1x0(PraAgenda agenda)
			: base("R1x0+")
		{ }
	}
}
