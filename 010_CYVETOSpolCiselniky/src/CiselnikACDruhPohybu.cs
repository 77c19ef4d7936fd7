/*
 * Holds two optional parameters, cACStatUcet_id and strana, and copies them into AdditionalParms
 * before reloading the data by hand. Setting the properties alone changes nothing;
 * PrenactiDleProperties must be called afterwards.
 */
namespace CYVETO.SpolCiselniky
{
	namespace AC
	{
		[CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikACDruhPohybu")]
		public class CiselnikACDruhPohybu : CiselnikACDruhPohybuGen
		{
			private string cACStatUcet_id = null;
			private string strana = null;
			public void PrenactiDleProperties()
			{
				this.prenactiDleProperties();
			}

			private void prenactiDleProperties()
			{
				// Creates the Hashtable on first use so the key checks below never run on null.
				if (this.AdditionalParms == null)
				{
					this.AdditionalParms = new System.Collections.Hashtable();
				}
				// Hashtable.Add throws on a duplicate key, so each key is added only when absent.
				if (!this.AdditionalParms.ContainsKey("cACStatUcet_id"))
				{
					this.AdditionalParms.Add("cACStatUcet_id", System.DBNull.Value);
				}
				if (!this.AdditionalParms.ContainsKey("strana"))
				{
					this.AdditionalParms.Add("strana", System.DBNull.Value);
				}

				// A null property is sent as DBNull.Value, so the parameter is always present,
				// either as null or as the string.
				if (cACStatUcet_id == null)
					this.AdditionalParms["cACStatUcet_id"] = System.DBNull.Value;
				else
					this.AdditionalParms["cACStatUcet_id"] = cACStatUcet_id;

				if (strana == null)
					this.AdditionalParms["strana"] = System.DBNull.Value;
				else
					this.AdditionalParms["strana"] = strana;
				this.NactiRucneData();
			}
			public string CACStatUcet_id
			{
				get { return this.cACStatUcet_id; }
				set { this.cACStatUcet_id = value; }
			}
			public string Strana
			{
				get { return this.strana; }
				set { this.strana = value; }
			}
		}
	}
}
