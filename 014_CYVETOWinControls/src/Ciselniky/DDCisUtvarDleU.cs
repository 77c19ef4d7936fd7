using System;
using System.ComponentModel;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Číselník Organizační útvar podle Ú
	/// </summary>
	public class DDCisUtvarDleU : AvCiselnik, AvICiselnik
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Unit picker limited to the unit code from the server parameters. Its cache id is
		/// "cUtvar".
		/// </summary>
		public DDCisUtvarDleU()
		{
			InitializeComponent();

			KeyField="id";	
			DisplayField="kod";
			DetailField="nazev";
			IDProCache="cUtvar";
			AddPopupColumn("kod","Kód útvaru",30);
			AddPopupColumn("nazev","Název útvaru",300);
			// 0 - nepouzivame DBGuid, abyc nemuseli pocita Values a IsNull , tim pred se
			// kontroliu dostatecne Tostring na null anebo "".
			try {
				// Skipped in the designer. A failure is logged only when
				// Enviroment.JsemNaProseku() is true, and the picker then loads without
				// "podUtvar".
				if (NotDesignMode){
					//pordfilter je tady navic protoze v xmlschemach nemeni default value v exendovanem tabu
					PridejAdditionalParms("podUtvar",DDCiselnikFMDleParamSS.GetSSParamServerKodUtvaru());
				}
			} catch(Exception ex){
				if (Enviroment.JsemNaProseku()) CYVETOErrors.UserErrors(ex,Session.Current.ID, Session.Current.LoginName );
			}
			// Init runs after "podUtvar" is added so the first load is already filtered.
			Init("cUtvarCiselnikDleU");
			SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav.ParmServer );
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
			// DDCisUtvarDleU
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
