/*
 * Property-only marker attribute, at most once per property and inherited by overriding
 * properties; it carries no data.
 */
namespace CYVETO.XAMLControls.Reports.Controls
{
    [System.AttributeUsage(System.AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class IgnorePropertyListBoxAttribute : System.Attribute
    {
        public IgnorePropertyListBoxAttribute()
            : base()
        {
        }
    }
}
