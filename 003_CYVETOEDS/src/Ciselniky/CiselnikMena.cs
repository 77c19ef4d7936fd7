namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr měny formuláře EDS: ukládá id, zobrazuje kód měny s popisem (data formuláře pod názvem cCiselnikMena).
    /// </summary>
    public class CiselnikMena : ciselnikPredek
    {
        public CiselnikMena()
        {
            this.Name = "CiselnikMena";
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.DetailField = "popis";
            IDProCache = "cCiselnikMena";
            this.AddPopupColumn("kod", "Kód", 30);
            this.AddPopupColumn("popis", "Popis", 80);
            this.Init("cCiselnikMena");
        }
    }
}
