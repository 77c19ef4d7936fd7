/*
 * Generated picker whose InitializeFromMDA sets the key, display codeSearch and detail nazev,
 * three popup columns, cUtvar_id as the tree parent field and the cache ID cUtvar. It then calls
 * Init with cESSOrganizacniStrukturaStrom. The tree display itself is set in the subclass's
 * AdjustControls.
 */
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.RZ
{
	/// <summary>
	/// Ukázka, jak poslat číselník do okýnka.
	/// </summary>
	public class CiselnikESSOrganizacniStrukturaStromGen : XAMLControls.Custom.CYVETOCiselnik
	{

        #region Constructors

        public CiselnikESSOrganizacniStrukturaStromGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikESSOrganizacniStrukturaStromGen()
            : base()
        {
        }
        #endregion Constructors

        protected override void InitializeFromMDA()
        {
            // Atributy
            KeyField = "id";
            DisplayField = "codeSearch";
            AddPopupColumn("codeSearch", "Zaměstnanec", 200);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název místa", 80);
            // Added with an empty header; the subclass uses the same nazevUtvaru field as the tree
            // text.
            AddPopupColumn("nazevUtvaru", "", 80);
            IDParentTreeView = "cUtvar_id";
            IDProCache = "cUtvar";
            Init("cESSOrganizacniStrukturaStrom");
        }
	}
}
