using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// IsPanel, Panel pro Isprofin forms.
    /// </summary>
    public class IsPanel : AvPanel
    {

        /// <summary>
        /// Adds no members to AvPanel.
        /// </summary>
        public IsPanel()
            : base()
        { }

    }
}
