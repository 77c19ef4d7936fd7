/*
 * Code-list picker for countries, backed by the cStat source and cached under the same id. The key
 * field is "id", and the popup lists the code and the name.
 */
namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr státu: ukládá id, zobrazuje kód státu s názvem.
    /// </summary>
    public class CiselnikStat : ciselnikPredek
    {
        public CiselnikStat()
        {
            init();
        }

        private void init()
        {
            this.Name = "CiselnikStat";
            this.KeyField = "id";
            this.DisplayField = "kodStatu";
            this.DetailField = "stat";
            IDProCache = "cStat";
            this.AddPopupColumn("kodStatu", "Kód", 20);
            this.AddPopupColumn("stat", "Stát", 80);
            this.Init("cStat");
        }
    }
}
