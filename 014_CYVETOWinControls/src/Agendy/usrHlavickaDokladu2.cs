using CYVETO.WinControls.BasicForms;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Formular hlavicky dokladu (frmDoklad2): prvky hlavicky nad tabulkou radku; doklad ho pred
    /// ulozenim kontroluje (CheckControl) a prepina s nim jen pro cteni.
    /// </summary>
    public class usrHlavickaDokladu2 : frmUlozAPridej
    {
        public usrHlavickaDokladu2()
        {
        }

        /// <summary>
        /// Doklad, jehoz hlavickou formular je.
        /// </summary>
        public frmDoklad2 DokladForm { get; set; }
    }
}
