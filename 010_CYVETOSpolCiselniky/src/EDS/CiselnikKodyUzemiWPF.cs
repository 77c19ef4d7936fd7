namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Výběr území (WPF obdoba CYVETO.EDS.Ciselniky.CiselnikKodyUzemi): ukládá id, zobrazuje kód území s názvem.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyUzemiWPF")]
    public class CiselnikKodyUzemiWPF : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodUzemi";
            AddPopupColumn("kodUzemi", "Kód", 50);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Popis", 350);
            IDProCache = "_eKodyUzemi";
            Init("_eKodyUzemiDD");
        }
    }
}
