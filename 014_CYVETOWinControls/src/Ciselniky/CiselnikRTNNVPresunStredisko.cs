/*
 * Provides a lookup over centres for a transfer, keyed by id, showing cislo with nazev as detail,
 * and loaded from "cRTNNVPresunStrediskoCiselnikNovy". The CRTNNV_id property both keeps its value
 * and writes it into AdditionalParms. Loads run after it is set therefore carry that id.
 */
using System.ComponentModel;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRTNNVPresunStredisko : AvCiselnik, AvICiselnik
    {
        #region Fieldy
        /// <summary>
        /// This holds the value returned by CRTNNV_id; the setter also copies it into
        /// AdditionalParms.
        /// </summary>
        private string cRTNNV_id;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Defaultní konstruktor
        /// </summary>
        public CiselnikRTNNVPresunStredisko()
        {
            //inicializace metadat pro nacteni dat pro ciselnik
            this.KeyField = "id";
            this.DisplayField = "cislo";
            this.DetailField = "nazev";
            // The popup shows the number at width 20 and the name at width 100.
            this.AddPopupColumn("cislo", "Číslo", 20);
            this.AddPopupColumn("nazev", "Název", 100);

            //nacitam layout
            this.Init("cRTNNVPresunStrediskoCiselnikNovy");
        }

        #endregion

        #region Metody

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
        /// Setting the id only stores it as the cRTNNV_id parameter; no reload is triggered here.
        /// </summary>
        public string CRTNNV_id
        {
            get { return this.cRTNNV_id; }
            set
            {
                this.cRTNNV_id = value;
                this.PridejAdditionalParms("cRTNNV_id", this.cRTNNV_id);
            }
        }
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

        #region Pomocne funkce

        #endregion
    }
}
