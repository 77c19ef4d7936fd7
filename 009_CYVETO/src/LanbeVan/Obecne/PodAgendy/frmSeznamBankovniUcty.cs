/*
 * Shows, in a grid that cannot be edited, the bank accounts belonging to one owner object. The
 * constructor builds the data source and maps columns from AgendaBankovniUcty. Nacti filters the
 * grid by the owner id. On the first call it attaches the source, queries and restores the saved
 * grid layout; later calls only change the filter and refresh. Layout options are read and saved
 * through the grid, and any error is reported to the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.WinControls.BasicForms;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.SharedClasses;

namespace CYVETO.LanbeVan.Obecne.PodAgendy
{
    public class frmSeznamBankovniUcty : frmOkZrus, CYVETO.WinControls.Interfaces.IDetailForm, CYVETO.CYVETOFramework.IOptionToXML
    {
        private IContainer components;
        private CYVETO.WinControls.Agendy.AvSeznamSCudly grid;
        private CYVETO.WinControls.Agendy.DataProSeznam ucty;

        public frmSeznamBankovniUcty()
        {
            InitializeComponent();
            
            // The list data comes from "cBankovniUcetAgenda" for the current session.
            if (ucty == null) ucty = new CYVETO.WinControls.Agendy.DataProSeznam("cBankovniUcetAgenda", Session.Current.ID);

            // The hlavniUcet column is shown as a checkbox.
            grid.CheckBoxColumns = new string[] { "hlavniUcet" };
            grid.ColumnMapping(AgendaBankovniUcty.DataSetNames(), AgendaBankovniUcty.PublicNames());
            grid.GroupingEnabled = true;
            grid.FilterTabPageVisible = false;
        }

        public void Nacti(string uid, System.Data.DataRow dr)
        {
            // A null or empty uid is replaced with a newly generated GUID, so the query is still
            // filtered by an id. The row argument is not used.
            if (uid == null) uid = Guid.NewGuid().ToString();
            else
                if (uid.Length == 0) uid = Guid.NewGuid().ToString();

            if (grid.ObjektProLoad == null)
            {
                grid.ObjektProLoad = ucty;
                // Single quotes are doubled so the id stays inside the SQL literal: "a'b" becomes
                // "a''b". The saved layout is restored only on this first load.
                grid.ObjektProLoad.Where = " HL.idObjektu='" + uid.Replace("'", "''") + "'";
                grid.Requery();
                ReadOptionFromXML();
            }
            else
            {
                grid.ObjektProLoad.Where = " HL.idObjektu='" + uid.Replace("'", "''") + "'";
                grid.RefreshDataset();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Disposes the container that owns the grid.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(266, 9);
            this.btnOK.Visible = true;
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(346, 9);
            this.btnZrus.Visible = true;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Size = new System.Drawing.Size(688, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.grid});
            this.HorniPanel.Size = new System.Drawing.Size(688, 272);
            // 
            // grid
            // 
            this.grid.ColorStyles = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FilterEnabled = true;
            this.grid.GroupingEnabled = true;
            this.grid.CheckBoxColumns = null;
            this.grid.IsMultiSelect = false;
            this.grid.ItemForDoubleClick = null;
            this.grid.LoadKeyValue = null;
            this.grid.Name = "grid";
            this.grid.ObjektProSynchronizaci = null;
            this.grid.Size = new System.Drawing.Size(688, 272);
            this.grid.SortEnabled = true;
            this.grid.TabIndex = 0;
            this.grid.UID = null;
            // 
            // frmSeznamBankovniUcty
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "frmSeznamBankovniUcty";
            this.Size = new System.Drawing.Size(688, 312);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region IOptionToXml Members

        public void ReadOptionFromXML()
        {
            try
            {
                // Read and save errors are reported to the user instead of being thrown.
                if (grid != null) grid.ReadOptionFromXML();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public void SaveOptionToXML()
        {
            try
            {
                if (grid != null) grid.SaveOptionToXML();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        #endregion
    }
}
