/*
 * Edits a plain list of numbered target rows, with confirmation before deletion and appending of
 * new rows. No change handler is registered, and ValidateAll inspects none of the rows.
 */
using System.Data;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using System;

namespace CYVETO.EDS.Akce
{
	public class GridZamer : GridPredek 
	{
		private  DataTable tabulkaProGrid;

		public GridZamer()
		{
			
			InitializeComponent();
		}

		public override void SmazatRadek()
		{
			if (AvMessageBox.Show("Opravdu chcete vybraný záznam zrušit ?",
				"Záměr",
				System.Windows.Forms.MessageBoxButtons.YesNo,
				System.Windows.Forms.MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.Yes)
			{
				if (this.CurrentDataRow != null)
					this.smazatRadek();
				this.CurrentRowNumber = 0;
			}
		}

		public override bool ValidateAll(ref System.Text.StringBuilder protokol)
		{
			// Passes only when no earlier validator has written to protokol.
			return protokol.Length == 0;
		}

		public override void PridatRadek()
		{
			DataRow r = this.GetDataTable().NewRow();
			r["ID"] = System.Guid.NewGuid().ToString();
			// The new number is the row count plus one (two rows give 3) and is not derived from
			// the existing numbers.
			r["poradoveCislo"] = this.GetDataTable().Rows.Count+1;
			this.GetDataTable().Rows.Add(r);
			// Sets CurrentRowNumber to the new row count, for example 3 after a third row is
			// added.
			this.CurrentRowNumber = this.GetDataTable().Rows.Count;
			
		}

		//metoda, vytvoreni datove tabulky
		void createTable()
		{
			tabulkaProGrid = null;
			tabulkaProGrid = new DataTable("Cil");
			tabulkaProGrid.Columns.Add("poradoveCislo", typeof(int));
			tabulkaProGrid.Columns.Add("cil", typeof(string));
			tabulkaProGrid.Columns.Add("ID");
		}

		//metoda, map
		protected void createMapping()
		{
			this.AddMetaDataInfo("poradoveCislo","Číslo řádku", true, null,150,150);
			this.AddMetaDataInfo("cil","Cíl",false,null);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.Color.Transparent;
			this.IsMultiSelect = false;
			this.Name = "GridZamer";
			this.ResumeLayout(false);
		}
	}
}
