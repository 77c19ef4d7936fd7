/*
 * Builds a time entry control from three text boxes, for hours, minutes and seconds, plus up and
 * down buttons, and keeps them in step with a TimeSpan dependency property. Typing, arrow keys and
 * button clicks all end by setting SelectedHour, SelectedMinute, SelectedSecond or SelectedTime.
 * Each component callback rebuilds SelectedTime through setNewTime. The SelectedTime callback
 * splits the value back into its components under the isUpdatingTime guard and then raises the
 * bubbling SelectedTimeChanged event. Two-way bindings show the component values in the boxes, and
 * a separate IsNull state swaps in blank bindings on Delete and restores the formatted ones on the
 * next other key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.XAMLControls.Utils;
using System.ComponentModel;

namespace CYVETO.XAMLControls.Basic
{
    public class AbsTimeBox : CYVETOUserControl, IIsValid
    {
        /// <summary>
        /// Defaults to zero. Every change, whether it comes from code, a binding or the component
        /// callbacks through setNewTime, goes through selectedTimePropertyChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedTimeProperty = DependencyProperty.Register(
         "SelectedTime",
         typeof(TimeSpan),
         typeof(AbsTimeBox),
         new UIPropertyMetadata(new TimeSpan(0, 0, 0), new PropertyChangedCallback(selectedTimePropertyChanged)));

        public static readonly DependencyProperty SelectedHourProperty = DependencyProperty.Register(
          "SelectedHour",
          typeof(int),
          typeof(AbsTimeBox),
          new UIPropertyMetadata(0, new PropertyChangedCallback((sender, e) =>
          {
              AbsTimeBox timePicker = (AbsTimeBox)sender;
              // The new value is passed to MathUtil.ValidateNumber together with hourMinValue and
              // hourMaxValue. Only when the returned value differs is the property set again; that
              // re-enters this callback with the returned value, and the later setNewTime call
              // finds nothing left to change.
              var hourValue = MathUtil.ValidateNumber(timePicker.SelectedHour, timePicker.hourMinValue, timePicker.hourMaxValue);

              if (hourValue != timePicker.SelectedHour)
                  timePicker.SelectedHour = hourValue;

              // Rebuilds SelectedTime from all three components, unless
              // selectedTimePropertyChanged is currently writing them.
              setNewTime(timePicker);
          })));

        public static readonly DependencyProperty SelectedMinuteProperty = DependencyProperty.Register(
         "SelectedMinute",
         typeof(int),
         typeof(AbsTimeBox),
         new UIPropertyMetadata(0, new PropertyChangedCallback((sender, e) =>
         {
             AbsTimeBox timePicker = (AbsTimeBox)sender;
             // Same check as for hours, but using minuteMinValue and minuteMaxValue.
             var minuteValue = MathUtil.ValidateNumber(timePicker.SelectedMinute, timePicker.minuteMinValue, timePicker.minuteMaxValue);

             if (minuteValue != timePicker.SelectedMinute)
                 timePicker.SelectedMinute = minuteValue;

             setNewTime(timePicker);
         })));

        public static readonly DependencyProperty SelectedSecondProperty = DependencyProperty.Register(
       "SelectedSecond",
       typeof(int),
       typeof(AbsTimeBox),
       new UIPropertyMetadata(0, new PropertyChangedCallback((sender, e) =>
       {
           AbsTimeBox timePicker = (AbsTimeBox)sender;
           // Same check as for hours, but using secondMinValue and secondMaxValue.
           var secondValue = MathUtil.ValidateNumber(timePicker.SelectedSecond, timePicker.secondMinValue, timePicker.secondMaxValue);

           if (secondValue != timePicker.SelectedSecond)
               timePicker.SelectedSecond = secondValue;

           setNewTime(timePicker);
       })));

        /// <summary>
        /// Uses the Bubble strategy, so an ancestor element can handle time changes from any
        /// AbsTimeBox inside it. It is raised only by onTimeSelectedChanged.
        /// </summary>
        public static readonly RoutedEvent SelectedTimeChangedEvent = EventManager.RegisterRoutedEvent("SelectedTimeChanged", RoutingStrategy.Bubble, typeof(TimeSelectedChangedEventHandler), typeof(AbsTimeBox));

        /// <summary>
        /// Inclusive bounds that are passed to MathUtil.ValidateNumber, both by the component
        /// property callbacks and by the validateAndSet methods.
        /// </summary>
        private int hourMaxValue = 23;
        private int minuteMaxValue = 59;
        private int secondMaxValue = 59;
        private int hourMinValue = 0;
        private int minuteMinValue = 0;
        private int secondMinValue = 0;

        private AbsTextBox tbHours;
        private AbsTextBox tbMinutes;
        private AbsTextBox tbSeconds;

        private CYVETOButton btnUp;
        private CYVETOButton btnDown;

        protected CYVETOGrid gridZaklad = null;

        /// <summary>
        /// The box that last got focus or mouse capture. It decides which component the buttons and
        /// arrow keys step. A null value is treated as hours.
        /// </summary>
        private TextBox selectedTextBox;

        /// <summary>
        /// The caret position seen at the previous key release, which tryFocusNeighbourControl
        /// compares against. Because it is static, every AbsTimeBox instance shares it.
        /// </summary>
        private static int previousCarret = 0;
        private bool povinne;
        private bool _isNull;

        /// <summary>
        /// True while selectedTimePropertyChanged writes the three components. It stops their
        /// callbacks from rebuilding SelectedTime from a set of values that is only half updated.
        /// </summary>
        private bool isUpdatingTime = false;
        /// <summary>
        /// Checked by keyUp and incrementDecrementTime. Inside this class it is set only through
        /// ReadOnly.
        /// </summary>
        private bool readOnly = false;

        public AbsTimeBox()
        {
            // initControl must run first, because the bindings and event handlers attach to the
            // boxes and buttons it creates.
            initControl();
            setControlsBinding();
            setEventsToControls();
        }

        private void initControl()
        {
            Height = 21;
            gridZaklad = new CYVETOGrid();
            Content = gridZaklad;

            RowDefinition r1 = new RowDefinition();
            r1.Height = new GridLength(10);
            gridZaklad.RowDefinitions.Add(r1);

            RowDefinition r2 = new RowDefinition();
            r2.Height = new GridLength(10);
            gridZaklad.RowDefinitions.Add(r2);

            // Column widths come out as 20, 5, 20, 5, 20 and 20. Even indexes get 20 for the
            // boxes, odd indexes get 5 for the colons, and the last column is set back to 20 for
            // the buttons.
            for (int i = 0; i < 6; i++)
            {
                ColumnDefinition c1 = new ColumnDefinition();
                c1.Width = new GridLength(i % 2 == 0 ? 20 : 5);
                if (i == 5)
                    c1.Width = new GridLength(20);
                gridZaklad.ColumnDefinitions.Add(c1);
            }

            tbHours = new AbsTextBox();
            tbHours.TextAlignment = TextAlignment.Right;
            Grid.SetColumn(tbHours, 0);
            Grid.SetRow(tbHours, 0);
            // Each box and each colon spans both 10-pixel rows. Only the buttons split them: up in
            // row 0 and down in row 1.
            Grid.SetRowSpan(tbHours, 2);

            TextBlock c2 = new TextBlock();
            Grid.SetRow(c2, 0);
            Grid.SetColumn(c2, 1);
            Grid.SetRowSpan(c2, 2);
            c2.Text = ":";

            tbMinutes = new AbsTextBox();
            Grid.SetRow(tbMinutes, 0);
            Grid.SetColumn(tbMinutes, 2);
            Grid.SetRowSpan(tbMinutes, 2);

            TextBlock c4 = new TextBlock();
            Grid.SetRow(c4, 0);
            Grid.SetColumn(c4, 3);
            Grid.SetRowSpan(c4, 2);
            c4.Text = ":";

            tbSeconds = new AbsTextBox();
            Grid.SetRow(tbSeconds, 0);
            Grid.SetColumn(tbSeconds, 4);
            Grid.SetRowSpan(tbSeconds, 2);

            btnUp = new CYVETOButton();
            ThemeUtils.SetStyle(btnUp, "CYVETOButtonTimePickerTemplate");
            btnUp.Content = "p";
            Grid.SetColumn(btnUp, 5);
            Grid.SetRow(btnUp, 0);

            btnDown = new CYVETOButton();
            ThemeUtils.SetStyle(btnDown, "CYVETOButtonTimePickerTemplate");
            btnDown.Content = "q";
            Grid.SetColumn(btnDown, 5);
            Grid.SetRow(btnDown, 1);

            gridZaklad.Children.Add(tbHours);
            gridZaklad.Children.Add(c2);
            gridZaklad.Children.Add(tbMinutes);
            gridZaklad.Children.Add(c4);
            gridZaklad.Children.Add(tbSeconds);
            gridZaklad.Children.Add(btnUp);
            gridZaklad.Children.Add(btnDown);
        }

        private void setEventsToControls()
        {
            // Every box gets the same set of handlers: PreviewTextInput for typed characters, a
            // box-specific KeyUp for navigation and arrow stepping, focus and mouse capture to
            // record the active box, and the shared keyUp for the null state. The box-specific
            // KeyUp is added first.
            tbHours.PreviewTextInput += hoursTextChanged;
            tbHours.KeyUp += hoursKeyUp;
            tbHours.GotFocus += textGotFocus;
            tbHours.GotMouseCapture += textGotFocus;
            tbHours.KeyUp += keyUp;

            tbMinutes.PreviewTextInput += minutesTextChanged;
            tbMinutes.KeyUp += minutesKeyUp;
            tbMinutes.GotFocus += textGotFocus;
            tbMinutes.GotMouseCapture += textGotFocus;
            tbMinutes.KeyUp += keyUp;

            tbSeconds.PreviewTextInput += secondsTextChanged;
            tbSeconds.KeyUp += secondsKeyUp;
            tbSeconds.GotFocus += textGotFocus;
            tbSeconds.GotMouseCapture += textGotFocus;
            tbSeconds.KeyUp += keyUp;

            btnUp.Click += increaseTime;
            btnDown.Click += decrementTime;
        }

        private void setControlsBinding()
        {
            // Hours have no StringFormat, so 5 shows as "5", while minutes and seconds use "00"
            // and show 5 as "05". The source is this control, so each change to a Selected*
            // property refreshes its box.
            Binding hourBinding = new Binding();
            hourBinding.Mode = BindingMode.TwoWay;
            hourBinding.Source = this;
            hourBinding.Path = new PropertyPath("SelectedHour");
            tbHours.SetBinding(TextBox.TextProperty, hourBinding);

            Binding minuteBinding = new Binding();
            minuteBinding.Mode = BindingMode.TwoWay;
            minuteBinding.StringFormat = "00";
            minuteBinding.Source = this;
            minuteBinding.Path = new PropertyPath("SelectedMinute");
            tbMinutes.SetBinding(TextBox.TextProperty, minuteBinding);

            Binding secondBinding = new Binding();
            secondBinding.Mode = BindingMode.TwoWay;
            secondBinding.StringFormat = "00";
            secondBinding.Source = this;
            secondBinding.Path = new PropertyPath("SelectedSecond");
            tbSeconds.SetBinding(TextBox.TextProperty, secondBinding);
        }

        /// <summary>
        /// Delete switches the control into the null state. Any other released key calls
        /// SetTimePickerValue, which does nothing unless the control is already null. In read-only
        /// mode, both cases are skipped.
        /// </summary>
        private void keyUp(object sender, KeyEventArgs e)
        {
            if (readOnly)
                return;

            if (e.Key == Key.Delete)
            {
                SetTimePickerNull();
            }
            else
            {
                SetTimePickerValue();
            }
        }

        /// <summary>
        /// A plain flag. Setting it directly leaves the bindings as they are; only
        /// SetTimePickerNull and SetTimePickerValue change both the flag and the bindings.
        /// </summary>
        [DefaultValue(false)]
        public bool IsNull
        {
            get { return _isNull; }
            set { _isNull = value; }
        }

        public TimeSpan SelectedTime
        {
            get
            {
                return (TimeSpan)base.GetValue(SelectedTimeProperty);
            }

            set
            {
                base.SetValue(SelectedTimeProperty, value);
            }
        }

        /// <summary>
        /// Copies only the Hours, Minutes and Seconds parts into the components, so 1.02:03:04.5
        /// gives 2, 3 and 4, while SelectedTime keeps the day and the fraction. When the change
        /// started from a component, the components already match, so only the event is raised.
        /// </summary>
        private static void selectedTimePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            AbsTimeBox timePicker = (AbsTimeBox)sender;
            TimeSpan timeSpanNew = (TimeSpan)e.NewValue;
            TimeSpan timeSpanOld = (TimeSpan)e.OldValue;

            if (!timePicker.isUpdatingTime)
            {
                timePicker.beginUpdateSelectedTime();

                if (timePicker.SelectedHour != timeSpanNew.Hours)
                    timePicker.SelectedHour = timeSpanNew.Hours;

                if (timePicker.SelectedMinute != timeSpanNew.Minutes)
                    timePicker.SelectedMinute = timeSpanNew.Minutes;

                if (timePicker.SelectedSecond != timeSpanNew.Seconds)
                    timePicker.SelectedSecond = timeSpanNew.Seconds;

                timePicker.endUpdateSelectedTime();

                // The event carries SelectedTime read after the components were written, together
                // with the old value from the change arguments.
                timePicker.onTimeSelectedChanged(timePicker.SelectedTime, timeSpanOld);
            }
        }

        public int SelectedHour
        {
            get
            {
                return (int)base.GetValue(SelectedHourProperty);
            }

            set
            {
                base.SetValue(SelectedHourProperty, value);
            }
        }

        public int SelectedMinute
        {
            get
            {
                return (int)base.GetValue(SelectedMinuteProperty);
            }

            set
            {
                base.SetValue(SelectedMinuteProperty, value);
            }
        }

        public int SelectedSecond
        {
            get
            {
                return (int)base.GetValue(SelectedSecondProperty);
            }

            set
            {
                base.SetValue(SelectedSecondProperty, value);
            }
        }

        /// <summary>
        /// Lets callers use += and -= on the routed event; those calls go through AddHandler and
        /// RemoveHandler.
        /// </summary>
        public event TimeSelectedChangedEventHandler SelectedTimeChanged
        {
            add
            {
                AddHandler(SelectedTimeChangedEvent, value);
            }

            remove
            {
                RemoveHandler(SelectedTimeChangedEvent, value);
            }
        }


        /// <summary>
        /// Shared by GotFocus and GotMouseCapture. It records the active box for the buttons and
        /// arrow keys, and it selects the whole text so that the next digit typed can replace it.
        /// </summary>
        private void textGotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            selectedTextBox = textBox;
            textBox.SelectAll();
        }

        /// <summary>
        /// Runs before the box inserts the typed character. Any selection is removed first,
        /// adjustHoursText builds the candidate text, and validateAndSetHour stores the result.
        /// Marking the event handled stops the box from inserting the character itself, so the
        /// change reaches the box through the SelectedHour binding instead.
        /// </summary>
        private void hoursTextChanged(object sender, TextCompositionEventArgs e)
        {
            trimSelectedText(tbHours);
            string newValue = adjustHoursText(tbHours, e.Text);
            int validHour = validateAndSetHour(newValue);
            adjustCarretIndexOrMoveToNeighbour(tbHours, tbMinutes);
            e.Handled = true;
        }

        /// <summary>
        /// Minutes use adjustText, which overwrites one of two digits, and do not trim the
        /// selection first. Once the caret reaches the second digit, focus moves to seconds.
        /// </summary>
        private void minutesTextChanged(object sender, TextCompositionEventArgs e)
        {
            string newValue = adjustText(tbMinutes, e.Text);
            int validMinute = validateAndSetMinute(newValue);

            adjustCarretIndexOrMoveToNeighbour(tbMinutes, tbSeconds);
            e.Handled = true;
        }

        /// <summary>
        /// Seconds have no right neighbour, so the caret can only advance within this box.
        /// </summary>
        private void secondsTextChanged(object sender, TextCompositionEventArgs e)
        {
            string newValue = adjustText(tbSeconds, e.Text);
            int validSecond = validateAndSetSeconds(newValue);

            adjustCarretIndexOrMoveToNeighbour(tbSeconds, null);
            e.Handled = true;
        }

        /// <summary>
        /// Returns true when the key was Up or Down and a one-unit step has been applied. The key
        /// handlers then skip re-reading the box text.
        /// </summary>
        private bool incrementDecrementTime(System.Windows.Input.Key selectedKey)
        {
            if (selectedKey == Key.Up)
                incrementDecrementTime(1);
            else if (selectedKey == Key.Down)
                incrementDecrementTime(-1);
            else
                return false;

            return true;
        }

        /// <summary>
        /// Right at the end of the text leads to minutes; there is no left neighbour. Any key other
        /// than Up or Down re-reads the box text into SelectedHour.
        /// </summary>
        private void hoursKeyUp(object sender, KeyEventArgs e)
        {
            tryFocusNeighbourControl(tbHours, null, tbMinutes, e.Key);

            if (!incrementDecrementTime(e.Key))
                validateAndSetHour(tbHours.Text);
        }

        private void minutesKeyUp(object sender, KeyEventArgs e)
        {
            tryFocusNeighbourControl(tbMinutes, tbHours, tbSeconds, e.Key);

            if (!incrementDecrementTime(e.Key))
                validateAndSetMinute(tbMinutes.Text);
        }

        private void secondsKeyUp(object sender, KeyEventArgs e)
        {
            tryFocusNeighbourControl(tbSeconds, tbMinutes, null, e.Key);

            if (!incrementDecrementTime(e.Key))
                validateAndSetSeconds(tbSeconds.Text);
        }

        private void decrementTime(object sender, EventArgs e)
        {
            incrementDecrementTime(-1);
        }

        private void increaseTime(object sender, EventArgs e)
        {
            incrementDecrementTime(1);
        }

        /// <summary>
        /// Adds one unit of the active component to SelectedTime, so any carry spills into the next
        /// larger unit. For example, 10:59:30 with minutes active and +1 gives 11:00:30. Setting
        /// SelectedTime then splits the result back into the boxes.
        /// </summary>
        private void incrementDecrementTime(int step)
        {
            if (readOnly)
                return;

            // If no box has been focused yet, the buttons step hours.
            if (selectedTextBox == null)
            {
                selectedTextBox = tbHours;
            }

            TimeSpan newTime;
            if (selectedTextBox == tbHours)
            {
                newTime = SelectedTime.Add(new TimeSpan(step, 0, 0));
            }
            else if (selectedTextBox == tbMinutes)
            {
                newTime = SelectedTime.Add(new TimeSpan(0, step, 0));
            }
            else
            {
                newTime = SelectedTime.Add(new TimeSpan(0, 0, step));
            }

            SelectedTime = newTime;
        }

        /// <summary>
        /// The text, whether a typed candidate or the box content, goes through
        /// MathUtil.ValidateNumber with the hour bounds. The result is stored in SelectedHour and
        /// also returned.
        /// </summary>
        private int validateAndSetHour(string text)
        {
            var hourValue = MathUtil.ValidateNumber(text, hourMinValue, hourMaxValue);
            SelectedHour = hourValue;

            return hourValue;
        }

        private int validateAndSetMinute(string text)
        {
            var minuteValue = MathUtil.ValidateNumber(text, minuteMinValue, minuteMaxValue);
            SelectedMinute = minuteValue;

            return minuteValue;
        }

        private int validateAndSetSeconds(string text)
        {
            var seconds = MathUtil.ValidateNumber(text, secondMinValue, secondMaxValue);
            SelectedSecond = seconds;

            return seconds;
        }

        /// <summary>
        /// KeyUp sees the caret after it has already moved, so focus moves only on a second press
        /// at the edge. For example, in "05" with the caret at 1, the first Left lands on 0 with
        /// previousCarret at 1 and stays put; the next Left finds previousCarret at 0 and focuses
        /// the left box. A null neighbour blocks movement on that side.
        /// </summary>
        private static void tryFocusNeighbourControl(TextBox currentControl, TextBox leftControl, TextBox rightControl, Key keyPressed)
        {
            if (keyPressed == Key.Left
                && leftControl != null
                && currentControl.CaretIndex == 0)
            {
                if (previousCarret == 0)
                {
                    leftControl.Focus();
                }
            }
            else if (keyPressed == Key.Right
                && rightControl != null
                && currentControl.CaretIndex == currentControl.Text.Length)
            {

                if (previousCarret == currentControl.Text.Length)
                {
                    rightControl.Focus();
                }
            }

            // Recorded after every key released in the box, whatever the key was.
            previousCarret = currentControl.CaretIndex;
        }

        /// <summary>
        /// Keeps a field at two characters. With "05", caret 0 and a typed "3", the result is "35";
        /// any other caret position gives "03". Shorter text is prefixed when the caret is at 0 and
        /// appended otherwise, so "5" with caret 1 and "3" gives "53".
        /// </summary>
        private static string adjustText(TextBox textBox, string newText)
        {
            if (textBox.Text.Length == 2)
            {
                if (textBox.CaretIndex == 0)
                    return newText + textBox.Text[1];
                else
                    return textBox.Text[0] + newText;
            }
            else
            {
                return textBox.CaretIndex == 0 ? newText + textBox.Text : textBox.Text + newText;
            }
        }

        /// <summary>
        /// Unlike adjustText, when the caret is at the end of a two-character text the new
        /// character is appended: "12" plus "3" gives "123", and the range check in
        /// validateAndSetHour decides the value. Caret 0 or 1 overwrites that digit.
        /// </summary>
        private static string adjustHoursText(TextBox textBox, string newText)
        {
            if (textBox.CaretIndex == 0
                && textBox.Text.Length == 2)
            {

                return newText + textBox.Text[1];
            }
            else if (textBox.CaretIndex == 1
                && textBox.Text.Length == 2)
            {
                return textBox.Text[0] + newText;
            }

            return textBox.Text + newText;
        }

        /// <summary>
        /// A caret at 1 means the second digit was just entered, so the caret steps past it and
        /// focus moves to the neighbour. A caret at 0 only moves to 1. With no neighbour, a caret
        /// at 1 stays where it is.
        /// </summary>
        private static void adjustCarretIndexOrMoveToNeighbour(TextBox current, TextBox neighbour)
        {
            if (current.CaretIndex == 1
                    && neighbour != null)
            {
                current.CaretIndex += 1;
                neighbour.Focus();
            }
            else if (current.CaretIndex == 0)
                current.CaretIndex += 1;
        }

        /// <summary>
        /// Deletes the selected characters, for example the whole text selected on focus, so that
        /// the typed digit replaces them instead of being combined with them.
        /// </summary>
        private static void trimSelectedText(TextBox textBox)
        {
            if (textBox.SelectionLength > 0)
                textBox.Text = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength);
        }

        /// <summary>
        /// Writes the rebuilt TimeSpan only when it differs from SelectedTime, so a repeated call
        /// after a component corrects itself does nothing. It is skipped while
        /// selectedTimePropertyChanged writes the components.
        /// </summary>
        private static void setNewTime(AbsTimeBox timePicker)
        {
            if (!timePicker.isUpdatingTime)
            {
                var newTime = new TimeSpan(timePicker.SelectedHour, timePicker.SelectedMinute, timePicker.SelectedSecond);

                if (timePicker.SelectedTime != newTime)
                    timePicker.SelectedTime = newTime;
            }
        }

        /// <summary>
        /// Only selectedTimePropertyChanged calls this and endUpdateSelectedTime, around its
        /// component writes.
        /// </summary>
        private void beginUpdateSelectedTime()
        {
            isUpdatingTime = true;
        }

        private void endUpdateSelectedTime()
        {
            isUpdatingTime = false;
        }

        /// <summary>
        /// Raises SelectedTimeChanged from this control, carrying both times.
        /// </summary>
        private void onTimeSelectedChanged(TimeSpan newTime, TimeSpan oldTime)
        {
            TimeSelectedChangedRoutedEventArgs args = new TimeSelectedChangedRoutedEventArgs(SelectedTimeChangedEvent);
            args.NewTime = newTime;
            args.OldTime = oldTime;
            RaiseEvent(args);
        }

        /// <summary>
        /// Valid whenever the control is not in the null state, regardless of Povinne.
        /// </summary>
        public bool IsValid
        {
            get { return !this.IsNull; }
        }

        public bool Povinne
        {
            get
            {
                return povinne;
            }
            set
            {
                povinne = value;
            }
        }

        public virtual string ErrorMessageProNevyplneny
        {
            get { return AbsTextBox.ErrorMessageProNevyplnenyGlobal; }
        }

        public virtual string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get { return AbsTextBox.ErrorMessageToolTipProNevyplneneControlkyGlobal; }
        }

        public void NastavSe(Interfaces.StavyPovinne stav)
        {
        }

        /// <summary>
        /// Replaces the three bindings with ones that have an empty StringFormat, which drops the
        /// "00" padding, and then clears each box. setControlsBinding puts the padded bindings
        /// back.
        /// </summary>
        private void setEmptyTextBoxes()
        {
            Binding hourBinding = new Binding();
            hourBinding.Mode = BindingMode.TwoWay;
            hourBinding.StringFormat = "";
            hourBinding.Source = this;
            hourBinding.Path = new PropertyPath("SelectedHour");
            tbHours.SetBinding(TextBox.TextProperty, hourBinding);
            tbHours.Text = null;

            Binding minuteBinding = new Binding();
            minuteBinding.Mode = BindingMode.TwoWay;
            minuteBinding.StringFormat = "";
            minuteBinding.Source = this;
            minuteBinding.Path = new PropertyPath("SelectedMinute");
            tbMinutes.SetBinding(TextBox.TextProperty, minuteBinding);
            tbMinutes.Text = null;

            Binding secondBinding = new Binding();
            secondBinding.Mode = BindingMode.TwoWay;
            secondBinding.StringFormat = "";
            secondBinding.Source = this;
            secondBinding.Path = new PropertyPath("SelectedSecond");
            tbSeconds.SetBinding(TextBox.TextProperty, secondBinding);
            tbSeconds.Text = null;
        }

        /// <summary>
        /// The IsNull guard means repeated Delete presses do not rebind again.
        /// </summary>
        public void SetTimePickerNull()
        {
            if (!IsNull)
            {
                setEmptyTextBoxes();
                IsNull = true;
            }
        }

        /// <summary>
        /// Leaves the null state by restoring the normal bindings, which show the current Selected*
        /// values again.
        /// </summary>
        public void SetTimePickerValue()
        {
            if (IsNull)
            {
                setControlsBinding();
                IsNull = false;
            }
        }

        /// <summary>
        /// Besides storing the flag, it makes the three boxes read-only and sets Enabled on both
        /// buttons to the opposite value. This relies on the controls that the constructor creates
        /// through initControl.
        /// </summary>
        public virtual bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;

                this.tbHours.IsReadOnly = value;
                this.tbMinutes.IsReadOnly = value;
                this.tbSeconds.IsReadOnly = value;

                this.btnUp.Enabled = !value;
                this.btnDown.Enabled = !value;
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited HorizontalAlignment.
        /// </summary>
        HorizontalAlignment IIsValid.HorizontalAlignment
        {
            get
            {
                return this.HorizontalAlignment;
            }
            set
            {
                this.HorizontalAlignment = value;
            }
        }
    }

    /// <summary>
    /// Payload for SelectedTimeChanged. onTimeSelectedChanged fills NewTime and OldTime after
    /// constructing it.
    /// </summary>
    public class TimeSelectedChangedRoutedEventArgs : RoutedEventArgs
    {
        private TimeSpan _newTime;
        private TimeSpan _oldTime;

        public TimeSpan NewTime
        {
            get { return _newTime; }
            set { _newTime = value; }
        }

        public TimeSpan OldTime
        {
            get { return _oldTime; }
            set { _oldTime = value; }
        }

        public TimeSelectedChangedRoutedEventArgs(RoutedEvent routedEvent) : base(routedEvent)
        { }
    }
}
