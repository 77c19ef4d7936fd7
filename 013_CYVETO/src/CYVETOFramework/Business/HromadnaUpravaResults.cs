using System;
using System.Collections;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.CYVETOFramework.Business
{
    /// <summary>
    /// Vysledek hromadne upravy: kolik zaznamu zbyva zpracovat, kolik je zpracovano, a chyby zaznamu,
    /// ktere se zpracovat nepodarilo (klic je UID chyby jako text).
    /// </summary>
    [Serializable]
    public class HromadnaUpravaResults
    {
        private readonly Vyjimky exeptions = new Vyjimky();

        public int KeZpracovani { get; set; }

        public int Zpracovano { get; set; }

        public Vyjimky Exeptions
        {
            get { return exeptions; }
        }

        /// <summary>
        /// Chyby zaznamu podle UID chyby.
        /// </summary>
        [Serializable]
        public class Vyjimky : Hashtable
        {
            public HromadnaZmenaException this[string uid]
            {
                get { return (HromadnaZmenaException)base[uid]; }
            }
        }
    }
}
