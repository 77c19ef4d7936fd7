using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcKategorieZamestnancu (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcKategorieZamestnancuWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcKategorieZamestnancuWhere()
            : base(
            new CiselnikUcKategorieZamestnancu(),
            new CiselnikUcKategorieZamestnancu()) { }
    }
}
