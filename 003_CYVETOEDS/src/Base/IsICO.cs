/*
 * A masked text box for an IČO that left-pads the entered digits with zeros to eight characters
 * and then validates them. Padding happens when focus leaves the box and again inside Kontrola,
 * which IsValid calls. Kontrola checks the padded text with UserFunction.KontrolaICO; on failure
 * it sets the tooltip text and shows a message box.
 */
using System;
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
    /// Zobrazuje zadání IČO, 
    /// dynamická kontrola formátu zadání iča
    /// </summary>
    public class isICO : IsTextBoxMask
    {
        /// <summary> 
        /// vyžadovaná návrhářská proměnná.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public isICO()
        {
            // Inicializační součást návrháře
            InitializeComponent();

            // Padding on Leave means the text already has eight characters before validation runs,
            // e.g. 12345 becomes 00012345.
            this.Leave += new EventHandler(isICO_Leave);

        }




        /// <summary>
        /// Válidace EDS kontroly.
        /// </summary>        
        /// <returns>vrací true v případě správného vyplnění</returns>
        public override bool IsValid()
        {
            // An empty box passes Kontrola silently, but the length check then fails, so the field
            // counts as required.
            return Kontrola() && (this.Text.Trim().Length > 0);
        }

        public bool Kontrola()
        {
            if (this.Text != "")
            {
                // Padding rewrites Text, so validating also changes what the box shows. Text
                // longer than eight characters is left unchanged.
                this.Text = this.Text.PadLeft(8, '0');
                //Kontrola na funkci isprofina
                if (UserFunction.KontrolaICO(this.Text)) 
                    return true;
                else
                {
                    SetErrorMessageToolTipNadVykricnikemProNevyplneny("Chybně zadané IČ.");
                    AvMessageBox.Show("Chybně zadané IČ.");
                    return false;
                }
            }
            else { return true; }
        }

        void isICO_Leave(object sender, EventArgs e)
        {
            // Nothing is padded when the text is only spaces or the mask is empty.
            if (this.Text.Trim() != "" && this.Mask != "")  
                this.Text = this.Text.Trim().PadLeft(8, '0');
        }

        #region Kód vygenerovaný pomocí Návrháře Komponent

        /// <summary> 
        /// Uvolněte všechny používané prostředky.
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
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
