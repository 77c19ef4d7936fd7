namespace JalveVex.Reporting.DOM
{
    /// <summary>
    /// Represents a band which is data dependant.
    /// </summary>
    public interface IDataBand
    {
        /// <summary>
        /// Gets the source of data band.
        /// </summary>
        object Source { get; }

        /// <summary>
        /// Gets the data iteml of data band as a variable.
        /// </summary>
        object DataItem { get; }
    }
}
