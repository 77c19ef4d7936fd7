/*
 * Lookup control for operations, shown as code and name, that can be narrowed in two ways: by a
 * WHEre text built from an operation type, or by a new AdditionalParms table. Each NactiData
 * variant ends with RefreshDataSet.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikPoOperace : CYVETO.WinControls.Custom.AvCiselnik, AvICiselnik
	{
		public void NactiData(string typOperace)
		{
			// The value is wrapped in doubled single quotes and each quote inside it becomes four,
			// so a type ab gives " typPoOperace=''ab'' "; a null type gives an empty value.
			WHEre = " typPoOperace=''" + (typOperace ?? "").Replace("'", "''''") + "'' ";
			RefreshDataSet();
		}

        public void NactiData(string typOperace, string druhDokladu_id, string typUzlu)
        {
            // A new table replaces any earlier parameters; "druh_id" is added only when it is
            // non-null, while typOperace and typUzlu are added even when null.
            AdditionalParms = new Hashtable();
                      
            if (druhDokladu_id != null)
                AdditionalParms.Add("druh_id", druhDokladu_id);
           
            AdditionalParms.Add("typOperace", typOperace);
            AdditionalParms.Add("typUzlu", typUzlu);
           
            RefreshDataSet();
        }

        private System.ComponentModel.Container components = null;
		
		public CiselnikPoOperace()
		{
			try
			{
				InitializeComponent();

				this.IDProCache = "cPoOperaceDruhPoDokladu";
				this.KeyField = "id";
				this.DisplayField = "kodOperace";
				this.DetailField = "nazevOperace";

				this.AddPopupColumn("kodOperace", "Kód operace", 30);
				this.AddPopupColumn("nazevOperace", "Název operace", 150);

				this.DisplayWidth = 100;
				
				this.Init("cPoOperaceCis");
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
