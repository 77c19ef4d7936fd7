/*
 * Lookup of cash desks, shown as code and description, whose list can be limited to type 'H' desks
 * through PouzeHlavni. DataProCiselnik loads the data by hand and calls the virtual
 * nastavSiPrihlPokladnu with false before returning the base data, so subclasses can hook in
 * there. Setup errors in the constructor are shown in a message box instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikPokladna : AvCiselnik, AvICiselnik
	{
		private System.ComponentModel.Container components = null;
        private bool pouzeHlavni = false;

		public CiselnikPokladna()
		{
			try
			{
				InitializeComponent();

				this.KeyField = "id";
				this.DisplayField = "P$kodPokladny";
				this.DetailField = "P$popisPokladny";

				this.AddPopupColumn("P$kodPokladny", "Kód", 30);
				this.AddPopupColumn("P$popisPokladny", "Název pokladny", 150);

				this.DisplayWidth = 100;
				
				this.Init("cPokladna");
			}
			catch(Exception e)
			{
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message,"Error", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
        [DefaultValue(false)]
        public bool PouzeHlavni
        {
            get { return pouzeHlavni; }
            set 
            {
                // Only a real change rewrites WHEre and refreshes; true selects desks of type 'H',
                // and false clears the where text entirely, including anything other code set
                // there.
                if (pouzeHlavni != value)
                {
                    pouzeHlavni = value;
                    if (pouzeHlavni)
                        WHEre = " VLA.typPokladny='H' ";
                    else
                         WHEre = "";
                    RefreshDataSet();
                }
            }
        }

        /// <summary>
        /// Empty here; subclasses may override it to act each time DataProCiselnik is read.
        /// </summary>
        protected virtual  void nastavSiPrihlPokladnu(bool prihlasit)
        {
        }

        public override DataView DataProCiselnik
        {
            get
            {
                    // The data are reloaded on every read of this property.
                    NactiRucneData();
                    nastavSiPrihlPokladnu(false);
                    return base.DataProCiselnik;
            }
        }

        /// <summary>
        /// Passes both accessors straight to the base property.
        /// </summary>
        public override DefiniceSestavy DefiniceSestavy
        {
            get
            {
                return base.DefiniceSestavy;
            }
            set
            {
                base.DefiniceSestavy = value;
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
