namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// WPF prvek, ktery umi uvolnit hostitele WinForms kontrolek (WindowsFormsHost) ve svem stromu.
    /// </summary>
    public interface IDisposeWindowsFormHosts
    {
        void DisposeWindowsFormHosts();
    }
}
