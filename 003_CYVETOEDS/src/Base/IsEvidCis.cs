/*
 * A masked text box for the evidence number. Its constructor sets a fourteen-position mask with a
 * dash after the ninth position and creates the designer component container that Dispose
 * releases.
 */
using System.ComponentModel;
using CYVETO.WinControls.Basic;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Custom;


namespace CYVETO.EDS.Base
{
    /// <summary>
    /// TextBox pro zadání evidenčního čísla
    /// </summary>
    public class isEvidCis : IsTextBoxMask
    {
        /// <summary> 
        /// vyžadovaná návrhářská proměnná.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public isEvidCis()
        {
            // Inicializační součást návrháře
            InitializeComponent();

            // Mask and MaskBit have the same length. The space in MaskBit sits under the dash in
            // Mask, and every other position is marked 1.
            Mask = "$$$$$$$$$-$$$$";
            MaskBit = "111111111 1111";

        }


        #region Kód vygenerovaný pomocí Návrháře Komponent

        /// <summary> 
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, and the base control
            // is always disposed afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
