/*
 * Marks a property for XmlSerializationManager: Mode chooses value text or a nested element, and
 * Types is a flag set, All by default, that must include File for the property to be written.
 */
using System;

namespace JalveVex.Basics
{
    [AttributeUsage(AttributeTargets.Property)]
    public class StoredAttribute : Attribute
    {
        private StoredModes mode;
        private StoredTypes types = StoredTypes.All;

        public StoredAttribute(StoredModes mode)
        {
            this.mode = mode;
        }

        public StoredAttribute(StoredModes mode, StoredTypes types)
        {
            this.mode = mode;
            this.types = types;
        }

        public StoredModes Mode
        {
            get { return mode; }
        }

        public StoredTypes Types
        {
            get { return types; }
        }
    }
}
