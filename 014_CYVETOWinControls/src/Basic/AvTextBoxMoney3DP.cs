/*
 * A money box with its own mask string that turns off PriLostFocusDoplnDleMasky.
 */
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.WinControls.Basic
{
    public class AvTextBoxMoney3DP : AvTextBoxMoney
    {
        public AvTextBoxMoney3DP()
        {
            Mask = "%#15,3OF ";
            ZobrazitMasku = false;
            PriLostFocusDoplnDleMasky = false;
        }
    }
}
