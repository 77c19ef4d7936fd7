using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Hostitel WinForms prvku na WPF formulari. Dava oblast fokusu, do ktere patri,
    /// aby mu formular mohl predat fokus jako prvnimu prvku.
    /// </summary>
    public class AbsWindowsFormsHost : WindowsFormsHost
    {
        public AbsWindowsFormsHost()
        {
            Focusable = true;
        }

        /// <summary>
        /// Nejblizsi oblast fokusu (focus scope) nad hostitelem.
        /// </summary>
        public DependencyObject CYVETOFocusScope
        {
            get { return FocusManager.GetFocusScope(this); }
        }
    }
}
