/*
 * List form for balances that passes the fixed formular value R160 to its base constructor.
 */
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Akce
{
	public class frmGridSeznamBilanceWPFR160 : frmGridSeznamBilanceWPF
	{
		public frmGridSeznamBilanceWPFR160(PraAgenda agenda)
			: base("R160")
		{ }
	}
}
