/*
 * Chapter-code picker whose init is shared by the default and operator-aware constructors. The
 * write-only CUzivatel_id property maintains a user id among the extra data parameters.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Prizpusobeni;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikKodyKa.
	/// </summary>
    [MDAName("EDSBase:CiselnikKodyKapitoly")]
	public class CiselnikKodyKa : ciselnikPredek
	{

        DBGuid cUzivatel_id;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DBGuid CUzivatel_id
        {
            set
            {
                // Clears the cUzivatel_id entry on every assignment before deciding whether to add
                // one. A null DBGuid is stored in the field but not added as a parameter.
                SmazAdditionalParms("cUzivatel_id");
                cUzivatel_id = value;
                if (!cUzivatel_id.IsNull)
                    this.PridejAdditionalParms("CUzivatel_id", value.ToString());
            }
        }

		private System.ComponentModel.Container components = null;

		public CiselnikKodyKa()
		{
            init();
            
		}

        /// <summary>
        /// Operator settings go to the base first; init then runs exactly as in the default
        /// constructor.
        /// </summary>
        public CiselnikKodyKa(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            init();
            
        }



		void init()
		{
			InitializeComponent();
            this.NevyvolavejKeyChangeOkamzite = false;
            this.KeyField = "id";
            this.DisplayField = "kod_ka";
            this.DetailField = "popis";
            // As in the other pickers, IDProCache plus is_SQLPostfix is the name passed to Init.
            IDProCache = is_SQLSpPrefix + "eKodyKa";
            this.AddPopupColumn("kod_ka", "Kód", 40);
            this.AddPopupColumn("popis", "Popis", 300);
            //nastaveni pro datovani
            this.Init(IDProCache + is_SQLPostfix);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on a disposing call, while base.Dispose runs
			// either way.
			if( disposing )
			{
				if(components != null)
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
			// 
			// CiselnikKodyKa
			// 
            this.DisplayWidth = 67;
            this.DisplayWidth = 60;
			this.Name = "CiselnikKodyKa";
		}
		#endregion

      

	}
}
