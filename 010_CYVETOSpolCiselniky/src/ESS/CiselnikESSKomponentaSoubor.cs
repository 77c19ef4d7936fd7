/*
 * MDA-registered picker with no setup of its own; its fields, columns and cache ID all come from
 * CiselnikESSKomponentaSouborGen.InitializeFromMDA.
 */
using CYVETO.CYVETOFramework;

namespace CYVETO.SpolCiselniky.ESS
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSKomponentaSoubor")]
    public class CiselnikESSKomponentaSoubor : CiselnikESSKomponentaSouborGen
	{
        #region Constructors

        public CiselnikESSKomponentaSoubor()
            : base()
        {

        }
        #endregion Constructors
    }
}
