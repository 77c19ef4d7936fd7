/*
 * Loads application settings from an XML config file and holds them in static fields, and writes
 * trace lines and an XML timing log. The first trace call looks in the application directory for
 * the client config, then server.config, then web.config. It caches the XML on
 * CYVETOAplication.ClientConfigCache and parses it in nactiConfigZXml. That step sets the trace
 * switch and subtype filter, the user type, proxy and compression flags, the automat settings and
 * the Trace listeners. A FileSystemWatcher on the chosen file repeats the load after each write.
 * Each load raises ZmenaConfigEvent, and the read-only properties expose the last parsed values.
 */
using System;
using System.IO;
using System.Data;
using System.Security.Principal;
using System.Linq;
using System.Threading;
using System.Collections;
using System.Diagnostics;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.Sys.Data;
using CYVETO.Prizpusobeni;

namespace CYVETO.Sys
{
    /// Provides trace functionality for the application.
    public class AvTrace
    {
        /// <summary>
        /// Members have explicit values 0 to 45. The userType parser in nactiConfigZXml yields only
        /// Developer, Administrator, Tester, Automat or User, so the other members appear only when
        /// the UserType property is assigned in code.
        /// </summary>
        public enum UserTypeEnum
        { 
            Developer = 0
            , Tester = 1
            , User = 2
            , Automat = 3
            , TestovaciRobot = 4
            , Administrator = 5
            , Admin = 6
            , AutomaticngImportUctu = 7
            , CYVETOKontroler = 8
            , CYVETOLadeni = 9
            , Dev = 10
            , Develop = 11
            , DurobPlus = 12
            , E_Auto = 13
            , ErrorDeveloper = 14
            , Externi = 15
            , InteRop = 16
            , Isp = 17
            , Klient = 18
            , LocalDebug = 19
            , MainAdmin = 20
            , Normal = 21
            , OverovaciAgenda = 22
            , Performance = 23
            , Plan = 24
            , PriRuznychPouzivatelichVubecNeni = 25
            , Programator = 26
            , QuickTask = 27
            , Robot = 28
            , Service = 29
            , Standard = 30
            , TaskUser = 31
            , TestRobot = 32
            , Torlano = 33
            , Uzivatel = 34
            , Virus = 35
            , Vyvojar = 36
            , WS = 37
            , Web = 38
            , WebService = 39
            , WebTest = 40
            , WindowsService = 41
            , odMatky = 42
            , proBetaTestery = 43
            , proServicu = 44
            , vTon = 45
        }


        /// <summary>
        /// Compress hands out one shared static instance, so a change made through these setters is
        /// seen by every reader. Neither property is filled by the config loader.
        /// </summary>
        public class CompressProperties
        {
            private bool komprimovat = false;
            /// <summary>
            /// The setter accepts any value, including zero or negative, unlike the counters in
            /// AutomatProperties, which are clamped.
            /// </summary>
            private int odJakeVelikosti = 1024;

            public CompressProperties()
            {
            }

            public bool Komprimovat
            {
                get { return komprimovat; }
                set { komprimovat = value; }
            }

            public int OdJakeVelikosti
            {
                get { return odJakeVelikosti; }
                set { odJakeVelikosti = value; }
            }
        }

        /// <summary>
        /// Mutable settings read from the first automat element of the config. nactiConfigZXml
        /// resets most of them before reading that element, so each load starts from its own
        /// defaults. Prodleva, MaxPocetAgend and DobaBehuAutomatu are the exceptions.
        /// </summary>
        public class AutomatProperties
        {
            /// <summary>
            /// The loader sets only Standard, LowLevelSingle and LowLevelInGroup. Any other type
            /// value in the config leaves Standard.
            /// </summary>
            public enum TypAutomatuEnum
            {
                Standard = 0
                ,LowLevelSingle = 1
                ,LowLevelInGroup = 2
                ,Dokumentace = 3
                ,Complex = 4
                ,ComplexPostupne = 5
            }
            /// <summary>
            /// DateTime.MinValue means no start time. The loader also falls back to it when the
            /// attribute cannot be converted.
            /// </summary>
            private DateTime casSpusteniApplikace = DateTime.MinValue;
            private TypAutomatuEnum typAutomatu = TypAutomatuEnum.Standard;
            private int pocetInstanciApp = 1;
            private int pocetRestartAppPoDokonceni = 1;
            private bool potlacitVeskereChyby = false;
            private bool automatickyZalogovat = false;
            private int pocetCyklu = 0;
            /// <summary>
            /// Prodleva, MaxPocetAgend and DobaBehuAutomatu are not in the reset block of
            /// nactiConfigZXml. When their attribute is absent or invalid, they keep the value from
            /// the previous load.
            /// </summary>
            private int prodleva = 0;
            private int maxPocetAgend = 15;
            private int dobaBehuAutomatu = 0;
            private int pocetOpravVAgende = 0;
            /// <summary>
            /// Both arrays stay null until a load finds an automat element. From then on they are
            /// non-null, though possibly empty.
            /// </summary>
            private string[] agendy = null;
            private string[] sestavy = null;
            public AutomatProperties()
            {
            }

            public DateTime CasSpusteniApplikace
            {
                get { return casSpusteniApplikace; } set { casSpusteniApplikace = value; }
            }
            public TypAutomatuEnum TypAutomatu
            {
                get { return typAutomatu; } set { typAutomatu = value; }
            }

            public int PocetInstanciApp
            {
                get { return pocetInstanciApp; }
                set
                {
                    pocetInstanciApp = value;
                    // The lower bound is 1. Assigning 0 or -5 stores 1, so the getter never
                    // returns less than 1.
                    if (pocetInstanciApp < 1) pocetInstanciApp = 1;
                }
            }

            public int PocetRestartAppPoDokonceni
            {
                get { return pocetRestartAppPoDokonceni; }
                set
                {
                    pocetRestartAppPoDokonceni = value;
                    // Same clamp to 1. The loader's reset assigns 0 here, and the getter then
                    // returns 1, not 0.
                    if (pocetRestartAppPoDokonceni < 1) pocetRestartAppPoDokonceni = 1;
                }
            }

            public bool PotlacitVeskereChyby
            {
                get { return potlacitVeskereChyby; } set { potlacitVeskereChyby = value; }
            }

            public bool AutomatickyZalogovat
            {
                get { return automatickyZalogovat; } set { automatickyZalogovat = value; }
            }

            public int PocetCyklu
            {
                get { return pocetCyklu; } set { pocetCyklu = value; }
            }

            public int Prodleva
            {
                get { return prodleva; } set { prodleva = value; }
            }

            public int MaxPocetAgend
            {
                get { return maxPocetAgend; } set { maxPocetAgend = value; }
            }
            
            public int DobaBehuAutomatu
            {
                get { return dobaBehuAutomatu; } set { dobaBehuAutomatu = value; }
            }
            
            public int PocetOpravVAgende
            {
                get { return pocetOpravVAgende; } set { pocetOpravVAgende = value; }
            }

            public string[] Agendy
            {
                get { return agendy; } set { agendy = value; }
            }

            public string[] Sestavy
            {
                get { return sestavy; } set { sestavy = value; }
            }
        }

        /// <summary>
        /// Filter for innerWriteToTrace. With Unknown configured, every subtype is written.
        /// Otherwise only calls that pass the configured subtype get through.
        /// </summary>
        public enum TraceSubType
        {
              Unknown = 0
            , SQLCommands = 1
            , RemotingCall = 2
        }

        /// Defines values describing the types of traces.
        public enum TraceType
        {
            /// Simple informational text.
            Info,	
            /// A nonfatal error that warrants attention.
            Warning,	
            /// A fatal error.
            Error,
            /// Akce uzivatele (start aplikace, prihlaseni ...).
            UserOperation,
            /// <summary>
            /// Alias with the same numeric value as Warning, so the two compare equal and select
            /// the same case.
            /// </summary>
            warning = Warning
        }

        /// Navrací informaci o tom, zda je kód spuštěn na klientu, nebo na serveru
        public static bool jsemNaKlientu { get { return _jsemNaKlientu; } }
        /// <summary>
        /// Set only by zmenaConfig: true when the client config is found, false for server.config
        /// or web.config. It decides whether errors are shown in a MessageBox and whether proxy
        /// credentials are applied.
        /// </summary>
        private static bool _jsemNaKlientu = false;

        /// Název klientského konfiguračního souboru; pokud existuje varianta s identifikátorem aplikace, vrací ji
        public static string FileNameClientConfigApplicationIdentifier
        {
            get { 
                // The name with the identifier appended wins when such a file exists. For
                // identifier X, "client.config.X" is chosen over "client.config". Only the file's
                // existence is tested here.
                if (File.Exists(Path.Combine(SharedFramework.GetAppPath(), fileNameClientConfig + "." + CYVETOAplication.Instance.ApplicationIdentifier)))
                    return fileNameClientConfig + "." + CYVETOAplication.Instance.ApplicationIdentifier;
                else 
                    return fileNameClientConfig;
            }
        }

        /// <summary>
        /// Base name; the getter above may return it with the application identifier appended.
        /// </summary>
        private static string fileNameClientConfig = "client.config";
        /// <summary>
        /// Name of the config file found by the last zmenaConfig, or empty when none was found. It
        /// also becomes the watcher's file filter.
        /// </summary>
        private static string clientVsServer = "";
        /// <summary>
        /// One-time guard for the lazy initialization in innerWriteToTrace.
        /// </summary>
        private static bool zapnutiFSWProbehlo = false;
        /// <summary>
        /// Not reset by nactiConfigZXml, so a filter stays in force after its attribute is removed,
        /// until another value is parsed.
        /// </summary>
        private static TraceSubType proJakySubtypeTrasovat = TraceSubType.Unknown;

        public static event EventHandler ZmenaConfigEvent;

        private static bool traceZapnut = false;
        /// <summary>
        /// Restored to Binary at the start of each load. Only the value "xml" switches it.
        /// </summary>
        private static System.Data.SerializationFormat dataSetRemotingFormat = System.Data.SerializationFormat.Binary;
        private static bool compressSink = false;
        private static string traceFilePath = "";
        private static bool versionHardCheck = true;
        private static bool certLoginEnabled = false;
        private static int pocetOpakovaniSelectProException = 0;        
        private static int pocetMSCasProSelectProException = 0;        
        private static bool logovatSitCSV = false;
        private static bool windowsLoginEnabled = true;
        private static bool onlyOneProxy = true;
        /// <summary>
        /// Single shared instance returned by Compress.
        /// </summary>
        private static CompressProperties compress = new CompressProperties();
        /// <summary>
        /// Starts true. A load can only set it to false, when any NoCasovaneSablony element exists;
        /// no load sets it back.
        /// </summary>
        private static bool casovaneSablony = true;
        /// <summary>
        /// Not read from the config. It changes only through SetBezimBezDatabaze.
        /// </summary>
        private static bool bezimBezDatabaze = false; 
        /// <summary>
        /// Null until a load finds the uncAdresarNemazat attribute; stored trimmed.
        /// </summary>
        private static string uncAdresarKterySeNemaze = null;
        /// <summary>
        /// Changed only through the ZakazatRemoting setter, never by a config load.
        /// </summary>
        private static bool zakazatRemoting = false;
        private static bool oneProxyWS = false;
        private static bool oneProxyWCF = true;
        /// <summary>
        /// The three proxy fields are not reset between loads. When their attributes disappear, the
        /// earlier values remain.
        /// </summary>
        private static string proxyUserName = "";
        private static string proxyPassword = "";
        private static string proxyDomain = "";
        private static bool logujOdhlasovani = false;
        private static string logPathWcf = "";
        private static bool logWcf = false;
        /// <summary>
        /// Shown until a load finds an HTHotline endpoint. A load then replaces it with "WCF: " or
        /// "REMOTING: " followed by the address.
        /// </summary>
        private static string addressProxyHT = "Lokální aplikační server, bez přesměrování na proxy server";

        /// <summary>
        /// The loader only ever sets this to true and never clears it on reload.
        /// </summary>
        private static bool wcfStreamed;

        /// <summary>
        /// Nastaví se na true, pokud má první customBinding v konfiguraci transferMode="streamed".
        /// </summary>
        public static bool WcfStreamed { get => wcfStreamed; set => wcfStreamed = value; }

        /// <summary>
        /// Named misc values parsed from the config. Set back to null at each load, so getMiscParam
        /// falls back to defaults until setMiscParam stores something again.
        /// </summary>
        private static Hashtable htMiscParams = null;

        /// <summary>
        /// Default when no userType attribute exists or a load fails.
        /// </summary>
        private static UserTypeEnum userType = UserTypeEnum.User;
        private static AutomatProperties automat = new AutomatProperties();


        /// <summary>
        /// Initializes a new instance of the <see cref="AvTrace"/> class.
        /// </summary>
        public AvTrace()
        {
        }



        private static StreamWriter openWriter;
        /// <summary>
        /// Opens the automat log lazily on first use. It tries automatTime_0.xml up to
        /// automatTime_99.xml, relative to the current working directory, and keeps the first that
        /// opens. If all 100 attempts fail, it returns null, and the caller's WriteLine throws
        /// NullReferenceException.
        /// </summary>
        private static StreamWriter getWriter()
        {
            if (openWriter == null)
            {
                int i = 0;
                while (i < 100)
                {
                    try
                    {
                        // File.CreateText overwrites an existing file. A file held open elsewhere
                        // throws, so the next index is tried. Example: if automatTime_0.xml is
                        // locked by another process, this process writes automatTime_1.xml.
                        openWriter = File.CreateText(String.Format("automatTime_{0}.xml", i));
                        openWriter.WriteLine("<root>");
                    }
                    catch
                    {
                        i++; continue;
                    }
                    // Leaves the loop after the first file that opened and took the root tag.
                    break;
                }
            }
            return openWriter;
        }
        /// <summary>
        /// Uzavře automatický logovací soubor
        /// </summary>
        public static void CloseAutomatLog()
        {
            if (openWriter != null)
            {
                openWriter.WriteLine("</root>");
                openWriter.Close();
            }
        }

        /// <summary>
        /// Zaloguje událost
        /// Pokud je zadáno datum zacatek, doplní dobu trvání do loggu
        /// </summary>
        /// <param name="_text"></param>
        /// <param name="idAkce"></param>
        public static void WriteToAutomatLog(string idAkce,string _text)
        {
            WriteToAutomatLog(idAkce, _text, DateTime.MinValue);
        }
        /// <summary>
        /// Appends one self-closing zaznam element and flushes, so records reach the disk even if
        /// CloseAutomatLog is never called. idAkce and _text are inserted verbatim, so quotes or
        /// angle brackets in them break the XML.
        /// </summary>
        public static void WriteToAutomatLog(string idAkce, string _text, DateTime zacatek)
        {
            String trvani = "";
            String idString = "";
            // With a real start time, the duration is the whole number of seconds since zacatek,
            // truncated. Example: a start 2.7 seconds ago gives trvani="2".
            if (zacatek != DateTime.MinValue)
            {
                int i = (int)(DateTime.Now - zacatek).TotalSeconds;
                trvani = String.Format("trvani=\"{0}\"", i);
            }
            // An empty or null idAkce leaves the attribute out entirely.
            if (!String.IsNullOrEmpty(idAkce))
            {
                idString = String.Format("idAkce=\"{0}\"", idAkce);
            }
            // Example: idAkce "A1", text "start" and no start time produce <zaznam idAkce="A1"
            // popisek="start"  /> , with empty slots left as extra spaces.
            getWriter().WriteLine(String.Format("<zaznam {0} popisek=\"{1}\" {2} /> ", idString, _text, trvani));
            getWriter().Flush();
        }
        /// <summary>
        /// Zapíše text do trasování, pokud je trasování zapnuto a subtyp odpovídá
        /// subtypu z konfigurace (nebo je v konfiguraci "Unknown")
        /// </summary>
        /// <param name="text">text uzivatelske spravy</param>
        /// <param name="o">odkaz na objekt (jeho souctasti je i jmeno objektu)</param>
        /// <param name="type">typ trasy</param>
        /// <param name="sId">session ID</param>
        public static void WriteToTrace(string text, object o, TraceType type, string sId)
        {
            // Unknown as the subtype means this call is dropped whenever the config filters on a
            // specific subtype.
            WriteToTrace(text, o, type, sId, TraceSubType.Unknown);
        }

        public static void WriteToTrace(string text, object o, TraceType type, string sId, TraceSubType _subType)
        {
            // tenhle if odebirá pod XBAPem Trace
            if (CYVETOAplication.Instance.CYVETORozhrani != CYVETOAplication.CYVETOTypRozhrani.XBAP)
                innerWriteToTrace(text, o, type, sId, _subType);
        }

        /// <summary>
        /// Combines lazy configuration with writing. The first call outside XBAP loads the config
        /// and starts the file watcher. Every call then formats a semicolon-delimited line and
        /// writes it to System.Diagnostics.Trace when the filter allows.
        /// </summary>
        private static void innerWriteToTrace(string text, object o, TraceType type, string sId, TraceSubType _subType)
        {
            // tenhle if odebirá pod XBAPem Trace
            if (CYVETOAplication.Instance.CYVETORozhrani != CYVETOAplication.CYVETOTypRozhrani.XBAP
                && ! zapnutiFSWProbehlo)
            {
                // The flag is set before the load, so initialization runs once even if zmenaConfig
                // fails.
                zapnutiFSWProbehlo = true;
                zmenaConfig(null, null);

                // A watcher is created only when the first load found a config file. Without one,
                // a config file added later is never picked up.
                if (clientVsServer != "" && File.Exists(Path.Combine(SharedFramework.GetAppPath(), clientVsServer)))
                {
                    //Create new FileWatcher in current directory for config file
                    try
                    {
                        // The filter is the exact name found on first load, so writes to other
                        // config files in the directory are ignored.
                        FileSystemWatcher watcher = new FileSystemWatcher(SharedFramework.GetAppPath(), clientVsServer);

                        //Declare event handler
                        watcher.Changed += new FileSystemEventHandler(zmenaConfig);

                        // Only LastWrite changes are watched (reading the file in zmenaConfig is an
                        // access itself). The watcher is not stored in a field and is not disposed anywhere.
                        watcher.NotifyFilter = NotifyFilters.LastWrite;
                        // From here, each change raises zmenaConfig on a watcher thread,
                        // concurrently with callers of this class.
                        watcher.EnableRaisingEvents = true;
                    }
                    catch
                    {
                    }
                }
            }

            // Writes only when tracing is on and the subtype matches. Example: with
            // traceSubType="SQLCommands", calls passing SQLCommands are written. Calls through the
            // overloads without a subtype pass Unknown and are dropped.
            if (traceZapnut == true &&
                    (traceZapnut == true 
                 && (proJakySubtypeTrasovat == TraceSubType.Unknown || proJakySubtypeTrasovat == _subType) ) )
            {
                String delimiterDlaTextu = ";";
                text = text.Replace(delimiterDlaTextu, "_"); // oddělovač se v textu nahradí, aby nerozbil řádek trasy

                String prefix = "";
                String nazevObjektu = "";
                String sessionId = "";
                String traceLine;
                traceLine = prefix;
                // Line format: ;Time=;<long time>:<ms>;text; Objekt.Name=;<object>;
                // sessionId=;<id>; User_Name=;<machine>. Milliseconds are padded to three digits,
                // so 45 ms becomes "045". The time part follows the current culture.
                traceLine = traceLine + delimiterDlaTextu + "Time=" + delimiterDlaTextu + DateTime.Now.ToLongTimeString() + ":" + DateTime.Now.Millisecond.ToString().PadLeft(3, Convert.ToChar("0"));
                traceLine = traceLine + delimiterDlaTextu + text;
                // "null" is written literally when no object is passed; otherwise the object's
                // ToString result.
                nazevObjektu = "null";
                if (o != null)
                    nazevObjektu = o.ToString();
                traceLine = traceLine + delimiterDlaTextu + " Objekt.Name=" + delimiterDlaTextu + nazevObjektu;

                // A null session id leaves the sessionId field empty.
                sessionId = "";
                if (sId != null)
                    sessionId = sId.ToString();
                traceLine = traceLine + delimiterDlaTextu + " sessionId=" + delimiterDlaTextu + sessionId;
                // The value after User_Name= is Environment.MachineName, the computer's name.
                traceLine = traceLine + delimiterDlaTextu + " User_Name=" + delimiterDlaTextu + Environment.MachineName;
                
                try
                {
                    // The TraceType name is passed as the category, which standard listeners write
                    // before the message followed by a colon. The flush after every line keeps
                    // file listeners current. Listener exceptions are swallowed, so tracing never
                    // fails the caller.
                    Trace.WriteLine(traceLine, type.ToString());
                    Trace.Flush();
                }
                catch (Exception)
                {
                    ;
                }
            }
        }

        public static void WriteToTrace(string text, object o, string sId)
        {
            // Shortcut that writes at Info level with no subtype.
            AvTrace.WriteToTrace(text, o, TraceType.Info, sId);
        }

        public static void WriteToTrace(string text, object o, TraceType type)
        {
            // Passes a null session id, which appears as an empty sessionId field.
            AvTrace.WriteToTrace(text, o, type, null);
        }

        //*****************************************************

        public static bool TraceZapnut
        {
            // Changes only through a config load or the error fallbacks in zmenaConfig.
            get
            {
                return traceZapnut;
            }
        }

        public static SerializationFormat DataSetRemotingFormat
        {
            get { return dataSetRemotingFormat; }
        }

        public static bool PovolitSqlCommandCancelServer
        {
            get
            {
                // Comes from the nacitaniDat element through Convert.ToBoolean. A missing
                // attribute or an unparsable value such as "yes" is not stored, so this returns
                // true.
                object o = getMiscParam("povolitSqlCommandCancelServer");
                if (o != null && o is bool) return (bool)o;
                else return true;
            }
        }

        public static int DeleteUserMinutes
        {
            get
            {
                // Read from the misc element. Returns 60 when the attribute is absent or not an
                // integer.
                object o = getMiscParam("deleteUserMinutes");
                if (o != null && o is int) return (int)o;
                else return 60;
            }
        }
        /// <summary>
        /// Pokud je velikost velke sql prikazu vetsi nez tahle hodnota, loguje se celý sql command do logu
        /// </summary>
        public static int LogBigQueryLimit
        {
            get
            {
                // Returns 100000000 when the logBigQueryLimit attribute is absent or not an
                // integer.
                object o = getMiscParam("logBigQueryLimit");
                if (o != null && o is int) return (int)o;
                else return 100000000;
            }
        }
        /// <summary>
        /// Timeout nepotvrzené transakce; pokud není v konfiguraci, vrací 300
        /// </summary>
        public static int TimeoutUncommTran
        {
            get { 
                object o = getMiscParam("timeoutUncommTran");
                if (o != null && o is int) return (int)o;
                else return 300;
            }
        }
        public static bool PovolitRequeryVeVlakne
        {
            get
            {
                // The loader stores only false, when povReqVeVlakne has any value other than
                // "true" (case-insensitive). Example: "True" or no attribute gives true, and "1"
                // gives false.
                object o = getMiscParam("povReqVeVlakne");
                if (o != null && o is bool) return (bool)o;
                else return true;
            }
        }

        public static bool CompressSink
        {
            // Recomputed at every load from the WCF or remoting section, whichever oneProxyWCF
            // selects.
            get { return compressSink; }
        }

        public static string TraceFilePath
        {
            // Set only for a TextWriterTraceListener with initializeData while tracing is on;
            // empty otherwise.
            get
            {
                return traceFilePath;
            }
        }

        public static bool VersionHardCheck
        {
            // True unless versionHardcheck is present with a value other than "true".
            get { return versionHardCheck  ; }
        }

        public static bool CertLoginEnabled
        {
            get { return certLoginEnabled; }
        }

        public static int PocetOpakovaniSelectProException
        {
            // Parsed with Int32.Parse and not reset between loads. 0 until a config sets it.
            get { return pocetOpakovaniSelectProException; }
        }        
        public static int PocetMSCasProSelectProException
        {
            get { return pocetMSCasProSelectProException; }
        }

        public static bool LogovatSitCSV
        {
            get { return logovatSitCSV; }
        }

        public static bool WindowsLoginEnabled
        {
            get { return windowsLoginEnabled; }
        }

        public static bool OnlyOneProxy
        {
            get
            {
                // Reset to true at each load unless onlyOneProxy="false". SetOnlyOneProxy
                // overrides it until the next load.
                return onlyOneProxy;
            }
        }

        public static void SetOnlyOneProxy(bool useOnlyOneProxy)
        {
            onlyOneProxy = useOnlyOneProxy;
        }



        public static CompressProperties Compress
        {
            get { return compress; }
        }

        public static bool CasovaneSablony
        {
            get
            {
                return casovaneSablony;
            }
        }

        public static bool BezimBezDatabaze
        {
            get
            {
                return bezimBezDatabaze;
            }
        }

        /// <summary>
        /// A config load does not touch this value.
        /// </summary>
        public static void SetBezimBezDatabaze(bool bezDB)
        {
            bezimBezDatabaze = bezDB;
        }

        public static string UNCAdresarKterySeNemaze
        {
            get
            {
                return uncAdresarKterySeNemaze;
            }
        }
        
        public static bool ZakazatRemoting
        {
            get {
                return zakazatRemoting;
            }
            set
            {
                zakazatRemoting = value;
            }
        }

        public static bool OneProxyWS
        {
            get
            {
                // True only when onlyOneProxyWS="true" in the loaded config.
                return oneProxyWS;
            }
        }

        public static bool OneProxyWCF
        {
            get
            {
                // Also decides which config sections give addressProxyHT and CompressSink.
                return oneProxyWCF;
            }
        }

        public static string ProxyUserName
        {
            get
            {
                return proxyUserName;
            }
        }

        public static string ProxyPassword
        {
            get
            {
                // Returned exactly as written in the attribute, without trimming.
                return proxyPassword;
            }
        }
        public static string ProxyDomain
        {
            get
            {
                return proxyDomain;
            }
        }

        public static bool LogujOdhlasovani
        {
            get
            {
                // A load can set this to true but never back to false.
                return logujOdhlasovani;
            }
        }
        
        public static string LogPathWcf
        {
            get
            {
                return logPathWcf;
            }
        }

        public static bool LogWcf
        {
            get
            {
                // True only when the latest load read a non-empty logPathWcf attribute.
                return logWcf;
            }
        }

        public static string AddressProxyHT
        {
            get
            {
                return addressProxyHT;
            }
        }

        /// <summary>
        /// Null values are ignored. The table is created on the first store, and a repeated name
        /// overwrites the earlier value.
        /// </summary>
        private static void setMiscParam(string name, object value)
        {
            if (value != null)
            {
                if (htMiscParams == null) htMiscParams = new Hashtable();
                if (htMiscParams.Contains(name)) htMiscParams[name] = value; else htMiscParams.Add(name, value);
            }
        }

        /// <summary>
        /// Returns null when no table exists or the name is missing. Keys are compared
        /// case-sensitively, so "deleteUserMinutes" and "DeleteUserMinutes" are different keys.
        /// </summary>
        private static object getMiscParam(string name)
        {
            object o = null;
            if (htMiscParams != null)
            {
                if (htMiscParams.Contains(name)) o = htMiscParams[name];
            }
            return o;
        }

        /// <summary>
        /// String form of a stored value. Example: zvetseniFontu comes back as its trimmed text,
        /// and povGCCollect as "False" or null, because only false is ever stored for it.
        /// </summary>
        public static string GetMiscParam(string name)
        {
            object o = getMiscParam(name);
            if (o != null) return o.ToString(); else return null;
        }

        public static event EventHandler ZmenaUserTypeEvent;
        /// <summary>
        /// nactiConfigZXml writes the field directly, so a successful load never raises
        /// ZmenaUserTypeEvent. The error fallbacks in zmenaConfig assign through this property and
        /// can raise it.
        /// </summary>
        public static UserTypeEnum UserType
        {
            get {
                return userType;
            }
            set
            {
                // Raised only on an actual change, with a null sender; assigning the current value
                // does nothing.
                if (userType != value)
                {
                    userType = value;
                    if (ZmenaUserTypeEvent != null)
                        ZmenaUserTypeEvent(null, new System.EventArgs());
                }
            }
        }

        public static AutomatProperties Automat
        {
            // Same shared instance on every call; the loader updates it in place.
            get
            {
                return automat;
            }
        }

        /// <summary>
        /// Vyhledá client.config, server.config nebo web.config v adresáři aplikace,
        /// načte ho a nastaví podle něj trasování a ostatní parametry.
        /// Při chybě použije výchozí nastavení a nakonec vyvolá ZmenaConfigEvent.
        /// </summary>        
        // Reloads run one at a time: each write raises Changed (often twice) on the watcher's threads,
        // and every reload clears and sets the shared clientVsServer.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private static void zmenaConfig(object sender, FileSystemEventArgs ea)
        {
            // The 100 ms pause gives a file that is still being written when Changed fires time to
            // finish. A slower writer can still cause an XmlException below.
            try
            {
                System.Threading.Thread.Sleep(100);
                // Search order is the client config (with the identifier variant first), then
                // server.config, then web.config. When none exists, nothing is loaded, earlier
                // settings stay, and ZmenaConfigEvent still fires.
                clientVsServer = "";
                if (File.Exists(SharedFramework.GetAppPath() + "\\" + FileNameClientConfigApplicationIdentifier))
                {
                    clientVsServer = FileNameClientConfigApplicationIdentifier;
                    _jsemNaKlientu = true;
                }
                else if (File.Exists(SharedFramework.GetAppPath() + "\\server.config"))
                {
                    clientVsServer = "server.config";
                    _jsemNaKlientu = false;
                }
                else if (File.Exists(SharedFramework.GetAppPath() + "\\web.config"))
                {
                    clientVsServer = "web.config";
                    _jsemNaKlientu = false;
                }

                if (clientVsServer != "")
                {
                    XmlDataDocument myXmlDocument = new XmlDataDocument();
                    // With no resolver, external resources referenced by the file are not fetched
                    // during Load.
                    myXmlDocument.XmlResolver = null;

                    myXmlDocument.Load(SharedFramework.GetAppPath() + "\\" + clientVsServer);

                    // The raw XML is cached before parsing, so a parse error in nactiConfigZXml
                    // leaves the cache holding the new text.
                    CYVETOAplication.ClientConfigCache = myXmlDocument.InnerXml;
                    nactiConfigZXml(myXmlDocument);
                }
            }
            catch (TargetInvocationException)
            {
                // Not sure how to seperate this exception.(permissions denied on trace file?)
                if (AvTrace.jsemNaKlientu)
                 MessageBox.Show("Chyba při přístupu k souboru pro výstup trasování. Přístup byl odepřen.\n\r\n\r" +
                                    "Ověřte, zda není spuštěna další instance aplikace, která by již trasovala do tohoto souboru,\n\r"  +
                                    "zda soubor není používán jinou aplikací a zda máte práva pro zápis na disk či do souboru.\n\r"  +
                                    "Bude použito defaultní nastavení [trace zapnout=false usertype=user]."
                                ,"Info"
                                ,MessageBoxButtons.OK
                                ,MessageBoxIcon.Error);
                 // Goes through the UserType property, so ZmenaUserTypeEvent fires if the type
                 // changes. Settings parsed before the failure keep their new values.
                 traceZapnut = false;
                 UserType = UserTypeEnum.User;
            }
            catch (XmlException)
            {
                if (AvTrace.jsemNaKlientu)
                 MessageBox.Show("V souboru '" + clientVsServer + "' došlo k chybě v XML struktuře dat.\n\r" +
                               "Bude použito defaultní nastavení [trace zapnout=false usertype=user].",
                               "Info",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
                // Load failed before parsing, so the other settings and listeners from the
                // previous load remain. Only tracing and the user type fall back.
                traceZapnut = false;
                UserType = UserTypeEnum.User;
            }
            catch (Exception e4)
            {
                if (AvTrace.jsemNaKlientu)
                 MessageBox.Show("Při inicializaci funkce trasování došlo k následující chybě: " + e4.Message + "\n\r"
                               + "Bude použito defaultní nastavení [trace zapnout=false usertype=user].",
                               "Info",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
                // Catches parse failures inside nactiConfigZXml. Example: traceSubType="SQL" makes
                // Enum.Parse throw, and the load ends here with tracing off.
                traceZapnut = false;
                UserType = UserTypeEnum.User;
            }
            finally
            {
                // Raised after every attempt, whether it succeeded or failed. On the first load
                // both arguments are null.
                if(ZmenaConfigEvent!=null)
                    ZmenaConfigEvent(sender, ea);
            }
        }

        
        /// <summary>
        /// Applies an already loaded document. It skips the file search, the cache and the event,
        /// and lets exceptions reach the caller.
        /// </summary>
        public static void NactiConfigZXML(XmlDocument myXmlDocument)
        {
            nactiConfigZXml(myXmlDocument);
        }
        private static void nactiConfigZXml(XmlDocument myXmlDocument)
        {
            String s = "";
            XmlNode myxmlNode = null;
            // Reset block: only the fields assigned here and compressSink get defaults. Other
            // fields, such as proJakySubtypeTrasovat and the proxy credentials, keep earlier
            // values when their attribute is absent.
            versionHardCheck = true;
            certLoginEnabled = false;
            logovatSitCSV = false;
            windowsLoginEnabled = true;
            userType = UserTypeEnum.User;
            traceZapnut = false;
            dataSetRemotingFormat = System.Data.SerializationFormat.Binary;
            htMiscParams = null;
            onlyOneProxy = true;
            oneProxyWS = false;
            oneProxyWCF = true;
            logPathWcf = "";
            logWcf = false;

            // GetElementsByTagName searches the whole document, case-sensitively. Any element with
            // this name anywhere disables the feature.
            if (myXmlDocument.GetElementsByTagName("NoCasovaneSablony").Count > 0)
            {
                casovaneSablony = false;
            }

            if (myXmlDocument.GetElementsByTagName("nacitaniDat").Count > 0)
            {
                // Only the first nacitaniDat element, in document order, is read.
                myxmlNode = myXmlDocument.GetElementsByTagName("nacitaniDat")[0];
                if (myxmlNode.Attributes["dataSetRemotingFormat"] != null)
                {
                    // The value is trimmed and lowercased: " XML " selects Xml, and any other
                    // value selects Binary.
                    switch (myxmlNode.Attributes["dataSetRemotingFormat"].Value.Trim().ToLower())
                    {
                        case "xml":
                            dataSetRemotingFormat = System.Data.SerializationFormat.Xml;
                            break;
                        default:
                            dataSetRemotingFormat = System.Data.SerializationFormat.Binary;
                            break;
                    }
                }
                // Each attribute has its own try, so one bad value such as "yes" skips only that
                // parameter, and its getter returns its default.
                try { if (myxmlNode.Attributes["povolitSqlCommandCancelServer"] != null) setMiscParam("povolitSqlCommandCancelServer", Convert.ToBoolean(myxmlNode.Attributes["povolitSqlCommandCancelServer"].Value)); }
                catch { }
                
                try { if (myxmlNode.Attributes["timeoutUncommTran"] != null) setMiscParam("timeoutUncommTran", Convert.ToInt32(myxmlNode.Attributes["timeoutUncommTran"].Value)); }
                catch { }
                
                // No typed property reads this value. It is available through GetMiscParam, so
                // "30" comes back as "30".
                try { if (myxmlNode.Attributes["timeOutSqlDataReader"] != null) setMiscParam("timeOutSqlDataReader", int.Parse(myxmlNode.Attributes["timeOutSqlDataReader"].Value)); }
                catch { }
            }

            if (myXmlDocument.GetElementsByTagName("misc").Count > 0)
            {
                // Only the first misc element is read.
                myxmlNode = myXmlDocument.GetElementsByTagName("misc")[0];
                // ne každá aplikace má definovanou konfigurační proměnnou, takže v případě neexistence se pracuje s default hodnotou.

                if (myxmlNode.Attributes["userType"] != null)
                {
                    // Trimmed and lowercased before matching. Example: " Tester " maps to Tester,
                    // while "admin" falls to the default User.
                    switch (myxmlNode.Attributes["userType"].Value.Trim().ToLower())
                    {
                        case "developer":
                            userType = UserTypeEnum.Developer;
                            // A later onlyOneProxyWCF attribute overrides this. Developer with no
                            // such attribute ends false, and developer with onlyOneProxyWCF="true"
                            // ends true.
                            oneProxyWCF = false; // !!! zde jenom při vývoji !!!
                            break;
                        case "administrator":
                            userType = UserTypeEnum.Administrator;
                            break;
                        case "tester":
                            userType = UserTypeEnum.Tester;
                            break;
                        case "automat":
                            userType = UserTypeEnum.Automat;
                            break;
                        default:
                            userType = UserTypeEnum.User;
                            break;
                    }
                }


                // Only "true" turns tracing on; otherwise the reset value false stays.
                if (myxmlNode.Attributes["traceZapnout"] != null)
                    if (myxmlNode.Attributes["traceZapnout"].Value.Trim().ToLower() == "true")
                        traceZapnut = true;
                if (myxmlNode.Attributes["traceSubType"] != null)
                {
                    // Enum.Parse is case-sensitive and does not trim; numeric text such as "1"
                    // also parses, to SQLCommands. An unknown name throws out of this method.
                    proJakySubtypeTrasovat = (TraceSubType)Enum.Parse(typeof(TraceSubType), myxmlNode.Attributes["traceSubType"].Value); 
                }
                // Any value other than "true", including an empty one, disables the hard check.
                if (myxmlNode.Attributes["versionHardcheck"] != null)
                    if (myxmlNode.Attributes["versionHardcheck"].Value.Trim().ToLower() != "true")
                        versionHardCheck = false;
                if (myxmlNode.Attributes["certLoginEnabled"] != null)
                    if (myxmlNode.Attributes["certLoginEnabled"].Value.Trim().ToLower() == "true")
                        certLoginEnabled = true;
                // Int32.Parse has no local catch. A non-numeric value aborts the rest of the load,
                // and the previous value remains.
                if (myxmlNode.Attributes["pocetMSCasProSelectProException"] != null)
                  pocetMSCasProSelectProException = Int32.Parse(myxmlNode.Attributes["pocetMSCasProSelectProException"].Value);
                if (myxmlNode.Attributes["pocetOpakovaniSelectProException"] != null)
                  pocetOpakovaniSelectProException = Int32.Parse(myxmlNode.Attributes["pocetOpakovaniSelectProException"].Value);                
                if (myxmlNode.Attributes["logovatSitCSV"] != null)
                    if (myxmlNode.Attributes["logovatSitCSV"].Value.Trim().ToLower() == "true")
                         logovatSitCSV = true;
                // Only "false" disables Windows login; other values leave the reset value true.
                if (myxmlNode.Attributes["windowsLoginEnabled"] != null)
                    if (myxmlNode.Attributes["windowsLoginEnabled"].Value.Trim().ToLower() == "false")
                        windowsLoginEnabled = false;
                if (myxmlNode.Attributes["vynucenyAppIdentifier"] != null)
                {
                    String appIdStr = myxmlNode.Attributes["vynucenyAppIdentifier"].Value.Trim();
                    if (!String.IsNullOrEmpty( appIdStr))
                    {
                        try
                        {
                            // Changes the application identifier, which
                            // FileNameClientConfigApplicationIdentifier uses. The next reload can
                            // therefore choose a different client config file. An unknown name is
                            // ignored.
                            CYVETOAplication.Instance.ApplicationIdentifier = (CYVETOAplication.ApplicationIdentifierEnum)Enum.Parse(typeof(CYVETOAplication.ApplicationIdentifierEnum), appIdStr);
                        }
                        catch
                        {
                            ;// nic nedelej
                        }
                    }
                }
                
                if (myxmlNode.Attributes["onlyOneProxy"] != null)
                    if (myxmlNode.Attributes["onlyOneProxy"].Value.Trim().ToLower() == "false")
                        onlyOneProxy = false;                
                if (myxmlNode.Attributes["onlyOneProxyWS"] != null)
                    if (myxmlNode.Attributes["onlyOneProxyWS"].Value.Trim().ToLower() == "true")
                        oneProxyWS = true ;
                // Any value other than "false" sets true, which also overrides the false set for
                // developers above.
                if (myxmlNode.Attributes["onlyOneProxyWCF"] != null)
                    if (myxmlNode.Attributes["onlyOneProxyWCF"].Value.Trim().ToLower() == "false")
                        oneProxyWCF = false;
                    else
                    oneProxyWCF = true;

                if (myxmlNode.Attributes["proxyUserName"] != null)
                    proxyUserName = myxmlNode.Attributes["proxyUserName"].Value;
                if (myxmlNode.Attributes["proxyPassword"] != null)
                    proxyPassword = myxmlNode.Attributes["proxyPassword"].Value;
                if (myxmlNode.Attributes["proxyDomain"] != null)
                    proxyDomain = myxmlNode.Attributes["proxyDomain"].Value;
                // Applied only on the server side and only with a non-empty user name. Through
                // NactiConfigZXML, the side is whatever the last zmenaConfig determined.
                if (!AvTrace.jsemNaKlientu && !String.IsNullOrEmpty(AvTrace.proxyUserName))
                    CYVETO.Sys.Data.Utils.SetWebProxyCreditial(AvTrace.proxyUserName, AvTrace.proxyPassword, AvTrace.proxyDomain);

                if (myxmlNode.Attributes["logujOdhlasovani"] != null)
                    if (myxmlNode.Attributes["logujOdhlasovani"].Value.Trim().ToLower() == "true")
                        logujOdhlasovani = true;

                if (myxmlNode.Attributes["logPathWcf"] != null)
                {
                    // An empty attribute stores an empty path and leaves logWcf false.
                    logPathWcf= myxmlNode.Attributes["logPathWcf"].Value;
                    if (!String.IsNullOrEmpty(logPathWcf))
                        logWcf = true;
                }
                if (myxmlNode.Attributes["uncAdresarNemazat"] != null)
                    uncAdresarKterySeNemaze = myxmlNode.Attributes["uncAdresarNemazat"].Value.Trim();
                try { if (myxmlNode.Attributes["deleteUserMinutes"] != null) setMiscParam("deleteUserMinutes", Convert.ToInt32(myxmlNode.Attributes["deleteUserMinutes"].Value)); }
                catch { }
                try { if (myxmlNode.Attributes["intervalProClientRefreshEvent"] != null) setMiscParam("intervalProClientRefreshEvent", Convert.ToInt32(myxmlNode.Attributes["intervalProClientRefreshEvent"].Value)); }
                catch { }
                try { if (myxmlNode.Attributes["intervalProClientActiveUserRevivalSeconds"] != null) setMiscParam("intervalProClientActiveUserRevivalSeconds", Convert.ToInt32(myxmlNode.Attributes["intervalProClientActiveUserRevivalSeconds"].Value)); }
                catch { }
                // Stored as trimmed text without validation; GetMiscParam returns it unchanged.
                if (myxmlNode.Attributes["zvetseniFontu"] != null)
                    setMiscParam("zvetseniFontu", myxmlNode.Attributes["zvetseniFontu"].Value.Trim());
                
                try { if (myxmlNode.Attributes["logBigQueryLimit"] != null) setMiscParam("logBigQueryLimit", Convert.ToInt32(myxmlNode.Attributes["logBigQueryLimit"].Value)); }
                catch { }


                // Only false is stored, so PovolitRequeryVeVlakne defaults to true when the
                // attribute is absent.
                if (myxmlNode.Attributes["povReqVeVlakne"] != null)
                    if (myxmlNode.Attributes["povReqVeVlakne"].Value.Trim().ToLower() != "true")
                        setMiscParam("povReqVeVlakne", false);
                if (myxmlNode.Attributes["povGCCollect"] != null)
                    if (myxmlNode.Attributes["povGCCollect"].Value.Trim().ToLower() != "true")
                        setMiscParam("povGCCollect", false);
            }

            // The XPath needs a root element named configuration. If no matching endpoint exists,
            // addressProxyHT keeps its earlier text.
            if (oneProxyWCF)
            {
                if (myXmlDocument.SelectNodes("/configuration/system.serviceModel/client/endpoint[@name=\"HTHotline\"]").Count > 0)
                {
                    myxmlNode = myXmlDocument.SelectNodes("/configuration/system.serviceModel/client/endpoint[@name=\"HTHotline\"]")[0];
                    // An endpoint without an address attribute throws here, and zmenaConfig's
                    // general catch turns tracing off.
                    addressProxyHT = "WCF: " + myxmlNode.Attributes["address"].Value;
                }
            }
            else
            { 
                // Matches the wellknown entry whose type attribute equals this exact string.
                if (myXmlDocument.SelectNodes("/configuration/system.runtime.remoting/application/client/wellknown[@type=\"CYVETO.LanbeVan.HTHotline.CallProcedureHT, baHTHotline\"]").Count > 0)
                {
                    myxmlNode = myXmlDocument.SelectNodes("/configuration/system.runtime.remoting/application/client/wellknown[@type=\"CYVETO.LanbeVan.HTHotline.CallProcedureHT, baHTHotline\"]")[0];
                    addressProxyHT = "REMOTING: " + myxmlNode.Attributes["url"].Value;
                }
            }

            // Reset here and set again only by the branch below, so CompressSink reflects the
            // current load alone.
            compressSink = false;


            

            if (oneProxyWCF)
            {
                // Only the first bindingElementExtensions add element is checked. Its name must
                // contain "gzipMessageEncoding", compared case-sensitively.
                if (myXmlDocument.SelectNodes("/configuration/system.serviceModel/extensions/bindingElementExtensions/add").Count > 0)
                {
                    myxmlNode = myXmlDocument.SelectNodes("/configuration/system.serviceModel/extensions/bindingElementExtensions/add")[0];
                    if (myxmlNode.Attributes["name"] != null && myxmlNode.Attributes["name"].Value.IndexOf("gzipMessageEncoding") > -1)
                        compressSink = true;
                }
                if (myXmlDocument.SelectNodes("/configuration/system.serviceModel/bindings/customBinding/binding").Count > 0)
                {
                    // poslední element prvního bindingu určuje transferMode
                    XmlNode prvniBinding = myXmlDocument.SelectNodes("/configuration/system.serviceModel/bindings/customBinding/binding")[0];
                    XmlNode posledniElement = prvniBinding.LastChild;
                    // The value is lowercased before comparing: "Streamed" matches, while
                    // "StreamedRequest" does not.
                    if (posledniElement != null && posledniElement.Attributes["transferMode"] != null && posledniElement.Attributes["transferMode"].Value.ToLower() == "streamed")
                        WcfStreamed = true;
                }
            }
            else
            {
                // Every provider element anywhere in the document is checked. One whose
                // customSinkType contains "ZipSink", case-sensitive, turns compression on.
                if (myXmlDocument.GetElementsByTagName("provider").Count > 0)
                {
                    XmlNodeList xmlNodeList = myXmlDocument.GetElementsByTagName("provider");
                    foreach (var xmlNode in xmlNodeList)
                    {
                        myxmlNode = (XmlNode)xmlNode;
                        if (myxmlNode.Attributes["customSinkType"] != null && myxmlNode.Attributes["customSinkType"].Value.IndexOf("ZipSink") > -1)
                            compressSink = true;
                    }
                }
            }

            // automat
            // ---------------------------------------------
            automat.TypAutomatu = AutomatProperties.TypAutomatuEnum.Standard;
            // Defaults are restored before the automat element is read, so attributes removed from
            // the config stop having effect.
            automat.PotlacitVeskereChyby = false;
            automat.AutomatickyZalogovat = false;
            automat.CasSpusteniApplikace = DateTime.MinValue;
            automat.PocetInstanciApp = 1;
            // The setter clamps this 0 to 1.
            automat.PocetRestartAppPoDokonceni = 0;
            automat.PocetCyklu = 1;
            automat.PocetOpravVAgende = 0;
            automat.Agendy = null;
            automat.Sestavy = null;
            if (myXmlDocument.GetElementsByTagName("automat").Count > 0)
            {
                myxmlNode = myXmlDocument.GetElementsByTagName("automat")[0];
                if (myxmlNode.Attributes["type"] != null)
                {
                    try
                    {
                        // Only these two values change the type, after lowercasing and trimming.
                        // Values such as "complex" leave Standard.
                        if (myxmlNode.Attributes["type"].Value.ToLower().Trim() == "lowlevelsingle")
                            automat.TypAutomatu = AutomatProperties.TypAutomatuEnum.LowLevelSingle;
                        if (myxmlNode.Attributes["type"].Value.ToLower().Trim() == "lowlevelingroup")
                            automat.TypAutomatu = AutomatProperties.TypAutomatuEnum.LowLevelInGroup;
                    }
                    catch (Exception)
                    {
                        automat.TypAutomatu = AutomatProperties.TypAutomatuEnum.Standard;
                    }
                }
                if (myxmlNode.Attributes["potlacitVyjimky"] != null)
                {
                    try
                    {
                        // Only "true" enables it; any other value keeps the reset false.
                        if (myxmlNode.Attributes["potlacitVyjimky"].Value.ToLower().Trim() == "true") automat.PotlacitVeskereChyby = true;
                    }
                    catch (Exception)
                    {
                        automat.PotlacitVeskereChyby = false;
                    }
                }
                if (myxmlNode.Attributes["logovat"] != null)
                {
                    try
                    {
                        if (myxmlNode.Attributes["logovat"].Value.ToLower().Trim() == "true") automat.AutomatickyZalogovat = true;
                    }
                    catch (Exception)
                    {
                        automat.AutomatickyZalogovat = false;
                    }
                }
                if (myxmlNode.Attributes["casSpusteniApplikace"] != null)
                {
                    try
                    {
                        // Convert.ToDateTime parses with the current culture. Unparsable text
                        // falls back to MinValue.
                        automat.CasSpusteniApplikace = Convert.ToDateTime(myxmlNode.Attributes["casSpusteniApplikace"].Value);
                    }
                    catch (Exception)
                    {
                        automat.CasSpusteniApplikace = DateTime.MinValue;
                    }
                }
                if (myxmlNode.Attributes["pocetInstanciApp"] != null)
                {
                    try
                    {
                        // The setter clamps "0" or negative values to 1.
                        automat.PocetInstanciApp = Convert.ToInt32(myxmlNode.Attributes["pocetInstanciApp"].Value);
                    }
                    catch (Exception)
                    {
                        automat.PocetInstanciApp = 1;
                    }
                }
                if (myxmlNode.Attributes["pocetRestartAppPoDokonceni"] != null)
                {
                    try
                    {
                        // The fallback 0 is clamped to 1 by the setter, so the result is at least
                        // 1.
                        automat.PocetRestartAppPoDokonceni = Convert.ToInt32(myxmlNode.Attributes["pocetRestartAppPoDokonceni"].Value);
                    }
                    catch (Exception)
                    {
                        automat.PocetRestartAppPoDokonceni = 0;
                    }
                }
                // Attribute names are case-sensitive, so only the all-lowercase "pocetcyklu" is
                // read; "pocetCyklu" is ignored.
                if (myxmlNode.Attributes["pocetcyklu"] != null)
                {
                    try
                    {
                        automat.PocetCyklu = Convert.ToInt32(myxmlNode.Attributes["pocetcyklu"].Value);
                    }
                    catch (Exception)
                    {
                        automat.PocetCyklu = 1;
                    }
                }
                if (myxmlNode.Attributes["pocetOpravVAgende"] != null)
                {
                    try
                    {
                        automat.PocetOpravVAgende = Convert.ToInt32(myxmlNode.Attributes["pocetOpravVAgende"].Value);
                    }
                    catch (Exception)
                    {
                        automat.PocetOpravVAgende = 0;
                    }
                }
                if (myxmlNode.Attributes["prodleva"] != null)
                {
                    try
                    {
                        // On a conversion failure the previous value is kept, because this
                        // property is not reset.
                        automat.Prodleva = Convert.ToInt32(myxmlNode.Attributes["prodleva"].Value);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (myxmlNode.Attributes["maxPocetAgend"] != null)
                {
                    try
                    {
                        automat.MaxPocetAgend = Convert.ToInt32(myxmlNode.Attributes["maxPocetAgend"].Value);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (myxmlNode.Attributes["dobaBehuAutomatu"] != null)
                {
                    try
                    {
                        automat.DobaBehuAutomatu = Convert.ToInt32(myxmlNode.Attributes["dobaBehuAutomatu"].Value);
                    }
                    catch (Exception)
                    {
                    }
                }
                // poradi counts every child node, including comments and other elements. Keys are
                // distinct positions, so Add never meets a duplicate key.
                int poradi = 0;
                Hashtable ht = new Hashtable();
                Hashtable htSestava = new Hashtable();
                foreach (var node in myxmlNode.ChildNodes)
                {
                    XmlNode xmlnode = (XmlNode)node;
                    // Element names match case-insensitively. An entry with a missing or empty
                    // guid attribute is skipped but still uses up a position.
                    if ((xmlnode.Name.ToLower() == "agenda" || xmlnode.Name.ToLower() == "sestava") && xmlnode.Attributes["guid"] != null && xmlnode.Attributes["guid"].Value != "")
                    {
                        if (xmlnode.Name.ToLower() == "sestava")
                            htSestava.Add(poradi, xmlnode.Attributes["guid"].Value);
                        else
                            ht.Add(poradi, xmlnode.Attributes["guid"].Value);
                    }
                    poradi++;
                }
                poradi = 0;
                String[] guidy;
                guidy = new String[ht.Count];
                // Hashtable.Values does not promise insertion or key order, so the array order may
                // differ from the document order.
                foreach (object osn in ht.Values)
                {
                    guidy[poradi] = osn.ToString();
                    poradi++;
                }
                // After an automat element is read, both arrays are non-null, and empty when it
                // has no matching children.
                automat.Agendy = guidy;

                poradi = 0;
                guidy = new String[htSestava.Count];
                foreach (object osn in htSestava.Values)
                {
                    guidy[poradi] = osn.ToString();
                    poradi++;
                }
                automat.Sestavy = guidy;

            }

            //Handle Trace-Listeners
            //---------------------------------------------------------------------

            try
            {
                // Runs whether or not tracing is on, so turning tracing off in the config also
                // closes and detaches the listeners from the previous load.
                Trace.Close();
                Trace.Listeners.Clear();
            }
            catch (Exception)
            {
                ;
            }

            // Cleared for each load and set again only for a TextWriterTraceListener below.
            traceFilePath = "";


            if (traceZapnut)
            {
                if (myXmlDocument.GetElementsByTagName("listeners").Count > 0)
                {
                    // Only the first listeners element in the document is used, and only its add
                    // children.
                    myxmlNode = myXmlDocument.GetElementsByTagName("listeners")[0];
                    int i = 0;
                    for (; i < myxmlNode.ChildNodes.Count; i++)
                    {
                        if (myxmlNode.ChildNodes[i].Name == "add")
                        {
                            // The type attribute is split at its first comma into type and
                            // assembly. Example: "System.Diagnostics.TextWriterTraceListener,
                            // System" gives the type name and "System". Without a comma, the
                            // second Substring throws, and zmenaConfig's catch turns tracing off.
                            String trideName = myxmlNode.ChildNodes[i].Attributes["type"].Value.Substring(
                                                     myxmlNode.ChildNodes[i].Attributes["type"].Value.IndexOf(",") + 1
                                                   , myxmlNode.ChildNodes[i].Attributes["type"].Value.Length - myxmlNode.ChildNodes[i].Attributes["type"].Value.IndexOf(",") - 1
                                               ).Trim();


                            String typeName = myxmlNode.ChildNodes[i].Attributes["type"].Value.Substring(0, myxmlNode.ChildNodes[i].Attributes["type"].Value.IndexOf(",")).Trim();


                            Assembly assembly = Assembly.LoadWithPartialName(trideName);

                            Object mlistener;
                            if (myxmlNode.ChildNodes[i].Attributes["initializeData"] != null)
                            {
                                // The trimmed initializeData becomes the single string argument
                                // passed to the listener's constructor.
                                s = myxmlNode.ChildNodes[i].Attributes["initializeData"].Value.ToString().Trim();
                                if (typeName == "System.Diagnostics.TextWriterTraceListener")
                                {
                                    traceFilePath = s;
                                    try
                                    {
                                        if (System.IO.File.Exists(traceFilePath))
                                        {
                                            System.IO.FileInfo fi = new System.IO.FileInfo(traceFilePath);
                                            // A trace file over 512000 bytes is renamed before the
                                            // listener opens it. The new name is the old name plus
                                            // "_" and the current time, with "/", "\", ":" and
                                            // spaces replaced, so 10:05:03 becomes 10-05-03.
                                            if (fi.Length > 512000)
                                            {
                                                DateTime datum = DateTime.Now;
                                                String copyFilePath = System.IO.Path.GetDirectoryName(traceFilePath) + "\\" +
                                                                       System.IO.Path.GetFileNameWithoutExtension(traceFilePath) + "_" +
                                                                       datum.ToString().Replace("/", ".").Replace("\\", "_").Replace(":", "-").Replace(" ", "_") +
                                                                       System.IO.Path.GetExtension(traceFilePath);
                                                string suffix = "";
                                                int suffixNumber = 0;
                                                // The first candidate has no suffix, then _0, _1 and
                                                // so on until a name is free. Example: if
                                                // trace_X.txt exists, trace_X_0.txt is tried.
                                                while( System.IO.File.Exists( (System.IO.Path.GetDirectoryName(copyFilePath) + "\\" +
                                                                               System.IO.Path.GetFileNameWithoutExtension(copyFilePath) + suffix +
                                                                               System.IO.Path.GetExtension(traceFilePath)).Replace("\\\\","\\") )
                                                      ) {
                                                        // hledá volný název souboru
                                                        suffix = "_" + suffixNumber.ToString();
                                                        suffixNumber++;
                                                }


                                                // A failed rename is swallowed, and the listener is
                                                // still created on the original path.
                                                System.IO.File.Move(traceFilePath, (System.IO.Path.GetDirectoryName(copyFilePath) + "\\" +
                                                                                    System.IO.Path.GetFileNameWithoutExtension(copyFilePath) + suffix +
                                                                                    System.IO.Path.GetExtension(traceFilePath)).Replace("\\\\", "\\")
                                                                                   );

                                            }
                                        }
                                    }
                                    catch
                                    {
                                        ;
                                    }
                                }
                                // ignoreCase is true, so the type name matches without regard to
                                // case. A constructor taking one string must exist.
                                mlistener = assembly.CreateInstance(typeName, true
                                                    , BindingFlags.Default
                                                    , null
                                                    , new Object[] { s }
                                                    , null, null);

                            }
                            else
                            {
                                // Without initializeData, the listener is built with its
                                // parameterless constructor.
                                mlistener = assembly.CreateInstance(typeName, true
                                     , BindingFlags.CreateInstance
                                     , null
                                     , null
                                     , null, null);
                            }
                            // A type that is not a TraceListener throws here. Listeners added
                            // earlier in this loop stay attached, but tracing is switched off by
                            // the catch in zmenaConfig.
                            Trace.Listeners.Add((TraceListener)mlistener);


                        }
                    }

                }
            }
        }
    }



}
