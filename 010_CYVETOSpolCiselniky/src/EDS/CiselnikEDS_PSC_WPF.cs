namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Výběr PSČ (WPF obdoba CYVETO.EDS.Ciselniky.ciselnikPSC). Formuláře ukládají do objektu samo PSČ
    /// (Psc = Key), proto je klíčem sloupec psc; obec je detail, pošta je jen v rozbalovacím seznamu.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikEDS_PSC_WPF")]
    public class CiselnikEDS_PSC_WPF : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "psc";
            DisplayField = "psc";
            AddPopupColumn("psc", "PSČ", 80);
            DetailField = "obec";
            AddPopupColumn("obec", "Obec", 80);
            AddPopupColumn("posta", "Pošta", 80);
            IDProCache = "_ePSC";
            Init("_ePSC");
        }
    }
}
