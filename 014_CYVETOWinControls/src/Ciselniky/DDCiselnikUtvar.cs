using System.ComponentModel;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Organisational unit picker: shows "kodUtvaru" with "nazevUtvaru" as detail.
	/// </summary>
	public class DDCiselnikUtvar : AvCiselnik, AvICiselnik
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DDCiselnikUtvar()
		{
			InitializeComponent();
			KeyField="id";	
			DisplayField="kodUtvaru";
			DetailField="nazevUtvaru";
			AddPopupColumn("kodUtvaru","Kód útvaru",30);
			AddPopupColumn("nazevUtvaru","Název útvaru",300);
			SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav.ParmServer);
			// tato hodnota se dedi k foznamovnikum a zaznamovnikum a ti toho
			// pak zneuziva k tomu zda se nacita aliz ciselnik
			// a to hodne vekable vraci aji hasthead a metoda celou dataview - takze idu na optidmalizaci
			SetAdditionalParmsValue_DBBool("aktualniUcetniRok",true);
			Init("cUtvar");
            PovolitDonacistJedenZaznamPodleKey = true;
		}

		/// <summary>
		/// A null id reverts to the server-parameter structure filter. The value is stored either
		/// way.
		/// </summary>
		public DBGuid COrganizacniStruktura_id{
			get{return GetAdditionalParmsValue_DBGuid("cOrganizacniStruktura_id");}
			set {
				if (value.IsNull)  SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav.ParmServer);
				else SetFiltrOrganizacniStruktura_id (value);
				SetAdditionalParmsValue_DBGuid("cOrganizacniStruktura_id", value);
			}
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// DDCiselnikUtvar
			//
			this.components = new System.ComponentModel.Container();

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
