/*
 * Shows the top panel of a frmUzivatelskeSchranky form inside a WPF window, with OK and back
 * buttons. OK passes control to the form's BtnOkClick and then closes the window, while back
 * closes it without that call.
 */
using System;
using System.Windows;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Utils;
using CYVETO.Servis;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Interaction logic for WindowUzivatelskaSchranka.xaml
    /// </summary>
    public partial class WindowUzivatelskaSchranka : Window
    {
        private frmUzivatelskeSchranky frmUzivatelskeSchranky;

        /// <summary>
        /// Konstruktor okna , který zajistí inicializaci potřebných dat.
        /// </summary>
        public WindowUzivatelskaSchranka()
        {
            this.InitializeComponent();

            // The form is kept in a field so that buttonOk_Click can reach it later.
            this.frmUzivatelskeSchranky = new frmUzivatelskeSchranky(null);
            this.hostButtonPanel.Child = this.frmUzivatelskeSchranky.HorniPanel;

            this.Owner = MainFrame.RefToME.GetOwnerWindow();

            this.buttonOk.Click += new EventHandler(buttonOk_Click);
            this.buttonZpet.Click += new EventHandler(buttonZpet_Click);
            // Pressing Enter triggers OK and therefore the form's confirm logic.
            this.buttonOk.IsDefault = true;

            ThemeUtils.SetStyle(this.line, "LineTemplate");
        }

        private void buttonZpet_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // This runs before Close, so the form's confirm logic executes while the window is
            // still open.
            this.frmUzivatelskeSchranky.BtnOkClick();
            this.Close();
        }

    }
}
