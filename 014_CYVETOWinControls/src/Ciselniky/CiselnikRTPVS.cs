/*
 * Dimension lookup for cRTPVS that shows an extra Kapitola column and can narrow rows to one
 * chapter code. Setting KodKapitoly clears Key and reapplies VratRowFilter to the current view.
 */
namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System;
	using System.ComponentModel;

	using CYVETO.WinControls.Custom;
	using CYVETO.WinControls.Interfaces;

	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTPVS
	/// </summary>
	public class CiselnikRTPVS : CiselnikRTDimenze
	{
		private string kodKapitoly = "";

		public CiselnikRTPVS()
			: base()
		{
			Procedura = "cRTPVS";

			AddPopupColumn("kodKapitoly", "Kapitola", 20);
		}


		/// <summary>
		/// Nastaví, které kapitole mají patřit položky skládky.
		/// </summary>
		[DefaultValue("")]
		public string KodKapitoly
		{
			set
			{
				if (value != this.kodKapitoly)
				{
					this.kodKapitoly = value;
					Key = "";
					if ((kodKapitoly != null) && (CurrentDataView != null)) CurrentDataView.RowFilter = VratRowFilter();
				}
			}
		}

		public override string VratRowFilter()
		{
			string sfilter = base.VratRowFilter();

			if (!string.IsNullOrEmpty(this.kodKapitoly))
			{
				if ((sfilter != null) && (sfilter.Length > 0)) sfilter += " and ";
				// Quotes are doubled so the value stays one literal: O'K gives kodKapitoly='O''K';
				// a null or empty code adds no condition.
				sfilter += string.Format(" kodKapitoly='{0}' ", this.kodKapitoly.Replace("'", "''"));
			}


			return sfilter;
		}
	}
}
