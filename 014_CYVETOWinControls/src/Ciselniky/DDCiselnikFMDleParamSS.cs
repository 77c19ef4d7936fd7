using System;
using System.ComponentModel;
using System.Data;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
namespace CYVETO.WinControls.Ciselniky {
	/// <summary>
	/// Workplace picker filtered by server parameters. The static helpers cache those parameters in
	/// the session StaticStack.
	/// </summary>
	public class DDCiselnikFMDleParamSS : AvCiselnik, AvICiselnik {
		/// <summary>
		/// Nastavi se, kdyz neni chtena filtrta podle zastupovani a vrati se vse
		/// v servrestylu strukture
		/// </summary>
		public void IgnorujNeobsazenaMista(){
			// Nothing resets this, so the occupied-only filter stays off for the rest of this
			// instance's life.
			IgnorovatNeobsazenaMista = true;
		}
     
		/// <summary>
		/// Reads the server parameter row and stores the mask, the unit code and the flag in the
		/// session. DBNull becomes "" or false, so the stored values are never null and later calls
		/// do not reload. Rows[0] requires at least one row.
		/// </summary>
		private static void nactiKodUtvaruAMasku(){
			string maska="";
			DataTable tab=cBaseDataCommunication.VratTabulkuZSQL(null,
				"cSSParametrSer", Session.Current.ID, null,null, false );
			if (tab.Rows[0]["maska"] != System.DBNull.Value)
				maska = tab.Rows[0]["maska"].ToString();
 
			// 0 - nepouzivame DBGuid, abyc nemuseli pocita Values a IsNull , tim pred se
			// kontroliu dostatecne Tostring na null anebo "".
			Session.Current.StaticStack["_SSUtils.SSCacheClient.ParamServer.Maska"] = maska;

			maska = "";
			if (tab.Rows[0]["kodUtvaru"] != System.DBNull.Value)
				maska = tab.Rows[0]["kodUtvaru"].ToString();
			Session.Current.StaticStack["_SSUtils.SSCacheClient.ParamServer.KodUtvaru"]  = maska;

			bool znevidNeobsazFM  =false;
			if (tab.Rows[0]["znevidNeobsazFM"] != System.DBNull.Value)
				znevidNeobsazFM = tab.Rows[0]["znevidNeobsazFM"].ToString().ToLower().Trim() =="true";

			Session.Current.StaticStack["_SSUtils.SSCacheClient.ParamServer.ZnevidNeobsazFM"] = znevidNeobsazFM;
		}
		/// <summary>
		/// A stored "" means no unit code, and the method returns null for it.
		/// </summary>
		public static string GetSSParamServerKodUtvaru(){
			if (Session.Current.StaticStack["_SSUtils.SSCacheClient.ParamServer.KodUtvaru"]==null)
				nactiKodUtvaruAMasku();
			string vysledek = Session.Current.StaticStack["_SSUtils.SSCacheClient.ParamServer.KodUtvaru"].ToString();
			return vysledek =="" ? null : vysledek;
		}
		public static string GetSSParamServerMaska(){
			if (Session.Current.StaticStack["_SSUtils.SSCacheClient.ParamServer.Maska"]==null)
				nactiKodUtvaruAMasku();
			string vysledek = Session.Current.StaticStack["_SSUtils.SSCacheClient.ParamServer.Maska"].ToString();
			return vysledek =="" ? null : vysledek;
		}
		public static bool GetSSParamServerZnevidNeobsazFM(){
			if (Session.Current.StaticStack["_SSUtils.SSCacheClient.ParamServer.ZnevidNeobsazFM"]==null)
				nactiKodUtvaruAMasku();
			return (bool) Session.Current.StaticStack["_SSUtils.SSCacheClient.ParamServer.ZnevidNeobsazFM"];
		}

		/// <summary>
		/// Vraci podminku pro filtr aktualni voleb
		/// </summary>
		/// <returns></returns>
		public override string VratRowFilter(){
			// Adds "cZamestnanec_id is not null" when the server flag is on, unless
			// IgnorujNeobsazenaMista was called.
			string rowFilter=base.VratRowFilter();
			if (! IgnorovatNeobsazenaMista ){
				// Nacteni filtru podle zmeny SS_PARAMETRY
				if (GetSSParamServerZnevidNeobsazFM()){
					if (!string.IsNullOrEmpty(rowFilter)) rowFilter+=" and ";
					rowFilter+=" cZamestnanec_id is not null ";
				}
			}
			return rowFilter;
		}

		public DBGuid COrganizacniStruktura_id{
			get{return GetAdditionalParmsValue_DBGuid("cOrganizacniStruktura_id");}
			// A null id falls back to the server-parameter structure filter. The value is stored
			// in the parameters either way.
			set {
				if (value.IsNull)  SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav.ParmServer);
				else SetFiltrOrganizacniStruktura_id (value);
				SetAdditionalParmsValue_DBGuid("cOrganizacniStruktura_id", value);
			}
		}

		#region "Konstruktor"
		       /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components=null;
		private bool IgnorovatNeobsazenaMista = false;
		public DDCiselnikFMDleParamSS(){

            InitializeComponent();
			KeyField="id";
			DisplayField="kod";
			DetailField="nazev";
			IDProCache="cZastupovani";
			AddPopupColumn("kod","Kód místa", 30);
			AddPopupColumn("nazev","Název místa", 300);
			// 0 - nepouzivame DBGuid, abyc nemuseli pocita Values a IsNull , tim pred se
			// kontroliu dostatecne Tostring na null anebo "".
			try {
				// Skipped in the designer. A failure is logged only when
				// Enviroment.JsemNaProseku() is true and is otherwise ignored, leaving no
				// "podUtvar" filter.
				if (NotDesignMode){
					//pordfilter je tady navic protoze v xmlschemach nemeni default value v exendovanem tabu
					PridejAdditionalParms("podUtvar",GetSSParamServerKodUtvaru());
				}
			} catch(Exception ex){
				if (Enviroment.JsemNaProseku()) CYVETOErrors.UserErrors(ex,Session.Current.ID, Session.Current.LoginName );
			}

			// Init comes after "podUtvar" is added, so the first load is already limited to that
			// unit.
			Init("cFunkcniMistoCiselnikDleParamSS");
			SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav.ParmServer );
            PovolitDonacistJedenZaznamPodleKey = true;
		}
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            //
            // DDCiselnikFMDleParamSS
            //
            this.components = new System.ComponentModel.Container();

        }
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ){
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    }
}
