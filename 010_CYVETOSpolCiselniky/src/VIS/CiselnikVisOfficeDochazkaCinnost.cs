/*
 * Configures a lookup keyed on id that displays cinnost, and adds two methods that narrow the
 * loaded rows through CurrentDataView.RowFilter. Each method starts from VratRowFilter, joins its
 * own condition with AND, and does nothing while CurrentDataView is null.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.VIS
{
	public class CiselnikVisOfficeDochazkaCinnostGen : CYVETOCiselnik
	{
		public CiselnikVisOfficeDochazkaCinnostGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikVisOfficeDochazkaCinnostGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "cinnost";
			this.AddPopupColumn("cinnost", "Činnost", 80);

			this.IDProCache = "cVisOfficeDochazkaCinnost";

			this.Init("cVisOfficeDochazkaCinnostAgenda");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikVisOfficeDochazkaCinnost")]
	public class CiselnikVisOfficeDochazkaCinnost : CiselnikVisOfficeDochazkaCinnostGen
	{																						  
		public CiselnikVisOfficeDochazkaCinnost() : base()
		{
			
		}
		/// <summary>
		/// Metoda odfiltruje záznamy pouze dle kódu nepracovnich cinnosti.
		/// </summary>
		public void FiltrNepracovniCinnosti()
		{
			if (this.CurrentDataView != null)
			{
				// AND is inserted only when the base filter is non-empty, so an empty base yields
				// just the new condition.
				string rowFilter = this.VratRowFilter();
				if (!string.IsNullOrEmpty(rowFilter))
				{
					rowFilter += " AND ";
				}
				// For example, a base "x = 1" gives "x = 1 AND  typ = 'N' AND schvalovani = 'A' ".
				// RowFilter is assigned rather than appended to.
				this.CurrentDataView.RowFilter = rowFilter + " typ = 'N' AND schvalovani = 'A' ";
			}
		}		/// <summary>
		/// Metoda odfiltruje záznamy pouze dle přiřazených práv k činnosti v dochazce
		/// </summary>
		public void FiltrCinnostiPrava()
		{
			if (this.CurrentDataView != null)
			{
				string rowFilter = this.VratRowFilter();
				if (!string.IsNullOrEmpty(rowFilter))
				{
					rowFilter += " AND ";
				}
				// The OR is parenthesised so that the joined AND applies to both kod values.
				this.CurrentDataView.RowFilter = rowFilter + " (kod = 'MD' OR kod = 'ZD') ";
			}
		}
	}
}
