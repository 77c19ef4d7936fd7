/*
 * Holds AggregateGroup objects in insertion order on top of CollectionBase; Add returns its
 * argument, so a caller can create, add and keep a group in one expression.
 */
using System.Collections;

namespace JalveVex.Reporting.DOM
{
    public class AggregateGroupCollection : CollectionBase
    {
        public AggregateGroup Add(AggregateGroup value)
        {
            List.Add(value);
            return value;
        }

        public AggregateGroup this[int index]
        {
            get { return List[index] as AggregateGroup; }
        }

        public int IndexOf(AggregateGroup value)
        {
            return List.IndexOf(value);
        }
    }
}
