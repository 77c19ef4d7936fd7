/*
 * Lookup of bank statement rows, shown by row number and identifier. Its properties write filter
 * values into AdditionalParms: Vse on every set, the statement id added or removed depending on
 * null, and CRTRozpisCerpani_id through the base DBGuid accessors. The constructor sets the
 * columns and calls Init, and shows any failure in a message box.
 */
using System;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikRadkyBankVypisu : CYVETO.WinControls.Custom.AvCiselnik, AvICiselnik, IRTPravomoc
	{
		private System.ComponentModel.Container components = null;
        private bool vse = false;

        [DefaultValue(false)]
        public bool Vse
        {
            get { return vse; }
            set {
                vse = value;
                // The parameter is written on every set, even when the value does not change.
                PridejAdditionalParms("vse", value);
            }
        }

        private string cBankovniVypis_id = null;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public string CBankovniVypis_id
        {
            get { return cBankovniVypis_id; }
            set
            {
                cBankovniVypis_id = value;
                // A null id removes the "cBankovniVypis_id" parameter instead of storing null.
                if(value != null )
                    PridejAdditionalParms("cBankovniVypis_id", value);
                else
                    SmazAdditionalParms("cBankovniVypis_id");
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETOFramework.DBGuid  CRTRozpisCerpani_id
        {
             // Kept only in AdditionalParms; there is no backing field.
             get { return GetAdditionalParmsValue_DBGuid("cRTRozpisCerpani_id"); }
             set { SetAdditionalParmsValue_DBGuid("cRTRozpisCerpani_id", value); }
        }

        public CiselnikRadkyBankVypisu() 
		{
			try
			{
				InitializeComponent();
                // Assigns the field to itself through the setter, so the "vse" parameter exists as
                // false before Init runs.
                Vse = vse;
                        
				this.KeyField = "id";
				this.DisplayField = "cisloRadku";
				this.DetailField = "identifikator";

				// The cache id "cUcDoklad" differs from the data source name passed to Init.
				this.IDProCache = "cUcDoklad";
				
				this.AddPopupColumn("cisloRadku", "Číslo řádku", 20);
				this.AddPopupColumn("identifikator", "Identifikátor", 80);
                this.AddPopupColumn("castka", "Částka", 50);
                // The foreign-currency amount column is shown only for the application that
                // IsPeltaVan reports.
                if (ApplicationIdentifiers.IsPeltaVan())
                    this.AddPopupColumn("castkaCM", "Částka v měně", 50);
				this.AddPopupColumn("ucetPartnera", "Účet partnera", 100);
				this.AddPopupColumn("nazevProtiuctu", "Protiúčet", 100);
				this.AddPopupColumn("informacePartnera", "Pole AV", 100);
				
				this.Init("cCiselnikRadkyBankVypisu");
			}
			catch(Exception e)
			{
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message,"Error", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
			}
		}     
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
