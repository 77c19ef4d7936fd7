/*
 * Editable grid base that holds a DataTable of rows, tracks whether the user changed anything, and
 * returns the rows for saving together with the rows the user deleted. smazatRadek takes rows out
 * of the bound table. Rows that already existed are copied into a private table with deleteRow set
 * true and marked Modified, so VratTabulku can merge both tables into one result that a saver can
 * split by that flag. Subclasses fill in the empty virtual hooks for loading, saving and
 * validation. Column layout is stored by the base grid, or in the options of the form data given
 * to Init when that data does not go to the database.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.EDS.Base;


namespace CYVETO.EDS.Akce
{
    public partial class GridPredek : AvRWGrid2
    {
        /// <summary>
        /// Set only by Init; when null, or when its data goes to the database, the layout methods
        /// defer to the base grid.
        /// </summary>
        protected cDataFormu dataFormu;
        protected bool zmeneno = false;
        /// <summary>
        /// Once SetAdded is called, deleted rows are dropped outright and never recorded for
        /// deletion; nothing in this class sets it back to false.
        /// </summary>
        protected bool setAdded = false;

        public GridPredek()
        {
            this.InitializeComponent();
            // Users cannot delete rows through the grid itself, so every deletion goes through
            // smazatRadek and is recorded there.
            this.AllowUserToDeleteRows = false;
            this.CYVETOZakazatSortovani = true;
            this.GridHeadersColor = Color.GreenYellow;
            this.BottomCounterColor = Color.HotPink;
            this.EnableFancyLook = false;
            // Starts with no columns; smazatRadek gives it the bound table's schema on the first
            // deletion of an existing row.
            tabulkaSmazaneRadky = new DataTable();
        }

        public bool Zmeneno
        {
            get { return zmeneno; }
        }

        public virtual void NastavZmeneno(bool zmeneno)
        {
            this.zmeneno = zmeneno;
        }

        public virtual void Init(cDataFormu dataFormu)
        {
            this.dataFormu = dataFormu;
        }

        /// <summary>
        /// Pri vymene tabulky se needituje: Mono by jinak hodnotu editoru bunky, na ktere se zacalo editovat, zapsalo
        /// do bunek, na ktere se pri vymene sloupcu presouva.
        /// </summary>
        public new void SetDataTable(DataTable tabulka)
        {
            // The caller's edit mode is saved so it can be restored once the new table is bound.
            DataGridViewEditMode rezimEditace = this.GridView.EditMode;
            this.CurrentCell = null;
            this.GridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            base.SetDataTable(tabulka);
            this.GridView.EditMode = rezimEditace;
        }

        /// <summary>
        /// Every row gets a fresh random id and the given project id, stored as a string.
        /// </summary>
        public virtual void zmenitID(DBGuid EProjekt_id)
        {
            foreach (DataRow item in this.GetDataTable().Rows)
            {
                item["id"] = Guid.NewGuid();
                item["eProjekt_id"] = EProjekt_id.ToString();
            }

        }

        /// <summary>
        /// Any cell value change marks the grid as changed; only NastavZmeneno and Reset clear the
        /// flag.
        /// </summary>
        private void GridPredek_ColumnValueChanged(object sender, AvCellValueChangedEventArgs2 e)
        {                 
            zmeneno = true;
        }

        /// <summary>
        /// The virtual methods below are empty in this class and do nothing unless a subclass
        /// overrides them.
        /// </summary>
        public virtual void NactiData(DBGuid businessId)
        {
        }

        public virtual void NactiData()
        {
        }

        public virtual void SmazatRadek()
        {
        }

        public virtual void UlozData()
        {
        }

        public virtual void PridatRadek()
        {
        }

        public virtual void PridatRok()
        {
        }

        public virtual void RozdelitEU()
        {
        }

        /// <summary>
        /// Reports every row valid and leaves sb unchanged.
        /// </summary>
        public virtual bool ValidateAll(ref StringBuilder sb)
        {
            return true;
        }

        /// <summary>
        /// Builds the table to save: the edited rows plus the deleted rows, with a deleteRow column
        /// telling them apart.
        /// </summary>
        public DataTable VratTabulku()
        {
            this.CurrentRowNumber = this.CurrentRowNumber;
            // editovany radek se zapise do tabulky (jinak zustane nezmeneny a ulozeni ho vynecha)
            this.GridView.BindingContext[this.GridView.DataSource, this.GridView.DataMember].EndCurrentEdit();
            pripravTabulkuNaVraceni();
            // Clone copies only the schema, so rows come in only through the two merges below.
            DataTable dt = this.GetDataTable().Clone();
            if (!dt.Columns.Contains("deleteRow"))
            {
                dt.Columns.Add("deleteRow", typeof(bool));
                // Grid rows have no deleteRow value of their own, so this default keeps them from
                // being treated as deletions.
                dt.Columns["deleteRow"].DefaultValue = false;
            }
            dt.Merge(this.GetDataTable(), false);
            // Deleted rows carry deleteRow true and the Modified state. If nothing was deleted
            // yet, this table has no columns and adds nothing.
            dt.Merge(tabulkaSmazaneRadky, false);
            this.SaveOptionToXML(this.IdForXML);
            predVradTabulku(dt);
            return dt;
        }

        protected virtual void predVradTabulku(DataTable dt)
        {
        }

        protected virtual void pripravTabulkuNaVraceni()
        {
        }

        /// <summary>
        /// Scales every non-null, non-zero decimal cell of dt in place. With nasobit true, 2.5
        /// becomes 2500000; with nasobit false, 2500000 becomes 2.5. Columns of other types are
        /// left alone.
        /// </summary>
        protected void prenasobCastkyGridu(DataTable dt, bool nasobit)
        {
            foreach (DataRow dr in dt.Rows)
            {
                foreach (DataColumn column in dt.Columns)
                {
                    if (String.Compare("System.Decimal", column.DataType.FullName) == 0)
                        if( dr[column] != System.DBNull.Value )
                            if (Convert.ToDecimal(dr[column]) != (decimal)0)
                                if( nasobit)
                                    dr[column] = Convert.ToDecimal(dr[column]) * (decimal)1000000;
                                else
                                dr[column] = Convert.ToDecimal(dr[column]) / (decimal)1000000;
                }
            }
        }

        /// <summary>
        /// DataTable.Reset drops the columns as well as the rows, so the next deletion rebuilds the
        /// schema of the deleted-rows table.
        /// </summary>
        public void Reset()
        {
            if (tabulkaSmazaneRadky != null)
            {
                tabulkaSmazaneRadky.Reset();
            }
            GetDataTable().Reset();
            this.zmeneno = false;
        }

        private DataTable tabulkaSmazaneRadky = null;

        public void SetAdded()
        {
            setAdded = true;
        }

        /// <summary>
        /// Removes the selected rows from the bound table and records the ones that existed before,
        /// so that a later save can delete them.
        /// </summary>
        protected void smazatRadek()
        {
            if (this.SelectedRows.Count > 0)
            {
                // editace bunky mazaneho radku konci s nim (Mono by jinak jeji editor i se seznamem nechalo nad mrizkou)
                if (this.GridView.CurrentRow != null && this.GridView.CurrentRow.Selected)
                    this.GridView.CancelEdit();
                DataTable dt = this.GetDataTable();
                int[] indexyRadkovKSmazani = new int[this.SelectedRows.Count];
                int i = 0;
                foreach (DataGridViewRow item in this.SelectedRows)
                {
                    if (item.Selected)
                    {
                        indexyRadkovKSmazani[i] = item.Index;
                        i++;
                    }
                }

                // Indexes are processed from highest to lowest, so removing one row does not shift
                // the rows still to be removed: for selected rows 2 and 5, row 5 goes first.
                Array.Sort(indexyRadkovKSmazani);
                Array.Reverse(indexyRadkovKSmazani);
                foreach (int item in indexyRadkovKSmazani)
                {
                    DataGridViewRow gCur = this.Rows[item];
                    DataRow dr = ((DataRowView)gCur.DataBoundItem).Row;
                    if (dr != null)
                    {
                        zmeneno = true;

                        // An Added row was never stored, so removing it is enough; there is
                        // nothing to record.
                        if (dr.RowState == DataRowState.Added || setAdded)
                        {
                            dt.Rows.Remove(dr);
                        }
                        else
                        {
                            if ( tabulkaSmazaneRadky.Columns.Count == 0)
                            {
                                tabulkaSmazaneRadky = dt.Clone();
                                tabulkaSmazaneRadky.Columns.Add("deleteRow", typeof(bool));
                                tabulkaSmazaneRadky.Columns["deleteRow"].DefaultValue = true;
                            }

                            // ItemArray has one value fewer than this table, so deleteRow takes
                            // its default of true. LoadDataRow leaves the new row Unchanged, which
                            // is why SetModified follows.
                            tabulkaSmazaneRadky.LoadDataRow(dr.ItemArray, LoadOption.PreserveChanges);
                            tabulkaSmazaneRadky.Rows[tabulkaSmazaneRadky.Rows.Count - 1].SetModified();

                            // Rows.Remove takes the row out completely rather than marking it
                            // Deleted, so the copy above is the only record of the deletion.
                            dt.Rows.Remove(dr);
                        }
                    }
                }
            }
        }

        #region uprava gridu

        /// <summary>
        /// The six options are stored under keys built from uid. ReadOptions reads them back by the
        /// same keys and must keep the same array order.
        /// </summary>
        protected override void SaveOptions(string uid, string[] options)
        {
            if (dataFormu != null && dataFormu.KamUkladamData == KamSDatyEnum.Databaze || dataFormu == null)
            {
                base.SaveOptions(uid, options);
            }
            else 
            {
                string cestaKuJeID = "AvSeznamColumnsSettings\\" + uid;

                dataFormu.options.AddOption(cestaKuJeID + "\\ColumnsVisibleIndex", options[0]);
                dataFormu.options.AddOption(cestaKuJeID + "\\ColumnsWidth", options[1]);
                dataFormu.options.AddOption(cestaKuJeID + "\\ColumnHeadersHeight", options[2]);
                dataFormu.options.AddOption(cestaKuJeID + "\\SortColumn", options[3]);
                dataFormu.options.AddOption(cestaKuJeID + "\\SortOrder", options[4]);
                dataFormu.options.AddOption(cestaKuJeID + "\\FrozenList", options[5]);
            }
        }

        protected override string[] ReadOptions(string uid)
        {
            if (dataFormu != null && dataFormu.KamUkladamData == KamSDatyEnum.Databaze || dataFormu == null)
            {
                return base.ReadOptions(uid);
            }
            else
            {
                // Options that were never stored come back as whatever GetOption returns for a
                // missing key.
                string[] options = new string[6];
                string cestaKuJeID = "AvSeznamColumnsSettings\\" + uid;
                
                options[0] = dataFormu.options.GetOption(cestaKuJeID + "\\ColumnsVisibleIndex");
                options[1] = dataFormu.options.GetOption(cestaKuJeID + "\\ColumnsWidth");
                options[2] = dataFormu.options.GetOption(cestaKuJeID + "\\ColumnHeadersHeight");
                options[3] = dataFormu.options.GetOption(cestaKuJeID + "\\SortColumn");
                options[4] = dataFormu.options.GetOption(cestaKuJeID + "\\SortOrder");
                options[5] = dataFormu.options.GetOption(cestaKuJeID + "\\FrozenList");

                return options;
            }

        }
        #endregion

    }
}
