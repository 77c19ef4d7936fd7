/*
 * Supplies sixteen column keys and their Czech captions for AgFakturaceOprPol as two static arrays
 * paired by index; neither method reads any state or takes input, and each call returns a fresh
 * array.
 */
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SharedClasses;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgFakturaceOprPol
    {
        #region DataSetNames

        /// <summary>
        /// The order here defines each column's index; for instance "vysePohledavky" is index 5 and
        /// "vyseOpravnePolozky" index 8, and PublicNames must list captions in that same order.
        /// </summary>
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "typDokladu",
                                     "cisloDokladu",
                                     "cisloRadku",
                                     "cisloPrvDokladu",
                                     "cisloUctu",
                                     "vysePohledavky",
                                     "datumSplatnosti",
                                     "procentoOpravnePolozky",
                                     "vyseOpravnePolozky",
                                     "datumOpravnaPolozka",
                                     "popisZakazky",
                                     "partnerNazev",
                                     "partnerICO",
                                     "poznamka",
                                     "datumGenerovani",
                                     "typOP"
                                    };
            return dataSetNames;
        }

        #endregion

        #region PublicNames

        /// <summary>
        /// Captions pair with DataSetNames by index: "partnerICO" (12) shows as "IČ" and
        /// "popisZakazky" (10) as "Zakázka". Keeping both lists at sixteen entries in the same
        /// order is what keeps every caption on its key; a missing entry here shifts all later
        /// captions by one.
        /// </summary>
        public static string[] PublicNames()
        {
            string[] publicNames = { "Typ dokladu",
                                   "Číslo dokladu ",
                                   "Číslo řádku ",
                                   "Číslo prvotního dokladu",
                                   "Číslo účtu",
                                   "Výše pohledávky",
                                   "Datum splatnosti",
                                   "Procento opravné položky",
                                   "Výše opravné položky",
                                   "Datum opravné položky",
                                   "Zakázka",
                                   "Partner",
                                   "IČ",
                                   "Poznámka",
                                   "Datum generování",
                                   "Typ opravné položky"
                                   };
            return publicNames;
        }

        #endregion
    }
}
