/*
 * WPF window that turns on Windows Forms modeless keyboard interop when it is constructed, and
 * stores a CYVETODialogResult that callers can read and write.
 */
using System.Windows;
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Basic
{
    public class CYVETOWindow: Window
    {
        private CYVETODialogResult cyvetoDialogResult;
        public CYVETOWindow()
        {
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(this);
        }

        public CYVETODialogResult CYVETODialogResult
        {
            get { return cyvetoDialogResult; }
            set { cyvetoDialogResult = value; }
        }
    }
}
