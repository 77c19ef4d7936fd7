namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr účastníka projektu (předvolba účastníka): ukládá id, zobrazuje účastníka s adresou; řádek nese údaje účastníka.
    /// </summary>
    public class CiselnikUcastnik : ciselnikPredek
    {
        public CiselnikUcastnik()
        {
            init();
        }

        private void init()
        {
            this.Name = "CiselnikUcastnik";
            this.KeyField = "id";
            this.DisplayField = "ucastnik";
            this.DetailField = "AdresaCela";
            IDProCache = "_eProjektUcastnik";
            this.AddPopupColumn("ucastnik", "Účastník", 200);
            this.AddPopupColumn("AdresaCela", "Adresa", 200);
            this.AddPopupColumn("idodico", "IČ,DIČ,...", 200);
            this.Init("_eProjektUcastnikDD");
        }
    }
}
