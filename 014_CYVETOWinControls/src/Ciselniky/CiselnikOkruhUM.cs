/*
 * A lookup keyed by id that shows the okruh column, loaded from cCiselnikOkruhUM with its label
 * hidden; its constructor has no exception handling.
 */
namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Ciselnik Okruhu.
	/// </summary>
	public class CiselnikOkruhUM : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
	{
		public CiselnikOkruhUM()
		{
			KeyField = "id";
			DisplayField = "okruh";
			AddPopupColumn("okruh", "Okruh", 30);
			Init("cCiselnikOkruhUM");
			PopisekVisible = false;
		}
	}
}
