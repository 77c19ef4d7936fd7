/*
 * Sets up, in its constructor, a grid of drawdowns from _eCerpaniGrid with twelve columns, a sum
 * over castka and the application identifier as an extra parameter. It takes no formular, so every
 * instance is configured identically.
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
	public class frmGridSeznamCerpani : frmGridSeznam
	{
		private System.ComponentModel.IContainer components = null;
		        
		public frmGridSeznamCerpani()
		{
            string spName = "_eCerpaniGrid"; 

            // The twelve properties pair with the twelve labels by index; e.g. castka shows as
            // Částka v Kč and rok as Rok.
            string[] dataPropertyList = new string[] { 
 							"kodRadku"
						, "spolufinancovani"
						, "kodUcelovyZnak"
						, "kodDruhoveTrideni"
						, "kodOdvetvoveTrideni"
						, "kodZdroj"
						, "kodUcel"
						, "rok"
                        , "datumZapisu"
                        , "castka"
                        , "bankovniVypis"
                        , "vypracoval"
						};

            string[] colLabels;

           colLabels = new string[] {
						  "Kód řádku"
						, "Typ výdaje SR"
						, "Kód účelového znaku"
						, "Kód druhového třídění"
						, "Kód odvětvového třídění"
						, "Kód IISSP Zdroj "
						, "Kód IISSP Účel "
						, "Rok"
                        , "Datum zápisu"
						, "Částka v Kč"
						, "Bankovní výpis"
                        , "Vypracoval"
						};

           
            Init(spName, dataPropertyList, colLabels, true, "id", "eProjekt_id", "_eCerpaniGridDetail" );

            this.grid.ZrusZebru();

            // Column names and summary types pair by index; only castka is summed here.
            grid.SetAggregateColumns(new string[] { "castka" }, new SummaryType[] { SummaryType.SUM });

            // The application identifier's enum name is sent under projektEDS on every load set up
            // by this constructor.
            this.AdditionalParams = new string[,] { { "projektEDS", CYVETOAplication.Instance.ApplicationIdentifier.ToString()}};
            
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
