/*
 * Sets up, in its constructor, a grid of limit and payment order movements from
 * _eLimitPrikazPrehledBankyGrid with seventeen columns and totals for castka and Zustatek. No
 * extra parameters are passed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel;
using System.Data.SqlClient;

using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Akce
{
	public class frmLimitPrikazPrehledBankyGrid : frmGridSeznam
	{
		private System.ComponentModel.IContainer components = null;
		        
		public frmLimitPrikazPrehledBankyGrid()
		{
            string spName = "_eLimitPrikazPrehledBankyGrid"; 

            // Seventeen properties pair by index with seventeen labels; e.g. stavZablokovani shows
            // as Zrušeno and poradiCerpaniRadku as Pořadí čerpání.
            string[] dataPropertyList = new string[] { 
						  "doklad"
            , "smer"
            , "cisloJednaci"
            , "datumSchvaleni"
            , "datumUlozeni"
            , "rok"
						, "kodRadku"
            , "kodDruhoveTrideni"
						, "spolufinancovani"
						, "kodZdrojFin"
            , "ZdrojFinancovani"
            , "castka"
            , "Zustatek"
            , "stavZablokovani"
            , "poradiCerpaniRadku"
            , "id_platby"
            , "stavPlatby"
						};

            string[] colLabels;

           colLabels = new string[] {
						  "Limit/Příkaz"
						, "Pohyb"
						, "Číslo jednací"
						, "Datum a čas schválení"
						, "Datum uložení"
						, "Rok"
						, "Kód řádku"
						, "Druhové tř."
						, "Spolufinancování"	
						, "KodZdrojFin"
						, "ZdrojFinancovani"   
						, "Částka"
						, "Zůstatek"
						, "Zrušeno"
						, "Pořadí čerpání"
						, "ID platby"
						, "Stav platby"
						};

           
            // Init gets six arguments here, with idObjektu where the other grids pass eProjekt_ID.
            Init(spName, dataPropertyList, colLabels, true, "id", "idObjektu");

            this.grid.ZrusZebru();

            // Both castka and Zustatek are summed; the two arrays pair by index, so a further
            // column needs a summary type at the same position.
            grid.SetAggregateColumns(new string[] { "castka", "Zustatek" }, new SummaryType[] { SummaryType.SUM, SummaryType.SUM });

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

        #region Windows Form Designer generated code
        
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
        #endregion

    
	}
}
