/*
 * A WPF lookup box that lets the user pick one row of a data list, either by key (a Guid string)
 * or by typing the display text. The chosen display value goes into the main text box and a detail
 * column into a second box beside it. ZpusobNacteni decides when data is loaded: LoadSeznam
 * decides whether and how much to fetch, nactiPouzeData fills currentDataView from the cache, the
 * server or a given view, and nactiDataANastavHodnoty then applies any key or text that was
 * assigned before the data existed. Most selection changes go through setCurrentDataRow, which
 * raises the cancellable CYVETOBeforeKeyChangeEvent, fills both boxes and raises
 * AfterKeyChangeEvent. The view's RowFilter is built from validity columns, named popup filters
 * and an optional organisational-structure filter. The textNastavenInterne flag stops the Text
 * setter and vyplnPriTextChanged from calling each other in a loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using CYVETO.LanbeVan.Servis;
using CYVETO.Prizpusobeni;
using CYVETO.Sestavy;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Agendy;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Založeno na windows forms controlu, neměnit používání objektů, které tvoří tento control jako private, pokud po změně přestane pracovat "aktualně", tak použiju internal nebo public
    /// Ibinder nemá k dispozici! 
    /// </summary>
    [CYVETO.XAMLControls.Basic.CYVETOTextBox.SSWRWGridTextBoxAttribute("AfterKeyChangeEvent", "Key", "Display", true)]
    public class CYVETOCiselnik : CYVETOTextBoxDropDown, ISourceProFiltry, ICiselnik
    {
        /// <summary>
        /// Popup button, set only on a client session, by the constructor or by CYVETOAddButton.
        /// ReadOnly toggles its Enabled flag and PopisekVisible uses its Width.
        /// </summary>
        private CYVETOButton button;
        /// <summary>
        /// Activity log entry opened by the parameterless LoadSeznam. nactiPouzeData appends cache
        /// information to its Detail, and dokonciZalogovaniPoNacteniCiselniku finishes it.
        /// </summary>
        private cUserActivity userActivity;
        /// <summary>
        /// Recorded in txtZaklad_PreviewKeyDown before the key is processed. setCurrentDataRow uses
        /// it to correct the caret after Backspace, and the Text getter uses it in intelligent
        /// mode.
        /// </summary>
        private bool lastKeyDownIsBack;
        /// <summary>
        /// Caret position before the last key press, compared after Fill to detect that Backspace
        /// left the caret where it was.
        /// </summary>
        private int tempSelectionStart;

        /// <summary>
        /// Raised at the end of nactiDataANastavHodnoty, after pending values are applied.
        /// LoadSeznam also hooks its logging completion here.
        /// </summary>
        public event Action CYVETOAfterCiselnikNacten;
        #region MDA
        /// <summary>
        /// Designer-friendly constructor; it passes no operator, preset operator or prefill value.
        /// </summary>
        public CYVETOCiselnik()
            : this(null, null, null)
        {
        }

        /// <summary>
        /// Adds a button from caller-supplied parameters and replaces the button field with it. Tab
        /// then skips the button because IsTabStop is off.
        /// </summary>
        public void CYVETOAddButton(IsValidBaseControl.AddButtonParameters paramButton)
        {
            button = AddButton(paramButton);
            //automatické přeskakování na tlačítko nechceme
            button.IsTabStop = false;
        }

        /// <summary>
        /// Parameters of the standard popup button, created only on a client session. setFilter
        /// switches its ButtonType between DropDown and Filtr, and CYVETODispose disposes it.
        /// </summary>
        private IsValidBaseControl.AddButtonParameters paramButton;
        public IsValidBaseControl.AddButtonParameters ParamButton
        {
            get
            {
                return paramButton;
            }
        }

        /// <summary>
        /// All visual setup runs only when Session.IsClient, so on other sessions button,
        /// paramButton and txtDetail stay null. The button is added before txtDetail is placed into
        /// the grid. InitializeFromMDA runs last, so overrides see a fully built control.
        /// </summary>
        public CYVETOCiselnik(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
        {
            prednastavitOperator = _prednastavitOperator;
            hodnotaKPredvyplneni = _hodnotaKPredvyplnen;
            if (Session.IsClient)
            {
                paramButton = new IsValidBaseControl.AddButtonParameters();
                paramButton.UID = "ciselnikButton";
                paramButton.ToolTip = "Zobrazit číselník";
                paramButton.ButtonType = IsValidBaseControl.AddButtonParameters.ButtonTypeEnum.CenterDot;
                paramButton.ControlToPopupType = typeof(ciselnikPopUpControl);
                paramButton.IsPopupSizable = false;
                paramButton.DefaultPopupWidth = 300;
                paramButton.DefaultPopupHeight = 282;
                // The data is loaded before the popup button's click goes on, so the popup has
                // rows to show.
                paramButton.BeforeClick += param_BeforeClick;
                button = AddButton(paramButton);
                button.IsTabStop = false;

                // Secondary box that shows the detail column of the selected row, or the display
                // text when DetailField is null.
                txtDetail = new CYVETOTextBox();
                txtDetail.Width = double.NaN;
                txtDetail.Margin = new Thickness(4, 0, 0, 0);
                txtDetail.DrzetMistoProIkonuStavu = false;
                txtDetail.SetAbsTextBoxStyle("CiselnikTextBox");
                txtDetail.KeyDown += txtDetail_KeyDown;
                txtDetail.IsTabStop = false;

                // Preview stage is used so the caret and Backspace state are captured before the
                // base text box changes the text.
                txtZaklad.PreviewKeyDown += txtZaklad_PreviewKeyDown;
                if (Enviroment.JsemNaProseku())
                    ThemeUtils.SetStyle(txtZaklad, "TestovaciMode");
                addControlToGrid(txtDetail);
                InfoPanelMouseClickHandler += CYVETOCiselnik_InfoPanelMouseClickHandler;
                // The setter sets txtZaklad.Width and calls RefreshLayout.
                DisplayWidth = DefaultDisplayWidth;
                // Field initialisers have already run, so zpusobNacteni is still ReadLookUps here
                // and the panel shows the locked "not loaded" message. Setting ZpusobNacteni later
                // refreshes the panel.
                nahodInfoPanel();
                InitializeFromMDA();
            }
        }

        /// <summary>
        /// Initial width of the main text box in device-independent units; subclasses may override
        /// it.
        /// </summary>
        protected virtual int DefaultDisplayWidth
        {
            get
            {
                return 125;
            }
        }

        /// <summary>
        /// Enter with an empty detail box means no row is resolved yet. Instead of passing Enter
        /// on, it triggers the load and marks the key handled.
        /// </summary>
        private void txtZaklad_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            tempSelectionStart = txtZaklad.SelectionStart;
            lastKeyDownIsBack = e.Key == System.Windows.Input.Key.Back;
            if (e.Key == System.Windows.Input.Key.Return && string.IsNullOrEmpty(DetailText))
            {
                click_ProNacteniDat();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks every KeyDown on the detail box as handled.
        /// </summary>
        private void txtDetail_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Hook for subclasses, called at the end of the client-side constructor.
        /// </summary>
        protected virtual void InitializeFromMDA()
        {
        }

        /// <summary>
        /// The flag keeps the ListChanged handler attached at most once to the current view.
        /// </summary>
        private void addDataViewListChangeEvent()
        {
            if (currentDataView != null && !dataViewListChangeEventAdded)
            {
                currentDataView.ListChanged += currentDataView_ListChanged;
                dataViewListChangeEventAdded = true;
            }
        }

        /// <summary>
        /// Detaches only when the flag says the handler was attached, then clears the flag.
        /// </summary>
        private void removeDataViewListChangeEvent()
        {
            if (currentDataView != null && dataViewListChangeEventAdded)
            {
                currentDataView.ListChanged -= currentDataView_ListChanged;
                dataViewListChangeEventAdded = false;
            }
        }

        /// <summary>
        /// Loads the list before the popup's own click handling; always returns true.
        /// </summary>
        private bool param_BeforeClick(IsValidBaseControl.AddButtonParameters param)
        {
            click_ProNacteniDat();
            return true;
        }

        /// <summary>
        /// When the last load failed, the stored exception is reported and no load is retried.
        /// Otherwise it loads, then restores focus and the previous selection, because focusing may
        /// move the caret.
        /// </summary>
        private void CYVETOCiselnik_InfoPanelMouseClickHandler(object sender, EventArgs e)
        {
            if (nactiData_exception == null)
            {
                click_ProNacteniDat();
                int selectionStart = txtZaklad.SelectionStart;
                int selectionLength = txtZaklad.SelectionLength;
                txtZaklad.Focus();
                txtZaklad.SelectionStart = selectionStart;
                txtZaklad.SelectionLength = selectionLength;
            }
            else
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(nactiData_exception);
        }

        /// <summary>
        /// Before the first full load, only the three click modes and intelligent mode load here,
        /// using the cache and asking the server for a row count first. After a full load,
        /// intelligent mode with no selected row reloads with ignorujCache set. LoadSeznam turns
        /// that flag back off once nactenyVsechnyData is true.
        /// </summary>
        private void click_ProNacteniDat()
        {
            if (!nacteniDatProbehlo)
            {
                if (zpusobNacteni == ZpusobNacteniEnum.ClickBezZobrazeniPodleHodnoty || zpusobNacteni == ZpusobNacteniEnum.ClickNeboPrirazeniHodnoty || zpusobNacteni == ZpusobNacteniEnum.ClickSNactenimAZobrazenimZaznamuPodleHodnoty || zpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani)
                {
                    LoadSeznam(false, true);
                    setTxtZakladFont(false);
                }
            }
            else
            {
                if (zpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani && currentDataRow == null)
                    LoadSeznam(true, true);
            }
        }

        /// <summary>
        /// Builds an HTML list for analysts: the source object, empty by default, whether the field
        /// is mandatory, and DocUpresneniPopisu if it is filled in.
        /// </summary>
        public override string VratPopisProAnalytiky()
        {
            string popis = "<ul>";
            popis += string.Format("<li>možnost vložit hodnotu číselníku {0}</li>", sqlObjectName);
            popis += "<li>implicitně prázdná</li>";
            if (Povinne)
                popis += "<li>položka je povinná</li>";
            else
                popis += "<li>položka není povinná</li>";
            if (!string.IsNullOrWhiteSpace(DocUpresneniPopisu))
                popis += string.Format("<li class='DocUpresneniPopisu'>{0}</li>", DocUpresneniPopisu);
            popis += "</ul>";
            return popis;
        }
        #endregion


        #region Vlastnosti TextBoxu


        /// <summary>
        /// Vzhled ciselniku
        /// </summary>
        public enum ZpusobZobrazeniEnum
        {
            Grid,
            TreeView,
            Both,
            PouzeStromovyView,
            StromaticePouzeData,
            StrukturaVTabulceStrom,
            TreeViewWithAllHodnoty
        };

        /// <summary>
        /// V jaký okamžik se mají data načítat - aby se nenačítaly při startu agendy :)
        /// </summary>
        public enum ZpusobNacteniEnum
        {
            /// <summary>
            /// In this class, special handling exists only for ReadLookUps (the default, also
            /// reachable via ThreadingRead), the three Click modes and InteligentniNacitani. Every
            /// other value behaves as "not loaded until asked".
            /// </summary>
            ReadLookUps,
            Rucne,
            ClickNeboPrirazeniHodnoty,
            ClickSNactenimAZobrazenimZaznamuPodleHodnoty,
            ClickBezZobrazeniPodleHodnoty,
            InteligentniNacitani,
            Postupne,
            StranujNenacitejNeviditelneLazy,
            RucneData,
            DbView,
            Nepouzivat,
            AzPriOtevreni,
            ScrollScrollTimer,
            ZCiselniku,
            Vsichni
        };

        /// <summary>
        /// newKey is null when the selection is being cleared; setting Cancel on the event args
        /// leaves the current row untouched.
        /// </summary>
        public delegate void KeyChangeCancelEventHandler(object sender, string newKey, System.ComponentModel.CancelEventArgs e);

        /// <summary>
        /// Created only on a client session.
        /// </summary>
        private CYVETOTextBox txtDetail = null;
        /// <summary>
        /// Tracks whether currentDataView_ListChanged is attached, so add and remove stay balanced.
        /// </summary>
        private bool dataViewListChangeEventAdded = false;

        /// <summary>
        /// Default ReadLookUps. The ThreadingRead setter writes this field directly, without
        /// refreshing the info panel.
        /// </summary>
        private ZpusobNacteniEnum zpusobNacteni = ZpusobNacteniEnum.ReadLookUps;
        #region zpusobNacteni

        /// <summary>
        /// The setter calls nahodInfoPanel so the panel text and style match the new mode.
        /// </summary>
        public virtual ZpusobNacteniEnum ZpusobNacteni
        {
            get
            {
                return zpusobNacteni;
            }
            set
            {
                zpusobNacteni = value;
                nahodInfoPanel();
            }
        }

        /// <summary>
        /// When true, LzeNacistData limits unfiltered loading of large lists.
        /// </summary>
        private bool kontrolovatPredNactenimDat = true;
        /// <summary>
        /// při neznalosti držen na TRUE!
        /// vypnu jen v agendách, které mam pod kontrolou, výrazně urychluje
        /// </summary>
        public bool KontrolovatPredNactenimDat
        {
            get { return kontrolovatPredNactenimDat; }
            set { kontrolovatPredNactenimDat = value; }
        }

        /// <summary>
        /// kontroluje, když ciselnik nemá načtená data a použije se ZpusobNacteni=InteligentniNacitani
        /// </summary>
        public virtual bool LzeNacistData(int rowCount)
        {
            if (KontrolovatPredNactenimDat)
                return rowCount < 5000 || txtZaklad.Text.Length >= 3;
            else return true; 
        }

        /// <summary>
        /// když metoda LzeNacistData() vrátí false, tak se tato zpráva zobrazí v metodě LoadSeznam
        /// </summary>
        public virtual string ErrorMessageNelzeNacistData
        {
            get
            {
                return @"Číselník obsahuje více jak 5000 záznamů. Přejete si i přesto načíst?";
            }
        }


        /// <summary>
        /// stav filtru
        /// </summary>
        private string filterWhere = null;

        /// <summary>
        /// nastaví filtr
        /// </summary>
        private void setFilter(string filter = "")
        {
            filterWhere = filter;

            if (string.IsNullOrEmpty(filter))
                paramButton.ButtonType = CYVETO.XAMLControls.Basic.IsValidBaseControl.AddButtonParameters.ButtonTypeEnum.DropDown;
            else
                paramButton.ButtonType = CYVETO.XAMLControls.Basic.IsValidBaseControl.AddButtonParameters.ButtonTypeEnum.Filtr;

            SetFilter(filter);
        }
        #endregion

        /// <summary>
        /// Default Both. The setter raises ZmenaZpusobuZobrazeni with the new value.
        /// </summary>
        private ZpusobZobrazeniEnum zpusobZobrazeni = CYVETOCiselnik.ZpusobZobrazeniEnum.Both;
        internal event Action<ZpusobZobrazeniEnum> ZmenaZpusobuZobrazeni;
        public ZpusobZobrazeniEnum ZpusobZobrazeni
        {
            get
            {
                return zpusobZobrazeni;
            }
            set
            {
                zpusobZobrazeni = value;
                if (ZmenaZpusobuZobrazeni != null)
                    ZmenaZpusobuZobrazeni(value);
            }
        }

        //volá se třeba v treeview
        public event ZpusobZobrazeniEventHandler ZpusobZobrazeniSwitched;
        /// <summary>
        /// Raised by views such as the tree view when they switch; the argument tells whether the
        /// tree view is shown.
        /// </summary>
        public virtual void OnZpusobZobrazeniSwitched(bool zobrazenTreeView)
        {
            if (ZpusobZobrazeniSwitched != null)
                ZpusobZobrazeniSwitched(zobrazenTreeView);
        }

        /// <summary>
        /// After a full load the panel is hidden. Otherwise modes other than the three Click modes
        /// get the locked "not loaded" message. If the control is editable, the Click modes get a
        /// locked "Načíst..." instead. Intelligent mode overwrites the message with the
        /// Inteligentni style and italic text, so a read-only intelligent control keeps the locked
        /// message.
        /// </summary>
        private void nahodInfoPanel()
        {
            if (nacteniDatProbehlo)
                SkryjInfoPanel();
            else
            {
                if (zpusobNacteni != ZpusobNacteniEnum.ClickNeboPrirazeniHodnoty && zpusobNacteni != ZpusobNacteniEnum.ClickSNactenimAZobrazenimZaznamuPodleHodnoty && zpusobNacteni != ZpusobNacteniEnum.ClickBezZobrazeniPodleHodnoty)
                    ZobrazInfoPanel(@"Číselník není načten - ZpusobNacteniEnum." + zpusobNacteni, IsValidBaseControl.InfoPanelStyleEnum.Locked);
                if (!ReadOnly)
                {
                    if (zpusobNacteni == ZpusobNacteniEnum.ClickNeboPrirazeniHodnoty || zpusobNacteni == ZpusobNacteniEnum.ClickSNactenimAZobrazenimZaznamuPodleHodnoty || zpusobNacteni == ZpusobNacteniEnum.ClickBezZobrazeniPodleHodnoty)
                        ZobrazInfoPanel(@"Načíst...", IsValidBaseControl.InfoPanelStyleEnum.Locked);
                    if (zpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani)
                    {
                        ZobrazInfoPanel(@"Načíst...", IsValidBaseControl.InfoPanelStyleEnum.Inteligentni);
                        setTxtZakladFont(true);
                    }
                }
            }
        }

        /// <summary>
        /// Called from worker threads as well, so off the UI thread the change is queued with
        /// BeginInvoke and not waited for.
        /// </summary>
        private void setTxtZakladFont(bool italica)
        {
            if (this.Dispatcher.CheckAccess())
                txtZaklad.FontStyle = italica ? FontStyles.Italic : FontStyles.Normal;
            else
                this.Dispatcher.BeginInvoke(new Action(() => txtZaklad.FontStyle = italica ? FontStyles.Italic : FontStyles.Normal));
        }

        #region public
        /// <summary>
        /// In intelligent mode typed text alone is not enough: the value is valid only when a row
        /// has been resolved. Other modes defer to the base rule.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                bool retVal = false;
                if (zpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani)
                    retVal = currentDataRow != null;
                else
                    retVal = base.IsValid;
                return retVal;
            }
        }

        /// <summary>
        /// Identifies the data set by concatenation. For example, object "Obce", no IDProCache (so
        /// "Obce" again), Where "a=1" and parameter p=5 give "ObceObcea=1p5". A null parameter
        /// value throws. The parameter part follows Hashtable enumeration order.
        /// </summary>
        public string IdentString
        {
            get
            {
                string identString = "";
                if (additionalParms != null)
                    foreach (DictionaryEntry DE in additionalParms)
                    {
                        if (DE.Value == null)
                            throw new Exception("Při převodu parametrů na identifikátor byla nalezena hodnota null. Klíč: " + DE.Key.ToString());
                        identString += DE.Key.ToString() + DE.Value.ToString();
                    }

                identString = sqlObjectName + IDProCache + Where + identString;
                return identString;
            }
        }

        /// <summary>
        /// A fixed condition that is always ANDed to Where. Its setter re-assigns the last raw
        /// Where, so the combination is rebuilt at once.
        /// </summary>
        protected string where_nemenny
        {
            get { return _where_nemenny; }
            set { _where_nemenny = value; Where = where_cistyOriginal; }
        }
        private string _where_nemenny = null;

        /// <summary>
        /// Raw value last given to Where, kept so a change of where_nemenny can rebuild the
        /// combined condition.
        /// </summary>
        private string where_cistyOriginal = null;

        /// <summary>
        /// The getter returns the combined condition. For example, a fixed "x=1" and a set "y=2"
        /// give "(y=2) and (x=1)"; an empty set value gives just "x=1"; with no fixed part the
        /// value is used as given.
        /// </summary>
        public virtual string Where
        {
            get { return _where_nepouzivat; }
            set
            {
                where_cistyOriginal = value;
                if (!string.IsNullOrWhiteSpace(_where_nemenny))
                {
                    if (string.IsNullOrWhiteSpace(value))
                        value = _where_nemenny;
                    else
                        value = "(" + value + ") and (" + _where_nemenny + ")";
                }
                _where_nepouzivat = value;
            }
        }

        /// <summary>
        /// Holds the combined Where; read it only through the Where property.
        /// </summary>
        string _where_nepouzivat = null;

        [Obsolete]
        public string WHEre
        {
            get { return Where; }
            set { Where = value; }
        }

        /// <summary>
        /// Parameters passed to the data provider. They are also part of the cache key in
        /// GetCacheNew and SetCacheNew and of IdentString.
        /// </summary>
        public Hashtable AdditionalParms
        {
            get
            {
                return additionalParms;
            }
            set
            {
                additionalParms = value;
            }
        }
        Hashtable additionalParms = null;

        /// <summary>
        /// An empty or null key is ignored. The table is created on first use, and an existing key
        /// is overwritten instead of throwing.
        /// </summary>
        public void PridejAdditionalParms(string klic, object val)
        {
            if (!string.IsNullOrEmpty(klic))
            {
                if (AdditionalParms == null)
                    AdditionalParms = new Hashtable();

                if (AdditionalParms.ContainsKey(klic))
                    AdditionalParms[klic] = val;
                else
                    AdditionalParms.Add(klic, val);
            }
        }

        /// <summary>
        /// Missing key or missing table is a no-op.
        /// </summary>
        public void SmazAdditionalParms(string klic)
        {
            if (additionalParms != null && additionalParms.ContainsKey(klic))
                additionalParms.Remove(klic);
        }

        public void SmazVsechnyAdditionalParms()
        {
            if (additionalParms != null)
                additionalParms.Clear();
        }

        /// <summary>
        /// Returns a null DBGuid when the key is absent. Otherwise the stored value's string form
        /// is converted, which matches how SetAdditionalParmsValue_DBGuid stores a Guid as a
        /// string.
        /// </summary>
        public DBGuid GetAdditionalParmsValue_DBGuid(string klic)
        {
            DBGuid result = (DBGuid)(string)null;
            if (AdditionalParms != null && AdditionalParms.ContainsKey(klic))
                result = (DBGuid)AdditionalParms[klic].ToString();
            return result;
        }

        /// <summary>
        /// Returns a null DBBool when absent; otherwise a direct cast, so the stored value must be
        /// convertible to DBBool, as SetAdditionalParmsValue_DBBool stores it.
        /// </summary>
        public DBBool GetAdditionalParmsValue_DBBool(string klic)
        {
            DBBool result = (DBBool)(string)null;
            if (additionalParms != null && additionalParms.ContainsKey(klic))
                result = (DBBool)additionalParms[klic];
            return result;
        }

        /// <summary>
        /// A null value removes the key instead of storing null, so IdentString never meets a null
        /// from this path.
        /// </summary>
        public void SetAdditionalParmsValue_DBGuid(string klic, DBGuid hodnota)
        {
            if (hodnota.IsNull)
                SmazAdditionalParms(klic);
            else
                PridejAdditionalParms(klic, hodnota.ToString());
        }

        public void SetAdditionalParmsValue_DBBool(string klic, DBBool hodnota)
        {
            if (hodnota.IsNull)
                SmazAdditionalParms(klic);
            else
                PridejAdditionalParms(klic, hodnota);
        }

        /// <summary>
        /// True only after a load with no extra parameters and either no extra condition or a
        /// "like" condition. Loading a single record by key or display leaves it false, so a later
        /// click still loads the whole list.
        /// </summary>
        public bool NacteniDatProbehlo
        {
            get { return nacteniDatProbehlo; }
        }
        bool nacteniDatProbehlo = false;

        /// <summary>
        /// Set to true by SpustNacteniDatVeVlakne.
        /// </summary>
        public bool NacitamSeVeVlakne
        {
            get { return nacitamSeVeVlakne; }
            set { nacitamSeVeVlakne = value; }
        }
        bool nacitamSeVeVlakne = false;
        #endregion

        /// <summary>
        /// Error from the last load, stored instead of thrown. It is shown in the info panel, and a
        /// click on the panel reports it.
        /// </summary>
        private Exception nactiData_exception = null;
        /// <summary>
        /// True while nactiPouzeData runs, so assigning Key or Text during a load does not start
        /// another load.
        /// </summary>
        private bool probihaNacitani = false;
        /// <summary>
        /// Incremented after each load attempt that gets past data selection. It is internal, so
        /// other classes in this assembly can detect a reload.
        /// </summary>
        internal int loadedVersion = 0;
        /// <summary>
        /// Data provider, reused while the object name stays the same.
        /// </summary>
        private DataProSeznam pSeznam = null;
        /// <summary>
        /// Background load started by SpustNacteniDatVeVlakne; the CurrentDataView getter waits for
        /// it.
        /// </summary>
        private Task task = null;

        /// <summary>
        /// načte data do dataviewu
        /// </summary>
        protected void nactiPouzeData(string doplnkovyWhere, CYVETODataCommunication.CYVETODataProviderParameters doplnkoveAdditionalParms, DataView source, string value = "", bool ignorujCache = false)
        {
            // Every exception is caught and kept in nactiData_exception, so callers must check it
            // instead of relying on a throw.
            try
            {
                probihaNacitani = true;
                // Only an unrestricted or "like" load counts as a full load. An exact lookup by
                // key or display leaves the flag false.
                if (doplnkoveAdditionalParms == null && (String.IsNullOrWhiteSpace(doplnkovyWhere) || doplnkovyWhere.Contains("like")))
                    nacteniDatProbehlo = true;
                nactiData_exception = null;
                if (source == null)
                {
                    // A new provider is created when none exists or the object name changed since
                    // the last load.
                    if (pSeznam == null || pSeznam.SQLObjectName != sqlObjectName)
                        pSeznam = new DataProSeznam(sqlObjectName, Session.Current.ID);
                    pSeznam.AdditionalParms = additionalParms;

                    pSeznam.Where = Where;

                    DataTable dt = null;
                    // With ignorujCache the cache is not read, so dt stays null and the server is
                    // queried.
                    if (!ignorujCache)
                        dt = GetCacheNew();

                    //hledaný prvek nelze pro číselníky s větším množstvím dat vyčíst v cache 
                    //proto budeme zjišťovat, zda-li při takovémto připadu není na klientovi již obsažen v currentDataView

                    bool obsazenNaClientovi = false;
                    bool obsazenVCache = false;
                    // With a large list the cache may not hold the searched row. So before going
                    // to the server, check whether the row for this key (keys are Guids, see
                    // setKey) or display text is already in the client view or in the cached table.
                    if (!string.IsNullOrWhiteSpace(doplnkovyWhere) && !string.IsNullOrEmpty(value) && currentDataView != null)
                    {
                        Guid guidHodnoty;
                        // A Guid-shaped value is searched in KeyField, anything else in
                        // DisplayField. Quotes are doubled for DataTable.Select, so "O'Neil"
                        // becomes 'O''Neil'.
                        string sloupecHodnoty = Guid.TryParse(value, out guidHodnoty) ? this.KeyField : this.DisplayField;
                        var str = string.Format("{0} = '{1}'", sloupecHodnoty, value.Replace("'", "''"));
                        obsazenNaClientovi = currentDataView.Table.Select(str).Length > 0;
                        if(!obsazenNaClientovi && dt != null)
                            obsazenVCache = dt.Select(str).Length > 0;
                    }

                    // The server is skipped when there is no searched value and a cached table
                    // exists, or when the searched row is already on the client or in the cache.
                    if ((!string.IsNullOrWhiteSpace(value) || dt == null) && !obsazenNaClientovi && !obsazenVCache)
                    {
                        bool uchovavatVCache = true;

                        if (userActivity != null)
                            userActivity.Detail = userActivity.Detail + "Načteno z cache = 0";

                        // Extra parameters are merged into a clone, so the control's own
                        // AdditionalParms table is not changed. A key already present makes Add
                        // throw; the catch stores that error. The finally block restores the
                        // original.
                        if (doplnkoveAdditionalParms != null && doplnkoveAdditionalParms.Count > 0)
                        {
                            if (pSeznam.AdditionalParms == null)
                                pSeznam.AdditionalParms = doplnkoveAdditionalParms.ToHashtable();
                            else
                            {
                                pSeznam.AdditionalParms = (Hashtable)pSeznam.AdditionalParms.Clone();
                                foreach (KeyValuePair<string, object> kvp in doplnkoveAdditionalParms)
                                    pSeznam.AdditionalParms.Add(kvp.Key, kvp.Value);
                            }
                            // A restricted result is never cached, so the cache keeps only
                            // complete lists for this key.
                            uchovavatVCache = false;
                        }

                        if (!string.IsNullOrWhiteSpace(doplnkovyWhere))
                        {
                            if (string.IsNullOrWhiteSpace(pSeznam.Where))
                                pSeznam.Where = doplnkovyWhere;
                            else
                                pSeznam.Where = @"(" + pSeznam.Where + ") and (" + doplnkovyWhere + ")";
                            uchovavatVCache = false;
                        }
                        dt = pSeznam.LoadTable();

                        // For a single-record lookup the first returned row is copied into the
                        // already loaded table, so the current list and its filter stay and gain
                        // the looked-up row.
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            if (dt.Rows.Count > 0 && currentDataView != null)
                            {
                                currentDataView.Table.ImportRow(dt.Rows[0]);
                                obsazenNaClientovi = true;
                            }
                        }

                        // Warns about large lists that are not in intelligent mode, but only when
                        // Enviroment.JsemNaProseku returns true.
                        if (dt.Rows.Count > 5000 && ZpusobNacteni != CYVETOCiselnik.ZpusobNacteniEnum.InteligentniNacitani && Enviroment.JsemNaProseku())
                            CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(String.Format(@"Číselník {0} je příliš velký a není nastaven jako inteligentní." + Environment.NewLine + "Tato hláška se zobrazuje pouze na Proseku.", this.GetType().ToString()), "Upozornění", CYVETOMessageBoxButtons.OK);

                        if (uchovavatVCache)
                            SetCacheNew(dt);
                    }
                    else
                        if (userActivity != null)
                            userActivity.Detail = userActivity.Detail + "Načteno z cache = 1";
                    // A fresh table's view is used when nothing was loaded before, when the load
                    // was not for one value, or when the value was found in the cache. Otherwise
                    // the current view is kept, now holding any imported row.
                    if (currentDataView == null || string.IsNullOrEmpty(value) || obsazenVCache)
                        source = dt.DefaultView;
                    else
                        source = currentDataView;
                }

                // The previous RowFilter is carried over to the new view, and the popup filter is
                // appended only if its text is not already contained, so repeated loads do not
                // stack it.
                string rowfilter = "";
                if (currentDataView != null)
                    rowfilter = currentDataView.RowFilter;

                currentDataView = source;

                if (currentDataView != null)
                {
                    var filter = GetPopupFilter();
                    if (!string.IsNullOrEmpty(filter) && !rowfilter.Contains(filter))
                        rowfilter += (string.IsNullOrEmpty(rowfilter) ? "" : " AND ") + filter;

                    currentDataView.RowFilter = rowfilter;
                }

                loadedVersion += 1;

                // The organisational-structure filter replaces the whole RowFilter when it is
                // enabled.
                if (nastavovatFiltrOrganizacniSturktury)
                    nastavFiltrProOrganizacniStrukturu(string.Empty);

                doplnHodnotuPriJednomZaznamu();
            }
            catch (Exception x)
            {
                nactiData_exception = x;
            }
            finally
            {
                // Restores the provider to the control's own parameters and Where, so the next
                // load does not inherit this call's extra conditions.
                try
                {
                    if (doplnkoveAdditionalParms != null && doplnkoveAdditionalParms.Count > 0)
                        pSeznam.AdditionalParms = additionalParms;

                    if (!string.IsNullOrWhiteSpace(doplnkovyWhere))
                        pSeznam.Where = Where;
                }
                finally
                {
                    probihaNacitani = false;
                }
            }
        }

        /// <summary>
        /// Errors are reported through UserErrors instead of escaping into the view's change
        /// notification.
        /// </summary>
        void currentDataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                doplnHodnotuPriJednomZaznamu();
            }
            catch (Exception ex)
            {
                CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// pouze zjednodušuje opakující se kód vlákna
        /// </summary>
        private void spustAkciPrimoNeboPresDispatcherVeVlakne(Action action)
        {
            if (this.Dispatcher.CheckAccess())
                action();
            else
                Task.Factory.StartNew(() => this.Dispatcher.Invoke(action));
        }

        /// <summary>
        /// Synchronous load followed by applying any key or display text that was assigned before
        /// the data existed. It then raises CYVETOAfterCiselnikNacten, which also completes
        /// activity logging.
        /// </summary>
        private void nactiDataANastavHodnoty(string doplnkovyWhere, CYVETODataCommunication.CYVETODataProviderParameters doplnkoveAdditionalParms, DataView source, string value = "", bool ignorujCache = false)
        {
            // The whole load runs on the calling thread and is timed through
            // CYVETOOptimalizationLog.
            var akcePosledniURovneNaMereniPracnosti = Sys.CYVETOOptimalizationLog.BeginAction(this, "nactiPouzeData", $"Načítání číselníku ručně {SqlObjectName}, nactiDataANastavHodnoty");
            // Clears the last error and shows the "loading" panel before the load, so the panel
            // reflects this attempt.
            InitNacteniDatVeVlakne();
            nactiPouzeData(doplnkovyWhere, doplnkoveAdditionalParms, source, value, ignorujCache);
            NastavHodnotyPoNacteniDatVeVlakne();
            Sys.CYVETOOptimalizationLog.EndAction(akcePosledniURovneNaMereniPracnosti, -1, true);
            if (CYVETOAfterCiselnikNacten != null)
                CYVETOAfterCiselnikNacten();
        }

        /// <summary>
        /// Maps to the WPF Uid property.
        /// </summary>
        public string UID
        {
            get
            {
                return this.Uid;
            }
            set
            {
                this.Uid = value;
            }
        }

        /// <summary>
        /// Clears the last error and shows the "loading" message; SpustNacteniDatVeVlakne does not
        /// call this itself.
        /// </summary>
        public void InitNacteniDatVeVlakne()
        {
            nactiData_exception = null;
            ZobrazInfoPanel(@"Probíhá načítání dat...", IsValidBaseControl.InfoPanelStyleEnum.Info);
        }

        /// <summary>
        /// Must be called on the UI thread, because the continuation is scheduled on the captured
        /// synchronisation context. LoadDataOnly runs on a pool thread and the pending values are
        /// applied afterwards on the UI thread. CYVETOAfterCiselnikNacten is not raised on this
        /// path.
        /// </summary>
        public void SpustNacteniDatVeVlakne()
        {
            this.NacitamSeVeVlakne = true;
            TaskScheduler ui = TaskScheduler.FromCurrentSynchronizationContext();
            task = new Task(LoadDataOnly);
            task.ContinueWith(continues => NastavHodnotyPoNacteniDatVeVlakne(), ui);
            task.Start();
        }

        public void NastavHodnotyPoNacteniDatVeVlakne()
        {
            spustAkciPrimoNeboPresDispatcherVeVlakne(nastavHodnotyPoNacteniDatVeVlakne_metodaProDispatcherInvoke);
        }

        /// <summary>
        /// Pending display text is applied first, then the pending key, so when both exist the key
        /// decides the result. Intelligent mode then re-resolves the visible text.
        /// </summary>
        private void nastavHodnotyPoNacteniDatVeVlakne_metodaProDispatcherInvoke()
        {
            bool vysledekObousmerneKontroly = false;
            if (!string.IsNullOrWhiteSpace(display_nastavenyPredNactenim))
                vysledekObousmerneKontroly = setDisplayText(display_nastavenyPredNactenim, true, false);

            if (!string.IsNullOrWhiteSpace(key_nastavenyPredNactenim))
                vysledekObousmerneKontroly = setKey(key_nastavenyPredNactenim, false);

            if (ZpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani && !string.IsNullOrEmpty(Text))
                vysledekObousmerneKontroly = setDisplayText(Text, true, false);
            // Pending values are dropped only after a full load or a successful resolve. Otherwise
            // they wait for the next load to apply them.
            if (nacteniDatProbehlo || vysledekObousmerneKontroly)
            {
                display_nastavenyPredNactenim = null;
                key_nastavenyPredNactenim = null;
                setTxtZakladFont(false);
            }
            if (nactiData_exception == null)
                SkryjInfoPanel();
            else
                ZobrazInfoPanel(nactiData_exception.Message, IsValidBaseControl.InfoPanelStyleEnum.Warning);

            // Marks the control as having passed the post-load step, whatever the load result was.
            SetReadLookupsProbehlo();
        }
        /// <summary>
        /// Returns null when nothing is cached or on error, and reports the error instead of
        /// throwing. The cache key combines IDProCache, object name, Where and the parameters. When
        /// Enviroment.JsemNaProseku returns true, an empty IDProCache raises an informational
        /// exception, which is caught and reported too.
        /// </summary>
        public virtual DataTable GetCacheNew()
        {
            DataTable result = null;
            try
            {
                if (Enviroment.JsemNaProseku() && String.IsNullOrWhiteSpace(IDProCache))
                    throw new OnlyInformationException($"Číselník {this.ToString()} požádal o cache s argumentem null. Tato hláška se zobrazuje pouze v testovacím prostředí.");
                result = CiselnikCacheTabulky.VratDataTableZCache(IDProCache, sqlObjectName, Where, CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(AdditionalParms));
            }
            catch (ThreadAbortException) { SharedFramework.ResetAbort(); }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
            return result;
        }

        /// <summary>
        /// Stores the table under the same key parts that GetCacheNew reads. An ArgumentException
        /// is reported twice when Enviroment.JsemNaProseku returns true: once as a log entry naming
        /// the cache id, then as itself.
        /// </summary>
        public virtual void SetCacheNew(DataTable table)
        {
            try
            {
                if (Enviroment.JsemNaProseku() && String.IsNullOrWhiteSpace(IDProCache))
                    throw new OnlyInformationException($"Číselník {this.ToString()} požádal o vložení do cache s argumentem null. Tato hláška se zobrazuje pouze v testovacím prostředí.");
                CiselnikCacheTabulky.UlozDataTableDoCache(IDProCache, sqlObjectName, table, Where, CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(additionalParms));
            }
            catch (ThreadAbortException) { SharedFramework.ResetAbort(); }
            catch (Exception ex)
            {
                if (Enviroment.JsemNaProseku() && ex is ArgumentException)
                {
                    OnlyErrorLogException exc = new OnlyErrorLogException(String.Format("Nastala chyba ArgumentException v číselníku {0}", IDProCache));
                    CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(exc);
                }
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// Always false.
        /// </summary>
        [Obsolete]
        public virtual bool Multiselect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Always false.
        /// </summary>
        [Obsolete]
        public virtual bool UseTempTable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Turning the option off while no key is chosen clears leftover text. Any other change
        /// re-runs the single-row auto-fill check.
        /// </summary>
        public bool DoplnovatHodnotuProPovinnePriJednomZaznamu
        {
            get
            {
                return doplnovatHodnotuProPovinnePriJednomZaznamu;
            }
            set
            {
                doplnovatHodnotuProPovinnePriJednomZaznamu = value;
                if (!value && key == null && Text != null)
                    Text = null;
                else
                    doplnHodnotuPriJednomZaznamu();
            }
        }
        private bool doplnovatHodnotuProPovinnePriJednomZaznamu = true;

        public enum CoMamVracetDoFiltruEnum
        {
            Display,
            ID,
            Vse,
            Filter
        }

        /// <summary>
        /// Při vrácení filtrů je nutné mít filtr podle ID, protože se jistě bude někdy jmenovat stejně více položek.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoMamVracetDoFiltruEnum CoMamVracetDoFiltru
        {
            get
            {
                return coMamVracetDoFiltru;
            }
            set
            {
                coMamVracetDoFiltru = value;
            }
        }
        private CoMamVracetDoFiltruEnum coMamVracetDoFiltru = CoMamVracetDoFiltruEnum.Display;

        /// <summary>
        /// Set by LoadSeznam in intelligent mode once the full list is known to be loaded, from a
        /// complete cache or a load without typed text. After that, intelligent mode stops
        /// filtering by text.
        /// </summary>
        private bool nactenyVsechnyData = false;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Obsolete]
        public virtual DefiniceSestavy DefiniceSestavy
        {
            get { return definiceSestavy; }
            set { definiceSestavy = value; }
        }
        private DefiniceSestavy definiceSestavy;
        #endregion

        #region Metody ctu, vracení tabulek

        /// <summary>
        /// Loads without asking the server for a count. In intelligent mode LzeNacistData therefore
        /// gets -1 and allows the load.
        /// </summary>
        public void NactiRucneData()
        {
            LoadSeznam(false, false);
            doplnHodnotuPriJednomZaznamu();
        }
        /// <summary>
        /// Loads from the given table's default view instead of the server, then checks the
        /// single-row auto-fill.
        /// </summary>
        public void NactiRucneData(DataTable dt)
        {
            LoadSeznam(dt);
            doplnHodnotuPriJednomZaznamu();
        }
        /// <summary>
        /// load seznamu
        /// </summary>
        /// <param name="ignorujCache">vynutit get dat z ostré databáze (znovu načítat data ze serveru)</param>
        /// <param name="zeptatSeNaPocetZaznamuPredem">při true se zeptá DB s Where na počet záznamu SELECT COUNT</param>
        public void LoadSeznam(bool ignorujCache = false, bool zeptatSeNaPocetZaznamuPredem = true)//použito hojne
        {
            // A new activity log entry is opened on every call, replacing the field's previous
            // entry.
            userActivity = cUserActivity.ZahajitLogovani(Session.Current.ID, "Číselník " + this.GetType().ToString(), "LoadSeznam", "Načtení číselníku", "");
            try
            {
                bool nacist = true;
                string rowFilter = null;
                // Intelligent mode, before the full list is known, filters by the typed text. For
                // example, prefix "HL", DisplayField "nazev" and Text "Pra" give " HL.nazev like
                // '%Pra%' ".
                if (ZpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani && !nactenyVsechnyData)
                {
                    if (!string.IsNullOrEmpty(Text))
                        rowFilter = string.Format(" {0} like '%{1}%' ", !string.IsNullOrEmpty(SqlTablePrefixForDisplayField) ? (SqlTablePrefixForDisplayField + ".") + DisplayField : DisplayField, Text.Replace("'", "''"));
                    else
                        rowFilter = "";

                    int serverCount = -1;
                    // Without a count query serverCount stays -1, so any cached table counts as
                    // complete in the next check.
                    if (zeptatSeNaPocetZaznamuPredem)
                        serverCount = getRowCount(rowFilter);

                    DataTable cacheTable = GetCacheNew();
                    if (cacheTable != null)
                        if (userActivity != null)
                            userActivity.Detail = userActivity.Detail + Environment.NewLine + "Načteno z cache = {0}";
                    // A cached table with at least as many rows as the server reports is taken as
                    // the full list.
                    if (cacheTable != null && cacheTable.Rows.Count >= serverCount)
                    {
                        nacist = true;
                        nactenyVsechnyData = true; //v cache jsou všechny data
                    }
                    else
                    {
                        // Otherwise the size rule decides, and when it refuses the user is asked;
                        // No leaves nacist false.
                        nacist = LzeNacistData(serverCount);

                        if (!nacist)
                            nacist = CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(ErrorMessageNelzeNacistData, "Upozornění", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Exclamation) == CYVETODialogResult.Yes;
                        else nacist = true;

                        // A load with no typed text fetches everything, so the list is complete.
                        if (nacist && string.IsNullOrEmpty(Text))
                            nactenyVsechnyData = true; //bez Where filtru
                    }
                }
                else
                    setFilter("");

                // A complete list may always come from the cache, and the status text and filter
                // are cleared. Otherwise the status bar shows the text filter that limits the
                // list.
                if (nactenyVsechnyData)
                {
                    ignorujCache = false;
                    if (ZpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani)
                    {
                        SetStatusBar("");
                        setFilter("");
                    }
                }
                else
                {
                    if (ZpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani)
                    {
                        SetStatusBar(string.Format("Filtr: obsahuje '{0}'", Text));
                        setFilter(Text);
                    }
                }

                // The completion logger unsubscribes itself when it runs. If the user declined the
                // load it stays subscribed until the next load raises the event.
                if (userActivity != null)
                    this.CYVETOAfterCiselnikNacten += dokonciZalogovaniPoNacteniCiselniku;

                if (nacist)
                    nactiDataANastavHodnoty(rowFilter, null, null, "", ignorujCache);
            }
            catch (Exception e)
            {
                if (userActivity != null)
                    userActivity.ZalogujError(e);
                throw;
            }
        }

        /// <summary>
        /// Unsubscribes first, so each LoadSeznam call logs once. It then appends the procedure
        /// name built as dsp_ plus the object name plus _select, each parameter, Where and the
        /// popup filter, and finally the row range of the loaded table.
        /// </summary>
        private void dokonciZalogovaniPoNacteniCiselniku()
        {
            CYVETOAfterCiselnikNacten -= dokonciZalogovaniPoNacteniCiselniku;
            userActivity.Detail = userActivity.Detail + Environment.NewLine + " Procedura : dsp_" + SqlObjectName + "_select ";

            if (AdditionalParms != null)
            {
                foreach (string k in AdditionalParms.Keys)
                    userActivity.Detail = userActivity.Detail + Environment.NewLine + k + " = " + AdditionalParms[k].ToString();
            }

            if (!string.IsNullOrEmpty(Where))
                userActivity.Detail = userActivity.Detail + Environment.NewLine + " Where = " + Where;

            if (CurrentDataView != null)
            {
                if (!string.IsNullOrEmpty(GetPopupFilter()))
                    userActivity.Detail = userActivity.Detail + Environment.NewLine + " Filter: " + GetPopupFilter();

                userActivity.ZalogujRozsah(CurrentDataView.Table);
            }
            userActivity.DokonciLogovani();
        }

        /// <summary>
        /// Counts rows on the server under the same conditions the load would use. For example,
        /// Where "a=1" and a like filter F give " (a=1)  and  (F) "; with neither, the condition is
        /// empty.
        /// </summary>
        private int getRowCount(string doplnkovyWhere)
        {
            List<string> listWhereFilters = new List<string>();
            if (!string.IsNullOrWhiteSpace(Where))
                listWhereFilters.Add(" (" + Where + ") ");
            if (!string.IsNullOrEmpty(doplnkovyWhere))
                listWhereFilters.Add(" (" + doplnkovyWhere + ") ");
            string wherePro_dta = string.Join(" and ", listWhereFilters);
            //musí to dělat přímo z db - protože pokud číselník nemá cache, tak by to četlo z clienta - což je zbytečné
            return CYVETODataCommunication.GetResultRowCountFromDataStore(sqlObjectName, Session.Current.ID, wherePro_dta, CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(additionalParms));
        }

        /// <summary>
        /// Sets the object name and then loads through the normal path, with the cache allowed and
        /// a count query first.
        /// </summary>
        public void LoadSeznam(string sqlobjectname)
        {
            Init(sqlobjectname);
            LoadSeznam(false);
        }

        public void LoadSeznam(DataTable tabulka)
        {
            LoadSeznam(tabulka.DefaultView);
        }

        /// <summary>
        /// The view is used as the source, so neither cache nor server is read. With no extra
        /// condition this counts as a full load. The activity entry is local and always finished in
        /// finally; errors are logged and rethrown.
        /// </summary>
        public void LoadSeznam(DataView dView)
        {
            cUserActivity usa = cUserActivity.ZahajitLogovani(Session.Current.ID, "Číselník " + this.GetType().ToString(), "LoadSeznam", "Načtení číselníku", cUserActivity.GetDetailOfValue(dView));
            try
            {
                nactiDataANastavHodnoty(null, null, dView);
                if (usa != null)
                    usa.ZalogujRozsah(dView);
            }
            catch (Exception e)
            {
                if (usa != null)
                    usa.ZalogujError(e);
                throw;
            }
            finally
            {
                if (usa != null)
                    usa.DokonciLogovani();
            }
        }

        /// <summary>
        /// A full load without applying pending values or raising CYVETOAfterCiselnikNacten. The
        /// background task and the lazy CurrentDataView getter use it.
        /// </summary>
        public void LoadDataOnly()
        {
            nactiPouzeData(null, null, null, "");
        }

        /// <summary>
        /// A full reload that still reads the cache first, so it may return cached rows.
        /// </summary>
        public virtual void RefreshDataSet()
        {
            nactiDataANastavHodnoty(null, null, null);
        }

        private DataView currentDataView = null;
        /// <summary>
        /// The getter first waits for a running background load. If nothing is loaded yet, it loads
        /// synchronously, so reading this property can hit the server. The setter replaces any
        /// existing RowFilter with the popup filter.
        /// </summary>
        public DataView CurrentDataView
        {
            get
            {
                if (task != null && !task.IsCompleted)
                    task.Wait();
                if (currentDataView == null && !nacteniDatProbehlo)
                {
                    LoadDataOnly();
                    if (!(this.ZpusobNacteni == ZpusobNacteniEnum.ReadLookUps))
                        SkryjInfoPanel();
                }
                return currentDataView;
            }
            set
            {
                currentDataView = value;
                if (currentDataView != null)
                    currentDataView.RowFilter = GetPopupFilter();
            }
        }

        /// <summary>
        /// Subclasses may override this to hand the popup other data; here it is the current view.
        /// </summary>
        public virtual DataView DataProCiselnik
        {
            get
            {
                return CurrentDataView;
            }
        }

        /// <summary>
        /// Row behind the current key, or null; setCurrentDataRow sets it, and intelligent mode
        /// also sets it directly.
        /// </summary>
        private DataRow currentDataRow = null;
        public DataRow CurrentDataRow
        {
            get
            {
                return currentDataRow;
            }
        }
        #endregion

        #region Metody a Handler pro změnu Keyčka
        /// <summary>
        /// Listeners can veto a change by setting Cancel; setCurrentDataRow then leaves the row,
        /// the key and the text as they were.
        /// </summary>
        public event KeyChangeCancelEventHandler CYVETOBeforeKeyChangeEvent;

        /// <summary>
        /// Key of the accepted row, null when none. The Key property may return a pending value
        /// instead.
        /// </summary>
        private string key;
        /// <summary>
        /// True while this class writes the text itself, so the Text setter and vyplnPriTextChanged
        /// do not resolve that text again.
        /// </summary>
        private bool textNastavenInterne = false;
        /// <summary>
        /// Display text of the last accepted row. It is restored when typed text does not resolve,
        /// and it suppresses duplicate AfterKeyChangeEvent calls while filtering.
        /// </summary>
        private string lastValidDisplayText = null;

        //volá se ze setteru a eventu popupu
        internal bool setKey(string value, bool nacistData)
        {
            bool zobrazeny2SmeryVlaknoZpraceniHodnot = true;
            if (value != null)
            {
                Guid guid;
                if (Guid.TryParse(value, out guid))
                {
                    // In the Click and intelligent modes the record is fetched first, so an
                    // unloaded list can still resolve the key.
                    if (nacistData)
                    {
                        //nejprve se musí načíst ostré DV
                        nactiZaznamPoPrirazeniKeyNeboDisplay(value, false);
                    }
                    DataRow dr = null;
                    if (!string.IsNullOrWhiteSpace(value) && currentDataView != null)
                    {
                        // Searches the whole table, not the filtered view, so a key hidden by the
                        // popup filter is still selected; podbarvyNeexistujiciZaznam then colours
                        // it red.
                        DataRow[] rows = currentDataView.Table.Select(keyField + "='" + value + "'");
                        if (rows != null && rows.Length > 0)
                            dr = rows[0];
                    }
                    zobrazeny2SmeryVlaknoZpraceniHodnot = setCurrentDataRow(dr);
                }
            }
            else
            {
                setCurrentDataRow(null);
            }
            return zobrazeny2SmeryVlaknoZpraceniHodnot;
        }

        /// <summary>
        /// Clearing still goes through CYVETOBeforeKeyChangeEvent, so it can be vetoed.
        /// </summary>
        public void ClearKey()
        {
            setCurrentDataRow(null);
        }

        /// <summary>
        /// Resolves display text to a row. It returns true only when setCurrentDataRow accepts a
        /// non-null row; it returns false when the text is kept or reverted.
        /// </summary>
        private bool setDisplayText(string value, bool nekontrolujNull, bool nacistData)
        {
            bool uspesneNastavenVlaknoZpracovani = false;
            if (nacistData)
                nactiZaznamPoPrirazeniKeyNeboDisplay(value, true);

            DataRow dr = null;
            if (currentDataView != null && !string.IsNullOrEmpty(value))
            {
                DataRow[] rows = null;

                // Prefix search is used in intelligent mode or outside a filter when the text
                // holds only plain characters. It respects the view's RowFilter. Any other text
                // needs an exact match on the whole table.
                if ((zpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani || !JsemVeFiltru) && checkAlfaNumeric(value))
                {
                    rows = rowsStartWith(displayField, value, currentDataView.RowFilter);
                }
                else
                {
                    rows = currentDataView.Table.Select(string.Format("{0} = '{1}'", displayField, value.Replace("'", "''")));
                }

                if (rows != null && rows.Length > 0)
                    dr = rows[0];
            }
            // The special branch runs when text that is not found must be handled, or when a match
            // is found while the control serves as an intelligent filter. Everything else,
            // including empty text, goes straight to setCurrentDataRow.
            if ((!nekontrolujNull && !string.IsNullOrWhiteSpace(value) && dr == null)
                 ||
                (JsemVeFiltru && ZpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani && dr != null)
               )
            {
                try
                {
                    textNastavenInterne = true;
                    // Typed text is kept as it is while filtering, or in intelligent mode when a
                    // text filter is active or the list is not fully loaded. Otherwise it is
                    // reverted.
                    if (JsemVeFiltru || (ZpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani && (!string.IsNullOrEmpty(filterWhere) || !nacteniDatProbehlo)))
                    {
                        Text = value;
                        txtDetail.Text = "";
                        // Selects from the caret to the end. For example, "Pra" with the caret at
                        // 3 in "Praha" selects "ha".
                        txtZaklad.SelectionStart = Math.Min(txtZaklad.SelectionStart, txtZaklad.Text.Length);
                        txtZaklad.SelectionLength = txtZaklad.Text.Length - txtZaklad.SelectionStart;

                        // Raised only when the text differs from the last reported one. It passes
                        // the key field, which still belongs to the previously accepted row, or
                        // null when nothing matched.
                        if (lastValidDisplayText != value)
                        {
                            lastValidDisplayText = value;
                            if (AfterKeyChangeEvent != null)
                                AfterKeyChangeEvent(this, dr == null ? null : key);
                        }
                        if (ZpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani)
                        {
                            // Intelligent mode stores the prefix match directly. Only an exact
                            // display match, when filtering, goes through setCurrentDataRow with
                            // its events.
                            currentDataRow = dr;
                            if (JsemVeFiltru && currentDataRow != null)
                            {
                                DataRow[] drValidity = currentDataView.Table.Select(string.Format("{0} = '{1}'", displayField, value.Replace("'", "''")));
                                if (drValidity != null && drValidity.Length > 0)
                                    setCurrentDataRow(dr);
                            }
                        }
                    }
                    else
                    {
                        // Unmatched text is replaced by the last accepted value, with its saved
                        // selection.
                        Text = lastValidDisplayText;

                        txtZaklad.SelectionStart = lastValidTextSelStart;
                        txtZaklad.SelectionLength = lastValidTextSelLength;
                    }
                }
                finally
                {
                    textNastavenInterne = false;
                }
            }
            else
                uspesneNastavenVlaknoZpracovani = setCurrentDataRow(dr);
            return uspesneNastavenVlaknoZpracovani;
        }

        /// <summary>
        /// Applies the view's RowFilter, sorted by display, then keeps rows whose display starts
        /// with the value, ignoring case. Integer display columns compare as text, so "12" matches
        /// 12 and 120 and keeps the filter's order. Text columns are sorted alphabetically, so
        /// rows[0] is the first alphabetical match.
        /// </summary>
        private DataRow[] rowsStartWith(string displayField, string value, string filter)
        {
            DataRow[] rows = null;
            if (!string.IsNullOrEmpty(filter))
                rows = currentDataView.Table.Select(filter, displayField);

            Func<DataRow, bool> expression = null;
            // posledniZname holds whether the display column is of type int, which picks the type
            // used to read the field.
            var posledniZname = currentDataView.Table.Columns[this.displayField].DataType == typeof(int);
            if (posledniZname)
                expression = whereExpression<int>(displayField, value);
            else
                expression = whereExpression<string>(displayField, value);

            if (rows == null)
                rows = currentDataView.Table.AsEnumerable().Where(expression).ToArray();
            else
                rows = rows.Where(expression).ToArray();

            if (!posledniZname)
                rows = rows.OrderBy(p => p.Field<string>(displayField)).ToArray();
            return rows;
        }



        /// <summary>
        /// Builds a case-insensitive prefix test on the field's string form; rows whose field is
        /// null never match.
        /// </summary>
        private Func<DataRow, bool> whereExpression<T>(string displayField, string value)
        {
            Func<DataRow, bool> expression = row => row.Field<T>(displayField) != null && row.Field<T>(displayField).ToString().StartsWith(value, StringComparison.InvariantCultureIgnoreCase);

            return expression;
        }

        /// <summary>
        /// zjistí, zda-li hledaný text splňuje požadovanou alfanumerickou podmínku
        /// </summary>
        private bool checkAlfaNumeric(string value)
        {
            var str = new System.Text.RegularExpressions.Regex(@"^[\d\w\ \/\.\-]*$");
            return str.IsMatch(value);
        }

        /// <summary>
        /// Acts only before a full load and outside a running load. ClickNeboPrirazeniHodnoty, or
        /// an empty value, loads the whole list. The other two modes fetch one record with an exact
        /// condition, for example "HL.id = 'value'" for a key, with KeyFieldForWhere replacing
        /// KeyField when it is set.
        /// </summary>
        private void nactiZaznamPoPrirazeniKeyNeboDisplay(string value, bool isDisplay)
        {
            if (!nacteniDatProbehlo && !probihaNacitani)
                if (zpusobNacteni == ZpusobNacteniEnum.ClickNeboPrirazeniHodnoty || zpusobNacteni == ZpusobNacteniEnum.ClickSNactenimAZobrazenimZaznamuPodleHodnoty || zpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani)
                {
                    string whereCtu = null;
                    if ((zpusobNacteni == ZpusobNacteniEnum.ClickSNactenimAZobrazenimZaznamuPodleHodnoty || zpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani) && !string.IsNullOrEmpty(value))
                    {
                        if (isDisplay)
                            whereCtu = (string.IsNullOrWhiteSpace(SqlTablePrefixForDisplayField) ? "" : SqlTablePrefixForDisplayField + ".") + DisplayField + " = '" + value.Replace("'", "''") + "'";
                        else
                            whereCtu = (string.IsNullOrWhiteSpace(SqlTablePrefix) ? "" : SqlTablePrefix + ".") + (string.IsNullOrEmpty(keyFieldForWhere) ? KeyField : keyFieldForWhere) + " = '" + value.Replace("'", "''") + "'";
                    }
                    nactiDataANastavHodnoty(whereCtu, null, null, value, false);
                }
        }

        /// <summary>
        /// CYVETOBeforeKeyChangeEvent can cancel the change, and then nothing is touched. Returns
        /// true only when a non-null row was accepted.
        /// </summary>
        internal bool setCurrentDataRow(DataRow _currentDataRow)
        {
            bool internalBool = false;
            bool odmitnoutZmenu = false;

            // Cancel starts false, so with no subscribers the change is always accepted.
            var e = new System.ComponentModel.CancelEventArgs(false);
            if (CYVETOBeforeKeyChangeEvent != null)
            {
                string newKey;
                if (_currentDataRow == null)
                    newKey = null;
                else
                    newKey = _currentDataRow[keyField].ToString();

                CYVETOBeforeKeyChangeEvent(this, newKey, e);
            }
            odmitnoutZmenu = e.Cancel;

            if (!odmitnoutZmenu)
            {
                currentDataRow = _currentDataRow;
                string oldKey = key;
                string tempText;
                string tempDetailText;

                if (_currentDataRow == null)
                {
                    key = null;
                    tempText = null;
                    tempDetailText = null;
                }
                else
                {
                    key = _currentDataRow[keyField].ToString();
                    tempText = _currentDataRow[displayField].ToString();
                    // Without a DetailField the detail box repeats the display text.
                    tempDetailText = detailField != null ? _currentDataRow[detailField].ToString() : tempText;
                    internalBool = true;
                }

                string lastValue = lastValidDisplayText;
                lastValidDisplayText = tempText;

                try
                {
                    textNastavenInterne = true;
                    // The caret is saved before Fill, because Fill replaces the text, and is then
                    // clamped to the new length.
                    int selectionStart = txtZaklad.SelectionStart;
                    Fill(tempText, key, null);
                    txtZaklad.SelectionStart = Math.Min(selectionStart, txtZaklad.Text.Length);
                    //pokud byl backspace, tak se kurzor dával za první znak a musím ho vrátit
                    if (txtZaklad.SelectionStart > 0 && lastKeyDownIsBack && tempSelectionStart == txtZaklad.SelectionStart)
                        txtZaklad.SelectionStart -= 1;

                    // Selects the remaining suffix, so the next keystroke replaces the completed
                    // part.
                    txtZaklad.SelectionLength = txtZaklad.Text.Length - txtZaklad.SelectionStart;
                }
                finally
                {
                    textNastavenInterne = false;
                }

                txtDetail.Text = tempDetailText;

                // Listeners are told only about a real key change, so setting the same row again
                // is silent.
                if (oldKey != key)
                    if (AfterKeyChangeEvent != null)
                        AfterKeyChangeEvent(this, key);
                podbarvyNeexistujiciZaznam();

                try
                {
                    // When a shown value is being cleared, auto-fill is suspended for this call,
                    // so a single remaining row does not select itself again at once. The flag is
                    // restored in finally.
                    if (!string.IsNullOrEmpty(lastValue) && key == null)
                        muzeDoplnovatHodnotuPriJednomZaznamu = false;
                    doplnHodnotuPriJednomZaznamu();
                }
                finally
                {
                    muzeDoplnovatHodnotuPriJednomZaznamu = true;
                }
            }
            return internalBool;
        }

        /// <summary>
        /// Text typed by the user is resolved without loading data, and unmatched text is handled
        /// by the revert or keep rules. Internal writes are skipped.
        /// </summary>
        protected override void vyplnPriTextChanged()
        {
            if (!textNastavenInterne)
                setDisplayText(Text, false, false);
        }
        #endregion


        #region Popup
        public NameValueCollection PopupColumns
        {
            get
            {
                return popupColumns;
            }
        }
        /// <summary>
        /// Each column key holds two values, the header and then the width. For example, ("nazev",
        /// "Název", 200) stores ["Název", "200"] under "nazev".
        /// </summary>
        private NameValueCollection popupColumns = new NameValueCollection();

        public void AddPopupColumn(string DataColumnName, string PopUpColumnName, int Width)
        {
            // Adding the same column name again appends more values to its key; PublicNames still
            // reads only the first.
            popupColumns.Add(DataColumnName, PopUpColumnName);
            popupColumns.Add(DataColumnName, Width.ToString());
        }

        public void RemovePopupColumn(string DataColumnName)
        {
            popupColumns.Remove(DataColumnName);
        }

        public string[] DataSetNames
        {
            get
            {
                // Column names in insertion order, one per distinct key.
                string[] retval = new string[popupColumns.Count];
                popupColumns.AllKeys.CopyTo(retval, 0);
                return retval;
            }
        }

        public string[] PublicNames
        {
            get
            {
                // The first value of each key, which is the popup header.
                string[] retval = new string[popupColumns.Count];
                int i = 0;
                string[] names = DataSetNames;
                for (i = 0; i < popupColumns.Count; i++)
                {
                    retval[i] = popupColumns.GetValues(names[i])[0];
                }
                return retval;
            }
        }
        #endregion

        #region Vlastnosti Ciselniku


        /// <summary>
        /// True only in ReadLookUps mode. Setting false switches to
        /// ClickSNactenimAZobrazenimZaznamuPodleHodnoty.
        /// </summary>
        public bool ThreadingRead
        {
            get
            {
                return zpusobNacteni == ZpusobNacteniEnum.ReadLookUps;
            }
            set
            {
                zpusobNacteni = value ? ZpusobNacteniEnum.ReadLookUps : ZpusobNacteniEnum.ClickSNactenimAZobrazenimZaznamuPodleHodnoty;
            }
        }

        /// <summary>
        /// Always returns null, and the setter ignores its value.
        /// </summary>
        public DataTable Data
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Set after the post-load step and never cleared in this class.
        /// </summary>
        private bool readLookupsProbehlo = false;

        public void SetReadLookupsProbehlo()
        {
            readLookupsProbehlo = true;
        }

        public bool ReadLookupsProbehlo
        {
            get
            {
                return readLookupsProbehlo;
            }
        }

        private bool aktual = false;
        /// <summary>
        /// Turning it on reapplies the popup filter, so VratRowFilter's validity condition takes
        /// effect. Turning it off leaves the current RowFilter in place.
        /// </summary>
        public bool Aktual
        {
            get
            {
                return aktual;
            }
            set
            {
                if (aktual != value)
                {
                    aktual = value;
                    if (aktual)
                        if (currentDataView != null)
                            currentDataView.RowFilter = GetPopupFilter();
                }
            }
        }

        /// <summary>
        /// Returns -1 for an automatic width (NaN). Convert.ToInt32 rounds half to even, so 124.5
        /// gives 124 and 125.5 gives 126.
        /// </summary>
        public int DisplayWidth
        {
            get
            {
                int result = -1;
                if (txtZaklad != null && !double.IsNaN(txtZaklad.Width))
                    result = Convert.ToInt32(txtZaklad.Width);
                return result;
            }
            set
            {
                txtZaklad.Width = value;
                RefreshLayout();
            }
        }

        public string DetailText
        {
            get
            {
                return txtDetail.Text;
            }
        }

        /// <summary>
        /// Until a full load, a non-empty pending key is returned, so callers read back what they
        /// set.
        /// </summary>
        public string Key
        {
            get
            {
                if (string.IsNullOrWhiteSpace(key_nastavenyPredNactenim) || nacteniDatProbehlo)
                    return key;
                else
                    return key_nastavenyPredNactenim;
            }
            set
            {
                // Stored first, so the post-load step can apply it if the key cannot be resolved
                // now.
                key_nastavenyPredNactenim = value;
                if (value != key)
                {
                    // Clearing a mandatory auto-filling control whose view has exactly one row is
                    // skipped, so that row stays selected.
                    if (!doplnovatHodnotuProPovinnePriJednomZaznamu || !Povinne || value != null || currentDataView == null || currentDataView.Count != 1)
                    {
                        setKey(value, true);
                    }
                }
            }
        }
        private string key_nastavenyPredNactenim = null;

        /// <summary>
        /// Defaults to "HL"; it prefixes KeyField in single-record lookups.
        /// </summary>
        private string sqlTablePrefix = "HL";
        public string SqlTablePrefix
        {
            get
            {
                return sqlTablePrefix;
            }
            set
            {
                sqlTablePrefix = value;
            }
        }
        /// <summary>
        /// Write-only. When set, it replaces KeyField in the server condition of a lookup by key.
        /// </summary>
        private string keyFieldForWhere = null;
        public string KeyFieldForWhere
        {
            set
            {
                keyFieldForWhere = value;
            }
        }
        private string sqlTablePrefixForDisplayField = "";
        /// <summary>
        /// An empty value is replaced by SqlTablePrefix on first read and kept, so later changes to
        /// SqlTablePrefix no longer affect it.
        /// </summary>
        public string SqlTablePrefixForDisplayField
        {
            get
            {
                if (string.IsNullOrEmpty(sqlTablePrefixForDisplayField))
                    sqlTablePrefixForDisplayField = SqlTablePrefix;
                return sqlTablePrefixForDisplayField;
            }
            set
            {
                sqlTablePrefixForDisplayField = value;
            }
        }

        /// <summary>
        /// Set only through Init.
        /// </summary>
        private string sqlObjectName;
        public string SqlObjectName
        {
            get
            {
                return sqlObjectName;
            }
        }

        private string keyField;
        public string KeyField
        {
            get
            {
                return keyField;
            }
            set
            {
                keyField = value;
            }
        }

        private string displayField;
        public string DisplayField
        {
            get
            {
                return displayField;
            }
            set
            {
                displayField = value;
            }
        }

        /// <summary>
        /// Until a full load, a non-empty pending display is returned. Intelligent mode after
        /// Backspace is the exception and shows the real text, so deleting is not undone.
        /// </summary>
        public override string Text
        {
            get
            {
                if (string.IsNullOrWhiteSpace(display_nastavenyPredNactenim) || nacteniDatProbehlo || (!nacteniDatProbehlo && ZpusobNacteni == ZpusobNacteniEnum.InteligentniNacitani && lastKeyDownIsBack))
                    return base.Text;
                else
                    return display_nastavenyPredNactenim;
            }
            set
            {
                // Only a real change is processed. The value becomes pending and is then resolved
                // with data loading allowed; the flag stops the resulting TextChanged from
                // resolving it twice.
                if (base.Text != value)
                {
                    base.Text = value;
                    display_nastavenyPredNactenim = value;
                    if (!textNastavenInterne)
                        try
                        {
                            textNastavenInterne = true;
                            setDisplayText(value, false, true);
                        }
                        finally
                        {
                            textNastavenInterne = false;
                        }
                }
            }
        }
        private string display_nastavenyPredNactenim = null;

        /// <summary>
        /// Alias for Text, used by the grid text box attribute on the class.
        /// </summary>
        public string Display
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        private string idProCache;
        /// <summary>
        /// Falls back to the object name, so controls for the same object share a cache entry
        /// unless given their own id.
        /// </summary>
        public string IDProCache
        {
            get
            {
                if (string.IsNullOrWhiteSpace(idProCache))
                    return sqlObjectName;
                else
                    return idProCache;
            }
            set
            {
                idProCache = value;
            }
        }

        private Dictionary<string, string> listImage = new Dictionary<string, string>();
        internal Dictionary<string, string> GetListImage()
        {
            return listImage;
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key.
        /// </summary>
        public void AddImage(string key, string imageFileName)
        {
            listImage.Add(key, imageFileName);
        }

        /// <summary>
        /// Keys are the array indexes as strings, "0", "1" and so on, so they can collide with keys
        /// given to AddImage.
        /// </summary>
        public void AddImages(string[] imagesFileName)
        {
            for (int i = 0; i < imagesFileName.Length; i++)
                listImage.Add(i.ToString(), imagesFileName[i]);
        }

        /// <summary>
        /// Null makes the detail box show the display text.
        /// </summary>
        private string detailField;
        public string DetailField
        {
            get
            {
                return detailField;
            }
            set
            {
                detailField = value;
            }
        }

        private string idParent;
        public string IDParentTreeView
        {
            get
            {
                return idParent;
            }
            set
            {
                idParent = value;
            }
        }

        private string detailFieldTreeView;
        public string DisplayFieldTreeView
        {
            get
            {
                return detailFieldTreeView;
            }
            set
            {
                detailFieldTreeView = value;
            }
        }

        private string columnIsSelectedAllowed;
        public string ColumnIsSelectedAllowed
        {
            get { return columnIsSelectedAllowed; }
            set { columnIsSelectedAllowed = value; }
        }

        private string imageIndexField;
        public string ImageIndexField
        {
            get { return imageIndexField; }
            set { imageIndexField = value; }
        }
        #endregion

        #region Vlastnosti TextBoxu
        private bool popisekVisible = true;
        /// <summary>
        /// Hiding saves the main box width and widens it to the control width minus the button
        /// width and 18. For example, 300 and a 20-wide button give 262. Showing restores the saved
        /// width.
        /// </summary>
        public bool PopisekVisible
        {
            get
            {
                return popisekVisible;
            }
            set
            {
                if (popisekVisible != value)
                {
                    popisekVisible = value;
                    txtDetail.Visibility = value ? Visibility.Visible : System.Windows.Visibility.Collapsed;
                    if (!value)
                        tempTxtZakladWidth = txtZaklad.Width;
                    txtZaklad.Width = value ? tempTxtZakladWidth : Width - button.Width - 18;
                }
            }
        }
        private double tempTxtZakladWidth;

        private bool designMode;
        public bool DesignMode
        {
            get { return designMode; }
            set { designMode = value; }
        }
        #endregion

        #region Control Methody
        /// <summary>
        /// Only stores the object name; loading happens later.
        /// </summary>
        protected void Init(string _sqlobjectname)
        {
            sqlObjectName = _sqlobjectname;
        }
        #endregion

        #region delegát
        public event CYVETO.WinControls.Custom.KeyChangeEventHandler AfterKeyChangeEvent;
        #endregion

        #region Dispose

        /// <summary>
        /// Every subscriber of each event is detached, the own key handlers are removed, and the
        /// button parameters and the detail box are disposed and nulled before the base cleanup.
        /// </summary>
        public override void CYVETODispose()
        {
            if (AfterKeyChangeEvent != null)
            {
                Delegate[] arrDelegates = AfterKeyChangeEvent.GetInvocationList();
                foreach (Delegate del in arrDelegates)
                    AfterKeyChangeEvent -= (CYVETO.WinControls.Custom.KeyChangeEventHandler)del;
            }
            if (CYVETOBeforeKeyChangeEvent != null)
            {
                Delegate[] arrDelegates = CYVETOBeforeKeyChangeEvent.GetInvocationList();
                foreach (Delegate del in arrDelegates)
                    CYVETOBeforeKeyChangeEvent -= (KeyChangeCancelEventHandler)del;
            }
            if (ButtonPressed != null)
            {
                Delegate[] arrDelegates = ButtonPressed.GetInvocationList();
                foreach (Delegate del in arrDelegates)
                    ButtonPressed -= (EventHandler)del;
            }
            if (ZmenaZpusobuZobrazeni != null)
            {
                Delegate[] arrDelegates = ZmenaZpusobuZobrazeni.GetInvocationList();
                foreach (Delegate del in arrDelegates)
                    ZmenaZpusobuZobrazeni -= (Action<ZpusobZobrazeniEnum>)del;
            }

            if (CYVETOAfterCiselnikNacten != null)
            {
                Delegate[] arrDelegates = CYVETOAfterCiselnikNacten.GetInvocationList();
                foreach (Delegate del in arrDelegates)
                    CYVETOAfterCiselnikNacten -= (Action)del;
            }

            if (txtZaklad != null)
                txtZaklad.PreviewKeyDown -= txtZaklad_PreviewKeyDown;
            if (paramButton != null)
            {
                paramButton.BeforeClick -= param_BeforeClick;
                CYVETOFramework.KontrolaPameti.DisposeNotNull(paramButton);
                paramButton = null;
            }
            if (txtDetail != null)
            {
                txtDetail.KeyDown -= txtDetail_KeyDown;
                CYVETOFramework.KontrolaPameti.DisposeNotNull(txtDetail);
                txtDetail = null;
            }
            base.CYVETODispose();
        }
        #endregion

        #region Popup Filter
        private string popupFilter = "";
        private Dictionary<string, string> popupFilterDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Empty unless Aktual is on and a view exists. A "platnost" column wins, then the
        /// platnostOd and platnostDo pair, then the validFrom and validTo pair. They are compared
        /// with server time in invariant format, with null bounds replaced by the minimum and
        /// maximum dates. With none of these columns it throws.
        /// </summary>
        public virtual string VratRowFilter()
        {
            string row = "";
            if (aktual)
                if (currentDataView != null)
                {
                    if (currentDataView.Table.Columns.Contains("platnost"))
                        row = "platnost = 'P'";
                    string time = Enviroment.ServerInfo.Now.ToString("M/d/yyyy H:mm:ss ", CultureInfo.InvariantCulture);

                    if (row == "" && currentDataView.Table.Columns.Contains("platnostOd") && currentDataView.Table.Columns.Contains("platnostDo"))
                        row = "(IsNull(platnostOd, #" + DateTime.MinValue.ToString("M/d/yyyy", CultureInfo.InvariantCulture) + "#) <= #" + time + "#) and (IsNull(platnostDo, #" + DateTime.MaxValue.ToString("M/d/yyyy", CultureInfo.InvariantCulture) + "#) >= #" + time + "#)";

                    if (row == "" && currentDataView.Table.Columns.Contains("validFrom") && currentDataView.Table.Columns.Contains("validTo"))
                        row = "(IsNull(validFrom, #" + DateTime.MinValue.ToString("M/d/yyyy", CultureInfo.InvariantCulture) + "#) <= #" + time + "#) and (IsNull(validTo, #" + DateTime.MaxValue.ToString("M/d/yyyy", CultureInfo.InvariantCulture) + "#) >= #" + time + "#)";

                    if (row == "")
                        throw new OnlyMessageBoxException("Procedura číselníku '" + sqlObjectName + "' musí vracet sloupec 'platnost' nebo 'platnostOd' a 'platnostDo'");
                }
            return row;
        }


        /// <summary>
        /// Only the grid popup may set this, and only a changed value is applied. The old popup
        /// text is removed from the current RowFilter by string replacement before the new one is
        /// appended. For example, "platnost = 'P' and a=1" with old "a=1" and new "b=2" becomes
        /// "platnost = 'P' and b=2".
        /// </summary>
        internal void SetPopupFilter(object sender, string filterString)
        {
            bool rowfilterSetnout = true;
            if (!(sender is gridToPopUpControl))
                rowfilterSetnout = false;
            if (popupFilter == filterString)
                rowfilterSetnout = false;

            if (rowfilterSetnout)
            {
                string filterPrvotni = CurrentDataView.RowFilter;
                if (!string.IsNullOrEmpty(popupFilter))
                {
                    filterPrvotni = filterPrvotni.Replace(" and " + popupFilter, "");
                    filterPrvotni = filterPrvotni.Replace(popupFilter, "");
                }
                popupFilter = filterString;

                if (!string.IsNullOrEmpty(filterPrvotni) && !string.IsNullOrEmpty(popupFilter))
                    CurrentDataView.RowFilter = filterPrvotni + " and " + popupFilter;
                else
                {
                    if (!string.IsNullOrEmpty(filterPrvotni))
                        CurrentDataView.RowFilter = filterPrvotni;
                    else
                        CurrentDataView.RowFilter = popupFilter;
                }
            }
        }

        /// <summary>
        /// obecný filtr nastavený programátorem pod daným klíčem
        /// </summary>
        public void SetPopupFilter(string key, string filter)
        {
            // Adds or replaces the named filter.
            if (popupFilterDictionary.ContainsKey(key))
                popupFilterDictionary[key] = filter;
            else
                popupFilterDictionary.Add(key, filter);

            // Reapplies the combined filter to the loaded view.
            if (currentDataView != null)
                CurrentDataView.RowFilter = GetPopupFilter();

            // A chosen key that is no longer visible is cleared.
            if (!string.IsNullOrEmpty(Key) && !keyOrValueExistInDataView())
                Key = null;
        }

        /// <summary>
        /// A key that is present returns only that filter. Otherwise the validity filter and all
        /// named filters are joined with "and". For example, "platnost = 'P'" with x=1 and y=2
        /// gives "platnost = 'P' and x=1 and y=2". A filter stored under "" makes the default call
        /// return only it.
        /// </summary>
        public string GetPopupFilter(string key = "")
        {
            string rowFilter = "";
            if (popupFilterDictionary.ContainsKey(key))
                rowFilter = popupFilterDictionary[key];
            else
            {
                rowFilter = VratRowFilter();
                var popupFilters = popupFilterDictionary.Select(p => p.Value);

                if (!string.IsNullOrEmpty(rowFilter) && popupFilters.Any())
                    rowFilter += " and ";
                rowFilter += string.Join(" and ", popupFilters);
            }

            return rowFilter;
        }

        /// <summary>
        /// Uses CurrentDataView, so it can trigger a load. The red marking is then rechecked.
        /// </summary>
        public void RemovePopupFilter(string key)
        {
            if (popupFilterDictionary.ContainsKey(key))
            {
                popupFilterDictionary.Remove(key);
                CurrentDataView.RowFilter = GetPopupFilter();
                podbarvyNeexistujiciZaznam();
            }
        }

        /// <summary>
        /// Reapplies the combined filter and runs the single-row auto-fill check, which may select
        /// the only visible row.
        /// </summary>
        public void RefreshPopupFilter()
        {
            setRowFilter();
            doplnHodnotuPriJednomZaznamu();
        }

        private void setRowFilter()
        {
            CurrentDataView.RowFilter = GetPopupFilter();
        }

        /// <summary>
        /// FindRows needs a sort. When the view is sorted by display, the display text is searched.
        /// Otherwise the view is sorted by key for the search and the original sort is restored.
        /// Only visible rows count. A pending key before a full load is treated as existing.
        /// </summary>
        private bool keyOrValueExistInDataView()
        {
            bool result = true;
            if (currentDataView != null)
            {
                DataRowView[] rws = null;
                if (!string.IsNullOrEmpty(currentDataView.Sort) && currentDataView.Sort.Contains(DisplayField))
                    rws = currentDataView.FindRows(this.Display);
                else
                {
                    var origSort = currentDataView.Sort;
                    currentDataView.Sort = this.KeyField;
                    rws = currentDataView.FindRows(this.Key);
                    currentDataView.Sort = origSort;
                }

                if (rws.Length <= 0 && (string.IsNullOrWhiteSpace(key_nastavenyPredNactenim) || nacteniDatProbehlo))
                    result = false;
            }
            return result;
        }
        #endregion


        #region private

        /// <summary>
        /// Raised when the three-dots button added by AddButton() is clicked.
        /// </summary>
        public event EventHandler ButtonPressed;
        private void onButtonPressed()
        {
            if (ButtonPressed != null)
                ButtonPressed(this, new EventArgs());
        }

        /// <summary>
        /// Cleared by setCurrentDataRow while a value is being removed, to stop auto-fill from
        /// putting it back.
        /// </summary>
        private bool muzeDoplnovatHodnotuPriJednomZaznamu = true;

        private void doplnHodnotuPriJednomZaznamu()
        {
            spustAkciPrimoNeboPresDispatcherVeVlakne(doplnHodnotuPriJednomZaznamu_metodaProDispatcherInvoke);
        }
        /// <summary>
        /// Sets Key through the normal path, so veto and change events fire. It runs only for
        /// mandatory controls with the option on, exactly one visible row and a key that differs
        /// from it.
        /// </summary>
        private void doplnHodnotuPriJednomZaznamu_metodaProDispatcherInvoke()
        {
            //pokud je jen jeden záznam v DataView a číselník je povinný, nastavit aktuální hodnotu
            if (muzeDoplnovatHodnotuPriJednomZaznamu && Povinne && DoplnovatHodnotuProPovinnePriJednomZaznamu && currentDataView != null && CurrentDataView.Count == 1 && CurrentDataView[0].Row.Table.Columns.Contains(this.KeyField) && (this.Key != CurrentDataView[0][this.KeyField].ToString()))
                this.Key = this.CurrentDataView[0][this.KeyField].ToString();
        }

        /// <summary>
        /// Only checked when the control is enabled, editable and has a key. Red means the key or
        /// display is not among the visible rows; otherwise the text is black.
        /// </summary>
        private void podbarvyNeexistujiciZaznam()
        {
            if (this.Enabled && !this.txtZaklad.IsReadOnly && !string.IsNullOrEmpty(key))
            {
                if (!string.IsNullOrEmpty(this.Key) && !keyOrValueExistInDataView())
                    this.txtZaklad.Foreground = Brushes.Red;
                else
                    this.txtZaklad.Foreground = Brushes.Black;
            }
        }


        private bool skipTextChangedEvent = false;

        /// <summary>
        /// Clears the text through base.Text, so it is not resolved, and drops the row without
        /// events. It loads data if needed, then reopens the popup.
        /// </summary>
        internal void FilterRemoveClick(object sender, RoutedEventArgs e)
        {
            base.Text = "";
            this.currentDataRow = null;
            click_ProNacteniDat();
            param_ButtonClick(paramButton);
        }
        #endregion

        public void ZpracujZmenuPriZadani()
        {

        }

        private VyplneneHodnoty objektVyplneneHodnoty;
        public VyplneneHodnoty ObjektVyplneneHodnoty
        {
            get { return objektVyplneneHodnoty; }
            set { objektVyplneneHodnoty = value; }
        }

        /// <summary>
        /// Same value as IDProCache.
        /// </summary>
        public string GuidProXML
        {
            get { return IDProCache; }
        }

        /// <summary>
        /// Null unless a subclass fills the protected field.
        /// </summary>
        public string[] PovoleneOperatory
        {
            get { return povoleneOperatory; }
        }

        protected string[] povoleneOperatory = null;

        /// <summary>
        /// Operator predvoleny ve filtru (z konstruktoru).
        /// </summary>
        public string PrednastavitOperator
        {
            // Preset operator passed to the constructor.
            get { return prednastavitOperator; }
        }

        protected string prednastavitOperator = null;

        /// <summary>
        /// Hodnota, kterou se ciselnik ve filtru predvyplni (z konstruktoru).
        /// </summary>
        public string HodnotaKPredvyplneni
        {
            get { return hodnotaKPredvyplneni; }
        }

        protected string hodnotaKPredvyplneni = null;

        /// <summary>
        /// Ciselnik nabizi hodnoty v popupu u pole, nikdy v novem okne.
        /// </summary>
        public bool NewWindow
        {
            // Always false.
            get { return false; }
        }

        /// <summary>
        /// Bound counterpart of AdditionalParms, applied in innerTextBindingChanged before the
        /// first full load.
        /// </summary>
        public Hashtable AdditionalParams
        {
            get { return (Hashtable)GetValue(AdditionalParamsProperty); }
            set { SetValue(AdditionalParamsProperty, value); }
        }

        public static readonly DependencyProperty TextProperty =
                DependencyProperty.Register("DisplayField", typeof(string), typeof(CYVETOCiselnik));

        public static readonly DependencyProperty KeyProperty =
                DependencyProperty.Register("Key", typeof(string), typeof(CYVETOCiselnik));

        public static DependencyProperty AdditionalParamsProperty =
                DependencyProperty.Register("AdditionalParams", typeof(Hashtable), typeof(CYVETOCiselnik));

        /// <summary>
        /// Before the first full load, a "where" entry (case-insensitive, trimmed) sets Where and
        /// other entries become additional parameters. The list is then loaded. Entries other than
        /// "where" must have string keys because of the cast.
        /// </summary>
        protected override void innerTextBindingChanged(DependencyPropertyChangedEventArgs e)
        {
            if (!this.NacteniDatProbehlo)
            {
                if (this.AdditionalParams != null && this.AdditionalParams.Count > 0)
                {
                    foreach (DictionaryEntry kvp in this.AdditionalParams)
                    {
                        if (kvp.Key.ToString().ToLower().Trim() == "where")
                        {
                            this.Where = kvp.Value.ToString();
                        }
                        else
                        {
                            this.PridejAdditionalParms((string)kvp.Key, kvp.Value);
                        }
                    }
                }

                this.NactiRucneData();
            }
            base.innerTextBindingChanged(e);
        }

        /// <summary>
        /// Returns the descendants first and the key itself last. For example, if A has children B
        /// and C and B has child D, A gives [B, C, D, A].
        /// </summary>
        public string[] VratIdeckaVcetnePodrizenych()
        {
            return vratIdeckaVcetnePodrizenych(Key).Concat(new string[] { Key }).ToArray();
        }

        private string[] vratIdeckaVcetnePodrizenych(string subTreeRootId)
        {
            string nazevSloupceID = "id";
            // Reads the parent column named by IDParentTreeView and the fixed column "id" as
            // Guids; rows with no parent are skipped.
            string[] retValsub = (from p in CurrentDataView.Cast<DataRowView>() where (p.Row.IsNull(this.IDParentTreeView) != true && p.Row.Field<Guid>(this.IDParentTreeView).ToString() == subTreeRootId) select p.Row.Field<Guid>(nazevSloupceID).ToString()).ToArray();
            var retVal = retValsub;
            foreach (string kIdeckaPodrizenych in retValsub)
                retVal = retVal.Concat(vratIdeckaVcetnePodrizenych(kIdeckaPodrizenych)).ToArray();
            return retVal;
        }

        /// <summary>
        /// Loads if needed, then sets Key to a random visible row; a single row is always index 0.
        /// It returns true only when a key was set, and never acts when disabled, read-only or told
        /// not to.
        /// </summary>
        public override bool NastavSiNahodnouHodnotu()
        {
            bool retVal = false;
            if (!NenastavovatNahodnouHodnotu)
            {
                if (!this.ReadOnly && this.Enabled)
                {
                    if (!this.NacteniDatProbehlo)
                        this.NactiRucneData();
                    if (currentDataView != null)
                    {
                        if (currentDataView.Count > 0)
                        {
                            int nahodnyIndex = 0;
                            if (CurrentDataView.Count > 1)
                            {
                                Random nahoda = new Random();
                                nahodnyIndex = nahoda.Next(CurrentDataView.Count);
                            }
                            this.Key = CurrentDataView[nahodnyIndex][this.KeyField].ToString();
                            retVal = true;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Becoming read-only hides the info panel and resets the italic font. The state is passed
        /// on to the detail box and the button.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                if (value)
                {
                    SkryjInfoPanel();
                    setTxtZakladFont(false);
                }
                base.ReadOnly = value;
                txtDetail.ReadOnly = value;
                button.Enabled = !value;
            }
        }

        #region Metody rozhraní

        /// <summary>
        /// Explicit interface implementation that only stores the object name.
        /// </summary>
        void ICiselnik.Init(string sqlobjectname)
        {
            Init(sqlobjectname);
        }

        #endregion

        #region Part of MDA

        /// <summary>
        /// Stored and returned only.
        /// </summary>
        public virtual string DalsiWhere
        {
            get
            {
                return dalsiWhere;
            }
            set
            {
                dalsiWhere = value;
            }
        }
        private string dalsiWhere = null;
        #endregion

        public bool FillText
        {
            get
            {
                return this.skipTextChangedEvent;
            }

            set
            {
                this.skipTextChangedEvent = value;
            }
        }

        public object MenuAgendy { get; set; }

        public bool ModAddParams { get; set; }

        public object MultiCiselnikVSestave { get; set; }

        public object PictureBoxProNevyplneny { get; set; }

        public object PolozkaContextMenu { get; set; }

        public bool VsechnyVyrazy
        {
            get; set;
        }

        public bool IgnorujChybejiciNodyTreeView
        {
            get; set;
        }

        #region NastaveniFiltruOrgStruktury

        /// <summary>
        /// When true, setDisplayText keeps typed text that does not match, instead of reverting it.
        /// </summary>
        public bool JsemVeFiltru { get; set; }
        public virtual void InitForFilter() { }

        public void SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav organizacniStruktura)
        {
            // A subclass property named OrganizacniStrukturaStav, if present, is reset through
            // reflection.
            PropertyInfo propertyInfo = this.GetType().GetProperty("OrganizacniStrukturaStav");
            if (propertyInfo != null)
                propertyInfo.SetValue(this, VyberPodleOrgStrukturaStav.Nepouzit, null);

            switch (organizacniStruktura)
            {
                case VyberPodleOrgStrukturaStav.Nepouzit:
                case VyberPodleOrgStrukturaStav.NedelatNic:
                    break;
                case VyberPodleOrgStrukturaStav.ChciZmenit:
                case VyberPodleOrgStrukturaStav.DilkiVedouci:
                case VyberPodleOrgStrukturaStav.TaNastavitPriNovem:
                    // These states raise a message-box exception before any filter is enabled.
                    throw new OnlyMessageBoxException(string.Format("Číselník '{0}' napodporuje filtr organizační struktury pro stav '{1}'", this, organizacniStruktura));
                case VyberPodleOrgStrukturaStav.StejneJakoPracovnik:
                    cOrganizacniStruktura_id_filtr = Session.Current.COrganizacniStruktura_id;
                    break;
                case VyberPodleOrgStrukturaStav.Aktualni:
                    cOrganizacniStruktura_id_filtr = Session.Current.UserSessionInfo_proAktualniDatum.COrganizacniStruktura_id;
                    break;
            }
            // Each call subscribes the before-change handler again, so repeated calls run it once
            // per call.
            nastavovatFiltrOrganizacniSturktury = true;
            nastavFiltrProOrganizacniStrukturu(string.Empty);
            this.CYVETOBeforeKeyChangeEvent += CYVETOCiselnik_CYVETOBeforeKeyChangeEvent;
        }

        /// <summary>
        /// Rebuilds the organisational filter before every key change while the feature is on.
        /// </summary>
        private void CYVETOCiselnik_CYVETOBeforeKeyChangeEvent(object sender, string newKey, CancelEventArgs e)
        {
            if (this.nastavovatFiltrOrganizacniSturktury)
                this.nastavFiltrProOrganizacniStrukturu(newKey);
        }

        /// <summary>
        /// Replaces the whole RowFilter, dropping any popup filters. For example, validity
        /// "platnost = 'P'" and organisation G give "( platnost = 'P' ) AND  (
        /// cOrganizacniStruktura_id = Convert('G', 'System.Guid')  ) ". Without an organisation id
        /// only the validity part remains.
        /// </summary>
        private void nastavFiltrProOrganizacniStrukturu(string newKey)
        {
            string filterCelkem = string.Empty;
            if (currentDataView != null)
            {
                // vstupní filtr vracející všechny platné záznamy
                string originalRowFilter = this.VratRowFilter();
                if (!string.IsNullOrEmpty(originalRowFilter))
                    filterCelkem = string.Format("( {0} )", originalRowFilter);

                if (!cOrganizacniStruktura_id_filtr.IsNull)
                {
                    filterCelkem += string.IsNullOrEmpty(originalRowFilter) ? string.Empty : " AND ";

                    // filtr dle nastavené organizační struktury
                    filterCelkem += string.Format(" ( cOrganizacniStruktura_id = Convert('{0}', 'System.Guid') ", this.cOrganizacniStruktura_id_filtr);
                }

                if (!cOrganizacniStruktura_id_filtr.IsNull)
                    filterCelkem += " ) ";

                currentDataView.RowFilter = filterCelkem;
            }
        }

        public ICiselnik[] SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku
        {
            get { return seznamZavislychCiselnikuProSpusteniAgendyZCiselniku; }
            set { seznamZavislychCiselnikuProSpusteniAgendyZCiselniku = value; }
        }
        private ICiselnik[] seznamZavislychCiselnikuProSpusteniAgendyZCiselniku;

        /// <summary>
        /// A null DBGuid means no organisational condition.
        /// </summary>
        private DBGuid cOrganizacniStruktura_id_filtr = (DBGuid)(string)null;
        private bool nastavovatFiltrOrganizacniSturktury = false;
        #endregion

        #region Ovládací prvky pro čísleník (...)
        /// <summary>
        /// Each call adds another three-dots button and another click handler.
        /// </summary>
        public void AddButton()
        {
            IsValidBaseControl.AddButtonParameters paramButton = new IsValidBaseControl.AddButtonParameters()
            {
                ButtonType = IsValidBaseControl.AddButtonParameters.ButtonTypeEnum.ThreeDots,
                ToolTip = "Agenda pro přidání číselníku.",
                UID = "btnOtevriPodagendu"
            };
            AddButton(paramButton);
            this.ButtonClick += CYVETOCiselnik_ButtonClick;
        }

        /// <summary>
        /// Only the three-dots button's UID leads to ButtonPressed.
        /// </summary>
        private void CYVETOCiselnik_ButtonClick(IsValidBaseControl.AddButtonParameters buttonParameters)
        {
            if (buttonParameters.UID == "btnOtevriPodagendu")
            {
                this.onButtonPressed();
            }
        }
        #endregion

        public CYVETO.Client.DefiniceParametruProAgendu ParametryProAgendu
        {
            get
            {
                return parametryProAgendu;
            }
            set
            {
                parametryProAgendu = value;
            }
        }

        private CYVETO.Client.DefiniceParametruProAgendu parametryProAgendu = null;

        /// <summary>
        /// Returns null; subclasses may override it.
        /// </summary>
        public virtual string GetIdProAgenduNaCudliku()
        { return null; }
    }
}
