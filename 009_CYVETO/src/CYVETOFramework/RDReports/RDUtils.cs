using System;
using System.Text;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Pomocne prevody pro sestavy.
    /// </summary>
    public static class RDUtils
    {
        /// <summary>
        /// Prevede pole bajtu (napr. md5 hash) na retezec hexadecimalnich cislic, dve na bajt.
        /// </summary>
        public static string ByteArrayToString(byte[] pole)
        {
            StringBuilder sb = new StringBuilder(pole.Length * 2);
            foreach (byte b in pole)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
