/*
 * Configures an AvCiselnik lookup over cCiselnikKonstSymbol keyed on id, showing kodSymbolu with
 * popis as detail and platebniTitul as an extra popup column. The Zahranicni flag selects rows by
 * platebniTitul. VratRowFilter always appends platebniTitul=1 when the flag is true and
 * platebniTitul=0 when it is false. Setting the flag rewrites CurrentDataView.RowFilter whenever a
 * view exists.
 */
using System;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sestavy;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikKonstSymbol : CYVETO.WinControls.Custom.AvCiselnik, Interfaces.AvICiselnik
    {

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Konstruktory

        public CiselnikKonstSymbol()
            : this(false)
        {

        }


        public CiselnikKonstSymbol(bool aktual)
        {
            // Failures are shown in a message box and swallowed. Aktual is assigned after Init and
            // the popup columns are added last, so an exception in Init also skips both.
            try
            {
                InitializeComponent();
                KeyField = "id";
                DisplayField = "kodSymbolu";
                DetailField = "popis";
                IDProCache = "cKonstSymbol";
                Init("cCiselnikKonstSymbol");
                Aktual = aktual;
                AddPopupColumn("kodSymbolu", "Položka", 200);
                AddPopupColumn("popis", "Popis", 200);
                AddPopupColumn("platebniTitul", "Plat. titul", 100);
            }
            catch (System.Exception err)
            {
                WinControls.Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + err.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        bool zahranicni = false;


        public bool Zahranicni
        {
            get { return zahranicni; }
            set
            {
                zahranicni = value;
                // Without a view the flag is only stored; it is applied when VratRowFilter is next
                // used.
                if (CurrentDataView != null)
                    CurrentDataView.RowFilter = VratRowFilter();
            }
        }

        public override string VratRowFilter()
        {
            string filter = base.VratRowFilter();
            // Because the platebniTitul term is always added, the default Zahranicni of false
            // shows only rows with platebniTitul 0. With an empty base filter the result is "
            // platebniTitul=0 ".
            if (filter != null && filter.Length > 0)
                filter += " and ";

            int platebniTitul = zahranicni ? 1 : 0;
            filter += " platebniTitul=" + platebniTitul + " ";

            return filter;
        }

        #region "Protected & Private functions & procedures"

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region  Private Functions


        #endregion
    }
}
