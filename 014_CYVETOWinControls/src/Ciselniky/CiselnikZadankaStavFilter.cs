/*
 * Narrows the request state list to codes Z, S, V, H and R by setting Where after the base
 * constructor has run.
 */
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník stavů žádanek
    /// </summary>
    public class CiselnikZadankaStavFilter : CiselnikZadankaStav
    {
        public CiselnikZadankaStavFilter()
        {
            Where = "kod in ('Z','S','V','H','R')";
        }
    }
}
