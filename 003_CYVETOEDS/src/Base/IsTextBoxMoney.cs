using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// TextBox pro zadání peněžní částky
    /// </summary>
    public class IsTextBoxMoney : AvTextBoxMoney
    {
        public IsTextBoxMoney()
        {
            // Same mask string as IsTextBoxDecimalWhere3DP; the mask is hidden while editing.
            Mask = "%#15,3kl ";
            ZobrazitMasku = false;
            PriLostFocusDoplnDleMasky = false;
        }
    }
}
