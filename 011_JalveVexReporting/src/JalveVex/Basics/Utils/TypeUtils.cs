using System;
using System.Reflection;

namespace JalveVex.Basics.Utils
{
    public static class TypeUtils
    {
        // Finds a type by its full (or assembly-qualified) name in the loaded assemblies.
        public static Type FindType(string name)
        {
            Type t = Type.GetType(name, false);
            if (t != null)
                return t;
            // "Namespace.Type, Assembly": the assembly part is dropped for the search.
            int comma = name.IndexOf(',');
            if (comma >= 0)
                name = name.Substring(0, comma).Trim();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = a.GetType(name, false);
                if (t != null)
                    return t;
            }
            return null;
        }
    }
}
