using System;
using System.Collections.Generic;

namespace CYVETO.CYVETOFramework.Interfaces
{
    /// <summary>
    /// Hodnoty vyplnene ve filtru (klic = UID prvku nebo nazev parametru -> hodnota/vyraz), ktere filtr
    /// preda prvkum, aby mohly reagovat na zadani ostatnich (ZpracujZmenuPriZadani).
    /// </summary>
    [Serializable]
    public class VyplneneHodnoty
    {
        private readonly Dictionary<string, object> hodnoty = new Dictionary<string, object>();

        public void PridejHodnotuFiltru(string klic, object hodnota)
        {
            this.hodnoty[klic] = hodnota;
        }

        /// <summary>
        /// Hodnota pro klic; null, kdyz nebyla vyplnena.
        /// </summary>
        public object this[string klic]
        {
            get
            {
                object hodnota;
                return this.hodnoty.TryGetValue(klic, out hodnota) ? hodnota : null;
            }
        }
    }
}
