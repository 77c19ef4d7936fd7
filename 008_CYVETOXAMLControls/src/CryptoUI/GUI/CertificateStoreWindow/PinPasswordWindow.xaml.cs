using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Utils.Aero;

namespace CYVETO.XAMLControls.CryptoUI.GUI.CertificateStoreWindow
{
    /// <summary>
    /// Interaction logic for PinPasswordWindow.xaml
    /// </summary>
    public partial class PinPasswordWindow : CYVETOWindow
    {
        /// <summary>
        /// Holds the PIN as plain text. Read it only after the dialog has closed with a true
        /// DialogResult.
        /// </summary>
        public string Password
        {
            get
            {
                return txbPassword.Password;
            }
        }

        #region Konstruktor a inicializace

        public PinPasswordWindow()
        {
            InitializeComponent();
            btnOk.Click += new System.EventHandler(btnOk_Click);
            btnStorno.Click += new System.EventHandler(btnStorno_Click);
        }

        #endregion
        
        #region Událostní metody
        
        /// <summary>
        /// Obsluha události Click pro tlačítko "OK".
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // WPF accepts DialogResult only on a window opened with ShowDialog and throws
            // otherwise; it is set before the window is hidden, because hiding a modal window
            // ends the dialog. The custom result is also set for callers that read
            // CYVETODialogResult.
            DialogResult = true;
            this.Visibility = Visibility.Hidden;
            CYVETODialogResult = CYVETO.Prizpusobeni.CYVETODialogResult.Yes;
            Close();
        }
        
        /// <summary>
        /// Obsluha události Click pro tlačítko "Storno".
        /// </summary>
        private void btnStorno_Click(object sender, System.EventArgs e)
        {
            DialogResult = false;
            this.Visibility = Visibility.Hidden;
            CYVETODialogResult = CYVETO.Prizpusobeni.CYVETODialogResult.Cancel;
            Close();
        }
        
        #endregion
    }
}
