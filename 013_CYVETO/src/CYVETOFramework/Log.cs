using System;
using System.IO;
using CYVETO.Sys;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Ladici zapisy do souboru.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Pri zapnutem logovani odhlasovani (client.config misc/logujOdhlasovani) pripise radek do souboru adresar\soubor.
        /// </summary>
        public static void LogujOdhlasovani(string adresar, string soubor, string format, params object[] args)
        {
            if (!AvTrace.LogujOdhlasovani)
                return;
            try
            {
                File.AppendAllText(Path.Combine(adresar, soubor), string.Format(format, args) + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }
    }
}
