using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Zaklad skryteho prvku filtru sestavy: filtr ho umisti s nulovou vyskou a bez popisku, takze
    /// nezabira misto; podminku dodava odvozena trida uvedena v definici sestavy.
    /// </summary>
    public abstract class ObecnySkrytyWhere : AvPanel
    {
    }
}
