/*
 * A two-pane picker that shows two read-only grids side by side and moves selected rows between
 * them, from left to right with the "Přidej" button or a double-click on the left grid, and back
 * with "Odeber" or a double-click on the right grid. SetSQLObjectNames must run first to supply
 * the two list sources, and NactiData then loads both tables for a given uid. Each move runs a
 * Before step, then Source2Target, then an After step that rebinds the grids and restores the
 * cursor. Only the right table's row states count as changes: IsDataChanged and PreSave read them,
 * and PostSave accepts them. Grid layout settings are saved and read under keys built from both
 * SQL object names.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace CYVETO.WinControls.Custom
{
	/// <summary>
	/// Summary description for AvGrig2Grid.
	/// </summary>
	public class AvGrig2Grid : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Takes no arguments. It is raised after each move started by a button click or a
        /// double-click, but not when Left2Right, Right2Left or OdstranVsechnyRight2Left are called
        /// from code.
        /// </summary>
        public delegate void EventHandlerPanelDataChange();
        public event EventHandlerPanelDataChange SelectDataChange;

		#region Vnitrni deklarace komponent
		private CYVETO.WinControls.Basic.AvPanel panelLeft;
		private AvROGrid gridLeft;
		private AvROGrid gridRight;
		private CYVETO.WinControls.Basic.AvButton btnR2L;
		private CYVETO.WinControls.Basic.AvButton btnL2R;
		private CYVETO.WinControls.Basic.AvSplitter splitter1;
		private CYVETO.WinControls.Basic.AvPanel panelRight;
        #endregion

		/// <summary>
		/// The data sources for the two grids. They stay null until one of the SetSQLObjectNames
		/// overloads runs, so a NactiData call before that fails inside its try and is reported
		/// through UserErrors.
		/// </summary>
		protected  CYVETO.WinControls.Agendy.DataProSeznam sezLeft=null;		
		protected  CYVETO.WinControls.Agendy.DataProSeznam sezRight=null;
        /// <summary>
        /// These names are used only to build the settings keys in SaveOptionToXML and
        /// ReadOptionFromXML.
        /// </summary>
        private string leftSQLName="";
        private string rightSQLName="";
        /// <summary>
        /// Row positions saved by the Before steps and put back by the After steps, once each grid
        /// has been given its table again.
        /// </summary>
        private int crLeft =0;
        private int crRight =0;
        /// <summary>
        /// Holds "L" only when both SQL names are equal, so the two grids get different settings
        /// keys. With both names "X", the left key is "LXX" and the right key is "XX".
        /// </summary>
        private string odliseniLeftGridu = "";

		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Read only by the After overloads that take a uid. Left2Right and Right2Left call the
        /// parameterless overloads, which always reuse the grids' current tables.
        /// </summary>
        bool loadOnChange = true;
        /// <summary>
        /// The column that Source2Target and PreSave use to match rows. It must exist in both
        /// tables and in the selected-rows table.
        /// </summary>
        string primaryKeyName = "id";
        private bool isMultiSelect = false;
        private bool groupingEnabled = false;

        /// <summary>
        /// Guard that makes ReadOptionFromXML apply stored settings only once. NactiData clears it
        /// after each load so fresh tables get the settings again.
        /// </summary>
        private bool uzSemNacetNastaveni = false;
		#region Constructors
		/// <summary>
		/// When the control is hosted on a form, the form's cancel button is relabelled. The cast
		/// requires that button to be an AvButtonPodForm.
		/// </summary>
		public AvGrig2Grid()
		{
            InitializeComponent();
            
            if (this.ParentForm != null)
            {
                ((AvButtonPodForm)this.ParentForm.CancelButton).Text = "&Zavřít";
            }
		}
    /// <summary>
    /// Pro Sort  - privola metodu v GridLeft, ktera provede sort gridu
    /// </summary>
    /// <param name="columns">Pole nazvu sloupcu, podle nichz bude proveden sort, 
    /// do defaultniho sortu pro gridLeft se vkladaji v poradi v jakem byla v poli zapsana</param>
    /// <param name="order">Pole celych cisel odpovidajicich poradi sloupcSortu, 
    /// pokud lze vlozit kladnou hodnotu, provede se sort vzestupne,
    /// pokud zapornou tak sestupne, hodnota nula znamena, ze se sloupec 
    /// nebude zahrnovat do sortu</param>
        public void SetSortOrderLeft(string[] columns, ColumnSortOrder[] order)
        {
            // Passes the sort settings straight to the left grid. The right grid keeps its own
            // sort unless SetSortOrderRight is called.
            gridLeft.SetSortOrder(columns, order);
        }
    /// <summary>
    /// Pro Sort  - privola metodu v GridRight, ktera provede sort gridu
    /// </summary>
    /// <param name="columns">Pole nazvu sloupcu, podle nichz bude proveden sort, 
    /// do defaultniho sortu pro gridRight se vkladaji v poradi v jakem byla v poli zapsana</param>
    /// <param name="order">Pole celych cisel odpovidajicich poradi sloupcSortu, 
    /// pokud lze vlozit kladnou hodnotu, provede se sort vzestupne,
    /// pokud zapornou tak sestupne, hodnota nula znamena, ze se sloupec 
    /// nebude zahrnovat do sortu</param>
        public void SetSortOrderRight(string[] columns, ColumnSortOrder[] order)
        {
            gridRight.SetSortOrder(columns, order);
        }

		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base class release
		/// the child controls.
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelLeft = new CYVETO.WinControls.Basic.AvPanel();
            this.gridLeft = new CYVETO.WinControls.Custom.AvROGrid();
            this.btnL2R = new CYVETO.WinControls.Basic.AvButton();
            this.gridRight = new CYVETO.WinControls.Custom.AvROGrid();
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
            this.panelLeft.Size = new System.Drawing.Size(344, 368);
            this.panelLeft.TabIndex = 0;
            // 
            // gridLeft
            // 
            this.gridLeft.CurrentRowNumber = -1;
            this.gridLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLeft.GroupingEnabled = false;
            this.gridLeft.GuidProPravo = null;
            this.gridLeft.CheckBoxColumns = null;
            this.gridLeft.IDIdentifier = null;
            this.gridLeft.Location = new System.Drawing.Point(0, 24);
            this.gridLeft.Name = "gridLeft";
            this.gridLeft.Size = new System.Drawing.Size(344, 344);
            this.gridLeft.TabIndex = 0;
            this.gridLeft.DoubleClick += new System.EventHandler(this.gridLeft_DoubleClick);
            // 
            // btnL2R
            // 
            this.btnL2R.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnL2R.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnL2R.Name = "btnL2R";
            this.btnL2R.Size = new System.Drawing.Size(344, 24);
            this.btnL2R.TabIndex = 1;
            this.btnL2R.Text = "Přidej     >";
            this.btnL2R.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnL2R.Click += new System.EventHandler(this.btnL2R_Click);
            // 
            // gridRight
            // 
            this.gridRight.CurrentRowNumber = -1;
            this.gridRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRight.GroupingEnabled = false;
            this.gridRight.GuidProPravo = null;
            this.gridRight.CheckBoxColumns = null;
            this.gridRight.IDIdentifier = null;
            this.gridRight.Location = new System.Drawing.Point(0, 24);
            this.gridRight.Name = "gridRight";
            this.gridRight.Size = new System.Drawing.Size(346, 344);
            this.gridRight.TabIndex = 0;
            this.gridRight.DoubleClick += new System.EventHandler(this.gridRight_DoubleClick);
            // 
            // panelRight
            // 
            this.panelRight.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gridRight,
            this.btnR2L});
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(352, 0);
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
            this.splitter1.Location = new System.Drawing.Point(344, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(8, 368);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // AvGrig2Grid
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelLeft,
            this.splitter1,
            this.panelRight});
            this.Name = "AvGrig2Grid";
            this.Size = new System.Drawing.Size(696, 368);
            this.SizeChanged += new System.EventHandler(this.AvGrig2Grid_SizeChanged);
            this.panelLeft.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Metody
        /// <summary>
        /// Nastavi seznamy objektu pro levy a pravy grid.
        /// </summary>
        /// <param name="leftSeznam">Seznam objektu pro Levy provizorni grid.</param>
        /// <param name="rightSeznam">Seznam objektu pro Pravy provizorni grid.</param>
        public virtual void SetSQLObjectNames(CYVETO.WinControls.Agendy.DataProSeznam leftSeznam, CYVETO.WinControls.Agendy.DataProSeznam rightSeznam) 
		{
            // Keeps the given list objects as they are and copies their SQL names for the settings
            // keys. A null left argument throws on the next line.
            sezLeft = leftSeznam;
            sezRight = rightSeznam;
			leftSQLName=sezLeft.SQLObjectName; 
			rightSQLName=rightSeznam.SQLObjectName;
            // Both grids show the same SQL object, so the left key gets a prefix and does not
            // overwrite the right grid's settings.
            if (leftSQLName == rightSQLName) odliseniLeftGridu = "L"; 
		}

        /// <summary>
        /// Vytvori seznamy objektu pro levy a pravy grid podle nazvu SQL objektu.
        /// </summary>
        /// <param name="leftSeznam">Nazev SQL objektu pro levy grid.</param>
        /// <param name="rightSeznam">Nazev SQL objektu pro pravy grid.</param>
        public virtual void SetSQLObjectNames(string leftSeznam, string rightSeznam)
        {
            // Builds new list objects from the names, tied to the current session ID. This
            // replaces any lists set earlier.
            sezLeft = new Agendy.DataProSeznam(leftSeznam, CYVETOFramework.Session.Current.ID);
            sezRight = new Agendy.DataProSeznam(rightSeznam, CYVETOFramework.Session.Current.ID);
            leftSQLName = leftSeznam;
            rightSQLName = rightSeznam;
            if (leftSQLName == rightSQLName) odliseniLeftGridu = "L";
        }

        /// <summary>
        /// Povoli pouze mozne akce, pripadne je skryva...
        /// </summary>
        /// <param name="button"></param>
        /// <param name="enable"></param>
        public virtual void SetEnableOnButtons(string button, bool enable)
        {
            // The match ignores case, so "left" and "Left" both work. Any other text leaves both
            // buttons as they are, and a null string throws. Because the double-click handlers
            // check these same Enabled flags, disabling a button also blocks the double-click for
            // that direction.
            switch (button.ToUpper())
            {
                case "LEFT": { btnL2R.Enabled = enable; break; }
                case "RIGHT": { btnR2L.Enabled = enable; break; }
                case "BOTH":
                    {
                        btnL2R.Enabled = enable;
                        btnR2L.Enabled = enable;
                        break;
                    }
            }            

        }
        /// <summary>
        /// Loads both tables for the given uid, binds them and adjusts the columns, then reapplies
        /// the stored grid settings. Any failure is reported to the user instead of being thrown,
        /// and the cursor goes back to default in both cases.
        /// </summary>
        public virtual void NactiData(string uid)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt1 = this.sezLeft.LoadTable(uid);
                DataTable dt2 = this.sezRight.LoadTable(uid);


                this.gridLeft.SetDataTable(dt1);
                this.gridRight.SetDataTable(dt2);
                UpravSloupce();
                // Cleared so that the next line actually reads the settings for the newly created
                // columns, even if an earlier load already set the flag.
                uzSemNacetNastaveni = false;
                ReadOptionFromXML();
            }
            catch(Exception e)
            {
                Cursor = Cursors.Default;
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }
            Cursor = Cursors.Default;        
        }      
      
        /// <summary>
        /// Allows the move only when the left grid returns a non-null selection. It saves the
        /// current row and shows the wait cursor; the After step later restores both.
        /// </summary>
        protected virtual bool Left2RightBefore()
        {
            bool result = false;
            if (this.gridLeft.GetSelectedRows() != null)
            {
                crLeft = this.gridLeft.CurrentRowNumber;
                result = true;
                Cursor = Cursors.WaitCursor;                
            }
            return result;
        }

        /// <summary>
        /// LoadOnChange
        /// </summary>
        protected bool LoadOnChange
        {
            get { return loadOnChange; }
            set { loadOnChange = value; }
        }

        /// <summary>
        /// Nazev sloupce primarniho klice, podle ktereho se porovnavaji radky pri prenosu.
        /// </summary>
        protected string PrimaryKeyName
        {
            get { return primaryKeyName; }
            set { primaryKeyName = value; }
        }

        /// <summary>
        /// With loadOnChange set, both tables are reloaded from the lists for the uid. Otherwise
        /// the grids' current tables are rebound without rebuilding columns (false). Then the saved
        /// left row is restored and settings are read, which does nothing if they were already
        /// applied.
        /// </summary>
        protected virtual void Left2RightAfter(string uid) //Jestliže se žádá vícenásobný výběr, GUID je null!!!
        {
            try
            {
                DataTable dt1 = null;
                DataTable dt2 = null;
                if (loadOnChange)
                {
                    dt1 = this.sezLeft.LoadTable(uid);
                    dt2 = this.sezRight.LoadTable(uid);
                }
                else
                {
                    dt1 = this.LeftGrid.GetDataTable();
                    dt2 = this.RightGrid.GetDataTable();
                }

                this.gridLeft.SetDataTable(dt1, false);
                this.gridRight.SetDataTable(dt2, false);
                this.gridLeft.CurrentRowNumber = crLeft;
                ReadOptionFromXML();
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }
            Cursor = Cursors.Default;      
        }
        /// <summary>
        /// Rebinds the tables the grids already hold so they show the rows added and deleted in
        /// memory by Source2Target, without any reload.
        /// </summary>
        protected virtual void Left2RightAfter()//raw data
        {
            try
            {
                DataTable dt1 = this.LeftGrid.GetDataTable();
                DataTable dt2 = this.RightGrid.GetDataTable();

                this.gridLeft.SetDataTable(dt1, false);
                this.gridRight.SetDataTable(dt2, false);
                this.gridLeft.CurrentRowNumber = crLeft;
                ReadOptionFromXML();
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the selected left rows into the right table and deletes them from the left table.
        /// Nothing happens when Left2RightBefore returns false.
        /// </summary>
        public virtual void Left2Right()
        {
            if (Left2RightBefore())
            {
                DataTable source = this.LeftGrid.GetDataTable();
                DataTable target = this.RightGrid.GetDataTable();
                Source2Target(source,target, LeftGrid.GetSelectedRows());
                Left2RightAfter();
                
            }

        }

        /// <summary>
        /// The mirror of Left2RightBefore for the right grid. It remembers crRight, which the
        /// Right2Left After steps restore.
        /// </summary>
        protected virtual bool Right2LeftBefore()
        {
            bool result = false;
            if (this.gridRight.GetSelectedRows() != null)
            {
                crRight = this.gridRight.CurrentRowNumber;
                result = true;
                Cursor = Cursors.WaitCursor;
            }
            return result;
        }
        /// <summary>
        /// Same flow as Left2RightAfter(uid), but it restores the right grid's saved row instead of
        /// the left one.
        /// </summary>
        protected virtual void Right2LeftAfter(string uid)//Jestliže se žádá vícenásobný výběr, GUID je null!!!
        {
            try
            {
                DataTable dt1 = null;
                DataTable dt2 = null;
                if (loadOnChange)
                {
                    dt1 = this.sezLeft.LoadTable(uid);
                    dt2 = this.sezRight.LoadTable(uid);
                }
                else
                {
                    dt1 = this.LeftGrid.GetDataTable();
                    dt2 = this.RightGrid.GetDataTable();
                }
                
                this.gridLeft.SetDataTable(dt1,false);
                this.gridRight.SetDataTable(dt2,false);
                this.gridRight.CurrentRowNumber = crRight;    
                ReadOptionFromXML();
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Rebinds the in-memory tables after a move back to the left and puts the right grid's row
        /// position back.
        /// </summary>
        protected virtual void Right2LeftAfter()
        {
            try
            {
                DataTable dt1 = this.LeftGrid.GetDataTable();
                DataTable dt2 = this.RightGrid.GetDataTable();
                this.gridLeft.SetDataTable(dt1, false);
                this.gridRight.SetDataTable(dt2, false);
                this.gridRight.CurrentRowNumber = crRight;
                ReadOptionFromXML();
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }
            Cursor = Cursors.Default;
        }

		/// <summary>
		/// Moves the right grid's selected rows back into the left table, again with the
		/// parameterless After step, so loadOnChange plays no part.
		/// </summary>
		public virtual void Right2Left()
		{			
            if (Right2LeftBefore())
            {
                DataTable target = this.LeftGrid.GetDataTable();
                DataTable source = this.RightGrid.GetDataTable();
                Source2Target(source,target, RightGrid.GetSelectedRows());
                Right2LeftAfter();
           }

		}

        /// <summary>
        /// For each selected row, copies its values into a new target row by column name, so every
        /// selected column must exist in target. It then deletes from source every live row with
        /// the same key. Moving a row out and back again undoes itself: the row added on the way
        /// out is in Added state, and Delete removes it from the table entirely.
        /// </summary>
        protected virtual void Source2Target(DataTable source, DataTable target, DataTable selected)
        {
            // The lock flags are saved here and restored in the finally block, so a failed move
            // does not leave the grids locked or stuck in update mode.
            bool RightLockChanges = RightGrid.LockChanges;
            bool LeftLockChanges = LeftGrid.LockChanges;
            RightGrid.BeginUpdate();
            LeftGrid.BeginUpdate();
            RightGrid.LockChanges = true;
            LeftGrid.LockChanges = true;
            try
            {
                foreach (DataRow row in selected.Rows)
                {
                    DataRow newRow = target.NewRow();
                    foreach (DataColumn column in selected.Columns)
                    {
                        newRow[column.ColumnName] = row[column];
                    }


                    target.Rows.Add(newRow);
                    // The loop runs backwards because deleting a row in Added state removes it
                    // from Rows, which would shift the indexes of the rows after it.
                    for (int i = source.Rows.Count - 1; i >= 0; i--)
                    {
                        DataRow tmpRow = source.Rows[i];
                        if (tmpRow.RowState != DataRowState.Deleted)
                        {
                            if (object.Equals(row[primaryKeyName], tmpRow[primaryKeyName]))
                                source.Rows[i].Delete();
                        }
                    }

                }
            
            
            // When the target holds exactly one row after the move, that row is selected in
            // whichever grid has a single row. Which grid is checked depends on the tables the
            // grids hold, not on the target argument.
            if (target.Rows.Count == 1)
            {//pro nove vlozeny radek se hned odkazujeme na detail
                if (RightGrid.GetDataTable() != null && RightGrid.GetDataTable().Rows.Count == 1)
                {
                    RightGrid.SelectRows(new int[]{0});
                }
                if (LeftGrid.GetDataTable() != null && LeftGrid.GetDataTable().Rows.Count == 1)
                {
                    LeftGrid.SelectRows(new int[] { 0 });
                }
            }
            }
            finally
            {
                RightGrid.EndUpdate();
                LeftGrid.EndUpdate();
                RightGrid.LockChanges = RightLockChanges;
                LeftGrid.LockChanges = LeftLockChanges;
            }
        }

        /// <summary>
        /// Jestli skrze tuhle komponentu byly provedeny nejake zmeny v datech
        /// </summary>
        /// <returns></returns>
        public virtual bool IsDataChanged()
        {
            // Only the right table is checked. GetChanges returns null when no row is in the asked
            // state, so any added, deleted or modified row makes this true.
            DataTable target = RightGrid.GetDataTable();
            if (target == null) return false;
            DataTable inserted = target.GetChanges(DataRowState.Added);
            DataTable deleted = target.GetChanges(DataRowState.Deleted);
            DataTable modified = target.GetChanges(DataRowState.Modified);


            if ((inserted != null) || (deleted != null) || (modified != null))
                return true;
            return false;
        }

        protected virtual void PostSave()
        {
            // Makes the right table's current contents the new baseline, so IsDataChanged returns
            // false afterwards. This throws if the right grid has no table.
            DataTable target = this.RightGrid.GetDataTable();
            //vse je ulozes, doslo k zapsani pres dataset neporusených deleted  a added rows ...
            target.AcceptChanges();
        }

        /// <summary>
        /// metoda pro zjisteni zmen provedenych v datech
        /// </summary>
        /// <param name="inserted"></param>
        /// <param name="deleted"></param>
        public void GetChanges(ref DataTable inserted, ref DataTable deleted)
        {
            // Public access to PreSave. The modified rows are collected but dropped here.
            PreSave(ref inserted, ref deleted);
        }

		protected virtual void PreSave(ref  DataTable inserted, ref  DataTable deleted)
        {
            DataTable modified = null;
            // Passes a local table for the modified rows, because this overload has no parameter
            // for them.
            PreSave(ref inserted, ref deleted, ref modified);
        }
        /// <summary>
        /// Presave
        /// </summary>
        /// <param name="inserted">Return-> DataTable se vstupnimi daty.</param>
        /// <param name="deleted">Return-> DataTable, ktery se ma smazat.</param>
        /// <param name="modified">Return-> DataTable, ktery se ma aktualizovat.</param>
        protected virtual void PreSave(ref  DataTable inserted, ref  DataTable deleted, ref  DataTable modified)
		{			
			// Each result is a copy holding only the rows in one state, or null when there are
			// none. The table must not be null.
			DataTable target = this.RightGrid.GetDataTable();
			inserted = target.GetChanges(DataRowState.Added);
			deleted = target.GetChanges(DataRowState.Deleted);
            modified = target.GetChanges(DataRowState.Modified);

			// After RejectChanges the copied deleted rows are Unchanged again with their original
			// values, so their key column can be read in the loop below.
			if (deleted !=null)
                deleted.RejectChanges(); //reject changes je tu proto aby to uklzovaci routine dokazala ulozit, protoze je zalozena na konecnem tabulkovem prenosu a ne na rowstatu

            // Cancels out a row that was removed and then added again with the same key. For
            // example, row 5 moved to the left and back again leaves a Deleted 5 and an Added 5 in
            // the right table, and both are dropped here, so nothing is saved for row 5. The i--
            // makes the outer loop check the row that shifted into slot i, and break stops after
            // the first match.
            if ((deleted != null) && (inserted != null))
                for (int i = 0; i < deleted.Rows.Count; i++)
                {
                    DataRow smazany = deleted.Rows[i];
                    for (int u = 0; u < inserted.Rows.Count; u++)
                    {
                        DataRow vlozeny = inserted.Rows[u];

                        if (object.Equals(smazany[primaryKeyName], vlozeny[primaryKeyName]))
                        {
                            deleted.Rows.RemoveAt(i);
                            inserted.Rows.RemoveAt(u);
                            i--;
                            break;
                        }
                    }
                }				
        }

        /// <summary>
		/// Ulozi data z provizorniho seznamu do permanentni.  
		/// </summary>
        public virtual void Save()
		{
       }
		#endregion
		#region Properties
        /// <summary>
        /// Setting this pushes the value to both grids, so the two grids always share the same
        /// selection mode.
        /// </summary>
        [DefaultValue(false)]
        public bool IsMultiSelect
        {
            get { return isMultiSelect; }
            set 
            {
                this.gridLeft.IsMultiSelect = value;
                this.gridRight.IsMultiSelect = value;
                this.isMultiSelect = value; 
            }
        }

        /// <summary>
        /// Forwards the column mapping to the right grid only.
        /// </summary>
        public void RightColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            gridRight.ColumnMapping(dataSetNames, publicNames);
        }
        /// <summary>
        /// Forwards the column mapping to the left grid only.
        /// </summary>
        public void LeftColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            gridLeft.ColumnMapping(dataSetNames, publicNames);
        }

        
        /// <summary>
        /// This overload asks the grid to create its columns (true). The After steps pass false so
        /// the columns set up earlier are kept.
        /// </summary>
        public void RightSetDataTable(DataTable sourceTable)
        {
            RightSetDataTable(sourceTable,true);
        }
        /// <summary>
        /// Binds the given table to the right grid, creating columns only when CreateColumns is
        /// true.
        /// </summary>
        public void RightSetDataTable(DataTable sourceTable,bool CreateColumns)
        {
            gridRight.SetDataTable(sourceTable, CreateColumns);
        }
        /// <summary>
        /// Same as RightSetDataTable, but for the left grid, with columns created by default.
        /// </summary>
        public void LeftSetDataTable(DataTable sourceTable)
        {
            LeftSetDataTable(sourceTable, true);
        }
        public void LeftSetDataTable(DataTable sourceTable, bool CreateColumns)
        {
            gridLeft.SetDataTable(sourceTable, CreateColumns);
        }



        /// <summary>
        /// Lets both grids adjust their columns. NactiData calls it after binding and before the
        /// settings are read.
        /// </summary>
        public void UpravSloupce()
        {
            gridLeft.UpravSloupce();
            gridRight.UpravSloupce();
        }

        /// <summary>
        /// Setting this pushes the value to both grids, which keeps grouping the same on both
        /// sides.
        /// </summary>
        [DefaultValue(false)]
        public bool GroupingEnabled
        {
            get { return groupingEnabled; }
            set { groupingEnabled = value;
            this.gridLeft.GroupingEnabled = value;
            this.gridRight.GroupingEnabled = value;
            }
        }
   

        /// <summary>
        /// Exposes the inner grid, whose table is the one that the save helpers read.
        /// </summary>
        public AvROGrid RightGrid
        {
            get { return gridRight; }
        }
        /// <summary>
        /// Exposes the inner left grid, for example for setup that this control does not forward.
        /// </summary>
        public AvROGrid LeftGrid
        {
            get { return gridLeft; }
        }
	    #endregion

        #region Eventy
        /// <summary>
        /// Moves only while the matching button is enabled. SelectDataChange is raised even when
        /// nothing was selected and no row moved.
        /// </summary>
        private void gridRight_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.btnR2L.Enabled)
            {
                Right2Left();
                if (SelectDataChange != null)
                {
                    SelectDataChange();
                }
            }
		}	
		/// <summary>
		/// Mirror of the right-grid handler, gated by the "Přidej" button's Enabled flag.
		/// </summary>
		private void gridLeft_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.btnL2R.Enabled)
            {
                Left2Right();
                if (SelectDataChange != null)
                {
                    SelectDataChange();
                }
            }
		}
		/// <summary>
		/// A disabled button raises no Click, so no Enabled check is needed here.
		/// </summary>
		private void btnR2L_Click(object sender, System.EventArgs e)
		{
			Right2Left();
            if (SelectDataChange != null)
            {
                SelectDataChange();
            }		
		}
		/// <summary>
		/// Moves the selected left rows to the right, then tells any listener that the selection
		/// changed.
		/// </summary>
		private void btnL2R_Click(object sender, System.EventArgs e)
		{
			Left2Right();
            if (SelectDataChange != null)
            {
                SelectDataChange();
            }		
		}
        private void AvGrig2Grid_SizeChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Provede se automaticky v eventu OnClossing definovanem v podformu.
        /// V pripade ze se tato metoda pouziva na aavicim dialogu musi byt provedeno rucne.
        /// </summary>
        public void SaveOptionToXML()
        {
            // The left key gets the odliseniLeftGridu prefix and the right key uses the names in
            // reverse order, matching ReadOptionFromXML. Errors are reported to the user, not
            // thrown.
            try
            {
                this.gridLeft.SaveOptionToXML(odliseniLeftGridu + leftSQLName + rightSQLName);
                this.gridRight.SaveOptionToXML(rightSQLName + leftSQLName);
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Lets a caller force the next ReadOptionFromXML to reload settings by setting this to
        /// false.
        /// </summary>
        public bool UzSemNacetNastaveni
        {
            get { return uzSemNacetNastaveni; }
            set { uzSemNacetNastaveni = value; }
        }

        /// <summary>
        /// Applies the stored settings to both grids only on the first call after the flag was
        /// cleared. Later calls, including those from each After step, do nothing.
        /// </summary>
        public void ReadOptionFromXML()
        {
            if (!uzSemNacetNastaveni)
            {
                uzSemNacetNastaveni = true;
                this.gridLeft.ReadOptionFromXML(odliseniLeftGridu + leftSQLName + rightSQLName);
                this.gridRight.ReadOptionFromXML(rightSQLName + leftSQLName);
            }
        }

        /// <summary>
        /// Selects every right row and moves them all to the left by calling Right2Left directly,
        /// so SelectDataChange is not raised.
        /// </summary>
        public void OdstranVsechnyRight2Left()
        {
            this.RightGrid.SelectAll();
            this.Right2Left();

        }
    }
}
