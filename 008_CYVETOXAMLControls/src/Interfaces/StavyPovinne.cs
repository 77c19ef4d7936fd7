namespace CYVETO.XAMLControls.Interfaces
{
    /// <summary>
    /// Stav povinneho prvku, podle ktereho se prvek obarvi.
    /// </summary>
    public enum StavyPovinne
    {
        None,
        Nepovinny,
        Povinne,
        Vyplneno,
        Nevyplneno,
        SpatneVyplneno,
        YellowYesNo
    }
}
