using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikKodRadkuISP (operator, hodnota od - do).
    /// </summary>
    public class CiselnikKodRadkuISPWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor; Charakter radku (napr. P, Z), na ktery se ciselnik omezi.
        /// </summary>
        public CiselnikKodRadkuISPWhere(string charakter)
            : base(
            new CiselnikKodRadkuISP() { Charakter = charakter },
            new CiselnikKodRadkuISP() { Charakter = charakter }) { }
    }
}
