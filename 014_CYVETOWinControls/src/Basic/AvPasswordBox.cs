using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Textbox pro heslo: zobrazuje hvezdicky, heslo lze cist i nastavovat v zasifrovane podobe.
    /// </summary>
    public class AvPasswordBox : AvTextBox
    {
        private const char znakHesla = '*';
        private BorderStyle defaultBorderStyle = BorderStyle.Fixed3D;

        public AvPasswordBox()
        {
            PasswordChar = znakHesla;
        }

        /// <summary>
        /// Heslo v otevrene podobe.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Password
        {
            get { return Text; }
            set { Text = value ?? ""; }
        }

        /// <summary>
        /// Heslo zasifrovane (Cipher); prazdne heslo je prazdny text.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CryptedText
        {
            get { return String.IsNullOrEmpty(Password) ? "" : new Cipher().Encrypt(Password); }
            set { Password = String.IsNullOrEmpty(value) ? "" : new Cipher().Decrypt(value); }
        }

        /// <summary>
        /// Okraj, ktery textbox ma mit; nastavenim se i hned pouzije.
        /// </summary>
        [DefaultValue(BorderStyle.Fixed3D)]
        public BorderStyle DefaultBorderStyle
        {
            get { return defaultBorderStyle; }
            set
            {
                defaultBorderStyle = value;
                BorderStyle = value;
            }
        }

        /// <summary>
        /// true = heslo je videt, false = skryto hvezdickami.
        /// </summary>
        public void ZobrazSkryjHeslo(bool zobrazit)
        {
            PasswordChar = zobrazit ? '\0' : znakHesla;
        }
    }
}
