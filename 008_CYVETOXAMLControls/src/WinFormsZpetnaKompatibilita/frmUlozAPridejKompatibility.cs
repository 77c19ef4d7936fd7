using System.Windows.Forms.Integration;

using CYVETO.WinControls.Agendy;

namespace CYVETO.XAMLControls.WinFormsZpetnaKompatibilita
{
    /// <summary>
    /// Starsi WinForms formular zapojeny jako seznam nebo detail agendy WPF klienta: jeho ovladaci
    /// prvek (GetOldControl) se do WPF vklada pres WindowsFormsHost (PrvekUlozAPridej).
    /// </summary>
    public abstract class frmUlozAPridejKompatibility : IUlozAPridejKompatibility
    {
        private WindowsFormsHost prvekUlozAPridej;

        public abstract System.Windows.Forms.Control GetOldControl();

        /// <summary>
        /// WPF prvek s ovladacim prvkem formulare; vytvori se pri prvnim pouziti a dal se vraci tentyz.
        /// </summary>
        public WindowsFormsHost PrvekUlozAPridej
        {
            get
            {
                if (prvekUlozAPridej == null)
                {
                    prvekUlozAPridej = new WindowsFormsHost();
                    prvekUlozAPridej.Child = GetOldControl();
                }
                return prvekUlozAPridej;
            }
        }
    }
}
