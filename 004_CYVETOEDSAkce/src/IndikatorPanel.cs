/*
 * Hosts the indicator grid on a form tab with a button strip bound to it, and relays the tab's
 * calls to that grid. Init passes the form data, Nacti loads it only once until ResetNacteno, and
 * ValidujHodnoty shows the collected errors and returns false. VratBusiness returns the grid's
 * table only when the grid reports changes. Zmeneno reads the grid alone, while NastavZmeneno
 * updates both base and grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security;
using System.Text;
using System.Windows.Forms;
using CYVETO.EDS;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    public class IndikatorPanel : EDSFormPanel
    {
        #region privates

        /// <summary>
        /// True after the first Nacti; it keeps later calls from reloading until ResetNacteno
        /// clears it.
        /// </summary>
        private bool nacteno = false;
        private System.ComponentModel.IContainer components;
        private GridIndikator gridIndikator1;
        private GridTlacitka gridTlacitka1;
        #endregion
        #region methods
        public void ResetNacteno()
        {
            nacteno = false;
        }

        public override void SetAdded()
        {
            gridIndikator1.SetAdded();
        }

        public override bool Zmeneno 
        { 
            get 
            {
                return gridIndikator1.Zmeneno;       
            }
        }

        public void NaplnReportTable(DataTable dt)
        {
            gridIndikator1.NaplnReportTable(dt);
        }

        public override void NastavZmeneno(bool zmeneno)
        {
            base.NastavZmeneno(zmeneno);
            gridIndikator1.NastavZmeneno(zmeneno);
        }
        
        public IndikatorPanel()
        {
            InitializeComponent();
            
            // Runs after InitializeComponent, because both controls it links are created there.
            gridTlacitka1.Init(null,gridIndikator1);
            
        }
        
        public override void Init(cSynchroDataFormu objDataZalozek)
        {
            this.ObjDataZalozek = objDataZalozek;
            gridIndikator1.Init(objDataZalozek.DataFormu);
        }


        public override void Nacti()
        {
            // The flag guards the handler setup and the data load together, so each runs once per
            // reset.
            if (!nacteno)
            {
                NastavOnChangeUdalosti(this);
                gridIndikator1.NactiData();
                nacteno = true;
            }
            
        }
        

        public override bool ValidujHodnoty()
        {
            StringBuilder chyba = new StringBuilder();
            if (!gridIndikator1.ValidateAll(ref chyba))
            {
                // Error text from ValidateAll is shown followed directly by a fixed suffix;
                // returning false signals failed validation to the caller.
                AvMessageBox.Show(chyba.ToString() + "Data nutno opravit", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        public override T VratBusiness<T>()
        {
            if (typeof(T) != typeof(DataTable))
            {
                throw new Exception("Panel Indikátory musí vracet objekt typu DataTable");
            }
            // When nothing changed the result is null, not an empty table.
            if (Zmeneno)
            {
                return gridIndikator1.VratTabulku() as T;
            }
            else return null;
        }

        public override void Reset()
        {
            gridIndikator1.Reset();
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the components container only on explicit disposal and only if it exists, then
        /// lets the base dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Grid (Fill) is added before the strip (Right); WinForms docks later-added controls
        /// first, so the strip claims its edge and the grid takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridIndikator1 = new CYVETO.EDS.Akce.GridIndikator();
            this.gridTlacitka1 = new CYVETO.EDS.Akce.GridTlacitka();
            this.SuspendLayout();
            // 
            // gridIndikator1
            // 
            this.gridIndikator1.AllowUserToDeleteRows = false;
            this.gridIndikator1.AutoResizeColumnsOnCreation = true;
            this.gridIndikator1.AutoScroll = true;
            this.gridIndikator1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridIndikator1.BackColor = System.Drawing.Color.Transparent;
            this.gridIndikator1.Bdc = null;
            this.gridIndikator1.BottomCounterColor = System.Drawing.Color.Linen;
            this.gridIndikator1.BusObjekt = null;
            this.gridIndikator1.DalsiWhere = null;
            this.gridIndikator1.DBReadOnlyColumns = null;
            this.gridIndikator1.DefaultEmptyValueForDec = ((object)(0));
            this.gridIndikator1.DefaultEmptyValueForInt32 = ((object)(0));
            this.gridIndikator1.DefaultShowDetail = false;
            this.gridIndikator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridIndikator1.EnableFancyLook = false;
            this.gridIndikator1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridIndikator1.GridHeadersColor = System.Drawing.Color.Linen;
            this.gridIndikator1.IdForXML = null;
            this.gridIndikator1.IsMultiSelect = true;
            this.gridIndikator1.Location = new System.Drawing.Point(0, 0);
            this.gridIndikator1.ModAddParams = false;
            this.gridIndikator1.Name = "gridIndikator1";
            this.gridIndikator1.NoveUkladani = false;
            this.gridIndikator1.PictureBoxProNevyplneny = null;
            this.gridIndikator1.RowsCountForAutoSizeColumns = 20;
            this.gridIndikator1.Size = new System.Drawing.Size(502, 150);
            this.gridIndikator1.SqlObjectName = null;
            this.gridIndikator1.TabIndex = 1;
            this.gridIndikator1.VsechnyVyrazy = false;
            // 
            // gridTlacitka1
            // 
            this.gridTlacitka1.BackColor = System.Drawing.Color.Transparent;
            this.gridTlacitka1.DalsiWhere = null;
            this.gridTlacitka1.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridTlacitka1.Location = new System.Drawing.Point(502, 0);
            this.gridTlacitka1.ModAddParams = false;
            this.gridTlacitka1.Name = "gridTlacitka1";
            this.gridTlacitka1.PictureBoxProNevyplneny = null;
            this.gridTlacitka1.Size = new System.Drawing.Size(79, 150);
            this.gridTlacitka1.TabIndex = 0;
            this.gridTlacitka1.VsechnyVyrazy = false;
            // 
            // IndikatorPanel
            // 
            this.Controls.Add(this.gridIndikator1);
            this.Controls.Add(this.gridTlacitka1);
            this.Name = "IndikatorPanel";
            this.ResumeLayout(false);

        }

        public override void zmenitID(DBGuid EProjekt_id)
        {
            gridIndikator1.zmenitID(EProjekt_id);
        }
    }
}
