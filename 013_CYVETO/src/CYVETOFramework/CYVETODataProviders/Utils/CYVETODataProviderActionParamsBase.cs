/*
 * Holds the fields shared by parameter objects that name a connection target (alias, server,
 * database, user), and keeps the password only as cipher text. Password has no field of its own:
 * setting it encrypts through a new Cipher into CryptedPassword, and reading it decrypts that
 * text, both using the mode from deCryptQueryType. The base ID, Description and deCryptQueryType
 * throw NotImplementedException, so a subclass must override them, the last one before Password
 * can be used.
 */
using System;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    [Serializable]
    public abstract class CYVETODataProviderActionParamsBase
    {
        [XmlIgnore]
        public virtual string ID
        {
            get { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        public virtual string Description
        {
            get { throw new NotImplementedException(); }
        }

        private string alias;

        [XmlAttribute()]
        public string Alias
        {
            get { return alias; }
            set { alias = value; }
        }

        private string dbServerName;

        public string DBServerName
        {
            get { return dbServerName; }
            set { dbServerName = value; }
        }

        private string dbName;

        public string DBName
        {
            get { return dbName; }
            set { dbName = value; }
        }

        private string userName;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the plain value out of XML, so only CryptedPassword is written. A null
        /// or empty value is skipped and leaves the stored cipher text as it was, and an empty
        /// CryptedPassword reads back as null.
        /// </summary>
        [XmlIgnore]
        public string Password
        {
            get 
            {
                string _decryptedPassword = null;
                if (!string.IsNullOrEmpty(CryptedPassword))
                {
                    CYVETO.CYVETOFramework.Security.Cipher cip = new CYVETO.CYVETOFramework.Security.Cipher();
                    _decryptedPassword = cip.Decrypt(CryptedPassword, deCryptQueryType);
                }
                return _decryptedPassword; 
            }
            set 
            { 
                if (!string.IsNullOrEmpty(value))
                {
                    CYVETO.CYVETOFramework.Security.Cipher cip = new CYVETO.CYVETOFramework.Security.Cipher();
                    this.CryptedPassword = cip.Encrypt(value, deCryptQueryType);
                }
            }
        }

        /// <summary>
        /// Both Password accessors pass this same value, so cipher text is read back with the mode
        /// it was written with.
        /// </summary>
        protected virtual Cipher.DeCryptQueryTypeEnum deCryptQueryType
        {
            get { throw new NotImplementedException(); }
        }
 

        private string cryptedPassword;

        public string CryptedPassword
        {
            get { return cryptedPassword; }
            set { cryptedPassword = value; }
        }
    }

}
