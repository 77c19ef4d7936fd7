namespace CYVETO.SpolCiselniky.HT
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikHTReditelskaHl")]
    public class CiselnikHTReditelskaHl : CiselnikHTReditelskaHlGen
	{
        #region Constructors

        /// <summary>
        /// Only registers the generated report picker under its MDA name.
        /// </summary>
        public CiselnikHTReditelskaHl()
            : base()
        {

        }
        #endregion Constructors
    }
}
