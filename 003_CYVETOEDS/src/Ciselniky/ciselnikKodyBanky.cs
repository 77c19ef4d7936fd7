/*
 * Code-list picker for banks that stores the "id" key and shows the bank code with its name. It
 * loads data from _eKodyBankyDD, while its cache id is _eKodyBanky. The popup adds a shortened
 * country code as a third column.
 */
namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr banky: ukládá id, zobrazuje kód banky s názvem.
    /// </summary>
    public class ciselnikKodyBanky : ciselnikPredek
    {
        public ciselnikKodyBanky()
        {
            init();
        }

        private void init()
        {
            this.Name = "ciselnikKodyBanky";
            this.KeyField = "id";
            this.DisplayField = "kodBanky";
            this.DetailField = "nazev";
            IDProCache = "_eKodyBanky";
            this.AddPopupColumn("kodBanky", "Kód banky", 40);
            this.AddPopupColumn("nazev", "Název banky", 300);
            this.AddPopupColumn("kodStatuZkraceny", "Stát", 30);
            this.Init("_eKodyBankyDD");
        }
    }
}
