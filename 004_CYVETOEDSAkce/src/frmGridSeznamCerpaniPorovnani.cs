/*
 * Grid comparing balance rows with actual spending, loaded from _eBilanceSkutecnostPorovnaniGrid.
 * The string constructor labels the proposal column from caMain.Rok and applies the same typRadku
 * colouring as the balance grid. The parameterless constructor leaves the grid unconfigured.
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
	public class frmGridSeznamCerpaniPorovnani : frmGridSeznam
	{
		
    			
		private System.ComponentModel.IContainer components = null;
		        
		public frmGridSeznamCerpaniPorovnani()
		{			
		}

        public frmGridSeznamCerpaniPorovnani ( string formular ): this()
		{
            // For rok 2024 castkar is labelled Návrh 2024; no other header here depends on the
            // year.
            int rok = caMain.Rok;
			string spName = "_eBilanceSkutecnostPorovnaniGrid";
			// Twenty properties paired by index with twenty labels; the last three map
			// skutecnostRoku, skutecnostUCB and skutecnostRozdil to the IISSP, UCB and difference
			// columns.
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
            ,"schvaleny"
            ,"upraveny"
            ,"dokumentace"
            ,"castkar"
            ,"skutecnostRoku"
            ,"skutecnostUCB"
            ,"skutecnostRozdil"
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
            ,"Počáteční stav"
            ,"Stav po změnách"
               ,"Dokumentace"
               ,"Návrh " + rok
               ,"Skutečnost IISSP "
               , "Skutečnost UCB "
               , "Skutečnost rozdíl "
            };

            // Same identifier prefix as frmGridSeznamAkceBilance, so for one formular value both
            // grids pass an identical last argument to Init.
            Init(spName, dataPropertyList, colLabels, false, "id", "eProjekt_ID", "eGridSeznamAkceBilance" + formular);
            grid.ZrusZebru();
            grid.ColorStyles = new AvisGridStyle[] { 
                 new AvisGridStyle(ColorConditionsEnum.Contains, "s", null, "typRadku", AvisGridStyle.GridColors.NovyRadek)
                ,new AvisGridStyle(ColorConditionsEnum.Contains, "k", null, "typRadku", AvisGridStyle.GridColors.SouctovyRadek)
            };

            if (formular != "")
            {
                 // Unlike the balance grid it sends selectDoDetailu = A and no application
                 // identifier; an empty formular sends no extra parameters.
                 this.AdditionalParams = new string[,] { {"formular", formular}
                    ,{"selectDoDetailu", "A"}
                 };
            }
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
