using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikFADokladStav (operator, hodnota od - do).
    /// </summary>
    public class CiselnikFADokladStavWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor; false = stavy dokladu prijatych faktur, true = vydanych.
        /// </summary>
        public CiselnikFADokladStavWhere(bool vydane)
            : base(
            new CiselnikFADokladStav() { Vydane = vydane },
            new CiselnikFADokladStav() { Vydane = vydane }) { }
    }
}
