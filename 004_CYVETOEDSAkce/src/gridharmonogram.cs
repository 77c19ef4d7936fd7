/*
 * A grid of schedule rows, each holding a code from the CiselnikKodyHarmonogram codebook, start
 * and end dates with a binding level for each, an order number (poradoveCislo), an edit flag
 * (editKod_ra) and a system flag (systemovy). NactiData sets the column metadata and read-only
 * rules through createMapping, then binds the form's table. Whenever a row's code changes, the
 * ColumnValueChanged handler checks it against the codebook's opakovatelny flag and renumbers the
 * row. Validation, report filling and row add and delete all work on the table returned by
 * GetDataTable.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;
using CYVETO.WinControls.Custom;
using System.Collections.Generic;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
	public partial class GridHarmonogram : GridPredek
	{
     
		#region Private Members

		private DataTable tabulkaProGrid;

		/// <summary>
		/// Shared by NaplnReportTable and the code-change handler; each reloads it with
		/// NactiRucneData before looking up codes by id.
		/// </summary>
		CYVETO.EDS.Ciselniky.CiselnikKodyHarmonogram kodyHarmnogram = new CYVETO.EDS.Ciselniky.CiselnikKodyHarmonogram();

		#endregion
		#region Public Methods

		public GridHarmonogram()
		{
			InitializeComponent();
			this.PracovatSKopiiTabulky = false;
			// Keeps the code, duplicate and order-number rules in step with every edit of the code
			// column.
			ColumnValueChanged += new ColumnChangedEventHandler(GridHarmonogram_ColumnValueChanged);
		}
       
        
		/// <summary>
		/// Rows whose systemovy value prints as "True" are refused outright. Other rows need a Yes
		/// answer, and even then a row with editKod_ra "N" is kept. After Yes, the current row is
		/// reset to 0 in every case.
		/// </summary>
		public override void SmazatRadek()
		{

			if (this.CurrentDataRow != null && this.CurrentDataRow["systemovy"].ToString().CompareTo("True") == 0)
			{
				AvMessageBox.Show("Systémový řádek nelze zrušit", "Harmonogram", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				if (AvMessageBox.Show("Opravdu chcete vybraný záznam zrušit ?", "Harmonogram", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if (this.CurrentDataRow != null && this.CurrentDataRow["editKod_ra"].ToString() != "N")
					{
						smazatRadek();
					}

					this.CurrentRowNumber = 0;
				}

			}
		}
		//Smaže automaticky přidané řádky v typech projektů opakovatelných
		public void SmazatSystemoveRadky()
		{
			 // Walks backwards so that removing row i does not shift the rows not yet visited.
			 // Only a boolean true counts, so false or DBNull rows stay. Rows.Remove drops each
			 // row outright, leaving no Deleted state behind.
			 int pocetRadku = this.GetDataTable().Rows.Count;
			 for(int i= pocetRadku - 1; i >= 0; i-- )
			{
				if (this.GetDataTable().Rows[i]["systemovy"].Equals(true))
				{
					this.GetDataTable().Rows.Remove(this.GetDataTable().Rows[i]);
				}
			}
		}
		/// <summary>
		/// Sets IdForXML before ReadOptionFromXML, which reads the stored layout under that key.
		/// The metadata is registered, and the form table named SQLObjectName + "Grid" is bound,
		/// before that read.
		/// </summary>
		public override void NactiData()
		{
            this.IdForXML = Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString() + "GridHarmonogram";
			cHarmonogram HarmonogramBO = new cHarmonogram(CYVETO.CYVETOFramework.Session.Current.ID);
			createMapping();
			this.SetDataTable(this.dataFormu.VratTabulku(HarmonogramBO.SQLObjectName + "Grid"));
			this.ReadOptionFromXML(IdForXML);
			
		}

		/// <summary>
		/// Adds one report row for each grid row. The code and description come from the codebook,
		/// and are filled together with the order number only when the code is set and found there.
		/// Binding codes become readable labels: for example "max" becomes "MAX", and any unknown
		/// code is copied unchanged.
		/// </summary>
		public void NaplnReportTable(System.Data.DataTable dtReport)
		{
			kodyHarmnogram.NactiRucneData();
			// The filter is cleared and the view sorted by id, because FindRows searches on the
			// sort key and has to see every code.
			kodyHarmnogram.CurrentDataView.RowFilter = "";
            DataRow novyRadek;
            DataRowView[] vybraneRadky;
			DataView zdrojNazev = kodyHarmnogram.DataProCiselnik;
			zdrojNazev.Sort = "id";
			foreach (DataRow radek in this.GetDataTable().Rows)
			{
				novyRadek = dtReport.NewRow();
                if (! string.IsNullOrEmpty(radek["eKodyHarmonogram_id"].ToString()))
                {
                    vybraneRadky = zdrojNazev.FindRows(radek["eKodyHarmonogram_id"].ToString());
                    if (vybraneRadky.Length > 0)
                    {
                        novyRadek["kodRadku"] = vybraneRadky[0]["kodRadku"];
                        novyRadek["popisRadku"] = vybraneRadky[0]["popisRadku"];
                        novyRadek["poradoveCislo"] = radek["poradoveCislo"];
                    }
                }
				// A DBNull date leaves the report column at its default value.
				if (DBNull.Value != radek["datumUkonceni"])
				{
					novyRadek["datumUkonceni"] = radek["datumUkonceni"];
				}
				if (DBNull.Value != radek["datumZahajeni"])
				{
					novyRadek["datumZahajeni"] = radek["datumZahajeni"];
				}
				if (DBNull.Value != radek["zavaznostDatumZahajeni"])
				{
					if(radek["zavaznostDatumZahajeni"].ToString() == "int")
						novyRadek["zavaznostDatumZahajeni"] = "Interval";
					else if(radek["zavaznostDatumZahajeni"].ToString() == "max")
						novyRadek["zavaznostDatumZahajeni"] = "MAX";
					else if (radek["zavaznostDatumZahajeni"].ToString() == "min")
						novyRadek["zavaznostDatumZahajeni"] = "MIN";
					else if (radek["zavaznostDatumZahajeni"].ToString() == "ne")
						novyRadek["zavaznostDatumZahajeni"] = "Není";
					else if (radek["zavaznostDatumZahajeni"].ToString() == "ori")
						novyRadek["zavaznostDatumZahajeni"] = "Orientační";
					else if (radek["zavaznostDatumZahajeni"].ToString() == "pre")
						novyRadek["zavaznostDatumZahajeni"] = "Přesně";
					else
						novyRadek["zavaznostDatumZahajeni"] = radek["zavaznostDatumZahajeni"];
				}
				if (DBNull.Value != radek["zavaznostDatumUkonceni"])
				{
					if(radek["zavaznostDatumUkonceni"].ToString() == "int")
						novyRadek["zavaznostDatumUkonceni"] = "Interval";
					else if(radek["zavaznostDatumUkonceni"].ToString() == "max")
						novyRadek["zavaznostDatumUkonceni"] = "MAX";
					else if (radek["zavaznostDatumUkonceni"].ToString() == "min")
						novyRadek["zavaznostDatumUkonceni"] = "MIN";
					else if (radek["zavaznostDatumUkonceni"].ToString() == "ne")
						novyRadek["zavaznostDatumUkonceni"] = "Není";
					else if (radek["zavaznostDatumUkonceni"].ToString() == "ori")
						novyRadek["zavaznostDatumUkonceni"] = "Orientační";
					else if (radek["zavaznostDatumUkonceni"].ToString() == "pre")
						novyRadek["zavaznostDatumUkonceni"] = "Přesně";
					else
						novyRadek["zavaznostDatumUkonceni"] = radek["zavaznostDatumUkonceni"];
				}
				dtReport.Rows.Add(novyRadek);

			}

		}

		/// <summary>
		/// pocet is the row's 1-based position used in the messages. The result is true only if
		/// protokol is empty afterwards, so any text a caller put in it beforehand also makes this
		/// return false.
		/// </summary>
		public override bool ValidateAll(ref StringBuilder protokol)
		{
			int pocet = 0;
			foreach (DataRow radek in this.GetDataTable().Rows)
			{
				pocet++;
				if (string.IsNullOrEmpty(radek["eKodyHarmonogram_id"].ToString()))
				{
					protokol.Append("Na řádku ").Append(pocet).AppendLine(" není zadán Kód řádku.");
				}
				if (DBNull.Value == radek["datumUkonceni"])
				{
					protokol.Append("Na řádku ").Append(pocet).AppendLine(" není zadán Termín ukončení.");
				}
				if (DBNull.Value == radek["datumZahajeni"])
				{
					protokol.Append("Na řádku ").Append(pocet).AppendLine(" není zadán Termín zahájení.");
				}
				// Both dates are checked for DBNull first, so Convert.ToDateTime only gets real
				// values; a start later than the end adds a message.
				if (DBNull.Value != radek["datumZahajeni"] && DBNull.Value != radek["datumUkonceni"] && Convert.ToDateTime(radek["datumZahajeni"]) > Convert.ToDateTime(radek["datumUkonceni"]))
				{
					protokol.Append("Na řádku ").Append(pocet).AppendLine(" je zadán Termín ukončení menší než Termín zahájení.");
				}
			}
			return protokol.Length == 0;	// vrací jesltiže je protokol prázdný
		}

		/// <summary>
		/// The new number is the highest existing poradoveCislo plus one, for example 1, 3, 2 → 4,
		/// and 1 for an empty table. Each row needs a numeric poradoveCislo, because int.Parse
		/// throws on an empty value.
		/// </summary>
		public override void PridatRadek()
		{
			DataTable dt = this.GetDataTable();
			int poradoveCislo = 0;
			int cislo;
			foreach (DataRow radek in dt.Rows)
			{
				cislo = int.Parse(radek["poradoveCislo"].ToString());
				if (cislo >= poradoveCislo)
				{
					poradoveCislo = cislo;
				}
			}
			poradoveCislo ++;
			DataRow NewRow = dt.NewRow();
			NewRow["ID"] = Guid.NewGuid().ToString(); //ukládá se na server pole s guidem č.1
			NewRow["poradoveCislo"] = poradoveCislo;
			// "A" keeps the row editable; the read-only conditions react to "N" in this column.
			NewRow["editKod_ra"] = "A";
			NewRow["zavaznostDatumZahajeni"] = "min";
			NewRow["zavaznostDatumUkonceni"] = "max";
			NewRow["lastVersion"] = "1";
			dt.Rows.Add(NewRow);
			this.Focus();
			// Selects the new row by its unique new number.
			this.SelectRows("poradoveCislo", poradoveCislo.ToString());

		}

		#endregion

		#region Private methods
		private void createTable()
		{
			tabulkaProGrid = null;
			tabulkaProGrid = new DataTable("Harmonogram");
			tabulkaProGrid.Columns.Add("eKodyHarmonogram_id");
			tabulkaProGrid.Columns.Add("editKod_ra");
			tabulkaProGrid.Columns.Add("poradoveCislo", typeof(int));
			tabulkaProGrid.Columns.Add("datumZahajeni", typeof(DateTime));
			tabulkaProGrid.Columns.Add("datumUkonceni", typeof(DateTime));
			tabulkaProGrid.Columns.Add("zavaznostDatumZahajeni", typeof(string));
			tabulkaProGrid.Columns.Add("zavaznostDatumUkonceni", typeof(string));
			tabulkaProGrid.Columns.Add("lastVersion", typeof (string));
			tabulkaProGrid.Columns.Add("ID");
		} 

		/// <summary>
		/// Registers the code column with the codebook as its source, the two date columns and the
		/// two binding columns. It then attaches the helper column to the code column and installs
		/// the read-only rules.
		/// </summary>
		protected  void createMapping()
		{
			// zdroj je dospecifikovanej u Kódu řádku
			this.AddMetaDataInfo("eKodyHarmonogram_id", "Kód řádku", false, typeof(CiselnikKodyHarmonogram), null);

			// Datum zahájení
			this.AddMetaDataInfo("datumZahajeni", "Termín zahájení", false, typeof(IsTextBoxDatum), 80,80);

			// Závaznost zahájení
			this.AddMetaDataInfo("zavaznostDatumZahajeni", "Závaznost zahájení", false, typeof (CYVETO.EDS.Base.DDDW.DDZavaznostHarmonogramGrid),50,50);

			// Datum ukončení
			this.AddMetaDataInfo("datumUkonceni", "Termín ukončení", false, typeof(IsTextBoxDatum),80,80);

			// Závaznost ukončení
			this.AddMetaDataInfo("zavaznostDatumUkonceni", "Závaznost ukončení", false, typeof(CYVETO.EDS.Base.DDDW.DDZavaznostHarmonogramGrid), 50, 50);

			GridView.AssignHelperColumnTo("eKodyHarmonogram_id");	// PŘidání hide sloupce
			setReadOnlyColumns();

		}

		private void setReadOnlyColumns()
		{
			string[] columns = {	"eKodyHarmonogram_id"
									,"datumZahajeni"
									,"zavaznostDatumZahajeni"
									,"datumUkonceni"
									,"zavaznostDatumUkonceni"
			};	
			List<ReadOnlyConditions> conditionsList = new List<ReadOnlyConditions>();
			foreach (string columnName in columns)
			{
				// One condition for each listed column, tied to the value "N" of editKod_ra, so
				// rows with that flag keep these columns locked in the database.
				conditionsList.Add(new ReadOnlyConditions(ColumnsConditionsEnum.SetDbReadOnly, "N", null, "editKod_ra", columnName));
			} 
			

			this.ColumnsConditions = conditionsList.ToArray();
		}
		#endregion

		/// <summary>
		/// Handles only the code column. With a code set, its codebook row must exist, because [0]
		/// is read without a check. If another row already uses a non-repeatable code, the code is
		/// cleared and a warning shown. poradoveCislo becomes the count of other rows with the same
		/// code plus one, so two earlier rows give 3. A cleared code gives 1.
		/// </summary>
		private void GridHarmonogram_ColumnValueChanged(Object sender, AvCellValueChangedEventArgs2 e)
		{
			if (e.FieldName == "eKodyHarmonogram_id")
			{
				bool opakovatelneID = false;
				DataRowView[] vybranyRadek;
				if (e.Value != Convert.DBNull)
				{

					kodyHarmnogram.NactiRucneData();
					DataView Zdroj = kodyHarmnogram.DataProCiselnik;
					Zdroj.Sort = "id";
					vybranyRadek = Zdroj.FindRows(e.Value);

					if (object.Equals(vybranyRadek[0]["opakovatelny"], true))
					{
						opakovatelneID = true;
					}
					
					DataView OvereniDuplicityRadku = new DataView(this.GetDataTable());
					OvereniDuplicityRadku.Sort = "eKodyHarmonogram_id";
					vybranyRadek = OvereniDuplicityRadku.FindRows(e.Value);
					// měněný řádek už nese nový kód v tabulce: počítají se jen ostatní řádky
					vybranyRadek = Array.FindAll(vybranyRadek, r => r.Row != e.RowInTable);

					if (vybranyRadek.Length > 0 && !opakovatelneID)
					{
						
						e.RowInTable["eKodyHarmonogram_id"] = Convert.DBNull;
						AvMessageBox.Show("Zadaný kód harmonogramu není opakovatelný a již je uveden", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					this.CurrentDataRow["poradoveCislo"] = vybranyRadek.Length + 1;
					return;
				}
				this.CurrentDataRow["poradoveCislo"] = 1;
			}

		}
        public override void zmenitID(DBGuid EProjekt_id)
        {
            // editovaná buňka se uloží do svého řádku dřív, než se řádky změní a systémové odeberou (Mono by hodnotu
            // editoru zapsalo do buňky, na kterou se po odebrání řádku přesune)
            this.CurrentCell = null;
            // Once the base has changed the ID, the system rows are removed.
            base.zmenitID(EProjekt_id);
        	SmazatSystemoveRadky();
        }
	}
}
