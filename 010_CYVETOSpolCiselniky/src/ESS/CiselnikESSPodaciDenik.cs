/*
 * Two MDA-registered pickers. The first relies entirely on the generated InitializeFromMDA. The
 * FunkcniMisto variant runs that setup and then calls Init a second time with
 * cESSPodaciDenikFunkcniMisto.
 */
using CYVETO.CYVETOFramework;

namespace CYVETO.SpolCiselniky.ESS
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSPodaciDenik")]
    public class CiselnikESSPodaciDenik : CiselnikESSPodaciDenikGen
    {
        #region Constructors

        public CiselnikESSPodaciDenik()
            : base()
        {

        }
        #endregion Constructors
    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSPodaciDenikFunkcniMisto")]
    public class CiselnikESSPodaciDenikFunkcniMisto : CiselnikESSPodaciDenik
    {
        private DBGuid cFunkcniMisto_id;

        public DBGuid CFunkcniMisto_id
        {
            // Write-only; each assignment stores the value in the field and also passes it to
            // PridejAdditionalParms under cFunkcniMisto_id.
            set { cFunkcniMisto_id = value; PridejAdditionalParms("cFunkcniMisto_id", cFunkcniMisto_id); }
        }

        protected override void InitializeFromMDA()
        {
            base.InitializeFromMDA();
            // Runs after the base has already called Init with cESSPodaciDenikAgenda, so this is
            // the last name passed to Init.
            Init("cESSPodaciDenikFunkcniMisto");
        }
    }
}
