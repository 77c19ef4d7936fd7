using System.Windows;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    /// <summary>
    /// Maps between the application's dialog enums and WPF MessageBox enums by member name.
    /// </summary>
    internal class XAMLMessageBox : IMessageBox
    {
        public CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons, CYVETOMessageBoxIcon icon)
        {
            return transDialogResult(CYVETOMessageBox.Show(text, caption, transMessageBoxButtons(buttons), transMessageBoxIcon(icon)));
        }

        public CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons)
        {
            return transDialogResult(CYVETOMessageBox.Show(text, caption, transMessageBoxButtons(buttons), MessageBoxImage.None));
        }

        public CYVETODialogResult Show(string text, string caption)
        {
            return transDialogResult(CYVETOMessageBox.Show(text, caption));
        }

        public CYVETODialogResult Show(string text)
        {
            return transDialogResult(CYVETOMessageBox.Show(text));
        }

        /// <summary>
        /// Transformace enumu <see cref="MessageBoxResult"/> z WPF na Enum <see cref="CYVETODialogResult"/> na rozhraní <see cref="IMessageBox"/> 
        /// </summary>
        /// <param name="_co">Hodnota int<see cref="MessageBoxResult"/> z WPF</param>
        /// <returns>enum <see cref="CYVETODialogResult"/> z rozhraní <see cref="IMessageBox"/></returns>
        private CYVETODialogResult transDialogResult(MessageBoxResult _co)
        {
            // Conversion goes by name: Enum.Parse throws ArgumentException when a WPF result has
            // no member of the same name in CYVETODialogResult.
            return (CYVETODialogResult)System.Enum.Parse(typeof(CYVETODialogResult), _co.ToString());
        }

        /// <summary>
        /// Transformace enumu <see cref="CYVETOMessageBoxButtons"/> na tlačítka pro MessageBox z WPF
        /// </summary>
        /// <param name="_co">Enum <see cref="CYVETOMessageBoxButtons"/></param>
        /// <returns>Enum pro WPF message box</returns>
        private MessageBoxButton transMessageBoxButtons(CYVETOMessageBoxButtons _co)
        {
            // Every CYVETOMessageBoxButtons member needs a same-named MessageBoxButton member,
            // for example OKCancel, or Parse throws.
            return (MessageBoxButton)System.Enum.Parse(typeof(MessageBoxButton), _co.ToString());
        }

        /// <summary>
        /// Transformace enumu <see cref="CYVETOMessageBoxIcon"/> na MessageBoxImage pro WPF MessageBox
        /// </summary>
        /// <param name="_co"><see cref="CYVETOMessageBoxIcon"/> k transformaci</param>
        /// <returns>Enum pro MessageBoxImage pro WPF message box</returns>
        private MessageBoxImage transMessageBoxIcon(CYVETOMessageBoxIcon _co)
        {
            // Same name-based rule as for buttons; the icon names must exist in MessageBoxImage.
            return (MessageBoxImage)System.Enum.Parse(typeof(MessageBoxImage), _co.ToString());
        }
    }
}
