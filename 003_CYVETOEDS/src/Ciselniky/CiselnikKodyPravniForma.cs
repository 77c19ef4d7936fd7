namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr právní formy: ukládá id, zobrazuje kód právní formy s popisem; řádek nese příznak seskupeni.
    /// </summary>
    public class CiselnikKodyPravniForma : ciselnikPredek
    {
        public CiselnikKodyPravniForma()
        {
            init();
        }

        private void init()
        {
            this.Name = "CiselnikKodyPravniForma";
            this.KeyField = "id";
            this.DisplayField = "kodPravniForma";
            this.DetailField = "popis";
            IDProCache = "_eKodyPravniForma";
            this.AddPopupColumn("kodPravniForma", "Kód", 40);
            this.AddPopupColumn("popis", "Popis", 300);
            this.Init("_eKodyPravniFormaDD");
        }
    }
}
