/*
 * Loads a DataTable for a named data object of the project in eProjekt_id. The two bilance names
 * go through cBilanceGridSingle_Proxy with an investment flag, SouctovaBilance yields null, and
 * any other name is read with IsDataComunication.GetTable filtered on the project ID.
 */
using System;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base;
using CYVETO.WinControls.BasicForms;
using CYVETO.CYVETOFramework;
using System.Data;

namespace CYVETO.XAMLControls.BasicForms
{
    public class CYVETODataVazba
    {
        public string eProjekt_id { get; set; }

        public CYVETODataVazba() { }

        public DataTable VratDataTable(string SqlObjekt)
        {
            DataTable dt = null;
            switch (SqlObjekt)
            {
                case "NeinvesticniBilance":
                    dt = cBilanceGridSingle_Proxy.NactiData(Session.Current.ID, eProjekt_id, false);
                    break;
                case "InvesticniBilance":
                    dt = cBilanceGridSingle_Proxy.NactiData(Session.Current.ID, eProjekt_id, true);
                    break;
                case "SouctovaBilance"://nenacitam nikdy
                    break;
                default:
                    // Quotes in the ID are doubled, so ab'c yields eProjekt_id ='ab''c'; a null ID
                    // gives an empty string literal.
                    dt = IsDataComunication.GetTable(SqlObjekt, Session.Current.ID, "eProjekt_id ='" + (eProjekt_id ?? "").Replace("'", "''") + "'");
                    break;
            }
            return dt;
        }

    }
}
