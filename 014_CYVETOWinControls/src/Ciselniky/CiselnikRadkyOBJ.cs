/*
 * Lookup of order rows, shown by row number and subject, whose visible rows depend on the Akce
 * mode. Setting CObjednavka_id, Pridani or CRTRozpisCerpani_id writes filter values into
 * AdditionalParms. After each load, AfterLoad applies RowFilter, which in "ADD" mode keeps only
 * rows with predkontace_stav -1 or an amount that differs from castkaPredkontace. Setup errors in
 * the constructor are shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRadkyOBJ : CYVETO.WinControls.Custom.AvCiselnik, AvICiselnik, IRTPravomoc
    {
        private System.ComponentModel.Container components = null;


        /// <summary>
        /// Compared case-sensitively with "ADD" in RowFilter; any other value, including the
        /// default "VIEW", adds no condition. Changing it only changes what RowFilter returns, and
        /// the view filter is set from it in AfterLoad.
        /// </summary>
        private string akce = "VIEW";
        
        private string cObjednavka_id = null;

        private bool pridani = false;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Akce
        {
            get { return akce; }
            set { akce = value;}
        }

   		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string CObjednavka_id
        {
            get { return cObjednavka_id; }
            set
            {
                cObjednavka_id = value;
                // A null id removes the parameter, so no stale order filter remains.
                if(value != null )
                    PridejAdditionalParms("cObjednavka_id", value);
                else
                    SmazAdditionalParms("cObjednavka_id");
            }
        }

        /// <summary>
        /// Write-only: each set stores the value and also writes it as the "pridani" parameter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool Pridani
        {
            set 
            {
                pridani = value;
                PridejAdditionalParms("pridani", value);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETOFramework.DBGuid CRTRozpisCerpani_id
        {
            get { return GetAdditionalParmsValue_DBGuid("cRTRozpisCerpani_id");  }
            set { SetAdditionalParmsValue_DBGuid("cRTRozpisCerpani_id", value); }
        }

        public CiselnikRadkyOBJ()
        {
            try
            {
                InitializeComponent();

                this.KeyField = "id";
                this.DisplayField = "cisloRadku";
                this.DetailField = "predmet";
                this.IDProCache = "cObjednavkaRadek";

                this.AddPopupColumn("cisloRadku", "Číslo řádku", 20);
                this.AddPopupColumn("predmet", "Předmet", 100);
                this.AddPopupColumn("castka", "Částka", 50);
                this.AddPopupColumn("sazba", "Sazba DPH", 50);
                this.AddPopupColumn("castkaCM", "Částka v měně", 50);

                this.Init("cCiselnikOBJ");
            }
            catch (Exception e)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets only the filter of CurrentDataView; the rows of the loaded table are left as
        /// loaded.
        /// </summary>
        protected override void AfterLoad(DataTable table)
        {
            CurrentDataView.RowFilter = RowFilter();
        }

        /// <summary>
        /// Starts from the base filter and, in "ADD" mode, joins the extra condition with AND
        /// inside parentheses, so a base X gives X AND (predkontace_stav = -1 or
        /// (castka&lt;&gt;castkaPredkontace)). With an empty base the condition is used bare, since
        /// it then stands alone.
        /// </summary>
        public string RowFilter()
        {
            string filter = base.VratRowFilter();
            if (akce.Equals("ADD"))
            {
            	if (filter != "") 
            		filter += " AND (predkontace_stav = -1 or (castka<>castkaPredkontace))"; 
            	else 
            		filter += " predkontace_stav = -1 or (castka<>castkaPredkontace)";
            }
            
            return filter;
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
