using System;

namespace JalveVex.Basics.Utils
{
    // Marks the constructor that UniTypeConverter uses to rebuild a value from its parts.
    [AttributeUsage(AttributeTargets.Constructor)]
    public class AutoConstructorAttribute : Attribute
    {
        private AutoConstructorKind kind;

        public AutoConstructorAttribute(AutoConstructorKind kind)
        {
            this.kind = kind;
        }

        public AutoConstructorKind Kind
        {
            get { return kind; }
        }
    }
}
