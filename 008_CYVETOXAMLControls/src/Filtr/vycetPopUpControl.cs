/*
 * A multi-select popup grid for a CYVETOTextBoxVycet field. It builds the grid once through the
 * base class and pre-selects rows that match the field's current semicolon-separated value. On OK
 * it joins the chosen rows into a condition string and a display text, and writes them back to the
 * field. Column names, dataset names, display names and the data source all come from the bound
 * text box. getVycetValueByType turns a cell into text in one of two forms: for the condition (SQL
 * form) or for display (Czech form). The form depends on the column's data type.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using CYVETO.CYVETOFramework;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Interfaces;
using System.Windows.Controls;
using CYVETO.XAMLControls.BasicForms;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.XAMLControls.Filtr;

#endregion

namespace CYVETO.XAMLControls.Filtr
{
    /// <summary>
    /// UserControl for CYVETO Application
    /// </summary>
    internal class vycetPopUpControl : gridToPopUpControl
    {
        // Methods

        protected override void createGrid(object value, string gridIDIdentifier = null)
        {
            // Marked as an enumeration before the base builds anything. The grid is built only
            // once, keyed on the text box's id column; later calls only redo the selection.
            base.JeVycet = true;
            if (grid == null)
            {
                base.createGrid(value, this.textBoxVycet.IdColumnName);
            }
            if ((value != null) && !string.IsNullOrWhiteSpace(value.ToString()))
            {
                this.selectRows(value.ToString());
            }
        }

        private void selectRows(string value)
        {
            // Clears every selection first, so the grid ends up matching the value exactly.
            this.grid.UnselectRow(-1);
            if (!string.IsNullOrWhiteSpace(value))
            {
                List<string> list = new List<string>();
                // Splits on ';' without empty parts and trims each one, so "A; B;" becomes "A" and
                // "B".
                foreach (string str in value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    list.Add(str.Trim());
                }
                // Matches on the code column when the main where control is a CYVETODropDownWhere;
                // otherwise it matches on the value column.
                this.grid.SelectRows(
                    this.textBoxVycet.MainControlWhere is CYVETODropDownWhere
                        ? this.textBoxVycet.KodColumnName
                        : this.textBoxVycet.ValueColumnName, list.ToArray());
            }
        }

        public override void AfterPopoUpBtnOK_Click()
        {
            // hodnotyPodminky collects the values for the condition (codes where the result has a
            // code column), and zobrazenyText collects the readable text; both stay null when
            // nothing is picked.
            string hodnotyPodminky = null;
            string zobrazenyText = null;
            DataTable selectedRows = this.GetSelectedRows();
            if ((selectedRows != null) && (selectedRows.Rows.Count > 0))
            {
                bool maSloupecKodu = selectedRows.Columns.Contains(this.textBoxVycet.KodColumnName);
                foreach (DataRow row in selectedRows.Rows)
                {
                    // Rows with a null in the value column add nothing to either string.
                    if (row[this.textBoxVycet.ValueColumnName] != DBNull.Value)
                    {
                        if (maSloupecKodu)
                        {
                            // For a bool code column this adds "1" or "0" while the display text
                            // gets "Ano" or "Ne".
                            hodnotyPodminky = hodnotyPodminky + this.getVycetValueByType(row, this.textBoxVycet.KodColumnName, false) + "; ";
                        }
                        else
                        {
                            hodnotyPodminky = hodnotyPodminky + this.getVycetValueByType(row, this.textBoxVycet.ValueColumnName, false) + "; ";
                        }
                        zobrazenyText = zobrazenyText + this.getVycetValueByType(row, this.textBoxVycet.ValueColumnName, true) + "; ";
                    }
                }
                // hodnotyPodminky and zobrazenyText get filled together, so testing hodnotyPodminky
                // covers both; trimming removes the trailing "; ", giving for example "1; 2" and
                // "Ano; Ne".
                if (hodnotyPodminky != null)
                {
                    hodnotyPodminky = hodnotyPodminky.Trim().Trim(new char[] { ';' });
                    zobrazenyText = zobrazenyText.Trim().Trim(new char[] { ';' });
                }
            }
            // The selection is stored even when it is null or empty.
            if (this.DropDownControl is CYVETOTextBoxVycet)
            {
                ((CYVETOTextBoxVycet)this.DropDownControl).CYVETOSelectedRows = selectedRows;
            }
            // Runs even when nothing was picked, so the field is filled with nulls; then the popup
            // closes.
            this.DropDownControl.Fill(zobrazenyText, hodnotyPodminky, null);
            this.DropDownControl.ClosePopup();
        }

        /// <summary>
        /// Returns null for DBNull. A bool gives "Ano"/"Ne" for display or "1"/"0" otherwise. A
        /// decimal has commas replaced by dots in both forms, so "3,5" becomes "3.5". A DateTime
        /// gives dd.MM.yyyy for display, or the SQL format from CYVETOTextBoxDateWhere otherwise.
        /// Any other type uses ToString.
        /// </summary>
        private string getVycetValueByType(DataRow dr, string columnName, bool cesky)
        {
            string str = null;
            if (dr[columnName] != DBNull.Value)
            {
                Type dataType = dr.Table.Columns[columnName].DataType;
                if (dataType == typeof(bool))
                {
                    if (cesky)
                    {
                        str = ((bool)dr[columnName]) ? "Ano" : "Ne";
                    }
                    else
                    {
                        str = ((bool)dr[columnName]) ? "1" : "0";
                    }
                }
                if (dataType == typeof(decimal))
                {
                    str = dr[columnName].ToString().Replace(",", ".");
                }
                if (dataType == typeof(DateTime))
                {
                    if (cesky)
                    {
                        str = ((DateTime)dr[columnName]).ToString("dd.MM.yyyy");
                    }
                    else
                    {
                        str = CYVETOTextBoxDateWhere.GetDateInSQLStringFormat((DateTime)dr[columnName]);
                    }
                }
                if (str == null)
                {
                    str = dr[columnName].ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Gives the readable operator text when cesky is true, otherwise the SQL text.
        /// </summary>
        protected string getOperatorText(bool cesky, CYVETOWhereOperators.OperatorsEnum operators)
        {
            string str;
            if (cesky)
            {
                str = CYVETOWhereOperators.GetOperatorText(operators);
            }
            else
            {
                str = CYVETOWhereOperators.GetOperatorSqlText(operators);
            }
            return str;
        }

        // Properties
        public override bool IsMultiselect
        {
            get
            {
                // Always true, so the grid allows several rows to be picked.
                return true;
            }
        }

        /// <summary>
        /// This and the next two properties return the bound text box's metadata unchanged.
        /// </summary>
        public override string[] DataSetNames
        {
            get
            {
                return this.textBoxVycet.DatasetNames;
            }
        }

        public override string[] PublicNames
        {
            get
            {
                return this.textBoxVycet.PublicNames;
            }
        }

        public override System.Data.DataView DataSource
        {
            get
            {
                return this.textBoxVycet.VycetDataSource;
            }
        }

        private CYVETOTextBoxVycet textBoxVycet
        {
            get
            {
                // Casts the base drop-down control, so every member that uses it throws
                // InvalidCastException if the control is not a CYVETOTextBoxVycet.
                return (CYVETOTextBoxVycet)base.DropDownControl;
            }
        }
    }


}
