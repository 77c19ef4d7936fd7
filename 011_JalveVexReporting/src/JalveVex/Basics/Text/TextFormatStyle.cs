namespace JalveVex.Basics.Text
{
    /// <summary>
    /// Specfies the style of number
    /// </summary>
    public enum TextFormatStyle
    {

        /// <summary>
        /// Format to 2 decimal place.
        /// </summary>
        General,

        /// <summary>
        /// Format divides by 1000 and add a comma every three digits.
        /// </summary>
        Number,

        /// <summary>
        ///  Format To Currency
        /// </summary>
        Currency,

        /// <summary>
        ///  Format To Date, Short ("d")
        /// </summary>
        Date,

        /// <summary>
        /// Format To Date, Long ("D").
        /// </summary>
        Time,

        /// <summary>
        /// Format = "Percentage"
        /// </summary>
        Percentage,

        /// <summary>
        /// Custom
        /// </summary>
        Custom

    }
}
