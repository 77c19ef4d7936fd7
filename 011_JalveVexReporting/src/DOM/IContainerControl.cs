namespace JalveVex.Reporting.DOM
{
    /// <summary>
    /// Defines the interface for containers of controls.
    /// </summary>
    public interface IContainerControl
    {
        /// <summary>
        /// Gets child collection.
        /// </summary>
        /// <returns> The child collection. </returns>
        ReportControlCollection Controls { get; }
        /// <summary>
        /// Determines whether the specified control is valid child of this container control.
        /// </summary>
        /// <param name="c"> Child to check. </param>
        /// <returns> True if the specified control is valid child of this container control. </returns>
        bool IsValidChild(ReportControl c);
    }
}
