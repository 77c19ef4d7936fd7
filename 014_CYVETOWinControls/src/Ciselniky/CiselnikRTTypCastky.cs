/*
 * Provides a lookup over amount types for the session's accounting year. One column, typCastky, is
 * the key, the shown text and the detail, and the data come from "cRTTypCastky". The accounting
 * year is held as a hidden DBGuid parameter. CiselnikRTTypCastkyMulti keeps the same setup and
 * only forces multiselect, temp table and select-all.
 */
using System.ComponentModel;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRTTypCastky : AvCiselnik, AvICiselnik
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
        public CiselnikRTTypCastky()
        {
            // Defaultni inicializace
            KeyField = "typCastky";
            // The stored value and the shown value are the same, so the type code itself is what
            // gets saved.
            DisplayField = "typCastky";
            DetailField = "typCastky";

            AddPopupColumn("typCastky", "Typ částky", 20);

            // This uses the same cache id, cRTPravomoc, as CiselnikRTPravomocAllSestavy.
            IDProCache = "cRTPravomoc";
            Init("cRTTypCastky");

            // The year is set after Init from the current session, once, at construction.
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
                    // The constructor never calls InitializeComponent, so components stays null
                    // and only base cleanup runs.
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

    public class CiselnikRTTypCastkyMulti : CiselnikRTTypCastky
    {
        /// <summary>
        /// This adds no setup of its own; only the three overridden switches below differ from the
        /// base lookup.
        /// </summary>
        public CiselnikRTTypCastkyMulti()
            : base()
        {
        }

        /// <summary>
        /// Virtualni
        /// </summary>
        public override bool Multiselect
        {
            get
            {
                // These three switches have getters only, so the multi behaviour is fixed for this
                // type.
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
    }
}
