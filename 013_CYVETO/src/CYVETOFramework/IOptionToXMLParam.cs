namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Prvek, ktery uklada a nacita sve uzivatelske nastaveni pod klicem (ID agendy pro nastaveni uzivatele).
    /// </summary>
    public interface IOptionToXMLParam
    {
        void SaveOptionToXML(string uid);

        void ReadOptionFromXML(string uid);
    }
}
