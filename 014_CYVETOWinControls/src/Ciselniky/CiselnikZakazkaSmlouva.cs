using System;
using CYVETO.WinControls.Custom;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník závazku ze spolupráce
    /// </summary>
    public class CiselnikZakazkaSmlouva : AvCiselnik, IZavisleCiselniky, AvICiselnik
    {
        /// <summary>
        /// Errors during setup are shown to the user and not thrown.
        /// </summary>
        public CiselnikZakazkaSmlouva()
        {
            try
            {

                // inicializace komponenty Designeru
                InitializeComponent();

                // musi se provest pred Init, protoze jinak nezaradi na sebe udany filtr
                if (AdditionalParms != null)
                    AdditionalParms.Clear();

                // pole
                KeyField = "id";
                DisplayField = "kodZakazky";
                DetailField = "popisZakazky";

                IDProCache = "cZakazkaSmlouva";

                // Init runs after the fields and cache ID are set, so the load uses them.
                Init("cCiselnikSmlouvaZakazka");                

                // sloupce
                AddPopupColumn("kodZakazky", "Kód zakázky", 50);
                AddPopupColumn("popisZakazky", "Popis zakázky", 150);
                PopisekVisible = true;

            }
            catch (Exception e2_)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2_.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
           

        }
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /* nastavení a use závislých ciselníků */
        IZavisleCiselniky[] ciselnikyKPrenacteni;

        /// <summary>
        /// Makes sure the key-change handler is hooked only once, however many times the dependent
        /// list is set.
        /// </summary>
        private bool uzSemPriradilUdalost = false;

        private void this_AfterKeyChangeEvent(object sender, string newKey)
        {
            // Dependent lookups are reloaded only while this control is enabled.
            if (Enabled && ciselnikyKPrenacteni != null)
                foreach (IZavisleCiselniky n in ciselnikyKPrenacteni)
                    n.PrenactiSe(this);
        }

        public IZavisleCiselniky[] CiselnikyKPrenacteni
        {
            get { return ciselnikyKPrenacteni; }
            set
            {
                ciselnikyKPrenacteni = value;
                // Setting null later leaves the handler hooked; the handler then does nothing
                // because the array is null.
                if (value != null && !uzSemPriradilUdalost)
                {
                    uzSemPriradilUdalost = true;
                    this.AfterKeyChangeEvent += new KeyChangeEventHandler(this_AfterKeyChangeEvent);
                }
            }
        }

        /// <summary>
        /// Implementace Interface Zavislych ciselniku
        /// Tato metoda je vyvolana, kdyz se v zavisleCiselniku prizna, ze se zmenil
        /// </summary>
        public void PrenactiSe(IZavisleCiselniky zavislak)
        {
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
