/*
 * Browse form over frmUsKartaZruseneChoiceBrowse for the store logged in through
 * Prihlaseni_UsSklad; the store ID is read once, at construction, so a later log-in does not
 * change it.
 */
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.LanbeVan.GlobalniCiselniky;
using CYVETO.LanbeVan.UcetniSklad;

namespace CYVETO.WinControls.CiselnikyVyber
{
	public class CiselnikUsKartaZruseneChoiceProPrihlSkladVyber : frmUsKartaZruseneChoiceBrowse
	{
		public CiselnikUsKartaZruseneChoiceProPrihlSkladVyber() :
			base(Prihlaseni_UsSklad.ID_Skladu)
		{
		}
	}
}
