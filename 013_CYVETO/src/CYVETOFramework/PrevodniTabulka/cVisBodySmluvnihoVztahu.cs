namespace CYVETO.CYVETOFramework.PrevodniTabulka
{
    /// <summary>
    /// Hodnoty sloupcu bodu smluvniho vztahu (cVisBodySmluvnihoVztahu); hodnota je nazev polozky, tak jak je ulozen v databazi.
    /// </summary>
    public static class cVisBodySmluvnihoVztahu
    {
        public static class Stav
        {
            public const string Stornovano = "Stornovano";
            public const string Uzavreno = "Uzavreno";
        }
    }
}
