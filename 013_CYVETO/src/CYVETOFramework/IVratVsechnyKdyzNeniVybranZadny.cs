namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Oznaceni ciselniku, u nehoz prazdny vyber ve filtru znamena vsechny zaznamy.
    /// </summary>
    public interface IVratVsechnyKdyzNeniVybranZadny
    {
    }
}
