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
    /// Zobrazuje zadání rodného čísla, 
    /// dynamická kontrola formátu zadání rodného čísla
    /// </summary>
    public class isRodneCislo : IsTextBoxMask
    {
        /// <summary> 
        /// vyžadovaná návrhářská proměnná.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public isRodneCislo()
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
            // The length test rejects blank text even if the birth-number check accepts it.
            return Kontrola() && ( this.Text.Trim().Length > 0 );
        }



        public bool Kontrola()
        {
            // Unlike isICO and isEmail, empty text also goes to the check. Whether it passes is
            // decided by KontrolaRodneCislo.
            bool loc_Bool = ISPuserFunction.KontrolaRodneCislo(this.Text);
            if (!loc_Bool)
            {
                SetErrorMessageToolTipNadVykricnikemProNevyplneny("Nevyhovující rodné číslo.");
                // Every failed call shows a message box, so IsValid shows one too.
                AvMessageBox.Show("Nevyhovující rodné číslo.");
            }
            return loc_Bool;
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
