using System;
using System.Text;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Protokol uvolnovani pameti agendami: kolik pameti zustalo obsazeno po otevreni a zavreni agendy.
    /// </summary>
    public static class MemoryDifferenceLoger
    {
        private static readonly StringBuilder protokol = new StringBuilder();
        private static readonly object zamek = new object();

        /// <summary>
        /// Zapise agendu s obsazenou pameti pred otevrenim a po zavreni (v bajtech).
        /// </summary>
        public static void Zapis(string agenda, long pred, long po)
        {
            lock (zamek)
            {
                protokol.AppendLine(string.Format("{0:HH:mm:ss} {1}: před {2}, po {3}, rozdíl {4}", DateTime.Now, agenda,
                    Sys.Data.Utils.BytesCountToString(pred), Sys.Data.Utils.BytesCountToString(po), Sys.Data.Utils.BytesCountToString(po - pred)));
            }
        }

        public static string GetProtocol()
        {
            lock (zamek)
            {
                return protokol.ToString();
            }
        }
    }
}
