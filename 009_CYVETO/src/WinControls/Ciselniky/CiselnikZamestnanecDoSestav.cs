/*
 * Employee picker for reports that narrows its list when proCo is VS63. With a logged-in store, it
 * reads that store's VsZobrazeni value from cVsParametr. The value P limits the list to employees
 * whose ukonceniPPV is empty or not yet past; any other value clears the filter, and both cases
 * set CVsSklad_id to the store. Other proCo values, or no logged-in store, keep the base setup.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.LanbeVan.VystrojniSklad;

namespace CYVETO.WinControls.Ciselniky
{
    // -----------------------------------------------------------------------------
    /// <summary>
    /// Číselník seznamu pro pracovníky
    /// </summary>
    // -----------------------------------------------------------------------------
    public class CiselnikZamestnanecDoSestav : CYVETO.SpolCiselniky.RZ.CiselnikZamestnanec
    {
        public CiselnikZamestnanecDoSestav() : this(null,null,null,null){}
        public CiselnikZamestnanecDoSestav(string proCo) : this(proCo, null, null, null) { }
        
        public CiselnikZamestnanecDoSestav(string proCo, string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
            switch (proCo)
            {
                case "VS63":
                    if (VsAktualniPristup.Sklad != null)
                    {
                        string key = "VsZobrazeni";
                        string tableName = "cVsParametr";
                        string where =
                            " cVsSklad_id = ''" + VsAktualniPristup.Sklad.ID + "''" +
                            " and [key] = ''" + key + "''";
                        // The result is cast to string, so a null value falls into the else branch
                        // and clears the filter.
                        string value = (string)VsBusEnvironment.GetValueFromTable(tableName, where, "hodnota", Session.Current.ID.ToString());
                        if (value == "P")
                        {
                            // getdate() is evaluated by the database when the list is loaded, not
                            // when the control is built.
                            this.WHEre = "( ukonceniPPV is null or getdate() <= ukonceniPPV )";
                            this.CVsSklad_id = VsAktualniPristup.Sklad.ID;
                        }
                        else
                        {
                            this.WHEre = null;
                            this.CVsSklad_id = VsAktualniPristup.Sklad.ID;
                        }
                    }
                    break;

                default:
                    break;
            }
            
        }
        
    }
}
