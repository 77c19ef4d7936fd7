/*
 * Attribute holding a description text for a web service method; allowed once per method and
 * inherited by overrides.
 */
using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Popis metody webove sluzby.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class MethodWebServiceDescriptionAttribute : System.Attribute
    {
        public string Description { get; set; }
    }
}
