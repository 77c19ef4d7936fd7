/*
 * A two-list picker built from a read-only grid on the left and an editable grid on the right,
 * each fed by its own DataProSeznam source for a given uid. Add and remove buttons, or a
 * double-click on a grid, move the selected rows across by copying them into the other table and
 * deleting their key matches from the source table. Each move saves the grid layout options first,
 * rebinds both tables and then restores the layout and the remembered current row. The changes on
 * the right table are later read by IsDataChanged and PreSave, and PostSave accepts them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;

namespace CYVETO.WinControls.Custom
{
	public class AvGrig2GridW : System.Windows.Forms.UserControl
	{
		#region Components

		private CYVETO.WinControls.Basic.AvPanel panelLeft;
		private CYVETO.WinControls.Custom.AvROGrid gridLeft;
		public CYVETO.WinControls.Custom.AvRWGrid gridRight;
		private CYVETO.WinControls.Basic.AvButton btnR2L;
		private CYVETO.WinControls.Basic.AvButton btnL2R;
		private CYVETO.WinControls.Basic.AvSplitter splitter1;
		private CYVETO.WinControls.Basic.AvPanel panelRight;

		#endregion

		#region Fields

		/// <summary>
		/// Both sources are null until SetSQLObjectNames runs, so NactiData, SaveOptionToXML and
		/// ReadOptionFromXML depend on it being called first.
		/// </summary>
		protected CYVETO.WinControls.Agendy.DataProSeznam sezLeft = null;
		protected CYVETO.WinControls.Agendy.DataProSeznam sezRight = null;

		private string leftSQLName = "";
		private string rightSQLName = "";

		/// <summary>
		/// Current row indexes remembered before a move, so that rebinding does not lose the user's
		/// position.
		/// </summary>
		private int crLeft=0;
		private int crRight=0;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// When true, the uid overloads of the After methods reload both tables from their sources
		/// instead of rebinding the in-memory ones.
		/// </summary>
		private bool loadOnChange = true;

		/// <summary>
		/// Column used to match rows between the two tables in Source2Target and PreSave.
		/// </summary>
		private string primaryKeyName = "id";

		private bool isMultiSelect =false;

		private bool groupingEnabled=false;

		#endregion

		#region Constructors

		public AvGrig2GridW()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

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

		/// <summary>
		/// The right panel and the splitter are docked Right and the left panel fills the rest, so
		/// dragging the splitter resizes only the right panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelLeft = new CYVETO.WinControls.Basic.AvPanel();
			this.gridLeft = new CYVETO.WinControls.Custom.AvROGrid();
			this.btnL2R = new CYVETO.WinControls.Basic.AvButton();
			this.gridRight = new CYVETO.WinControls.Custom.AvRWGrid();
			this.panelRight = new CYVETO.WinControls.Basic.AvPanel();
			this.btnR2L = new CYVETO.WinControls.Basic.AvButton();
			this.splitter1 = new CYVETO.WinControls.Basic.AvSplitter();
			this.panelLeft.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.gridLeft,
                                                                                    this.btnL2R});
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(342, 368);
			this.panelLeft.TabIndex = 0;
			// 
			// gridLeft
			// 
			this.gridLeft.CheckBoxColumns = null;
			this.gridLeft.ColorStyles = null;
			this.gridLeft.CurrentRowNumber = -1;
			this.gridLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridLeft.GroupingEnabled = false;
			this.gridLeft.GuidProPravo = null;
			this.gridLeft.GuidProText = null;
			this.gridLeft.IDIdentifier = null;
			this.gridLeft.Location = new System.Drawing.Point(0, 24);
			this.gridLeft.Name = "gridLeft";
			this.gridLeft.Size = new System.Drawing.Size(342, 344);
			this.gridLeft.TabIndex = 0;
			this.gridLeft.DoubleClick += new System.EventHandler(this.gridLeft_DoubleClick);
			// 
			// btnL2R
			// 
			this.btnL2R.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnL2R.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnL2R.Name = "btnL2R";
			this.btnL2R.Size = new System.Drawing.Size(342, 24);
			this.btnL2R.TabIndex = 1;
			this.btnL2R.Text = "Přidej     >";
			this.btnL2R.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnL2R.Click += new System.EventHandler(this.btnL2R_Click);
			// 
			// gridRight
			// 
			this.gridRight.CheckBoxColumns = null;
			this.gridRight.ColorStyles = null;
			this.gridRight.CurrentRowNumber = -1;
			this.gridRight.DBReadOnlyColumns = null;
			this.gridRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRight.GuidProPravo = null;
			this.gridRight.GuidProText = null;
			this.gridRight.IDIdentifier = null;
			this.gridRight.Location = new System.Drawing.Point(0, 24);
			this.gridRight.Name = "gridRight";
			this.gridRight.ReadOnlyColumns = null;
			this.gridRight.Size = new System.Drawing.Size(346, 344);
			this.gridRight.SqlObjectName = null;
			this.gridRight.TabIndex = 0;
			this.gridRight.DoubleClick += new System.EventHandler(this.gridRight_DoubleClick);
			// 
			// panelRight
			// 
			this.panelRight.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.gridRight,
                                                                                     this.btnR2L});
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(350, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(346, 368);
			this.panelRight.TabIndex = 1;
			// 
			// btnR2L
			// 
			this.btnR2L.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnR2L.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnR2L.Name = "btnR2L";
			this.btnR2L.Size = new System.Drawing.Size(346, 24);
			this.btnR2L.TabIndex = 1;
			this.btnR2L.Text = "<     Odeber";
			this.btnR2L.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnR2L.Click += new System.EventHandler(this.btnR2L_Click);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(342, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(8, 368);
			this.splitter1.TabIndex = 5;
			this.splitter1.TabStop = false;
			// 
			// AvGrig2GridW
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.panelLeft,
                                                                          this.splitter1,
                                                                          this.panelRight});
			this.Name = "AvGrig2GridW";
			this.Size = new System.Drawing.Size(696, 368);
			this.Load += new System.EventHandler(this.AvGrig2GridW_Load);
			this.SizeChanged += new System.EventHandler(this.AvGrig2GridW_SizeChanged);
			this.panelLeft.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Also keeps the raw names; both sources are built with the current session ID.
		/// </summary>
		public virtual void SetSQLObjectNames(string leftSeznam,string rightSeznam)
		{
			sezLeft = new CYVETO.WinControls.Agendy.DataProSeznam(leftSeznam,CYVETO.CYVETOFramework.Session.Current.ID);
			sezRight = new CYVETO.WinControls.Agendy.DataProSeznam(rightSeznam,CYVETO.CYVETOFramework.Session.Current.ID);
			leftSQLName = leftSeznam;
			rightSQLName = rightSeznam;
		}
		

		protected bool LoadOnChange
		{
			get
			{
				return loadOnChange;
			}
			set
			{
				loadOnChange = value;
			}
		}

		protected string PrimaryKeyName
		{
			get
			{
				return primaryKeyName;
			}
			set
			{
				primaryKeyName = value;
			}
		}

		/// <summary>
		/// The match ignores case and any other value is ignored. "LEFT" affects btnL2R, the button
		/// above the left grid, and disabling a button also blocks its grid's double-click move.
		/// </summary>
		public virtual void SetEnableOnButtons(string button,bool enable)
		{
			switch (button.ToUpper())
			{
				case "LEFT":
					this.btnL2R.Enabled =enable;
					break;
				case "RIGHT":
					this.btnR2L.Enabled =enable;
					break;
				case "BOTH":
					this.btnL2R.Enabled =enable;
					this.btnR2L.Enabled =enable;
					break;
			}
		}

		/// <summary>
		/// Columns are adjusted before the saved layout options are read back, so stored settings
		/// apply to the final columns.
		/// </summary>
		public virtual void NactiData(string uid)
		{
			DataTable dtLeft = sezLeft.LoadTable(uid);
			DataTable dtRight = sezRight.LoadTable(uid);

			gridLeft.SetDataTable(dtLeft);
			gridRight.SetDataTable(dtRight);
			UpravSloupce();
			ReadOptionFromXML();
		}


		/// <summary>
		/// Saves the layout before the tables are rebound. It returns false when the left grid has
		/// no current row (-1), which cancels the whole move.
		/// </summary>
		protected virtual bool Left2RightBefore()
		{
			SaveOptionToXML();
			bool load	=false;
			if (gridLeft.CurrentRowNumber>-1)
			{
				crLeft = gridLeft.CurrentRowNumber;
				load =true;
			}
			return load;
		}

        public void SetSortOrderLeft(string[] columns, ColumnSortOrder[] order)
        {
 	        gridLeft.SetSortOrder(columns,  order);
        }

        public void SetSortOrderRight(string[] columns, ColumnSortOrder[] order)
        {
            gridRight.SetSortOrder(columns, order);
        }

		/// <summary>
		/// Rebinds with createColumns false so the existing grid columns are kept. The cursor is
		/// reset on both success and failure, and any exception is reported with the session ID and
		/// login name.
		/// </summary>
		protected virtual void Left2RightAfter(string uid)
		{
			try
			{
				DataTable dtLeft =null;
				DataTable dtRight =null;
				if (loadOnChange)
				{
					dtLeft = sezLeft.LoadTable(uid);
					dtRight = sezRight.LoadTable(uid);
				}
				else
				{
					dtLeft = LeftGrid.GetDataTable();
					dtRight = RightGrid.GetDataTable();
				}

				gridLeft.SetDataTable(dtLeft,false);
				gridRight.SetDataTable(dtRight,false);
				gridLeft.CurrentRowNumber =crLeft;
				ReadOptionFromXML();
			}
			catch(Exception ex)
			{
                this.Cursor = System.Windows.Forms.Cursors.Default;
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex,
                    CYVETO.CYVETOFramework.Session.Current.ID, 
                    CYVETO.CYVETOFramework.Session.Current.LoginName);
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Rebinds the in-memory tables without reloading them, then puts the left grid back on the
		/// row index it had before the move.
		/// </summary>
		protected virtual void Left2RightAfter()
		{
			try
			{
				DataTable dtLeft = LeftGrid.GetDataTable();
				DataTable dtRight = RightGrid.GetDataTable();

				gridLeft.SetDataTable(dtLeft,false);
				gridRight.SetDataTable(dtRight,false);
				gridLeft.CurrentRowNumber =crLeft;
				ReadOptionFromXML();
			}
			catch(Exception ex)
			{
                this.Cursor = System.Windows.Forms.Cursors.Default;
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, 
                    CYVETO.CYVETOFramework.Session.Current.ID, 
                    CYVETO.CYVETOFramework.Session.Current.LoginName);
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// The data tables are fetched here and passed to Source2Target along with the left grid's
		/// selected rows.
		/// </summary>
		public virtual void Left2Right()
		{
			if (Left2RightBefore())
			{

				DataTable dtLeft = LeftGrid.GetDataTable();
				DataTable dtRight = RightGrid.GetDataTable();

				Source2Target(dtLeft,dtRight,LeftGrid.GetSelectedRows());
				Left2RightAfter();

			}
		}

		/// <summary>
		/// Mirror of Left2RightBefore for the right grid; it returns false when no row is current.
		/// </summary>
		protected virtual bool Right2LeftBefore()
		{
			SaveOptionToXML();
			bool load	=false;
			if (gridRight.CurrentRowNumber>-1)
			{
				crRight = gridRight.CurrentRowNumber;
				load =true;
			}
			return load;
		}
		/// <summary>
		/// Same as Left2RightAfter(string), but it restores the right grid's current row.
		/// </summary>
		protected virtual void Right2LeftAfter(string uid)
		{
			try
			{
				DataTable dtLeft =null;
				DataTable dtRight =null;
				if (loadOnChange)
				{
					dtLeft = sezLeft.LoadTable(uid);
					dtRight = sezRight.LoadTable(uid);
				}
				else
				{
					dtLeft = LeftGrid.GetDataTable();
					dtRight = RightGrid.GetDataTable();
				}

				gridLeft.SetDataTable(dtLeft,false);
				gridRight.SetDataTable(dtRight,false);
				gridRight.CurrentRowNumber =crRight;
				ReadOptionFromXML();
			}
			catch(Exception ex)
			{
                this.Cursor = System.Windows.Forms.Cursors.Default;
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, 
                    CYVETO.CYVETOFramework.Session.Current.ID, 
                    CYVETO.CYVETOFramework.Session.Current.LoginName);
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
		protected virtual void Right2LeftAfter()
		{
			try
			{
				DataTable dtLeft = LeftGrid.GetDataTable();
				DataTable dtRight = RightGrid.GetDataTable();

				gridLeft.SetDataTable(dtLeft,false);
				gridRight.SetDataTable(dtRight,false);
				gridRight.CurrentRowNumber =crRight;
				ReadOptionFromXML();
			}
			catch(Exception ex)
			{
                this.Cursor = System.Windows.Forms.Cursors.Default;
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex,
                    CYVETO.CYVETOFramework.Session.Current.ID, 
                    CYVETO.CYVETOFramework.Session.Current.LoginName);
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Moves the right grid's selection back to the left table. This appears in the right
		/// table's changes as Deleted rows, or as rows that drop out entirely if they were only
		/// Added.
		/// </summary>
		public virtual void Right2Left() 
		{
			if (Right2LeftBefore())
			{

				DataTable dtLeft = LeftGrid.GetDataTable();
				DataTable dtRight = RightGrid.GetDataTable();

				Source2Target(dtRight,dtLeft,RightGrid.GetSelectedRows());
				Right2LeftAfter();

			}
		}

		/// <summary>
		/// Columns are copied by the names found in selected, so the target must have each of those
		/// columns. A null selection does nothing.
		/// </summary>
		protected virtual void Source2Target(DataTable source,DataTable target,DataTable selected)
		{
			if (selected != null)
			{
				foreach (DataRow orig in selected.Rows)
				{
					DataRow newRow = target.NewRow();
					foreach (DataColumn c in selected.Columns)
					{
						newRow[c.ColumnName] = orig[c];
					}
					target.Rows.Add(newRow);

					// Runs backwards and skips rows already marked Deleted, whose values cannot be
					// read. Every live row with the same key is deleted, and an Added row is
					// removed from the table outright instead of being marked.
					for (int i=source.Rows.Count-1;i>=0;i--) 
					{
						DataRow r = source.Rows[i];
						if (r.RowState != DataRowState.Deleted) 
						{
							if (object.Equals(orig[primaryKeyName], r[primaryKeyName])) source.Rows[i].Delete();
						}
					}
				}
			}
		}

		/// <summary>
		/// DataTable.GetChanges returns null when no row has the requested state, so any non-null
		/// result means there is something unsaved.
		/// </summary>
		public virtual bool IsDataChanged()
		{
			DataTable t = RightGrid.GetDataTable();
			if (t == null) return false;
			DataTable ti =t.GetChanges(DataRowState.Added);
			DataTable td =t.GetChanges(DataRowState.Deleted);
			DataTable tu =t.GetChanges(DataRowState.Modified);
			if (ti != null || td != null || tu != null) return true;
			return false;
		}

		/// <summary>
		/// Commits the right table, so deleted rows are dropped and IsDataChanged returns false
		/// until the next move.
		/// </summary>
		protected virtual void PostSave()
		{
			DataTable t = RightGrid.GetDataTable();
			t.AcceptChanges();
		}
		/// <summary>
		/// Convenience overload that throws away the modified rows.
		/// </summary>
		protected virtual void PreSave(ref DataTable inserted, ref DataTable deleted)
		{
			DataTable modified=null;
			PreSave(ref inserted,ref deleted,ref modified);

		}
		protected virtual void PreSave(ref DataTable inserted, ref DataTable deleted, ref DataTable modified)
		{
			DataTable t = RightGrid.GetDataTable();
			inserted = t.GetChanges(DataRowState.Added);
			deleted =t.GetChanges(DataRowState.Deleted);
			modified = t.GetChanges(DataRowState.Modified); 

			// RejectChanges on the copy makes the deleted rows readable again, so their key values
			// can be compared below.
			if (deleted != null) deleted.RejectChanges();
			// A key present in both sets was removed and then added back, so it cancels out. For
			// example, id 5 deleted then re-added leaves neither table holding id 5. After
			// RemoveAt(i), the i-- re-reads the row that moved into slot i.
			if (deleted != null && inserted != null)
			{
				for (int i=0;i<deleted.Rows.Count;i++)
				{
					DataRow row1 = deleted.Rows[i];
					for (int j=0;j<inserted.Rows.Count;j++)
					{
						DataRow row2 = inserted.Rows[j];
						if (object.Equals(row1[primaryKeyName], row2[primaryKeyName]))
						{
							deleted.Rows.RemoveAt(i);
							inserted.Rows.RemoveAt(j);
							i--;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Empty in this class; because it is virtual, a derived class can override it.
		/// </summary>
		public virtual void Save()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// These columns are passed straight to the right grid, the only editable one.
		/// </summary>
		public string[] ReadOnlyColumns
		{
			get
			{
				return gridRight.ReadOnlyColumns;
			}
			set
			{
				gridRight.ReadOnlyColumns = value;
			}
		}

		public string[] CheckBoxColumns
		{
			get
			{
				return gridRight.CheckBoxColumns;
			}
			set
			{
				gridRight.CheckBoxColumns = value;
			}
		}

		public void AddLookUpColumn (string columnName,AvCiselnik avc)
		{
			this.gridRight.AddLookUpColumn(columnName,avc);
		}

		public void AddLookUpColumn(string columnName, AvCiselnik avc,string detailColumnName)
		{
			this.gridRight.AddLookUpColumn(columnName, avc,detailColumnName);
		}

		/// <summary>
		/// The setter applies the same value to both grids.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public bool IsMultiSelect
		{
			get
			{
				return this.isMultiSelect;
			}
			set
			{
				this.gridLeft.IsMultiSelect = value;
				this.gridRight.IsMultiSelect = value;
				this.isMultiSelect = value;
			}
		}

		public void RightColumnMapping(string[] dataSetNames, string[] publicNames)
		{
			this.gridRight.ColumnMapping(dataSetNames,publicNames);
		}

		public void LeftColumnMapping(string[] dataSetNames, string[] publicNames)
		{
			this.gridLeft.ColumnMapping(dataSetNames,publicNames);
		}

		public void RightSetDataTable(DataTable sourceTable)
		{
			this.gridRight.SetDataTable(sourceTable);
		}

		public void LeftSetDataTable(DataTable sourceTable)
		{
			this.gridLeft.SetDataTable(sourceTable);
		}

		public void RightSetDataTable(DataTable sourceTable, bool createColumns)
		{
			this.gridRight.SetDataTable(sourceTable,createColumns);
		}

		public void LeftSetDataTable(DataTable sourceTable, bool createColumns)
		{
			this.gridLeft.SetDataTable(sourceTable,createColumns);
		}

		public void UpravSloupce()
		{
			gridLeft.UpravSloupce();
			gridRight.UpravSloupce();
		}

		/// <summary>
		/// The setter applies the same value to both grids.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public bool GroupingEnabled
		{
			get
			{
				return groupingEnabled;
			}
			set
			{
				groupingEnabled = value;
				gridLeft.GroupingEnabled = value;
				gridRight.GroupingEnabled = value;
			}
		}

		public CYVETO.WinControls.Custom.AvRWGrid RightGrid
		{
			get
			{
				return gridRight;
			}
		}
		public CYVETO.WinControls.Custom.AvROGrid LeftGrid
		{
			get
			{
				return gridLeft;
			}
		}
		#endregion

		#region Events

		public event EventHandlerPanelDataChange SelectDataChange;
		public delegate void EventHandlerPanelDataChange();

		/// <summary>
		/// Runs only while the remove button is enabled. SelectDataChange fires after the call even
		/// if Right2Left moved nothing.
		/// </summary>
		private void gridRight_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.btnR2L.Enabled)
			{
				this.Right2Left();
				if (SelectDataChange != null)
				{
					SelectDataChange();
				}
			}
		}

		private void gridLeft_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.btnL2R.Enabled)
			{
				this.Left2Right();
				if (SelectDataChange != null)
				{
					SelectDataChange();
				}
			}
		}

		/// <summary>
		/// SelectDataChange is raised even when no row was current and nothing moved.
		/// </summary>
		private void btnR2L_Click(object sender, System.EventArgs e)
		{
            this.Right2Left();
			if (SelectDataChange != null)
			{
				SelectDataChange();
			}
		}

		private void btnL2R_Click(object sender, System.EventArgs e)
		{
            this.Left2Right();
			if (SelectDataChange != null)
			{
				SelectDataChange();
			}
		}

		private void AvGrig2GridW_Load(object sender, System.EventArgs e)
		{
		}

		private void AvGrig2GridW_SizeChanged(object sender, System.EventArgs e)
		{

		}

		public enum Panel{Levy, Pravy};

		/// <summary>
		/// Only Pravy is handled. Docking follows reverse z-order, so bringing panelRight to the
		/// front last makes it the one that fills the space left by panelLeft and splitter1.
		/// </summary>
		public void RoztahovatPanel(Panel panel)
		{
			if (panel == Panel.Pravy)
			{
				this.panelRight.Dock = DockStyle.Fill;
				this.panelLeft.Dock = DockStyle.Left;
				this.splitter1.Dock = DockStyle.Left;
				this.panelLeft.BringToFront();
				this.splitter1.BringToFront();
				this.panelRight.BringToFront();
			}
		}

		/// <summary>
		/// The left grid's options are keyed by the two source object names joined together, while
		/// the right grid uses its own default key.
		/// </summary>
		public void SaveOptionToXML()
		{
			this.gridLeft.SaveOptionToXML(sezLeft.SQLObjectName + sezRight.SQLObjectName);
			this.gridRight.SaveOptionToXML();
		}


		public void ReadOptionFromXML()
		{
			this.gridLeft.ReadOptionFromXML(sezLeft.SQLObjectName + sezRight.SQLObjectName);
			this.gridRight.ReadOptionFromXML();
		}

		#endregion
	}
}
