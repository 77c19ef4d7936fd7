// Stand-in for DevExpress.XtraGrid.StyleFormatConditionCollection (DevExpress WinForms): the format conditions of a GridView.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Offers only Add, Count and enumeration; the DevExpress collection also removes and clears.
    /// </summary>
    public class StyleFormatConditionCollection : IEnumerable
    {
        private readonly List<StyleFormatCondition> list = new List<StyleFormatCondition>();
        private readonly System.Action changed;

        internal StyleFormatConditionCollection(System.Action changed)
        {
            this.changed = changed;
        }

        public int Count { get { return list.Count; } }

        public void Add(StyleFormatCondition condition)
        {
            list.Add(condition);
            changed();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
