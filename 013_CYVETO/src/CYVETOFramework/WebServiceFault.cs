using System;
using System.Runtime.Serialization;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Chyba metody webove sluzby predavana klientovi jako FaultException&lt;WebServiceFault&gt;.
    /// Nese text puvodni vyjimky.
    /// </summary>
    [DataContract]
    public class WebServiceFault
    {
        public WebServiceFault(Exception ex)
        {
            this.ExceptionMessage = ex.Message;
        }

        [DataMember]
        public string ExceptionMessage { get; set; }
    }
}
