/*
 * Lookup control over the cUsPolozka source, keyed by id and showing nazevZbozi with poznamka as
 * detail, plus five popup columns. The two id properties store their value and mirror it into the
 * additional parameters. A non-null value is added under the property's own name, and null removes
 * that entry. Setup runs once in whenCreate. Errors are shown in a message box that names this
 * control.
 */
namespace CYVETO.WinControls.Ciselniky
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYVETO.WinControls.Basic;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Interfaces;

    /// <summary>
    /// Representuje ciselnik polozek skladu.
    /// </summary>
    public class CiselnikUsPolozka : AvCiselnik, AvICiselnik
    {
        private IContainer components = null;
        private string cUsCleneni_id = null;
        private string cUsCleneniSklad_id = null;

        /// <summary>
        /// Chains to the bool constructor, so both build the same control.
        /// </summary>
        public CiselnikUsPolozka() : this(false)
        {
        }

        public CiselnikUsPolozka(bool aktual)
        {
            this.whenCreate();
        }

        public string CUsCleneni_id
        {
            get { return this.cUsCleneni_id; }
            // An empty string is not null, so it is still sent as a parameter. Only null removes
            // the cUsCleneni_id entry.
            set
            {
                this.cUsCleneni_id = value;
                if (value == null)
                {
                    this.SmazAdditionalParms("cUsCleneni_id");
                }
                else
                {
                    this.PridejAdditionalParms("cUsCleneni_id", value);
                }
            }
        }

        public string CUsCleneniSklad_id
        {
            get { return this.cUsCleneniSklad_id; }
            // Same rule as CUsCleneni_id, applied to the cUsCleneniSklad_id entry.
            set
            {
                this.cUsCleneniSklad_id = value;
                if (value == null)
                {
                    this.SmazAdditionalParms("cUsCleneniSklad_id");
                }
                else
                {
                    this.PridejAdditionalParms("cUsCleneniSklad_id", value);
                }
            }
        }

        /// <summary>
        /// Called from the bool constructor. Init(string) is the last step, after the fields, cache
        /// id and popup columns are set.
        /// </summary>
        private void whenCreate()
        {
            try
            {
                this.InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "nazevZbozi";
                this.DetailField = "poznamka";

                // The cache key "cUsPolozka" matches the data source here.
                this.IDProCache = "cUsPolozka";

                this.AddPopupColumn("nazevZbozi", "Název zboží", 30);
                this.AddPopupColumn("poznamka", "Poznámka", 30);
                this.AddPopupColumn("mernaJednotka", "Měrná jednotka", 30);
                this.AddPopupColumn("kodPobocky", "Pobočka", 80);
                this.AddPopupColumn("sazba", "DPH", 80);

                this.Init("cUsPolozka");
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku CiselnikUsPolozka došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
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
