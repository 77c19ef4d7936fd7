using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.SB
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikSouborProCNBParametr
    /// </summary>
    public class CiselnikSouborProCNBParametrGen : CYVETO.WinControls.Custom.AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikSouborProCNBParametrGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikSouborProCNBParametrGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // This picker derives from AvCiselnik, not CYVETOCiselnik, but it is configured in
            // the same order.
            KeyField = "id";

            DisplayField = "kodCiselnik";
            AddPopupColumn("kodCiselnik", "Kód", 80);

            DetailField = "zkratkaOrganizace";
            AddPopupColumn("zkratkaOrganizace", "Název organizace (zkr.)", 80);

            AddPopupColumn("cisloStrediska", "Středisko", 80);
            // The branch column is shown in its long text form.
            AddPopupColumn("pobockaLong", "Pobočce", 80);
            AddPopupColumn("zakladniCisloUctu", "Základní č. účtu", 80);

            // The cache id is set before Init, so the loaded rows are stored under it.
            IDProCache = "cSouborProCNBParametr";
            // Init runs last, once every field and column is configured.
            Init("cSouborProCNBParametrAgenda");
        }

    }
}
