// Stand-in for the PDFConvertNG library's queries (engine folder from the registry, Windows version), reached as PDFConvertNG.PDFConvertNG.
using System;
using PdfConvert;

namespace PDFConvertNG
{
    /// <summary>
    /// Volajici (NativePrintSupport v SharedClasses.DokumentyElo) pisi PDFConvertNG.PDFConvertNG.X; tam jmeno
    /// PDFConvertNG znamena tridu SharedClasses.DokumentyElo.PDFConvertNG, ktera od teto tridy dedi vnorenou tridu PDFConvertNG.
    /// </summary>
    public abstract class PDFConvertNGZaklad
    {
        public static class PDFConvertNG
        {
            /// <summary>
            /// Slozka enginu z registru, do ktere PostScriptova tiskarna tiskne temp.ps.
            /// </summary>
            public static string GetFromWinReg()
            {
                throw new NeniKDispoziciException("Tisk do PostScriptu pro převod do PDF");
            }

            /// <summary>
            /// Verze Windows jako "2000", "XP", "Vista" nebo "7" (novejsi Windows take "7"); jine systemy jejich verze.
            /// </summary>
            public static string GetOSInfo()
            {
                OperatingSystem os = Environment.OSVersion;
                if (os.Platform != PlatformID.Win32NT)
                    return os.VersionString;
                Version v = os.Version;
                if (v.Major == 5)
                    return v.Minor == 0 ? "2000" : "XP";
                if (v.Major == 6 && v.Minor == 0)
                    return "Vista";
                return v.Major >= 6 ? "7" : os.VersionString;
            }
        }
    }
}
