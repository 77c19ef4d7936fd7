using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.XAMLControls.Utils;
using System.Reflection;
using CYVETO.XAMLControls.Custom;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using System.IO;


namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Kontrolka pro zadávání alfanumerických znaků, nastavitelná a hotová maska
    /// </summary>
    [MDANameAttribute("CYVETOBasic:CYVETOTextBox")]
    [CYVETOTextBox.SSWRWGridTextBoxAttribute("CYVETOTextChanged", "Text", "Text", false)]
    public class CYVETOTextBox : IsValidBaseControl, ISecurityWinControl, IAutofillControl, ICalculateControl, IHighlightControl
    {
        #region Variables And Constructors

        /// <summary>
        /// Text kt. se bude zobrazovat chybová hláška pro analytika
        /// bude to dokumentace analytika (ten může v textu text použít pro připomínku)
        /// </summary>
        public static string ErrorMessageProNevyplnenyGlobal = "Některé povinné položky nejsou vyplněny.";

        /// <summary>
        /// Text kt. se bude zobrazovat v tooltipu na vykřičníku pro analytika
        /// bude to dokumentace analytika (ten může v textu text použít pro připomínku)
        /// </summary>
        public static string ErrorMessageToolTipProNevyplneneControlkyGlobal = "Špatně či neúplně vyplněno.";

        /// <summary>
        /// Vnitrni controlka
        /// </summary>
        protected AbsTextBox txtZaklad;

        /// <summary>
        /// Nastaví styl vnitřní kontrolce
        /// </summary>
        public void SetAbsTextBoxStyle(string styleKey)
        {
            CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(txtZaklad, styleKey);
        }

        /// <summary>
        /// Typ zarovnání textu uvnitř inputboxu
        /// </summary>
        public TextAlignment CYVETOTextAlignment
        {
            get
            {
                return txtZaklad.TextAlignment;
            }
            set
            {
                txtZaklad.TextAlignment = value;
            }
        }

        /// <summary>
        /// True only when the class attribute asks for it; then every change of the watched
        /// property writes to the row, otherwise the write waits for lost focus.
        /// </summary>
        private bool reactToPropertyValueChange = false;

        /// <summary>
        /// Začátek posledního platného výběru ve vnitřní kontrolce
        /// </summary>
        protected int lastValidTextSelStart { get { return this.txtZaklad.LastValidTextSelStart; } }

        /// <summary>
        /// Délka posledního platného výběru ve vnitřní kontrolce
        /// </summary>
        protected int lastValidTextSelLength { get { return this.txtZaklad.LastValidTextSelLength; } }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CYVETOTextBox()
        {
            // The wrapper itself stays a tab stop, and the binding below copies IsTabStop to the
            // inner box, so setting it false on the wrapper removes both from tab order.
            this.IsTabStop = true;
            CreateTxtZaklad();
            // Validation and error display work on the inner box, so it must exist before
            // KontrolkaKValidaci is set; CreateTxtZaklad is virtual, so an override runs here
            // before the subclass constructor body.
            this.KontrolkaKValidaci = this.txtZaklad;
            // Inner focus events are re-raised with this control as sender, so listeners never see
            // the inner box.
            this.txtZaklad.CYVETOLostFocus += new System.EventHandler(txtZaklad_CYVETOLostFocus);
            this.txtZaklad.CYVETOGotFocus += new System.EventHandler(txtZaklad_CYVETOGotFocus);

            // The inner box's MaxWidth follows gridProKontrolky's ActualWidth through
            // LenghtConverter, so it cannot grow past the layout grid when the text is long.
            System.Windows.Data.Binding b = new System.Windows.Data.Binding();
            b.Source = this.gridProKontrolky;
            b.Path = new System.Windows.PropertyPath("ActualWidth");
            b.Converter = new FormUtils.LenghtConverter();
            this.txtZaklad.SetBinding(FrameworkElement.MaxWidthProperty, b);

            // TabIndex on the wrapper is mirrored to the inner box because the inner box is the
            // element that actually takes keyboard focus.
            System.Windows.Data.Binding b2 = new Binding();
            b2.Source = this;
            b2.Path = new PropertyPath("TabIndex");
            this.txtZaklad.SetBinding(Control.TabIndexProperty, b2);

            System.Windows.Data.Binding b3 = new Binding();
            b3.Source = this;
            b3.Path = new PropertyPath("IsTabStop");
            this.txtZaklad.SetBinding(Control.IsTabStopProperty, b3);
        }

        /// <summary>
        /// Vrací šířku kntrolky
        /// </summary>
        /// <returns></returns>
        protected override double getDefaultWidth()
        {
            return 180;
        }

        #endregion

        #region Maska
        /// <summary>
        /// Maximální povolený počet znaků v textboxu
        /// </summary>
        public int MaxLength
        {
            get { return txtZaklad.MaxLength; }
            set { txtZaklad.MaxLength = value; }
        }

        /// <summary>
        /// Struktura pro uchování informací k textové masce
        /// </summary>
        public MaskParams Mask { get { return txtZaklad.Mask; } }


        /// <summary>
        /// Vraci nebo nastavuje bitovou masku
        /// </summary>
        public string MaskBit
        {
            get { return txtZaklad.Mask.MaskBit; }
            set { txtZaklad.Mask.MaskBit = value; }
        }


        /// <summary>
        /// Vraci nebo nastavuje typ masky
        /// </summary>
        public MaskParams.MaskTypeEnum MaskType
        {
            get { return txtZaklad.Mask.MaskType; }
            set { txtZaklad.Mask.MaskType = value; }
        }

        /// <summary>
        /// Text v textboxu zobrazený bez znaků masky
        /// </summary>
        public string TextBezMasky
        {
            get { return txtZaklad.TextBezMasky; }
            set { txtZaklad.TextBezMasky = value; }
        }

        /// <summary>
        /// Text v textboxu zobrazený se znaky masky
        /// </summary>
        public string TextSMaskou
        {
            get { return txtZaklad.TextSMaskou; }
            set { txtZaklad.TextSMaskou = value; }
        }

        /// <summary>
        /// Vrátí text ve správném formátu
        /// Nahrazuje znak masky "-" a znak oddělovače skupin tříčíslí
        /// </summary>
        public string TextSMaskouBezZnakuProMasku
        {
            get { return txtZaklad.TextSMaskouBezZnakuProMasku; }
        }

        /// <summary>
        /// Vrací staré masky.
        /// </summary>
        [Obsolete]
        public string OldMask
        {
            get { return txtZaklad.Mask.OldMask; }
            set { txtZaklad.Mask.OldMask = value; }
        }

        /// <summary>
        /// Vrátí true, když je kontrolka prázdná nebo nemá nastavenou masku
        /// </summary>
        /// <returns></returns>
        public bool IsMaskBoxEmpty()
        {
            return txtZaklad.IsMaskBoxEmpty();
        }
        #endregion


        #region Interface IAnalytikaDoc implementace
        /// <summary>
        /// Vrací popis controlky pro analytiku
        /// </summary>
        /// <returns></returns>
        public override string VratPopisProAnalytiky()
        {
            string res = "<ul>";
            res += "<li>možnost vložit alfanumerické znaky</li>";
            res += "<li>implicitně prázdná</li>";
            if (Povinne)
                res += "<li>položka je povinná</li>";
            else
                res += "<li>položka není povinná</li>";
            if (!String.IsNullOrEmpty(DocUpresneniPopisu))
                res += String.Format("<li class='DocUpresneniPopisu'>{0}</li>", DocUpresneniPopisu);
            res += "</ul>";
            return res;
        }
        #endregion

        #region Specialni chovani spojene s textovymi boxy

        /// <summary>
        /// Index prvního znaku v označeném textu.
        /// </summary>
        public int SelectionStart { get { return txtZaklad.SelectionStart; } set { txtZaklad.SelectionStart = value; } }

        /// <summary>
        /// Délka označeného textu v textovém boxu.
        /// </summary>
        public int SelectionLength { get { return txtZaklad.SelectionLength; } set { txtZaklad.SelectionLength = value; } }

        /// <summary>
        /// Označí veškerý text v textovém boxu.
        /// </summary>
        public void SelectAll()
        {
            txtZaklad.SelectAll();
        }

        /// <summary>
        /// Pozice kurzoru v textovém poli
        /// </summary>
        public int CaretIndex
        {
            get { return txtZaklad.CaretIndex; }
            set { txtZaklad.CaretIndex = value; }
        }
        #endregion
        #region Vnitrni citelne controlky
        // s kontrolkami je treba zachazet obezretne kvuli masek a klavesnicovym zkratkam

        /// <summary>
        /// Vytvoří vnitřní AbsTextBox
        /// </summary>
        protected virtual void CreateTxtZaklad()
        {
            txtZaklad = new AbsTextBox();
        }

        /// <summary>
        /// Událost při změně textu v kontrolce.
        /// </summary>
        public event CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler CYVETOTextChanged
        {
            add
            {
                txtZaklad.CYVETOTextChanged += value;
            }
            remove
            {
                txtZaklad.CYVETOTextChanged -= value;
            }
        }

        /// <summary>
        /// Nastavuje fokus kontrolce. Vrací False, pokud fokus není možné kontrolce nastavit.
        /// </summary>
        /// <returns></returns>
        public override bool CYVETOFocus()
        {
            bool result = true;
            if (this.txtZaklad != null)
            {
                result = this.txtZaklad.Focus();
            }
            return result;
        }

        /// <summary>
        /// Událost při odchodu (ztrátě fokusu) z kontrolky.
        /// Protože z tohoto je odvozeno ladění datových vazeb mezi kontrolkami navzájem.
        /// </summary>
        public event System.EventHandler CYVETOLostFocus;

        /// <summary>
        /// Událost při získání fokusu kontrolkou.
        /// </summary>
        public event System.EventHandler CYVETOGotFocus;

        private void txtZaklad_CYVETOLostFocus(object sender, System.EventArgs e)
        {
            if (this.CYVETOLostFocus != null)
                this.CYVETOLostFocus(this, e);
        }

        private void txtZaklad_CYVETOGotFocus(object sender, System.EventArgs e)
        {
            if (this.CYVETOGotFocus != null)
                this.CYVETOGotFocus(this, e);
        }

        /// <summary>
        /// Nastavuje nebo vrací, zda kontrolka je pouze pro čtení.
        /// </summary>
        public virtual bool ReadOnly
        {
            set { txtZaklad.IsReadOnly = value; }
            get { return txtZaklad.IsReadOnly; }
        }

        /// <summary>
        /// Vrací nebo nastavuje text v kontrolce.
        /// </summary>
        public virtual string Text
        {
            get
            {
                return txtZaklad.Text;
            }
            set
            {
                txtZaklad.Text = value;
            }
        }

        /// <summary>
        /// Nastavit výchozi výšku tak aby se kontrolka nebyla moc deformovná?
        /// </summary>
        protected virtual bool lzeNastavitHeight
        {
            get { return false; }
        }

        #endregion

        #region TextBinding

        /// <summary>
        /// Vlastnost aktuální textové hodnoty
        /// </summary>
        public object TextBinding
        {
            get { return this.GetValue(TextBindingProperty); }
            set { this.SetValue(TextBindingProperty, value); }
        }

        PropertyInfo relevantProperty = null;
        PropertyInfo sortColumnProperty = null;
        /// <summary>
        /// Implicitni proměnná - DependencyProperty pro vlastnost TextBinding
        /// </summary>
        public static DependencyProperty TextBindingProperty = DependencyProperty.Register("TextBinding", typeof(object), typeof(CYVETOTextBox), new PropertyMetadata(textBindingChanged));
        /// <summary>
        /// Static callback required by DependencyProperty registration; it forwards to the instance
        /// so subclasses can override innerTextBindingChanged.
        /// </summary>
        private static void textBindingChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CYVETOTextBox cyvetoTextBox = (CYVETOTextBox)sender;
            cyvetoTextBox.innerTextBindingChanged(e);
        }

        /// <summary>
        /// Metoda, která se zavolá, po změně textBindingProperty.
        /// povolit přepsání controlkám, které tuto metodu vyžadují
        /// </summary>
        /// <param name="e"></param>
        protected virtual void innerTextBindingChanged(DependencyPropertyChangedEventArgs e)
        {
            // relevantProperty stays null until ColumnName is set, so before that, values bound
            // into TextBinding never reach the control.
            if (relevantProperty != null)
            {
                //cast hodnoty na spravny typ
                object newValue;
                // Null and anything whose ToString is empty both clear the property, so an empty
                // string from the row becomes null rather than an empty value.
                if (e.NewValue == null || string.IsNullOrEmpty(e.NewValue.ToString()))
                    newValue = null;
                else
                {
                    if (relevantProperty.PropertyType == e.NewValue.GetType())
                        newValue = e.NewValue;
                    else if (relevantProperty.PropertyType == typeof(string))
                        newValue = e.NewValue.ToString();
                    else
                    {
                        // Other types are converted through a non-public instance constructor
                        // taking the incoming value's type; if the property type has none, ci is
                        // null and Invoke throws.
                        ConstructorInfo ci = relevantProperty.PropertyType.GetConstructor(
                            BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.NewValue.GetType() }, null);
                        newValue = ci.Invoke(new object[] { e.NewValue });
                    }
                }
                // Writing the property raises the watched event again, which reads the value back
                // into TextBinding; that second assignment is the same value, so no further change
                // callback follows.
                relevantProperty.SetValue(this, newValue, null);
            }
        }

        //je třeba, abt Sender byl object a neměl typ, protože pokud bych na události naaignoval CYVETOTextBox_RelevantValueChanged_EventHandler, bude to sice fungovat, ale nefunguje to pri serializaci naschtle, protože nelze serializovat dynamickou metodu.

        /// <summary>
        /// speciální event handler volaný, pokud je vyvolána událost, na kterou je kontrolka ladena
        /// </summary>
        protected void CYVETOTextBox_RelevantValueChanged_EventHandler(object sender,EventArgs e)
        {
            this.innerRelevantValueChanged();
        }

        /// <summary>
        /// speciální event handler volaný, pokud je vyvolána událost s novým klíčem
        /// </summary>
        protected void CYVETOTextBox_RelevantValueChanged_KeyChangeEventHandler(object sender, string newKey)
        {
            this.innerRelevantValueChanged();
        }

        /// <summary>
        /// Reads the watched property and, if its value exposes a Value property, uses that inner
        /// value, e.g. a wrapper around 42 passes 42 on to TextBinding.
        /// </summary>
        private void innerRelevantValueChanged()
        {
            object newValue = relevantProperty.GetValue(this, null);
            if (newValue != null)
            {
                Type newValueType = newValue.GetType();
                PropertyInfo valueProperty = newValueType.GetProperty("Value");
                if (valueProperty != null)
                    newValue = valueProperty.GetValue(newValue, null);
            }
            this.TextBinding = newValue;

            // With the attribute's flag off, this only refreshes TextBinding; the row is written
            // on lost focus instead.
            if (this.reactToPropertyValueChange)
                this.updateBindingSource();
        }

        /// <summary>
        /// metoda, která vrací objekt DataRow, na kterém je daná instance konktrolkz.
        /// předpokládá se, že kontrolka bude buď uvnitř gridu nebo přímo v content grid.
        /// </summary>
        /// <returns></returns>
        protected System.Data.DataRow getActualDataRow()
        {
            DataRow actualRow = null;
            // Inside a template the ContentPresenter's content is taken as the row view; otherwise
            // the parent is assumed to be a Border in a FlexGrid GridPanel and the grid's selected
            // item is used. Any other parent throws an invalid cast.
            if (this.VisualParent is ContentPresenter)
            {
                ContentPresenter cp = (ContentPresenter)this.VisualParent;
                DataRowView drv = (DataRowView)cp.Content;
                actualRow = drv.Row;
            }
            else
            {
                Border b = (Border)this.VisualParent;
                C1.WPF.FlexGrid.GridPanel gp = (C1.WPF.FlexGrid.GridPanel)b.Parent;
                DataRowView drv = (DataRowView)gp.Grid.SelectedItem;
                actualRow = drv.Row;
            }
            
            return actualRow;
        }

        /// <summary>
        /// Attaching handlers happens when ColumnName changes, so setting ColumnName more than once
        /// attaches the handlers again and the row gets written more than once per change.
        /// </summary>
        private static void columnNamePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CYVETOTextBox textBox = (CYVETOTextBox)sender;
            //nastavím relevantní událost, např. CYVETOLostFocus, nebo po nějaké změně aby se hodnota v Grid aktualizovala na změnu a ne jen po LostFocus
            textBox.nastavRelevatniUdalostAProperty();
        }

        private void nastavRelevatniUdalostAProperty()
        {
            Type thisType = this.GetType();
            object[] atts = thisType.GetCustomAttributes(typeof(SSWRWGridTextBoxAttribute), true);
            // atts[0] assumes the type or a base type carries SSWRWGridTextBoxAttribute; inherited
            // lookup finds the base class's attribute for subclasses that do not declare their
            // own.
            SSWRWGridTextBoxAttribute rwa = (SSWRWGridTextBoxAttribute)atts[0];

            
            this.reactToPropertyValueChange = rwa.ReactToPropertyValueChange;

            if (!reactToPropertyValueChange)
                this.CYVETOLostFocus += new EventHandler(CYVETOTextBox_CYVETOLostFocus);

            // All three names must be present; otherwise only the lost-focus write is wired and
            // relevantProperty stays null, which blocks updateBindingSource.
            if (!string.IsNullOrEmpty(rwa.EventName) && !string.IsNullOrEmpty(rwa.PropertyName) && !string.IsNullOrEmpty(rwa.SortColumnPropertyName))
            {
                EventInfo lostFocusEvent = thisType.GetEvent(rwa.EventName);
                MethodInfo lostFocusEventHandlerMethod;
                //pokud je this typu custom ciselnik, musi se pouzit jina metoda, protože má jinou signaturu než ostatní.
                if (this is CYVETOCiselnik)
                    lostFocusEventHandlerMethod = thisType.GetMethod("CYVETOTextBox_RelevantValueChanged_KeyChangeEventHandler", BindingFlags.Instance | BindingFlags.NonPublic);
                else
                    lostFocusEventHandlerMethod = thisType.GetMethod("CYVETOTextBox_RelevantValueChanged_EventHandler", BindingFlags.Instance | BindingFlags.NonPublic);
                // The delegate is built against the event's own handler type, which lets one
                // handler method serve events whose delegate types differ but whose parameters are
                // compatible.
                Delegate lostFocusEventHandler = System.Delegate.CreateDelegate(lostFocusEvent.EventHandlerType, this, lostFocusEventHandlerMethod);

                lostFocusEvent.AddEventHandler(this, lostFocusEventHandler);
                relevantProperty = thisType.GetProperty(rwa.PropertyName);
                sortColumnProperty = thisType.GetProperty(rwa.SortColumnPropertyName);
            }
        }


        /// <summary>
        /// Aktualizuje zdroj vazby vlastnosti TextBinding a hodnotu ve sloupci SortMemberColumnName
        /// </summary>
        private void updateBindingSource()
        {
            // getActualDataRow runs before UpdateSource so the sort column is written to the row
            // the control sits on at this moment.
            if (!string.IsNullOrEmpty(this.ColumnName) && relevantProperty != null)
            {
                DataRow actualRow = this.getActualDataRow();
                this.GetBindingExpression(CYVETOTextBox.TextBindingProperty).UpdateSource();
                nastavHodnotuDoSortMemberColumnName(actualRow);
            }
        }

        /// <summary>
        /// metoda, která do sort member columnu dá jinou hodnotu
        /// </summary>
        /// <param name="row"></param>
        protected virtual void nastavHodnotuDoSortMemberColumnName(DataRow row)
        {
            // The sort column gets the string form of the property named in the attribute; a null
            // value there throws here.
            if (!string.IsNullOrEmpty(this.SortMemberColumnName))
                row[this.SortMemberColumnName] = this.sortColumnProperty.GetValue(this, null).ToString();
        }

        /// <summary>
        /// Static so the same delegate can be attached to any instance; the sender is cast back to
        /// find the control.
        /// </summary>
        private static void CYVETOTextBox_CYVETOLostFocus(object sender, EventArgs e)
        {
            CYVETOTextBox tr = (CYVETOTextBox)sender;
            tr.updateBindingSource();
        }

        /// <summary>
        /// název sloupce, pro data
        /// </summary>
        public string ColumnName
        {
            get
            {
                return (string)this.GetValue(CYVETOTextBox.ColumnNameProperty);
            }
            set
            {
                this.SetValue(CYVETOTextBox.ColumnNameProperty, value);
            }
        }


        /// <summary>
        /// metoda, která v grid contentech nastaví hodnotu, pokud ji chceme nastavit na nejaky jiný sloupec
        /// </summary>
        public string SortMemberColumnName
        {
            get
            {
                return (string)this.GetValue(CYVETOTextBox.SortMemberColumnNameProperty);
            }
            set
            {
                this.SetValue(CYVETOTextBox.SortMemberColumnNameProperty, value);
            }
        }
        /// <summary>
        /// DependencyProperty pro vlastnost ColumnName
        /// </summary>
        public static DependencyProperty ColumnNameProperty = DependencyProperty.Register("ColumnName", typeof(string), typeof(CYVETOTextBox), new PropertyMetadata(columnNamePropertyChanged));

        /// <summary>
        /// metoda, která v grid contentech nastaví hodnotu, pokud ji chceme nastavit na nejaky jiný sloupec, používá se pokud se chceme pro hledání controlek použít jiné sloupce
        /// </summary>
        public static DependencyProperty SortMemberColumnNameProperty = DependencyProperty.Register("SortMemberColumnName", typeof(string), typeof(CYVETOTextBox));

        /// <summary>
        /// Declares which event signals a value change, which property holds the value, which
        /// property feeds the sort column, and whether each change is written at once.
        /// </summary>
        internal class SSWRWGridTextBoxAttribute : Attribute
        {

            internal string EventName { get; set; }
            internal string PropertyName { get; set; }
            internal string SortColumnPropertyName { get; set; }
            internal bool ReactToPropertyValueChange { get; set; }
            internal SSWRWGridTextBoxAttribute(string eventName, string propertyName, string sortColumnPropertyName, bool reactToPropertyValueChange = false)
            {
                this.EventName = eventName;
                this.PropertyName = propertyName;
                this.ReactToPropertyValueChange = reactToPropertyValueChange;
                this.SortColumnPropertyName = sortColumnPropertyName;
            }
        }
        #endregion

        #region AutoFillControl

        /// <summary>
        /// Slouží k nastavení si Náhodné hodnoty
        /// </summary>
        public virtual bool NastavSiNahodnouHodnotu()
        {
            bool result = false;
            if (!NenastavovatNahodnouHodnotu && !this.ReadOnly && this.Enabled)
            {
                var random = new Random();
                // Next's upper bound is exclusive, so the number has 6 to 8 digits, from 999999 to
                // 99999998, followed by " automat".
                this.Text = random.Next(999999, 99999999) + " automat";
                result = true;
            }
            return result;
        }
        #region NastavovaniNahodnychHodnot

        /// <summary>
        /// The field name is the inverse of the property it backs: true here means no random value
        /// is set.
        /// </summary>
        bool nastavovatNahodnouHodnotu = false;
        /// <summary>
        /// Nastavuje, zda controlka nemá nastavovat náhodou hodnotu.
        /// Používá se v projektech, které se testuají.
        /// O nastavení se stará metoda pro naplnění form.
        /// </summary>
        public bool NenastavovatNahodnouHodnotu
        {
            get { return nastavovatNahodnouHodnotu; }
            set { nastavovatNahodnouHodnotu = value; }
        }
        #endregion
        #endregion

        #region kalkulacka

        CYVETOCalculator calculator = null;

        /// <summary>
        /// Kalkulačka
        /// </summary>
        public CYVETOCalculator Calculator
        {
            get
            {
                return calculator;
            }
            set
            {
                calculator = value;
            }
        }

        /// <summary>
        /// Obsluha udalosti stisk tlačítka klávesnice.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            // Numpad * or Shift+8 (the * on many layouts) opens the calculator instead of typing
            // the character; the base class never sees that key.
            if (PouzitKalkulacku && (e.Key == Key.Multiply || (e.Key == Key.D8 && Keyboard.Modifiers == ModifierKeys.Shift)))
            {
                e.Handled = true;
                CYVETOCalculator.HandleOperationCalculate(this);
            }
            else
            {
                e.Handled = false;
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Událost provedená při uzavření kalkulačky.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Calculator_Closed(object sender, EventArgs e)
        {
            // The closed handler unhooks itself and clears the reference, so a later close from
            // the same calculator does nothing.
            if (calculator != null)
            {
                SetHodnota(calculator.CurrentValue);
                calculator.Closed -= Calculator_Closed;
                calculator = null;
            }
        }

        /// <summary>
        /// Metoda pro nastavení textu do kontrolky.
        /// </summary>
        /// <param name="hodnota"></param>
        public virtual void SetHodnota(decimal hodnota)
        {
            // The base field does not hold a number; only subclasses that enable PouzitKalkulacku
            // are expected to override this and GetHodnota.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Metoda pro získaní hodnoty z textu nastaveného v kontrolce.
        /// </summary>
        public virtual decimal GetHodnota()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Příznak pro povolení kalkulačky
        /// </summary>
        public virtual bool PouzitKalkulacku
        {
            get
            {
                return false;
            }
        }

        #endregion


        /// <summary>
        /// Uvolní obsazeny prostor
        /// </summary>
        public override void CYVETODispose()
        {
            if (txtZaklad != null)
            {
                CYVETO.CYVETOFramework.KontrolaPameti.DisposeNotNull(txtZaklad);
                txtZaklad = null;
            }
            // Every handler is removed so subscribers held by the delegates are released along
            // with the control.
            if (CYVETOLostFocus != null)
            {
                Delegate[] eventhandlers = CYVETOLostFocus.GetInvocationList();
                foreach (EventHandler eventhandler in eventhandlers) { this.CYVETOLostFocus -= eventhandler; }
            }
            if (CYVETOGotFocus != null)
            {
                Delegate[] eventhandlers = CYVETOGotFocus.GetInvocationList();
                foreach (EventHandler eventhandler in eventhandlers) { this.CYVETOGotFocus -= eventhandler; }
            }

            if (cyvetoValueForHighlightDelegate != null)
            {
                Delegate[] eventhandlers = cyvetoValueForHighlightDelegate.GetInvocationList();
                foreach (Action<IHighlightControl> eventhandler in eventhandlers) { this.cyvetoValueForHighlightDelegate -= eventhandler; }
            }

            base.CYVETODispose();
        }

        #region ISecurityWinControl Members

        private bool cyvetoHighlight = false;

        /// <summary>
        /// Metoda, která kontrolce nastavuje jestli má, nebo nemá být zvýrazněná, ideově neměnit požadované chování kontrolky
        /// </summary>
        public bool CYVETOHighlight
        {
            get
            {
                return this.cyvetoHighlight;
            }
            set
            {
                this.cyvetoHighlight = value;
                // The inner box does the drawing; the flag here only keeps the value for the
                // getter.
                this.txtZaklad.CYVETOZvyraznit = value;
            }
        }

        private bool cyvetoHighlightAutomatic = false;
        /// <summary>
        /// Automaticke zvyraznovani
        /// </summary>
        public bool CYVETOHighlightAutomatic
        {
            get
            {
                return this.cyvetoHighlightAutomatic;
            }

            set
            {
                // The handler is added or removed only when the value actually changes, so this
                // property holds at most one valueChange handler of its own.
                if (value && !this.cyvetoHighlightAutomatic)
                    this.CYVETOTextChanged += new CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler(valueChange);
                else if (!value && this.cyvetoHighlightAutomatic)
                    this.CYVETOTextChanged -= new CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler(valueChange);
                this.cyvetoHighlightAutomatic = value;
            }
        }

        private Action<IHighlightControl> cyvetoValueForHighlightDelegate;
        /// <summary>
        /// Event postaru o stringovou hodnotu pro zvyrazneni, pokud nebude mit controlka nastavene textboxy
        /// </summary>
        public event Action<IHighlightControl> CYVETOValueForHighlightChanged
        {
            add
            {
                cyvetoValueForHighlightDelegate += value;
                // Each highlight subscriber also adds one text-changed subscription, so with two
                // subscribers valueChange runs twice per edit and each subscriber is called twice.
                this.CYVETOTextChanged += new CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler(this.valueChange);
            }

            remove
            {
                cyvetoValueForHighlightDelegate -= value;
                this.CYVETOTextChanged -= new CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler(this.valueChange);
            }
        }

        private void valueChange(object sender, CYVETO.CYVETOFramework.CYVETOTextChangedEventArgs e)
        {
            if (cyvetoValueForHighlightDelegate != null)
                cyvetoValueForHighlightDelegate(this);

            if (cyvetoHighlightAutomatic)
                this.CYVETOHighlight = true;
        }

        #endregion

        /// <summary>
        /// Explicit so the calculator can place itself using screen coordinates through the
        /// interface.
        /// </summary>
        Point ICalculateControl.PointToScreen(Point p)
        {
            return this.PointToScreen(p);
        }
    }
}
