
/*
 * Registers the generated picker under its MDA name; the constructor adds nothing, so all setup
 * comes from the base InitializeFromMDA override.
 */
namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyTypuProjektuVazbaWPF")]
    public class CiselnikKodyTypuProjektuVazbaWPF : CiselnikKodyTypuProjektuVazbaWPFGen
	{
        #region Constructors

        public CiselnikKodyTypuProjektuVazbaWPF()
            : base()
        {

        }
        #endregion Constructors
    }
}
