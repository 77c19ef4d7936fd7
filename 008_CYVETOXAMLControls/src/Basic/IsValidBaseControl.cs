/*
 * Builds the shell of a validated input control: a root grid with an inner grid for the input and
 * its buttons in column 0, an indicator column on the right, and an overlay info label, all
 * wrapped in a ContentControl whose style marks the required state. A derived control assigns
 * KontrolkaKValidaci, which inserts that control into the inner grid and copies its required flag
 * into the shell's style. Buttons are added through AddButton with an AddButtonParameters object,
 * which creates the button and is stored under its upper-cased UID. ZobrazInfoPanel and
 * SkryjInfoPanel move to the UI thread when called off it, then show or hide the overlay.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.XAMLControls.Utils;
using System.Windows;
using System.Windows.Input;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using System.ComponentModel;


namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Abstraktní třída, ale každopádně dědí od CYVETOUserControl
    /// 
    /// Obasahuje celkovou konstrukci (grid, infopanel, validace)
    /// </summary>
    public abstract class  IsValidBaseControl : CYVETOUserControl, IIsValid
    {

        #region Parametry pro AddButon()

        /// <summary>
        /// getry a setry pro založení tlačítka
        /// </summary>
        public class AddButtonParameters : IDisposable
        {
            /// <summary>
            /// Only Filtr and ThreeDots have their own templates in setButtonType; DropDown,
            /// Calendar and CenterDot all get the plain dropdown template through the default
            /// branch.
            /// </summary>
            public enum ButtonTypeEnum
            {
                DropDown = 0,
                Calendar = 1,
                CenterDot = 2,
                Filtr = 3,
                ThreeDots = 4
            }

            /// <summary>
            /// Settings kept here before createButton runs; ButtonType and ButtonEnabled are also
            /// pushed to the button once it exists.
            /// </summary>
            private string uid;
            private string toolTip;
            private ButtonTypeEnum buttonType;
            private int defaultPopupWidth = 300;
            private int defaultPopupHeight = 300;
            private bool buttonEnabled = true;
            private Type controlToPopupType;
            private Control controlToPopup;
            private bool useButtonsOKZrus; [DefaultValue(true)]
            public bool UseButtonsOKZrus { get { return useButtonsOKZrus; } set { useButtonsOKZrus = value; } }
            private bool isPopupSizable; [DefaultValue(true)]
            public bool IsPopupSizable { get { return isPopupSizable; } set { isPopupSizable = value; } }

            /// <summary>
            /// Constructor defaults: the popup is resizable and the OK/Zrus buttons are off; popup
            /// size starts at 300 by 300.
            /// </summary>
            public AddButtonParameters()
            {
                IsPopupSizable = true;
                UseButtonsOKZrus = false;
            }

            public string UID
            {
                get { return uid; }
                set { uid = value; }
            }
            public string ToolTip
            {
                get { return toolTip; }
                set { toolTip = value; }
            }
            public ButtonTypeEnum ButtonType
            {
                get { return buttonType; }
                set 
                { 
                    buttonType = value;
                    // Before createButton there is no button yet, so the value is only stored and
                    // createButton applies it later.
                    if (_mainButton != null)
                        setButtonType(buttonType);
                }
            }
            public Type ControlToPopupType
            {
                get { return controlToPopupType; }
                set { controlToPopupType = value; }
            }
            public Control ControlToPopup
            {
                get 
                {
                    // Created lazily on first read from ControlToPopupType and then cached, so
                    // changing the type afterwards does not replace an instance that was already
                    // created. Activator.CreateInstance needs a public parameterless constructor,
                    // and the cast throws if the type does not derive from Control. Dispose clears
                    // the cache, so the next read makes a fresh instance.
                    if (controlToPopup == null && controlToPopupType != null)
                        controlToPopup = (Control)Activator.CreateInstance(controlToPopupType);
                    return controlToPopup; 
                }
            }
            public bool ButtonEnabled 
            { 
                get { return buttonEnabled; }
                set
                {
                    buttonEnabled = value;
                    if (_mainButton != null)
                        _mainButton.Enabled = value;
                }
            }
            public int DefaultPopupWidth
            {
                get { return defaultPopupWidth; }
                set { defaultPopupWidth = value; }
            }
            public int DefaultPopupHeight
            {
                get { return defaultPopupHeight; }
                set { defaultPopupHeight = value; }
            }

            /// <summary>
            /// Tlačítko vytvořené pro tento komand (proměná je zpřístupněna, aby bylo možné z vnějšku nastavit např. ToolTip)
            /// </summary>
            internal UIElement mainControl
            {
                // Null until createButton has run.
                get { return _mainButton; }
            }
            /// <summary>
            /// Called by AddButton; it builds a fixed 18 by 20 button from the stored UID, tooltip
            /// and enabled flag, hooks the click, and applies the style for the button type.
            /// </summary>
            internal void createButton()
            {
                _mainButton = new CYVETOButton();                
                _mainButton.UID = UID;
                _mainButton.Height = 20;
                _mainButton.Width = 18;
                _mainButton.ToolTip = toolTip;
                _mainButton.Enabled = buttonEnabled;
                _mainButton.Click += new EventHandler(_mainButton_Click);
                setButtonType(buttonType);
            }
            void _mainButton_Click(object sender, EventArgs e)
            {
                // BeforeClick can cancel the click by returning false. With several subscribers,
                // the multicast call returns only the last subscriber's result, and that result
                // alone decides whether ButtonClick is raised.
                bool doRaiseDefaultEvent = true;
                if (BeforeClick != null)
                    doRaiseDefaultEvent = BeforeClick(this);
                if (doRaiseDefaultEvent)
                {
                    if (ButtonClick != null)
                        ButtonClick(this);
                }
            }

            public delegate bool BeforeButtonClickHandler(AddButtonParameters buttonParameters);
            public event BeforeButtonClickHandler BeforeClick;
            public delegate void ButtonClickHandler(AddButtonParameters buttonParameters);
            public event ButtonClickHandler ButtonClick;

            private CYVETOUserControl ownerOfPopup; public CYVETOUserControl OwnerOfPopup { get { return ownerOfPopup; } set { ownerOfPopup = value; } }

            private void setButtonType(ButtonTypeEnum buttonType)
            {
                switch (buttonType)
                {
                    case ButtonTypeEnum.Filtr:
                        ThemeUtils.SetStyle(_mainButton, "CYVETOButtonDropdownFilterTemplate");
                        break;
                    case ButtonTypeEnum.ThreeDots:
                        ThemeUtils.SetStyle(_mainButton, "CYVETOButtonDropdownDotsTemplate");
                        break;
                    case ButtonTypeEnum.Calendar:
                    default:
                        ThemeUtils.SetStyle(_mainButton, "CYVETOButtonDropdownTemplate");
                        break;
                }
            }

            private CYVETOButton _mainButton = null;

            public void Dispose()
            {
                // Unhooks and disposes the button, then removes every subscriber from both events
                // one by one through their invocation lists. The parameter object can then be
                // dropped without its events keeping handlers alive.
                if (_mainButton != null)
                {
                    _mainButton.Click -= new EventHandler(_mainButton_Click);
                    KontrolaPameti.DisposeNotNull(_mainButton);
                    _mainButton = null;
                }
                if (ButtonClick != null)
                    foreach (Delegate d in ButtonClick.GetInvocationList())
                        ButtonClick -= (ButtonClickHandler)d;
                if (BeforeClick != null)
                    foreach (Delegate d in BeforeClick.GetInvocationList())
                        BeforeClick -= (BeforeButtonClickHandler)d;
                controlToPopup = null;
            }
        }
        #endregion

        /// <summary>
        /// contentBox is the target of every required-state style; zakladniGrid holds
        /// gridProKontrolky and the info label, which overlap in column 0.
        /// </summary>
        ContentControl contentBox = null;
        protected Grid zakladniGrid = null;
        protected Grid gridProKontrolky = null;
        protected CYVETOLabel lblInfoPanel = null;
        private CYVETOIndicator ell = null;
        /// <summary>
        /// Also used as the control's height, so the whole control is one indicator tall.
        /// </summary>
        private int ellHeight = 21;

        /// <summary>
        /// Keys are upper-cased UIDs, so "ok" and "OK" count as the same button; the dictionary is
        /// created on the first AddButton.
        /// </summary>
        private Dictionary<string, AddButtonParameters> dicButtonsControls = null;

        /// <summary>
        /// Konstruktor a inicializace
        /// </summary>
        public IsValidBaseControl()
            : base()
        {
            // getDefaultWidth is virtual and runs here, inside the base constructor, so an
            // override runs before the derived constructor body and cannot rely on fields that
            // body sets.
            this.Height = ellHeight;
            this.Width = getDefaultWidth();

            zakladniGrid = new Grid();
            // Column 0 has the default star width and takes the inputs; column 1 is Auto and only
            // sizes to the indicator.
            System.Windows.Controls.ColumnDefinition colDef1 = new System.Windows.Controls.ColumnDefinition();
            zakladniGrid.ColumnDefinitions.Add(colDef1);
            System.Windows.Controls.ColumnDefinition colDef2 = new System.Windows.Controls.ColumnDefinition();
            colDef2.Width = GridLength.Auto;
            zakladniGrid.ColumnDefinitions.Add(colDef2);
            System.Windows.Controls.RowDefinition rowDef = new System.Windows.Controls.RowDefinition();
            zakladniGrid.RowDefinitions.Add(rowDef);
           
            
            // OK ikonka pokud je prvek validní
            ell = new CYVETOIndicator();
            // Only in design mode is the indicator placed in column 1. Otherwise it is created but
            // not added to the grid here, and NastavSe still sets its SpatneVyplneno flag.
            if (DesignerProperties.GetIsInDesignMode(this))
            { // Aby se to vykreslilo v WPF designeru
                ell.Width = 18;
                ell.Height = ellHeight;
                ell.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                ell.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                Grid.SetColumn(ell, 1);
                Grid.SetRow(ell, 0);
                zakladniGrid.Children.Add(ell);
            }

            // Grid pro hlavní prvek
            gridProKontrolky = new Grid();
            // The inner grid starts with one row and no columns; each column is added by
            // addControlToGrid together with its element.
            Grid.SetColumn(gridProKontrolky, 0);
            Grid.SetRow(gridProKontrolky, 0);
            System.Windows.Controls.RowDefinition rowDef2 = new System.Windows.Controls.RowDefinition();
            gridProKontrolky.RowDefinitions.Add(rowDef2);
            zakladniGrid.Children.Add(gridProKontrolky);


            // Obalím to do contentControlu kvůli přebití stylu
            contentBox = new ContentControl();
            // The ContentControl wraps the grid so that ThemeUtils.SetStyle can restyle it without
            // touching this control's own style.
            contentBox.Content = zakladniGrid;
            contentBox.IsTabStop = false;
            this.AddChild(contentBox);
            this.IsEnabledChanged += new System.Windows.DependencyPropertyChangedEventHandler(IsValidBaseControl_IsEnabledChanged);

        }

        /// <summary>
        /// Výchozí šířka prvku, volá se v konstruktoru.
        /// </summary>
        protected virtual double getDefaultWidth()
        {
            // NaN leaves the width unset so that layout sizes the control; derived controls can
            // return a fixed width instead.
            return double.NaN;
        }

        /// <summary>
        /// Zda se má prvek roztahovat.
        /// </summary>
        public virtual bool Roztahovat
        {
            // Always true in the base class; derived controls override it to report whether they
            // stretch.
            get { return true; }
        }

        /// <summary>
        /// Event který nastane když se Enable mění. U povinného prvku nastaví styl 
        /// podle toho, zda je prvek povolený.
        /// </summary>
        private void IsValidBaseControl_IsEnabledChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // Only acts on required controls: while disabled the control takes the not-required
            // look, and on re-enabling it goes back to the filled indicator. It does not check
            // whether the value is actually valid.
            if (!IsEnabled && Povinne)
            {
                NastavSe(StavyPovinne.Nepovinny);
            }
            if (IsEnabled && Povinne)
            {
                NastavSe(StavyPovinne.Vyplneno);

            }
        }

        /// <summary>
        /// Po pridani tlačítka, tento prvek se vždy přidá jako prvek hned za prvkem sw:CYVETOButton pokud 
        /// byl vložen.
        /// </summary>
        protected void addControlToGrid(UIElement control)
        {
            // viz podmínka vyše
            int indexToInsert = gridProKontrolky.Children.Count;
            // Finds the first CYVETOButton; the input a derived control adds through sestavControl
            // therefore lands after a button that was already added.
            for (int ki = 0; ki < gridProKontrolky.Children.Count; ki++)
            {
                if (gridProKontrolky.Children[ki] is CYVETOButton)
                {
                    // Both the return index and the loop variable move one past the first
                    // CYVETOButton, so the new control lands right after that button. With no
                    // button, it is appended at the end. Example: children [input, button] give
                    // index 2; children [button] give index 1.
                    indexToInsert = ki = ki + 1;
                    break;
                }
            }

            // přidání 
            addControlToGrid(control, indexToInsert);
        }

        /// <summary>
        /// Přidání prvku control do gridu na pozici index.
        /// Prvek s pevnou šířkou dostane sloupec s šířkou GridLength.Auto,
        /// prvky od pozice index se posunou o sloupec dál.
        /// </summary>
        protected void addControlToGrid(UIElement control, int index)
        {
            // A null control is ignored. The code assumes child i sits in column i; RefreshLayout
            // depends on this as well.
            if (control != null)
            {
                // A new ColumnDefinition defaults to one star; only an element with an explicit
                // width gets an Auto column. Example: a TextBox with NaN width shares the free
                // space, while the 18-wide button gets an Auto column.
                System.Windows.Controls.ColumnDefinition colDef1 = new System.Windows.Controls.ColumnDefinition();
                if (control is FrameworkElement && !double.IsNaN(((FrameworkElement)control).Width))
                {
                    colDef1.Width = GridLength.Auto;                    
                }
                // Insert throws if index is greater than the column count, so index must be
                // between 0 and the current number of columns.
                gridProKontrolky.ColumnDefinitions.Insert(index, colDef1);
                Grid.SetColumn(control, index);
                Grid.SetRow(control, 0);

                // Runs before the insert, so the children already at index and after it move one
                // column right. Example: children [input, button] and insertion at 1 put the
                // button into column 2 and the new control into column 1.
                for (int i = index; i < gridProKontrolky.Children.Count; i++)
                {
                    Grid.SetColumn(gridProKontrolky.Children[i], i + 1);
                }

                gridProKontrolky.Children.Insert(index, control);
            }
        }


        /// <summary>
        /// Počet tlačítek.
        /// </summary>
        public int ButtonsCount
        {
            get
            {
                // 0 until the first button is added, because the dictionary is created lazily.
                return dicButtonsControls == null ? 0 : dicButtonsControls.Count;
            }
        }


        #region Tlačítka

        /// <summary>  
        /// Vytvoří tlačítko podle parametrů, přidá ho do gridu a vrátí ho.
        /// </summary>
        internal virtual CYVETOButton AddButton(AddButtonParameters param)
        {
            // The three checks run before createButton, so a rejected parameter object never gets
            // a button. A duplicate UID is detected case-insensitively.
            if (param == null)
                throw new Exception("Parametry tlačítka nejsou zadány.");
            if (string.IsNullOrEmpty(param.UID))
                throw new Exception("Identifikátor tlačítka není zadán.");
            if (dicButtonsControls != null && dicButtonsControls.ContainsKey(param.UID.ToUpper()))
                throw new Exception("Tlačítko s identifikátorem '" + param.UID + "' již bylo přidáno.");
            // The order matters: the button must exist before mainControl can be placed in the
            // grid. addControlToGrid puts it right after the first button already there, or at the
            // end if there is none.
            param.createButton();
            addControlToGrid(param.mainControl);
            if (dicButtonsControls == null)
                dicButtonsControls = new Dictionary<string, AddButtonParameters>();
            dicButtonsControls.Add(param.UID.ToUpper(), param);
            return (CYVETOButton)param.mainControl;
        }


        /// <summary>
        /// Vrátí parametry tlačítka podle jeho identifikátoru.
        /// </summary>
        /// <param name="UID">Unikátní ID pro button</param>
        /// <returns>Parametry tlačítka, nebo null, pokud tlačítko neexistuje</returns>
        internal AddButtonParameters GetButtonParameters(string UID)
        {
            AddButtonParameters retVal = null;

            // Search the control dictionary
            if (UID != null && dicButtonsControls != null && dicButtonsControls.ContainsKey(UID.ToUpper()))
                retVal = dicButtonsControls[UID.ToUpper()];

            return retVal;
        }


        #endregion


        #region InfoPanel

        /// <summary>
        /// Styl infopanelu.
        /// </summary>
        public enum InfoPanelStyleEnum : int
        {
            /// <summary>
            /// Oranžovočervená, upozorňuje uživatele
            /// </summary>
            Warning = 0,
            /// <summary>
            /// Šedá barva je designem řešena jako disabled
            /// </summary>
            Locked = 1,
            /// <summary>
            /// Light yellow background; like Warning it hides the inputs behind the panel.
            /// </summary>
            Info = 2,
            /// <summary>
            /// Panel odsazený za šířku prvku
            /// </summary>
            Inteligentni = 3
        }

        /// <summary>
        /// Zobrazení infopanelu s textem v daném stylu.
        /// </summary>
        public void ZobrazInfoPanel(string infoText, InfoPanelStyleEnum style)
        {
            // On the UI thread the panel changes at once; from any other thread the change is
            // queued with BeginInvoke and happens after this method returns.
            if (this.Dispatcher.CheckAccess())
                zobrazInfoPanel(infoText, style);
            else
                this.Dispatcher.BeginInvoke(new Action(() => { zobrazInfoPanel(infoText, style); }));
        }

        private void zobrazInfoPanel(string infoText, InfoPanelStyleEnum style)
        {
            // The label is created on the first call and reused afterwards. It sits in the same
            // cell as gridProKontrolky, so it overlays the inputs.
            if (lblInfoPanel == null)
            {
                lblInfoPanel = new CYVETOLabel();
                lblInfoPanel.FontStyle = FontStyles.Italic;
                lblInfoPanel.VerticalAlignment = VerticalAlignment.Center;
                lblInfoPanel.Padding = new Thickness(5d, 4d, 5d, 4d);
                lblInfoPanel.Margin = new Thickness(0d,0d,0d,0d);
                lblInfoPanel.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(txtInfoPanel_MouseLeftButtonUp);
                Grid.SetColumn(lblInfoPanel, 0);
                Grid.SetRow(lblInfoPanel, 0);
                zakladniGrid.Children.Add(lblInfoPanel);
            }
            // Each style sets only some properties, and the reused label keeps values from earlier
            // calls. For example, the 0.9 opacity set by Locked, or the margin set by
            // Inteligentni, stay in place when a later call uses another style.
            switch (style)
            {
                case InfoPanelStyleEnum.Warning:
                    this.lblInfoPanel.Background = Brushes.OrangeRed;
                    this.gridProKontrolky.Visibility = System.Windows.Visibility.Hidden;
                    break;
                // Locked leaves the inputs visible but slightly transparent, with the grey label
                // on top.
                case InfoPanelStyleEnum.Locked:
                    // Šedá, průsvitná
                    lblInfoPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(230, 230, 230));
                    lblInfoPanel.Opacity = 0.9;
                    gridProKontrolky.Opacity = 0.95;
                    break;
                case InfoPanelStyleEnum.Info:
                    setPanelInfoStyle();
                    break;
                // Inteligentni leaves the inputs visible and moves the label past the validated
                // control. It reads KontrolkaKValidaci, so that control must already be assigned.
                // Example: a control 150 wide gives the label a left margin of 150, and the 28
                // left padding leaves room for an icon.
                case InfoPanelStyleEnum.Inteligentni:
                    // Odsazeni od začátku prvku (když je definována šířka)
                    if (!double.IsNaN(KontrolkaKValidaci.Width))
                    {
                        lblInfoPanel.Margin = new Thickness(KontrolkaKValidaci.Width, 0, 0, 0);
                    }
                    // Vlozeni odsazeni irkonky na zacatek.
                    lblInfoPanel.Padding = new Thickness(28d, 4d, 5d, 4d);
                    break;
                default:
                    break;
            }
            // Runs for every style: sets black text and makes the label visible again after
            // SkryjInfoPanel.
            setPanelObecne(infoText);
        }

        private void setPanelInfoStyle()
        {
            this.lblInfoPanel.Background = Brushes.LightYellow;
            this.gridProKontrolky.Visibility = System.Windows.Visibility.Hidden;
        }

        private void setPanelObecne(string infoText)
        {
            this.lblInfoPanel.Foreground = Brushes.Black;
            lblInfoPanel.Text = infoText;
            lblInfoPanel.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Proměnná zpřístupňuje event pro případ kliku na label
        /// </summary>
        public event EventHandler InfoPanelMouseClickHandler;
        /// <summary>
        /// Při kliknutí na infopanel vyvolá InfoPanelMouseClickHandler
        /// </summary>
        private void txtInfoPanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Acts only on a single click. The wait cursor is shown while the subscribers run on
            // the UI thread, then set back to null so the label uses its normal cursor again.
            if (e.ClickCount == 1 && e.LeftButton == MouseButtonState.Released)
            {
                lblInfoPanel.Cursor = Cursors.Wait;
                if (InfoPanelMouseClickHandler != null)
                    InfoPanelMouseClickHandler(this, new EventArgs());
                lblInfoPanel.Cursor = null;
            }
        }

        /// <summary>
        /// Volá se když validace uspěla, skrytí infopanelu
        /// </summary>
        public void SkryjInfoPanel()
        {
            // Uses the same dispatch as ZobrazInfoPanel: it runs at once on the UI thread and is
            // queued otherwise.
            if (this.Dispatcher.CheckAccess())
                skryjInfoPanel();
            else
                this.Dispatcher.BeginInvoke(new Action(() => { skryjInfoPanel(); }));
        }

        /// <summary>
        /// Metoda skryje infopanel a opět zviditelní hlavní grid
        /// </summary>
        private void skryjInfoPanel()
        {
            // Resets both the visibility and the opacity, undoing what Warning, Info or Locked
            // changed, whichever was used.
            gridProKontrolky.Visibility = System.Windows.Visibility.Visible;
            gridProKontrolky.Opacity = 1;
            if (lblInfoPanel != null)
                lblInfoPanel.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Text v infopanelu, null pokud infopanel ještě nebyl zobrazen.
        /// </summary>
        public string InfoPanelText
        {
            get
            {
                string retVal = null;
                // Before the first ZobrazInfoPanel there is no label, so the getter returns null
                // and the setter does nothing.
                if (lblInfoPanel != null)
                    retVal = lblInfoPanel.Text;
                return retVal;
            }
            set
            {
                if (lblInfoPanel != null)
                    lblInfoPanel.Text = value;

            }
        }
        #endregion


        /// <summary>
        /// Přepočítá šířky sloupců gridu podle prvků.
        /// </summary>
        public void RefreshLayout()
        {
            // i follows the child index to match the column index. Non-FrameworkElement children
            // leave their column unchanged but still advance i, so later children keep the right
            // pairing.
            int i = 0;
            foreach (UIElement el in gridProKontrolky.Children)
            {
                if (el is FrameworkElement)
                {
                    // A child without a matching column makes this indexer throw; columns added
                    // through addControlToGrid always have one.
                    System.Windows.Controls.ColumnDefinition colDef = gridProKontrolky.ColumnDefinitions[i];
                    if (double.IsNaN(((FrameworkElement)el).Width))
                    {
                        colDef.Width = new GridLength(1, GridUnitType.Star);
                    }
                    else
                    {
                        colDef.Width = GridLength.Auto;
                    }
                }

                i++;
            }

        }

        /// <summary>
        /// Sestaví prvek, přidá do Gridu atc..
        /// </summary>
        protected void sestavControl()
        {
            // Runs on every assignment to KontrolkaKValidaci. A non-null value is inserted after
            // any existing button, and its own required flag is then passed back through Povinne
            // to apply the matching style.
            if (kontrolkaKValidaci != null)
            {
                addControlToGrid((UIElement) this.kontrolkaKValidaci);
                Povinne = kontrolkaKValidaci.Povinne;
            }
        }



        // Materska kontrolka
        private IIsValid kontrolkaKValidaci;

        /// <summary>
        /// Assigning this is the way a derived control places its input into the layout.
        /// </summary>
        public IIsValid KontrolkaKValidaci
        {
            get { return kontrolkaKValidaci; }
            set { kontrolkaKValidaci = value; sestavControl(); }
        }


        /* Validace */
        /// <summary>
        /// Povinny flag
        /// </summary>
        public bool Povinne
        {
            get
            {
                // Delegates to the validated control; without one the control counts as not
                // required.
                bool retVal = false;
                if (kontrolkaKValidaci != null)
                    retVal = kontrolkaKValidaci.Povinne;
                return retVal;
            }
            set
            {
                // Without a validated control the value is dropped. Otherwise the style is chosen
                // from the value read back from that control, not from the argument.
                if (kontrolkaKValidaci != null)
                {
                    kontrolkaKValidaci.Povinne = value;
                    if (Povinne)
                    {
                        // Ikona stavu je zde přítomna kvůli tomu, že prvek je povinný
                        ThemeUtils.SetStyle(contentBox, "WinControlsCYVETOIndicator");
                    }
                    else
                    {
                        // Non-required controls either keep the indicator gap or drop it, so they
                        // can line up with required controls or with other controls.
                        if (drzetMistoProIkonuStavu)
                            ThemeUtils.SetStyle(contentBox, "WinControlsNepovinny"); // Ikona stavu na stejném místě jako u povinných
                        else
                            ThemeUtils.SetStyle(contentBox, "WinControlsNepovinnyBezMezery"); // Ikona stavu bez mezery (aby bylo dodrženo zarovnání s ostatními prvky)
                    }
                }
            }
        }

        /// <summary>
        /// Zjisti, zda je hodnota platna. Bez validovaného prvku vrací true.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid
        {
            get
            {
                // Defaults to true, so a shell with no validated control never blocks validation.
                bool retVal = true;
                if (kontrolkaKValidaci != null)
                    retVal = kontrolkaKValidaci.IsValid;
                return retVal;
            }
        }



        private bool drzetMistoProIkonuStavu = true; // Kvůli zarovnání s povinnými prvky

        /// <summary>
        /// Pokud je true, drží nepovinný prvek místo pro ikonu stavu
        /// </summary>
        public bool DrzetMistoProIkonuStavu
        {
            get
            {
                return drzetMistoProIkonuStavu;
            }
            set
            {
                drzetMistoProIkonuStavu = value;
                // Assigning Povinne to itself reapplies the style, so the new spacing choice takes
                // effect immediately.
                Povinne = Povinne;
            }
        }
        /// <summary>
        /// Nastaví styl prvku podle stavu povinnosti.
        /// </summary>        
        public void NastavSe(StavyPovinne stav)
        {
            // Styles the wrapper by state and keeps the indicator's SpatneVyplneno flag in step.
            // Nepovinny changes only the style and leaves the flag as it was.
            switch (stav)
            {
                case StavyPovinne.Nepovinny:
                    ThemeUtils.SetStyle(contentBox, "WinControlsNepovinny");
                    break;
                case StavyPovinne.Vyplneno:
                    ThemeUtils.SetStyle(contentBox, "WinControlsCYVETOIndicator");
                    ell.SpatneVyplneno = false;
                    break;
                case StavyPovinne.Nevyplneno:
                    ThemeUtils.SetStyle(contentBox, "WinControlsCYVETOIndicatorNevyplneno");
                    ell.SpatneVyplneno = true;
                    break;
                case StavyPovinne.SpatneVyplneno:
                    ThemeUtils.SetStyle(contentBox, "WinControlsCYVETOIndicatorSpatneVyplneno");
                    ell.SpatneVyplneno = true;
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Chybová zpráva pro nevyplněný povinný prvek
        /// </summary>
        /// <returns></returns>
        public virtual string ErrorMessageProNevyplneny
        {
            get
            {
                // Both message properties pass through the validated control and are null without
                // one; derived classes can override them.
                string retVal = null;
                if (kontrolkaKValidaci != null)
                    retVal = kontrolkaKValidaci.ErrorMessageProNevyplneny;
                return retVal;
            }
        }


        /// <summary>
        /// Text validace v ToolTipu u vykřičníku
        /// </summary>
        public virtual string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get
            {
                string retVal = null;
                if (kontrolkaKValidaci != null)
                    retVal = kontrolkaKValidaci.ErrorMessageToolTipNadVykricnikemProNevyplneny;
                return retVal;
            }
        }

        /// <summary>
        /// Uvolnění prvků některých evenntů
        /// </summary>
        public override void CYVETODispose()
        {
            // Unhooks the handlers this class attached before the base disposal runs. The removal
            // works because a new delegate to the same method compares equal.
            this.IsEnabledChanged -= new System.Windows.DependencyPropertyChangedEventHandler(IsValidBaseControl_IsEnabledChanged);
            if (lblInfoPanel != null)
            {
                lblInfoPanel.MouseLeftButtonUp -= new System.Windows.Input.MouseButtonEventHandler(txtInfoPanel_MouseLeftButtonUp);
                lblInfoPanel = null;
            }
            base.CYVETODispose();
        }
        
        /// <summary>
        /// Explicit implementation that maps the interface property onto this control's own
        /// HorizontalAlignment.
        /// </summary>
        HorizontalAlignment IIsValid.HorizontalAlignment
        {
            get { return this.HorizontalAlignment; }
            set { this.HorizontalAlignment = value; }
        }
    }
}
