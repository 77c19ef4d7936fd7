/*
 * Provides a lookup over accounting operations keyed by id, showing kodOperace with nazevOperace
 * as detail. The constructor sets up columns and loads from "cPKOperaceCiselnik". The data can
 * then be reloaded in two ways. One NactiData overload filters by operation type through the WHEre
 * text. The other sends the operation type, document kind and node type as AdditionalParms. Both
 * end in RefreshDataSet.
 */
using System;
using System.Collections;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikPKOperace : AvCiselnik, AvICiselnik
    {
        #region Fieldy

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Metody

        /// <summary>
        /// Načtě data do číselníku
        /// </summary>
        /// <param name="typOperace">typ operace</param>
        public void NactiData(string typOperace)
        {
            // The filter is rebuilt on every call and replaces any earlier WHEre. A null
            // typOperace leaves nothing between the quotes; for "P" the text becomes "
            // typPKOperace=''P'' ".
            this.WHEre = " typPKOperace=''" + (typOperace == null ? null : typOperace.Replace("'", "''''")) + "'' ";

            // znovu nacte dataset
            this.RefreshDataSet();
        }

        /// <summary>
        /// Načtě data do číselníku
        /// </summary>
        /// <param name="typOperace">typ operace</param>
        /// <param name="druhDokladu_id">druh dokladu</param>
        /// <param name="typUzlu">typ uzlu</param>
        public void NactiData(string typOperace, string druhDokladu_id, string typUzlu)
        {
            // A fresh table replaces all earlier parameters, so values from a previous call never
            // carry over. WHEre is left as it was.
            this.AdditionalParms = new System.Collections.Hashtable();

            // druh_id is sent only when a value is given, whereas typOperace and typUzlu are added
            // even when null.
            if (druhDokladu_id != null)
                this.AdditionalParms.Add("druh_id", druhDokladu_id);

            this.AdditionalParms.Add("typOperace", typOperace);
            this.AdditionalParms.Add("typUzlu", typUzlu);

            // znovu nacte dataset
            this.RefreshDataSet();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal; base cleanup always
            // runs.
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

        #region Konstruktory

        /// <summary>
        /// Defaultní konstruktor
        /// </summary>
        public CiselnikPKOperace()
        {
            // Any failure during setup is shown in a message box instead of propagating. The
            // control is then still created, possibly without its columns or data.
            try
            {
                InitializeComponent();

                // inicializace metadat pro nacteni dat pro číselník
                this.IDProCache = "cPKOperacePKDokladDruh";
                // The cache id set just above, cPKOperacePKDokladDruh, is a different name from
                // the one passed to Init.
                this.KeyField = "id";
                this.DisplayField = "kodOperace";
                this.DetailField = "nazevOperace";

                this.AddPopupColumn("kodOperace", "Kód operace", 30);
                this.AddPopupColumn("nazevOperace", "Název operace", 150);
                // The text part is 100 wide, while the popup columns take 30 and 150.
                this.DisplayWidth = 100;

                this.Init("cPKOperaceCiselnik");
            }
            catch (System.Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }
        
        #endregion
    }
}
