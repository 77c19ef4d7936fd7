/*
 * Configures a lookup control that lists request rows for payments, keyed by id, displaying cislo
 * and cached under cZadankaRadek. It is filled by LoadSeznam from cCiselnikZadankyProPlatby rather
 * than by Init. Six popup columns show number, issue date, row number, subject, count and
 * requested amount. A setup exception is reported in a message box, so the constructor itself does
 * not throw. CMena_id only holds a value for callers.
 */
using System;
using CYVETO.WinControls.Custom;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikZadankyProPlatby : AvCiselnik
    {
        public CiselnikZadankyProPlatby()
        {
            try
            {

                // inicializace komponenty Designeru
                InitializeComponent();

                // pole z datasetu
                KeyField = "id";
                DisplayField = "cislo";
                DetailField = "datumVystaveni";
                DetailField = "cisloradku";
                DetailField = "RA_predmet";
                DetailField = "pocet";
                DetailField = "RA_castkaCelkem";

                IDProCache = "cZadankaRadek";

                // Nacteni zacatecnich dat
                LoadSeznam("cCiselnikZadankyProPlatby");

                // sloupce
                AddPopupColumn("cislo", "Číslo", 100);
                AddPopupColumn("datumVystaveni", "Datum vystavení", 100);
                AddPopupColumn("cisloradku", "Č. řádku", 50);
                AddPopupColumn("RA_predmet", "Předmět ř.", 100);
                AddPopupColumn("pocet", "Počet", 50);
                AddPopupColumn("RA_castkaCelkem", "Částka požadovaná", 100);


            }
            catch (Exception e2_)
            {
                // Setup stops at the first failing step and the control keeps whatever was
                // configured before it. The message shows only the exception text.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2_.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }




        private System.ComponentModel.Container components = null;
        string cMena_id = null;

        /// <summary>
        /// DefaultValue(null) tells the Windows Forms designer that null is the default, so it
        /// writes no assignment while the property stays null.
        /// </summary>
        [DefaultValue(null)]
        public string CMena_id
        {
            get { return cMena_id; }
            set { cMena_id = value; }
        }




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
