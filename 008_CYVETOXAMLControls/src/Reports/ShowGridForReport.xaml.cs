/*
 * Shows a DataTable in a generated agenda grid inside an edit form whose save menu offers only
 * printing. Column mappings registered through SetSQLColumnMapping are held until cretaWindow,
 * which applies them and adjusts the columns before the base window is built. They must therefore
 * be added before that runs. Printing hands the grid and a copy of the same table to ReportGrid
 * with General.rpt.
 */
namespace CYVETO.XAMLControls.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Reporting.WinForms;
    using System.Data;

    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Prizpusobeni;
    using CYVETO.Prizpusobeni;
    using CYVETO.XAMLControls.BasicForms;
    
    
    public class ShowGridForReport : CYVETOBaseEditForm
    {
        #region Membery

        private DataTable predanaDataTable;

        private ISeznamSCudlySeVsemaVlastnostma grid;

        /// <summary>
        /// Parallel lists: the entry at index i of datasetNames maps to the entry at index i of
        /// publicNames, and duplicates are kept.
        /// </summary>
        private List<String> datasetNames = new List<String>();
        private List<String> publicNames = new List<String>();

        #endregion 

        #region Konstruktory 

        public ShowGridForReport(DataTable _dt)
        {
            btnUloz.ItemTisk.Visible = true;
            btnUloz.itemTisk.Click += new EventHandler(itemTisk_Click);
            btnUloz.ItemUloz.Visible = false;
            btnUloz.ItemOK.Visible = false;
            btnUloz.ItemUlozAPridej.Visible = false;
            // Rebuilds the menu so the visibility changes above take effect.
            btnUloz.RefreshMenu();

            grid = (ISeznamSCudlySeVsemaVlastnostma)CYVETOFramework.CYVETOAgendaGridGenerator.CreateAgendaGrid();
            grid.SetDataTable(_dt);
            grid.GroupingEnabled = false;
            grid.GroupPanelShow = false;
            grid.FilterEnabled = false;
            grid.FilterTabPageVisible = false;

            this.Width = 800;
            this.Height = 600;

            predanaDataTable = _dt;
            sestavFormSGridem();
        } 

        #endregion 

        #region Metody

        private void itemTisk_Click(object sender, EventArgs e)
        {
            // Passes a copy, so the report receives a DataTable separate from the one the grid
            // shows.
            CYVETO.Prizpusobeni.CYVETOAplication.ShowReport.ReportGrid(grid, null, "General.rpt",
                        true, true, true, false, predanaDataTable.Copy(), false);
        }

        public void SetSQLColumnMapping(string _datesetName, String _publicName)
        {
            publicNames.Add(_publicName);
            datasetNames.Add(_datesetName);
        }

        protected override void cretaWindow()
        {
            // Mapping is skipped when nothing was registered; otherwise both arrays are passed in
            // the same order they were added.
            if (datasetNames.Count > 0)
                grid.ColumnMapping(datasetNames.ToArray(), publicNames.ToArray());

            grid.UpravSloupce();

            base.cretaWindow();
        }

        private void sestavFormSGridem()
        {

            CYVETO.XAMLControls.Basic.CYVETOContentControl sswc = new CYVETO.XAMLControls.Basic.CYVETOContentControl();
            sswc.CYVETOAddControl(grid);

            this.Content = sswc;
        } 

        #endregion
    }
}
