/*
 * Lookup of operations from cCiselnikUtVazba, keyed by operace_id and shown by kodOperace with
 * nazevOperace as detail, using cache id cUT3Vazba like the other link lookups. The constructor
 * sets fields and Aktual, adds code and name columns and calls Init, reporting any exception in a
 * message box instead of throwing. Vse, Pokladna and CPKDoklad_id write their parameter on every
 * set; KurzovyRozdil writes it only when true and deletes it otherwise.
 */
namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using CYVETO.WinControls.Basic;
	using CYVETO.WinControls.Interfaces;

	#endregion

	/// <summary>
	/// Summary description for CiselnikUtoperaceVazba.
	/// </summary>
	public class CiselnikUtOperaceVazba : Custom.AvCiselnik, AvICiselnik
	{
		private System.ComponentModel.Container components = null;
		private bool vse = false;
		private bool kurzovyRozdil = false;
        private string pokladna = null;
        private string cPKDoklad_id = null;
		
		/// <summary>
		/// Inits control
		/// </summary>
		/// <param name="aktual">boolean value if the value is current or not</param>
		public CiselnikUtOperaceVazba(bool aktual)
		{
			try
			{
				InitializeComponent();

				KeyField="operace_id";
				DisplayField="kodOperace";
				DetailField="nazevOperace";
				IDProCache="cUT3Vazba";

				// Aktual is set before the popup columns are added and Init runs.
				Aktual=aktual;

				AddPopupColumn("kodOperace","Kód operace",30);
				AddPopupColumn("nazevOperace","Název operace",80);	

				Init("cCiselnikUtVazba");
			}
			catch (Exception ex)
			{
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: "+ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Hand );
			}
		}

		/// <summary>
		/// Equivalent to the main constructor with aktual=false.
		/// </summary>
		public CiselnikUtOperaceVazba():this(false)
		{
		}

		public bool Vse
		{
			get
			{
				return vse;
			}
			set
			{
				vse = value;
				// The entry is stored for false as well as true.
				this.PridejAdditionalParms("vse",value);
			}
		}

		[Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool KurzovyRozdil
		{
			get
			{
				return kurzovyRozdil;
			}
			set
			{
				kurzovyRozdil = value;
				// Example: true adds kurzovyRozdil=true; a later false calls SmazAdditionalParms
				// for that key rather than storing false.
				if (kurzovyRozdil)
				{
					PridejAdditionalParms("kurzovyRozdil",kurzovyRozdil);
				}
				else
				{
					SmazAdditionalParms("kurzovyRozdil");
				}
			}
		}

        [Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Pokladna
        {
            get
            {
                return pokladna;
            }
            set
            {
                pokladna = value;
                // Null is passed to PridejAdditionalParms unchanged.
                this.PridejAdditionalParms("pokladna", pokladna);
            }
        }

        [Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CPKDoklad_id
        {
            get
            {
                return cPKDoklad_id;
            }
            set
            {
                cPKDoklad_id = value;
                // The id is stored as a string, not converted.
                PridejAdditionalParms("cPKDoklad_id", cPKDoklad_id);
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
