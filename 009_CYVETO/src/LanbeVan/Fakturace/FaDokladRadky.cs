using System.Collections.Generic;

namespace CYVETO.LanbeVan.Fakturace
{
    /// <summary>
    /// Spolecne vyhodnoceni radku prijatych a vydanych dokladu.
    /// </summary>
    public static class FaDokladRadky
    {
        /// <summary>
        /// Jedina ruzna sazba DPH radku; pri zadne nebo vice ruznych sazbach prazdny text.
        /// </summary>
        public static string SpolecnaSazbaDph(List<string> ruzneSazby)
        {
            return ruzneSazby.Count == 1 ? ruzneSazby[0] : "";
        }
    }
}
