/*
 * Hosts the schedule grid on a form tab next to a button strip, which the constructor links to
 * that grid, and passes the tab's calls on to the grid. Init gives the grid the form data, Nacti
 * loads it once per reset, and ValidujHodnoty checks it. VratBusiness returns the grid's table,
 * while Reset, SetAdded and zmenitID pass straight through. The change flag comes from the grid
 * alone, but NastavZmeneno sets both the base flag and the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Security;
using System.Text;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    public class HarmonogramPanel : EDSFormPanel
    {
#region privates
        /// <summary>
        /// Set by the first Nacti and cleared only by ResetNacteno, so later Nacti calls skip the
        /// reload.
        /// </summary>
        private bool nacteno = false;
        private GridHarmonogram gridHarmonogram1;
        private GridTlacitka gridTlacitka1;

#endregion
#region methods
        public void ResetNacteno()
        {
            nacteno = false;
        }

        public override void SetAdded()
        {
            gridHarmonogram1.SetAdded();
        }

        public override bool Zmeneno
        {
            get
            {
                return gridHarmonogram1.Zmeneno;
            }
        }

        public override void NastavZmeneno(bool zmeneno)
        {
            base.NastavZmeneno(zmeneno);
            gridHarmonogram1.NastavZmeneno(zmeneno);
        }

        public override void Init(cSynchroDataFormu objDataZalozek)
        {
            this.ObjDataZalozek = objDataZalozek;
            gridHarmonogram1.Init(objDataZalozek.DataFormu);
        }

        public HarmonogramPanel()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because both controls are created there.
            gridTlacitka1.Init(null, gridHarmonogram1);
        }

        public override void Nacti()
        {
            // Hook registration and the data load both sit behind the flag, so repeated Nacti
            // calls neither reload nor call NastavOnChangeUdalosti again.
            if (!nacteno)
            {
                NastavOnChangeUdalosti(this);
                gridHarmonogram1.NactiData();
                nacteno = true;
            }
        }
        
        public void SmazatSystemoveRadky()
        {
            gridHarmonogram1.SmazatSystemoveRadky();
        }

        public void NaplnReportTable(DataTable dt)
        {
            gridHarmonogram1.NaplnReportTable(dt);
        }

        public override T VratBusiness<T>()
        {
            if (typeof(T) != typeof(DataTable))
            {
                throw new Exception("Panel Harmonogram musí vracet objekt typu DataTable");
            }
            // Callers must handle null, which means the grid reports no changes.
            if (Zmeneno)
            {
                return gridHarmonogram1.VratTabulku() as T;
            }
            else return null;
        }
        
        public override bool ValidujHodnoty()
        {
            StringBuilder chyba = new StringBuilder();
            if (!gridHarmonogram1.ValidateAll(ref chyba))
            {
                // The grid's collected error text is shown with a fixed suffix joined directly,
                // with no separator added here.
                AvMessageBox.Show(chyba.ToString() + "Data nutno opravit", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        public override void Reset()
        {
            gridHarmonogram1.Reset();
        }

#endregion
        #region InitializeComponent
        /// <summary>
        /// The Fill grid is added before the Right-docked strip; WinForms docks later-added
        /// controls first, so the strip takes the right edge and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridHarmonogram1 = new CYVETO.EDS.Akce.GridHarmonogram();
            this.gridTlacitka1 = new CYVETO.EDS.Akce.GridTlacitka();
            this.SuspendLayout();
            // 
            // gridHarmonogram1
            // 
            this.gridHarmonogram1.AllowUserToDeleteRows = false;
            this.gridHarmonogram1.AutoResizeColumnsOnCreation = true;
            this.gridHarmonogram1.AutoScroll = true;
            this.gridHarmonogram1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridHarmonogram1.BackColor = System.Drawing.Color.OldLace;
            this.gridHarmonogram1.Bdc = null;
            this.gridHarmonogram1.BottomCounterColor = System.Drawing.Color.OldLace;
            this.gridHarmonogram1.BusObjekt = null;
            this.gridHarmonogram1.DBReadOnlyColumns = null;
            this.gridHarmonogram1.DefaultDecimalPlaces = 3;
            this.gridHarmonogram1.DefaultEmptyValueForDec = ((object)(0));
            this.gridHarmonogram1.DefaultEmptyValueForInt32 = ((object)(0));
            this.gridHarmonogram1.DefaultShowDetail = false;
            this.gridHarmonogram1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHarmonogram1.EnableFancyLook = false;
            this.gridHarmonogram1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridHarmonogram1.GridHeadersColor = System.Drawing.Color.OldLace;
            this.gridHarmonogram1.IdForXML = null;
            this.gridHarmonogram1.IsMultiSelect = true;
            this.gridHarmonogram1.Location = new System.Drawing.Point(0, 0);
            this.gridHarmonogram1.ModAddParams = false;
            this.gridHarmonogram1.Name = "gridHarmonogram1";
            this.gridHarmonogram1.NoveUkladani = false;
            this.gridHarmonogram1.PictureBoxProNevyplneny = null;
            this.gridHarmonogram1.RowsCountForAutoSizeColumns = 20;
            this.gridHarmonogram1.Size = new System.Drawing.Size(499, 150);
            this.gridHarmonogram1.SqlObjectName = null;
            this.gridHarmonogram1.TabIndex = 1;
            this.gridHarmonogram1.VsechnyVyrazy = false;
            // 
            // gridTlacitka1
            // 
            this.gridTlacitka1.BackColor = System.Drawing.Color.Transparent;
            this.gridTlacitka1.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridTlacitka1.Location = new System.Drawing.Point(499, 0);
            this.gridTlacitka1.ModAddParams = false;
            this.gridTlacitka1.Name = "gridTlacitka1";
            this.gridTlacitka1.PictureBoxProNevyplneny = null;
            this.gridTlacitka1.Size = new System.Drawing.Size(82, 150);
            this.gridTlacitka1.TabIndex = 0;
            this.gridTlacitka1.VsechnyVyrazy = false;
            // 
            // HarmonogramPanel
            // 
            this.Controls.Add(this.gridHarmonogram1);
            this.Controls.Add(this.gridTlacitka1);
            this.Name = "HarmonogramPanel";
            this.Size = new System.Drawing.Size(581, 150);
            this.ResumeLayout(false);

        }
        #endregion

        public override void zmenitID(DBGuid EProjekt_id)
        {
            gridHarmonogram1.zmenitID(EProjekt_id);
        }
    }
}
