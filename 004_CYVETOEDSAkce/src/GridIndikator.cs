/*
 * Manages a grid of indicator rows. NactiData loads the indicator table from the form data and
 * binds it with column metadata. PridatRadek, SmazatRadek, ValidateAll and NaplnReportTable then
 * add, delete, check and export rows of that bound table, which they reach through GetDataTable. A
 * handler registered in the constructor range-checks decimal values each time a cell changes.
 */
using System.Data;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.WinControls.Basic;
using CYVETO.EDS.Base.DDDW;
using System;

namespace CYVETO.EDS.Akce
{
	public class GridIndikator : GridPredek 
	{	
		private  DataTable tabulkaProGrid;
		private System.ComponentModel.IContainer components;


		public GridIndikator()
		{
			
			InitializeComponent();

			// Hooking the range check here means every cell edit, in any column, passes through
			// GridIndikator_ColumnValueChanged.
			this.ColumnValueChanged += new ColumnChangedEventHandler(GridIndikator_ColumnValueChanged);			
		}	

		private void GridIndikator_ColumnValueChanged(object sender, AvCellValueChangedEventArgs2 e)
		{
			// The as-cast yields null for DBNull and for non-decimal columns such as indikator or
			// zdroj, so only decimal cells are range-checked.
			decimal? val = e.RowInTable[e.FieldName] as decimal?;			

			if (val != null)
			{
				// The bounds allow ten integer digits and three decimals, matching
				// DefaultDecimalPlaces = 3. For example, 12345678901 exceeds upperLimit and
				// throws, while exactly -9999999999.999 passes because both comparisons are
				// strict.
				decimal upperLimit = 9999999999.999m;
				decimal lowerLimit = decimal.Negate(9999999999.999m);

				if (val < lowerLimit || val > upperLimit)
					throw new OnlyMessageBoxException("Číslo může mít maximálně 9 999 999 999.999 a minimálně -9 999 999 999.999");
			}
		}	

		//naplni tabulku reportu radky gridu
		public void NaplnReportTable(DataTable dtReport)
		{
			DataRow dr;
			// Builds one report row per grid row. dtReport must already contain every target
			// column, because the DataRow indexer throws for an unknown column name. Source cells
			// holding DBNull are skipped, so the report cell keeps its default.
			foreach(DataRow row in this.GetDataTable().Rows)
			{
				dr = dtReport.NewRow();
				if(System.DBNull.Value != row["poradoveCislo"])
					dr["poradoveCislo"] = row["poradoveCislo"];
				if(System.DBNull.Value != row["cislo"])
					dr["Cislo"] = row["cislo"];
				if(System.DBNull.Value != row["typIndikatoru"])
					dr["typIndikatoru"]=row["typIndikatoru"].ToString();
				if(System.DBNull.Value != row["zdroj"])
					dr["zdroj"]=row["zdroj"].ToString();
				if(System.DBNull.Value != row["jednotka"])
					dr["jednotka"]=row["jednotka"];
				if(System.DBNull.Value != row["vychoziHodnota"])
					dr["vychoziHodnota"]=row["vychoziHodnota"];
				if(System.DBNull.Value != row["cilovaHodnota"])
					dr["cilovaHodnota"] = row["cilovaHodnota"];
				if(System.DBNull.Value != row["datumCile"])
					dr["datumCile"]=row["datumCile"];
				if(System.DBNull.Value != row["indikator"])
					dr["indikator"] = row["indikator"];
				if(System.DBNull.Value != row["zavaznost"])
				{
					// Stored severity codes are translated to display labels, and any other code
					// is copied as is. For example, the "---" default that PridatRadek sets
					// appears unchanged in the report.
					if(row["zavaznost"].ToString() == "int")
						dr["zavaznost"] = "Interval";
					else if(row["zavaznost"].ToString() == "max")
						dr["zavaznost"] = "MAX";
					else if(row["zavaznost"].ToString() == "min")
						dr["zavaznost"] = "MIN";
					else if(row["zavaznost"].ToString() == "ne")
						dr["zavaznost"] = "Není";
					else if(row["zavaznost"].ToString() == "ori")
						dr["zavaznost"] = "Orientační";
					else if(row["zavaznost"].ToString() == "pre")
						dr["zavaznost"] = "Přesně";
					else
						dr["zavaznost"] = row["zavaznost"];
				}
				dtReport.Rows.Add(dr);
			}

		}

		public override void NactiData()
		{
			// The settings key combines the application identifier with the grid name, and
			// ReadOptionFromXML reads with the same key.
			IdForXML = CYVETOAplication.Instance.ApplicationIdentifier.ToString() + "GridIndikator";
			cIndikator cil = new cIndikator(Session.Current.ID);
			// Column metadata is registered before SetDataTable binds the table, and saved options
			// are read only after binding.
			createMapping();
			this.SetDataTable(dataFormu.VratTabulku(cil.SQLObjectName));
			this.ReadOptionFromXML(IdForXML);
		}

		public override void SmazatRadek()
		{
			if (AvMessageBox.Show("Opravdu chcete vybraný záznam zrušit ?",
				"Indikátory",
				System.Windows.Forms.MessageBoxButtons.YesNo,
				System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				// Deletion runs only when a row is selected, but the position resets to row 0
				// whenever the user confirms.
				if (this.CurrentDataRow != null)
					this.smazatRadek();
				this.CurrentRowNumber = 0;
			}
		}

		public override bool ValidateAll(ref System.Text.StringBuilder protokol)
		{
			// cislo counts rows from 1 in table order, so messages refer to a row's position, not
			// to its poradoveCislo.
			int cislo = 0;
			foreach(DataRow dr in this.GetDataTable().Rows)
			{
				cislo = cislo+1;
				// ToString turns DBNull into an empty string, so a missing name and a
				// whitespace-only name are both reported.
				if(dr["indikator"].ToString().Trim().Equals(string.Empty))
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadáno Název indikátoru.");
				if(DBNull.Value == dr["typIndikatoru"])
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadan Typ indikátoru");
				if(DBNull.Value == dr["jednotka"])
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadaná Měrná jednotka.");
				if(DBNull.Value == dr["zdroj"])
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadan Zdroj.");
				if(DBNull.Value == dr["vychoziHodnota"])
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadaná Výchozí hodnota.");
				if(DBNull.Value == dr["cilovaHodnota"])
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadaná Cílová hodnota.");
				if(DBNull.Value == dr["datumCile"])
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadano Datum cílové hodnoty.");
			}
			// Returns true only when protokol is empty after the loop, so text already placed in
			// the builder by earlier validators also makes this return false.
			return protokol.Length == 0;
		}

		public override void PridatRadek()
		{
			DataTable dt = this.GetDataTable();
			int poradovecislo = 0;
			// Finds the highest poradoveCislo, which requires every row to hold an integer there
			// because int.Parse throws on the empty string that DBNull yields. For example, codes
			// 1, 4 and 2 give 5, and an empty table gives 1.
			foreach(DataRow dr in dt.Rows)
			{
				int porcislo = int.Parse(dr["poradoveCislo"].ToString());
				if(porcislo>=poradovecislo)
					poradovecislo=porcislo;
			}
			poradovecislo = poradovecislo +1;
			DataRow r = dt.NewRow();
			r["ID"] = System.Guid.NewGuid().ToString();
			r["poradoveCislo"] = poradovecislo;
			// Zeros and the application identifier pre-fill four fields that ValidateAll requires.
			// indikator, jednotka and datumCile start empty and are reported until the user fills
			// them.
			r["vychoziHodnota"] = 0;
			r["typIndikatoru"] = CYVETOAplication.Instance.ApplicationIdentifier.ToString();
			r["zdroj"] = CYVETOAplication.Instance.ApplicationIdentifier.ToString();
			r["cilovaHodnota"] = 0;
			r["zavaznost"] = "---";
			dt.Rows.Add(r);
			// Moves the cursor to the indikator cell at grid index table count minus one (the
			// third row gives index 2) and focuses the grid so the user can type the name.
			this.CurrentCell = this.Rows[this.GetDataTable().Rows.Count-1].Cells["indikator"];
			this.Focus();
		}

		//metoda, vytvoreni datove tabulky
		void createTable()
		{
			tabulkaProGrid = null;
			tabulkaProGrid = new DataTable("Cil");
			tabulkaProGrid.Columns.Add("cislo", typeof(string));
			tabulkaProGrid.Columns.Add("poradoveCislo", typeof(int));
			tabulkaProGrid.Columns.Add("indikator", typeof(string));
			tabulkaProGrid.Columns.Add("typIndikatoru", typeof(string));
			tabulkaProGrid.Columns.Add("zdroj", typeof(string));
			tabulkaProGrid.Columns.Add("jednotka", typeof(string));
			tabulkaProGrid.Columns.Add("vychoziHodnota", typeof(decimal));
			tabulkaProGrid.Columns.Add("cilovaHodnota", typeof(decimal));
			tabulkaProGrid.Columns.Add("datumCile", typeof(System.DateTime));
			tabulkaProGrid.Columns.Add("zavaznost", typeof(string));
			tabulkaProGrid.Columns.Add("minHodnota", typeof(decimal));
			tabulkaProGrid.Columns.Add("maxHodnota", typeof(decimal));
			tabulkaProGrid.Columns.Add("ID");
		}

		//metoda, map
		protected void createMapping()
		{
			// nastavit šířky sloupců
			int widthMin = 20;
			int widthMax = 20;
			// Only these eight columns get metadata. The third argument is true for poradoveCislo,
			// typIndikatoru and zdroj, the columns PridatRadek fills itself. Every width is 20
			// except for indikator, which passes none.
			this.AddMetaDataInfo("poradoveCislo","Kód řádku",true,null,widthMin,widthMax);
			this.AddMetaDataInfo("indikator","Název indikátoru",false,null);
			this.AddMetaDataInfo("typIndikatoru","Typ indikátoru", true, null,widthMin,widthMax);
			this.AddMetaDataInfo("jednotka","Měrná jednotka", false, null,widthMin,widthMax);
			this.AddMetaDataInfo("zdroj", "Zdroj", true, null,widthMin,widthMax);
			this.AddMetaDataInfo("vychoziHodnota","Výchozí hodnota",false,null,widthMin,widthMax);
			this.AddMetaDataInfo("cilovaHodnota","Cílová hodnota",false,null,widthMin,widthMax);
			// The embedded line-break characters split the header text over two lines.
			this.AddMetaDataInfo("datumCile","Datum cílové\n\rhodnoty",false,null,widthMin,widthMax);
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on explicit disposal; the base grid then
			// releases its own resources.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the components container that Dispose releases and sets three default decimal
		/// places, the precision the range check allows.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.Color.Transparent;
			this.IsMultiSelect = false;
			this.Name = "GridIndikator";
			this.ResumeLayout(false);
			this.DefaultDecimalPlaces = 3;
		}
	}
}
