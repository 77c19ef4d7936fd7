namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Hostitel WinForms prvku uvnitr XAML formulare; WinForms prvek si ho pamatuje v CYVETOWinFormHost.
    /// </summary>
    public interface ISSWWinFormsHost
    {
    }
}
