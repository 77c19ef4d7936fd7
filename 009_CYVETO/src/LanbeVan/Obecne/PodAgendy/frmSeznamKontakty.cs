/*
 * Shows, in a grid, the contacts belonging to one owner object, filtered by its id. The
 * constructor creates the "cKontaktAgenda" data source and maps five columns to their captions.
 * Both Nacti overloads follow the same pattern. The first load attaches the source, queries and
 * restores the saved grid layout; later loads only change the filter and refresh. The overloads
 * differ in how they treat empty ids and the row argument. All errors from loading and from layout
 * options are reported to the user rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.WinControls.BasicForms;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Obecne.PodAgendy
{
    public class frmSeznamKontakty : frmOkZrus, CYVETO.WinControls.Interfaces.IDetailForm, IOptionToXML
    {
        private IContainer components;
        private CYVETO.WinControls.Agendy.AvSeznamSCudly grid;
        private CYVETO.WinControls.Agendy.DataProSeznam kontakty;

        public frmSeznamKontakty()
        {
            InitializeComponent();
            
            if (kontakty == null) kontakty = new CYVETO.WinControls.Agendy.DataProSeznam("cKontaktAgenda", CYVETO.CYVETOFramework.Session.Current.ID);

            // Data columns and their captions are matched by position: "kontakt" is shown as
            // "Kontakt", and so on.
            grid.ColumnMapping(new string[] { "kontakt", "nazevDruhu", "platnostOd", "platnostDo", "poznamka" }, new string[] { "Kontakt", "Název druhu", "Platnost od", "Platnost do", "Poznámka" });
            grid.GroupingEnabled = true;
            grid.FilterTabPageVisible = false;
        }

        public void Nacti(string idObjektu)
        {
            // Only null is replaced with a new GUID here; an empty string stays as it is and
            // filters on ''.
            if (idObjektu == null) idObjektu = Guid.NewGuid().ToString();

            try
            {
                if (grid.ObjektProLoad == null)
                {
                    grid.ObjektProLoad = kontakty;
                    // Single quotes in the id are doubled so it stays inside the SQL literal.
                    grid.ObjektProLoad.Where = " k.idObjektu='" + idObjektu.Replace("'", "''") + "'";
                    grid.Requery();
                    ReadOptionFromXML();
                }
                else
                {
                    grid.ObjektProLoad.Where = " k.idObjektu='" + idObjektu.Replace("'", "''") + "'";
                    grid.RefreshDataset();
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public void Nacti(string uid, System.Data.DataRow dr)
        {
            // Both null and empty uid are replaced with a newly generated GUID.
            if (uid == null) uid = Guid.NewGuid().ToString();
            else
                if (uid.Length == 0) uid = Guid.NewGuid().ToString();

            try
            {
                // Without a row, nothing is loaded and the grid keeps its previous contents.
                if (dr != null)
                {
                    if (grid.ObjektProLoad == null)
                    {
                        grid.ObjektProLoad = kontakty;
                        grid.ObjektProLoad.Where = " k.idObjektu='" + uid.Replace("'", "''") + "'";
                        grid.Requery();
                        ReadOptionFromXML();
                    }
                    else
                    {
                        grid.ObjektProLoad.Where = " k.idObjektu='" + uid.Replace("'", "''") + "'";
                        grid.RefreshDataset();
                    }
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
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
            // frmSeznamKontakty
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "frmSeznamKontakty";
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
                // The grid is guarded against null, and any failure is reported to the user.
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
