// Stand-in for Xceed.Zip.Licenser (Xceed Zip for .NET): the licence key of the component; this stand-in accepts no key.
using System.ComponentModel;

namespace Xceed.Zip
{
    public static class Licenser
    {
        public static string LicenseKey { get; set; }

        /// <summary>
        /// Refuses every key: the stand-in has no way to tell a bought Xceed key, so an archive cannot be opened.
        /// </summary>
        internal static void Check(System.Type type)
        {
            throw new LicenseException(type, null, "Xceed Zip: licenční klíč '" + LicenseKey + "' není platný.");
        }
    }
}
