/*
 * Configures a lookup control over cInterniSKPcmd, keyed by id, showing kod with text as detail,
 * with popup columns for kod and uzivatelskyText. Any exception during setup is caught and
 * discarded without a message. The control is then still created, carrying whatever was set before
 * the failure.
 */
using CYVETO.WinControls.Custom;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using System.Drawing;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Uživatelské texty kódů platebních odkazů 
    /// </summary>
	public class CiselnikInterniSKPcmd : AvCiselnik , AvICiselnik
	{
		public CiselnikInterniSKPcmd()
		{
            try
            {

                // inicializace komponenty Designeru
                InitializeComponent();

                // pole z datasetu
                KeyField = "id";
                DisplayField = "kod";
                DetailField = "text";

                // sloupce
                AddPopupColumn("kod", "Kód", 50);
                AddPopupColumn("uzivatelskyText", "Popis", 150);

                Init("cInterniSKPcmd");

            }
            catch { }
        }




        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code
        /// <summary>
        /// Designer setup only names the control and gives it a 279 by 23 size. It creates no
        /// components container, so components stays null and Dispose skips it.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "CiselnikInterniSKPcmd";
            this.Size = new System.Drawing.Size(279, 23);
        }
        #endregion

    }
}
