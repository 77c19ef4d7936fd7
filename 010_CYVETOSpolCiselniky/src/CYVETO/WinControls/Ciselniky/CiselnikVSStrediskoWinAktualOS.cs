namespace CYVETO.WinControls.Ciselniky
{
	/// <remarks>
	/// CiselnikStredisko s nastaveným modulem VS
	/// </remarks>
	public class CiselnikVSStrediskoWinAktualOS : CiselnikStredisko
	{

        #region Constructors

        /// <summary>
        /// Cost-centre picker bound to the VS module. It differs from CiselnikStredisko only in the
        /// module it sets.
        /// </summary>
        public CiselnikVSStrediskoWinAktualOS()
        {
            // The module code is set in the constructor, so it is in place before any data is
            // loaded for this instance.
            this.Modul = "VS";
        }
        #endregion Constructors
    }
}
