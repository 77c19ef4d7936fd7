/*
 * A lookup keyed by operace_id that shows kodOperace with nazevOperace as detail, loaded from
 * cCiselnikPUVazba with cache id cPU3Vazba. The parameterless constructor passes false for Aktual.
 * The Vse and KurzovyRozdil setters send their flags to the additional parameters on each
 * assignment, and neither is removed afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	///  cis. pu vazba
	/// </summary>
	public class CiselnikOperaceVazba : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
	{
        public bool Vse
        {
            get
            {
                return vse;
            }
            set
            {
                vse = value;
                // Sent even when false, so once assigned the parameter remains.
                this.PridejAdditionalParms("vse", value); 
            }
        }

        public bool KurzovyRozdil
        {
            get
            {
                return kurzovyRozdil;
            }
            set
            {
                kurzovyRozdil = value;
                this.PridejAdditionalParms("kurzovyRozdil", value); 
            }
        }

		#region Vlastnosti
		/// <summary>
		///  Constructor
		/// </summary>
		public CiselnikOperaceVazba() :this (false)
		{
		}

		#endregion //Vlastnosti
		/// <summary>
		/// Aktual is assigned before Init, unlike CiselnikOperace, which sets it after Init.
		/// </summary>
		public CiselnikOperaceVazba(bool aktual) 
		{
			try
			{
				InitializeComponent();

 
 
				KeyField = "operace_id";
				DisplayField = "kodOperace";
				DetailField = "nazevOperace";
				IDProCache = "cPU3Vazba";

				Aktual = aktual;
                AddPopupColumn("kodOperace", "Kód operace", 30);
                AddPopupColumn("nazevOperace", "Název operace", 80);
				Init("cCiselnikPUVazba");
			}
			catch (Exception ex)
			{
				// Any exception during setup is shown in a message box with its text.
				Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region dispose code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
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
        #region Atributy
        /// <summary>
        /// Both flags start false and reach the parameters only after their setters run.
        /// </summary>
        private bool vse=false;
        private bool kurzovyRozdil = false;
        #endregion
    }
}
