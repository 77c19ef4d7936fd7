
/*
 * MDA-registered picker with no setup of its own; everything comes from
 * CiselnikOrganizacniJednotkaGen.InitializeFromMDA.
 */
namespace CYVETO.SpolCiselniky.RZ
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikOrganizacniJednotka")]
    public class CiselnikOrganizacniJednotka : CiselnikOrganizacniJednotkaGen
    {
        #region Constructors

        public CiselnikOrganizacniJednotka()
            : base()
        {
        }
        #endregion Constructors
    }
}
