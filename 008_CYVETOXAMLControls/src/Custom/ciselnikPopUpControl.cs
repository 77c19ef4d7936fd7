/*
 * Shows the rows of ciselnikZakladni in a popup, either as a grid or as a tree, and hands the
 * picked row back to it before closing the popup. createGrid builds the view only when none exists
 * yet or when ciselnikZakladni reports a different loadedVersion, and then reselects the row
 * matching the current value. Grid layout, popup size and the grid/tree choice are saved to the
 * user configuration under a key built from XmlId and GuidProXML whenever the popup closes or a
 * grid refresh starts, and are read back after each build. The toolbar handlers refresh the data,
 * edit or clear a filter assembled from the grid's column mappings, customize columns and switch
 * views.
 */
using System;
using System.Windows.Input;
using CYVETO.CYVETOFramework;
using System.Data;
using System.Windows;
using CYVETO.XAMLControls.Basic;
using System.Collections;
using System.Reflection;
using CYVETO.Sys;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework.TransparentProxy;

namespace CYVETO.XAMLControls.Custom
{
    class ciselnikPopUpControl : gridToPopUpControl, IOptionToXML
    {
        /// <summary>
        /// Version of ciselnikZakladni's data that the view was last built from; createGrid
        /// rebuilds whenever it differs from loadedVersion.
        /// </summary>
        private int loadVersion = -1;
        /// <summary>
        /// Keeps the mouse-click and PopupClosed handlers from being attached again on each
        /// rebuild, which would otherwise save the options once more per rebuild on every close.
        /// </summary>
        private bool createGrid_addEvents_done = false;
        /// <summary>
        /// Stored as object and cast to cDefiniceFiltru where used; it is created on first use and
        /// kept between filter dialogs.
        /// </summary>
        private object filterDef;

        /// <summary>
        /// Obsahuje název všech datasetů, ke kterým má popup přistupovat. Parametr je propagován gridu.
        /// </summary>
        public override string[] DataSetNames
        {
            get { return ciselnikZakladni.DataSetNames; }
        }

        public override string[] PublicNames
        {
            get
            {
                return ciselnikZakladni.PublicNames;
            }
        }

        public override DataView DataSource
        {
            get { return ciselnikZakladni.CurrentDataView; }
        }

        protected override void createGrid(object value, string gridIDIdentifier = null)
        {
            // Rebuilds when the grid or the tree is missing or the data version changed; otherwise
            // only the selection below is updated.
            if (grid == null || loadVersion != ciselnikZakladni.loadedVersion || treeView == null)
            {
                // The saved grid/tree choice is read before base.createGrid so the build knows
                // which view to prepare. A ZpusobZobrazeni of TreeView then forces the tree
                // regardless of the saved choice.
                ZobrazenTreeView = ReadOptionFromXMLShowTreeView();
                if (ciselnikZakladni.ZpusobZobrazeni == CYVETOCiselnik.ZpusobZobrazeniEnum.TreeView) ZobrazenTreeView = true;
                // A tree is possible only when ciselnikZakladni names a parent-ID column.
                IsTreeView = !string.IsNullOrEmpty(ciselnikZakladni.IDParentTreeView);
                base.createGrid(value, ciselnikZakladni.KeyField);
                // Saved layout and popup size are applied after the base build, because they act
                // on the grid that build creates.
                ReadOptionFromXML();
                loadVersion = ciselnikZakladni.loadedVersion;
                if (!createGrid_addEvents_done)
                {
                    createGrid_addEvents_done = true;
                    grid.SetOnMouseClick(ciselnikPopUpControl_MouseClick);
                    ciselnikZakladni.PopupClosed += ciselnikZakladni_PopupClosed;
                }

                // pri prvni inicializaci musime explicitne nastvit focus na spravny sloupec, kvuli SortOderu...
                if (!ZobrazenTreeView) setFocusedColumn();
            }

            // In tree mode only the tree is positioned; in grid mode both are, so the tree already
            // shows the value if the user switches views.
            if (ZobrazenTreeView)
                selectRowOnTreeView(value);
            else
            {
                selectRowOnGrid(value);
                selectRowOnTreeView(value);
            }
        }

        private void ciselnikPopUpControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hit-tests the click position. A click inside a row picks that row and closes the
            // popup; any other hit focuses the column under the pointer.
            CYVETOGridHitInfo hi = (CYVETOGridHitInfo)grid.LocateObject(new System.Drawing.Point(e.X, e.Y));
            if (hi.InRow)
            {
                ciselnikZakladni.setCurrentDataRow(grid.CurrentDataRow);
                DropDownControl.ClosePopup();
            }
            else
                grid.FocusedColumnName = hi.Column_FieldName;
        }

        private void ciselnikZakladni_PopupClosed(string uid)
        {
            // Saving on every close keeps layout and size changes made during the session.
            SaveOptionToXML();
        }

        /// <summary>
        /// Vybere řádek podle hodnoty pokud je zobrazen grid
        /// </summary>
        /// <param name="value">Hledaná hodnota</param>
        private void selectRowOnGrid(object value)
        {
            // Null or empty values select nothing; the value is compared as text against KeyField.
            if (value != null && value.ToString() != "")
            {
                grid.SelectRows(ciselnikZakladni.KeyField, value.ToString());
                grid.ShowSelectedRow();
            }
        }

        /// <summary>
        /// Vybere řádek podle hodnoty pokud je zobrazen treeView
        /// </summary>
        /// <param name="value">Hledaná hodnota</param>
        private void selectRowOnTreeView(object value)
        {
            // Needs a possible tree (IsTreeView) that has also been loaded (TreeViewNacten);
            // otherwise the call is ignored.
            if (IsTreeView && TreeViewNacten && value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                treeView.CurrentNodeID = value.ToString();
            }
        }

        /// <summary>
        /// Nastaví focus na sloupec podle nastaveného sortingu v XML souboru.
        /// Pokud není nastaveno sortování v XML souboru, tak focus nastaví na sloupec DisplayField.
        /// </summary>
        private void setFocusedColumn()
        {
            // The sort text's first word is the column name. For example, a sort of "NAZEV DESC"
            // focuses NAZEV. Without a sort it falls back to DisplayField, and if that is null too
            // an empty name is assigned.
            string s = ZobrazenTreeView ? string.Empty : grid.GetSort();
            string focusedColumn = "";
            if (!string.IsNullOrEmpty(s)) focusedColumn = s.Split(' ')[0];

            if (string.IsNullOrEmpty(focusedColumn) && ciselnikZakladni.DisplayField != null)
                focusedColumn = ciselnikZakladni.DisplayField;

            // if grid.FocusedColumn in prevents Exception (CYVETOCiselnik + IsTreeView = true + IDParentTreeView = "")
            if (!ZobrazenTreeView) grid.FocusedColumnName = focusedColumn;
        }

        protected override void buttonClose_Click(object sender, EventArgs e)
        {
            DropDownControl.ClosePopup();
        }

        protected override void buttonRefresh_Click(object sender, EventArgs e)
        {
            if (!ZobrazenTreeView)
            {
                // The row is restored by position, not by key, so after a reload that adds or
                // removes rows a different row may end up current.
                int currentRowNumber = grid.CurrentRowNumber;
                // Saving before the reload and reading back after the rebind keeps the user's
                // layout across UpravSloupce.
                SaveOptionToXML();
                ciselnikZakladni.RefreshDataSet();
                grid.SetDataTable(ciselnikZakladni.CurrentDataView, true);
                grid.UpravSloupce();
                ReadOptionFromXML();
                grid.CurrentRowNumber = currentRowNumber;
            }
            else
            {
                ciselnikZakladni.RefreshDataSet();
                // The tree is rebuilt from a table copy of the current view, using the key, parent
                // and display columns.
                treeView.SetDataTable(DataSource.ToTable(),
                    ciselnikZakladni.KeyField,
                    ciselnikZakladni.IDParentTreeView,
                    ciselnikZakladni.DisplayField
                    );
                setDataTreeView();
            }
        }

        /// <summary>
        /// Přidělá GridView definici filtru a vyvolá editor filtru
        /// </summary>
        protected override void buttonNastavitFiltr_Click(object sender, EventArgs e)
        {
            CYVETO.WinControls.Filter.frmFilterProGrid frmFilter = null;

            try
            {
                // The same definition object is reused; naplnDefiniciFiltru refills its column
                // data on every opening.
                if (filterDef == null)
                    filterDef = new CYVETO.WinControls.Filter.cDefiniceFiltru();

                frmFilter = new CYVETO.WinControls.Filter.frmFilterProGrid();
                frmFilter.AnyObject = ciselnikZakladni;
                naplnDefiniciFiltru();
                ((CYVETO.WinControls.Filter.cDefiniceFiltru)filterDef).LogicOperator = " and ";

                // pokud zobrazime dialogové okno, tak aby se nezavřelo popUpControl.
                ciselnikZakladni.NoCloseOnDeactived = true;

                CYVETO.WinControls.Filter.cDefiniceFiltru fd = (CYVETO.WinControls.Filter.cDefiniceFiltru)filterDef;
                // Only a true result applies the filter. A non-empty Vyraz becomes the popup
                // filter, and an empty or null one clears it.
                bool b = frmFilter.VylovFilter(ref fd, null);
                if (b)
                {
                    // Apply filterDef on dataset
                    if (fd.Vyraz != null &&
                        fd.Vyraz != "")
                        ciselnikZakladni.SetPopupFilter(this, fd.Vyraz);
                    else
                        ciselnikZakladni.SetPopupFilter(this, "");
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while building or running the filter dialog is shown to the user
                // instead of propagating out of the popup.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The dialog is cleaned up and the close-on-deactivate guard is reset even if the
                // dialog threw.
                if (frmFilter != null)
                {
                    frmFilter.OdstranSiObjekty();
                    frmFilter.Dispose();
                    frmFilter = null;
                }
                ciselnikZakladni.NoCloseOnDeactived = false;
            }
        }

        protected override void buttonZrusitFiltr_Click(object sender, EventArgs e)
        {
            // Clears the filter, sets the current key again and reselects it in whichever view is
            // loaded, because the filtered-out selection may have been lost.
            ciselnikZakladni.SetPopupFilter(this, "");
            ciselnikZakladni.setKey(ciselnikZakladni.Key, false);
            selectRowOnGrid(ciselnikZakladni.Key);
            selectRowOnTreeView(ciselnikZakladni.Key);
        }

        protected override void buttonSkryteSloupce_Click(object sender, EventArgs e)
        {
            // Keeps the popup open while the column customization window has focus.
            ciselnikZakladni.NoCloseOnDeactived = true;
            grid.ColumnsCustomization();
            ciselnikZakladni.NoCloseOnDeactived = false;
        }

        protected override void buttonTreeView_Click(object sender, EventArgs e)
        {
            SwitchZobrazeni();
        }

        protected override void vybranaPolozka(DataRow row = null)
        {
            // pokud není vybraný záznam povolený, v popupu zůstaviji
            bool povolitVybrat = true;
            // With no row given, the grid's current row is taken without the allowed-column check;
            // a given row must pass kontrolaVybranePolozky or the popup stays open.
            if (row != null)
                povolitVybrat = kontrolaVybranePolozky(row);

            if (povolitVybrat)
            {
                ciselnikZakladni.setCurrentDataRow(row == null ? grid.CurrentDataRow : row);
                DropDownControl.ClosePopup();
            }
        }

        private bool kontrolaVybranePolozky(DataRow currentDataRow)
        {
            bool povolitVybratCiselnik = true;
            // With no allowed-column configured, or the column absent from the table, every row
            // may be picked. A DBNull value refuses the row, as false does.
            if (!String.IsNullOrEmpty(ciselnikZakladni.ColumnIsSelectedAllowed) &&
                currentDataRow.Table.Columns.Contains(ciselnikZakladni.ColumnIsSelectedAllowed))
                povolitVybratCiselnik = !currentDataRow.IsNull(ciselnikZakladni.ColumnIsSelectedAllowed) &&
                    Convert.ToBoolean(currentDataRow[ciselnikZakladni.ColumnIsSelectedAllowed]);

            return povolitVybratCiselnik;
        }

        protected override void posuvnik_MouseMove(object sender, MouseEventArgs e)
        {
            // The handler resizes only while IsResized is set, and captures the mouse so the drag
            // continues when the pointer leaves the handle.
            Point p = ciselnikZakladni.GetPopupPositionFromMouseEventArgs(e);

            if (IsResized)
            {
                Posuvnik.CaptureMouse();

                // Each dimension changes only when the pointer is at least 200 from the popup
                // origin, so dragging cannot shrink it below 212. For example, p.Y of 250 sets a
                // height of 262, while p.Y of 150 leaves the height unchanged.
                if (p.Y >= 200)
                    ciselnikZakladni.PopupHeight = p.Y + 12;

                if (p.X >= 200)
                    ciselnikZakladni.PopupWidth = p.X + 12;

            }
        }

        /// <summary>
        /// Naplni definici filtru podle definice v gridu
        /// </summary>
        private void naplnDefiniciFiltru()
        {
            // Each row of the column mapping holds a column name and its display name; the number
            // of rows sizes every array in the definition.
            string[,] m = grid.GetColumnMapping();
            int i = 0;
            DataColumnCollection c = grid.GetDataTable().Columns;

            if (filterDef == null)
                filterDef = new CYVETO.WinControls.Filter.cDefiniceFiltru();

            CYVETO.WinControls.Filter.cDefiniceFiltru fd = (CYVETO.WinControls.Filter.cDefiniceFiltru)filterDef;

            fd.ColumnNames = new string[m.GetLength(0)];
            fd.Names = new string[fd.ColumnNames.Length];
            fd.Types = new string[fd.ColumnNames.Length];
            fd.SQLColumnNames = new string[fd.ColumnNames.Length];
            fd.FilterColumnNames = new string[fd.ColumnNames.Length];

            for (i = 0; i < m.GetLength(0); i++)
            {
                fd.ColumnNames[i] = m[i, 0];
                fd.Names[i] = m[i, 1];
                // The default type is the data table's .NET column type name. The column must
                // exist in the table, because the indexer is used directly.
                fd.Types[i] = c[fd.ColumnNames[i]].DataType.ToString();
            }

            // Filter-type mapping rows override Types for columns matched by name; RealTypes is
            // filled only when the grid supplies real filter types.
            string[,] ft = grid.GetFilterTypeMapping();
            Type[] tft = grid.GetRealFilterTypeMapping();

            if (ft != null)
            {
                for (i = 0; i < ft.GetLength(0); i++)
                {
                    for (int ii = 0; ii < fd.Types.Length; ii++)
                        if (fd.ColumnNames[ii] == ft[i, 0])
                        {
                            fd.Types[ii] = ft[i, 1];
                            if (grid.GetRealFilterTypeMapping() != null) fd.RealTypes[ii] = tft[i];
                        }
                }
            }

            // SQL and filter column names are copied only for matched columns; unmatched entries
            // stay null.
            string[,] m2 = grid.GetSQLColumnMapping();
            if (m2 != null)
            {
                for (i = 0; i < m2.GetLength(0); i++)
                {
                    for (int ii = 0; ii < fd.Types.Length; ii++)
                        if (fd.ColumnNames[ii] == m2[i, 0])
                            fd.SQLColumnNames[ii] = m2[i, 1];
                }
            }

            string[,] m3 = grid.GetFilterColumnMapping();
            if (m3 != null)
            {
                for (i = 0; i < m3.GetLength(0); i++)
                {
                    for (int ii = 0; ii < fd.Types.Length; ii++)
                        if (fd.ColumnNames[ii] == m3[i, 0])
                            fd.FilterColumnNames[ii] = m3[i, 1];
                }
            }

            // The definition is tagged with this control's Name as its UID.
            fd.UID = Name;
            fd.Nazev = "Uživatelský filtr";

            // Shares ciselnikZakladni's parameter table when it has one, otherwise it uses a new
            // empty table.
            if (ciselnikZakladni.AdditionalParms == null)
                fd.AdditionalParms = new Hashtable();
            else
                fd.AdditionalParms = ciselnikZakladni.AdditionalParms;

            fd.ReadFromSQLServer = false;
        }

        #region OPTIONSTOXML

        private string getXmlId()
        {
            // Adding GuidProXML separates the saved options of different ciselnikZakladni
            // instances that share the same XmlId.
            return XmlId + ciselnikZakladni.GuidProXML;
        }

        public void SaveOptionToXML()
        {
            string s = getXmlId();
            grid.SaveOptionToXML(s);
            // The size is written with ToString and read back with double.Parse, both using the
            // current culture, so the stored text round-trips on the same culture.
            AvClientUserConfigSingl.SetProperty(s + "\\PopupWidth", ciselnikZakladni.PopupWidth.ToString());
            AvClientUserConfigSingl.SetProperty(s + "\\PopupHeight", ciselnikZakladni.PopupHeight.ToString());
            AvClientUserConfigSingl.SetProperty(s + "\\ShowTreeView", ZobrazenTreeView.ToString().ToLower());
        }

        public bool ReadOptionFromXMLShowTreeView()
        {
            string s = getXmlId();
            // Defaults to "false" when nothing is saved; SaveOptionToXML writes "true" or "false"
            // in lower case.
            string width = AvClientUserConfigSingl.GetProperty(s + "\\ShowTreeView", "false");
            return bool.Parse(width);
        }

        public void ReadOptionFromXML()
        {
            string s = getXmlId();
            grid.ReadOptionFromXML(s);
            string width = AvClientUserConfigSingl.GetProperty(s + "\\PopupWidth", null);
            string height = AvClientUserConfigSingl.GetProperty(s + "\\PopupHeight", null);

            // A missing or empty entry leaves the current popup size unchanged.
            if (!string.IsNullOrEmpty(width)) ciselnikZakladni.PopupWidth = double.Parse(width);
            if (!string.IsNullOrEmpty(height)) ciselnikZakladni.PopupHeight = double.Parse(height);
        }
        #endregion
    }
}
