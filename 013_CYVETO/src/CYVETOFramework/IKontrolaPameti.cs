namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Objekt, ktery se po dobu sveho zivota zapisuje do tabulky KontrolaPameti (ZapisObjektDoTabulky
    /// pri vzniku, OdmazniObjektZTabulky pri uvolneni).
    /// </summary>
    public interface IKontrolaPameti
    {
    }
}
