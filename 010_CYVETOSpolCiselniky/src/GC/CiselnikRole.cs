using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.GC
{
    /// <summary>
    /// Gen číselníku Číselník existujících systémových rolí
    /// </summary>
    public class CiselnikRoleGen : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikRoleGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Only the key field is set before Init; display and popup columns are left to the base
        /// class or the data source.
        /// </summary>
        public CiselnikRoleGen()
        {
        }

        /// <summary>
        /// Voláno Frameworkem v okamžiku inicializace controlu. Uživatel tak může říct

        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Ciselnik
            this.KeyField = "id";

            // Cache key; it must be set before Init.
            this.IDProCache = "cRole";

            // inicializace
            Init("cRoleAgenda");


        }

       
       
    
    }
    /// <summary>
    /// Číselník <see cref="ss_GC.cRole"/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRole")]
    public class CiselnikRole : CiselnikRoleGen { }
}
