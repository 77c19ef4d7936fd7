namespace CYVETO.CYVETOFramework.Interfaces
{
    /// <summary>
    /// WinForms prvek, ktery lze umistit do WPF okna (pres WindowsFormsHost).
    /// </summary>
    public interface IWPFHostable
    {
    }
}
