/*
 * Configures a picker control over the cDMSDokumentMetadataStav source. Rows are keyed by id and
 * shown by kod, with popis as the detail field, and kod and popis both appear as 80-wide popup
 * columns. The attributed subclass adds only the MDA name it is registered under.
 */
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.DMS
{
    public class CiselnikDMSDokumentMetadataStavGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Passes the operator and prefill strings unchanged to the base constructor.
        /// </summary>
        public CiselnikDMSDokumentMetadataStavGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikDMSDokumentMetadataStavGen()
        {
        }

        protected override void InitializeFromMDA()
        {
			this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 80);
			//konfigurace pro XAML
            this.Init("cDMSDokumentMetadataStav");
        }
    }

	/// <summary>
	/// Verze číselníku: Číselník DMS dokumentových metadat stavu.
	/// </summary>
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikDMSDokumentMetadataStav")]
    public class CiselnikDMSDokumentMetadataStav : CiselnikDMSDokumentMetadataStavGen
	{
    }
}
