/*
 * Lookup control whose data source name defaults to cDruhSmluvCis; rows are keyed by id and shown
 * by kod, with popis as the detail, and the popup lists kod, popis and cerpani. The constructor
 * sets the fields and the cache ID, calls Init with the stored name and then adds the columns. Any
 * exception is shown in a message box instead of propagating. Setting SeznamName later runs Init
 * again with the new name.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>Выбор вида договора
    /// </summary>
    public class CiselnikDruhSmluv : Custom.AvCiselnik, Interfaces.AvICiselnik
    {
        /// <summary> Имя таблицы для загрузки данных
        /// </summary>
        private string seznamName;
        /// <summary> Имя таблицы для загрузки данных
        /// </summary>
        [System.ComponentModel.DefaultValue("cDruhSmluvCis")]
        public string SeznamName
        {
            get { return seznamName; }
            set
            {
                seznamName = value;
                // Init is called on every assignment, including when the value is unchanged.
                this.Init(seznamName);
            }
        }
        private System.ComponentModel.Container components = null;
        public CiselnikDruhSmluv()
        {
            try
            {
                // Assigned to the field, not the property, so Init is not called before KeyField
                // and DisplayField are set.
                seznamName = "cDruhSmluvCis";
                InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "popis";   
                IDProCache = "cDruhSmluv";  
                this.Init(seznamName);
                AddPopupColumn("kod", "Kód", 30);
                AddPopupColumn("popis", "Název", 180);
                AddPopupColumn("cerpani", "Čerpání", 50);
                PopisekVisible = true; 
            }
            catch (Exception er)
            {
                AvMessageBox.Show("Běhěm inicializace číselniku doslo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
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
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
 
}
