/*
 * Provides a lookup over lines of UT documents, showing cisloRadku with poznamka as detail and
 * amount in the popup. It loads from "cUTDokladRadekCiselnik". The lines are filtered through
 * AdditionalParms: two hidden DBGuid ids and the PouzeSRozpoctovymiUcty flag. The constructor
 * switches that flag on after Init, so by default only documents with budget accounts are listed.
 */
using System;
using System.ComponentModel;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Ciselnik radku dokladu v UT agende
    /// </summary>
    public class CiselnikUTDokladRadek : AvCiselnik, AvICiselnik, IRTPravomoc
    {
        #region Fieldy

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Atributy

        /// <summary>
        /// Id rozpisu čerpání RT
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public DBGuid CRTRozpisCerpani_id
        {
            get
            {
                // The id is kept under cRTRozpisCerpani_id in AdditionalParms, not in a field.
                return GetAdditionalParmsValue_DBGuid("cRTRozpisCerpani_id");
            }
            set
            {
                SetAdditionalParmsValue_DBGuid("cRTRozpisCerpani_id", value);
            }
        }

        /// <summary>
        /// Id řádku UT dokladu
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public DBGuid CUTDokladRadek_id
        {
            get
            {
                // The id is kept under cUTDokladRadek_id in AdditionalParms, not in a field.
                return GetAdditionalParmsValue_DBGuid("cUTDokladRadek_id");
            }
            set
            {
                SetAdditionalParmsValue_DBGuid("cUTDokladRadek_id", value);
            }
        }

        /// <summary>
        /// True, pokud budou zobrazeny pouze UT doklady s rozpočtovými účty
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public bool PouzeSRozpoctovymiUcty
        {
            get
            {
                // This returns false when AdditionalParms is absent or lacks the key. The cast
                // relies on the setter having stored a bool there.
                return (this.AdditionalParms != null && this.AdditionalParms.ContainsKey("pouzeSRozpoctovymiUcty") && (bool)this.AdditionalParms["pouzeSRozpoctovymiUcty"]);
            }
            set
            {
                // Both true and false are stored, so setting false keeps the key with the value
                // false.
                this.PridejAdditionalParms("pouzeSRozpoctovymiUcty", value);
            }
        }

        #endregion

        #region Konstruktory

        /// <summary>
        /// Defaultní konstruktor
        /// </summary>
        public CiselnikUTDokladRadek()
        {
            try
            {
                InitializeComponent();

                // The stored value is id, while cisloRadku is shown.
                KeyField = "id";
                DisplayField = "cisloRadku";
                DetailField = "poznamka";
                IDProCache = "cUTDokladRadek";
                AddPopupColumn("cisloRadku", "Číslo řádku", 20);
                AddPopupColumn("poznamka", "Poznámka", 100);
                AddPopupColumn("castka", "Částka", 50);

                // The flag is set on the line after this Init call, so it is in place for later
                // loads.
                this.Init("cUTDokladRadekCiselnik");

                this.PouzeSRozpoctovymiUcty = true;
            }
            catch (System.Exception ex)
            {
                // A setup failure is shown to the user and not rethrown; if it happens before the
                // flag is set, the flag stays off.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion
        
        #region Metody

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The constructor creates components through InitializeComponent, so it is released
            // here on explicit disposal.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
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
        #endregion
    }
}
