
/*
 * MDA-registered picker that runs the generated InitializeFromMDA and then sets Aktual to true.
 */
namespace CYVETO.SpolCiselniky.RZ
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikZamestnanecProVIS")]
    public class CiselnikZamestnanecProVIS : CiselnikZamestnanecProVISGen
    {
        #region Constructors

        protected override void InitializeFromMDA()
        {
            // The base setup runs first, so Aktual is set only after Init has been called.
            base.InitializeFromMDA();
            Aktual = true;
        }

        public CiselnikZamestnanecProVIS()
            : base()
        {
        }
        #endregion Constructors
    }
}
