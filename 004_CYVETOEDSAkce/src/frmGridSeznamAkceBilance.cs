/*
 * Grid list of balance rows loaded from _eBilanceGrid, whose year headers are computed from
 * caMain.Rok. The parameterless constructor only creates the instance. The string constructor
 * chains to it, then calls Init, turns off zebra striping, sets colour styles by typRadku and, for
 * a non-empty formular, passes extra parameters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel;
using System.Data.SqlClient;

using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
	public class frmGridSeznamAkceBilance : frmGridSeznam
	{
		
    			
		private System.ComponentModel.IContainer components = null;
		        
		public frmGridSeznamAkceBilance()
		{
		}

        public frmGridSeznamAkceBilance ( string formular ): this()
		{
            // Header example for rok 2024: castkar_2 shows Do 2023, castkar_1 2023, castkar Návrh
            // 2024, castkar1 to castkar4 2025 to 2028 and castkar5 Po 2028.
            int rok = caMain.Rok;
			string spName = "_eBilanceGrid";
			// Properties and labels pair by position, 33 each; inserting or removing an entry in
			// one array needs the same change at the same index in the other.
			string[] dataPropertyList = new string[] {
						"kodRadku" 
            ,"popis"
            ,"kodPolozky"
            ,"nazevPolozky"
            ,"kodOdvetvi"
            ,"nazevOdvetvi"
            ,"kodZdroj"
            ,"nazevZdroj"
            ,"kodUcel"
            ,"nazevUcel"
            ,"kodUcelovyZnak"
            ,"popisUcelovehoZnaku"
            ,"spolufinancovani"
            ,"castkar_2"
            ,"castkar_1"
            ,"schvaleny"
            ,"upraveny"
            ,"dokumentace"
            ,"castkar"
            ,"skutecnostRoku"
            ,"castkar1"
            ,"castkar2"
            ,"castkar3"
            ,"castkar4"
            ,"castkar5"
            ,"datzap"
            ,"celkem"
            ,"skutecnostProjektu"
            ,"prevodDoAgregace"
            ,"odvodDoSR"
            ,"zavaznost"
            ,"minHodnota"
            ,"maxHodnota"
            };

            string[] colLabels = new string[] {
						"Kód"
            ,"Popis"
            ,"Kód položky"
            ,"Název položky"
            ,"Kód odvětví"
            ,"Název odvětví"
            ,"Kód IISSP Zdroj "
            ,"Název IISSP Zdroj"
            ,"Kód IISSP Účel "
            ,"Název IISSP Účel"
            ,"Účelový znak"
            ,"Název účelového znaku"
            ,"Typ výdaje SR"
            ,"Do " + (rok-1)
            ,(rok-1).ToString()
            ,"Počáteční stav"
            ,"Stav po změnách"
            ,"Dokumentace"
            ,"Návrh " + rok
            ,"Skutečnost"
            ,(rok+1).ToString()
            ,(rok+2).ToString()
            ,(rok+3).ToString()
            ,(rok+4).ToString()
            ,"Po " + (rok+4)
            ,"Datum"
            ,"Celkem"
            ,"Skut. projektu v Kč"
            ,"Do agregace"
            ,"Odvod SR"
            ,"Závaznost"
            ,"Min. hodnota"
            ,"Max. hodnota"
            };

            // The last argument is suffixed with formular, so each formular value passes a
            // different identifier.
            Init(spName, dataPropertyList, colLabels, false, "id", "eProjekt_ID", "eGridSeznamAkceBilance" + formular);
            grid.ZrusZebru();
        
            // Rows whose typRadku contains s get the NovyRadek colour, those containing k the
            // SouctovyRadek colour.
            grid.ColorStyles = new AvisGridStyle[] { 
                 new AvisGridStyle(ColorConditionsEnum.Contains, "s", null, "typRadku", AvisGridStyle.GridColors.NovyRadek)
                ,new AvisGridStyle(ColorConditionsEnum.Contains, "k", null, "typRadku", AvisGridStyle.GridColors.SouctovyRadek)
            };

            // An empty formular sets no extra parameters; otherwise formular and the enum name of
            // the application identifier are sent.
            if (formular != "")
            {
                 this.AdditionalParams = new string[,] { {"formular", formular},
                    {"AppIdentifier", CYVETOAplication.Instance.ApplicationIdentifier.ToString()} };
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on explicit disposal; the base cleanup runs in both
			// cases.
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
