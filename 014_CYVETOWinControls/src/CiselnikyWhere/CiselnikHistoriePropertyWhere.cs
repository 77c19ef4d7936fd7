using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikHistorieProperty (operator, hodnota od - do).
    /// </summary>
    public class CiselnikHistoriePropertyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor; Tabulka, jejiz historie se prohledava.
        /// </summary>
        public CiselnikHistoriePropertyWhere(string primaryTableName)
            : base(
            new CiselnikHistorieProperty(primaryTableName),
            new CiselnikHistorieProperty(primaryTableName)) { }
    }
}
