namespace CYVETO.Sys.Interfaces
{
    /// <summary>
    /// Seznam s cudly WinForms (AvSeznamSCudly); WPF obaly podle nej poznaji stary grid.
    /// </summary>
    public interface IAvSeznamSCudly
    {
    }
}
