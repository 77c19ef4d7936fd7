using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SharedClasses
{
	/// <summary>
	/// Only holds the enum types used by settlement sheets.
	/// </summary>
	public class LikvidacniList
	{
		/// <summary>
		/// Typ dokladu [ Přijatý / Vydaný ]
		/// </summary>
		public enum TypDokladuEnum
		{
			Prijaty,
			Vydany
		}

		/// <summary>
		/// Typ likvidačního listu
		/// </summary>
		public enum TypLikvidacnihoListuEnum
		{
            BV_BV,
            BV_VPS,
            VF,
            PF,
            SO,
            VPS,
            ID
		}

        /// <summary>
        /// Organizační složka státu [ MF / FS ]
        /// </summary>
        public enum OrganizaceEnum
        {
            MF,
            FS
        }
    }
}
