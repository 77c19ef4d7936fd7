using System;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Uroven zkusenosti uzivatele, od ktere se vlastnost v editoru vlastnosti (PropertyListBox) nabizi.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class AccessLevelPropertyListBoxAttribute : Attribute
    {
        /// <summary>
        /// Urovne od nejnizsi; BASIC je totez co User.
        /// </summary>
        public enum LevelEnum
        {
            Dummy = 0,
            User = 1,
            BASIC = User,
            Advanced = 2,
            Expert = 3,
            Specialist = 4,
            Developer = 5,
            Highest = 6
        }

        public AccessLevelPropertyListBoxAttribute(LevelEnum level)
        {
            Level = level;
        }

        public LevelEnum Level { get; private set; }
    }
}
