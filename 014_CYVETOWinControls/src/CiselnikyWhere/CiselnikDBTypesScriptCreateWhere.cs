using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDBTypesScriptCreate (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDBTypesScriptCreateWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDBTypesScriptCreateWhere()
            : base(
            new CiselnikDBTypesScriptCreate(),
            new CiselnikDBTypesScriptCreate()) { }
    }
}
