/*
 * Dimension lookup for cRTDruhoveTrideni that can restrict the list to four-character codes.
 * Changing the switch clears Key and, when a view exists, reapplies VratRowFilter to it.
 */
namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;
	using System.ComponentModel;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTDruhoveTrideni
	/// </summary>
	public class CiselnikRTDimenzeProceduracRTDruhoveTrideni : CiselnikRTDimenze
	{

		private bool jenCtyrmistneKody = false;

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracRTDruhoveTrideni():base()
		{
			Procedura = "cRTDruhoveTrideni";
		}

		#endregion

		/// <summary>
		/// Pokud je nastaveno, budou se zobrazovat pouze ctyrmistne kody.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public bool FiltrJenCtyrmistneKody
		{
			set
			{ 
				// Equal values are ignored, so assigning the same value again does not clear the
				// selected key.
				if (value != this.jenCtyrmistneKody)
				{
					this.jenCtyrmistneKody = value;
					Key = "";
					if (CurrentDataView != null) CurrentDataView.RowFilter = VratRowFilter();
				}
			}

		}

		#region metody

		public override string VratRowFilter()
		{
			string sfilter = base.VratRowFilter();

			if (jenCtyrmistneKody)
			{
				if ((sfilter != null) && (sfilter.Length > 0)) sfilter += " and ";
				// Appended to the base filter, e.g. base "a=1" gives "a=1 and  len(kod) = 4 "; an
				// empty base gives only the length test.
				sfilter += " len(kod) = 4 ";
			}

			return sfilter;

		}

		#endregion


	}
}
