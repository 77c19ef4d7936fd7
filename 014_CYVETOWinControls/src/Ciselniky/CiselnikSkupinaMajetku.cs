/*
 * Sets up a lookup control over "cSkupinaAgenda" that keys on "id", shows "kod" and uses "popis"
 * as its detail; CisloSkupiny lets the caller pass a group number on as the "cisloSkupiny"
 * parameter.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník skupin majetku (cSkupinaAgenda), omezený na skupinu CisloSkupiny.
    /// </summary>
    public class CiselnikSkupinaMajetku : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Backs CisloSkupiny; it stays 0 until the property is set, and no "cisloSkupiny"
        /// parameter is added before that.
        /// </summary>
        private int cisloSkupiny;

        public CiselnikSkupinaMajetku()
        {
            try
            {
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "popis";
                // IDProCache gets "cSkupina", a different string from the one passed to Init.
                this.IDProCache = "cSkupina";
                this.AddPopupColumn("kod", "Kód", 30);
                this.AddPopupColumn("popis", "Popis", 150);
                this.Init("cSkupinaAgenda");
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Číslo skupiny; předává se proceduře jako parametr cisloSkupiny.
        /// </summary>
        public int CisloSkupiny
        {
            get { return cisloSkupiny; }
            set
            {
                // The parameter is added before the field is stored, so if this call throws, the
                // getter keeps returning the previous value; because a setter can only run once
                // the constructor has finished, the parameter is always added after Init.
                this.PridejAdditionalParms("cisloSkupiny", value);
                cisloSkupiny = value;
            }
        }
    }
}
