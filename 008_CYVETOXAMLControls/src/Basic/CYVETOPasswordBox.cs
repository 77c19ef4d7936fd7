/*
 * Validatable wrapper around AbsPasswordBox. The constructor hands the inner box to the base class
 * as KontrolkaKValidaci, and Password and CryptedText pass straight through to it.
 */
using CYVETO.Sys.XamlPrizpusobeni;
namespace CYVETO.XAMLControls.Basic

{
    [MDANameAttribute("CYVETOBasic:CYVETOPasswordBox")]
    public class CYVETOPasswordBox : IsValidBaseControl
    {
        public CYVETOPasswordBox()
        {
            txtZaklad = new AbsPasswordBox();
            KontrolkaKValidaci = txtZaklad;
        }

        AbsPasswordBox txtZaklad;

        public string Password
        {
            get
            {
                // Casts KontrolkaKValidaci rather than using txtZaklad, so both must keep
                // referring to the same AbsPasswordBox.
                return ((AbsPasswordBox)KontrolkaKValidaci).Password;

            }
            set
            {
                ((AbsPasswordBox)KontrolkaKValidaci).Password = value;
            }
        }

        public string CryptedText
        {
            get
            {
                return ((AbsPasswordBox)KontrolkaKValidaci).CryptedText;
            }
            set
            {
                ((AbsPasswordBox)KontrolkaKValidaci).CryptedText = value;
            }
        }

        /// <summary>
        /// 180 wide by default and stretchable, as Roztahovat reports.
        /// </summary>
        protected override double getDefaultWidth()
        {
            return 180;
        }

        public override bool Roztahovat
        {
            get
            {
                return true;
            }
        }
    }
}
