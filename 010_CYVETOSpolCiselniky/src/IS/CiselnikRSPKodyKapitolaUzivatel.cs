/*
 * Configures a picker for cRSPKodyKapitolaUzivatel, keyed by id and shown by kod with popis as the
 * detail field. Unlike its siblings it derives from the WinControls AvCiselnik base and implements
 * AvICiselnik. The attributed subclass only adds its MDA name.
 */
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy kapitoly uživatele
    /// </summary>
    public class CiselnikRSPKodyKapitolaUzivatelGen : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
    {
        /// <summary>
        /// Forwards the three strings to the AvCiselnik constructor.
        /// </summary>
        public CiselnikRSPKodyKapitolaUzivatelGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyKapitolaUzivatelGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód kapitoly", 80);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis kapitoly", 80);
            // The cache id here is the class name rather than the c-prefixed source name given to
            // Init.
            this.IDProCache = "CiselnikRSPKodyKapitolaUzivatel";
            Init("cRSPKodyKapitolaUzivatel");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy kapitoly uživatele
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyKapitolaUzivatel")]
    public class CiselnikRSPKodyKapitolaUzivatel : CiselnikRSPKodyKapitolaUzivatelGen
	{
    }
}
