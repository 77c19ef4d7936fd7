namespace CYVETO.WinControls.Ciselniky
{

	#region using

	using System.ComponentModel;

	using CYVETO.WinControls.Interfaces;
	using CYVETO.WinControls.Custom;

	#endregion

	/// <summary>
	/// Summary description for CiselnikRTSpravceRozpoctuKapitola.
	/// </summary>
	public class CiselnikRTSpravceRozpoctuKapitola : AvCiselnik, AvICiselnik
	{

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTSpravceRozpoctuKapitola()
		{

			// There is no try/catch here, so an exception from Init reaches whoever creates the
			// control.
			KeyField="id";
			DisplayField="kod";
			DetailField="nazev";
			AddPopupColumn("kod","Kód",30);
			AddPopupColumn("nazev","Název",150);	

			// InitializeComponent is never called, so components stays null and Dispose skips it.
			IDProCache="cRTCiselnikSpravceRozpoctuKapitola";
			Init("cRTCiselnikSpravceRozpoctuKapitola");
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
