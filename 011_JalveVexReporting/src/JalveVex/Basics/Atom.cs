using System;

namespace JalveVex.Basics
{
    // Base of the small stored value objects (Margins, Style, StyleSheet, bindings).
    public class Atom : ICloneable
    {
        public virtual object Clone()
        {
            // A shallow copy; the serialization copies every stored member.
            return MemberwiseClone();
        }
    }
}
