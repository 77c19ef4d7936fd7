/*
 * Wraps a WPF PasswordBox as a user control's content and exposes it through IIsValid. A password
 * set from code is kept only in encrypted form, and the box shows the DBString.AccessDeny string
 * instead. CryptedText returns that stored cipher text until the user changes the box; after that
 * it encrypts whatever the box holds. The error messages come from AbsTextBox's global settings.
 */
using System;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.XAMLControls.Basic
{
    public class AbsPasswordBox : CYVETOUserControl, IIsValid
    {
        System.Windows.Controls.PasswordBox passTextBox;
        bool povinne;

        public AbsPasswordBox()
        {
            passTextBox = new System.Windows.Controls.PasswordBox();

            this.Content = passTextBox;
        }

        #region IIsValid Members
        /// <summary>
        /// Cipher text of the last password assigned from code; read back only while the box still
        /// shows the AccessDeny string.
        /// </summary>
        string passwordCrypted = null;

        public bool IsValid
        {
            // Valid whenever the box holds any characters, the AccessDeny string included; Povinne
            // is not consulted here.
            get { return !string.IsNullOrEmpty(passTextBox.Password); }
        }

        public string Password
        {
            get
            {
                return passTextBox.Password;
            }
            set
            {
                // Encrypted before the value is replaced, so the real password survives only in
                // passwordCrypted; an empty or null value leaves the box empty.
                passwordCrypted = pwdEncrypt(value);

                if (!String.IsNullOrEmpty(value))
                    value = CYVETO.CYVETOFramework.DBString.AccessDeny;

                passTextBox.Password = value;
            }
        }

        public string CryptedText
        {
            get
            {
                // The box still holding AccessDeny means the user has not replaced a value
                // assigned from code, so the stored cipher text is returned rather than encrypting
                // the placeholder.
                if (Password == CYVETO.CYVETOFramework.DBString.AccessDeny)

                    return passwordCrypted;
                else
                    return pwdEncrypt(Password);
            }
            set
            {
                CYVETOFramework.Security.Cipher cipher = new CYVETOFramework.Security.Cipher();
                string pwd = cipher.Decrypt(value);

                // Goes through the Password setter, which encrypts the decrypted text again and
                // puts AccessDeny into the box.
                Password = pwd;
            }
        }

        private string pwdEncrypt(string pwd)
        {
            return new CYVETOFramework.Security.Cipher().Encrypt(pwd);
        }

        public bool Povinne
        {
            get
            {
                return povinne;
            }
            set
            {
                povinne = value;
            }
        }


        public string ErrorMessageProNevyplneny
        {
            get
            {
                return AbsTextBox.ErrorMessageProNevyplnenyGlobal;
            }
        }

        public string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get
            {
                return AbsTextBox.ErrorMessageToolTipProNevyplneneControlkyGlobal;
            }
        }

        public void NastavSe(CYVETO.XAMLControls.Interfaces.StavyPovinne stav)
        {

        }
        System.Windows.HorizontalAlignment IIsValid.HorizontalAlignment
        {
            get { return this.HorizontalAlignment; }
            set { this.HorizontalAlignment = value; }
        }
        #endregion
    }
}
