namespace CYVETO.WinControls.Ciselniky
{

	#region using

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using CYVETO.WinControls.Basic;
	using CYVETO.WinControls.Interfaces;

	#endregion

	/// <summary>
	/// Summary description for CiselnikPartner.
	/// </summary>
	public class CiselnikPartner : Custom.AvCiselnik, AvICiselnik
	{

		#region construct

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Inits control
		/// </summary>
		public CiselnikPartner()
		{
			try
			{
				InitializeComponent();
				// The total width of 296 leaves 200 for the name next to the 96-wide code.
				this.Width = 296;
				DisplayWidth = 96;
				KeyField="id";
				DisplayField="kodPartnera";
				DetailField="nazev";
				IDProCache="cPartner";

				// Here Init runs before the popup columns are added, unlike in the other lookups.
				Init("cPartner");
				AddPopupColumn("kodPartnera","Kód partnera",30);
				AddPopupColumn("nazev","Název",30);	

			}
			catch (Exception ex)
			{
				// A failure is shown to the user and swallowed.
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: "+ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Hand );
			}
		}

		#endregion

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
