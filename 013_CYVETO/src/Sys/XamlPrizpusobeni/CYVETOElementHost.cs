using System.Windows.Forms.Integration;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// WinForms prvek, ktery hostuje WPF prvek (Child) ve WinForms formulari.
    /// </summary>
    public class CYVETOElementHost : ElementHost
    {
    }
}
