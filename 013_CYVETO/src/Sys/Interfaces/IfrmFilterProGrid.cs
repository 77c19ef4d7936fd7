namespace CYVETO.Sys.Interfaces
{
    /// <summary>
    /// Formular filtru seznamu (frmFilterProGrid); prvky filtru si ho predavaji, aby nad nim mohly
    /// otevrit sva okna.
    /// </summary>
    public interface IfrmFilterProGrid
    {
    }
}
