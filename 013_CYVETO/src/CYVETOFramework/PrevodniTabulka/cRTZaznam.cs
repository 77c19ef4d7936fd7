namespace CYVETO.CYVETOFramework.PrevodniTabulka
{
    /// <summary>
    /// Hodnoty sloupcu zaznamu rozpoctu (cRTZaznam); hodnota je nazev polozky, tak jak je ulozen v databazi.
    /// </summary>
    public static class cRTZaznam
    {
        public static class DruhRezervace
        {
            public const string Ocekavane_prijmy = "Ocekavane_prijmy";
            public const string Rezervace_prostredku = "Rezervace_prostredku";
        }
    }
}
