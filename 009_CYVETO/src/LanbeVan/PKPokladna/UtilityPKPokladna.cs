/*
 * Helpers for the cash-desk module: one builds the empty column layout of a print table for a cash
 * document, one passes changed rows of the operation/document-type list to a server proxy, and one
 * formats an address as a single line. The methods are static and share no state, so they can be
 * called in any order. The print table holds document header fields, partner data from the
 * organisation or workplace, and up to four VAT-rate slots.
 */
using System;
using System.Data;
using System.Windows;
using CYVETO.LanbeVan.GlobalniCiselniky;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.PKPokladna
{
    public class UtilityPKPokladna
    {
        #region Vytvareni datoveho zdroje pro report

        private static DataTable vytvorDataTable()
        {
            // The collection initializer calls Columns.Add for each entry; entries given only a
            // name get string columns, so only the listed dates, amounts and flags are typed. The
            // VAT part has four numbered slots, 0 to 3, each with a tax amount, a rate text and a
            // base without VAT, plus the totals; a report binding to these names relies on them
            // staying as they are.
            System.Data.DataTable dtTisk = new System.Data.DataTable
                                        {
                                            Columns =
                                                {
                                                    {"storno"},
                                                    {"nazevOrganizace"},
                                                    {"cisloDokladu"},
                                                    {"cisloPoDokladu"},
                                                    {"kodPokladny"},
                                                    {"datumVystaveni",typeof(DateTime)},
                                                    {"datumKnihovani",typeof(DateTime)},
                                                    {"ucelPlatby"},
                                                    {"ucetniObdobi"},
                                                    {"druhDokladu"},
                                                    {"prilohy"},
                                                    {"celkemPenez",typeof(decimal)},
                                                    {"celkemPenezCM",typeof(decimal)},
                                                    {"celkemPenezSlovy"},
                                                    {"mena"},
                                                    {"vystavil"},
                                                    {"vystavilCislo"},
                                                    {"prijem",typeof(Boolean)},
                                                    {"kopie"},
                                                    
                                                    // z vazby - organizace nebo pracoviste
                                                    {"nazevFirmy"},
                                                    {"osobniCislo"},
                                                    {"ICO"},
                                                    {"DIC"},
                                                    {"ulice"},
                                                    {"mesto"},
                                                    {"PSC"},
                                                    {"strediskoMestoUlice"},
                                                    
                                                    // druh dokladu
                                                    {"jednoduchyFormular",typeof(Boolean)},
                                                    
                                                    //DPH
                                                    {"zobrazDPH",typeof(Boolean)},
                                                    {"castkaCelkemBezDph",typeof(decimal)},
                                                    {"castkaCelkemDph",typeof(decimal)},
                                                   
                                                    {"castkaDph_0",typeof(decimal)},
                                                    {"sazbaDph_0"},
                                                    {"castkaDph_1",typeof(decimal)},
                                                    {"sazbaDph_1"},
                                                    {"castkaDph_2",typeof(decimal)},
                                                    {"sazbaDph_2"},
                                                    {"castkaDph_3",typeof(decimal)},
                                                    {"sazbaDph_3"},

                                                    {"castkaBezDph_0",typeof(decimal)},
                                                    {"castkaBezDph_1",typeof(decimal)},
                                                    {"castkaBezDph_2",typeof(decimal)},
                                                    {"castkaBezDph_3",typeof(decimal)}
                                                
                                                }
                                        };
            return dtTisk;        
        }


        #endregion
        #region Ulozeni seznamu PKPokladna v case

        /// <summary>
        /// Sends the inserted and deleted row sets together with the session ID straight to the
        /// singleton proxy in one call; nothing is checked or changed here, so both tables must
        /// already hold the rows to add and to remove.
        /// </summary>
        public static void UlozG2GPKOperacePKDokladDruh(DataTable inserted, DataTable deleted, DBGuid sessionID)
        {
            cPKOperacePKDokladDruhSingl_Proxy.UlozG2G_2(inserted, deleted, sessionID);
        }

        #endregion
        #region Privatni metody

        /// <summary>
        /// Builds the address as postcode, town and street separated by ", ", followed by one space
        /// and then the house numbers. For example, with descriptive number 12 and orientation
        /// number 3 the tail is "12/3", with only 12 it is "12", and with neither the result ends
        /// in the space after the street.
        /// </summary>
        private static String DejAdresuNaJedenRadek(CYVETO.CYVETOFramework.cAdresa _cAdresa)
        {
            String adr = "";


            adr = _cAdresa.Psc.ToString() + ", " + _cAdresa.Obec.ToString() + ", " + _cAdresa.Ulice.ToString() + " ";

            if (!_cAdresa.CisloDomovni.IsNull)
                adr = adr + _cAdresa.CisloDomovni.ToString();

            // The slash is added only when both numbers are present, so a single number never gets
            // a leading or trailing "/".
            if (!_cAdresa.CisloDomovni.IsNull && !_cAdresa.CisloOrientacni.IsNull)
                adr = adr + "/";

            if (!_cAdresa.CisloOrientacni.IsNull)
                adr = adr + _cAdresa.CisloOrientacni.ToString();
            return adr;
        }
        #endregion
    }
}
