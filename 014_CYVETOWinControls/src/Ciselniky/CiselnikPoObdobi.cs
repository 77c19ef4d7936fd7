/*
 * Provides a lookup of periods whose list load depends on a cash-desk id and the Vsechna flag.
 * NactiData rebuilds the "vsechna" and "pokladnaId" entries of AdditionalParms and then calls
 * LoadSeznam, while DataProCiselnik adds "dist" before loading the data by hand. The constructor
 * catches any setup failure and shows it in a message box instead of letting it propagate.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikPoObdobi : CYVETO.WinControls.Custom.AvCiselnik
	{
		public void NactiData(string pokladnaID)
		{
			// Existing entries are removed before Add, because Hashtable.Add throws on a duplicate
			// key; other keys already in the table are kept.
			if (AdditionalParms != null)
			{
				if (AdditionalParms["vsechna"] != null)
					AdditionalParms.Remove("vsechna");
				if (AdditionalParms["pokladnaId"] != null)
					AdditionalParms.Remove("pokladnaId");
			}
			else
			{
				AdditionalParms = new Hashtable();
			}

			// Both branches add the same two keys and differ only in the "vsechna" value, "true"
			// or "false"; a null pokladnaID is stored as is.
			if (vsechna)
			{
				AdditionalParms.Add("vsechna", "true");
				AdditionalParms.Add("pokladnaId", pokladnaID);
			}
			else
			{
				AdditionalParms.Add("pokladnaId", pokladnaID);
				AdditionalParms.Add("vsechna", "false");
			}

			LoadSeznam("cPoObdobi");
		}

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Read only when NactiData runs, so changing Vsechna has no effect until the next
        /// NactiData call.
        /// </summary>
        private bool vsechna = false;



        public CiselnikPoObdobi()
		{
			try
			{
				this.InitializeComponent();

				this.KeyField = "id";
				this.DisplayField = "obdobi";

				this.AddPopupColumn("obdobi", "Období", 30);
				this.Init("cPoObdobi");

				this.PopisekVisible = false;
			}
			catch(Exception e)
			{
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message,"Error", MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
			}
		}

        [DefaultValue(false)]
        public bool Vsechna
        {
            get { return vsechna; }
            set 
            {
                vsechna = value;
            }
        }


		override public DataView DataProCiselnik 
		{
			get
			{
				if (AdditionalParms == null)
					AdditionalParms = new Hashtable();

                    if (AdditionalParms["dist"] != null)
                        AdditionalParms.Remove("dist");
                
                    AdditionalParms.Add("dist", "true");
				NactiRucneData();
				return base.DataProCiselnik;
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
