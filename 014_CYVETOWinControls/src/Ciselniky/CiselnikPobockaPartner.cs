/*
 * Lookup of partner branches that sets its columns only when NactiData runs, not in the
 * constructor. The three NactiData overloads chain down to the last one, which sets the key and
 * display fields, stores the where text, optionally calls LoadSeznam and adds seven popup columns.
 */
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using System.Windows.Forms;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikPobockaPartner : CYVETO.WinControls.Custom.AvCiselnik
	{
		private System.ComponentModel.Container components = null;

		public CiselnikPobockaPartner()
		{
			try
			{
				InitializeComponent();
				
				this.Width = 296;
				this.DisplayWidth = 96;
			} 
			catch
			{
			}
			// Any exception from the setup above is swallowed silently, and IDProCache is set
			// after the try in every case.
			this.IDProCache = "cPobocka";
		}

		public void NactiData()
		{
			NactiData(null);
		}

		public void NactiData(string Where)
		{
			NactiData(Where, true);
		}

		public void NactiData(string Where, bool loadSeznam)
		{
			this.KeyField = "id";
			this.DisplayField = "nazev";
			this.DetailField = "kodPobocky";

			this.WHEre = Where;

			// Passing false sets the fields, the where text and the columns without loading the
			// list.
			if (loadSeznam)
			{
				this.LoadSeznam("OPagendaPartner");
			}
			
			this.AddPopupColumn("nazev", "Název", 120);
			this.AddPopupColumn("kodPobocky", "Kód", 60);
			this.AddPopupColumn("obec", "Obec", 100);
			this.AddPopupColumn("ulice", "Ulice", 100);
			this.AddPopupColumn("cisloDomovni", "Číslo dom.", 30);
			this.AddPopupColumn("cisloOrientacni", "Číslo orient.", 30);
			this.AddPopupColumn("psc", "PSČ", 25);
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
