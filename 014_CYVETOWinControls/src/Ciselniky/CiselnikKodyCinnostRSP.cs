/*
 * Provides a lookup over RSP activity codes. The constructor makes id the stored key, shows kod
 * with popis as detail, defines two popup columns and initialises from "_eKodyCinnostRSP", which
 * is also used as the cache id. PouzeProKapitolu later narrows the list to one chapter by adding a
 * parameter and reloading.
 */
using System.ComponentModel;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník kódů činnosti RSP
    /// </summary>
    public class CiselnikKodyCinnostRSP : AvCiselnik, AvICiselnik
    {
        #region Deklarace
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion Deklarace

        #region Konstruktory
        public CiselnikKodyCinnostRSP()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The stored value is id, while the user sees kod in the box and popis beside it.
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.DetailField = "popis";

            // The popup shows the code at width 30 and the description at width 80.
            this.AddPopupColumn("kod", "Kód činnosti", 30);
            this.AddPopupColumn("popis", "Popis", 80);

            this.Init("_eKodyCinnostRSP");
            base.IDProCache = "_eKodyCinnostRSP";
        }
        #endregion Konstruktory

        #region Metody
        /// <summary>
        /// přepočti data
        /// </summary>
        /// <param name="cRSPKodyKapitola_id"></param>
        public void PouzeProKapitolu(string cRSPKodyKapitola_id)
        {
            // The chapter id is put into AdditionalParms under cRSPKodyKapitola_id before the
            // manual reload, so that reload runs with it.
            this.PridejAdditionalParms("cRSPKodyKapitola_id", cRSPKodyKapitola_id);
            this.NactiRucneData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal; base cleanup runs in
            // both cases.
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
        #endregion Component Designer generated code

        #endregion Metody
    }
}
