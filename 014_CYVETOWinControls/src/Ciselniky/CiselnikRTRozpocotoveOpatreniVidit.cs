/*
 * Provides lookups over budget measures for the session's accounting year, loaded from
 * "cRTRozpoctoveOpatreniAgenda". The base class is single-select and shows cisloDokladu with a
 * popup of document numbers, description and date. The Multi subclass forces multiselect with a
 * temp table and select-all. It also adds a JenSchvalene switch, stored as a DBBool parameter,
 * which its constructor turns off.
 */
using System.ComponentModel;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    public class ciselnikRTRozpoctoveOpatreniVidit : AvCiselnik, AvICiselnik
    {
        #region Fieldy

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Defaultní konstruktor
        /// </summary>
        public ciselnikRTRozpoctoveOpatreniVidit()
        {
            // Defaultni inicializace
            this.KeyField = "id";
            // cisloDokladu serves as both the shown text and the detail.
            this.DisplayField = "cisloDokladu";
            this.DetailField = "cisloDokladu";
            this.AddPopupColumn("cisloDokladu", "Číslo dokladu", 30);
            this.AddPopupColumn("cisloDokladuPredbezne", "Číslo předběžné", 30);
            this.AddPopupColumn("cisloJednaci", "Číslo jednací", 30);
            this.AddPopupColumn("popis", "Popis", 100);
            this.AddPopupColumn("datum", "Datum", 30);
            // The cache id differs from the name passed to Init.
            this.IDProCache = "cRTRozpoctoveOpatreni";
            this.Init("cRTRozpoctoveOpatreniAgenda");

            // The accounting year is set after Init from the current session, once, at
            // construction.
            this.CUcetniRok_id = Session.Current.CUcetniRok_id;
        }

        #endregion

        #region Metody

        /// <summary>
        /// Skryty parametr pro cizí klíč na úč. rok
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public DBGuid CUcetniRok_id
        {
            get
            {
                return GetAdditionalParmsValue_DBGuid("cUcetniRok_id");
            }
            set
            {
                SetAdditionalParmsValue_DBGuid("cUcetniRok_id", value);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The constructor never calls InitializeComponent, so components stays null and only
            // base cleanup runs.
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

    public class ciselnikRTRozpoctoveOpatreniViditMulti : ciselnikRTRozpoctoveOpatreniVidit
    {
        public ciselnikRTRozpoctoveOpatreniViditMulti()
            : base()
        {
            // Turning the switch off stores DBBool.Null in jenSchvalene, so the multi variant
            // starts without an approved-only restriction.
            this.JenSchvalene = false;
        }

        /// <summary>
        /// Virtualni
        /// </summary>
        public override bool Multiselect
        {
            get
            {
                // These three switches have only getters, so the multi variant cannot be turned
                // back to single selection.
                return true;
            }
        }

        /// <summary>
        /// Virtualni
        /// </summary>
        public override bool UseTempTable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Virtualni
        /// </summary>
        public override bool SelectAllOnObecnyMultiselectWhere
        {
            get
            {
                return true;
            }
        }

        [DefaultValue(true)]
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool JenSchvalene
        {
            get
            {
                // The getter converts whatever DBBool is stored under jenSchvalene.
                DBBool jenSchvalene = GetAdditionalParmsValue_DBBool("jenSchvalene");
                return jenSchvalene.ToBoolean();
            }
            set
            {
                // True is stored as DBBool.True and false as DBBool.Null, so clearing the switch
                // removes the restriction rather than sending False.
                SetAdditionalParmsValue_DBBool("jenSchvalene", ((value) ? DBBool.True : DBBool.Null));
            }
        }
    }
}
