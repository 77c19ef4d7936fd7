/*
 * Configures an AvCiselnik lookup keyed on id, showing kod with popis as detail at a fixed width
 * of 60. The constructor loads cMernaJednotka, but only outside design mode. Assigning Modul
 * reloads from cCiselnikMernaJednotka with kodModulu as an additional parameter, then clears Key
 * and sets Aktual. NactiData holds the reload steps and can also be called directly.
 */
using System;
using System.ComponentModel;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sestavy;
using CYVETO.CYVETOFramework;
using System.Collections;
using CYVETO.Sys;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikMernaJednotka : CYVETO.WinControls.Custom.AvCiselnik
    {
        private string modul;

        public string Modul
        {
            get
            {
                return modul;
            }

            set
            {
                // Null, empty or unchanged values are ignored, so a Modul cannot be cleared once
                // set. Data is reloaded before Key is cleared and Aktual is set.
                if (!String.IsNullOrEmpty(value) && (modul == null || value != modul))
                {
                    modul = value;
                    NactiData();
                    Key = null;
                    Aktual = true;
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Konstruktory
        public void NactiData()
        {
            // A fresh Hashtable replaces any earlier AdditionalParms. With an empty modul the
            // table stays empty and IDProCache keeps its previous value, yet the load still uses
            // cCiselnikMernaJednotka.
            Hashtable additionalParms = new Hashtable();
            if (modul != null && modul.Length > 0)
            {
                IDProCache = "cCiselnikMernaJednotka";
                additionalParms.Add("kodModulu", modul);
            }
            AdditionalParms = additionalParms;

            LoadSeznam("cCiselnikMernaJednotka");
        }


        public CiselnikMernaJednotka()
            : this(false)
        {

        }


        public CiselnikMernaJednotka(bool aktual)
        {
            InitializeComponent();
            PopisekVisible = false;
            this.Width = 60;
            DisplayWidth = 60;
            KeyField = "id";
            DisplayField = "kod";
            DetailField = "popis";
            IDProCache = "cMernaJednotka";
            // Skipped in the designer, so no data access runs there.
            if (CYVETO.Sys.SharedFramework.NotDesignMode)
                LoadSeznam("cMernaJednotka");
            Aktual = aktual;
            AddPopupColumn("kod", "Kod", 30);
            AddPopupColumn("popis", "Popis", 80);
        }

        #endregion

        #region  pulbic properties
        #endregion

        #region  public functions
        #endregion

        #region "Protected & Private functions & procedures"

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region  Private Functions


        #endregion
    }
}
