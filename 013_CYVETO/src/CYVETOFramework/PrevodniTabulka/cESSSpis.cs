namespace CYVETO.CYVETOFramework.PrevodniTabulka
{
    /// <summary>
    /// Hodnoty sloupcu spisu ESS (cESSSpis); hodnota je nazev polozky, tak jak je ulozen v databazi.
    /// </summary>
    public static class cESSSpis
    {
        public static class Stav
        {
            public const string Nevyrizeny = "Nevyrizeny";
        }
    }
}
