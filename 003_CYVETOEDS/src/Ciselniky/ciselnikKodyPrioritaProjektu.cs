/*
 * Code-list picker for project priority codes, loaded from _eKodyPrioritaProjektuDD and cached
 * under _eKodyPrioritaProjektu. The key field is "id", and the popup lists the code and the
 * description.
 */
namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr kódu priority projektu: ukládá id, zobrazuje kód s popisem.
    /// </summary>
    public class ciselnikKodyPrioritaProjektu : ciselnikPredek
    {
        public ciselnikKodyPrioritaProjektu()
        {
            init();
        }

        private void init()
        {
            this.Name = "ciselnikKodyPrioritaProjektu";
            this.KeyField = "id";
            this.DisplayField = "kodPrioritaProjektu";
            this.DetailField = "popis";
            IDProCache = "_eKodyPrioritaProjektu";
            this.AddPopupColumn("kodPrioritaProjektu", "Kód", 40);
            this.AddPopupColumn("popis", "Popis", 450);
            this.Init("_eKodyPrioritaProjektuDD");
        }
    }
}
