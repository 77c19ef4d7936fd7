/*
 * Renders a date filter input with three modes (a fixed date, a day count relative to today, or a
 * named period) and turns the chosen value into a SQL condition or a Czech description of it. Init
 * must run first: it builds the horizontal stack, adds the mode combo only for SQL filters when
 * the session parameter allows it, and then shows the date input through nastavPrvek. nastavPrvek
 * creates each mode's input on first use, adds it to the stack, collapses the others and raises
 * ValueChanged when the visible input changed. The private datum, pocetDni and vyberObdobi
 * properties read and write through those inputs, giving null or defaults while an input does not
 * exist yet. PoZmeneOperatoru remembers the current operator, and
 * VratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne combines it with the active mode to build the
 * expression.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;
using CYVETO.CYVETOFramework;

namespace CYVETO.XAMLControls.Filtr
{
  /// <summary>
  /// Without the mode combo the control stays in Datum mode, because TypVyberu falls back to its
  /// default and its setter does nothing.
  /// </summary>
  public class CYVETOTextBoxDateWhereControl : CYVETOUserControl
  {
    #region enums
    /// <summary>
    /// Modes the filter can work in; the mode combo lists them in declaration order, and fillCombo
    /// preselects the first, Datum.
    /// </summary>
    public enum TypVyberuDatumuEnum
    {
      Datum,
      ZaDny,
      AktulniObdobi
    }

    /// <summary>
    /// Named periods relative to the current server date; fillCombo preselects Dnes because it is
    /// the first member.
    /// </summary>
    public enum VyberObdobiEnum
    {
      Dnes,
      Zitra,
      Vcera,
      AktualniTyden,
      AktualniMesic,
      AktualniRok
    }
    #endregion

    #region konstanty
    /// <summary>
    /// Returned by the property getters when their combo is missing or has nothing selected.
    /// </summary>
    private const TypVyberuDatumuEnum typVyberu_default = TypVyberuDatumuEnum.Datum;
    private const VyberObdobiEnum vyberObdobi_default = VyberObdobiEnum.Dnes;
    #endregion

    #region proměnné
    private CYVETOComboBox comboTypVyberu;
    private CYVETOTextBoxDate textBoxDate;
    private CYVETOTextBoxInt textBoxPocetDni;
    private CYVETOComboBox comboVyberObdobi;
    #endregion

    #region properties
    /// <summary>
    /// Reads the per-session parameter with an empty default; bool.TryParse accepts only true or
    /// false in any letter case, so a missing, empty or other value leaves the result false.
    /// </summary>
    public static bool CanIUseAdvancedDateTimeFilter()
    {
      bool adv = false;
      bool.TryParse(cParametry.DejHodnotu("CanIUseAdvancedDateTimeFilter", Session.Current.ID, ""), out adv);
      return adv;
    }

    /// <summary>
    /// The combo item's Value holds the enum member boxed by fillCombo, so it is unboxed back here.
    /// Setting selects the matching item and is ignored when no mode combo was created.
    /// </summary>
    public TypVyberuDatumuEnum TypVyberu
    {
      get
      {
        return comboTypVyberu == null || comboTypVyberu.SelectedValue == null ? typVyberu_default : (TypVyberuDatumuEnum)((CYVETOComboBoxItem)comboTypVyberu.SelectedValue).Value;
      }
      set
      {
        if (comboTypVyberu != null)
          comboTypVyberu.SelectValue(value);
      }
    }
    /// <summary>
    /// Private accessors for the current input values; each returns null while its input has not
    /// been created, and its setter then does nothing.
    /// </summary>
    private DBDateTime datum
    {
      get
      {
        return textBoxDate == null ? null : textBoxDate.Datum;
      }
      set
      {
        if (textBoxDate != null)
          textBoxDate.Datum = value;
      }
    }
    private DBInt pocetDni
    {
      get
      {
        return textBoxPocetDni == null ? null : textBoxPocetDni.Hodnota;
      }
      set
      {
        if (textBoxPocetDni != null)
          textBoxPocetDni.Hodnota = value;
      }
    }
    /// <summary>
    /// Falls back to Dnes when the period combo does not exist yet or has nothing selected.
    /// </summary>
    private VyberObdobiEnum vyberObdobi
    {
      get
      {
        return comboVyberObdobi == null || comboVyberObdobi.SelectedValue == null ? vyberObdobi_default : (VyberObdobiEnum)((CYVETOComboBoxItem)comboVyberObdobi.SelectedValue).Value;
      }
      set
      {
        if (comboVyberObdobi != null)
          comboVyberObdobi.SelectValue(value);
      }
    }

    /// <summary>
    /// Machine-readable form of the value: a SQL-formatted date, the day count as text, or the
    /// period member name such as AktualniMesic. It is null for an empty date or for a null or zero
    /// day count.
    /// </summary>
    public string Text
    {
      get
      {
        string result = null;
        switch (TypVyberu)
        {
          case TypVyberuDatumuEnum.Datum:
            if (!this.datum.IsNull)
              result = CYVETOTextBoxDateWhere.GetDateInSQLStringFormat(this.datum.ToDateTime());
            break;
          case TypVyberuDatumuEnum.ZaDny:
            if (!this.pocetDni.IsNull && this.pocetDni != 0)
              result = this.pocetDni.ToString();
            break;
          case TypVyberuDatumuEnum.AktulniObdobi:
            result = vyberObdobi.ToString();
            break;
          default:
            break;
        }

        return result;
      }
    }

    /// <summary>
    /// Display text taken from the visible input's own text or the Czech period name; unlike Text,
    /// a zero day count still yields its text.
    /// </summary>
    public string TextCZ
    {
      get
      {
        string result = null;
        switch (TypVyberu)
        {
          case TypVyberuDatumuEnum.Datum:
            if (!this.datum.IsNull)
              result = this.textBoxDate.Text;
            break;
          case TypVyberuDatumuEnum.ZaDny:
            if (!this.pocetDni.IsNull)
              result = this.textBoxPocetDni.Text;
            break;
          case TypVyberuDatumuEnum.AktulniObdobi:
            result = GetVyberObdobiEnumCZName(vyberObdobi);
            break;
          default:
            break;
        }

        return result;
      }
    }

    /// <summary>
    /// Serializable snapshot of the control's value. The SelectedValue getter fills only the member
    /// that matches TypVyberu and leaves the others unset.
    /// </summary>
    [Serializable()]
    public class CYVETOTextBoxDateWhereControlSelectedValue
    {
      private TypVyberuDatumuEnum typVyberu;
      private DBDateTime datum;
      private DBInt pocetDni;
      private VyberObdobiEnum obdobi;

      public TypVyberuDatumuEnum TypVyberu
      {
        get { return typVyberu; }
        set { typVyberu = value; }
      }
      public DBDateTime Datum
      {
        get { return datum; }
        set { datum = value; }
      }
      public DBInt PocetDni
      {
        get { return pocetDni; }
        set { pocetDni = value; }
      }
      public VyberObdobiEnum Obdobi
      {
        get { return obdobi; }
        set { obdobi = value; }
      }
    }

    /// <summary>
    /// Returns null when HasValue is false. The setter writes the mode first and then every stored
    /// member; each write reaches only an input that already exists, so values for inputs not yet
    /// created are dropped. A null value resets to Datum mode, Dnes, and an empty date and day
    /// count.
    /// </summary>
    public CYVETOTextBoxDateWhereControlSelectedValue SelectedValue
    {
      get
      {
        CYVETOTextBoxDateWhereControlSelectedValue result = null;
        if (HasValue)
        {
          result = new CYVETOTextBoxDateWhereControlSelectedValue();
          result.TypVyberu = TypVyberu;
          switch (TypVyberu)
          {
            case TypVyberuDatumuEnum.Datum:
              result.Datum = this.datum;
              break;
            case TypVyberuDatumuEnum.ZaDny:
              result.PocetDni = this.pocetDni;
              break;
            case TypVyberuDatumuEnum.AktulniObdobi:
              result.Obdobi = this.vyberObdobi;
              break;
            default:
              break;
          }
        }

        return result;
      }
      set
      {
        if (value != null)
        {
          TypVyberu = value.TypVyberu;
          vyberObdobi = value.Obdobi;
          pocetDni = value.PocetDni;
          datum = value.Datum;
        }
        else
        {
          TypVyberu = TypVyberuDatumuEnum.Datum;
          vyberObdobi = VyberObdobiEnum.Dnes;
          pocetDni = (DBInt)null;
          datum = (DBDateTime)null;
        }
      }
    }

    /// <summary>
    /// True when the active mode's input holds something usable: a non-null date, a non-null
    /// nonzero day count, or any selected period.
    /// </summary>
    public bool HasValue
    {
      get
      {
        bool result = false;
        switch (TypVyberu)
        {
          case TypVyberuDatumuEnum.Datum:
            result = !this.datum.IsNull;
            break;
          case TypVyberuDatumuEnum.ZaDny:
            result = !this.pocetDni.IsNull && this.pocetDni.ToInt32() != 0;
            break;
          case TypVyberuDatumuEnum.AktulniObdobi:
            result = !(comboVyberObdobi.SelectedValue == null);
            break;
          default:
            break;
        }

        return result;
      }
    }
    #endregion

    #region events
    /// <summary>
    /// Raised when a mode's input is created or shown, on every text change in either text box, and
    /// when the period selection changes.
    /// </summary>
    public event EventHandler ValueChanged;
    private void raiseValueChanged()
    {
      if (ValueChanged != null)
        ValueChanged(this, new EventArgs());
    }
    #endregion

    #region ostatní
    /// <summary>
    /// Czech labels for the mode combo; a value outside the enum yields null.
    /// </summary>
    public string GetTypVyberuDatumuEnumCZName(TypVyberuDatumuEnum value)
    {
      string result = null;

      switch (value)
      {
        case TypVyberuDatumuEnum.Datum:
          result = "Datum";
          break;
        case TypVyberuDatumuEnum.ZaDny:
          result = "Dny";
          break;
        case TypVyberuDatumuEnum.AktulniObdobi:
          result = "Období";
          break;
        default:
          break;
      }

      return result;
    }
    /// <summary>
    /// Czech period labels, used for the period combo, TextCZ and the Czech descriptions; a value
    /// outside the enum yields null.
    /// </summary>
    public string GetVyberObdobiEnumCZName(VyberObdobiEnum value)
    {
      string result = null;

      switch (value)
      {
        case VyberObdobiEnum.Dnes:
          result = "Dnes";
          break;
        case VyberObdobiEnum.Zitra:
          result = "Zítra";
          break;
        case VyberObdobiEnum.Vcera:
          result = "Včera";
          break;
        case VyberObdobiEnum.AktualniTyden:
          result = "Aktuální týden";
          break;
        case VyberObdobiEnum.AktualniMesic:
          result = "Aktuální měsíc";
          break;
        case VyberObdobiEnum.AktualniRok:
          result = "Aktuální rok";
          break;
        default:
          break;
      }

      return result;
    }

    /// <summary>
    /// Shows the input for the given mode, creating it on first use with a width of 105 and wiring
    /// its change handler. The other inputs are only collapsed, so their values survive a mode
    /// switch. Focus always moves to the shown input. ValueChanged is raised only if the input was
    /// created or was not visible before, so reselecting the current mode stays silent.
    /// </summary>
    private void nastavPrvek(TypVyberuDatumuEnum typVyberu)
    {
      bool changed = false;
      switch (typVyberu)
      {
        case TypVyberuDatumuEnum.Datum:
          if (textBoxDate == null)
          {
            this.textBoxDate = new CYVETOTextBoxDate();
            textBoxDate.Width = 105;
            textBoxDate.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            textBoxDate.CYVETOTextChanged += textBoxInput_CYVETOTextChanged;
            this.mainStack.Children.Add(textBoxDate);
            changed = true;
          }
          if (textBoxPocetDni != null)
            textBoxPocetDni.Visibility = System.Windows.Visibility.Collapsed;
          if (comboVyberObdobi != null)
            comboVyberObdobi.Visibility = System.Windows.Visibility.Collapsed;
          if (textBoxDate.Visibility != System.Windows.Visibility.Visible)
          {
            textBoxDate.Visibility = System.Windows.Visibility.Visible;
            changed = true;
          }
          textBoxDate.Focus();
          break;
        case TypVyberuDatumuEnum.ZaDny:
          if (textBoxPocetDni == null)
          {
            this.textBoxPocetDni = new CYVETOTextBoxInt();
            textBoxPocetDni.Width = 105;
            textBoxPocetDni.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            textBoxPocetDni.CYVETOTextChanged += textBoxInput_CYVETOTextChanged;
            this.mainStack.Children.Add(textBoxPocetDni);
            changed = true;
          }
          if (textBoxDate != null)
            textBoxDate.Visibility = System.Windows.Visibility.Collapsed;
          if (comboVyberObdobi != null)
            comboVyberObdobi.Visibility = System.Windows.Visibility.Collapsed;
          if (textBoxPocetDni.Visibility != System.Windows.Visibility.Visible)
          {
            textBoxPocetDni.Visibility = System.Windows.Visibility.Visible;
            changed = true;
          }
          textBoxPocetDni.Focus();
          break;
        case TypVyberuDatumuEnum.AktulniObdobi:
          if (comboVyberObdobi == null)
          {
            this.comboVyberObdobi = new CYVETOComboBox();
            comboVyberObdobi.Width = 105;
            comboVyberObdobi.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            comboVyberObdobi.SelectedValueChanged += comboVyberObdobi_SelectedValueChanged;
            this.mainStack.Children.Add(comboVyberObdobi);
            fillCombo(comboVyberObdobi, typeof(VyberObdobiEnum));
            changed = true;
          }
          if (textBoxDate != null)
            textBoxDate.Visibility = System.Windows.Visibility.Collapsed;
          if (textBoxPocetDni != null)
            textBoxPocetDni.Visibility = System.Windows.Visibility.Collapsed;
          if (comboVyberObdobi.Visibility != System.Windows.Visibility.Visible)
          {
            comboVyberObdobi.Visibility = System.Windows.Visibility.Visible;
            changed = true;
          }
          comboVyberObdobi.Focus();
          break;
        default:
          break;
      }

      if (changed)
        raiseValueChanged();
    }

    /// <summary>
    /// Shared by the date and day-count boxes. Whenever the sender's text parses as a DateTime
    /// under the current culture, it is written to the date input. ValueChanged is raised on every
    /// change, whether the text parsed or not.
    /// </summary>
    private void textBoxInput_CYVETOTextChanged(object sender, CYVETOFramework.CYVETOTextChangedEventArgs e)
    {
      DateTime dt;
      if (sender is AbsTextBox)
      {
        string txt = ((AbsTextBox)sender).Text;
        if (DateTime.TryParse(txt, out dt))
        {
          datum = dt;
        }
      }
      raiseValueChanged();
    }

    /// <summary>
    /// Reapplies the remembered operator after a period change, which shows the mode combo again
    /// unless the operator is OdDo.
    /// </summary>
    private void comboVyberObdobi_SelectedValueChanged(object sender, EventArgs e)
    {
      raiseValueChanged();
      PoZmeneOperatoru(currentOperator); 
    }

    /// <summary>
    /// Adds one item per enum member in declaration order, labelled by the Czech helper that
    /// matches the enum type. Any enum other than TypVyberuDatumuEnum is labelled as a
    /// VyberObdobiEnum. Only the first item is marked selected.
    /// </summary>
    private void fillCombo(CYVETOComboBox combo, Type enumForFill)
    {
      bool first = false;
      foreach (Enum en in Enum.GetValues(enumForFill))
      {
        CYVETOComboBoxItem item = new CYVETOComboBoxItem(en, en is TypVyberuDatumuEnum ? GetTypVyberuDatumuEnumCZName((TypVyberuDatumuEnum)(object)en) : GetVyberObdobiEnumCZName((VyberObdobiEnum)(object)en));
        if (!first)
        {
          item.IsSelected = true;
          first = true;
        }
        combo.Items.Add(item);
      }
    }

    #endregion

    #region metody

    /// <summary>
    /// Created once by initPrvek and set as the control's content; the mode combo and every mode
    /// input are added to it.
    /// </summary>
    private CYVETOStackPanel mainStack = null;
    /// <summary>
    /// Last operator passed to PoZmeneOperatoru; the change handlers reapply it after a mode or
    /// period change.
    /// </summary>
    private CYVETOWhereOperators.OperatorsEnum currentOperator = CYVETOWhereOperators.OperatorsEnum.JeRovno;

    public CYVETOTextBoxDateWhereControl() { }

    /// <summary>
    /// Doubles single quotes for use inside a SQL string literal, so a'b becomes a''b; null stays
    /// null.
    /// </summary>
    private static string escapeLiteral(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Builds the layout before applying the operator, so that OdDo can hide the mode combo that
    /// initPrvek just created.
    /// </summary>
    public void Init(CYVETOFilterPanel.FilterTypeEnum filterType, CYVETOWhereOperators.OperatorsEnum op)
    {
      initPrvek(filterType);
      PoZmeneOperatoru(op);
    }

    /// <summary>
    /// The layout and mode combo are built only on the first call, guarded by mainStack, so later
    /// calls only switch back to Datum mode. The mode combo is added before any input, which keeps
    /// it leftmost in the horizontal stack.
    /// </summary>
    private void initPrvek(CYVETOFilterPanel.FilterTypeEnum filterType)
    {
      if (mainStack == null)
      {
        mainStack = new CYVETOStackPanel();
        this.mainStack.Orientation = Orientation.Horizontal;
        this.Content = this.mainStack;


        if (filterType == CYVETOFilterPanel.FilterTypeEnum.SQL && CanIUseAdvancedDateTimeFilter())
        {
          comboTypVyberu = new CYVETOComboBox();
          comboTypVyberu.Width = 80;
          comboTypVyberu.BorderThickness = new Thickness(0, 0, 5, 0);
          comboTypVyberu.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
          comboTypVyberu.SelectedValueChanged += comboTypVyberu_SelectedValueChanged;
          this.mainStack.Children.Add(comboTypVyberu);
          fillCombo(comboTypVyberu, typeof(TypVyberuDatumuEnum));
        }
      }
      nastavPrvek(TypVyberuDatumuEnum.Datum);

    }

    /// <summary>
    /// Reads false when no mode combo exists, and setting it then has no effect.
    /// </summary>
    public bool ComboTypVyberuVisible
    {
      set
      {
        if (comboTypVyberu != null)
          comboTypVyberu.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
      }
      get
      {
        if (comboTypVyberu == null)
          return false;
        return comboTypVyberu.Visibility == System.Windows.Visibility.Visible ? true : false;
      }
    }

    /// <summary>
    /// Switches the visible input to the newly selected mode, then reapplies the current operator.
    /// </summary>
    void comboTypVyberu_SelectedValueChanged(object sender, EventArgs e)
    {
      nastavPrvek(TypVyberu);
      // chovani operatoru pri zmene z Jako Nejake na zapojenou casovku
      PoZmeneOperatoru(currentOperator);
    }

    /// <summary>
    /// OdDo hides the mode choice and forces Datum mode; every other operator shows the mode combo
    /// again.
    /// </summary>
    public void PoZmeneOperatoru(CYVETOWhereOperators.OperatorsEnum op)
    {
      currentOperator = op;
      switch (op)
      {
        case CYVETOWhereOperators.OperatorsEnum.OdDo:
          ComboTypVyberuVisible = false;
          TypVyberu = TypVyberuDatumuEnum.Datum;
          break;
        default:
          ComboTypVyberuVisible = true;
          break;
      }
    }

    /// <summary>
    /// Builds the condition for column sloupec, or a Czech description of it when cesky is true.
    /// The Grid branch applies only when cesky is false, and it ignores the mode by using the raw
    /// date text. Every other case compares calendar days against getdate() with datediff.
    /// Unhandled operators and modes give null.
    /// </summary>
    public string VratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne(bool cesky, string sloupec, CYVETOWhereOperators.OperatorsEnum operatorEnum, string operatorText, string generallyCZTranslate, CYVETOFilterPanel.FilterTypeEnum filterType = CYVETOFilterPanel.FilterTypeEnum.SQL)
    {
      string result = null;
      if (!cesky && filterType == CYVETOFilterPanel.FilterTypeEnum.Grid)
      {
        switch (operatorEnum)
        {
          case CYVETOWhereOperators.OperatorsEnum.JeRovno:
            // For date text D this yields sloupec >= 'D 00:00:00' AND sloupec <= 'D 23:59:59'.
            // JeVetsi matches after that day's end and JeMensi before its start.
            result = sloupec + " >= '" + escapeLiteral(textBoxDate.Text) + " 00:00:00' AND " + sloupec + " <= '" + escapeLiteral(textBoxDate.Text) + " 23:59:59'";
            break;
          case CYVETOWhereOperators.OperatorsEnum.JeRuzne:
            result = sloupec + " < '" + escapeLiteral(textBoxDate.Text) + " 00:00:00' OR " + sloupec + " > '" + escapeLiteral(textBoxDate.Text) + " 23:59:59'";
            break;
          case CYVETOWhereOperators.OperatorsEnum.JeVetsi:
            result = sloupec + " > '" + escapeLiteral(textBoxDate.Text) + " 23:59:59'";
            break;
          case CYVETOWhereOperators.OperatorsEnum.JeMensi:
            result = sloupec + " < '" + escapeLiteral(textBoxDate.Text) + " 00:00:00'";
            break;
          default:
            break;
        }
      }
      else
      {
        // Days from today to the column's date, positive for future dates; a value two days ahead
        // gives 2.
        string toDays = "datediff(day, getdate(), " + sloupec + ")";
        switch (TypVyberu)
        {
          case TypVyberuDatumuEnum.Datum:
            // The SQL form compares the day count from the chosen date to the column with 0 using
            // operatorText, so = matches the same day and > matches later days. The Czech form
            // returns the caller's generallyCZTranslate.
            if (cesky)
              result = generallyCZTranslate;
            else
              result = "datediff(day, '" + CYVETOTextBoxDateWhere.GetDateInSQLStringFormat(this.datum.ToDateTime().Date) + "', " + sloupec + ") " + operatorText + " 0";
            break;
          case TypVyberuDatumuEnum.ZaDny:
            if (!this.pocetDni.IsNull)
            {
              int days = this.pocetDni.ToInt32();
              // A null or zero day count produces null, matching HasValue.
              if (days != 0)
              {
                switch (operatorEnum)
                {
                  case CYVETOWhereOperators.OperatorsEnum.JeRovno:
                  case CYVETOWhereOperators.OperatorsEnum.JeRuzne:
                    // The Czech wording follows number agreement: one day is "den", two to four
                    // are "dny", five or more are "dní", and the adjective gains "ch" above four.
                    // For example, -7 gives "předchozích 7 dní včetně".
                    if (cesky)
                      result = sloupec + (operatorEnum == CYVETOWhereOperators.OperatorsEnum.JeRovno ? " za " : " nespadá do období ") + (days < 0 ? "předchozí" : "následující") +
                                  (Math.Abs(days) > 4 ? "ch " : " ") + Math.Abs(days).ToString() + " " + (Math.Abs(days) < 2 ? "den" : (Math.Abs(days) < 5 ? "dny" : "dní")) + " včetně";
                    else
                    {
                      // JeRovno keeps the inclusive range between today and today plus days,
                      // joined with and. JeRuzne negates it with strict bounds joined with or.
                      string signNot = operatorEnum == CYVETOWhereOperators.OperatorsEnum.JeRovno ? ">=" : "<", signNot2 = operatorEnum == CYVETOWhereOperators.OperatorsEnum.JeRovno ? "<=" : ">",
                             band = operatorEnum == CYVETOWhereOperators.OperatorsEnum.JeRovno ? "and" : "or";
                      // days is nonzero here, so this tests for a positive count and puts 0 at the
                      // correct end of the range. Days 7 gives (toDays >= 0 and toDays <= 7), days
                      // -3 gives (toDays >= -3 and toDays <= 0), and JeRuzne with 7 gives (toDays
                      // < 0 or toDays > 7).
                      if (Math.Abs(days) == days)
                        result = "(" + toDays + " " + signNot + " 0 " + band + " " + toDays + " " + signNot2 + " " + days + ")";
                      else
                        result = "(" + toDays + " " + signNot + " " + days + " " + band + " " + toDays + " " + signNot2 + " 0)";
                    }
                    break;
                  case CYVETOWhereOperators.OperatorsEnum.JeVetsi:
                  case CYVETOWhereOperators.OperatorsEnum.JeMensi:
                    if (cesky)
                      result = sloupec + " " + operatorText + " " + (days < 0 ? "předchozí" : "následující") +
                                  (Math.Abs(days) > 4 ? "ch " : " ") + Math.Abs(days).ToString() + " " + (Math.Abs(days) < 2 ? "den" : (Math.Abs(days) < 5 ? "dny" : "dní"));
                    else
                    {
                      // The caller's operatorText is replaced here. JeMensi gives toDays <= 7 for
                      // 7 and toDays < -3 for -3; JeVetsi gives toDays > 7 for 7 and toDays >= -3
                      // for -3.
                      if (operatorEnum == CYVETOWhereOperators.OperatorsEnum.JeMensi)
                        operatorText = days < 0 ? "<" : "<=";
                      else operatorText = days < 0 ? ">=" : ">";

                      result = toDays + " " + operatorText + " " + days;
                    }
                    break;
                  default:
                    break;
                }
              }
            }
            break;
          case TypVyberuDatumuEnum.AktulniObdobi:
            // The Czech form is the column name, the operator text and the Czech period name.
            if (cesky)
              result = sloupec + " " + operatorText + " " + GetVyberObdobiEnumCZName(vyberObdobi);
            else
            {
              // Dnes, Vcera and Zitra compare the day offset with 0, -1 and 1 using operatorText.
              // The week, month and year cases replace this prefix entirely.
              result = toDays + " " + operatorText;
              switch (vyberObdobi)
              {
                case VyberObdobiEnum.Dnes:
                  result = result + " 0";
                  break;
                case VyberObdobiEnum.Vcera:
                  result = result + " -1";
                  break;
                case VyberObdobiEnum.Zitra:
                  result = result + " 1";
                  break;
                case VyberObdobiEnum.AktualniTyden:
                  // Whole weeks are counted from the current week to the column, with both dates
                  // shifted so the week boundary follows the server's first day of the week.
                  result = "datediff(week, dateadd(day, -@@datefirst, getdate()), dateadd(day, -@@datefirst, " + sloupec + ")) " + operatorText + " 0";
                  break;
                case VyberObdobiEnum.AktualniMesic:
                  switch (operatorEnum)
                  {
                    // JeRovno requires both the year and the month to match today's. JeRuzne joins
                    // the same two comparisons with or, using whatever operatorText holds.
                    case CYVETOWhereOperators.OperatorsEnum.JeRovno:
                    case CYVETOWhereOperators.OperatorsEnum.JeRuzne:
                      string band = operatorEnum == CYVETOWhereOperators.OperatorsEnum.JeRovno ? "and" : "or";
                      result = "(year(" + sloupec + ") " + operatorText + " year(getdate()) " + band + "  month(" + sloupec + ") " + operatorText + " month(getdate()))";
                      break;
                    case CYVETOWhereOperators.OperatorsEnum.JeMensi:
                      // The month-count idiom gives the 1st of the current month at midnight.
                      result = sloupec + " < dateadd(month, datediff(month, 0, getdate()), 0)";
                      break;
                    case CYVETOWhereOperators.OperatorsEnum.JeVetsi:
                      // This is the month-count idiom that yields the 1st of the next month at
                      // midnight. Values at or after that instant match.
                      result = sloupec + " >= dateadd(month, datediff(month, 0, getdate()) + 1, 0)";
                      break;
                    default:
                      // Any other operator yields this literal text instead of a condition.
                      result = "unspecified filter";
                      break;
                  }
                  break;
                case VyberObdobiEnum.AktualniRok:
                  // Compares the column's calendar year with the current year using operatorText.
                  result = "year(" + sloupec + ") " + operatorText + " year(getdate())";
                  break;
                default:
                  break;
              }
            }
            break;
          default:
            break;
        }
      }

      return result;
    }
    #endregion
  }
}
