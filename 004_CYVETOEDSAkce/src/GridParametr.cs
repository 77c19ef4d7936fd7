/*
 * Manages parameter rows, each holding a value, a unit, a severity code and optional min and max
 * bounds. NactiData binds the table from the form data with column metadata and two read-only
 * conditions. PridatRadek, SmazatRadek, ValidateAll and NaplnReportTable then act on that bound
 * table. The change handler, the read-only conditions and the bound checks in ValidateAll all key
 * on the severity code "int": only interval rows keep min and max values and are checked against
 * them.
 */
using System.Data;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.EDS.Base.DDDW;
using System;

namespace CYVETO.EDS.Akce
{
	public class GridParametr : GridPredek 
	{	
		private  DataTable tabulkaProGrid;
		

		public GridParametr()
		{
			
			InitializeComponent();
			// Every cell change runs the handler, not only a change of severity, so min and max
			// are cleared again on any edit of a non-interval row.
			this.ColumnValueChanged+= new ColumnChangedEventHandler(GridParametr_ColumnValueChanged);
		}

		public override void NactiData()
		{
			// Same pattern as the indicator grid: the settings key is the application identifier
			// plus the grid name, the mapping is registered before binding, and saved options are
			// read last.
			IdForXML = CYVETOAplication.Instance.ApplicationIdentifier.ToString() + "GridParametr";
			cParametr cil = new cParametr(Session.Current.ID);
			createMapping();
			this.SetDataTable(dataFormu.VratTabulku(cil.SQLObjectName));
			this.ReadOptionFromXML(IdForXML);
		}

		public override void SmazatRadek()
		{
			if (AvMessageBox.Show("Opravdu chcete vybraný záznam zrušit ?",
				"Parametr",
				System.Windows.Forms.MessageBoxButtons.YesNo,
				System.Windows.Forms.MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.Yes)
			{
				this.smazatRadek();
				this.CurrentRowNumber = 0;
			}
		}

		public override bool ValidateAll(ref System.Text.StringBuilder protokol)
		{
			int cislo = 0;
			foreach(DataRow dr in this.GetDataTable().Rows)
			{
				cislo = cislo+1;
				// cislo is the 1-based position in table order. A DBNull name converts to an empty
				// string and is reported as missing.
				if(dr["parametr"].ToString().Trim().Equals(string.Empty))
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadán Název parametru.");
				if(dr["jednotka"].ToString().Trim().Equals(string.Empty))
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadaná Měrná jednotka.");
				if(dr["hodnota"].Equals(0))
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadaná Hodnota.");
				// An unset severity converts to an empty string and is reported here.
				if(dr["zavaznost"].ToString().Equals(string.Empty))
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadaná Závaznost.");
				if(dr["zavaznost"].ToString().Equals("int") && DBNull.Value == dr["minHodnota"])
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadaná Min.");
				if(dr["zavaznost"].Equals("int") && DBNull.Value == dr["maxHodnota"])
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadaná Max.");
				// The bound checks apply only to interval rows where both values are present. For
				// example, with zavaznost "int", minHodnota 10 and hodnota 5, the "less than Min"
				// message is added, while maxHodnota 8 passes the upper check.
				if(dr["zavaznost"].Equals("int") && DBNull.Value != dr["minHodnota"] && DBNull.Value != dr["Hodnota"] && Convert.ToDecimal(dr["hodnota"]) < Convert.ToDecimal(dr["minHodnota"]))
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" je zadaná Hodnota menší než zadané Min.");
				if(dr["zavaznost"].Equals("int") && DBNull.Value != dr["maxHodnota"] && DBNull.Value != dr["Hodnota"] && Convert.ToDecimal(dr["hodnota"]) > Convert.ToDecimal(dr["maxHodnota"]))
					protokol.Append("Na řádku ").Append(cislo).AppendLine(" je zadaná Hodnota větší než zadané Max.");
			}
			// Returns true only when protokol is still empty, including any text written by other
			// validators.
			return protokol.Length == 0;
		}

		public override void PridatRadek()
		{
			DataTable dt = this.GetDataTable();
			int poradovecislo = 0;
			foreach(DataRow dr in dt.Rows)
			{
				// Uses the same highest-plus-one numbering as the indicator grid. For example,
				// codes 2 and 7 give 8.
				int porcislo = int.Parse(dr["poradoveCislo"].ToString());
				if(porcislo>=poradovecislo)
					poradovecislo=porcislo;
			}
			poradovecislo = poradovecislo +1;
			DataRow r = dt.NewRow();
			r["ID"] = System.Guid.NewGuid().ToString();
			r["poradoveCislo"] = poradovecislo;
			r["hodnota"] = 0;
			// The default severity "min" is not an interval, so min and max start as DBNull, the
			// same state the change handler keeps for non-interval rows.
			r["zavaznost"] = "min";
			r["minHodnota"] = System.DBNull.Value;
			r["maxHodnota"] = System.DBNull.Value;
			dt.Rows.Add(r);
			// Places the cursor on the parametr cell of the new last row so the name can be typed
			// at once.
			this.CurrentCell = this.Rows[this.GetDataTable().Rows.Count-1].Cells["parametr"];
			this.Focus();
		}

		//pri jine zavaznosti nez interval vymaze hodnoty min a max
		void GridParametr_ColumnValueChanged(object sender, AvCellValueChangedEventArgs2 e)
		{
			// Object.Equals against "int" is false for DBNull and for every other code. For
			// example, switching a row from "int" to "max" blanks both bounds.
			if(!e.RowInTable["zavaznost"].Equals("int"))
			{
				e.RowInTable["maxHodnota"] = System.DBNull.Value;
				e.RowInTable["minHodnota"] = System.DBNull.Value;;
			}
		}

		//metoda, vytvoreni datove tabulky
		void createTable()
		{
			tabulkaProGrid = null;
			tabulkaProGrid = new DataTable("Parametr");
			tabulkaProGrid.Columns.Add("poradoveCislo", typeof(int));
			tabulkaProGrid.Columns.Add("parametr", typeof(string));
			tabulkaProGrid.Columns.Add("jednotka", typeof(string));
			tabulkaProGrid.Columns.Add("hodnota", typeof(decimal));
			tabulkaProGrid.Columns.Add("zavaznost", typeof(string));
			tabulkaProGrid.Columns.Add("minHodnota", typeof(decimal));
			tabulkaProGrid.Columns.Add("maxHodnota", typeof(decimal));
			tabulkaProGrid.Columns.Add("ID");
		}

		//metoda, map
		protected void createMapping()
		{
			// nastavit šířky sloupců
			this.AddMetaDataInfo("poradoveCislo","Kód řádku", true, null,50,50);
			this.AddMetaDataInfo("parametr","Název parametru",false,null,300,300);
			this.AddMetaDataInfo("jednotka","Měrná jednotka", false, null,150,150);
			this.AddMetaDataInfo("hodnota","Hodnota",false,null,50,200);
			// Only zavaznost receives a type as the fourth argument, DDZavaznostParametryGrid; the
			// other columns pass null.
			this.AddMetaDataInfo("zavaznost","Závaznost",false, typeof(DDZavaznostParametryGrid),200,200);
			this.AddMetaDataInfo("minHodnota","Min",false,null,50,200);
			this.AddMetaDataInfo("maxHodnota","Max",false,null,50,200);
			
			// Both conditions compare zavaznost with "int" using SameAsString. They target
			// maxHodnota and minHodnota respectively, tying the read-only state of those two
			// columns to whether the row is an interval.
			this.ColumnsConditions = new ReadOnlyConditions[2];

			this.ColumnsConditions[0] = new ReadOnlyConditions(ColumnsConditionsEnum.SameAsString, "int", null, "zavaznost", "maxHodnota");
			this.ColumnsConditions[1] = new ReadOnlyConditions(ColumnsConditionsEnum.SameAsString, "int", null, "zavaznost", "minHodnota");


		}



		//naplni tabulku reportu radky gridu
		public void NaplnReportTable(DataTable dtReport)
		{
			DataRow dr;
			// Severity codes are translated as in the indicator grid. hodnota is written as text
			// via ToString, and min and max are copied only when present, so non-interval rows
			// leave them empty.
			foreach(DataRow row in this.GetDataTable().Rows)
			{
				dr = dtReport.NewRow();
				if(DBNull.Value != row["poradoveCislo"])
					dr["poradoveCislo"] = row["poradoveCislo"];
				if(DBNull.Value != row["parametr"])
					dr["parametr"] = row["parametr"];
				if(DBNull.Value != row["jednotka"])
					dr["jednotka"]=row["jednotka"];
				if(DBNull.Value != row["hodnota"])
					dr["hodnota"]=row["hodnota"].ToString();
				if(DBNull.Value != row["zavaznost"])
				{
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
				if(DBNull.Value != row["minHodnota"])
					dr["minHodnota"] = row["minHodnota"];
				if(DBNull.Value != row["maxHodnota"])
					dr["maxHodnota"] = row["maxHodnota"];
				dtReport.Rows.Add(dr);
			}

		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.Color.Transparent;
			this.DefaultDecimalPlaces = 3;
			this.IsMultiSelect = false;
			this.Name = "GridParametr";
			this.ResumeLayout(false);
		}
	}
}
