namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Zmena vyberu v seznamu (SelectionChange): pocet vybranych radku, u jednoducheho vyberu cislo
    /// aktualniho radku.
    /// </summary>
    public delegate void EventHandlerAA(int pocet);
}
