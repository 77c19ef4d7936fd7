using System;
using System.Collections.Generic;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zmeny jednoho ulozeni objektu, ktere se zapisou do historie.
    /// </summary>
    [Serializable]
    public class SmallHistoricItemCollection
    {
        private readonly List<SmallHistoricItem> items = new List<SmallHistoricItem>();

        public List<SmallHistoricItem> Items
        {
            get { return this.items; }
        }

        public void AddItem(SmallHistoricItem item)
        {
            this.items.Add(item);
        }

        /// <summary>
        /// Odebere zmeny vlastnosti (sloupce) daneho jmena; velikost pismen nehraje roli.
        /// </summary>
        public void RemoveItem(string property)
        {
            this.items.RemoveAll(i => string.Equals(i.Property, property, StringComparison.OrdinalIgnoreCase));
        }
    }
}
