/*
 * Territory-code pickers. The base class binds the code and name columns to the eKodyUzemi source.
 * The Tree variant switches the cache id, adds tree = 1 to the extra parameters and adds a
 * six-icon tree-view button. The Nejnizsi6 variant keeps only six-character codes.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikKodyUzemi.
	/// </summary>
	[MDAName("EDSBase:CiselnikKodyUzemi")]
	public class CiselnikKodyUzemi : ciselnikPredek
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CiselnikKodyUzemi()
		{
			InitializeComponent();
			this.KeyField = "id";
			this.DisplayField = "kodUzemi";
			this.DetailField = "nazev";
			IDProCache = is_SQLSpPrefix + "eKodyUzemi";
			this.AddPopupColumn("kodUzemi", "Kód", 50);
			this.AddPopupColumn("nazev", "Popis", 350);
			//nastaveni pro datovani
			this.Init(IDProCache + is_SQLPostfix);
		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CiselnikKodyUzemi
			// 
			this.DisplayWidth = 100;
			this.Name = "CiselnikKodyUzemi";
			this.Size = new System.Drawing.Size(472, 23);
			this.ResumeLayout(false);
		}
		#endregion
	}

	public class CiselnikKodyUzemiTree : CiselnikKodyUzemi
	{
		public CiselnikKodyUzemiTree()
		{
            // The base constructor has already called Init with the eKodyUzemi name; only the
            // cache id changes here.
            this.IDProCache = is_SQLSpPrefix + "eKodyUzemiTree";
            // Adds tree = 1 to the extra parameters sent with this variant's data.
            this.PridejAdditionalParms("tree",1);

			// nastaveni buttonu stromu
			CYVETO.WinControls.Custom.AvCiselnik.AddTreeViewButtonParams btnParam = new CYVETO.WinControls.Custom.AvCiselnik.AddTreeViewButtonParams();
			// KeyField is still id, as set by the base constructor.
			btnParam.Column_id = this.KeyField;
			btnParam.Column_parent_id = "eKodyUzemi_ID";
			btnParam.UseRowFilter = true;
			btnParam.Column_text = "proStrom";
			btnParam.Column_imageIndexField = "ikona";
			btnParam.Column_isSelectAllowed = "vybratelny";
			btnParam.Pictures = new string[]{"\\Images\\EDS\\EDS_Prijmy.ico", 
											"\\Images\\EDS\\EDS_Prijmy_1.ico",
											"\\Images\\EDS\\EDS_Prijmy_2.ico",
											"\\Images\\EDS\\EDS_Prijmy_3.ico",
											"\\Images\\EDS\\EDS_Prijmy_4.ico",
											"\\Images\\EDS\\EDS_Kolecko.ico"};
			
			btnParam.Width = 600;
			
			this.AddTreeViewButton(btnParam);
		}
	}

	public class CiselnikKodyUzemiNejnizsi6 : CiselnikKodyUzemi
	{
		public CiselnikKodyUzemiNejnizsi6()
		{
			this.IDProCache = is_SQLSpPrefix + "eKodyUzemiNejnizsi6";
			// Uses its own cache id plus a Where that keeps codes of exactly six characters, so
			// 123456 is kept and 1234 is not.
			this.Where = "  len(kodUzemi) = 6 ";
		}
	}
}
