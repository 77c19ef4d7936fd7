/*
 * Card browse form for the store logged in through Prihlaseni_UsSklad, returning only
 * JenNeDoadresovane cards; the store ID is read once, when the form is built.
 */
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.LanbeVan.GlobalniCiselniky;
using CYVETO.LanbeVan.UcetniSklad;

namespace CYVETO.WinControls.CiselnikyVyber
{
	public class CiselnikUsKartaProPrihlSkladVyber : frmUsKartaBrowse
	{
		public CiselnikUsKartaProPrihlSkladVyber() :
            base(Prihlaseni_UsSklad.ID_Skladu, JakyKartyVracetEnum.JenNeDoadresovane)
		{
		}
	}
}
