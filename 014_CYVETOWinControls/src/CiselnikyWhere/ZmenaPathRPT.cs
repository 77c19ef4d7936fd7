using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru, ktery podle zadane hodnoty urci soubor sestavy (jmeno .rpt bez cesty) a jeji
    /// orientaci papiru; filtr ho pouzije u uzivatelsky upravenych sestav (frmFilter.ZmenRPTPath).
    /// </summary>
    public interface ZmenaPathRPT
    {
        string VratCestuRPT();
        ReportUtility.ReportPaperOrientations VratOrientaciPapiru(ReportUtility.ReportPaperOrientations orientace);
    }
}
