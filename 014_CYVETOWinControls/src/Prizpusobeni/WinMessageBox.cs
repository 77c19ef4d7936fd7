/*
 * Implements IMessageBox on top of AvMessageBox. Each Show overload translates the framework's
 * button and icon enums to their WinForms equivalents, shows the box and translates the WinForms
 * result back. All three translations match enum members by name.
 */
namespace CYVETO.WinControls.Prizpusobeni
{
    using CYVETO.Prizpusobeni;
    using CYVETO.WinControls.Basic;
    using System;
    using System.Windows.Forms;

    public class WinMessageBox : IMessageBox
    {
        public CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons, CYVETOMessageBoxIcon icon)
        {
            return this.transDialogResult(AvMessageBox.Show(text, caption, this.transMessageBoxButtons(buttons), this.transMessageBoxIcon(icon)));
        }

        public CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons)
        {
            // Without an icon argument, MessageBoxIcon.None is passed.
            return this.transDialogResult(AvMessageBox.Show(text, caption, this.transMessageBoxButtons(buttons), MessageBoxIcon.None));
        }

        public CYVETODialogResult Show(string text, string caption)
        {
            return this.transDialogResult(AvMessageBox.Show(text, caption));
        }

        public CYVETODialogResult Show(string text)
        {
            return this.transDialogResult(AvMessageBox.Show(text));
        }

        /// <summary>
        /// The conversion goes through the member name, so every DialogResult name must exist in
        /// CYVETODialogResult or Enum.Parse throws ArgumentException.
        /// </summary>
        private CYVETODialogResult transDialogResult(DialogResult _co)
        {
            return (CYVETODialogResult) Enum.Parse(typeof(CYVETODialogResult), _co.ToString());
        }

        private MessageBoxButtons transMessageBoxButtons(CYVETOMessageBoxButtons _co)
        {
            // A member named YesNo becomes MessageBoxButtons.YesNo, and matching is
            // case-sensitive. An unnamed value such as 99 becomes the string "99", which
            // Enum.Parse accepts as that number.
            return (MessageBoxButtons) Enum.Parse(typeof(MessageBoxButtons), _co.ToString());
        }

        private MessageBoxIcon transMessageBoxIcon(CYVETOMessageBoxIcon _co)
        {
            return (MessageBoxIcon) Enum.Parse(typeof(MessageBoxIcon), _co.ToString());
        }
    }
}
