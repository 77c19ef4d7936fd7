/*
 * Configures a lookup control over cZakazkaDruh, keyed by id, displaying kod with druhZakazky as
 * detail. The popup lists code, kind, limits in Kč and in EU, and a malyRozsah column. Init runs
 * right after the key, display and detail fields are set, before the popup columns and the
 * cZakazkaDruh cache identifier are assigned. An exception in any step is shown in a message box
 * and the constructor returns normally.
 */
using System;
using CYVETO.WinControls.Custom;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Druh zakázky nákupu
    /// </summary>
    public class CiselnikZakazkaDruh : AvCiselnik, AvICiselnik
    {
        public CiselnikZakazkaDruh()
        {
            try
            {

                // inicializace komponenty Designeru
                InitializeComponent();

                // pole
                KeyField = "id";
                DisplayField = "kod";
                DetailField = "druhZakazky";

                Init("cZakazkaDruh");
                
                // sloupce
                AddPopupColumn("kod", "Kód", 30);
                AddPopupColumn("druhZakazky", "Druh zakázky", 120);
                AddPopupColumn("financniLimitKc", "Finanční limit v Kč", 80);
                AddPopupColumn("financniLimit", "Finanční limit v EU", 80);
                AddPopupColumn("malyRozsah", "Malý rozsah", 80);

                IDProCache = "cZakazkaDruh";
            }
            catch (Exception e2_)
            {
                // Setup stops at the failing step, so the steps after it are not applied. Only the
                // exception message is shown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2_.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
           

        }




        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container from InitializeComponent only on explicit disposal. The base
            // class is disposed in both cases.
            if(disposing)
            {
                if(components != null)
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
    }
}
