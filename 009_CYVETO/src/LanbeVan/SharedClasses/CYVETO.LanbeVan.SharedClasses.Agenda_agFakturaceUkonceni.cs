/*
 * Supplies three column keys for AgFakturaceUkonceni and their Czech captions as index-paired
 * static arrays, each rebuilt on every call.
 */
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SharedClasses;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgFakturaceUkonceni
    {
        #region DataSetNames

        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "typUkonceni",
                                      "datumUkonceni",
                                      "poznamkaUkonceni"
                                    };
            return dataSetNames;
        }

        #endregion

        #region PublicNames

        /// <summary>
        /// Index 0 "typUkonceni" shows as "Typ ukončení", 1 as "Datum ukončení" and 2 as
        /// "Poznámka"; the order must match DataSetNames.
        /// </summary>
        public static string[] PublicNames()
        {
            string[] publicNames = { "Typ ukončení",
                                     "Datum ukončení",
                                     "Poznámka"
                                   };
            return publicNames;
        }

        #endregion


    }
}
