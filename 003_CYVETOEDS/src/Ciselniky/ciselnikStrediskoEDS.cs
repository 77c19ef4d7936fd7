/*
 * Code-list picker for EDS cost centres that stores the "id" key and shows the centre number and
 * name. It loads data from cStrediskoCiselnikEDS and is cached as cStredisko.
 */
namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr střediska EDS: ukládá id, zobrazuje číslo střediska s názvem.
    /// </summary>
    public class ciselnikStrediskoEDS : ciselnikPredek
    {
        public ciselnikStrediskoEDS()
        {
            init();
        }

        private void init()
        {
            this.Name = "ciselnikStrediskoEDS";
            this.KeyField = "id";
            this.DisplayField = "cislo";
            this.DetailField = "nazev";
            IDProCache = "cStredisko";
            this.AddPopupColumn("cislo", "Číslo stř.", 80);
            this.AddPopupColumn("nazev", "Název střediska", 140);
            this.Init("cStrediskoCiselnikEDS");
        }
    }
}
