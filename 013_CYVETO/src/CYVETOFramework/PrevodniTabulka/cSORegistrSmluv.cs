namespace CYVETO.CYVETOFramework.PrevodniTabulka
{
    /// <summary>
    /// Hodnoty sloupcu zaznamu registru smluv (cSORegistrSmluv); hodnota je nazev polozky, tak jak je ulozen v databazi.
    /// </summary>
    public static class cSORegistrSmluv
    {
        public static class Stav
        {
            public const string Vytvoreny = "Vytvoreny";
        }
    }
}
