using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base.TextBoxes
{
    /// <summary>
    /// textbox pro kontrolu editace pole databázového roku a souvisejících
    /// </summary>
    public class IsTextBoxDBRok : AvTextBoxInt
    {
        /// <summary>
        /// obsazení defaultní masky polem textboxu ve tvaru text maska
        /// </summary>
        public IsTextBoxDBRok()
            : base("null", "null", cIsprofinMain.VratRok(Session.Current.ID).ToString())
        {
        }

        /// <summary>
        /// obsazení masky v tvaru text maska
        /// </summary>
        /// <param name="povoleneOperatory"></param>
        /// <param name="prednastavitOperator"></param>
        /// <param name="hodnotaKPredvyplneni"></param>
        public IsTextBoxDBRok(string povoleneOperatory, string prednastavitOperator, string hodnotaKPredvyplneni)
            : base(povoleneOperatory, prednastavitOperator, hodnotaKPredvyplneni == "null" ? cIsprofinMain.VratRok(Session.Current.ID).ToString() : hodnotaKPredvyplneni)
        {
        }
    }
}
