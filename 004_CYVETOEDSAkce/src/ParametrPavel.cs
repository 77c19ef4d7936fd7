/*
 * Hosts the parameter grid with a button strip bound to it and relays the tab's calls to that
 * grid. Init supplies the form data, Nacti loads once per reset, ValidujHodnoty reports errors,
 * and VratBusiness returns the grid's table when changed. Unlike a grid-only check, Zmeneno here
 * also counts the base panel's own flag.
 */
using System;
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
    public class ParametrPavel : EDSFormPanel
    {
        private GridParametr gridParametr1;
        private GridTlacitka gridTlacitka1;

        /// <summary>
        /// Set by the first Nacti and cleared by ResetNacteno; while set, Nacti does nothing.
        /// </summary>
        private bool nacteno = false;
        public void ResetNacteno()
        {
            nacteno = false;
        }

        public override void SetAdded()
        {
            gridParametr1.SetAdded();
        }

        public override bool Zmeneno
        {
            // The non-short-circuit | evaluates both sides: grid false and base true gives true,
            // so either source marks the panel changed.
            get { return gridParametr1.Zmeneno | base.Zmeneno ; }
        }

        public override void NastavZmeneno(bool zmeneno)
        {
            base.NastavZmeneno(zmeneno);
            gridParametr1.NastavZmeneno(zmeneno);
        }

        public override void Init(cSynchroDataFormu objDataZalozek)
        {
            this.ObjDataZalozek = objDataZalozek;
            gridParametr1.Init(objDataZalozek.DataFormu);
        }

        public ParametrPavel()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates both controls.
            gridTlacitka1.Init(null, gridParametr1);
        }

        public void NaplnReportTable(DataTable dt)
        {
            gridParametr1.NaplnReportTable(dt);
        }

        public override void Nacti()
        {
            if (!nacteno)
            {
                NastavOnChangeUdalosti(this);
                gridParametr1.NactiData();
                nacteno = true;
            }
        }

        public override T VratBusiness<T>()
        {
            if (typeof(T) != typeof(DataTable))
            {
                throw new Exception("Panel Parametry musí vracet objekt typu DataTable");
            }
            // Uses the combined flag, so a change recorded only on the base still returns the
            // grid's table.
            if (Zmeneno)
            {
                return gridParametr1.VratTabulku() as T;
            }
            else return null;
        }

        public override bool ValidujHodnoty()
        {
            StringBuilder chyba = new StringBuilder();
            if (!gridParametr1.ValidateAll(ref chyba))
            {
                AvMessageBox.Show(chyba.ToString() + "Data nutno opravit", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // False tells the caller validation failed after the grid's errors were shown.
                return false;
            }
            return true;
        }

        public override void Reset()
        {
            gridParametr1.Reset();
        }

        public override void zmenitID(CYVETO.CYVETOFramework.DBGuid EProjekt_id)
        {
            gridParametr1.zmenitID(EProjekt_id);
        }

        private void InitializeComponent()
        {
            this.gridParametr1 = new CYVETO.EDS.Akce.GridParametr();
            this.gridTlacitka1 = new CYVETO.EDS.Akce.GridTlacitka();
            this.SuspendLayout();
            // 
            // gridParametr1
            // 
            this.gridParametr1.AllowUserToDeleteRows = false;
            this.gridParametr1.AutoResizeColumnsOnCreation = true;
            this.gridParametr1.AutoScroll = true;
            this.gridParametr1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridParametr1.BackColor = System.Drawing.Color.Transparent;
            this.gridParametr1.Bdc = null;
            this.gridParametr1.BottomCounterColor = System.Drawing.Color.AntiqueWhite;
            this.gridParametr1.BusObjekt = null;
            this.gridParametr1.DBReadOnlyColumns = null;
            this.gridParametr1.DefaultDecimalPlaces = 3;
            this.gridParametr1.DefaultEmptyValueForDec = ((object)(0));
            this.gridParametr1.DefaultEmptyValueForInt32 = ((object)(0));
            this.gridParametr1.DefaultShowDetail = false;
            this.gridParametr1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridParametr1.EnableFancyLook = false;
            this.gridParametr1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridParametr1.GridHeadersColor = System.Drawing.Color.AntiqueWhite;
            this.gridParametr1.IdForXML = null;
            this.gridParametr1.IsMultiSelect = true;
            this.gridParametr1.Location = new System.Drawing.Point(0, 0);
            this.gridParametr1.ModAddParams = false;
            this.gridParametr1.Name = "gridParametr1";
            this.gridParametr1.NoveUkladani = false;
            this.gridParametr1.PictureBoxProNevyplneny = null;
            this.gridParametr1.RowsCountForAutoSizeColumns = 20;
            this.gridParametr1.Size = new System.Drawing.Size(502, 150);
            this.gridParametr1.SqlObjectName = null;
            this.gridParametr1.TabIndex = 1;
            this.gridParametr1.VsechnyVyrazy = false;
            // 
            // gridTlacitka1
            // 
            this.gridTlacitka1.BackColor = System.Drawing.Color.Transparent;
            this.gridTlacitka1.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridTlacitka1.Location = new System.Drawing.Point(502, 0);
            this.gridTlacitka1.ModAddParams = false;
            this.gridTlacitka1.Name = "gridTlacitka1";
            this.gridTlacitka1.PictureBoxProNevyplneny = null;
            this.gridTlacitka1.Size = new System.Drawing.Size(79, 150);
            this.gridTlacitka1.TabIndex = 0;
            this.gridTlacitka1.VsechnyVyrazy = false;
            // 
            // ParametrPavel
            // 
            this.Controls.Add(this.gridParametr1);
            this.Controls.Add(this.gridTlacitka1);
            this.Name = "ParametrPavel";
            this.Size = new System.Drawing.Size(581, 150);
            this.ResumeLayout(false);

        }
    }
}
