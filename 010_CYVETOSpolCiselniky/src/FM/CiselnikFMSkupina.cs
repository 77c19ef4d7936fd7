using CYVETO.Sys.XamlPrizpusobeni;
using System.Collections;

namespace CYVETO.SpolCiselniky.FM
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikFMSkupina")]
    public partial class CiselnikFMSkupina: CiselnikFMSkupinaGen
    {
		/// <summary>
		/// Parameter for the next data load. Calling it again replaces the previous value.
		/// </summary>
		public void SetCisloSkupiny(int cisloSkupiny)
		{
			if (this.AdditionalParms == null)
				this.AdditionalParms = new Hashtable();

			this.AdditionalParms["cisloSkupiny"] = cisloSkupiny.ToString();
		}


    }
}
