using System.Data;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.XAMLControls.Interfaces
{
    /// <summary>
    /// Formular dokladu (hlavicka + radky): dava detailu agendy kontrolky hlavicky a radku a tabulku radku.
    /// </summary>
    public interface IfrmDoklad
    {
        DataTable RadkyTable { get; }
        IDetailForm GetControlProHlavickuDetailu();
        IDetailForm GetControlProRadkyDetailu();
        DataTable NactiRadkyProDetail(string uid, DataRow dr);
    }
}
