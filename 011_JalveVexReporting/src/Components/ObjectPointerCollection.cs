using System;
using System.Collections;
using System.Collections.Specialized;

namespace JalveVex.Reporting.Components
{
    // Named objects (the data sources of a report): a name gives its object.
    public class ObjectPointerCollection
    {
        private ArrayList pointers = new ArrayList();

        public ObjectPointerCollection()
        {
        }

        public ObjectPointerCollection(string[] names, object[] items)
        {
            if (names.Length != items.Length)
                throw new ArgumentException("Names and items differ in count");
            for (int i = 0; i < names.Length; i++)
                pointers.Add(new ObjectPointer(names[i], items[i]));
        }

        // The object of that name, or null; setting adds or replaces it.
        public object this[string name]
        {
            get
            {
                foreach (ObjectPointer p in pointers)
                    if (p.Name == name)
                        return p.Item;
                return null;
            }
            set
            {
                foreach (ObjectPointer p in pointers)
                    if (p.Name == name)
                    {
                        p.Item = value;
                        return;
                    }
                pointers.Add(new ObjectPointer(name, value));
            }
        }

        public StringCollection Keys
        {
            get
            {
                StringCollection keys = new StringCollection();
                foreach (ObjectPointer p in pointers)
                    keys.Add(p.Name);
                return keys;
            }
        }
    }
}
