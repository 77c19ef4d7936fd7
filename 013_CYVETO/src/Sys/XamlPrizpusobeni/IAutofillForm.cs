namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Formular, ktery umi vyplnit sve prvky (IAutofillControl) nahodnymi hodnotami (automaticke testy).
    /// </summary>
    public interface IAutofillForm
    {
        void VyplnPovinnePolozkyNahodnymiHodnotami();
        void VyplnVsechnyPolozkyNahodnymiHodnotami();
    }
}
