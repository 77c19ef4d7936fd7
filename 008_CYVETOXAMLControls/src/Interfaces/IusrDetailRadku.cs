using CYVETO.WinControls.Interfaces;

namespace CYVETO.XAMLControls.Interfaces
{
    /// <summary>
    /// Formular jednoho radku dokladu; radek zapisuje do tabulky radku svého dokladu.
    /// </summary>
    public interface IusrDetailRadku : IDetailForm
    {
        IfrmDoklad DokladForm { get; set; }
    }
}
