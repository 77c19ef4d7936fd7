using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Vyber adresare: dialog se ukaze uz v konstruktoru, potom nese vysledek a zvoleny adresar.
    /// </summary>
    public class avOpenDirectory
    {
        public avOpenDirectory()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                BrowserDialogResult = dialog.ShowDialog();
                if (BrowserDialogResult == DialogResult.OK)
                    DirectoryName = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Zvoleny adresar; null, kdyz uzivatel dialog zrusil.
        /// </summary>
        public string DirectoryName { get; private set; }

        public DialogResult BrowserDialogResult { get; private set; }
    }
}
