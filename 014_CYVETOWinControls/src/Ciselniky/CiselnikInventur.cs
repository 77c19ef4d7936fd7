/*
 * Configures an AvCiselnik lookup over cInventura keyed on id, showing cisloInvString with text as
 * detail, and starts with the WHEre condition stav <> 'U'. Assigning a DefiniceSestavy whose
 * CisloSestavy is one of four EM-14 codes switches VsechnyInventury on. That clears Key, replaces
 * WHEre with stav is not null and refreshes the data set. The three-string constructor forwards
 * its operator settings to the base class; the parameterless one passes the literal text "null"
 * for each of them.
 */
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sestavy;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikInventur : CYVETO.WinControls.Custom.AvCiselnik, Interfaces.AvICiselnik
    {

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Konstruktory
        

        public CiselnikInventur() : this("null", "null", "null")
        {

        }


        public CiselnikInventur(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
            InitializeComponent();
            KeyField = "id";
            DisplayField = "cisloInvString";
            DetailField = "text";
            // Assigned before Init, and replaced only when VsechnyInventury turns on.
            WHEre = " stav <> 'U' ";
            AddPopupColumn("cisloInvString", "Číslo", 10);
            AddPopupColumn("text", "Text", 30);
            AddPopupColumn("poznamka", "Poznámka", 150);
            Init("cInventura");
        }

        #endregion

        #region  pulbic properties
        public override DefiniceSestavy DefiniceSestavy
        {
            get
            {
                return base.DefiniceSestavy;
            }
            set
            {
                base.DefiniceSestavy = value;

                // The value is read back through the getter after it is stored, so a null
                // assignment skips the code test. Any other code leaves VsechnyInventury
                // unchanged, so switching to a different report does not turn it back off.
                if (DefiniceSestavy != null)
                {
                    DBBool detailScan = (DefiniceSestavy.CisloSestavy == "EM-14")
                    || (DefiniceSestavy.CisloSestavy == "EM-14a")
                    || (DefiniceSestavy.CisloSestavy == "EM-14u")
                    || (DefiniceSestavy.CisloSestavy == "EM-14ua");
                    if (detailScan == true)
                    {
                        VsechnyInventury = true;
                    }
                }
            }
        }


        bool vsechnyInventury = false;
        [System.ComponentModel.DefaultValue(false)]
        public bool VsechnyInventury
        {
            get { return vsechnyInventury; }
            set
            {
                // Setting it back to false clears Key but keeps WHEre as stav is not null, and it
                // does not refresh.
                if (value != vsechnyInventury)
                {
                    vsechnyInventury = value;
                    Key = "";
                    if (vsechnyInventury)
                    {
                        WHEre = " stav is not null";
                        RefreshDataSet();
                    }

                }
            }
        }
        #endregion

        #region  public functions
        #endregion

        #region "Protected & Private functions & procedures"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true, before the base Dispose runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region  Private Functions


        #endregion
    }
}
