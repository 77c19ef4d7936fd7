/*
 * Keeps a typed list of Aggregate objects on top of CollectionBase, so aggregates can be added,
 * removed, found by position or looked up by name.
 */
using System.Collections;

namespace JalveVex.Reporting.DOM
{
    public class AggregateCollection : CollectionBase
    {
        public Aggregate Add(Aggregate value)
        {
            List.Add(value);
            return value;
        }

        public void Remove(Aggregate value)
        {
            List.Remove(value);
        }

        public Aggregate this[int index]
        {
            // The "as" cast gives null instead of throwing if the list holds an item that is not
            // an Aggregate.
            get { return List[index] as Aggregate; }
        }

        // The aggregate of that name, or null.
        public Aggregate this[string name]
        {
            get
            {
                // This is a linear search with an exact, case-sensitive match, so if two
                // aggregates share a name the earlier one is returned.
                foreach (Aggregate a in List)
                    if (a.Name == name)
                        return a;
                return null;
            }
        }

        public int IndexOf(Aggregate value)
        {
            return List.IndexOf(value);
        }
    }
}
