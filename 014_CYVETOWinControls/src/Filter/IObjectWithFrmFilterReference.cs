using CYVETO.Sys.Interfaces;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Prvek filtru (i hostovany WPF ciselnik), ktery si drzi odkaz na formular filtru.
    /// </summary>
    public interface IObjectWithFrmFilterReference
    {
        IfrmFilterProGrid FilterForm { get; set; }
    }
}
