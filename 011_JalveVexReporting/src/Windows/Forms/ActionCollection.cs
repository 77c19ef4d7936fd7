using System.Collections;

namespace JalveVex.Reporting.Windows.Forms
{
    // The actions of a viewer or designer, found by name.
    public class ActionCollection : CollectionBase
    {
        public Action Add(Action value)
        {
            List.Add(value);
            return value;
        }

        public Action this[int index]
        {
            get { return List[index] as Action; }
        }

        // The action of that name, or null.
        public Action this[string name]
        {
            get
            {
                foreach (Action a in List)
                    if (a.Name == name)
                        return a;
                return null;
            }
        }
    }
}
