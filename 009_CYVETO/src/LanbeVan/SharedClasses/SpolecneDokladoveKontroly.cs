/*
 * Loads the list of purposes (cisUcel) for an accounting operation, then picks or clears its
 * selected key. When either account id is set, the list is read for the operation's ID. If
 * operace.Ucel is "A", a single row, or else the first row with priorita = 1, becomes the key.
 * Otherwise the whole list is read. Finally the key is cleared unless it matches a row in the
 * current view.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.LanbeVan.PodvojneUcetnictvi;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Prizpusobeni;


#endregion

namespace CYVETO.LanbeVan.SharedClasses
{
    public class SpolecneDokladoveKontroly
    {
        #region Konstruktory

        public SpolecneDokladoveKontroly()
        {
        }

        #endregion

        #region Metody



        public static void SetUcel(CiselnikUcel cisUcel, cUcOperace operace, bool novyZaznam)
        {
            string rowFilter;

            #region if ((!operace.CUcetMD_id.IsNull) || (!operace.CUcetD_id.IsNull))

            if ((!operace.CUcetMD_id.IsNull) || (!operace.CUcetD_id.IsNull))
            {
                cisUcel.LoadSeznam(cBaseDataCommunication.VratTabulkuZSQL(null, "cCiselnikUcel", Session.Current.ID, operace.ID, null, false));
                if ((cisUcel.CurrentDataView.Count == 1) && (operace.Ucel.ToString() == "A"))
                    cisUcel.Key = cisUcel.CurrentDataView[0]["id"].ToString();

                // With several rows, " priorita = 1" is appended to the current filter for the
                // moment. For example, an existing filter "a" becomes "a and  priorita = 1", and
                // an empty one becomes " priorita = 1". The original filter is then restored.
                if (cisUcel.CurrentDataView.Count > 1)
                {
                    rowFilter = "";
                    if (!String.IsNullOrEmpty(cisUcel.VratRowFilter()))
                        rowFilter = " and ";

                    cisUcel.CurrentDataView.RowFilter = cisUcel.VratRowFilter() + rowFilter + " priorita = 1";
                    if ((cisUcel.CurrentDataView.Count > 0) && (operace.Ucel.ToString() == "A"))
                        cisUcel.Key = cisUcel.CurrentDataView[0]["id"].ToString();
                    cisUcel.CurrentDataView.RowFilter = cisUcel.VratRowFilter();
                }
            }
            else
                cisUcel.LoadSeznam(cBaseDataCommunication.VratTabulkuZSQL(null, "cCiselnikUcel", Session.Current.ID, "", null, false));

            #endregion

            #region if (cisUcel.CurrentDataView.Count == 0)

            if (cisUcel.CurrentDataView.Count == 0)
                cisUcel.Key = null;

            // Clears any key, including one kept from an earlier call, that the loaded view does
            // not contain.
            bool nasel = false;
            foreach (DataRowView dr in cisUcel.CurrentDataView) 
            {
                if (dr["id"].ToString() == cisUcel.Key)
                {
                    nasel = true;
                    break;
                }
            }

            if (!nasel)
                cisUcel.Key = null;

            #endregion
        }

        #endregion
    }
}
