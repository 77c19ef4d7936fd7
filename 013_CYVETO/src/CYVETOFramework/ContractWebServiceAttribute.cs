using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Oznacuje tridu Singl, jejiz metody jsou vystaveny jako webova sluzba se jmenem ServiceName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public class ContractWebServiceAttribute : System.Attribute
    {
        public string ServiceName { get; set; }
    }
}
