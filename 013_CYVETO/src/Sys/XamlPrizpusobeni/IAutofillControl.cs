namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Prvek, ktery umi vyplnit nahodnou hodnotu (automaticke vyplneni formulare pri testech).
    /// </summary>
    public interface IAutofillControl
    {
        bool NenastavovatNahodnouHodnotu { get; set; }

        /// <summary>
        /// Vyplni nahodnou hodnotu; vraci true, pokud ji vyplnil.
        /// </summary>
        bool NastavSiNahodnouHodnotu();
    }
}
