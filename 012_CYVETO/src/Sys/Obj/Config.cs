/*
 * Legacy XML-serialized user profile holding an alias, database, server, user name and password.
 * The password is kept only as Base64 TripleDES ciphertext in CryptedPassword, which is the value
 * that gets serialized. Password encrypts on set and decrypts on get, using the key and IV set in
 * the constructor.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace CYVETO.Sys.Obj
{
	/// <summary>
	/// Summary description for Config.
	/// </summary>
	[XmlRoot("UserConfig")]
	public sealed class Config
	{
		[XmlAttribute]
		public string Name;
	
		[XmlElement(IsNullable=false)]
		string userAlias;
		string dBName;
		string dBServer;
		string userName;
		public Config()
		{
			desKey = asce.GetBytes("DES_KEY_PLACEHLD");
			desIV = asce.GetBytes("DES_IV_0");
		}
		private ASCIIEncoding asce = new ASCIIEncoding();
		private byte[] desKey = null;
		private byte[] desIV = null;
		private int keySize = 128;
		private string password = null;

		public string UserAlias 
		{
			get
			{
				return userAlias;
			}
			set
			{
				userAlias = value;
				// Keeps the Name XML attribute equal to the alias.
				Name = value;
			}
		}
		public string DBName
		{
			get
			{
				return dBName;
			}
			set
			{
				dBName = value;
			}
		}
		public string DBServer
		{
			get
			{
				return dBServer;
			}
			set
			{
				dBServer = value;
			}
		}
		public string UserName
		{
			get
			{
				return userName;
			}
			set
			{
				userName = value;
			}
		}

		public string CryptedPassword
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		/// <summary>
		/// Excluded from XML so that only the ciphertext is stored. Each get decrypts again, and a
		/// null or empty ciphertext reads as an empty string.
		/// </summary>
		[XmlIgnore]
		public string Password
		{
			get 
			{
				return Decrypt(password); 
			}
			set 
			{
				password = Encrypt(value);
			}
		}

		private string Encrypt(string data)
		{ 
			// Empty or null input is stored as an empty string, not null.
			if ((data == null) || (data == ""))
                return "";
			MemoryStream MemStr = new MemoryStream(); 
            byte[] dataBytes = Encoding.UTF8.GetBytes(data);
			TripleDES tDES = new TripleDESCryptoServiceProvider();
			// A 128-bit key size selects the two-key variant. The cipher keeps its default mode
			// and padding, so output comes in whole 8-byte blocks: a 5-byte password pads to 8
			// bytes and encodes as 12 Base64 characters.
			tDES.KeySize = keySize;
			CryptoStream crypKey = new CryptoStream(MemStr, tDES.CreateEncryptor(desKey,desIV), CryptoStreamMode.Write);
			crypKey.Write(dataBytes, 0, dataBytes.Length);
			crypKey.FlushFinalBlock();
		
			// After FlushFinalBlock the stream position equals the ciphertext length. That length
			// sizes the result array before the stream is rewound and read.
			byte[] encBytes = new byte[MemStr.Position];
			MemStr.Position = 0;
			MemStr.Read(encBytes, 0, encBytes.Length);
			crypKey.Close(); 
            string result = Convert.ToBase64String(encBytes, 0, encBytes.Length);

			return result;
		} 
		 
		private string Decrypt(string data) 
		{ 
			if ((data == null) || (data == ""))
				return "";
			byte[] encBytes = Convert.FromBase64String(data);
		
			MemoryStream MemStr = new MemoryStream(encBytes.Length); 
			TripleDES tDES = new TripleDESCryptoServiceProvider();
			tDES.KeySize = keySize;

			CryptoStream crypKey = new CryptoStream(MemStr, tDES.CreateDecryptor(desKey,desIV), CryptoStreamMode.Read);
		
			MemStr.Write(encBytes, 0, encBytes.Length);
			MemStr.Position=0; 
			
			// StreamReader decodes the plaintext as UTF-8 by default, matching Encrypt. Invalid
			// Base64 already throws in FromBase64String above.
			string result = new StreamReader(crypKey).ReadToEnd();
			crypKey.Close();
			return result;
		}		
	}
}
