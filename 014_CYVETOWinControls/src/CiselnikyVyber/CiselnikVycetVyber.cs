/*
 * Shows the candidate values for an "in" filter condition in a multi-select grid with grouping and
 * filtering turned off. The constructor takes its rows from one of three sources: the given items,
 * the rows of a code list, or distinct non-null values that nactiHodnoty reads from the list's
 * data source. InitializeComponent must run first, because it creates the grid the constructor
 * configures.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Filter;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.CiselnikyVyber
{
    /// <summary>
    /// Vyber hodnot pro operator "vycet (in)" filtru: v gridu nabidne hodnoty sloupce definiceEnum
    /// (ze zadanych polozek, z ciselniku, nebo distinct hodnoty ze zdroje seznamu) ve sloupci "col";
    /// pri readFromSQLServer navic sloupec "colD" s hodnotou v zapisu SQL serveru.
    /// </summary>
    public class CiselnikVycetVyber : AvFormBasedOnUserControl
    {
        private AvSeznamSCudly grid;
        private System.ComponentModel.IContainer components;

        public CiselnikVycetVyber(cDefiniceEnum definiceEnum, bool zPolozek, DropDownSeznam.DDItem[] polozky, AvCiselnik ciselnik, bool readFromSQLServer, DataProSeznam differentDataProIn)
        {
            InitializeComponent();
            grid.IsMultiSelect = true;
            grid.GroupingEnabled = false;
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;

            // The first grid column is headed by PopisColumn, or by ColumnAlias when PopisColumn
            // is null or empty.
            string popis = string.IsNullOrEmpty(definiceEnum.PopisColumn) ? definiceEnum.ColumnAlias : definiceEnum.PopisColumn;
            // Items are used only when zPolozek is set and an array is given. With zPolozek true
            // but polozky null, control falls through to the code list or to the data source.
            if (zPolozek && polozky != null)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("col");
                dt.Columns.Add("popis");
                foreach (DropDownSeznam.DDItem polozka in polozky)
                    dt.Rows.Add(polozka.Kod, polozka.Popis);
                grid.SetDataTable(dt, true);
                grid.ColumnMapping(new string[] { "col", "popis" }, new string[] { popis, "Popis" });
            }
            else if (ciselnik != null)
            {
                // Radky ciselniku; volajici cte hodnotu ze sloupce SqlColumnSyntax.
                grid.SetDataTable(ciselnik.DataProCiselnik, true);
                // Custom mappings from definiceEnum replace the default two-column mapping of the
                // SQL column and the display field.
                if (definiceEnum.MoreColumnMappingDataSetNames != null)
                    grid.ColumnMapping(definiceEnum.MoreColumnMappingDataSetNames, definiceEnum.MoreColumnMappingPublicNames);
                else
                    grid.ColumnMapping(new string[] { definiceEnum.SqlColumnSyntax, ciselnik.DisplayField }, new string[] { popis, "Popis" });
            }
            else
            {
                // With neither items nor a code list, the table of distinct values is loaded, and
                // its col column is the only one mapped.
                grid.SetDataTable(nactiHodnoty(definiceEnum, readFromSQLServer, differentDataProIn), true);
                grid.ColumnMapping(new string[] { "col" }, new string[] { popis });
            }
        }

        /// <summary>
        /// Distinct neprazdne hodnoty sloupce SqlColumnSyntax zdroje seznamu (differentDataProIn,
        /// jinak ProcName s parametry Hash a podminkou Where).
        /// </summary>
        private static DataTable nactiHodnoty(cDefiniceEnum definiceEnum, bool readFromSQLServer, DataProSeznam differentDataProIn)
        {
            // When differentDataProIn is given, it supplies the object name, the parameters and
            // the where clause together; otherwise all three come from definiceEnum.
            string sqlObjectName = differentDataProIn != null ? differentDataProIn.SQLObjectName : definiceEnum.ProcName;
            System.Collections.Hashtable parametry = differentDataProIn != null ? differentDataProIn.AdditionalParms : definiceEnum.Hash;
            string where = differentDataProIn != null ? differentDataProIn.Where : definiceEnum.Where;

            string sloupec = definiceEnum.SqlColumnSyntax;
            // For example, column t.kod with where stav = 1 gives " t.kod is not null  and (stav =
            // 1) ". An empty where leaves only the not-null test.
            string podminka = " " + sloupec + " is not null " + (string.IsNullOrEmpty(where) ? "" : " and (" + where + ") ");
            // When the hashtable yields no parameter set, an empty one is created so the select
            // entry can still be assigned.
            CYVETODataCommunication.CYVETODataProviderParameters parms = CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(parametry)
                ?? new CYVETODataCommunication.CYVETODataProviderParameters();
            // The select entry aliases the column as col, the name that the constructor maps and
            // the colD loop reads.
            parms["select"] = " select distinct " + sloupec + " as col ";
            DataTable zdroj = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(sqlObjectName, Session.Current.ID, null, podminka, parms);

            if (readFromSQLServer)
            {
                // colD holds each value as text: DateTime values are written as yyyy-MM-dd
                // HH:mm:ss, and everything else by ToString.
                zdroj.Columns.Add("colD", typeof(string));
                foreach (DataRow row in zdroj.Rows)
                    row["colD"] = row["col"] is DateTime ? ((DateTime)row["col"]).ToString("yyyy-MM-dd HH:mm:ss") : row["col"].ToString();
            }
            return zdroj;
        }

        public AvSeznamSCudly Grid
        {
            get { return grid; }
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 400);
            this.DolniPanel.Size = new System.Drawing.Size(300, 0);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.grid});
            this.HorniPanel.Size = new System.Drawing.Size(300, 400);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(300, 400);
            this.grid.TabIndex = 0;
            // 
            // CiselnikVycetVyber
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "CiselnikVycetVyber";
            this.Size = new System.Drawing.Size(300, 400);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
