namespace CYVETO.XAMLControls.Utils
{
    /// <summary>
    /// Kontrola cisel zadanych v prvcich (napr. hodiny, minuty a sekundy v AbsTimeBox).
    /// </summary>
    public static class MathUtil
    {
        /// <summary>
        /// Cislo omezene na rozsah min..max.
        /// </summary>
        public static int ValidateNumber(int value, int minValue, int maxValue)
        {
            if (value < minValue)
                return minValue;
            if (value > maxValue)
                return maxValue;
            return value;
        }

        /// <summary>
        /// Text prevedeny na cislo omezene na rozsah min..max; text, ktery neni cislo, da min.
        /// </summary>
        public static int ValidateNumber(string text, int minValue, int maxValue)
        {
            int value;
            if (!int.TryParse(text, out value))
                return minValue;
            return ValidateNumber(value, minValue, maxValue);
        }
    }
}
