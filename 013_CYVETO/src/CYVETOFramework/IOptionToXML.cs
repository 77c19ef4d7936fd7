namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Prvek, ktery si uklada a nacita sve uzivatelske nastaveni (sloupce, rozlozeni ...) do XML nastaveni uzivatele.
    /// </summary>
    public interface IOptionToXML
    {
        void SaveOptionToXML();

        void ReadOptionFromXML();
    }
}
