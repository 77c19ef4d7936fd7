using System.Windows;

namespace CYVETO.XAMLControls.Interfaces
{
    /// <summary>
    /// Prvek, ktery umi rict, zda je spravne vyplnen, a obarvit se podle stavu povinnosti.
    /// </summary>
    public interface IIsValid
    {
        bool IsValid { get; }
        bool Povinne { get; set; }
        string ErrorMessageProNevyplneny { get; }
        string ErrorMessageToolTipNadVykricnikemProNevyplneny { get; }
        void NastavSe(StavyPovinne stav);
        HorizontalAlignment HorizontalAlignment { get; set; }
        double Width { get; set; }
    }
}
