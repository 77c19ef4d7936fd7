/*
 * Configures a lookup control over postal codes: the constructor sets the key, display and detail
 * columns, three popup columns and a cache id, then calls Init with a data source name. The
 * Display getter shortens the shown text to at most five characters.
 */
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikPSC : CYVETO.WinControls.Custom.AvCiselnik, AvICiselnik
	{
		private System.ComponentModel.Container components = null;

		public CiselnikPSC()
		{
			InitializeComponent();
			
			this.KeyField = "id";
			this.DisplayField = "psc";
			this.DetailField = "obec";

			this.AddPopupColumn("psc", "PSČ", 30);
			this.AddPopupColumn("obec", "Obec", 200);
			this.AddPopupColumn("posta", "Doručovací pošta", 200);
			this.PopisekVisible = false;
			this.IDProCache = "cPSC";

			this.Init("cCiselnikPSC");
		}
		
		public override string GetIdProAgenduNaCudliku()
		{
			return "GC_ADRESY";
		}
		
		public override string Display
		{
			get
			{
				// Only text longer than four characters is cut, to its first five; null and
				// shorter text pass through unchanged, so "12345 Obec" gives "12345".
				string psc = base.Display;
                if( psc!=null)
				    if (psc.Length > 4)
					    psc = psc.Substring(0,5);

				return psc;
			}
			set
			{ 
				base.Display = value;	
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
	}
}
