/*
 * Generated picker whose InitializeFromMDA sets the key, display prijmeni and detail jmeno, popup
 * columns for those plus titulPred, and the cache ID cZamestnanec. It then calls Init with
 * cZamestnanecCiselnik. The subclass sets Aktual after this runs.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.RZ
{
	/// <summary>
	/// Popis k CiselnikZamestnanec.
	/// </summary>
	public class CiselnikZamestnanecProVISGen : XAMLControls.Custom.CYVETOCiselnik
	{
        #region Constructors

        public CiselnikZamestnanecProVISGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikZamestnanecProVISGen()
            : base()
        {
        }
        #endregion Constructors

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "prijmeni";
            AddPopupColumn("prijmeni", "Příjmení", 80);
            DetailField = "jmeno";
            AddPopupColumn("jmeno", "Jméno", 80);
            // titulPred appears only as a popup column.
            AddPopupColumn("titulPred", "Titul", 80);
            IDProCache = "cZamestnanec";
            Init("cZamestnanecCiselnik");
        }
	}
}
