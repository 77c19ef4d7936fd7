/*
 * Records what a server reports about itself: its version as an enum, plus product level and
 * edition strings, with the constructor starting the version at Undefined.
 */
using System;
using System.Diagnostics;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    [Serializable]
    [DebuggerDisplay("{ServerVersion} {ProductLevel} {ProductEdition}")]
    public class CYVETODataProviderServerInfo 
    {
        /// <summary>
        /// Real versions run from 1 to 6 in release order, so numeric comparison orders them. Each
        /// SqlServer name is an alias with the same value, and ToString on such a value may return
        /// either name.
        /// </summary>
        public enum ServerVersionEnum
        {
            Undefined = 0,
            Sql7 = 1,
            Sql2000 = 2,
            Sql2005 = 3,
            Sql2008 = 4,
            Sql2008R2 = 5,
            Sql2012 = 6,
            SqlServer7 = Sql7,
            SqlServer2000 = Sql2000,
            SqlServer2005 = Sql2005,
            SqlServer2008 = Sql2008,
            SqlServer2008R2 = Sql2008R2,
            SqlServer2012 = Sql2012,
        }

        private string _productLevel;

        public string ProductLevel
        {
            get { return _productLevel; }
            set { _productLevel = value; }
        }

        private string _productEdition;

        public string ProductEdition
        {
            get { return _productEdition; }
            set { _productEdition = value; }
        }

        private ServerVersionEnum _serverVersion;

        public ServerVersionEnum ServerVersion
        {
            get { return _serverVersion; }
            set { _serverVersion = value; }
        }

        public CYVETODataProviderServerInfo()
        {
            ServerVersion = ServerVersionEnum.Undefined;
        }

    }
}
