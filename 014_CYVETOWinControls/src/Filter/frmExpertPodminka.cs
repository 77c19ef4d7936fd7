/*
 * Dialog for building one filter condition. The user picks a column from Kriteria. The form then
 * asks Pform for a filter input control for that column, hosts it in pnlHodnota, and after OK
 * reads the condition back from it. The expected call order is: fill Kriteria, set Pform, call
 * RefreshCiselnik, optionally call Nacti with an existing row, then call ShowAsDialog. Until a
 * column is chosen and Pform is set, there is no input control and OK returns nothing new.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Jedna podminka expertniho filtru: vyber sloupce z Kriteria a zadani hodnoty prvkem filtru,
    /// ktery pro sloupec vyrobi Pform. Po OK vraci Ret (cesky text), RetDb (vyraz pro DB) a RetCol.
    /// </summary>
    public class frmExpertPodminka : AvFormBasedOnUserControl
    {
        private DataTable kriteria = new DataTable();
        private ComboBox cmbSloupec;
        private Panel pnlHodnota;
        private IWhereAbleControl vstupnik;

        public frmExpertPodminka()
        {
            kriteria.Columns.Add("index", typeof(int));
            kriteria.Columns.Add("colName", typeof(string));
            kriteria.Columns.Add("name", typeof(string));
            InitializeComponent();
        }

        /// <summary>
        /// Sloupce k vyberu: index definice filtru, nazev sloupce, popis.
        /// </summary>
        public DataTable Kriteria
        {
            get { return kriteria; }
        }

        public frmFilterProGrid Pform { get; set; }

        public string Ret { get; private set; }

        public string RetDb { get; private set; }

        public string RetCol { get; private set; }

        /// <summary>
        /// Naplni vyber sloupcu z Kriteria.
        /// </summary>
        public void RefreshCiselnik()
        {
            // Clearing DataSource first forces a full rebind. DataSource is set last, so binding
            // happens with DisplayMember and ValueMember already in place.
            cmbSloupec.DataSource = null;
            cmbSloupec.DisplayMember = "name";
            cmbSloupec.ValueMember = "colName";
            cmbSloupec.DataSource = kriteria;
        }

        /// <summary>
        /// Nastavi upravovanou podminku (radek EP_Solution: col, db).
        /// </summary>
        public void Nacti(DataRow dr)
        {
            // The column is selected first so the change handler can swap in that column's input
            // control before the stored expression is parsed into it.
            cmbSloupec.SelectedValue = dr["col"].ToString();
            if (vstupnik != null)
                vstupnik.RozeberVyraz(dr["db"].ToString());
        }

        public override DialogResult ShowAsDialog()
        {
            // On cancel, or when no input control exists, Ret, RetDb and RetCol keep whatever
            // values they had before.
            DialogResult vysledek = base.ShowAsDialog();
            if (vysledek == DialogResult.OK && vstupnik != null)
            {
                RetDb = vstupnik.VratVyrazWhere(false);
                Ret = vstupnik.VratVyrazWhere(true);
                // RetCol is the UID that the change handler copied from the chosen column's
                // colName.
                RetCol = vstupnik.UID;
            }
            return vysledek;
        }

        private void cmbSloupec_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView radek = cmbSloupec.SelectedItem as DataRowView;
            if (radek == null || Pform == null)
                return;
            if (vstupnik != null)
            {
                // The previous input control is removed and disposed before its replacement is
                // created, so only one control is hosted at a time.
                pnlHodnota.Controls.Remove((Control)vstupnik);
                ((Control)vstupnik).Dispose();
            }
            // The filter definition's index picks the control. The result must be a Control
            // implementing IWhereAbleControl, otherwise the casts throw.
            vstupnik = (IWhereAbleControl)Pform.VratControlkuProFilter(Convert.ToInt32(radek["index"]), null);
            vstupnik.UID = radek["colName"].ToString();
            Control ctrl = (Control)vstupnik;
            ctrl.Dock = DockStyle.Top;
            pnlHodnota.Controls.Add(ctrl);
        }

        private void InitializeComponent()
        {
            this.cmbSloupec = new System.Windows.Forms.ComboBox();
            this.pnlHodnota = new System.Windows.Forms.Panel();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSloupec
            // 
            this.cmbSloupec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSloupec.Location = new System.Drawing.Point(8, 8);
            this.cmbSloupec.Name = "cmbSloupec";
            this.cmbSloupec.Size = new System.Drawing.Size(300, 21);
            this.cmbSloupec.TabIndex = 0;
            this.cmbSloupec.SelectedIndexChanged += new System.EventHandler(this.cmbSloupec_SelectedIndexChanged);
            // 
            // pnlHodnota
            // 
            this.pnlHodnota.Location = new System.Drawing.Point(8, 36);
            this.pnlHodnota.Name = "pnlHodnota";
            this.pnlHodnota.Size = new System.Drawing.Size(560, 60);
            this.pnlHodnota.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.pnlHodnota);
            this.HorniPanel.Controls.Add(this.cmbSloupec);
            this.HorniPanel.Size = new System.Drawing.Size(576, 104);
            // 
            // frmExpertPodminka
            // 
            this.Name = "frmExpertPodminka";
            this.NadpisNadForm = "Podmínka";
            this.Size = new System.Drawing.Size(576, 136);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
