using System;
using CYVETO.WinControls.Custom;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Přednastavený číselník způsobů úhrady
	/// </summary>
	public class CiselnikZpusobUhrady : AvCiselnik, AvICiselnik
	{
        /// <summary>
        /// Errors are shown in a message box, not thrown.
        /// </summary>
        public CiselnikZpusobUhrady()
        {
            try
            {

                // inicializace komponenty Designeru
                InitializeComponent();

                // pole z datasetu
                KeyField = "id";
                DisplayField = "popis";
                // An empty detail field with the caption hidden shows only the description.
                DetailField = "";

                PopisekVisible = false;

                Init("cPlatbaZpusobUhrady");


                // sloupce
                AddPopupColumn("popis", "Popis", 80);


            }
            catch (Exception e2_)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2_.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Nastavi defaultní hodnotu číselníku podle kódu
        /// </summary>
        /// <param name="kod"></param>
        public void NastavDefaultHodnotu(char kod)
        {
            // Uses Data, so it only works once Init has loaded the rows.
            foreach (DataRow row_ in Data.Rows)
            {
                if (row_["kod"].ToString().ToLower() == kod.ToString().ToLower())
                {
                    this.Key = row_["id"].ToString();
                    break; // z foreach
                }
            }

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
