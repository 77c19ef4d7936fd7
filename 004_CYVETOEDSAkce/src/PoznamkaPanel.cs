/*
 * A WinForms panel that shows three multiline note boxes, loads them from a form data table keyed
 * by the poradoveCislo values 1 to 3, and writes the edited texts back into that same table. Nacti
 * fills the boxes and is guarded by the nacteno flag, which ResetNacteno clears. VratBusiness
 * first runs opravaTabulky so that rows 1, 2 and 3 exist, then copies the box texts into them.
 * NaplnReportTable and zmenitID reuse the same boxes and table for report output and for re-keying
 * rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
    public class PoznamkaPanel : EDSFormPanel
    {
        /// <summary>
        /// Assigned only in Nacti and shared with VratBusiness, opravaTabulky and zmenitID, so
        /// those need Nacti to have run first.
        /// </summary>
        private DataTable tabulkaProGrid;
        /// <summary>
        /// True once Nacti has loaded the data; further Nacti calls do nothing until ResetNacteno
        /// sets it back to false.
        /// </summary>
        private bool nacteno;

        public PoznamkaPanel()
        {
            InitializeComponent();

            nastavFormDleTypu();
        }

        /// <summary>
        /// Vynutí nové načtení dat při příštím volání Nacti.
        /// </summary>
        public void ResetNacteno()
        {
            this.nacteno = false;
        }

        private void nastavFormDleTypu()
        {

            // Under KrajskySS the first two boxes become read-only; every other identifier leaves
            // all three editable.
            switch (CYVETOAplication.Instance.ApplicationIdentifier)
            {
                case CYVETOAplication.ApplicationIdentifierEnum.KrajskySS:                    
                    txtPoznamka1.ReadOnly = true; // Hodnota z písemnosti
                    txtPoznamka2.ReadOnly = true; // Hodnota KSS
                    break;

                default:
                    break;
            }         
        }

        public override void Nacti()
        {
            if (!nacteno)
            {
                // The table name comes from the SQLObjectName of a cPoznamka built for the current
                // session ID.
                string nazevTabulky = new cPoznamka(Session.Current.ID).SQLObjectName;
                this.tabulkaProGrid = ObjDataZalozek.DataFormu.VratTabulku(nazevTabulky);

                // The column is added only when missing, because DataColumnCollection.Add throws
                // on a duplicate name when the same table is loaded again; its default of false
                // keeps new rows unmarked.
                if (!tabulkaProGrid.Columns.Contains("deleteRow"))
                {
                    tabulkaProGrid.Columns.Add("deleteRow", typeof(System.Boolean));
                    tabulkaProGrid.Columns["deleteRow"].DefaultValue = false;
                }

                // Načtení dat do formuláře
                if (tabulkaProGrid.Rows.Count > 0 && tabulkaProGrid.Rows.Count < 4)
                {
                    // The key on poradoveCislo lets Rows.Find look rows up by order number. With 0
                    // or more than 3 rows this block is skipped and the boxes keep their text.
                    tabulkaProGrid.PrimaryKey = new DataColumn[] { tabulkaProGrid.Columns["poradoveCislo"] };

                    DataRow row = tabulkaProGrid.Rows.Find("1");
                    if (row != null)
                    {
                        txtPoznamka1.Text = row["poznamka"].ToString();
                    }

                    row = tabulkaProGrid.Rows.Find("2");
                    if (row != null)
                    {
                        txtPoznamka2.Text = row["poznamka"].ToString();
                    }

                    row = tabulkaProGrid.Rows.Find("3");
                    if (row != null)
                    {
                        txtPoznamka3.Text = row["poznamka"].ToString();
                    }
                }

                // Called after the texts are set and before the flag is raised.
                NastavOnChangeUdalosti(this);
                this.nacteno = true;
            }
        }

        /// <summary>
        /// Only DataTable is accepted. Returns null when base.Zmeneno is not true, so an unchanged
        /// panel hands back nothing.
        /// </summary>
        public override T VratBusiness<T>()
        {
            if (typeof(T) != typeof(DataTable))
            {
                throw new Exception("Panel Poznámky musí vracet objekt typu DataTable");
            }

            if (base.Zmeneno == true)
            {
                // Makes sure rows 1, 2 and 3 exist, so the three Find calls below return a row.
                opravaTabulky();

                // Set again here because Nacti sets the key only when it found 1 to 3 rows.
                tabulkaProGrid.PrimaryKey = new DataColumn[] { tabulkaProGrid.Columns["poradoveCislo"] };

                DataRow row = tabulkaProGrid.Rows.Find("1");
                row["deleteRow"] = false;
                row["poznamka"] = txtPoznamka1.Text;

                row = tabulkaProGrid.Rows.Find("2");
                row["deleteRow"] = false;
                row["poznamka"] = txtPoznamka2.Text;

                row = tabulkaProGrid.Rows.Find("3");
                row["deleteRow"] = false;
                row["poznamka"] = txtPoznamka3.Text;

                return tabulkaProGrid as T;
            }
            else
                return null;
        }

        /// <summary>
        /// Example: 5 rows not imported are renumbered 1 to 5 and rows 4 and 5 get deleteRow true.
        /// If the data was imported, all 5 are removed, the count drops to 0, and the second block
        /// adds fresh rows 1, 2 and 3. One row numbered 2 gets new rows 1 and 3. Exactly 3 rows
        /// pass through unchanged.
        /// </summary>
        private void opravaTabulky()
        {
            // Flags which of the order numbers 1 to 3 already have a row.
            bool[] radkyVNf = new bool[3];

            DataRow row;

            if (tabulkaProGrid.Rows.Count > 3)
            {
                int pocetRowVNF = tabulkaProGrid.Rows.Count - 1;

                if (ObjDataZalozek.DataFormu.ImportovanoZeSouboru)
                {
                    for (int i = pocetRowVNF; i >= 0; i--)
                    {
                        tabulkaProGrid.Rows.RemoveAt(i);
                    }
                }
                else
                {
                    // Renumbering follows the current row order.
                    for (int i = 0; i <= pocetRowVNF; i++)
                    {
                        tabulkaProGrid.Rows[i]["poradoveCislo"] = i + 1;
                        tabulkaProGrid.Rows[i]["deleteRow"] = (i < 3) ? false : true;
                    }
                }
            }

            if (tabulkaProGrid.Rows.Count < 3)
            {
                radkyVNf[0] = false;
                radkyVNf[1] = false;
                radkyVNf[2] = false;

                int celkemRadkuVTabulce = tabulkaProGrid.Rows.Count;
                if (celkemRadkuVTabulce > 3)
                    celkemRadkuVTabulce = 3;

                for (int i = 0; i < celkemRadkuVTabulce; i++)
                {
                    // Each poradoveCislo here must be 1 to 3 to index the flag array.
                    radkyVNf[Convert.ToInt16(tabulkaProGrid.Rows[i]["poradoveCislo"]) - 1] = true;
                }

                for (int i = 0; i < 3 ; i++)
                {
                    if (!radkyVNf[i])
                    {
                        row = tabulkaProGrid.NewRow();
                        row["poradoveCislo"] = i + 1;
                        // The new row gets a fresh GUID string as its ID, and deleteRow takes its
                        // default of false.
                        row["ID"] = Guid.NewGuid().ToString();
                        tabulkaProGrid.Rows.Add(row);
                    }                        
                }
            }

        }

        /// <summary>
        /// Adds one row to dt for each non-empty box, so the numbers can have gaps (for example 1
        /// and 3). dt must have the columns poradoveCislo and poznamecka.
        /// </summary>
        public void NaplnReportTable(DataTable dt)
        {
            DataRow row;

            if (txtPoznamka1.Text.Length > 0)
            {
                row = dt.NewRow();
                row["poradoveCislo"] = 1;
                row["poznamecka"] = txtPoznamka1.Text;
                dt.Rows.Add(row);
            }

            if (txtPoznamka2.Text.Length > 0)
            {
                row = dt.NewRow();
                row["poradoveCislo"] = 2;
                row["poznamecka"] = txtPoznamka2.Text;
                dt.Rows.Add(row);
            }

            if (txtPoznamka3.Text.Length > 0)
            {
                row = dt.NewRow();
                row["poradoveCislo"] = 3;
                row["poznamecka"] = txtPoznamka3.Text;
                dt.Rows.Add(row);
            }
        }

        public override bool ValidujHodnoty()
        {
            return true;
        }

        /// <summary>
        /// Only the boxes are cleared; the table and the nacteno flag are not touched.
        /// </summary>
        public override void Reset()
        {
            this.txtPoznamka1.Text = string.Empty;
            this.txtPoznamka2.Text = string.Empty;
            this.txtPoznamka3.Text = string.Empty;
        }

        /// <summary>
        /// Gives every row a new Guid and sets eProjekt_id to the string form of the given ID.
        /// </summary>
        public override void zmenitID(DBGuid EProjekt_id)
        {
            foreach (DataRow row in this.tabulkaProGrid.Rows)
            {
                row["id"] = Guid.NewGuid();
                row["eProjekt_id"] = EProjekt_id.ToString();
            }
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// The three boxes hold notes 1, 2 and 3; the designer code caps each one at 7980
        /// characters.
        /// </summary>
        private IsTextBox txtPoznamka3;
        private CYVETO.WinControls.Basic.AvLabel lblPoznamka3;
        private CYVETO.WinControls.Basic.AvLabel lblPoznamka1;
        private IsTextBox txtPoznamka1;
        private CYVETO.WinControls.Basic.AvLabel lblPoznamka2;
        private IsTextBox txtPoznamka2;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPoznamka3 = new CYVETO.EDS.Base.IsTextBox();
            this.lblPoznamka3 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblPoznamka1 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPoznamka1 = new CYVETO.EDS.Base.IsTextBox();
            this.lblPoznamka2 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPoznamka2 = new CYVETO.EDS.Base.IsTextBox();
            this.SuspendLayout();
            // 
            // txtPoznamka3
            // 
            this.txtPoznamka3.AcceptsReturn = true;
            this.txtPoznamka3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPoznamka3.Location = new System.Drawing.Point(7, 332);
            this.txtPoznamka3.MaxLength = 7980;
            this.txtPoznamka3.Multiline = true;
            this.txtPoznamka3.Name = "txtPoznamka3";
            this.txtPoznamka3.NenastavovatNahodnouHodnotu = false;
            this.txtPoznamka3.ObjektVyplneneHodnoty = null;
            this.txtPoznamka3.Size = new System.Drawing.Size(1035, 133);
            this.txtPoznamka3.TabIndex = 106;
            // 
            // lblPoznamka3
            // 
            this.lblPoznamka3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPoznamka3.Location = new System.Drawing.Point(4, 313);
            this.lblPoznamka3.Name = "lblPoznamka3";
            this.lblPoznamka3.Size = new System.Drawing.Size(156, 13);
            this.lblPoznamka3.TabIndex = 109;
            this.lblPoznamka3.Text = "Osobní poznámky a komentáře";
            // 
            // lblPoznamka1
            // 
            this.lblPoznamka1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPoznamka1.Location = new System.Drawing.Point(4, 6);
            this.lblPoznamka1.Name = "lblPoznamka1";
            this.lblPoznamka1.Size = new System.Drawing.Size(199, 13);
            this.lblPoznamka1.TabIndex = 108;
            this.lblPoznamka1.Text = "Poznámky a komentáře správce kapitoly";
            // 
            // txtPoznamka1
            // 
            this.txtPoznamka1.AcceptsReturn = true;
            this.txtPoznamka1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPoznamka1.Location = new System.Drawing.Point(7, 26);
            this.txtPoznamka1.MaxLength = 7980;
            this.txtPoznamka1.Multiline = true;
            this.txtPoznamka1.Name = "txtPoznamka1";
            this.txtPoznamka1.NenastavovatNahodnouHodnotu = false;
            this.txtPoznamka1.ObjektVyplneneHodnoty = null;
            this.txtPoznamka1.Size = new System.Drawing.Size(1035, 132);
            this.txtPoznamka1.TabIndex = 104;
            // 
            // lblPoznamka2
            // 
            this.lblPoznamka2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPoznamka2.Location = new System.Drawing.Point(4, 161);
            this.lblPoznamka2.Name = "lblPoznamka2";
            this.lblPoznamka2.Size = new System.Drawing.Size(185, 13);
            this.lblPoznamka2.TabIndex = 107;
            this.lblPoznamka2.Text = "Poznámky a komentáře správce titulu";
            // 
            // txtPoznamka2
            // 
            this.txtPoznamka2.AcceptsReturn = true;
            this.txtPoznamka2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPoznamka2.Location = new System.Drawing.Point(7, 180);
            this.txtPoznamka2.MaxLength = 7980;
            this.txtPoznamka2.Multiline = true;
            this.txtPoznamka2.Name = "txtPoznamka2";
            this.txtPoznamka2.NenastavovatNahodnouHodnotu = false;
            this.txtPoznamka2.ObjektVyplneneHodnoty = null;
            this.txtPoznamka2.Size = new System.Drawing.Size(1035, 130);
            this.txtPoznamka2.TabIndex = 105;
            // 
            // PoznamkaPanel
            // 
            this.Controls.Add(this.txtPoznamka3);
            this.Controls.Add(this.lblPoznamka3);
            this.Controls.Add(this.lblPoznamka1);
            this.Controls.Add(this.txtPoznamka1);
            this.Controls.Add(this.lblPoznamka2);
            this.Controls.Add(this.txtPoznamka2);
            this.Name = "PoznamkaPanel";
            this.Size = new System.Drawing.Size(1049, 479);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
