/*
 * Supplies two parallel arrays describing the filing-plan columns that agendas add to their lists:
 * the dataset column names and their display captions.
 */
namespace CYVETO.LanbeVan.ERMSSpravaElektronickychDokumentu
{
    /// <summary>
    /// Sloupce zarazeni dokladu do spisoveho planu, ktere agendy pridavaji do svych seznamu: nazvy v datasetu
    /// a popisky ve stejnem poradi jako SQL vyrazy agendy (o.datumPrenosu ... VS.plneUrcenySpisovyZnak, SR.nazev).
    /// </summary>
    public static class ZarazeniDoSpisovehoPlanu
    {
        /// <summary>
        /// Index i here pairs with PublicNames()[i] and with the agenda's SQL expression at the
        /// same position, e.g. index 2 is dokumentZnicen with caption Dokument zničen. A new column
        /// has to be inserted at the same index in every list. Each call builds a new array, so
        /// callers may change the one they get.
        /// </summary>
        public static string[] DataSetNames()
        {
            return new string[] { "datumPrenosu",
                                  "datumZniceni",
                                  "dokumentZnicen",
                                  "jeAnalogovy",
                                  "pocetListu",
                                  "prideleneExterniID",
                                  "typPisemnosti",
                                  "kodArchivniVecneSkupiny",
                                  "nazevArchivniVecneSkupiny",
                                  "vecnaSkupina",
                                  "skartacniRezim" };
        }

        public static string[] PublicNames()
        {
            return new string[] { "Datum přenosu",
                                  "Datum zničení",
                                  "Dokument zničen",
                                  "Analogový",
                                  "Počet listů",
                                  "Přidělené externí ID",
                                  "Typ písemnosti",
                                  "Kód archivní věcné skupiny",
                                  "Archivní věcná skupina",
                                  "Věcná skupina",
                                  "Skartační režim" };
        }
    }
}
