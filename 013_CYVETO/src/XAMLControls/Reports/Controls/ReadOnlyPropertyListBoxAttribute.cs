/*
 * Property-only marker attribute, inherited and single-use, that can also carry the name of
 * another property through SupressConditionPropertyName.
 */
namespace CYVETO.XAMLControls.Reports.Controls
{
    [System.AttributeUsage(System.AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class ReadOnlyPropertyListBoxAttribute : System.Attribute
    {
        private string supressConditionPropertyName;
        public ReadOnlyPropertyListBoxAttribute()
            : base()
        {
        }
        public string SupressConditionPropertyName
        {
            get { return supressConditionPropertyName; }
            set { supressConditionPropertyName = value; }
        }

        /// <summary>
        /// Equivalent to the parameterless constructor followed by setting
        /// SupressConditionPropertyName; as an attribute argument the name must be a compile-time
        /// constant, so nameof works here.
        /// </summary>
        public ReadOnlyPropertyListBoxAttribute(string supressConditionPropertyName)
            : base()
        {
            this.supressConditionPropertyName = supressConditionPropertyName;
        }
    }
}
