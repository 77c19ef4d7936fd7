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
    /// Zobrazuje zadání emailové adresy, 
    /// dynamická kontrola formátu zadání emailoveé adresy
    /// </summary>
    public class isEmail : IsTextBox
    {
        /// <summary> 
        /// vyžadovaná návrhářská proměnná.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public isEmail()
        {
            // Inicializační součást návrháře
            InitializeComponent();
        }




        /// <summary>
        /// Válidace EDS kontroly.
        /// </summary>        
        /// <returns>vrací true v případě správného vyplnění</returns>
        public override bool IsValid()
        {
            // Empty text passes Kontrola but fails the length test here, which makes the field
            // required.
            return Kontrola() && (this.Text.Trim().Length > 0);
        }

        public bool Kontrola()
        {
            // Empty text counts as valid here; IsValid decides whether the field is required.
            if (this.Text != "")
            {

                // Only the presence of '@' is checked, so "a@" passes. The tooltip set on failure
                // is never reset.
                if (this.Text.IndexOf('@') == -1)
                {
                    SetErrorMessageToolTipNadVykricnikemProNevyplneny("Nevyhovující formát e-mailu.");
                    return false;
                }
                else return true;
            }
            else
            { return true; }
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
