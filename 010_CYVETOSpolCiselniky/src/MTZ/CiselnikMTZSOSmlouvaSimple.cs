using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Custom;


namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="cMTZSOSmlouvaSimple"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikMTZSOSmlouvaSimple")]
    public class CiselnikMTZSOSmlouvaSimple : CiselnikMTZSOSmlouvaSimpleGen
    {
        #region KONSTRUKTORY
        /// <summary>
        /// Konstruktor - vytvoří objekt a nastaví žádané nastavení kombinovaného seznamu
        /// </summary>
        public CiselnikMTZSOSmlouvaSimple()
            : base()
        {
            // The load mode is set after the base constructor, so it replaces whatever mode the
            // base chose.
            this.ZpusobNacteni = ZpusobNacteniEnum.ScrollScrollTimer; 
        }
        #endregion KONSTRUKTORY

    }
}
