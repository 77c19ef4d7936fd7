/*
 * Dialog around an AvRWGrid2 whose properties and AddMetaDataInfo overloads forward straight to
 * the grid. Each NactiData overload loads data into the grid and then reads the grid's options
 * stored under IdForXML. Closing the form saves those options under the same key. OK records
 * whether the grid changed, saves through SaveNew, refreshes ObjektProRefresh and closes the
 * dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace CYVETO.WinControls.BasicForms
{
	/// <summary>
	/// Summary description for frmRWGrid.
	/// </summary>
	public class frmRWGrid : CYVETO.WinControls.BasicForms.frmOkZrus
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the value of Grid.WasChanged() that btnOK_Click reads just before SaveNew; it
        /// stays false if OK never gets that far.
        /// </summary>
        public bool WasChanged=false;
        /// <summary>
        /// Must be set before OK is clicked. btnOK_Click refreshes it with RefreshDataset, and a
        /// failure there is reported with the dialog left open.
        /// </summary>
        public CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma ObjektProRefresh;
        public CYVETO.WinControls.Custom.AvRWGrid2 Grid;

        public frmRWGrid()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Grid = new CYVETO.WinControls.Custom.AvRWGrid2();
			this.DolniPanel.SuspendLayout();
			this.HorniPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(170, 9);
			this.btnOK.Visible = true;
			// 
			// btnZrus
			// 
			this.btnZrus.Location = new System.Drawing.Point(250, 9);
			this.btnZrus.Visible = true;
			// 
			// DolniPanel
			// 
			this.DolniPanel.Location = new System.Drawing.Point(0, 336);
			this.DolniPanel.Size = new System.Drawing.Size(496, 40);
			// 
			// HorniPanel
			// 
			this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.Grid});
			this.HorniPanel.Size = new System.Drawing.Size(496, 336);
			this.HorniPanel.TabIndex = 0;
			// 
			// Grid
			// 
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.Name = "Grid";
			this.Grid.Size = new System.Drawing.Size(496, 336);
			this.Grid.TabIndex = 0;
			// 
			// frmRWGrid
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.HorniPanel,
																		  this.DolniPanel});
			this.NadpisNadForm = "Test";
			this.Name = "frmRWGrid";
			this.Size = new System.Drawing.Size(496, 376);
            this.ClosingForm += new System.ComponentModel.CancelEventHandler(this.ulozNastaveni);
			this.DolniPanel.ResumeLayout(false);
			this.HorniPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Same object as the Grid field. The setter only replaces the reference, so the control
        /// docked in HorniPanel by InitializeComponent stays in place.
        /// </summary>
        public CYVETO.WinControls.Custom.AvRWGrid2 Grid2
        {
            get
            {
                return Grid;
            }
            set
            {
                Grid=value;
            }
        }

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, 
			Type ColumnTypeForCell, Hashtable adp)
		{
			this.Grid.AddMetaDataInfo(DataPropertyName,ColumnName,ReadOnly,ColumnTypeForCell,adp);
		}
		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, 
			Type ColumnTypeForCell)
		{
			this.Grid.AddMetaDataInfo(DataPropertyName,ColumnName,ReadOnly,ColumnTypeForCell);
		}
		public void AddMetaDataInfo(string DataPropertyName, string ColumnName)
		{
			this.Grid.AddMetaDataInfo(DataPropertyName,ColumnName);
		}

        public bool IsMultiSelect
        {
            get
            {
                return Grid.IsMultiSelect;
            }
            set
            {
                Grid.IsMultiSelect=value;
            }
        }

        /// <summary>
        /// Same value as Grid.IdForXML, which is also the key for the options read by NactiData and
        /// saved on closing.
        /// </summary>
        public string SqlObjectName
        {
            get
            {
                return Grid.IdForXML;
            }
            set
            {
                Grid.IdForXML=value;
            }
        }

        public CYVETO.CYVETOFramework.SmallBaseObject BusObjekt
        {
            get
            {
                return Grid.BusObjekt;
            }
            set
            {
                Grid.BusObjekt=value;
            }
        }

        public bool NoveUkladani
        {
            get
            {
                return Grid.NoveUkladani;
            }
            set
            {
                Grid.NoveUkladani=value;
            }
        }

        public void NactiData(DataTable dt)
        {
            Grid.SetDataTable(dt);
            Grid.ReadOptionFromXML(Grid.IdForXML);
        }

        public void NactiData(DataTable dt, string filter)
        {
            Grid.SetDataTable(dt);
            Grid.FiltrujSe(filter);
            Grid.ReadOptionFromXML(Grid.IdForXML);
        }

        /// <summary>
        /// Here id only selects what Grid.Load loads; the options key is still IdForXML, not id.
        /// </summary>
        public void NactiData(string id)
        {
            Grid.Load(id);
            Grid.ReadOptionFromXML(Grid.IdForXML);
        }

		/// <summary>
		/// Wired to ClosingForm in InitializeComponent; it saves the grid's options without
		/// touching the grid data.
		/// </summary>
		private void ulozNastaveni(object sender, CancelEventArgs e)
		{
            Grid.SaveOptionToXML(Grid.IdForXML);
		}

        public CYVETO.CYVETOFramework.cBaseDataCommunication Bdc
        {
            get
            {
                return Grid.Bdc;
            }
            set
            {
                Grid.Bdc=value;
            }
        }

        /// <summary>
        /// The steps run in order, and a throw at any point skips the rest. For example, a failed
        /// SaveNew leaves ObjektProRefresh unrefreshed and the dialog open, with the error logged.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                WasChanged=Grid.WasChanged();
                Grid.SaveNew();
                ObjektProRefresh.RefreshDataset();
                this.Thisform.Close();
                
            }
            catch(Exception ex)
            {
                CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Starts from the form the base class builds and changes only its placement and border,
        /// which lets the user resize the grid dialog.
        /// </summary>
        protected override WinControls.Basic.AvForm sestavForm()
        {
            WinControls.Basic.AvForm form = base.sestavForm();
            form.StartPosition=FormStartPosition.CenterScreen;
            form.FormBorderStyle=FormBorderStyle.Sizable;
            return form;
        }
	}
}
