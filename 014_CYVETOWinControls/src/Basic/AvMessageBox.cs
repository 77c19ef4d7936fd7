/*
 * Wraps MessageBox.Show so that the CekaciOkno waiting windows are hidden and the cursor is reset
 * to the default arrow while the message is up. The shorter overloads fill in an empty caption,
 * the OK button, no icon and the first default button. All of them end in the five-argument
 * overload.
 */
using System.Collections;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Hlaseni uzivateli: po dobu zobrazeni jsou schovana cekaci okna (a po zavreni se vrati) a kurzor je normalni.
    /// </summary>
    public static class AvMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // The returned table is kept so that exactly these windows can be shown again
            // afterwards.
            Hashtable schovanaOkna = CekaciOkno.HideAllWorkingWindow();
            try
            {
                Cursor.Current = Cursors.Default;
                return MessageBox.Show(text, caption, buttons, icon, defaultButton);
            }
            finally
            {
                // Because this runs in finally, the waiting windows come back even when
                // MessageBox.Show throws.
                CekaciOkno.ShowAllWorkingWindow(schovanaOkna);
            }
        }
    }
}
