/*
 * Static helpers shared across the application: detecting named host processes, resolving the
 * application directory, locating and creating a persistent data directory, normalizing path
 * separators, identifying the OS family, and stripping comments from SQL scripts. GetAppPath
 * relies on CYVETOPlatform and BezimPodIIS: the platform decides whether IIS trimming may apply,
 * and the IIS check decides whether the \bin\ suffix is cut. GetAndCreatePermanentDirectory builds
 * on GetAppPath and reads the static IsClient flag and the CYVETOAplication singleton, so IsClient
 * should be set before first use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Data.SqlClient;

namespace CYVETO.Sys
{
    /// <summary>
    /// Contains several commonly used C# functions and properties.
    /// </summary>
    public class SharedFramework
    {
        public enum CYVETOPlatformEnum
        {
            Unknown = 0,
            Win = 1,
            Unix = 2
        }

        /// <summary>
        /// Static flag set by the host through IsClient; it selects between the server and client
        /// paths in GetAndCreatePermanentDirectory.
        /// </summary>
        private static bool isClient = false;

        /// <summary>
        /// Private constructor: every member is static, so the class is never instantiated.
        /// </summary>
        private SharedFramework()
        {
        }

        public static bool NotDesignMode
        {
            get
            {
                // Starts as true, so if reading process names throws, the code assumes it is not
                // in design mode.
                bool notDesignMode = true;
                try
                {
                    notDesignMode = innerNotDesignMode;
                }
                catch (Exception ex)
                {
                }

                return notDesignMode;
            }
        }

        static private bool innerNotDesignMode
        {
            get
            {
                // False when the current process name equals one of three listed names, compared
                // exactly and case-sensitively; each comparison queries the current process again.
                return
                Process.GetCurrentProcess().ProcessName != "devenv"
                && Process.GetCurrentProcess().ProcessName != "MDA_WinClient"
                && Process.GetCurrentProcess().ProcessName != "MDA_WinClient.vshost";
            }
        }

        public static SqlInfoMessageEventHandler infoMessageNaJednoPouziti;

        /// <summary>
        /// Returns the application directory path.
        /// </summary>
        public static string GetAppPath()
        {
            return SharedFramework.GetAppPath(false);
        }

        public static string CYVETOAdresarKterySeNemaze
        {
            get { return "_Nemazat_"; }
        }

        public static string GetAndCreatePermanentDirectory
        {
            get
            {
                // Default is the folder under the application directory. A server process
                // (IsClient false) uses AvTrace.UNCAdresarKterySeNemaze instead whenever that
                // value is non-empty.
                string dataPath = Path.Combine(GetAppPath(), CYVETOAdresarKterySeNemaze);
                if (!IsClient && !string.IsNullOrEmpty(CYVETO.Sys.AvTrace.UNCAdresarKterySeNemaze)) dataPath = CYVETO.Sys.AvTrace.UNCAdresarKterySeNemaze;

                // A client running under the XBAP interface overrides both, using a CYVETOData
                // folder under the user's local application data.
                if (IsClient && CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.XBAP)
                {
                    string appDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CYVETOData");
                    dataPath = Path.Combine(appDataPath, CYVETOAdresarKterySeNemaze);
                }

                // The getter creates the directory when it is missing, so merely reading the
                // property can touch the file system; CreateDirectory also creates missing
                // parents.
                if (!Directory.Exists(dataPath)) Directory.CreateDirectory(dataPath);
                return dataPath;
            }
        }

        public static bool IsClient { get { return isClient; } set { isClient = value; } }

        public static void ResetAbort()
        {
            try
            {
                // Thread.ResetAbort throws ThreadStateException when no abort was requested on the
                // current thread. That case is ignored, so the method can be called
                // unconditionally.
                System.Threading.Thread.ResetAbort();
            }
            catch (System.Threading.ThreadStateException)
            { }
        }

        /// <summary>
        /// Replace the chars that are not avalaible for the current OS.
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string CheckSeparatorChars(string inputString)
        {
            // Null or empty input is returned as is. Otherwise every backslash becomes the
            // platform's separator: "a\b" becomes "a/b" on Unix and stays unchanged on Windows.
            string result = inputString;

            if (!string.IsNullOrEmpty(result))
            {
                result = result.Replace("\\", Path.DirectorySeparatorChar.ToString());
            }

            return result;
        }

        /// <summary>
        /// Returns a CYVETOPlatformEnum value of the current OS.
        /// </summary>
        public static CYVETOPlatformEnum CYVETOPlatform
        {
            get
            {
                CYVETOPlatformEnum sessionOs = CYVETOPlatformEnum.Unknown;
                // Matches on the lowercased PlatformID name. Win32NT, Win32Windows, Win32S and
                // WinCE contain "win", Unix gives "unix", and anything else, such as MacOSX, stays
                // Unknown.
                string osValue = System.Environment.OSVersion.Platform.ToString().ToLower();

                // check for Win platfrom
                if (osValue.Contains("win"))
                {
                    sessionOs = CYVETOPlatformEnum.Win;
                }

                // check for Unix platform
                if (osValue.Contains("unix"))
                {
                    sessionOs = CYVETOPlatformEnum.Unix;
                }

                return sessionOs;
            }
        }
    
        /// <summary>
        /// Vraci cestu k adresari aplikace
        /// </summary>
        /// <param name="bezUprav"></param>
        /// <returns></returns>
        public static string GetAppPath(bool bezUprav)
        {
            // Directory part of the executing assembly's CodeBase with the leading "file:" plus
            // separator removed; for an assembly in C:\site\bin this gives C:\site\bin.
            string sResult = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase).Replace("file:" + Path.DirectorySeparatorChar, "");
            // On Unix a leading slash is prepended, and the IIS trimming below is skipped
            // regardless of bezUprav.
            if (CYVETOPlatform == CYVETOPlatformEnum.Unix)
            {
                sResult = "/" + sResult;
                bezUprav = true;
            }

            if (!bezUprav && BezimPodIIS)
            {
                #region Na serveru s IIS je jina aplikace.path, tudiz je dobre ukoncit adresou aplikace

                // Cuts the path at the first \bin\ segment, found case-insensitively. The appended
                // backslash lets a path ending in \bin match too: for C:\site\bin the position is
                // 7 and the result is C:\site.
                int pos = (sResult.Trim() + @"\").ToLower().IndexOf(@"\bin\");
                sResult = sResult.Remove(pos, sResult.Length - pos);

                #endregion
            }

            return sResult;
        }

        /// <summary>
        /// Existuje existence framework.dll v adresari /bin
        /// </summary>
        public static bool BezimPodIIS
        {
            get
            {
                // True only when the assumed path of framework.dll beside the executing assembly,
                // lowercased, ends in bin\framework.dll and a web.config exists one level up. For
                // example, c:\site\bin\framework.dll checks c:\site\web.config; the DLL itself is
                // not checked for existence.
                bool result = false;
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase).ToLower().Replace("file:" + Path.DirectorySeparatorChar, "");
                path = Path.Combine(path, "framework.dll");
                path = path.ToLower();
                // remove from path possible unnesesery directories e.g. NUnit tests
                if (path.Contains(@"bin\framework.dll") && System.IO.File.Exists(path.Replace(@"bin\framework.dll", "web.config")))
                    result = true;

                return result;
            }
        }
    
        public static bool IsCYVETOEnvironment()
        {
            WindowsIdentity User = WindowsIdentity.GetCurrent();
            // True when the current Windows account name contains any of three domain prefixes;
            // the non-short-circuit | evaluates all three IndexOf calls.
            if (User.Name.IndexOf(@"PROSEK\") > -1 | User.Name.IndexOf(@"KRE\") > -1 | User.Name.IndexOf(@"HK\") > -1)
                return true;
            else return false;
        }

        public static string RemoveAllSQLComments(string sqlScript, bool throwEx)
        {

           
            if (!string.IsNullOrEmpty(sqlScript))
            {
                string spacesString = null;
                string tabsString = null;

                for (int i = 1; i < 20; i++)
                {
                    spacesString = "".PadRight(i, ' ');
                    tabsString   = "".PadRight(i, '\t');
                    sqlScript = sqlScript.Replace("/" + spacesString + "*", "/*")
                             .Replace("*" + spacesString + "/", "*/")
                             .Replace("/" + tabsString   + "*", "/*")
                             .Replace("*" + tabsString   + "/", "*/");
                }


           
                #region "/* */" block remove

                int scriptLength = sqlScript.Length;
                int commentEndPosition = -1;


                int gostartPos = -1;
               

                // 첫번째 start position 
                int commentStartPosition = sqlScript.IndexOf("/*");

                while (commentStartPosition  > -1)
                {

                    if ((commentStartPosition+2) < scriptLength)
                        gostartPos = sqlScript.IndexOf("/*", commentStartPosition+2);
                 

                    // ending position
                    commentEndPosition = sqlScript.IndexOf("*/");


                    while ((commentEndPosition > -1) && (gostartPos > -1) && (gostartPos < commentEndPosition))
                    {                     
               
                        if ((gostartPos + 2) < scriptLength)
                            gostartPos = sqlScript.IndexOf("/*", gostartPos + 2);    
                  
                        if ((commentEndPosition + 2) < scriptLength)
                            commentEndPosition = sqlScript.IndexOf("*/", commentEndPosition + 2);                  
                  

                    }
                  
                    if (commentEndPosition > -1)
                        commentEndPosition += 2;

                    // we should keep concern the case when "/*" exists but "*/"
                    commentEndPosition = Math.Min(commentEndPosition, scriptLength);
                    
                  
                    if (throwEx && commentEndPosition == -1)
                        throw new Exception("Could not find end of comment */");

                    if (commentEndPosition > commentStartPosition)
                    {
                        sqlScript = sqlScript.Remove(commentStartPosition, commentEndPosition - commentStartPosition);
                    }
                    else
                    {
                        // Reached when the end found does not lie after the start; the rest of the
                        // script is cut off.
                        sqlScript = sqlScript.Remove(commentStartPosition);
                    }

                    // refresh script variables
                    scriptLength = sqlScript.Length;                    
                    // Length and start are recomputed because Remove shortened the script.
                    commentStartPosition = sqlScript.IndexOf("/*");
                }
                #endregion

                #region "--" block remove

                commentStartPosition = sqlScript.IndexOf("--");

                while (commentStartPosition > -1)
                {
                    // A line comment runs to the next line break, and the break is removed too, so
                    // "a -- b\nc" becomes "a c" on one line.
                    commentEndPosition = sqlScript.IndexOf("\n", commentStartPosition);

                    // if -1 then there isn't enter we check CR char other case we jump CR char
                    if (commentEndPosition == -1)
                        commentEndPosition = sqlScript.IndexOf("\r", commentStartPosition);

                    if (commentEndPosition > -1)
                        commentEndPosition++;

                    // when there is no CR char then we remove what is after start position to the end of string
                    commentEndPosition = Math.Min(commentEndPosition, sqlScript.Length);


                    if (commentEndPosition > commentStartPosition)
                    {
                        sqlScript = sqlScript.Remove(commentStartPosition, commentEndPosition - commentStartPosition);
                    }
                    else
                    {
                        // No line break follows, so the comment runs to the end of the script.
                        sqlScript = sqlScript.Remove(commentStartPosition);
                    }

                    // refresh script variables 
                    commentStartPosition = sqlScript.IndexOf("--");
                }
                #endregion
            }

            return sqlScript;
        }

     

    }
}
