namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Výběr právní formy (WPF obdoba CYVETO.EDS.Ciselniky.CiselnikKodyPravniForma): ukládá id, zobrazuje
    /// kód právní formy s popisem.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyPravniFormaWPF")]
    public class CiselnikKodyPravniFormaWPF : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodPravniForma";
            AddPopupColumn("kodPravniForma", "Kód", 40);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 300);
            IDProCache = "_eKodyPravniForma";
            Init("_eKodyPravniFormaDD");
        }
    }
}
