/*
 * Variant of CiselnikRZStrediskoWhereWin whose constructor only calls SetOrganizacniStrukturaStav
 * with SkutecnaMistaRucniProhledavani.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Popis k CiselnikRZStrediskoWhereWin_AktUR.
    /// </summary>
    public class CiselnikRZStrediskoWhereWin_AktUR : CiselnikRZStrediskoWhereWin
    {
        public CiselnikRZStrediskoWhereWin_AktUR()
        {
            base.SetOrganizacniStrukturaStav(CYVETO.CYVETOFramework.VyberPodleOrgStrukturaStav.SkutecnaMistaRucniProhledavani);
        }

    }
}
