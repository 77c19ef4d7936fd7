using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Oznacuje metodu tridy Singl, ktera je soucasti webove sluzby (viz ContractWebServiceAttribute).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class MethodWebServiceAttribute : System.Attribute
    {
        private bool xmlSerializer = true;

        public string Description { get; set; }

        /// <summary>
        /// false = navratova hodnota a parametry se neserializuji XmlSerializerem.
        /// </summary>
        public bool XmlSerializer
        {
            get { return xmlSerializer; }
            set { xmlSerializer = value; }
        }
    }
}
