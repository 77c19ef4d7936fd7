namespace CYVETO.SpolCiselniky.VIS
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisGcDokument")]
    public class CiselnikVisGcDokument : CiselnikVisGcDokumentGen
	{
        #region Constructors

        /// <summary>
        /// Only registers the generated document picker under its MDA name.
        /// </summary>
        public CiselnikVisGcDokument()
            : base()
        {

        }
        #endregion Constructors
    }
}
