using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

using JalveVex.Basics;

namespace JalveVex.Reporting
{
	/// <summary>
	/// Determine type of library according to key<br>
	/// To set key value you must set class attribute "RegisterKey" <br>
	/// Example : [RegisterKey("Your Code is here ")]<br>
	/// If no key is set, the key is read from the registry
	/// If no or bad key is found then trial version is assumed
	/// </summary>
	public class Register
	{
		private Register()
		{
		}

		private static ProductVersion version = ProductVersion.UnDefined;
		private static string licenseKey=string.Empty;

		/// <summary>
		/// Return type of library version
		/// </summary>
		public static ProductVersion Version
		{
			get
			{
				// The edition is looked up once and cached. SetLicenseKey resets it to UnDefined
				// to force a new lookup.
				if (version == ProductVersion.UnDefined)
				{
					DefineVersion();
				}

				return version;
			}
		}

		private static void DefineVersion()
		{
      // Lookup order is the key from SetLicenseKey, then the registry value, then
      // RegisterKeyAttribute. A null key set through SetLicenseKey skips both lookups and ends as
      // Trial, because null never equals string.Empty.
      string key = licenseKey;

      // check for key entered via Run of License generator
      if (key == string.Empty)
      {
        try
        {
          // If the subkey is missing, the result is null and GetValue throws. The catch treats
          // that as no registry key.
          RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\alvaTix.Net");

          string regkey = (string)rk.GetValue("Report Sharp-Shooter");

          if (regkey != null)
            key = regkey;
        }
        catch
        {
        }
      }
			// if no key found then search in the entry assembly
			// serach for RegisterKeyAttribute
			try
			{
				if (key==string.Empty)
				{
					Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
					foreach (Assembly asm in asms)
					{
						// Only assemblies with an entry point are searched, so attributes placed
						// in library assemblies are ignored.
						if (asm.EntryPoint != null)
						{
							// Look for all types
							Type[] types = asm.GetTypes();

							foreach (Type t in types)
							{
								// The first type found with the attribute supplies the key.
								object[] registerKeys = t.GetCustomAttributes(typeof(RegisterKeyAttribute),false);
								if (registerKeys.Length != 0)
								{
									RegisterKeyAttribute registerKey = (RegisterKeyAttribute)registerKeys[0];
									key = registerKey.Key;
									break;
								}
							} 
						}
					}
				}
			}
			catch {}

			
			if (key == string.Empty)
				version = ProductVersion.Trial;
			else
				version = GetVersionByKey(key); 
		}

		private static ProductVersion GetVersionByKey(string key)
		{
			try
			{
				HashAlgorithm alg = new SHA1CryptoServiceProvider();
				// Non-ASCII characters in the key become '?' before hashing.
				byte[] hashValue = alg.ComputeHash(Encoding.ASCII.GetBytes(key));

				// The first four hash bytes are read as a big-endian int. A first byte of 0x80 or
				// more makes it negative; for example, bytes 80 00 00 01 give -2147483647.
				int num = (hashValue[0] << 24) + (hashValue[1] << 16) + (hashValue[2] << 8) + hashValue[3];
      
				switch (num)
				{
          // Academic
				  case -694194440:				  
            return ProductVersion.Academic;

					// Professional
					case -190090490:
						return ProductVersion.Professional;

					// Standard
 					case -697628279:
						return ProductVersion.Standard;

					// Lite
					case 6301450:
						return ProductVersion.Lite;

					// Web
					case 1707247840:
						return ProductVersion.Web;

					default:			
						break;

				}
			}catch{}
			// A hash that matches no case, or any failure while hashing, results in Trial.
			return ProductVersion.Trial;
		}


		internal static string VersionDescription
		{
			get
			{
				if (Version == ProductVersion.Trial)
					return "Trial version. Please register.";
				else
					return Version.ToString() + " edition";
			}
		}

		/// <summary>
		/// Set license key (This key has precedence over registration stored in registry or 
		/// by applying value from .ctor
		/// </summary>
		/// <param name="key"></param>
		public static void SetLicenseKey(string key)
		{
			// The next read of Version runs the lookup again using this key.
			version = ProductVersion.UnDefined;
			licenseKey = key;
		}
	}

	/// <summary>
	/// Register key attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RegisterKeyAttribute: Attribute
	{
		private string key = string.Empty;

		/// <summary>
		/// Make new attribute
		/// </summary>
		/// <param name="key"></param>
		public RegisterKeyAttribute(string key)
		{
			this.key = key;
		}

		/// <summary>
		/// Key value
		/// </summary>
		public string Key
		{
			get
			{
				return key;
			}
		}
	}
}
