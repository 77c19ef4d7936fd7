using System.ComponentModel;
using System.Windows.Forms;
using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Summary description for DDssSezRezCJ.
	/// </summary>
	public class DDssSezRezCJ : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Pick list over reservation records: the key is "id", the shown text is "cislo_rok" and
		/// the detail column is "vraceno".
		/// </summary>
		public DDssSezRezCJ() : base ()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();

			KeyField    = "id";
			DisplayField= "cislo_rok";
			DetailField = "vraceno";
			// Cache identifier under which the base class keeps the loaded list, so every instance
			// sharing it reads the same data.
			IDProCache	= "cRezervaceCJ";

			AddPopupColumn("cislo_rok", "Číslo",30);
			AddPopupColumn("vraceno", "Název",300);

			this.PopisekVisible = false;
			// Init runs last, after the fields, popup columns and label visibility are set, so it
			// sees the finished configuration.
			Init("DDssSezRezCJ");
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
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
	}
}
