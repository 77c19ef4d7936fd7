/*
 * A lookup of operations built on CiselnikOperaceBase, keyed by id and showing kodOperace with
 * nazevOperace as detail, loaded from cUcOperaceCis. Its filter properties write into the
 * additional parameters directly in their setters rather than at refresh time. CModul_id and
 * CTypUcDokladu_id pass a non-null value to PridejAdditionalParms and remove the key on null,
 * while ForFrmEMPredkontace passes its flag on every assignment.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Ciselnik Operace.
	/// </summary>
	public class CiselnikOperace : CiselnikOperaceBase, CYVETO.WinControls.Interfaces.AvICiselnik
	{
        #region Konstruktor
		public CiselnikOperace()
		{
			try
			{
				InitializeComponent();
				KeyField = "id";
				DisplayField = "kodOperace";
				DetailField = "nazevOperace";
				
				IDProCache = "cUcOperace";
				Init("cUcOperaceCis");
                // Aktual is set to false after Init and before the popup columns are added.
                Aktual = false;

                AddPopupColumn("kodOperace", "Kód operace", 30);
				AddPopupColumn("nazevOperace", "Název operace", 80);
				AddPopupColumn("typOperace", "Typ operace", 30);
            }
            catch (Exception ex)
            {
                // Any exception during setup is shown in a message box with its text.
                Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}
        #endregion
        #region Vlastnosti
        /// <summary>
        /// The override keeps its own field, and the setter mirrors the value into the cModul_id
        /// parameter.
        /// </summary>
        private string cModul_id = null;
        /// <summary>
        /// identifikace modulu
        /// </summary>
        public override string CModul_id
        {
            get
            {
                return cModul_id;
            }
            set
            {
                cModul_id = value;
                // Null removes the cModul_id parameter; any other value is passed on through
                // PridejAdditionalParms.
                if (value == null)
                    this.SmazAdditionalParms("cModul_id");
                else
                    this.PridejAdditionalParms("cModul_id", value);

            }
        }

        private bool forFrmEMPredkontace = false;
        /// <summary>
        /// je nastaveno true volano modulem Predkontace, kvuli filtraci manualních uct. operaci 
        /// </summary>
        public bool ForFrmEMPredkontace
        {
            get
            {
                return forFrmEMPredkontace;
            }
            set
            {
                forFrmEMPredkontace = value;
                // The flag is passed on every assignment, including false, and this class never
                // removes the parameter afterwards.
                this.PridejAdditionalParms("forFrmEMPredkontace", value);
            }
        }

        private string cTypUcDokladu_id = null;
        /// <summary>
        /// identifikace typu uct dokladu
        /// </summary>
        public string CTypUcDokladu_id
        {
            get
            {
                return cTypUcDokladu_id;
            }
            set
            {
                cTypUcDokladu_id = value;
                // Same rule as CModul_id: null removes cTypUcDokladu_id, and any other value is
                // passed on.
                if (value == null)
                {
                    this.SmazAdditionalParms("cTypUcDokladu_id");
                }
                else
                {
                    this.PridejAdditionalParms("cTypUcDokladu_id", value);
                }       
            }
        }
        #endregion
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
            if (disposing)
            {
                if (components != null)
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
    }
}
