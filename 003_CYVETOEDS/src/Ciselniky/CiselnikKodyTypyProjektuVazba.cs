/*
 * Picker for project-type links. On every ReadData it restricts rows to the project type that
 * matches the running application, then performs the base read.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework.PrevodniTabulka;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikKodyTypyProjektuVazba.
	/// </summary>
	[MDAName("EDSBase:CiselnikKodyTypyProjektuVazba")]
	public class CiselnikKodyTypyProjektuVazba : ciselnikPredek
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CiselnikKodyTypyProjektuVazba()
		{
            InitializeComponent();
            this.KeyField = "id";
            this.DisplayField = "kodTypProjektu";
            this.DetailField = "popis";
            IDProCache = is_SQLSpPrefix + "eKodyTypuProjektuVazba";

            this.AddPopupColumn("kodTypProjektu", "Kód", 80);
            this.AddPopupColumn("popis", "Popis", 500);

            //nastaveni pro datovani
            this.Init(IDProCache + is_SQLPostfix);
        }

        public override void ReadData(System.Data.DataTable source)
        {
            // Takes the first character of the application identifier's enum name; for example, an
            // identifier named ours gives "o".
            var typ = CYVETOAplication.Instance.ApplicationIdentifier.ToString().Substring(0,1);

            
            // WHEre is replaced only when that letter equals the SMVS or EDS type constant. Any
            // other letter leaves the previous filter in place.
            if(typ == isp_eKodyTypuProjektu.Typ.SMVS || typ == isp_eKodyTypuProjektu.Typ.EDS)
            {
                this.WHEre = " T.typ = '" + typ + "' ";
            }
            
            // The filter is assigned first, so it is already set when this base read runs.
            base.ReadData(source);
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
		private void InitializeComponent()
		{
			this.DisplayWidth = 119;
			this.Name = "CiselnikKodyStavAkce";
            this.Size = new System.Drawing.Size(416, 26);
		}
		#endregion
	}
}
