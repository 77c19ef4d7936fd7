using System;

namespace CYVETO.CYVETOFramework.Attribute
{
    /// <summary>
    /// Oznacuje tridu Singl, jejiz metody bezi na strane serveru, a rezim, ve kterem bezi.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class ServerSideAttribute : System.Attribute
    {
        private ServerMode mode;

        public ServerSideAttribute(ServerMode mode)
        {
            this.mode = mode;
        }

        public ServerMode Mode
        {
            get { return mode; }
        }
    }
}
