/*
 * A CiselnikUtvar subclass whose two constructors both call NastavSeProVS after the base
 * constructor runs. NastavSeProVS reloads data through NactiRucneData.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikVSUtvar : CiselnikUtvar
    {

        public CiselnikVSUtvar()
        {
            NastavSeProVS();
        }
        public CiselnikVSUtvar(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            NastavSeProVS();
        }

        /// <summary>
        /// Public, so callers can repeat the same reload later.
        /// </summary>
        public void NastavSeProVS()
        {
            NactiRucneData();
        }
    }
}
