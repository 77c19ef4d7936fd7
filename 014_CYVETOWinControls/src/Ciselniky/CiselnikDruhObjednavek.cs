/*
 * Lookup control whose data source name defaults to cDruhyObjednavekCis; rows are keyed by id and
 * shown by kod, with popis as the detail, and the popup lists kod, popis and cerpani. Both
 * constructors end up in the bool overload. That overload sets the fields and the cache ID, calls
 * Init and only then adds the popup columns. Any exception there is shown in a message box rather
 * than thrown, so the control is still created.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>Выбор вида заказа
    /// </summary>
    public class CiselnikDruhObjednavek : Custom.AvCiselnik, Interfaces.AvICiselnik
    {
        /// <summary> Имя таблицы для загрузки данных
        /// </summary>
        private string seznamName;
        /// <summary> Имя таблицы для загрузки данных
        /// </summary>
        [System.ComponentModel.DefaultValue("cDruhyObjednavekCis")]
        public string SeznamName
        {
            get { return seznamName; }
            set
            {
                seznamName = value;
                // Every assignment, even of the name already stored, is passed straight to Init,
                // so setting SeznamName after construction switches the source.
                this.Init(seznamName);
            }
        }
        public CiselnikDruhObjednavek()
            :this(false)                 
        { }
        private System.ComponentModel.Container components = null;
        public CiselnikDruhObjednavek(bool aktual)
        {
            try
            {
                // The field is set directly rather than through the property, so Init runs only
                // once below, after the key and display fields are in place.
                seznamName = "cDruhyObjednavekCis";
                InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "popis";
                IDProCache = "cDruhyObjednavek";
                this.Init(seznamName);
                AddPopupColumn("kod", "Kód", 30);
                AddPopupColumn("popis", "Název", 120);
                AddPopupColumn("cerpani", "Čerpání", 50);
                PopisekVisible = true;
            }
            catch (Exception er)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
