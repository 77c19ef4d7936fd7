using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.EM
{
    public partial class CiselnikEMSazbaOdpisGen : CYVETOCiselnik
    {
        public CiselnikEMSazbaOdpisGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base( _povoleneOperatory,  _prednastavitOperator,  _hodnotaKPredvyplnen)
        {
        }

        public CiselnikEMSazbaOdpisGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 2);
            this.DetailField = "rovnomernyZrychleny";
            this.AddPopupColumn("rovnomernyZrychleny", "Rovnoměrný / Zrychlený", 2);
            this.AddPopupColumn("sazbaPrvniRok", "Sazba 1.rok", 2);
            this.AddPopupColumn("sazbaOstatniRoky", "Sazba ostatní roky", 2);
            this.IDProCache = "cEMSazbaOdpis";
            this.Init("cEMSazbaOdpisAgenda");
        }

    }
}
