using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Standardní třída IS Profin pro editaci datumu
    /// </summary>
	public class IsTextBoxDatum : AvTextBoxDatum
	{
		/// <summary>
		/// Adds no members; all date editing comes from AvTextBoxDatum.
		/// </summary>
		public IsTextBoxDatum() : base() { }
	}
}
