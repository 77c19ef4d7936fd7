using System;

namespace CYVETO.Sys.SQLUtils
{
    /// <summary>
    /// Oznacuje parametr, za ktery se nesmi predat null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue, AllowMultiple = false)]
    public class NotNullAttribute : System.Attribute
    {
    }
}
