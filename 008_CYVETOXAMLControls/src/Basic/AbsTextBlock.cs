using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Textovy blok knihovny (styly tematu se mu nastavuji podle klice, napr. u uzlu stromu).
    /// </summary>
    public class AbsTextBlock : TextBlock
    {
    }
}
