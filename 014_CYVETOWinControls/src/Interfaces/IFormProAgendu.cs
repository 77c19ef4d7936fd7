using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Okno, ve kterem bezi agendy (hlavni okno, samostatne okno agendy, panel podagend): zapojeni a zavreni agendy,
    /// prepnuti na ni, jeji polozky v menu a nastaveni ukladane do XML.
    /// </summary>
    public interface IFormProAgendu
    {
        /// <summary>
        /// Zapoji spustenou agendu (seznam, detail, menu) do okna.
        /// </summary>
        void ZapojAgenduDoObehu(PraAgenda agenda);

        /// <summary>
        /// Prepne na bezici agendu.
        /// </summary>
        void SwitchTo(string uid);

        /// <summary>
        /// Odebere agendu z okna.
        /// </summary>
        void ZavriAgendu(string uid);

        void PrihodItemDoMenu(object mi);

        void OdeberItemZMenu(object mi);

        void SaveOptionToXML(string uid);

        void ReadOptionFromXML(string uid);

        /// <summary>
        /// Po zavreni posledni agendy obnovi zahlavi okna.
        /// </summary>
        void RefreshniZahlaviAplikacePriZavPoslAg();
    }
}
