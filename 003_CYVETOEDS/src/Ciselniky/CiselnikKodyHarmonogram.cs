using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikKodyHarmonogram.
	/// </summary>
	[MDAName("EDSBase:CiselnikKodyHarmonogram")]
    public class CiselnikKodyHarmonogram : ciselnikPredek
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Picker for schedule rows. It stores "id", shows "kodRadku" and gives "popisRadku" as
		/// detail.
		/// </summary>
		public CiselnikKodyHarmonogram()
		{
			InitializeComponent();
            this.KeyField = "id";
            this.DisplayField = "kodRadku";
            this.DetailField = "popisRadku";
            IDProCache = is_SQLSpPrefix + "eKodyHarmonogram";
            this.AddPopupColumn("kodRadku", "Kód", 40);
            this.AddPopupColumn("popisRadku", "Popis", 300);
            //nastaveni pro datovani
            this.Init(IDProCache + is_SQLPostfix);
		}

        public override string PridejAddParams(ref Hashtable addp, bool cesky)
        {
            return base.PridejAddParams(ref addp, cesky);
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on explicit disposal; base disposal always
			// runs.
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
