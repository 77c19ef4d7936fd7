/*
 * Lookup of branches that also reloads as a dependent list of a contract control. AfterLoad zeroes
 * kodCiselniku on repeated ids, caches the table and applies VratRowFilter; a key change here
 * calls PrenactiSe on each control in CiselnikyKPrenacteni. When a contract control calls
 * PrenactiSe, it copies the loaded table, re-marks it with NastavKod1 and OdfiltrujDuplicity, and
 * filters it to that contract's rows and successor branches. These methods share the zakazka_id,
 * rowFilter, predchudci and nastupci fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikPobocka : CYVETO.WinControls.Custom.AvCiselnik, 
                                     IZavisleCiselniky, AvICiselnik
	{
		public CiselnikPobocka() : this(false)
		{
		}
		private System.ComponentModel.Container components = null;

		public CiselnikPobocka(bool aktual)
		{
			try 
			{
				InitializeComponent();

				this.KeyField = "id";
				this.DisplayField = "kodPobocky";
				this.DetailField = "nazev";
				this.IDProCache = "cPobocka";
				
				Init( "cCiselnikPobocka" );

				this.AddPopupColumn("kodPobocky", "Kód", 80);
				this.AddPopupColumn("nazev", "Název" , 110);
				this.AddPopupColumn("ico", "IČ", 100);
				this.AddPopupColumn("dic", "DIČ", 100);
				this.AddPopupColumn("ucet", "Bank.účet", 100);
				this.AddPopupColumn("ucetIBAN", "Bank.účet IBAN", 100);
				this.AddPopupColumn("kodbanky", "Kód banky", 80);
				this.AddPopupColumn("specSymbol", "Specifický symbol", 100);
				this.AddPopupColumn("varSymbol", "Variabilní symbol", 100);
				this.AddPopupColumn("adresa", "Adresa", 120);
			    PopisekVisible = true;
			}
			catch(Exception e)
			{
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public override string GetIdProAgenduNaCudliku()
		{
			return "OP_PARTNER";
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region IZavisleCiselniky Members

		CYVETO.WinControls.Interfaces.IZavisleCiselniky[] ciselnikyKPrenacteni = null;
		/// <summary>
		/// Key of the contract that last reloaded this control; while it is null, VratRowFilter
		/// shows only rows with kodCiselniku 1.
		/// </summary>
		string zakazka_id = null;
		string nastupci = null;
		string predchudci = null;
		/// <summary>
		/// VratRowFilter stores the bare contract condition here; NastavKod1 then overwrites it
		/// with the whole view filter, which OdfiltrujDuplicity extends.
		/// </summary>
		string rowFilter = null;
		// The loaded table, and the copy this control marks for the selected contract.
		DataTable sdilenaTabulka = null;
		DataTable soukromaTabulka = null;
		
		/// <summary>
		/// Adds an Int32 kodCiselniku column if it is missing, then walks the rows sorted by id and
		/// sets 0 on every row after the first of an id, so for ids A, A, B the second A gets 0.
		/// The sorted view becomes CurrentDataView, its table goes to SetCacheNew, and the default
		/// filter is applied last.
		/// </summary>
		protected override void AfterLoad(System.Data.DataTable table)			
		{
            CYVETO.Sys.AvTrace.WriteToTrace("CiselnikPobocka - Begin AfterLoad", this, CYVETOFramework.Session.Current.ID.ToString());

            if (table.Columns["kodCiselniku"] == null)
                table.Columns.Add("kodCiselniku", typeof(System.Int32));

            DataView dv = new DataView(table);
			dv.Sort = "id";

			string predchoziId = Guid.NewGuid().ToString(); //první nastavíme náhodnou hodnotu

			foreach (DataRowView drv in dv)
			{
				string id = drv["id"].ToString();

				if (predchoziId == id)
				{
					if (drv["kodCiselniku"].ToString() != "0")//jen VŠECHNY nechám nastaven podle definice v databázi
						drv["kodCiselniku"] = 0;
				}
				predchoziId = id;
			}

			CurrentDataView = dv; 
			SetCacheNew(CurrentDataView.Table);

            nastavVychoziFiltr();

            CYVETO.Sys.AvTrace.WriteToTrace("CiselnikPobocka - End AfterLoad", this, CYVETOFramework.Session.Current.ID.ToString());
        }

        private void nastavVychoziFiltr() 
        {
            CurrentDataView.RowFilter = VratRowFilter();
        }

		/// <summary>
		/// Ensures the key-change handler is subscribed only once, however often dependants are
		/// assigned; assigning null later does not unsubscribe it.
		/// </summary>
		bool uzSemPriradilUdalost = false;
		/// <summary>
		/// Guards PrenactiSe against re-entry; the finally block clears it even when the reload
		/// throws.
		/// </summary>
		bool uzSePrenacitam = false;

		private void this_AfterKeyChangeEvent(object sender, string newKey)
		{
			if (this.Enabled && ciselnikyKPrenacteni != null)
			foreach (CYVETO.WinControls.Interfaces.IZavisleCiselniky zavislak in ciselnikyKPrenacteni)
				zavislak.PrenactiSe(this);
		}

		public CYVETO.WinControls.Interfaces.IZavisleCiselniky[] CiselnikyKPrenacteni
		{
			get
			{
				return ciselnikyKPrenacteni;
			}
            set
            {
				ciselnikyKPrenacteni = value;
				if (value != null && !uzSemPriradilUdalost)
				{
					uzSemPriradilUdalost = true;
					this.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this_AfterKeyChangeEvent);
				}
			}
		}

		/// <summary>
		/// Acts only when the control is enabled and not already reloading, and only for a
		/// CiselnikZakazka or CiselnikZakazkaSmlouva caller.
		/// </summary>
		public void PrenactiSe(CYVETO.WinControls.Interfaces.IZavisleCiselniky zavislak)
		{
			if (this.Enabled && uzSePrenacitam == false)
			{
				uzSePrenacitam = true;
				try
				{
				if (zavislak is CiselnikZakazka || zavislak is CiselnikZakazkaSmlouva)
				{
					string puvodniKlic = this.Key;
						bool kod1 = false;

					zakazka_id = ((CYVETO.WinControls.Custom.AvCiselnik)zavislak).Key;

					// Each contract marks a fresh copy of the loaded table, so marks made for an
					// earlier contract do not show in the kodCiselniku = '1' list.
					if (CurrentDataView.Table != soukromaTabulka) sdilenaTabulka = CurrentDataView.Table;
					soukromaTabulka = sdilenaTabulka.Copy();
					CurrentDataView = new DataView(soukromaTabulka);
					CurrentDataView.Sort = "id";
					
					CurrentDataView.RowFilter = VratRowFilter();

					// If the contract leaves no rows, the view falls back to all rows with
					// kodCiselniku 1, and kod1 lets the previous key be restored afterwards.
					if (CurrentDataView.ToTable().Rows.Count == 0)
					{
						CurrentDataView.RowFilter = "kodCiselniku = '1'";
						kod1 = true;
					}

					// Order matters: NastavKod1 saves the current filter into rowFilter, which
					// OdfiltrujDuplicity reuses for its final filter.
					NastavKod1();
					OdfiltrujDuplicity();
					
						//ted ale vyhodilo z unit testu null jako vychozi hodnotu
						if (kod1 && !String.IsNullOrEmpty(puvodniKlic))
					{
							this.Key = puvodniKlic;
					}
				}
				}
				finally
				{
					uzSePrenacitam = false;
				}
			}
		}

		/// <summary>
		/// Joins the base filter with either a contract group or kodCiselniku = '1'. For contract K
		/// whose rows P1 and P2 have successors S1 and S2, the group is (cZakazka_id = 'K' AND ( id
		/// &lt;&gt; 'P1' AND id &lt;&gt; 'P2' ) OR ( id = 'S1' OR id = 'S2' ) ). AND binds first,
		/// so the successors are added to the contract rows minus their predecessors. Unless
		/// JsemVeFiltru is set, nastupce must also be null and jednorazovy 'N'.
		/// </summary>
		public override string VratRowFilter()
		{
			// Reset so that ids gathered for an earlier contract do not carry into this filter.
			rowFilter = null;
			nastupci = null;
			predchudci = null;
			string filter = base.VratRowFilter();

            if (filter != "") filter += " AND ";

			if (zakazka_id != null)
			{
				rowFilter = "cZakazka_id = '" + zakazka_id + "' ";
                DataView dvNastupci = new System.Data.DataView(CurrentDataView.Table.Copy(), rowFilter, null, System.Data.DataViewRowState.CurrentRows);

				if (dvNastupci.Count > 0)
				{
					foreach (DataRowView drv in dvNastupci)
					{
						if (drv["nastupce"].ToString() != null && drv["nastupce"].ToString() != "")
						{
							predchudci += predchudci != null ? "," + drv["id"].ToString() : drv["id"].ToString();
							nastupci += nastupci != null ? "," + drv["nastupce"].ToString() : drv["nastupce"].ToString();
						}
					}
				}

				filter += "(" + rowFilter;

				//synchronní zakázky
				if (predchudci != null && predchudci != "") 
				{
					string[] idPredchudcu = predchudci.Split(',');
					filter += " AND ";

					for ( int i=0; i < idPredchudcu.Length; i++ )
					{
						string id = idPredchudcu[i];
						if (filter.IndexOf(" id <>") > -1)
							filter += String.Format(" AND id <> '{0}' ", id.Replace("'","")); 
						else
							filter += String.Format(" ( id <> '{0}' ", id.Replace("'","")); 
					}
					filter += " )";
				}

				if (nastupci != null && nastupci != "")
				{
					string[] idNastupcu = nastupci.Split(',');

					filter += " OR ";
					for ( int i=0; i < idNastupcu.Length; i++ )
					{
						string id = idNastupcu[i];
						if (filter.IndexOf(" id =") > -1)
							filter += String.Format(" OR id = '{0}' ", id.Replace("'","")); 
						else
							filter += String.Format(" ( id = '{0}' ", id.Replace("'","")); 
					}
					filter += " )";
				}

				filter += " )";

				if (dvNastupci.Count == 0 && (nastupci == null || nastupci == ""))
					filter = filter + " and " + rowFilter;
			}
			else //kód 1 - všechna protistrana povoleno
			{
				filter += "kodCiselniku = '1'";
			}
			
			if (!JsemVeFiltru)
				filter += " and nastupce is null ";
			
			if (!JsemVeFiltru)			
				if (filter != "") filter += " and jednorazovy='N' "; else filter += "jednorazovy='N' ";

			return filter;
		}

		/// <summary>
		/// Runs only once a contract is set. Saves the current filter into rowFilter and swaps any
		/// kodCiselniku = '1' term for the always-true 66=66, so rows set to 0 stay in the view
		/// while it is walked. It then zeroes every row after the first of an id in view order,
		/// puts the term back and calls AcceptChanges.
		/// </summary>
		private void NastavKod1()
		{		
			if (CurrentDataView != null && zakazka_id != null) 
			{
				rowFilter = CurrentDataView.RowFilter;
                bool bylKodVyluceni = false;
				if (CurrentDataView.RowFilter.IndexOf("kodCiselniku = '1'") != -1)
				{
                    bylKodVyluceni = true;
					//dočasně vyloučím kód 1, protože jinak by je to asi nenastavilo
					CurrentDataView.RowFilter = CurrentDataView.RowFilter.Replace("kodCiselniku = '1'", "66=66");
				}

				string predchoziId = Guid.NewGuid().ToString(); //první nastavíme náhodnou hodnotu
				
				foreach (DataRowView drv in CurrentDataView)
				{
					string id = drv["id"].ToString();
					if (predchoziId == id)
					{
						if (drv["kodCiselniku"].ToString() != "0")//jen VŠECHNY nechám nastaven podle definice v databázi
							drv["kodCiselniku"] = 0;
					}
					predchoziId = id;
				}
					
                if (bylKodVyluceni) CurrentDataView.RowFilter = CurrentDataView.RowFilter.Replace("66=66", "kodCiselniku = '1'");

				CurrentDataView.Table.AcceptChanges();
			}
		}

		/// <summary>
		/// Re-sorts by kodPobocky and sets kodCiselniku 1 on the first row of each code and 0 on
		/// the rest, so codes X, X, Y become 1, 0, 1. The final filter is the saved rowFilter plus
		/// kodCiselniku = '1', which leaves one row per code.
		/// </summary>
		private void OdfiltrujDuplicity()
		{
			if (CurrentDataView == null || zakazka_id == null) return;

			CurrentDataView.Sort = "kodPobocky";

			string predchoziKod = Guid.NewGuid().ToString(); //první nastavíme náhodnou hodnotu
			//odfiltrování duplicit způsobenými "všemi" pobčkami
			foreach (DataRowView drv in CurrentDataView)
			{
				if (predchoziKod != drv["kodPobocky"].ToString())
				{
					drv["kodCiselniku"] = 1; //musí zůstat 1 aby se zobrazila i ve filtru
				}
				else
				{
					drv["kodCiselniku"] = 0;
				}

				predchoziKod = drv["kodPobocky"].ToString();
			}

			CurrentDataView.Table.AcceptChanges();
			CurrentDataView.RowFilter = rowFilter + " AND kodCiselniku = '1'";
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
