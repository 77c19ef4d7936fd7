using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;

namespace CYVETO.Client
{
    /// <summary>
    /// Ulohy hlavniho okna po prihlaseni, ktere bezi ve vlaknech: pregenerovani cache prav a nacteni prav
    /// (Load) a hledani novych upozorneni uzivatele, jejichz agendy se maji po startu otevrit
    /// (HledejVNovychUpozorneni plni startUpSeznam).
    /// </summary>
    public class PregenerujCacheAPrenactiPravaClientOnly
    {
        /// <summary>
        /// Datovy zdroj novych upozorneni: dsp_cUpozorneniNove_select (sessionid), sloupec kodAgendy.
        /// </summary>
        public const string NovaUpozorneniObjectName = "cUpozorneniNove";

        /// <summary>
        /// True, kdyz Load prava uspesne pregeneroval a nacetl.
        /// </summary>
        public bool pregenerujCacheAPrenactiPravaClientOnly_succ = false;

        /// <summary>
        /// Agendy k otevreni po startu oddelene '|'.
        /// </summary>
        public string startUpSeznam = "";

        public void Load()
        {
            try
            {
                Session.Current.PregenerujCacheAPrenactiPravaClientOnly();
                pregenerujCacheAPrenactiPravaClientOnly_succ = true;
            }
            catch (Exception ex)
            {
                pregenerujCacheAPrenactiPravaClientOnly_succ = false;
                CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
        }

        public void HledejVNovychUpozorneni()
        {
            // bez databaze (formularova aplikace) nejsou upozorneni
            if (Enviroment.BezimBezDatabaze)
                return;
            try
            {
                DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(NovaUpozorneniObjectName, Session.Current.ID);
                List<string> agendy = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    string kod = dr["kodAgendy"].ToString();
                    if (kod != "" && !agendy.Contains(kod))
                        agendy.Add(kod);
                }
                startUpSeznam = string.Join("|", agendy.ToArray());
            }
            catch (Exception ex)
            {
                CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
        }
    }
}
