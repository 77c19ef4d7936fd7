/*
 * Base WPF UserControl that connects CYVETO state to WPF properties. The constructor hooks
 * LostFocus and Initialized. On Initialized, outside design mode, the subclass hooks
 * adjustControlsMDA, AdjustControls and AddEventsToControls run in that order. Visible, Enabled,
 * Pristup, Top, Left, Location and Size are mapped onto Visibility, IsEnabled, Style and the
 * Canvas attached properties. The static SetReadOnly walks the hosted WPF and WinForms elements
 * recursively, and ZvyrazniPovinne walks the same kinds of containers to mark required controls.
 * RefreshSecurityStatus reads session rights into Pristup, which drives IsEnabled and Style;
 * Dispose removes the handlers and then calls the CYVETODispose hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Forms.Integration;
using CYVETO.WinControls.Basic;
using CYVETO.XAMLControls.Interfaces;
using System.Windows.Input;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Sys;
using winCtrl = CYVETO.WinControls;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Utils;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using determ = System.Windows.Forms;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.ComponentModel;
using System.Drawing;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Nový user control, od kterého by všechny v CYVETO měly dědit. Může tomu zde být ještě co do cesty. K tomu oddělení zde.
    /// Na zčátku byl jen na zobrazení formuláře, ale postupně časem se do tohoto controlu začaly vkládat veškeré funkce, které by
    /// logicky neměly patřit do directionu XAMLControls.Basic.CYVETOContentControl, protože pod tímto controlem je i vše ostatní,
    /// včetně controlů, které mají VisualModel. 
    /// </summary>
    public class CYVETOUserControl : UserControl, ISelfDescription, ISecurityWinControl, IDisposeWindowsFormHosts, IDisposable
    {
        /// <summary>
        /// Backing delegate for VisibleChanged; it is raised only from the Visible setter and only
        /// when Visibility actually changes.
        /// </summary>
        event EventHandler _VisibleChanged;
        private bool readOnly = false;
        /// <summary>
        /// Starts true and is cleared after the first notice in
        /// nastavPovinnostZapouzdrenychKontrolek, so that message box appears at most once per
        /// instance.
        /// </summary>
        private bool panna = true;
        private string id;
        private bool generovatPopis = true;
        /// <summary>
        /// Raised from the WPF LostFocus handler with null event args.
        /// </summary>
        public EventHandler CYVETOLostFocus;
        private bool doCYVETOFormuVlozitDoScrollView;

        /// <summary>
        /// default true. Jestliže je true, při designu formuláře se do něj dovnitř vloží CYVETO.CYVETODesign.CYVETOGenForm. Tento formulář je svými 
        /// vlastnostmi (width, height) přizpůsoben určitým rozměrům, ke kterým je nastaven a proto pokud zde použijeme 
        /// umístění do srollview jako v přípradě simple formas, pak se nám deformuje algoritmus pro výpočet roztažnosti 
        /// daného formuláře a nevznikne srolovací lišta.
        /// </summary>
        [DefaultValue(true)]
        public bool DoCYVETOFormuVlozitDoScrollView { get => doCYVETOFormuVlozitDoScrollView; set => doCYVETOFormuVlozitDoScrollView = value; }

        public CYVETOUserControl()
        {
            DoCYVETOFormuVlozitDoScrollView = true;
            // Initialized fires once WPF initialization of the element completes, which is when
            // initializeAll and the subclass hooks run.
            LostFocus += new RoutedEventHandler(CYVETOUserControl_LostFocus);
            Initialized += new EventHandler(CYVETOUserControl_Initialized);
        }

        void CYVETOUserControl_Initialized(object sender, EventArgs e)
        {
            initializeAll();
        }

        /// <summary>
        /// Subclasses customise through the three hooks; an override of this method that does not
        /// call the base skips all of them. In design mode none run.
        /// </summary>
        protected virtual void initializeAll()
        {
            if (this.NotDesignMode)
            {
                adjustControlsMDA();
                AdjustControls();
                AddEventsToControls();
            }
        }

        private void CYVETOUserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            if (CYVETOLostFocus != null) CYVETOLostFocus(this, null);
        }

        public bool Visible
        {
            get
            {
                return this.Visibility == Visibility.Visible;
            }
            // false maps to Hidden, not Collapsed, so the control keeps its layout space; setting
            // the same value twice raises VisibleChanged only once.
            set
            {
                Visibility vis = Visibility.Hidden;
                if (value) vis = Visibility.Visible;
                if (this.Visibility != vis)
                {
                    this.Visibility = vis;
                    if (_VisibleChanged != null)
                        _VisibleChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// V navrhari (design mode) dostane kontrolka bez pozadi bile pozadi, aby byla videt.
        /// </summary>
        protected void ManipulateForDesignerIfInDesignMode()
        {
            // Only acts in design mode and only when no Background is set, so an explicit
            // background is left alone.
            if (!NotDesignMode && Background == null)
                Background = System.Windows.Media.Brushes.White;
        }

        public bool NotDesignMode
        {
            get
            {
                return SharedFramework.NotDesignMode;
            }
        }

        public event System.EventHandler VisibleChanged
        {
            add { _VisibleChanged += value; }
            remove { _VisibleChanged -= value; }
        }

        public bool ReadOnly
        {
            // Reflects the last value passed to SetReadOnly(bool); there is no setter.
            get
            {
                return readOnly;
            }
        }

        public virtual void SetReadOnly()
        {
            SetReadOnly(true);
        }

        /// <summary>
        /// Stores the flag and then runs the static tree walk with this control as the root.
        /// </summary>
        public virtual void SetReadOnly(bool readOnly)
        {
            bool change = this.readOnly != readOnly;
            this.readOnly = readOnly;
            SetReadOnly(this, readOnly);
            return;
        }

        private static void SetAvFormBasedOnUserControlReadOnly(object _winControl, bool readOnly)
        {
            ((WinControls.Custom.AvFormBasedOnUserControl)_winControl).SetReadOnly(readOnly);
        }

        /// <summary>
        /// Returns true when this element or any element below it accepted the flag through its own
        /// public ReadOnly property. SSWXMLViewer is skipped and counts as true, so its parent is
        /// left enabled.
        /// </summary>
        public static bool SetReadOnly(UIElement control, bool readOnly)
        {
            if (control is SSWXMLViewer)
                return true;
            bool change = false;
            //Jestliže kontrolka disponuje propertou ReadOnly a needitovatelna = true...tak nastav tuto proměnou pro controll readOnly
            PropertyInfo info = control.GetType().GetProperty("ReadOnly");
            // GetSetMethod() returns only a public setter. A matching element gets the flag and
            // IsEnabled = true, so it stays usable in read-only mode, and the walk does not
            // descend into it.
            if (info != null && info.GetSetMethod() != null)
            {
                info.SetValue(control, readOnly, new object[] { });
                control.IsEnabled = true;
                change = true;
            }
            else
            {
                //Obecně řečeno: 
                //Jedná se o kontrolu umístění controls do rodičovských containers, tedy např. Grid, Canvas, Border a to dle toho, zda
                //jsou jednou z nadřazených tříd jako je ContentControl, Panel či jiné.
                //je vytvářem seznam panelů a controls v nich.

                List<UIElement> lista = new List<UIElement>();
                // Maps each direct child, or the content of a ScrollViewer child, to its recursive
                // result, so parents can be set after their children.
                Dictionary<UIElement, bool> vysledkyPrvku = new Dictionary<UIElement,bool>();

                //pokud je elementem panel..pak přidej do dočasného seznamu tento element
                if (control is Panel)
                {
                    foreach (object panelElement in ((Panel)control).Children)
                    {
                        if (panelElement is UIElement) lista.Add((UIElement)panelElement);
                    }
                }
                else if (control is ItemsControl)
                {
                    foreach (object itemElement in ((ItemsControl)control).Items)
                    {
                        if (itemElement is UIElement) lista.Add((UIElement)itemElement);
                    }
                }
                //pokud je element typu contentControl..pak přidej do dočasného seznamu tento element
                else if (control is ContentControl)
                {
                    ContentControl contentControl = (ContentControl)control;
                    if (contentControl.Content != null && contentControl.Content is UIElement) lista.Add((UIElement)contentControl.Content);
                }
                else if (control is AbsWindowsFormsHost)
                {
                    System.Windows.Forms.Control forms = ((AbsWindowsFormsHost)control).Child;
                    if (forms is IFormBasedOnUserControl)
                    {
                        SetAvFormBasedOnUserControlReadOnly(forms, readOnly);
                    }
                    else
                    {
                        forms.Enabled = !readOnly;
                    }
                }
                //pro každý element obsažený v seznamu proveď dekompozici
                foreach (UIElement uiElement in lista)
                {
                    // A ScrollViewer is looked through and its content is processed instead. The
                    // viewer itself never enters vysledkyPrvku and is never disabled here.
                    if (uiElement is ScrollViewer)
                    {
                        UIElement vymena = ((ScrollViewer)uiElement).Content as UIElement;
                        if (vymena != null) vysledkyPrvku.Add(vymena, SetReadOnly(vymena, readOnly));
                    }
                    else
                    {
                        vysledkyPrvku.Add(uiElement, SetReadOnly(uiElement, readOnly));
                    }
                }
                foreach (KeyValuePair<UIElement, bool> source in vysledkyPrvku)
                {
                    // Containers and selectors keep their IsEnabled state so that children under
                    // them can still be reached; only leaf-like elements are switched.
                    if (!(source.Key is CYVETOContentControl) && !(source.Key is ScrollViewer) && !(source.Key is System.Windows.Forms.Integration.WindowsFormsHost) && !(source.Key is Selector) && !(source.Key is Panel) && !(source.Key is CYVETOTabPage))
                    {
                        // Result: IsEnabled is true if the child accepted ReadOnly, otherwise
                        // !readOnly. For example, with readOnly true, a child without a ReadOnly
                        // property is disabled, while one with a settable ReadOnly stays enabled.
                        source.Key.IsEnabled = source.Value ? (source.Key.IsEnabled = true) : (source.Key.IsEnabled = !readOnly);
                    }
                    // One accepting descendant is enough to make the whole subtree report true.
                    change |= source.Value;
                }
            }
            //vrať nalezenou proměnou o podobě boolean(true, false)
            return change;
        }

        public void ZvyrazniPovinne(object kontrolka, bool zvyrazni)
        {
            // Starts the recursive marking from kontrolka.
            najdiPovinneControls(kontrolka);
        }

        

        private void zvirazniWinUserControlPovinneAvUserControl(object control)
        {
            zvirazniWinUserControlPovinne(control as AvUserControl);
        }

        /// <summary>
        /// Each node is checked for a WinForms host with an ICheckable child or a
        /// CYVETOTabStopPanel, for IAvUserControl and for IsValidBaseControl with Povinne set, and
        /// then the walk descends. A hosted WinForms child is passed back in, so it can match
        /// IAvUserControl, but it matches none of the WPF container branches, so descent stops
        /// there.
        /// </summary>
        private void najdiPovinneControls(object control)
        {
            if (control is AbsWindowsFormsHost)
            {
                determ.Control reallyControl = ((AbsWindowsFormsHost)control).Child;
                if (reallyControl is winCtrl.Interfaces.ICheckable)
                {
                    // For a CYVETOTabStopPanel each direct child is checked, and the style goes on
                    // the same host parent.
                    nastavPovinnostZapouzdrenychKontrolek(control, reallyControl);
                }
                else if (reallyControl is CYVETOTabStopPanel)
                {
                    foreach (determ.Control _con in ((CYVETOTabStopPanel)reallyControl).Controls)
                    {
                        nastavPovinnostZapouzdrenychKontrolek(control, _con);
                    }
                }
            }
            else if (control is IAvUserControl)
            {
                zvirazniWinUserControlPovinneAvUserControl(control);
            }
            if (control is CYVETO.XAMLControls.Basic.IsValidBaseControl)
            {
                if (((IsValidBaseControl)control).Povinne)
                {
                    ((IsValidBaseControl)control).NastavSe(StavyPovinne.Povinne);
                }
            }
            if (control is Panel)
            {
                foreach (object panelElement in ((Panel)control).Children)
                {
                    if (panelElement is UIElement) najdiPovinneControls(panelElement);
                }
            }
            else if (control is ItemsControl)
            {
                foreach (object itemElement in ((ItemsControl)control).Items)
                {
                    if (itemElement is UIElement) najdiPovinneControls(itemElement);
                }
            }
            else if (control is ContentControl)
            {
                ContentControl contentControl = (ContentControl)control;
                if (contentControl.Content != null && contentControl.Content is UIElement) najdiPovinneControls(contentControl.Content);
            }
            else if (control is AbsWindowsFormsHost)
            {
                determ.Control wfControl = ((AbsWindowsFormsHost)control).Child;
                if (wfControl != null) najdiPovinneControls(wfControl);
            }
        }

        private void nastavPovinnostZapouzdrenychKontrolek(object control, determ.Control _con)
        {
            if (_con is winCtrl.Interfaces.ICheckable)
            {
                winCtrl.Interfaces.ICheckable cyveto = (winCtrl.Interfaces.ICheckable)_con;
                // The indicator style goes on the host's parent ContentControl: Povinne applies
                // "WinControlsCYVETOIndicator" and otherwise the Style is cleared. Without a
                // ContentControl parent there is only the one-time notice, when JsemNaProseku() is
                // true.
                if (((AbsWindowsFormsHost)control).Parent is ContentControl)
                {
                    ContentControl con = (ContentControl)((AbsWindowsFormsHost)control).Parent;
                    if (cyveto.Povinne) ThemeUtils.SetStyle(con, "WinControlsCYVETOIndicator");
                    else con.Style = null;
                }
                else
                {
                    if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku() && panna)
                    {
                        CYVETOMessageBox.Show("Nemáte aktuální formulář. Přegenerujte si ho v MDA", "Upozornění", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        panna = false;
                    }
                }
            }
        }

        private void zvirazniWinUserControlPovinne(winCtrl.Basic.AvUserControl winUserControl)
        {
            // OfType looks only at the direct Controls collection, so nested WinForms children are
            // not checked.
            IEnumerable<winCtrl.Interfaces.ICheckable> vybraneControly = winUserControl.Controls.OfType<winCtrl.Interfaces.ICheckable>();
            foreach (winCtrl.Interfaces.ICheckable itemControl in vybraneControly)
            {
                if (itemControl.Povinne)
                {
                    // A new AvErrorProvider is created for each required control; it gets the
                    // "sediva.ico" resource icon and ErrorMessageProNevyplneny as its text.
                    AvErrorProvider prov = new AvErrorProvider();
                    determ.Control s1 = itemControl as determ.Control;
                    prov.Icon = CYVETO.CYVETOFramework.IcoManager.LoadIconFromResource("Images", "sediva.ico");
                    prov.SetError(s1, itemControl.ErrorMessageProNevyplneny);
                }
            }
        }

        protected virtual void adjustControlsMDA() { }
        protected virtual void AdjustControls() { }
        protected virtual void AddEventsToControls() { }

        public double Top
        {
            get
            {
                // Canvas.Top and Canvas.Left are attached properties that a parent Canvas uses for
                // placement; the cast works because they hold double values, which default to NaN
                // when unset.
                return (double)this.GetValue(Canvas.TopProperty);
            }

            set
            {
                this.SetValue(Canvas.TopProperty, value);
            }
        }

        public double Left
        {
            get
            {
                return (double)this.GetValue(Canvas.LeftProperty);
            }

            set
            {
                this.SetValue(Canvas.LeftProperty, value);
            }
        }

        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public void DisposeWindowsFormHosts()
        {
            KontrolaPameti.DisposeWindowsFormHosts(this);
        }

        public bool GenerovatPopis { get { return generovatPopis; } set { generovatPopis = value; } }
        public virtual string VratPopisProAnalytiky() { return null; }
        public virtual bool Vnorit { get { return false; } }
        string docUpresneniPopisu;
        public string DocUpresneniPopisu { get { return docUpresneniPopisu; } set { docUpresneniPopisu = value; } }

        /// <summary>
        /// GuidProPravo and CondList are the inputs of RefreshSecurityStatus; a null GuidProPravo
        /// makes that method a no-op.
        /// </summary>
        string guidProPravo = null;
        public string GuidProPravo { get { return guidProPravo; } set { guidProPravo = value; } }

        CYVETO.CYVETOFramework.Security.ConditionList condList;
        public CYVETO.CYVETOFramework.Security.ConditionList CondList { get { return condList; } set { condList = value; } }

        /// <summary>
        /// Defaults to ZAPSANI, so a control with no rights check stays editable.
        /// </summary>
        CYVETO.CYVETOFramework.Security.Pristupnosti pristup = Pristupnosti.ZAPSANI;
        public CYVETO.CYVETOFramework.Security.Pristupnosti Pristup
        {
            get { return pristup; }
            set
            {
                pristup = value;
                // Every assignment reapplies IsEnabled and Style, even when the value is
                // unchanged.
                refreshniZobrazeni();
            }
        }

        protected virtual void refreshniZobrazeni()
        {
            // Enabled only when Enabled is true and Pristup is ZAPSANI. CTENI, for example, gives
            // IsEnabled false with Style cleared, and ZAKAZAN gives false plus the
            // "PRISTUP_ODMITNUT" style. Clearing Style also removes any style set elsewhere.
            if (this.Enabled && this.pristup.Equals(Pristupnosti.ZAPSANI)) this.IsEnabled = true;
            else this.IsEnabled = false;
            if (this.pristup.Equals(Pristupnosti.ZAKAZAN)) ThemeUtils.SetStyle(this, "PRISTUP_ODMITNUT");
            else this.Style = null;
        }

        /// <summary>
        /// Opakuje security contorole, do designu by se JI nemělo sahat, provede krácenou cestu
        /// pro zjištění práv na darovaném user control.
        /// </summary>
        public void RefreshSecurityStatus()
        {
            if (GuidProPravo != null)
            {
                bool doPrace = true;
                // The condition-aware overloads are used only when PravaSPodminkama reports that
                // CondList applies.
                bool praceSPodminkama = CYVETO.CYVETOFramework.Security.Utils.PravaSPodminkama(this.CondList);
                if (!praceSPodminkama)
                {
                    // Checked in the order write, read, deny, and the first true result wins. If
                    // none is true, Pristup keeps its previous value.
                    if (doPrace && Session.Current.Rights.IsAccessWrite(GuidProPravo)) { Pristup = Pristupnosti.ZAPSANI; doPrace = false; }
                    if (doPrace && Session.Current.Rights.IsAccessRead(GuidProPravo)) { Pristup = Pristupnosti.CTENI; doPrace = false; }
                    if (doPrace && Session.Current.Rights.IsAccessDeny(GuidProPravo)) { Pristup = Pristupnosti.ZAKAZAN; doPrace = false; }
                }
                else
                {
                    if (doPrace && Session.Current.Rights.IsAccessWrite(GuidProPravo, CondList)) { Pristup = Pristupnosti.ZAPSANI; doPrace = false; }
                    if (doPrace && Session.Current.Rights.IsAccessRead(GuidProPravo, CondList)) { Pristup = Pristupnosti.CTENI; doPrace = false; }
                    if (doPrace && Session.Current.Rights.IsAccessDeny(GuidProPravo, CondList)) { Pristup = Pristupnosti.ZAKAZAN; doPrace = false; }
                }
            }
        }

        private bool _enabled = true;
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                // The last line sets IsEnabled again after refreshniZobrazeni, with the same
                // rule: enabled only when the value is true and Pristup is ZAPSANI.
                _enabled = value;
                refreshniZobrazeni();
                this.IsEnabled = _enabled && this.pristup.Equals(Pristupnosti.ZAPSANI);
            }
        }

        //LOCATION
        public System.Drawing.Point Location
        {
            get
            {
                return new System.Drawing.Point();
            }
            set
            {
                Canvas.SetTop(this, value.Y);
                Canvas.SetLeft(this, value.X);
            }
        }

        public System.Drawing.Size Size
        {
            get
            {
                // Convert.ToInt32 rounds half to even, so an ActualWidth of 100.5 gives 100 and
                // 101.5 gives 102; the setter writes Width and Height, not the actual sizes.
                return new System.Drawing.Size(Convert.ToInt32(this.ActualWidth),Convert.ToInt32(this.ActualHeight));
            }
            set
            {
                this.Width = value.Width;
                this.Height = value.Height;
            }
        }

        public virtual bool CYVETOFocus()
        {
            return this.Focus();
        }

        public bool TabStop
        {
            get
            {
                return this.IsTabStop;
            }

            set
            {
                this.IsTabStop = value;
            }
        }


        /// <summary>
        /// Removes the handlers added in the constructor and every VisibleChanged subscriber.
        /// CYVETODispose runs in finally, so subclass cleanup happens even if that removal throws.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                LostFocus -= new RoutedEventHandler(CYVETOUserControl_LostFocus);
                Initialized -= new EventHandler(CYVETOUserControl_Initialized);
                if (_VisibleChanged != null)
                {
                    // Each delegate in the invocation list is removed one at a time, which leaves
                    // _VisibleChanged null.
                    foreach (Delegate handler in _VisibleChanged.GetInvocationList())
                    {
                        VisibleChanged -= (EventHandler)handler;
                    }
                }
            }
            finally
            {
                CYVETODispose();
            }
        }

        /// <summary>
        /// Empty hook for subclass cleanup; Dispose calls it from its finally block.
        /// </summary>
        public virtual void CYVETODispose()
        {
        }
    }
}
