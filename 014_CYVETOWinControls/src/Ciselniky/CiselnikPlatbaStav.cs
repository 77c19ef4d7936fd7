/*
 * Sets up a lookup control for payment states keyed by id, showing a code with a description. Both
 * constructors run the private Init, and NactiData runs the same setup again with aktual false.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikPlatbaStav : CYVETO.WinControls.Custom.AvCiselnik, AvICiselnik
	{
		public CiselnikPlatbaStav() : this(false)
		{
		}
		private System.ComponentModel.Container components = null;

	    public CiselnikPlatbaStav(bool aktual) 
		{
			Init( aktual );
		}

		private void Init( bool aktual )
		{
			InitializeComponent();

			this.KeyField = "id";
			this.DisplayField = "kod";
			this.DetailField = "popis";
			this.PopisekVisible = false;
			
			Init( "cPlatbaStav" );

			this.Aktual = aktual;
			this.AddPopupColumn( "kod", "Kód", 30 );
			this.AddPopupColumn("popis", "Popis", 80);

		}

		/// <summary>
		/// Calling this repeats InitializeComponent and AddPopupColumn on an existing control, and
		/// always resets Aktual to false.
		/// </summary>
		public void NactiData()
		{
			Init( false );
		}

		/// <summary>
		/// Passes the given name straight to the base Init overload, without redoing the column
		/// setup.
		/// </summary>
		public void NastavSqlObjectName(string sqlObjectName)
		{
			Init( sqlObjectName );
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
