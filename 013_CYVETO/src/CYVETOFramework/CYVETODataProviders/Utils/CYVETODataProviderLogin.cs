/*
 * Describes one server login: its security identifier bytes, name, whether it is a Windows
 * account, its fixed server roles as a bit set, its default database and its language.
 */
using System;
using System.Diagnostics;


namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    [Serializable]
    [DebuggerDisplay("Name = {Name}")]
    public class CYVETODataProviderLogin 
    {
        /// <summary>
        /// Each role is its own bit, so roles combine with |. For example, DBCreator | SysAdmin is
        /// 0x82 (130). Test a role with (ServerRoles &amp; role) != 0 or HasFlag.
        /// </summary>
        [Flags]
        public enum ServerRoleEnums
        {
            None = 0,
            BulkAdmin = 0x00000001,
            DBCreator = 0x00000002,
            DiskAdmin = 0x00000004,
            ProcessAdmin = 0x00000008,
            SecurityAdmin = 0x00000010,
            ServerAdmin = 0x00000020,
            SetupAdmin = 0x00000040,
            SysAdmin = 0x00000080,
        }

        private byte[] sid;

        /// <summary>
        /// The setter stores the array reference it is given, so later changes to that array show
        /// through Sid.
        /// </summary>
        public byte[] Sid
        {
            get { return sid; }
            set { sid = value; }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private bool isNTUser;

        public bool IsNTUser
        {
            get { return isNTUser; }
            set { isNTUser = value; }
        }

        private ServerRoleEnums serverRoles;

        public ServerRoleEnums ServerRoles
        {
            get { return serverRoles; }
            set { serverRoles = value; }
        }

        private string database;

        public string Database
        {
            get { return database; }
            set { database = value; }
        }

        private string language;

        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        /// <summary>
        /// None is 0, the same as the field default, so this only makes the starting value
        /// explicit.
        /// </summary>
        public CYVETODataProviderLogin()
        {
            ServerRoles = ServerRoleEnums.None;
        }

    }
}
