namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr PSČ: ukládá id, zobrazuje PSČ s obcí; řádek nese i poštu.
    /// </summary>
    public class ciselnikPSC : ciselnikPredek
    {
        public ciselnikPSC()
        {
            init();
        }

        private void init()
        {
            this.Name = "ciselnikPSC";
            this.KeyField = "id";
            this.DisplayField = "psc";
            this.DetailField = "obec";
            IDProCache = "_ePSC";
            this.AddPopupColumn("psc", "PSČ", 80);
            this.AddPopupColumn("obec", "Obec", 80);
            this.AddPopupColumn("posta", "Pošta", 80);
            this.Init("_ePSC");
        }
    }
}
