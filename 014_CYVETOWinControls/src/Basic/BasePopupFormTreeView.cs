/*
 * Shows a codebook's rows as a tree in a popup instead of a grid. SestavForm places an
 * AvTreeViewSCudly in hlavniPanel, configures it from ObjektCiselnik.treeviewParams and calls
 * sestavStrom. sestavStrom copies the source rows into a new table, adds missing ancestors of
 * filtered rows, binds the tree and reselects the current key. Selecting a node closes the popup
 * as accepted, unless code made the selection (tvRowChangeVolanoInterne) or the row's
 * select-allowed column is false.
 */
namespace CYVETO.WinControls.Basic
{
	using System;
	using CYVETO.WinControls.Agendy;
	using CYVETO.WinControls.Custom;
	using CYVETO.WinControls.Filter;
	using System.Windows.Forms;
	using System.Data;
	using System.Resources;

	public class BasePopupFormTreeView : BasePopupForm
	{
		/// <summary>
		/// Umožňuje načítat strom z BD.
		/// </summary>
		private AvTreeViewSCudly avTreeViewSCudly;
		/// <summary>
		/// Hlídá, zda mám ukončovat číselník. Pokud nastavuji pozici stromu,
		/// pak nechci číselník ukončovat.
		/// </summary>
		private bool tvRowChangeVolanoInterne = false;

		public BasePopupFormTreeView()
		{
			// The filter, unfilter and column customization buttons are hidden; this popup works
			// on the tree only.
			this.btnFilter.Visible = false;
			this.btnUnFilter.Visible = false;
			this.btnCustCol.Visible = false;
		}

		public override void SetKey(string key)
		{
			try
			{
				// Set before selecting so that an AfterSelect raised by SelectRow does not close
				// the popup; the finally block clears it even if SelectRow throws.
				tvRowChangeVolanoInterne = true;
				this.avTreeViewSCudly.SelectRow(key);
			}
			finally
			{
				tvRowChangeVolanoInterne = false;
			}
		}

		public override void SestavForm()
		{
			this.avTreeViewSCudly = new CYVETO.WinControls.Agendy.AvTreeViewSCudly();
			this.avTreeViewSCudly.Dock = System.Windows.Forms.DockStyle.Fill;
			this.avTreeViewSCudly.Name = "avTreeViewSCudly";
			this.avTreeViewSCudly.TabIndex = 0;

			this.hlavniPanel.Controls.Add(this.avTreeViewSCudly);

			this.avTreeViewSCudly.IDParentIdentifier = this.ObjektCiselnik.treeviewParams.Column_parent_id;
			this.avTreeViewSCudly.IDText = this.ObjektCiselnik.treeviewParams.Column_text;
			
			// obrázky stromu se nastavují z parametrů číselníku
			this.avTreeViewSCudly.Picture = null;
			// The first picture becomes Picture and each further one is added with AddImage, so
			// image order follows the Pictures array.
			if (this.ObjektCiselnik.treeviewParams.Pictures != null && this.ObjektCiselnik.treeviewParams.Pictures.Length > 0) 
			{
				string avPicture;
				foreach (string cPicture in this.ObjektCiselnik.treeviewParams.Pictures)
				{
					avPicture = cPicture;

					if (this.avTreeViewSCudly.Picture == null)
						this.avTreeViewSCudly.Picture = avPicture;
					else
						this.avTreeViewSCudly.AddImage(avPicture);
				}
			}

			this.avTreeViewSCudly.ImageIndexField = this.ObjektCiselnik.treeviewParams.Column_imageIndexField;
			this.avTreeViewSCudly.SelectedImageIndexField = this.ObjektCiselnik.treeviewParams.Column_selectedImageIndexField;

			// event pro odchytávání změny záznamu v TreeViu
			this.avTreeViewSCudly.TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);

			this.sestavStrom(false);
		}

		private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.muzuZavritCiselnik();
		}

		private void muzuZavritCiselnik()
		{
			// Selections made by SetKey or ShowMe are ignored. When the select-allowed column is
			// named and present in the row's table, its value decides; otherwise any node closes
			// the popup.
			if (! this.tvRowChangeVolanoInterne)
			{
				bool bMuzuZavritCiselnik = true;

				if (!String.IsNullOrEmpty(this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed))
					if (this.avTreeViewSCudly.CurrentDataRow.Table.Columns.Contains(this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed))
						bMuzuZavritCiselnik = Convert.ToBoolean(this.avTreeViewSCudly.CurrentDataRow[this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed].ToString());

				if (bMuzuZavritCiselnik)
					this.zavriCiselnik(true);
			}
		}

		protected override void refreshData()
		{
			this.sestavStrom(true);
		}

		private void sestavStrom(bool refreshData)
		{
			string cKey = this.ObjektCiselnik.Key;

			if (refreshData)
			{
				// On refresh, the selected node's id is read before the data set reloads, so the
				// same node is reselected afterwards; RefreshDataSet runs only when
				// OnRefreshButtonClick returns false.
				cKey = this.getKey(); 

				if (!this.ObjektCiselnik.OnRefreshButtonClick())
					this.ObjektCiselnik.RefreshDataSet();
			}

			// With row filtering, the select-allowed column, defaulting to isSelectAllowed, is
			// added to the source table as bool if missing, so that imported ancestors can be
			// flagged.
			if (this.ObjektCiselnik.treeviewParams.UseRowFilter)
			{
				if (String.IsNullOrEmpty(this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed))
					this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed = "isSelectAllowed";

				if (! this.ObjektCiselnik.CurrentDataView.Table.Columns.Contains(this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed))
					this.ObjektCiselnik.CurrentDataView.Table.Columns.Add(this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed, typeof(bool));
			}

			// vezmu si DataView a zkopíruju data do DataTable
			DataTable tblNew = this.ObjektCiselnik.CurrentDataView.Table.Clone();

			DataView dvOld = new DataView(this.ObjektCiselnik.CurrentDataView.Table); // nechci modifikovat aktuální DataView, proto vytvořím nový!
			// Without UseRowFilter the copy takes every row of the source table and ignores the
			// current view's filter.
			if (this.ObjektCiselnik.treeviewParams.UseRowFilter)
				dvOld.RowFilter = this.ObjektCiselnik.CurrentDataView.RowFilter;
			else
				dvOld.RowFilter = null;

			foreach (DataRowView dr in dvOld)
			{
				// An empty flag in a bool column is written as true into the source row before
				// import, so unflagged rows stay selectable.
				if (! String.IsNullOrEmpty(this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed) && tblNew.Columns.Contains(this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed))
					if (dr.Row[this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed] == System.DBNull.Value)
						if (tblNew.Columns[this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed].DataType == typeof(Boolean))
							dr.Row[this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed] = true; // pokud není vyplněn příznak, že to jde vybrat, pak to lze označit

				tblNew.ImportRow(dr.Row);
			}
			// Rows whose parent is missing from the filtered copy would drop out of the tree, so
			// their ancestors are pulled from the unfiltered source, searched by id through dvOld.
			if (this.ObjektCiselnik.treeviewParams.UseRowFilter && tblNew.Rows.Count > 0)
			{
				dvOld.RowFilter = null;
				dvOld.Sort = this.ObjektCiselnik.treeviewParams.Column_id;

				DataView dvCopy = new DataView(tblNew);
				
				DataView dvNew = new DataView(tblNew);
				dvNew.Sort = this.ObjektCiselnik.treeviewParams.Column_id;

				DataRowView[] drvStará = null;
				
				bool neplatnýSloupec1x = false; // preventivní opatření před zahrcením chybovými hlášeními
				bool bDalšíPrůchod = true;

				// Passes repeat while any parent was imported, since that parent may itself lack
				// its own. If only C passes the filter and C's parent B has parent A, then B and A
				// are added, both flagged false. A parent id absent from the source adds nothing.
				while (bDalšíPrůchod)
				{
					bDalšíPrůchod = false;

					foreach (DataRowView dr in dvCopy)
						if (dr[this.ObjektCiselnik.treeviewParams.Column_parent_id] != System.DBNull.Value)
							if (dvNew.Find(dr[this.ObjektCiselnik.treeviewParams.Column_parent_id]) == -1) // pokud rodič neexistuje v novém výběrovém DataSetu
						{
							drvStará = dvOld.FindRows(dr[this.ObjektCiselnik.treeviewParams.Column_parent_id]);

							if (drvStará != null && drvStará.Length > 0)
							{
								tblNew.ImportRow(drvStará[0].Row); // import načteného nového řádku

								// The added parent is marked as not selectable in the imported copy,
								// so the source row keeps its own flag.
								if (tblNew.Columns[this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed].DataType == typeof(Boolean))
									tblNew.Rows[tblNew.Rows.Count - 1][this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed] = false;
								else
								{
									if (! neplatnýSloupec1x)
									{
										// Shown once per build when the flag column is not bool,
										// because the ancestor flag cannot be set then.
										AvMessageBox.Show("Sloupec " + this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed + " [" + tblNew.Columns[this.ObjektCiselnik.treeviewParams.Column_isSelectAllowed].DataType.Name + "] musí být typu bool.");
										neplatnýSloupec1x = true;
									}
								}

								bDalšíPrůchod = true;
							}
						}
				}
			}

			this.avTreeViewSCudly.TreeView.SetDataTable(tblNew, this.ObjektCiselnik.treeviewParams.Column_id, this.ObjektCiselnik.treeviewParams.Column_parent_id, this.ObjektCiselnik.treeviewParams.Column_text);
			this.avTreeViewSCudly.TreeView.RequeryFromDataSet();

			// ExpandAllAfterRead expands every node; otherwise only the first root's subtree
			// expands. The node count check keeps Nodes[0] from being read on an empty tree.
			if (this.ObjektCiselnik.treeviewParams.ExpandAllAfterRead || this.ObjektCiselnik.treeviewParams.ExpandSelectedAfterRead)
				if (this.avTreeViewSCudly.TreeView.GetNodeCount(false) > 0)
				{
					if (this.ObjektCiselnik.treeviewParams.ExpandAllAfterRead)
						this.avTreeViewSCudly.TreeView.ExpandAll();
					else
						this.avTreeViewSCudly.TreeView.Nodes[0].ExpandAll();
				}

			this.SetKey(cKey);
		}

		protected override string predZavrenim(bool accept)
		{
			if (accept)
				return this.getKey();
			else
				return null;
		}

		private string getKey()
		{
			string key = null;

			// Null when no node is selected; predZavrenim returns this on accept.
			if (this.avTreeViewSCudly.TreeView.SelectedNode != null)
				key = this.avTreeViewSCudly.TreeView.CurrentDataRow[this.ObjektCiselnik.treeviewParams.Column_id].ToString();

			return key;
		}

		public override void ShowMe()
		{
			try
			{
				// The flag covers base.ShowMe and the clearing of the selection, so the popup
				// opens with no node selected and does not close itself.
				tvRowChangeVolanoInterne = true;

				base.ShowMe();
				this.avTreeViewSCudly.SelectRow(null);
				this.avTreeViewSCudly.TreeView.SelectedNode = null;
			}
			finally
			{
				tvRowChangeVolanoInterne = false;
			}
		}
	}
} // konec namespace
