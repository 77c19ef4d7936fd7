using CYVETO.Sys.XamlPrizpusobeni;
using System;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;


namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="CiselnikRTNNV"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikRTNNV")]
    public class CiselnikRTNNV : CiselnikRTNNVGen
    {
        /// <summary>
        /// Omezuje seznam zobrazovaných hodnot podle příznaku ukončení.
        /// </summary>
        public void WhereUkoncene(bool ukoncene)
        {
            // The flag is written as 1 or 0 in the SQL, and this Where replaces any earlier Where
            // condition.
            this.Where = string.Format(" HL.ukoncen = {0} ", System.Convert.ToByte(ukoncene));
        }

        /// <summary>
        /// Zaskrtnutí checkboxu "Zpracovat NNV"
        /// </summary>
        /// <param name="zpracovatNNV">True = NNV</param>
        public void ZpracovatNNV(bool zpracovatNNV)
        {
            // The flag is always sent, false included, and stays set until it is replaced.
            this.PridejAdditionalParms("typDatNNV", zpracovatNNV);
        }
    }
}
