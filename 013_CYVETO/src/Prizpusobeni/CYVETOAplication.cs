/*
 * Process-wide hub for the client application. A lazily created singleton records the UI
 * technology, display style and application identity. It also holds the service objects that the
 * host registers through the virtual Set* methods: message box, main form, reports, waiting
 * window, progress form, error reporting, info window, state server and agenda tree view. Nested
 * static classes such as MessageBox, ShowReport or CekaciOkno forward each call to the matching
 * object on the singleton, so a forwarder used before its Set* call fails with a
 * NullReferenceException. The class also raises a DBConfigChanged event and keeps a few static
 * configuration strings.
 */
using System;
using CYVETO.Sys;
using System.Windows.Forms;
using System.Threading;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;

namespace CYVETO.Prizpusobeni
{
    public class CYVETOAplication
    {
        /// <summary>
        /// WPF, XAML and SSWWPF share value 3, and Web and CYVETOWeb share value 1. Comparisons
        /// therefore treat them as equal, and ToString on such a value may return any of the
        /// aliased names.
        /// </summary>
        public enum CYVETOTypRozhrani
        {
            Wincontrols = 0,
            Web = 1,
            XBAP = 2,
            WPF = 3,
            XAML = WPF,
            plnaVelikostStromekHorniPanel = 4,
            UniverzalniEnd = 5,
            SSWWPF = WPF,
            CYVETOWeb = Web,
            Internet = 6,
            Extenso = 7,
            DC = 8,
            NoveWPF = 9,
            NoveWPFReadOnlyKlienti = 10
        }

        public enum CYVETOTypZobrazeni
        {
            Normal = 0,
            FlatTabControl = 1,
            XPStyle = 2,
            LanbeVan = 3,
            Telerik = 4,
            ComputerLab = 5,
            CYVETOSlimDesign = 6,
            ListView = 7,
            XBAP = 8,
            Dotyk = 9
        }

        /// <summary>
        /// The alias names map onto the same three values (Velka, Mala, MalaSpusteneAgendy) and
        /// differ only in spelling.
        /// </summary>
        public enum CYVETOVelikostIkonSpustenychAgendEnum
        {
            Velka = 0,
            Mala = 1,
            MalaSpusteneAgendy = 2,
            Velke = Velka,
            Velike = Velka,
            Male = Mala,
            Mensi = Mala,
            MaleSpusteneAgendy = MalaSpusteneAgendy
        }

        /// <summary>
        /// Identifies the running application; GetApplicationIdentifierLong and BezimJakoFormular
        /// branch on it. EDS and eds are separate members with different numbers.
        /// </summary>
        public enum ApplicationIdentifierEnum
        {
            Unknown = 0,
            AVME = 1,
            ISP = 2,
            EMPDT = 3,
            EDS = 4,
            EDSForm = 5,
            VIS = 6,
            SMVS = 7,
            SMVSForm = 8,
            CI = 9,
            Cors = 10,
            Dotace = 11,
            MTZ = 12,
            WebVIS = 13,
            FormularEDS = 14,
            SFZ = 15,
            EDSTest = 16,
            SMVSTest = 17,
            eds = 18,
            svms = 19,
            AGRO = 20,
            CZV = 21,
            Databand3 = 22,
            EDSAvTypA = 23,
            EDSAvTypB = 24,
            EDSAvU = 25,
            EDSMSaTJ = 26,
            EDSProgVyzkumNeziskove = 27,
            EU = 28,
            EvidenceStavebnichPrac = 29,
            FRR = 30,
            KrajskySS = 31,
            Kvalita = 32,
            LPSh = 33,
            POZADAVKYND = 34,
            POZADAVKYSTATU = 35,
            Pregent = 36,
            STC = 37,
            iFondyEUMenskaZAPKratkodoby = 38,
            ours = 39,
            ADS = 40,
            ADS2 = 41,
            ALLgende = 42,
            AvisCYVETOAgendy = 43,
            C5Konzole = 44,
            CYVETOCalc = 45,
            CYVETOHnus = 46,
            CYVETOPro = 47,
            DMSCUBE = 48,
            EDSFormulare = 49,
            EurofondyFormulare = 50,
            HNUS = 51,
            LanbeVan = 52,
            LanbeVanBa = 53,
            LanbeVanBaPremium = 54,
            LTR = 55,
            LTR2 = 56,
            MAG = 57,
            Nautilus = 58,
            NautilusSkalaApp = 59,
            NautilusSkalaWebApp = 60,
            NautilusWorkFlowStudio = 61,
            NPIQSplus = 62,
            PraCorradop = 63,
            ProceduryAgendySeznam = 64,
            RaltelioWinControls = 65,
            SPD = 66,
            SSWALL = 67,
            SSWDD = 68,
            SSWE = 69,
            PeltaVan = 70
        }

        /// <summary>
        /// Defaults until the host assigns the matching properties: Wincontrols, Normal and AVME.
        /// </summary>
        private CYVETOTypRozhrani cyvetoRozhrani = CYVETOTypRozhrani.Wincontrols;
        private CYVETOTypZobrazeni cyvetoZobrazeni = CYVETOTypZobrazeni.Normal;
        private ApplicationIdentifierEnum applicationIdentifier = ApplicationIdentifierEnum.AVME;

        /// <summary>
        /// Registered service objects, null until the matching Set* method runs; they are internal
        /// so the nested forwarding classes can reach them through the singleton.
        /// </summary>
        internal IMessageBox messageBox = null;
        internal IMainAppForm mainAppForm = null;
        internal IShowReport showReport = null;
        /// <summary>
        /// Unlike the other service objects this one is public, so it can also be replaced directly
        /// without SetCekaciOknoObject.
        /// </summary>
        public ICekaciOkno cekaciOkno = null;
        internal CYVETOFramework.Interfaces.IProgressForm progressBar = null;
        internal ISSWErrors cyvetoErrors = null;
        internal IInfoWindow infoWindows = null;
        internal IGetTreeViewProAgendu getTreeViewAgendaObject = null;
        /// <summary>
        /// _stateServerNastaven records that SetStateServerObject has been called at least once,
        /// whether or not _stateServerObjekt holds an object.
        /// </summary>
        private IStateServer _stateServerObjekt = null;
        private bool _stateServerNastaven = false;
        /// <summary>
        /// Created on the first read of the getter. The setter lets a host install its own
        /// instance, for example a subclass overriding the Set* methods, after which every
        /// forwarder uses that object.
        /// </summary>
        public static CYVETOAplication Instance
        { 
            get 
            {
                if (instance == null) instance = new CYVETOAplication();
                return instance; 
            }
            set { instance = value; }
        }

        public IPrizpusobeniAplikace CYVETOPrizpusobeniAplikace { get; set; }

        /// <summary>
        /// Process-wide strings with no logic here; being static, they are shared by every
        /// CYVETOAplication instance.
        /// </summary>
        private static string clientConfigCache = null;
        public static string ClientConfigCache
        {
            get { return clientConfigCache; }
            set { clientConfigCache = value; }
        }

        private static string clientConfigFile = null;
        public static string ClientConfigFile
        {
            get { return clientConfigFile; }
            set { clientConfigFile = value; }
        }

        /// <summary>
        /// Static forwarders to the registered IMessageBox; they throw NullReferenceException when
        /// SetMessageBoxObject has not supplied one.
        /// </summary>
        public class MessageBox
        {
            public static CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons, CYVETOMessageBoxIcon icon)
            {
                return CYVETOAplication.Instance.messageBox.Show(text, caption, buttons, icon);
            }

            public static CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons)
            {
                // Explicitly passes the None icon to the four-argument interface method.
                return CYVETOAplication.Instance.messageBox.Show(text, caption, buttons, CYVETOMessageBoxIcon.None);
            }

            public static CYVETODialogResult Show(string text, string caption)
            {
                return CYVETOAplication.Instance.messageBox.Show(text, caption);
            }

            public static CYVETODialogResult Show(string text)
            {
                return CYVETOAplication.Instance.messageBox.Show(text);
            }

            /// <summary>
            /// Zprava nad oknem owner: registrovany IMessageBox vlastnika neprebira, zprava je modalni
            /// k aktivnimu oknu aplikace (to je pri volani z formulare prave owner).
            /// </summary>
            public static CYVETODialogResult Show(IWin32Window owner, string text)
            {
                return CYVETOAplication.Instance.messageBox.Show(text);
            }
        }

        public CYVETOTypRozhrani CYVETORozhrani
        {
            get { return cyvetoRozhrani; }
            set { cyvetoRozhrani = value; }
        }

        public CYVETOTypZobrazeni CYVETOZobrazeni
        {
            get { return cyvetoZobrazeni; }
            set { cyvetoZobrazeni = value; }
        }

        public ApplicationIdentifierEnum ApplicationIdentifier
        {
            get { return applicationIdentifier; }
            set { applicationIdentifier = value; }
        }

        /// <summary>
        /// Computed on every read from the current ApplicationIdentifier.
        /// </summary>
        public string ApplicationName { get { return GetApplicationIdentifierLong(applicationIdentifier); } }

        /// <summary>
        /// Only AVME, ISP and EDS have a long name; every other value returns its enum name. For
        /// example, ISP gives "ISPROFIN 2005" and VIS gives "VIS".
        /// </summary>
        public static string GetApplicationIdentifierLong(CYVETOAplication.ApplicationIdentifierEnum ai)
        {
            string Vysledek = ai.ToString();
            if (ai == ApplicationIdentifierEnum.AVME) Vysledek = "Zaltevex Me";
            else if (ai == ApplicationIdentifierEnum.ISP) Vysledek = "ISPROFIN 2005";
            else if (ai == ApplicationIdentifierEnum.EDS) Vysledek = "EDS - ISPROFIN 2008";
            return Vysledek;
        }

        /// <summary>
        /// Virtual, like the other Set* methods, so a subclass installed through Instance can
        /// intercept registration; passing null unregisters the object.
        /// </summary>
        public virtual void SetMessageBoxObject(IMessageBox _messObj)
        {
            this.messageBox = _messObj;
        }

        /// <summary>
        /// True only for EDSForm and SMVSForm. It reads the static Instance rather than this
        /// object, so on a separately constructed object it reports the singleton's identifier.
        /// </summary>
        public bool BezimJakoFormular()
        {
            bool vysledek = false;
            switch (Instance.ApplicationIdentifier)
            {
                case ApplicationIdentifierEnum.EDSForm: vysledek = true; break;
                case ApplicationIdentifierEnum.SMVSForm: vysledek = true; break;

            }
            return vysledek;
        }

        public virtual void SetMainAppFormObject(IMainAppForm _mainAppForm)
        {
            this.mainAppForm = _mainAppForm;
        }

        public IMainAppForm GetMainAppFormObject()
        {
            return this.mainAppForm;
        }

        public class MainAppForm
        {
            public static void SetStatusBarText(string _key, string _text)
            {
                CYVETOAplication.Instance.mainAppForm.SetStatusBarText(_key, _text);
            }
        }

        public virtual void SetShowReportObject(IShowReport _ShowReport)
        {
            this.showReport = _ShowReport;
        }

        /// <summary>
        /// Forwarders to the registered IShowReport; the DataTable overloads end in the
        /// DataSet-based interface call.
        /// </summary>
        public class ShowReport
        {
            public static void ReportGrid(object agenda, object definiceSestavy, System.Data.DataSet dataSourceDataset)
            {
                CYVETOAplication.Instance.showReport.ReportGrid(agenda, definiceSestavy, dataSourceDataset);
            }

            public static void ReportGrid(object avSeznamSCudly, object agenda, string sReportFileName,
                bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti,
                System.Data.DataSet dataSource, bool bgrid, string ceskyVyraz, string jmenoSestavy,
                string titulek, string titulekPopis, System.EventHandler poTisku, string[] summaryFields)
            {
                CYVETOAplication.Instance.showReport.ReportGrid(avSeznamSCudly, agenda, sReportFileName,
                bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti,
                dataSource, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku, summaryFields);
            }

            /// <summary>
            /// Shorter overload that passes null for the six trailing arguments, from ceskyVyraz to
            /// summaryFields.
            /// </summary>
            public static void ReportGrid(object avSeznamSCudly, object agenda, string sReportFileName,
               bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti,
               System.Data.DataTable dt, bool bgrid)
            {
                ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail,
                    bZobrazitMoznosti, dt, bgrid, null, null, null, null, null, null);
            }

            public static void ReportGrid(object avSeznamSCudly, object agenda, string sReportFileName,
               bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti,
               System.Data.DataTable dt, bool bgrid, string ceskyVyraz, string jmenoSestavy,
               string titulek, string titulekPopis, System.EventHandler poTisku, string[] summaryFields)
            {
                // Wraps the table in a new DataSet for the dataset-based report call.
                // DataTableCollection.Add throws ArgumentException if the table already belongs to
                // another DataSet, such as one returned by a data provider.
                System.Data.DataSet dataSource = new System.Data.DataSet();
                dataSource.Tables.Add(dt);
                CYVETOAplication.Instance.showReport.ReportGrid(avSeznamSCudly, agenda, sReportFileName,
                bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti,
                dataSource, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku, summaryFields);
            }

            public static void TiskHistorie(object Agenda, string ProcName, string historicObjectTable, string popisObjektu, string UID, string nazevObjektu)
            {
                CYVETOAplication.Instance.showReport.TiskHistorie(Agenda, ProcName, historicObjectTable, popisObjektu, UID, nazevObjektu);
            }

        }

        public virtual void SetCekaciOknoObject(ICekaciOkno _cekOkn)
        {
            this.cekaciOkno = _cekOkn;
        }

        public class CekaciOkno
        {
            public static string NahodOkno(string text)
            {
                return CYVETOAplication.Instance.cekaciOkno.NahodOkno(text);
            }

            public static string NahodOkno(string text, bool zobrazOkno)
            {
                return CYVETOAplication.Instance.cekaciOkno.NahodOkno(text, zobrazOkno);            	
            }

            public static void ShodOkno(string guid)
            {
                CYVETOAplication.Instance.cekaciOkno.ShodOkno(guid);
            }

            /// <summary>
            /// Reads the private static field instead of Instance, so it never creates the
            /// singleton. It needs an instance already created and a registered waiting-window
            /// object.
            /// </summary>
            public static void ShodVsechnyOkna()
            {
                instance.cekaciOkno.HideAllWorkingWindow();
            }

            public static void NahodVsechnyOkna()
            {
                instance.cekaciOkno.ShowAllWorkingWindow(null);
            }
        }

        public virtual void SetProgressBarObject(CYVETOFramework.Interfaces.IProgressForm _prgBar)
        {
            this.progressBar = _prgBar;
        }

        public virtual void SetCYVETOErrorsObject(ISSWErrors _cyvetoErr)
        {
            this.cyvetoErrors = _cyvetoErr;
        }

        /// <summary>
        /// Four overloads forwarding to the registered ISSWErrors; the shorter ones leave the extra
        /// options to that implementation.
        /// </summary>
        public class CYVETOErrors
        {
            public static void UserErrors(Exception ex, CYVETOFramework.DBGuid session, CYVETOFramework.DBString loginName, object Agenda, bool Modalni, int LifeTime, bool Logovat, bool IsMultiError, bool zmenPopisek)
            {
                CYVETOAplication.Instance.cyvetoErrors.UserErrors(ex, session, loginName, Agenda, Modalni, LifeTime, Logovat, IsMultiError, zmenPopisek);
            }
            public static void UserErrors(Exception ex, CYVETOFramework.DBGuid session, CYVETOFramework.DBString loginName)
            {
                CYVETOAplication.Instance.cyvetoErrors.UserErrors(ex, session, loginName);
            }
            public static void UserErrors(System.Collections.IEnumerable col, CYVETOFramework.DBGuid session, CYVETOFramework.DBString loginName)
            {
                CYVETOAplication.Instance.cyvetoErrors.UserErrors(col, session, loginName);
            }
            public static void UserErrors(Exception ex)
            {
                CYVETOAplication.Instance.cyvetoErrors.UserErrors(ex);
            }           
        }

        public virtual void SetInfoWindowObject(IInfoWindow _infoWin)
        {
            this.infoWindows = _infoWin;
        }

        public class InfoWindow
        {
            public static void UserInfo(string shortInfoMessage, string detailInfoMessage, CYVETOFramework.DBGuid sessionId)
            {
                CYVETOAplication.Instance.infoWindows.UserInfo(shortInfoMessage, detailInfoMessage, sessionId);
            }
        }

        public IStateServer StateServerObjekt { get { return _stateServerObjekt; } }
        public bool StateServerNastaven { get { return _stateServerNastaven; } }

        /// <summary>
        /// A null argument keeps any earlier object but still marks the state server as set.
        /// StateServerNastaven being true therefore does not guarantee that StateServerObjekt is
        /// non-null.
        /// </summary>
        public virtual void SetStateServerObject(IStateServer _stateSer)
        {
            if (_stateSer != null) _stateServerObjekt = _stateSer;
            _stateServerNastaven = true;
        }

        public class StateServer
        {
            public static System.Data.DataRow GetDataRow(string tableName, string klic)
            {
                try
                {
                    // A missing state server object surfaces as a NullReferenceException, which
                    // the catch below converts like any other failure.
                    return Instance.StateServerObjekt.GetDataRow(tableName, klic);
                }
                catch (Exception ex)
                {
                    // The new exception keeps only the original message followed by a blank line;
                    // the type, stack trace and inner exception are not carried over.
                    throw new System.Exception(ex.Message + "\r\n\r\n");
                }
            }
        }

        public virtual void SetTreeViewAgenda(IGetTreeViewProAgendu _getTreeViewAgendaObject)
        {
            this.getTreeViewAgendaObject = _getTreeViewAgendaObject;
        }

        public class TreeViewProAgendu
        {
            public static ITreeViewProAgendu GetTreeViewProAgendu(object _praAgenda)
            {
                return Instance.getTreeViewAgendaObject.GetTreeViewProAgendu();
            }
        }

        /// <summary>
        /// Backing delegate for DBConfigChanged; both accessors replace it atomically, and
        /// RaiseDBConfigChanged invokes it.
        /// </summary>
        private EventHandler dBConfigChanged;
        public event EventHandler DBConfigChanged
        {
            add
            {
                // Lock-free add: combine with a snapshot and publish only if the field still holds
                // that snapshot. If another thread changed it meanwhile, CompareExchange returns
                // the newer value and the loop retries with it.
                while (true)
                {
                    EventHandler tmpEventHandler = this.dBConfigChanged;
                    EventHandler newEventHandler = (EventHandler)System.Delegate.Combine(tmpEventHandler, value);
                    if (System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.dBConfigChanged, newEventHandler, tmpEventHandler) == tmpEventHandler) return;
                }
            }
            remove
            {
                // Same retry pattern for removal. Removing a handler that is not subscribed leaves
                // the delegate unchanged, so the loop ends on the first pass.
                while (true)
                {
                    EventHandler tmpEventHandler = this.dBConfigChanged;
                    EventHandler newEventHandler = (EventHandler)System.Delegate.Remove(tmpEventHandler, value);
                    if (System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.dBConfigChanged, newEventHandler, tmpEventHandler) == tmpEventHandler) return;
                }
            }
        }

        /// <summary>
        /// Handlers receive null for both sender and event args. Any exception is swallowed, and
        /// because a multicast delegate stops at the first throwing handler, handlers after it are
        /// not called.
        /// </summary>
        public void RaiseDBConfigChanged()
        {
            try
            {
                if (dBConfigChanged != null) dBConfigChanged(null, null);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Public, so other instances can exist beside the singleton; the nested forwarders still
        /// always use the singleton.
        /// </summary>
        public CYVETOAplication()
        {
        }

        private static CYVETOAplication instance = null;

        public enum CYVETOTopBottomRightLeftEnum
        {
            Top = 0,
            Bottom = 1,
            Right = 2,
            Left = 3
        }

        /// <summary>
        /// Barva aktivni polozky menu ve stylu XP (nastavuje hlavni okno z uzivatelskeho nastaveni).
        /// </summary>
        public static System.Drawing.Color XPStyleMenuActiveItemColor { get; set; }

        private string originalCurrentDirectory;

        public string OriginalCurrentDirectory
        {
            get { return originalCurrentDirectory; }
            set { originalCurrentDirectory = value; }
        }
    }
}
