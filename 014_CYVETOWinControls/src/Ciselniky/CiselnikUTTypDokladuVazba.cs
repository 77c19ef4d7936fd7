/*
 * Lookup of document types from cCiselnikUTVazba, keyed by typDokladu_id and shown by typDokladu,
 * sharing cache id cUT3Vazba with the operation link lookups. The constructor writes a trace
 * entry, sets fields and Aktual, adds two popup columns and calls Init; an exception is shown in a
 * message box and not rethrown, so the control may stay partly set up. Each public property keeps
 * a field and mirrors it into a named additional parameter.
 */
namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using CYVETO.Sys;
	using CYVETO.WinControls.Basic;
	using CYVETO.WinControls.Interfaces;

	#endregion

	/// <summary>
	/// Summary description for CiselnikTypDokladuVazba.
	/// </summary>
	public class CiselnikUTTypDokladuVazba : Custom.AvCiselnik, AvICiselnik
	{
		private System.ComponentModel.Container components = null;
		private bool vse=false;
		private bool kurzovyRozdil=false;

        private string pokladna = null;
        private string cPKDoklad_id = null;

		

		/// <summary>
		/// Inits control
		/// </summary>
		/// <param name="aktual">boolean value if the value is current or not</param>
		public CiselnikUTTypDokladuVazba(bool aktual)
		{
			try
			{
				// The trace entry carries the current session id as text.
				AvTrace.WriteToTrace("Begin CiselnikTypDokladuVazba",this,CYVETOFramework.Session.Current.ID.ToString());
				InitializeComponent();

				KeyField="typDokladu_id";
				DisplayField="typDokladu";
				DetailField="popis";
				IDProCache="cUT3Vazba";

				Aktual=aktual;

				AddPopupColumn("typDokladu","Typ dokladu",30);
				AddPopupColumn("popis","Popis",80);	

				Init("cCiselnikUTVazba");
			}
			catch (Exception ex)
			{
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: "+ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Hand );
			}
		}

		/// <summary>
		/// Equivalent to calling the main constructor with aktual=false.
		/// </summary>
		public CiselnikUTTypDokladuVazba():this(false)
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
				// vse is written on every assignment, false included, unlike KurzovyRozdil.
				this.PridejAdditionalParms("vse",vse);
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
				// The parameter exists only while the value is true; false deletes the entry
				// instead of storing false.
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
                // The value, null included, is passed on unchanged, so field and parameter match
                // after each set.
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
                // The id is kept and passed on as a string, not a Guid.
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
