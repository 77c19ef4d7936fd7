using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace CYVETO.EDS.Base.EDSWebForm
{
    /// <summary>
    /// Vytváří klienty WCF služeb formuláře na zadanou adresu.
    /// </summary>
    public static class WebServiceClient
    {
        /// <summary>
        /// Vytvoří klienta typu T (potomek ClientBase). Je-li zadán název konfigurace endpointu, použije se konfigurace
        /// z config souboru aplikace s danou adresou; jinak se binding sestaví podle adresy (http nebo https).
        /// </summary>
        /// <param name="address">adresa služby</param>
        /// <param name="endpointConfigurationName">název konfigurace endpointu, prázdný = bez konfigurace</param>
        public static T CreateClient<T>(string address, string endpointConfigurationName) where T : class
        {
            if (!String.IsNullOrEmpty(endpointConfigurationName))
                return (T)Activator.CreateInstance(typeof(T), endpointConfigurationName, address);

            return (T)Activator.CreateInstance(typeof(T), CreateBinding(address), new EndpointAddress(address));
        }

        /// <summary>
        /// Binding pro adresu služby: https dostane zabezpečení přenosu. Data formuláře jsou celé DataSety,
        /// proto velikost zprávy není omezena výchozími limity.
        /// </summary>
        public static Binding CreateBinding(string address)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            if (new Uri(address).Scheme == Uri.UriSchemeHttps)
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            return binding;
        }
    }
}
