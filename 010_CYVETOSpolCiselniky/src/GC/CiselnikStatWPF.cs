using System;

namespace CYVETO.SpolCiselniky.GC
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikStatWPF")]
    public class CiselnikStatWPF : CiselnikStatWPFGen
	{
        #region Constructors

        /// <summary>
        /// Only registers the generated country picker under its MDA name.
        /// </summary>
        public CiselnikStatWPF()
            : base()
        {

        }
        #endregion Constructors
    }
}
