namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Prvek, ktery muze byt povinny: kontrola vyplneni a ikona s hlaskou u nevyplneneho prvku.
    /// </summary>
    public interface ICheckable
    {
        bool Povinne { get; set; }

        /// <summary>
        /// Ikona (AvPictureBox) zobrazena u nevyplneneho prvku; vytvari ji AvErrorProvider.
        /// </summary>
        object PictureBoxProNevyplneny { get; set; }

        bool IsValid();

        string ErrorMessageProNevyplneny { get; }

        string ErrorMessageToolTipNadVykricnikemProNevyplneny { get; }
    }
}
