using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Label pro Isprofin forms.
    /// Umožňuje např. dynamické titulky s obsahem z databáze
    /// </summary>
	public class IsLabel : AvLabel, IDynamicText, IUID
	{

        /// <summary>
        /// Declares IDynamicText and IUID; their members come from AvLabel.
        /// </summary>
        public IsLabel()
            : base()
        { }

	}
}
