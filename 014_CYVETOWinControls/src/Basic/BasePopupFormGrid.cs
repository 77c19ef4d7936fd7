namespace CYVETO.WinControls.Basic
{
	using System;
	using CYVETO.WinControls.Custom;
	using CYVETO.WinControls.Filter;
	using CYVETO.Sys;
	using System.Collections;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Data;

	/// <summary>
	/// Grid picker for a code list. Saves the user's layout under xid plus the list's GUID, keeps
	/// the user's sort order in the list, and passes the user filter to the list.
	/// </summary>
	public class BasePopupFormGrid : BasePopupForm
	{
		private AvROGrid grid;
		
		private string xid = "AvCiselnikPopup";
		
		private bool scf = false; //příznak uživatelské konfigurace sloupců
		private System.Collections.Hashtable additionalParms = null;
		private cDefiniceFiltru filterDef = new cDefiniceFiltru();

		public BasePopupFormGrid()
		{
			// chytnu si tady event zavření, abych mohl odhackovat události navázané v SestavForm
			this.FormClosed += new FormClosedEventHandler(BasePopupFormGrid_FormClosed);
		}

		/// <summary>
		/// The grid's handlers are removed when the form closes, so the grid does not keep sending
		/// events to a closed form.
		/// </summary>
		private void BasePopupFormGrid_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// odhackuju ve Form_Closed
			this.grid.Click -= new EventHandler(grid_Click);
			this.grid.MouseClick -= new MouseEventHandler(grid_MouseClick);

			this.grid.ShowCustomizationForm -= new EventHandler(grid_ShowCustomizationForm);
			this.grid.HideCustomizationForm -= new EventHandler(grid_HideCustomizationForm);
		}

		/// <summary>
		/// Focuses the first sorted column, or the display column when there is no sort. The sort
		/// text is assumed to be "column direction", so the part before the first space is the
		/// column name.
		/// </summary>
		private void setFocusSorted()
		{
			string s = grid.GetSort();
			if (s == null || s == "")
				//nastavení zaměření na pole popisu číselníku
				grid.FocusedColumnName = this.ObjektCiselnik.DisplayField; //je pole popisu číselníku
			else
				//zaměření sloupce je první na který je nataveno řazení
			{
				// IndexOf returns -1 when the sort text has no space, and Substring then throws.
				string focusedColumnName = s.Substring(0,s.IndexOf(" "));

				grid.FocusedColumnName = focusedColumnName.Trim();
			}
		}

		/// <summary>
		/// Widths are applied only when AutoWidth is off. Index 1 of the PopupColumns entry holds
		/// the width, and a width of 0 or less keeps the grid's own width.
		/// </summary>
		private void setColumsWidth()
		{
			int i = 0;
			int sirka = 0;
			string[] datacolumns = this.ObjektCiselnik.DataSetNames;
			if(!this.ObjektCiselnik.AutoWidth)
			{
					for(i=0;i<datacolumns.GetLength(0);i++)
					{
						sirka = Convert.ToInt32(this.ObjektCiselnik.PopupColumns.GetValues(datacolumns[i])[1]);
						if (sirka > 0)
							grid.SetColumnWidth(datacolumns[i],sirka);
					}
			}
			else
			{
			}
		}

		#region Events
		private void grid_MouseClick(object sender, MouseEventArgs e)
		{
			CYVETOGridHitInfo hi;

			hi = grid.LocateObject(new Point(e.X, e.Y));

			// A single click on a row already accepts it. EventHandled keeps the grid from
			// handling the same click again.
			if (hi.InRow)
			{
				grid_DoubleClick(null,null);

				grid.EventHandled = true;
			}
			else
			{
				//nastavení zaměření na aktuální sloupec
				grid.FocusedColumnName = hi.Column_FieldName;
			}
		}

		private void grid_ShowCustomizationForm(object sender, System.EventArgs e)
		{
			this.scf = true;
			this.noClose = true;
			this.btnCustCol.Enabled = false;
		}

		/// <summary>
		/// noClose is cleared only if ShowCustomizationForm set scf, so the close lock set by
		/// customColumns is not cleared twice.
		/// </summary>
		private void grid_HideCustomizationForm(object sender, System.EventArgs e)
		{
			if(this.scf)
				this.noClose = false;
			this.scf = false;
			// Restores TopMost, which customColumns turned off so the customization window could
			// appear above the picker.
			this.TopMost = true;
			this.btnCustCol.Enabled = true;
		}
		#endregion

		#region metody potřebné pro filtrování gridu
		/// <summary>
		/// Builds the filter definition from the grid's column mapping. Each mapped column is
		/// looked up in the data table by its public name to get its type, so every mapped name
		/// must exist there as a column.
		/// </summary>
		private void naplnDefiniciFiltru()
		{
			//naplnění definice filtru
			string[,] mapping = grid.GetColumnMapping();
			int i = 0;
			DataColumnCollection dtc = grid.GetDataTable().Columns;

			filterDef.ColumnNames = new string[mapping.GetLength(0)];
			filterDef.Names = new string[filterDef.ColumnNames.Length];
			filterDef.Types = new string[filterDef.ColumnNames.Length];
			filterDef.SQLColumnNames = new string[filterDef.ColumnNames.Length];

			filterDef.FilterColumnNames = new string[filterDef.ColumnNames.Length];

			//naplnění sloupců definice filtru
			//mapping<-public names odpovídající si pole z appl.názvama
			//datacolumn<-public=data
			for(i=0;i<mapping.GetLength(0);i++)
			{
				//je hodnota public name
				filterDef.ColumnNames[i] = mapping[i,0];
				//odpovíající atribut pro název sloupce zobrazený na grid
				filterDef.Names[i] = mapping[i,1];
				//odpovídající atribut pro typ sloupce
				filterDef.Types[i] = dtc[filterDef.ColumnNames[i]].DataType.ToString();
			}

			//nastavení upřesněnních definice filtru
			string[,] filterDefTypeColumns = null;
			//vyhledávání given names sloupce
			if(filterDefTypeColumns != null)
			{
				for(i=0;i<filterDefTypeColumns.GetLength(0);i++)
				{
					//vyhledám v nadefinovaných názvech sloupců filtru  names parametrů
					//v nadefinovaném gridu
					for(int j=0;j<filterDef.Types.Length;j++)
						if(filterDef.ColumnNames[j] == filterDefTypeColumns[i,0])
					{
						//sloupec filtru je grid sloupec
						//je sloupcem nadefinovaného gridu
						filterDef.Types[j] = filterDefTypeColumns[i,1];
					}
				}
			}

			//nastavení externích názvů sloupců pokud se nachází v db
			string[,] externColumnNames = null;
			if(externColumnNames != null)
			{
				for(i=0;i<externColumnNames.GetLength(0);i++)
				{
					//vyhledám v nadefinovaných názvech sloupců filtru  names parametrů
					//v nadefinovaném gridu
					for(int j=0;j<filterDef.Types.Length;j++)
						if(filterDef.ColumnNames[j] == externColumnNames[i,0])
							//sloupec filtru je grid sloupec
							//je sloupcem nadefinovaného gridu
						filterDef.SQLColumnNames[j] = externColumnNames[i,1];
				}
			}

			//nastavení názvů sloupců filtru
			string[,] columnsFilterPropertie = null;
			if(columnsFilterPropertie != null)
			{
				for(i=0;i<columnsFilterPropertie.GetLength(0);i++)
				{
						//vyhledám v nadefinovaných názvech sloupců filtru  names parametrů
						//v nadefinovaném gridu
					for(int j=0;j<filterDef.Types.Length;j++)
						if(filterDef.ColumnNames[j] == columnsFilterPropertie[i,0])
							//sloupec filtru je grid sloupec
						{
							//je sloupcem nadefinovaného gridu
							filterDef.FilterColumnNames[j] = columnsFilterPropertie[i,1];
						}
				}
			}

			//nastavení jména fitru
			filterDef.UID = this.Name;
			// ReadFromSQLServer is false, so the filter is built from the grid's own columns only.
			filterDef.Nazev = "Uživatelský filtr";//odpovídá uživatelovi název odpovídající definici gridu

			//nastaveni dodatecnych informaci
			if(this.additionalParms == null)
				filterDef.AdditionalParms = new Hashtable();
			else
				filterDef.AdditionalParms = this.additionalParms;

			filterDef.ReadFromSQLServer = false;
		}
		#endregion

		#region Metody formulare

		private void grid_Click(object sender, EventArgs e)
		{
		}

		private void grid_DoubleClick(object sender, EventArgs e)
		{
			if(grid.FocusedColumnName != "" || grid.FocusedColumnName != null)
				//zavření formuláře hodnotou dvojkliku myši
				this.zavriCiselnik(true);
		}

		/// <summary>
		/// A null key does nothing. A key that is not found leaves the current row unchanged.
		/// </summary>
		public override void SetKey(string key)
		{
			if(key != null)
			{
				int sel = this.grid.SelectRows(this.ObjektCiselnik.KeyField, key);
				if(sel > -1)
                    grid.ShowSelectedRow();
			}
		}

		public override void SestavForm()
		{
			AvTrace.WriteToTrace("OpenFormForCis - Begin", this, vratSessionId());
			
			this.grid = new AvROGrid();

			#region nastaveni pripojeni udalosti pro grid

			this.grid.Click += new EventHandler(grid_Click);
			this.grid.MouseClick += new MouseEventHandler(grid_MouseClick);
			
			this.grid.ShowCustomizationForm += new EventHandler(grid_ShowCustomizationForm);
			this.grid.HideCustomizationForm += new EventHandler(grid_HideCustomizationForm);

			#endregion

			// The grid gets a copy of the table, so sorting and column changes in the grid do not
			// touch the list's data. The list's sort and filter are applied to that copy.
			DataView dv = new DataView(this.ObjektCiselnik.CurrentDataView.Table.Copy());
			dv.Sort = this.ObjektCiselnik.CurrentDataView.Sort;
			dv.RowFilter = this.ObjektCiselnik.CurrentDataView.RowFilter;

			this.grid.SetDataTable(dv,true);

			try
			{
				// The options read from XML may override the default grouping, width and mapping
				// set above.
				this.grid.BeginUpdate();
				
				//implicitní nastaveni gridu
				this.grid.GroupingEnabled = false;
				this.grid.GroupPanelShow = false;
				this.grid.EnableColumnMenu = false;

				//nastaveni zobrazeni názvu sloupců
				string[] datacolumns = this.ObjektCiselnik.DataSetNames;
				this.grid.ColumnMapping(datacolumns,this.ObjektCiselnik.PublicNames);
				this.grid.GuidProPravo = null;
				this.grid.UpravSloupce();

				this.setColumsWidth();

				//cteni option
				this.grid.ReadOptionFromXML(xid + this.ObjektCiselnik.GuidProXML);

				// řazení z třídy se převede z textového formátu a aplikuje na grid
				if (!String.IsNullOrWhiteSpace(this.ObjektCiselnik.SortStr))
				{
					// SortStr is expected as "col ASC, col2 DESC". Every part must have a
					// direction word, because words[1] throws if it is missing. Any word other
					// than ASC gives a descending sort.
					string[] sSortFormat = this.ObjektCiselnik.SortStr.Split(Convert.ToChar(","));
					char[] delimiterChars = {Convert.ToChar(" ")};
				
					string[] sSortFieldsText = new string[sSortFormat.Length];
					ColumnSortOrder[] sSortOrder = new ColumnSortOrder[sSortFormat.Length];

					for (int i = 0; i < sSortFormat.Length; i++)
					{
						string[] words = sSortFormat[i].Trim().Split(delimiterChars);

						sSortFieldsText.SetValue(words[0], i);
						if (words[1].ToUpper() == "ASC")
							sSortOrder.SetValue(ColumnSortOrder.Ascending , i);
						else
							sSortOrder.SetValue(ColumnSortOrder.Descending , i);
					}

					if (sSortFieldsText.Length > 0 && sSortOrder.Length > 0)
						this.grid.SetSortOrder(sSortFieldsText, sSortOrder);
					// tím je grid seřazený podle preferencí žadatele
				}

				if (this.grid.GetSort() == null)
					this.grid.SetSortOrder(new string[] {this.ObjektCiselnik.DisplayField}, new ColumnSortOrder[] {ColumnSortOrder.Ascending});
				//nastává pokud nebylo nastaveno standardní řazení


				this.setFocusSorted();

				this.grid.Dock = DockStyle.Fill;
				grid.ZmenVelikostNaVnitrniSirku(this);
				this.hlavniPanel.Controls.Add(this.grid);
			}
			finally
			{
				this.grid.EndUpdate();
			}

			AvTrace.WriteToTrace("OpenFormForCis - End", this, vratSessionId());
		}

		/// <summary>
		/// Filter errors are shown to the user. Refreshing in the try block applies the new filter
		/// right away. noClose is cleared in finally so the picker can close again.
		/// </summary>
		protected override void filter()
		{
			frmFilterProGrid fq = null;
			try
			{
				fq = new frmFilterProGrid();
				fq.AnyObject = this.ObjektCiselnik;

				this.naplnDefiniciFiltru();
				//operace AND
				filterDef.LogicOperator = " and ";
				
				bool saveFilter = fq.VylovFilter(ref this.filterDef, null);
				if(saveFilter)
				{
					//předání nastaveného filtru ze vstupního formuláře do gridu
					if(filterDef.Vyraz != null && filterDef.Vyraz != "")
						this.ObjektCiselnik.SetPopupFilter(this,filterDef.Vyraz);
					else
						this.ObjektCiselnik.SetPopupFilter(this,"");
				}

				this.grid.Focus();//nastaveni focusu zpět na grid
				this.refreshData();//nastaveni platnosti filtru
				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				if(fq != null)
				{
					fq.OdstranSiObjekty();
					fq.Dispose();
					fq = null;
				}

				this.noClose = false;
			}
		}

		protected override void unfilter()
		{
			this.ObjektCiselnik.SetPopupFilter(this,"");
			this.SetKey(ObjektCiselnik.Key);
			this.grid.Focus();
			this.refreshData();
		}

		protected override void refreshData()
		{
			// The layout is saved before reloading and read back after, because SetDataTable
			// resets the grid's columns.
			int row=this.grid.CurrentRowNumber;

			this.grid.SaveOptionToXML(xid + this.ObjektCiselnik.GuidProXML);

			if(!this.ObjektCiselnik.OnRefreshButtonClick())
				this.ObjektCiselnik.RefreshDataSet();

			// ToTable takes only the rows that pass the list's current filter, so the grid shows
			// only filtered data.
			this.grid.SetDataTable(this.ObjektCiselnik.CurrentDataView.ToTable(),true); // nastavuju již filtrovaný DataSet
			this.setColumsWidth();
			this.grid.UpravSloupce();

			this.grid.ReadOptionFromXML(xid + this.ObjektCiselnik.GuidProXML);
			this.grid.CurrentRowNumber=row;
			this.SetKey(ObjektCiselnik.Key);
			this.grid.Focus();
			this.setFocusSorted();
		}

		/// <summary>
		/// The user's sort is kept in SortStr for the next opening, and the grid is set back to the
		/// default sort. Only the first selected row gives the key.
		/// </summary>
		protected override string predZavrenim(bool accept)
		{
			this.grid.SaveOptionToXML(xid + this.ObjektCiselnik.GuidProXML);

			//uložení uživatelského řazení a nastavení implicitního řazení v gridu
			this.grid.BeginUpdate();
			this.ObjektCiselnik.SortStr = this.grid.GetSort();
			this.grid.SetSortOrder(new string[] {this.ObjektCiselnik.DisplayField}, new ColumnSortOrder[] {ColumnSortOrder.Ascending});
			this.grid.EndUpdate();

			string key = null;
			if(accept && this.grid.GetSelectedRows()!=null)
				key = this.grid.GetSelectedRows().Rows[0][this.ObjektCiselnik.KeyField].ToString();

			return key;
		}

		protected override void customColumns()
		{
			// noClose stops the picker from closing while the column customization window has
			// focus. It is cleared in grid_HideCustomizationForm.
			this.noClose = true; //odchyceni uzavirani číselníku eventem Closing(v fci AvControlCis)
			this.TopMost = false;
			this.grid.ColumnsCustomization();
		}

		#endregion
	}
} // konec namespace
