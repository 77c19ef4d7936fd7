/*
 * Configures a picker over cRDDatovyZdrojAgenda. Rows are keyed by id and shown by nazev, with
 * popis as the detail field, and the picker is cached as cRDDatovyZdroj. The attributed subclass
 * sends the additional parameter ciselnik = true from AdjustControls. It also adds JenNeagendove,
 * which limits the view to rows whose cAgenda_id is null by rebuilding the RowFilter through
 * VratRowFilter.
 */
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RD
{
    public class CiselnikRDDatovyZdrojGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        public CiselnikRDDatovyZdrojGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRDDatovyZdrojGen()
        {
        }

        protected override void InitializeFromMDA()
        {
			this.KeyField = "id";
            this.DisplayField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 80);
			this.IDProCache = "cRDDatovyZdroj";
            //konfigurace pro XAML
            this.Init("cRDDatovyZdrojAgenda");
        }
    }

	/// <summary>
	/// Verze číselníku: Číselník RD datových zdrojů
	/// </summary>
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikRDDatovyZdroj")]
    public class CiselnikRDDatovyZdroj : CiselnikRDDatovyZdrojGen
	{
        /// <summary>
        /// Starts false, so no agenda restriction applies until the property is set.
        /// </summary>
        private bool jenNeagendove;

        protected override void AdjustControls()
        {
            this.PridejAdditionalParms("ciselnik", true);
        }

        public bool JenNeagendove
        {
            get { return jenNeagendove; }
            set
            {
                // The filter is rebuilt only when the value actually changes, and Key is left as
                // it is.
                if (jenNeagendove != value)
                {
                    jenNeagendove = value;
                    CurrentDataView.RowFilter = VratRowFilter();
                }
            }
        }

        public override string VratRowFilter()
        {
            string filtr = base.VratRowFilter();

            if (jenNeagendove)
            {
                // Example: a base of kod = 'A' gives (kod = 'A') and cAgenda_id is null. A null or
                // blank base is not wrapped, so only the clause remains, preceded by any
                // whitespace.
                if (!string.IsNullOrWhiteSpace(filtr))
                    filtr = "(" + filtr + ") and ";
                filtr = filtr + "cAgenda_id is null";
            }

            return filtr;
        }
    }
}
