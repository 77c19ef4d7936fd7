using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Oznacuje metodu tridy Singl, kterou lze volat z klienta pres jeji _Proxy.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class MethodSinglAttribute : System.Attribute
    {
    }
}
