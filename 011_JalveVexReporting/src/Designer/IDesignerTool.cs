namespace JalveVex.Reporting.Designer
{
    /// <summary>
    /// Defines the interface for controls as tools in a designer view.
    /// </summary>
    public interface IDesignerTool
    {
        /// <summary>
        /// Updates the tool.
        /// </summary>
        /// <param name="arg"> Argument to update the tool. </param>
        void UpdateTool(DesignerToolArgs arg);

        /// <summary>
        /// Sets the status text of the tool.
        /// </summary>
        /// <param name="text"> Text to set. </param>
        void SetStatusText(string text);
    }
}
