/*
 * Supplies three index-aligned arrays for AgendaPartner, each of 29 entries: column keys, Czech
 * captions and GuidsProPravo identifiers, plus a two-value MenuAkce enum. The arrays are rebuilt
 * on every call, and only their shared order ties a key to its caption and identifier.
 */
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SharedClasses;


namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgendaPartner
    {
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "kodPartnera", "ico", "dic", "nazev", 
                                    "nazev2", "nazev3", "typOsoby", "kodPobocky", "typPobocky", "ulice", "cisloDomovni", "cisloOrientacni", "obec", "posta", "castObce", 
                                    "psc", "stat", "poznamka", "platnostOd", "platnostDo", "ucetPobocka", "kodBanky", "specSymbolPobocka", "predch_nasp", "existujeDorucAdresa",
                                    "datumUpadku", "spisovaZnackaInsRizeni", "kodSkupina", "nazevSkupina"};
            return dataSetNames;
        }

        /// <summary>
        /// Entry i captions DataSetNames entry i; for example "cisloDomovni" (10) shows as "Číslo
        /// popisné" and "predch_nasp" (23) as "Nástupce-Předchůdce".
        /// </summary>
        public static string[] PublicNames()
        {
            string[] publicNames = { "Kód partnera", "IČ", "DIČ", "Název", "Název 2", "Název 3", "Typ osoby", "Kód pobočky", "Typ pobočky", 
                                    "Ulice", "Číslo popisné", "Číslo orientační", "Obec", "Doručovací pošta", "Část obce", "PSČ", "Stát", "Poznámka", 
                                    "Platnost od", "Platnost do", "Bankovní účet", "Kód banky", "Specifický symbol", 
                                    "Nástupce-Předchůdce", "Doručovací adresa", "Datum rozhodnutí soudu o úpadku","Spisová značka insolvenčního řízení",
                                    "Kód skupiny partnerů", "Název skupiny partnerů"};
            return publicNames;
        }

        /// <summary>
        /// Repeats DataSetNames entry for entry except at index 0, where "cPartner_id" stands in
        /// place of "kodPartnera"; a column added to the other two arrays needs an entry at the
        /// same position here too.
        /// </summary>
        public static string[] GuidsProPravo()
        {
            string[] guidsProPravo = { "cPartner_id", "ico", "dic", "nazev",
                                     "nazev2", "nazev3", "typOsoby", "kodPobocky", "typPobocky", "ulice", "cisloDomovni", "cisloOrientacni", "obec", "posta", "castObce",
                                     "psc", "stat", "poznamka", "platnostOd", "platnostDo", "ucetPobocka", "kodBanky", "specSymbolPobocka", "predch_nasp", "existujeDorucAdresa",
                                     "datumUpadku", "spisovaZnackaInsRizeni", "kodSkupina", "nazevSkupina"};
            return guidsProPravo;
        }

        public enum MenuAkce
        {
            ADD,
            EDIT
        }


    }
}
