using System;

namespace CYVETO.Sys.SQLUtils
{
    /// <summary>
    /// Jmeno sloupce MDA objektu, ktery vlastnost predstavuje.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class MDAAttribute : System.Attribute
    {
        public string Name { get; set; }
    }
}
