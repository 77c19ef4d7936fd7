using System.Collections;
using System.Windows.Forms;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Hlavni okno, do ktereho se zapojuje pruh (menu) spustenych agend.
    /// </summary>
    public interface IMainMdiContainer
    {
        /// <summary>
        /// Umisti prvek se spustenymi agendami do okna.
        /// </summary>
        void UmistiDoCtrlProSpusteneAgendy(Control ctrl);

        /// <summary>
        /// Prida polozku (AvMenuItem) do hlavniho menu.
        /// </summary>
        void PrihodItemDoMenu(object mi);

        /// <summary>
        /// Formulare a prvky zavisle na spustenych agendach (klic = prvek, hodnota = UID agendy).
        /// </summary>
        Hashtable VratZavisleFormyAgend();
    }
}
