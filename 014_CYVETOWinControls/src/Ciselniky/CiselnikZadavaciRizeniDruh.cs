/*
 * Configures a lookup control over cZadavaciRizeniDruhCiselnik, keyed by id, displaying kod with
 * popis as detail, and cached under cZadavaciRizeniDruh. Beside code and description, the popup
 * adds a third column, typZakazkyPopis. All settings, the cache identifier included, are assigned
 * before Init is called. An exception at any step is shown in a message box instead of escaping
 * the constructor.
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
    /// Druh zadávacího řízení
    /// </summary>
    public class CiselnikZadavaciRizeniDruh : AvCiselnik, AvICiselnik
    {
        public CiselnikZadavaciRizeniDruh()
        {
            try
            {

                // inicializace komponenty Designeru
                InitializeComponent();

                // pole
                KeyField = "id";
                DisplayField = "kod";
                DetailField = "popis";

                // sloupce
                AddPopupColumn("kod", "Kód", 30);
                AddPopupColumn("popis", "Popis", 120);
                AddPopupColumn("typZakazkyPopis", "Typ zakázky", 50);

                IDProCache = "cZadavaciRizeniDruh";

                Init("cZadavaciRizeniDruhCiselnik");
            }
            catch (Exception e2_)
            {
                // Setup stops at the failing step, and only the exception message is shown to the
                // user.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2_.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container made by InitializeComponent only on explicit disposal. The
            // base class is disposed on both paths.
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
    }
}
