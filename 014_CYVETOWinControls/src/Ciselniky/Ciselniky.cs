using System;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Basic;
using System.Windows.Forms;
using System.Collections;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// <b>
    /// Číselník MTZ katalog.</b>
    /// </summary>
    public class CiselnikMTZKatalog : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
    {
        /// <summary>
        /// <b>
        /// Výchozí konstruktor MTZ katalog (default konstruktor).</b>
        /// </summary>
        public CiselnikMTZKatalog() : this(false) { }
        /// <summary>
        /// Holds the designer container; Dispose releases it only when called with disposing true.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Konstruktor číselníku <param name="aktual">-nepoužívá se</param>
        /// </summary>
        public CiselnikMTZKatalog(bool aktual)
        {
            // Any failure while setting up is caught and reported in a message box, so the control
            // is still created, possibly without all of its columns or without Init having run.
            try
            {
                InitializeComponent();

                // The key, display and detail fields and the popup columns are set before Init, so
                // they are in place by the time the data source is initialised.
                KeyField = "id";
                DisplayField = "nazevKatalogu";
                // Each popup column gets the data field name, the header text and a width of 80.
                AddPopupColumn("nazevKatalogu", "Název", 80);
                DetailField = "popis";
                AddPopupColumn("popis", "Popis", 80);
                AddPopupColumn("platnostOd", "Platnost od", 80);
                AddPopupColumn("platnostDo", "Platnost do", 80);
                AddPopupColumn("kodPobocky", "Dodavatel - kód", 80);
                AddPopupColumn("nazevPartnera", "Dodavatel - název", 80);
                // The cache ID is a key of its own, separate from the name passed to Init.
                IDProCache = "cMTZKatalog";
                Init("cMTZKatalogAgenda");
                
            }
            catch (Exception ex)
            {
                // The error is only shown, never rethrown, so callers cannot tell from the
                // constructor that initialisation failed.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }


        /// <summary>
        /// Uvolní prostředky.
        /// </summary>
 
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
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


    /// <summary>
    /// <b>
    /// Číselník MTZ Objednávková etapa.</b>
    /// </summary>
    public class CiselnikMTZObjednavkovaEtapa : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
    {
        /// <summary>
        /// <b>
        /// Výchozí konstruktor MTZ Objednávková etapa (default konstruktor).</b>
        /// </summary>
        public CiselnikMTZObjednavkovaEtapa() : this(false) { }
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Konstruktor číselníku <param name="aktual">-nepoužívá se</param>
        /// </summary>
        public CiselnikMTZObjednavkovaEtapa(bool aktual)
        {
            // Failures are caught below and only shown to the user, so the control still exists
            // afterwards.
            try
            {
                InitializeComponent();

                // Rows are identified by "id" and shown by their period; the catalogue name is the
                // detail text.
                KeyField = "id";
                DisplayField = "obdobi";
                AddPopupColumn("obdobi", "Období", 80);
                DetailField = "nazevKatalogu";
                AddPopupColumn("nazevKatalogu", "Katalog", 80);
                AddPopupColumn("stavLong", "Stav", 80);
                AddPopupColumn("platnostOd", "Platnost od", 80);
                AddPopupColumn("platnostDo", "Platnost do", 80);
     
                // The cache ID is set before Init here, as in the catalogue pick list.
                IDProCache = "cMTZObjednavkovaEtapa";
                
                Init("cMTZObjednavkovaEtapaAgenda");

                // An empty table replaces any additional parameters; nothing is put into it here.
                Hashtable ht = new Hashtable();
               this.AdditionalParms = ht;
                
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, so construction never throws from here.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }


        /// <summary>
        /// Uvolní prostředky.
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
    

    /// <summary>
    /// <b>
    /// Číselník MTZ Odběrné místo.</b>
    /// </summary>
    public class CiselnikMTZOdberneMisto : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
    {
        /// <summary>
        /// <b>
        /// Výchozí konstruktor MTZ Odběrné místo (default konstruktor).</b>
        /// </summary>
        public CiselnikMTZOdberneMisto() : this(false) { }
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Konstruktor číselníku <param name="aktual">-nepoužívá se</param>
        /// </summary>
        public CiselnikMTZOdberneMisto(bool aktual)
        {
            // Failures are reported in a message box and swallowed; the control is created
            // regardless.
            try
            {
                InitializeComponent();

                // Delivery points are keyed by "id", shown by their code, with the name as detail
                // text.
                KeyField = "id";
                DisplayField = "kodOdbMista";
                AddPopupColumn("kodOdbMista", "Kód", 80);
                DetailField = "nazevOdbMista";
                AddPopupColumn("nazevOdbMista", "Název", 80);
                AddPopupColumn("popis", "Popis", 80);
                // Here Init runs before IDProCache is assigned; in the other two pick lists the
                // cache ID is set first.
                Init("cMTZCiselnikMTZOdberneMisto");
                IDProCache = "cMTZOdberneMisto";
            }
            catch (Exception ex)
            {
                // The message box is the only sign of the failure; nothing is rethrown.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }


        /// <summary>
        /// Uvolní prostředky.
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
