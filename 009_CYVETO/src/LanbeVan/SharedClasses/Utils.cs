using System;
using System.Collections;
using System.Linq;
using System.Data;

using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class Utils
    {
        /// <summary>
        /// Řeší režim agend Přijaté faktury a Ostatní platby.
        /// </summary>
        /// <param name="id">ID dokladu přijatého</param>
        /// <param name="typ">Typ v cRoFptDruh nebo cRoOpDruh - PF nebo OP</param>
        /// <param name="kodDruh">KOD v cRoFptDruh nebo cRoOpDruh</param>
        /// <param name="typDruh">TYP v cRoFptDruh nebo cRoOpDruh - F + číslo nebo O + číslo (číslo = 1 nebo 2)</param>
        public static bool ZachovatPovinnouPlatebniPredkontaci(string id, string typ, string kodDruh, string typDruh)
        {
            bool func = true;
            Hashtable parametry = new Hashtable();
            parametry.Add("typ", typDruh);
            parametry.Add("kod", kodDruh);
            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("cRoZrusPkInfo", Session.Current.ID, typ, parametry);

            // Boolean.Parse throws if the value is not "True" or "False".
            if (dt != null && dt.Rows.Count > 0 && Boolean.Parse(dt.Rows[0][0].ToString()) == true) func = false;
            return func;
        }

        /// <summary>
        /// Řeší režim agend Přijaté faktury a Ostatní platby.
        /// </summary>
        /// <param name="id">ID dokladu přijatého</param>
        /// <param name="typ">Typ v cRoFptDruh nebo cRoOpDruh - PF nebo OP</param>
        /// <param name="kodDruh">KOD v cRoFptDruh nebo cRoOpDruh</param>
        /// <param name="typDruh">TYP v cRoFptDruh nebo cRoOpDruh - F + číslo nebo O + číslo (číslo = 1 nebo 2)</param>
        public static bool ZrusitPovinnouPlatebniPredkontaci(string id, string typ, string kodDruh, string typDruh)
        {
            // Exact negation of ZachovatPovinnouPlatebniPredkontaci.
            return !ZachovatPovinnouPlatebniPredkontaci(id, typ, kodDruh, typDruh);
        }


        /// <summary>
        /// Přečte hodnotu parametru OOSOspecialniNavaznostPredkontaci.
        /// </summary>
        public static bool ParametrOOSOspecialniNavaznostPredkontaci()
        {
            // An empty default is used when the parameter is not set, and it is then converted by
            // GetBoolFromString.
            string hodnota = cParametry.DejHodnotu("specialniNavaznostPredkontaci", Session.Current.ID, "");
            return CYVETO.CYVETOFramework.UserFunction.GetBoolFromString(hodnota);
        }

        /// <summary>
        /// Upozorní uživatele, že pracuje ve starém účetním roce, když už existuje nový.
        /// </summary>
        public static void UpozorneniStarehoRoku(CYVETOFramework.PraAgenda agenda)
        {
            bool existujeStaryUcetniRokVeSpatnemStavu = false;
            // The check runs only when the parameter holds exactly "true" in lower case.
            if (cParametry.DejHodnotu("UpozorneniStarehoRoku", Session.Current.ID, "FA") == "true")
            {
                DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUcetniRok", CYVETO.CYVETOFramework.Session.Current.ID);
                // A new year ("N") ending in the server's current calendar year.
                var novyUcetniRok = from novyUcetniRok1 in dt.AsEnumerable()
                                    where (novyUcetniRok1.Field<string>("stav") == "N" && novyUcetniRok1.Field<DateTime>("platiDo").Year == CYVETO.CYVETOFramework.Enviroment.ServerInfo.Now.Year)
                                    select novyUcetniRok1;
                DataView novyUcetniRokDataView = novyUcetniRok.AsDataView();

                // Exactly one match is required; zero or several matches skip the warning.
                if (novyUcetniRokDataView.Count == 1) //Existuje nový účetní rok platný v běžném roce
                {
                    // The year open in the session, ending in the session accounting year and in a
                    // state other than "S" or "N".
                    var aktualniUcetniRok = from aktualniUcetniRok1 in dt.AsEnumerable()
                                            where (aktualniUcetniRok1.Field<string>("stav") != "S" 
                                                && aktualniUcetniRok1.Field<string>("stav") != "N"
                                                && aktualniUcetniRok1.Field<DateTime>("platiDo").Year == Int32.Parse(CYVETO.CYVETOFramework.Session.Current.UcetniRok.ToString()))
                                            select aktualniUcetniRok1;
                    DataView aktualniUcetniRokDataView = aktualniUcetniRok.AsDataView();

                    if (aktualniUcetniRokDataView.Count == 1)
                    { //Existuje aktualní účetní rok platný v běžném roce, který není ve stavu uzavřen.

                        existujeStaryUcetniRokVeSpatnemStavu = true;
                    }
                }

                if (existujeStaryUcetniRokVeSpatnemStavu)
                    CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Pozor, nacházíte se ve starém účetním roce. Nepořizujte nové doklady.", agenda.Label, Prizpusobeni.CYVETOMessageBoxButtons.OK, Prizpusobeni.CYVETOMessageBoxIcon.Error);
            }
        }


    }
}
