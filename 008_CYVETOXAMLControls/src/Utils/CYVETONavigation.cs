using CYVETO.XAMLControls.Agendy;

namespace CYVETO.XAMLControls.Utils
{
    /// <summary>
    /// Navigace WPF klienta: hlavni okno (MainFrame), pres ktere prihlasovaci panel a horni menu
    /// prihlasuji a odhlasuji uzivatele. MainFrame se sem zapoji pri svem startu.
    /// </summary>
    public static class CYVETONavigation
    {
        public static MainFrame MainFrame { get; set; }
    }
}
