/*
 * Provides a lookup over accounts, keyed by id, showing cisloUctu with nazevUctu as detail. It
 * loads from "cUcetcUtUcetCiselnik" under cache id cUcet. After loading it switches the input box
 * to a regular-expression mask for the account number format. Errors during setup are shown to the
 * user rather than thrown.
 */
using System;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikUcetUtUcet : AvCiselnik, AvICiselnik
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
        public CiselnikUcetUtUcet()
        {
            try
            {
                
              
                InitializeComponent();


                //Aby zbyvajici cast uzivatelskeho prostredi CiselnikuCiselnikCistoKB2 neprisla o misto musim zvetsit sirku
                this.Width = 296;
                //Textbox se zmensi o 200, velikost definuje sloupec DIsplaywidth
                this.DisplayWidth = 96;
                // The cache id cUcet differs from the name passed to Init.
                IDProCache = "cUcet";
                KeyField = "id";
                DisplayField = "cisloUctu";
                DetailField = "nazevUctu";
                // The popup shows the number at width 120 and the name at width 150.
                AddPopupColumn("cisloUctu", "Číslo účtu", 120);
                AddPopupColumn("nazevUctu", "Název účtu", 150);

                this.Init("cUcetcUtUcetCiselnik");

                // The mask is set after Init. It requires three digits, a space and fourteen
                // digits, for example 123 12345678901234, with underscores shown in unfilled
                // positions.
                this.UseMaskBox = true;
                this.MaskType = AvCiselnik.MaskTypes.Regular;
                this.EditMask = @"\d{3} \d{14}";
                this.Blank = "_";
                this.SaveLiteral = true;
                
            }
            catch (System.Exception ex)
            {
                // Any failure is shown in a message box; the control is still created, possibly
                // without a mask or data.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        #endregion

        #region Metody  

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The constructor creates components through InitializeComponent, so it is released
            // here on explicit disposal.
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
}
