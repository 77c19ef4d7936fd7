/*
 * Configures the Podatelna lookup keyed by id, with name and jeCentrala columns and a cache id.
 * The derived class hides rows whose Platnost is not true after each load, and it can select the
 * row flagged as central.
 */
using System;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
using System.Data;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.SS
{
	public class CiselnikPodatelnaGen : AvCiselnik, AvICiselnik
	{
		public CiselnikPodatelnaGen(string _povoleneOperatory, string _prednastavitOperator, String _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}
		public CiselnikPodatelnaGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			DisplayField = "nazev";
			AddPopupColumn("nazev", "Název", 80);
			AddPopupColumn("jeCentrala", "Centrální podatelna", 80);
			PopisekVisible = false;

			IDProCache = "cPodatelna";

			Init("cPodatelnaAgenda");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikPodatelna")]
	public class CiselnikPodatelna : CiselnikPodatelnaGen
	{
		protected override void AfterLoad(System.Data.DataTable table)
		{
			base.AfterLoad(table);

			// Runs after the base load; if there is no view, nothing is filtered.
			if (CurrentDataView != null)
			{
				string filter = string.Empty;
				filter = " Platnost = 'true' ";
				CurrentDataView.RowFilter = filter;
			}
		}

		public void NastavCentralniPodatelnuActive()
		{
			if (CurrentDataView != null)
			{
				// Scans the view's underlying table, so rows hidden by the Platnost filter are
				// included. The first row with jeCentrala true becomes the Key, and if none
				// matches, Key is left unchanged.
				foreach (DataRow row in CurrentDataView.Table.Rows)
				{
					if (row.Field<bool>("jeCentrala"))
					{
						Key = row["id"].ToString();
						break;
					}
				}
			}
		}
	}



}
