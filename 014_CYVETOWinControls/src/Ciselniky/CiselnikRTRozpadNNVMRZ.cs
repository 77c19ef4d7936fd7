/*
 * Provides a lookup over breakdowns keyed by idNNV, showing nazev with popis as detail, plus the
 * zpracovavatNNV and zpracovavatMRZ columns. It loads from "cRTRozpadNNVMRZCiselnik" under cache
 * id cRTRozpad. Like the chapter-code lookup, its form and filter constructors share one private
 * Init.
 */
using System.ComponentModel;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRTRozpadNNVMRZ : AvCiselnik, AvICiselnik
    {
        #region Deklarace

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Konsturktory

        public CiselnikRTRozpadNNVMRZ()
        {
            Init();
        }

        private void Init()
        {
            // Defaultni inicializace
            KeyField = "idNNV";
            // The stored key is idNNV, not id.
            DisplayField = "nazev";
            DetailField = "popis";

            AddPopupColumn("nazev", "Název", 30);
            AddPopupColumn("popis", "Popis", 80);
            // The two extra columns get width 20, beside the name at 30 and the description at 80.
            AddPopupColumn("zpracovavatNNV", "Zpracovávat NNV", 20);
            AddPopupColumn("zpracovavatMRZ", "Zpracovávat MRZ", 20);

            // The cache id cRTRozpad is a different name from the one passed to Init below.
            IDProCache = "cRTRozpad";

            this.Init("cRTRozpadNNVMRZCiselnik");
        }

        public CiselnikRTRozpadNNVMRZ(string _povoleneOperatory,
                       string _prednastavitOperator,
                       string _hodnotaKPredvyplneni) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            // The filter constructor passes its operator settings to the base before the shared
            // setup runs.
            Init();
        }
        #endregion

        #region Metody

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Neither constructor calls InitializeComponent, so components stays null and only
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

        #region Pomocne funkce


        #endregion

    }

}
