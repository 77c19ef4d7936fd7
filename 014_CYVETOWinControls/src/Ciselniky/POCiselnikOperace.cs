using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Summary description for POCiselnikOperace.
	/// </summary>
	public class POCiselnikOperace : CYVETO.WinControls.Custom.AvCiselnik
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Loads its list from the "cCiselnikOperace" source; the DataTable overload reuses a list
		/// already loaded elsewhere.
		/// </summary>
		public POCiselnikOperace() : base ()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();

			DisplayWidth = 86;
			KeyField    = "id";
			DisplayField= "kodOperace";
			DetailField = "nazevOperace";
			// The list is loaded before the popup columns are added; the DataTable constructor
			// keeps the same order.
			LoadSeznam("cCiselnikOperace");
			AddPopupColumn("kodOperace", "Kód operace",30);
			AddPopupColumn("nazevOperace", "Název operace",300);
		}

		/// <summary>
		/// DisplayWidth is not set here, so this overload keeps the base default width.
		/// </summary>
		public POCiselnikOperace(DataTable sezCopy) : base ()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();

			KeyField    = "id";
			DisplayField= "kodOperace";
			DetailField = "nazevOperace";
			LoadSeznam(sezCopy);
			AddPopupColumn("kodOperace", "kód operace",30);
			AddPopupColumn("nazevOperace", "Název operace",300);
		}

		/// <summary>
		/// Reloads from a supplied table without adding popup columns again, so repeated calls do
		/// not duplicate them. It also calls InitializeComponent again, which creates a new
		/// components container.
		/// </summary>
		public void ZnovuNacteni(DataTable sezCopy)
		{
			InitializeComponent();

			KeyField    = "id";
			DisplayField= "kodOperace";
			DetailField = "nazevOperace";
			LoadSeznam(sezCopy);
		}

		/// <summary>
		/// Reloads the list from its named source and keeps the current field settings.
		/// </summary>
		public void NactiData()
		{
			LoadSeznam("cCiselnikOperace");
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
