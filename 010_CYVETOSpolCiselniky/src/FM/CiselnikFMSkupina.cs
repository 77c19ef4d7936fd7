using CYVETO.Sys.XamlPrizpusobeni;
using System.Collections;

namespace CYVETO.SpolCiselniky.FM
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikFMSkupina")]
    public partial class CiselnikFMSkupina: CiselnikFMSkupinaGen
    {
		/// <summary>
		/// Parameter for the next data load. Calling it twice throws, because Hashtable.Add rejects
		/// a duplicate key.
		/// </summary>
		public void SetCisloSkupiny(int cisloSkupiny)
		{
			if (this.AdditionalParms == null)
				this.AdditionalParms = new Hashtable();

			this.AdditionalParms.Add("cisloSkupiny", cisloSkupiny.ToString());
		}


    }
}
