/*
 * Holds two picker classes that carry no MDA name attribute. The first reads
 * cRSPRezervaceIISSPAgenda and shows rows by rezervaceCislo alone. The second reads
 * cRSPRezervaceIISSPRadekAgenda and shows rows by radekCislo, with text as the detail field. Each
 * sets its cache id to its source name without the Agenda suffix.
 */
using CYVETO.WinControls;

using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    #region RSPRezervaceIISSP

    /// <summary>
    /// Generovaná verze - číselník pro Rezervace IS SP
    /// </summary>
    public class CiselnikRSPRezervaceIISSPGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Passes the three strings unchanged to the base constructor.
        /// </summary>
        public CiselnikRSPRezervaceIISSPGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPRezervaceIISSPGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "rezervaceCislo";
            // Only rezervaceCislo is shown; no detail field is set.
            this.AddPopupColumn("rezervaceCislo", "Číslo", 80);

            IDProCache = "cRSPRezervaceIISSP";

            //konfigurace pro AV
            this.Init("cRSPRezervaceIISSPAgenda");
        }
    }

    #endregion RSPRezervaceIISSP

    #region RSPRezervaceIISSPRadek

    /// <summary>
    /// Generovaná verze - číselník pro Řádky rezervací IS SP
    /// </summary>
    public class CiselnikRSPRezervaceIISSPRadekGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Passes the three strings unchanged to the base constructor.
        /// </summary>
        public CiselnikRSPRezervaceIISSPRadekGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPRezervaceIISSPRadekGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            // Rows are identified in the list by radekCislo, with text as their detail.
            this.DisplayField = "radekCislo";
            this.AddPopupColumn("radekCislo", "Řádek", 80);
            this.DetailField = "text";
            this.AddPopupColumn("text", "Text", 80);

            IDProCache = "cRSPRezervaceIISSPRadek";

            //konfigurace pro AV
            this.Init("cRSPRezervaceIISSPRadekAgenda");
        }
    }

    #endregion RSPRezervaceIISSPRadek

 }
