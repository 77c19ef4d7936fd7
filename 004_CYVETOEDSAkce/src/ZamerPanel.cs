/*
 * Edits one text value held in the first row of a table taken from the form's shared data. Nacti
 * stores that table and fills the text box once, guarded by a load flag that ResetNacteno clears
 * to force a reload. zmenitID and VratBusiness use the stored table, so Nacti must run first.
 * VratBusiness writes the text back only when the panel reports a change, and NaplnReportTable
 * copies it into a separate report table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Akce;

namespace CYVETO.EDS.Akce
{
    public partial class ZamerPanel : EDSFormPanel
    {
        /// <summary>
        /// Set after the first Nacti, so later calls keep the loaded table and any unsaved edits in
        /// the text box.
        /// </summary>
        bool nacteno = false;

        DataTable tabulkaProGrid;

        public void ResetNacteno()
        {
            nacteno = false;
        }

        public ZamerPanel()
        {
            InitializeComponent();
        }

        public override void Nacti()
        {
            if (!nacteno)
            {
                NastavOnChangeUdalosti(this);
                cCil cCil = new cCil (Session.Current.ID);

                tabulkaProGrid = ObjDataZalozek.DataFormu.VratTabulku(cCil.SQLObjectName);
                if (!tabulkaProGrid.Columns.Contains("deleteRow"))
                {
                    // Added only when absent, so a reload after ResetNacteno does not fail on a
                    // duplicate column; rows default to not deleted.
                    tabulkaProGrid.Columns.Add("deleteRow", typeof(bool)).DefaultValue = false;
                }
                if (tabulkaProGrid.Rows.Count > 0)
                {
                    this.txtZamer.Text = tabulkaProGrid.Rows[0]["cil"].ToString();
                }
                nacteno = true;
            }
        }

        public override void zmenitID(DBGuid EProjekt_id)
        {
            foreach (DataRow r in tabulkaProGrid.Rows)
            {
                // Every row gets a fresh id along with the given project id.
                r["id"] = Guid.NewGuid();
                r["eProjekt_id"] = EProjekt_id.ToString();
            }
        }

        public override T VratBusiness<T>()
        {
            if (typeof(T) != typeof(DataTable))
                throw new Exception("Panel Cíle musí vracet objekt typu DataTable");
            if (Zmeneno)
            {
                // With no stored row, one is created with order number 0 and a new id, so the text
                // always goes into row 0.
                if (tabulkaProGrid.Rows.Count == 0)
                {
                    tabulkaProGrid.Rows.Add(tabulkaProGrid.NewRow());
                    tabulkaProGrid.Rows[0]["poradoveCislo"] = 0;
                    tabulkaProGrid.Rows[0]["id"] = Guid.NewGuid();
                }
                tabulkaProGrid.Rows[0]["deleteRow"] = false;
                tabulkaProGrid.Rows[0]["cil"] = this.txtZamer.Text;
                return tabulkaProGrid as T;
            }
            else return null;
        }

        public override void Reset()
        {
            this.txtZamer.Text = string.Empty;
        }

        public override bool ValidujHodnoty()
        {
            return true;
        }

        public void NaplnReportTable(DataTable dt)
        {
            // An empty text adds no report row.
            if (this.txtZamer.Text.Length > 0)
            {
                DataRow radek = dt.NewRow();
                radek["poradoveCislo"] = 0;
                radek["cilek"] = this.txtZamer.Text;
                dt.Rows.Add(radek);
            }
        }
    }
}
