/*
 * Runs a small calculator window that edits a decimal value and folds each arithmetic step into a
 * running total. Button clicks and key presses both go to the same handle* methods, which keep
 * three shared values in step: the typed text (CurrentInput), its parsed number (CurrentValue) and
 * the running total (PreviousValue). The pending operator is held in currentOp and is only applied
 * when the next operator arrives, or when the window is deactivated. HandleOperationCalculate is
 * the entry point: it opens the window over a control, and the control learns the result through
 * its Closed handler.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Basic
{
    public partial class CYVETOCalculator : CYVETOWindow
    {
        // Register DependencyProperties
        public static readonly DependencyProperty CurrentValueProperty =
            DependencyProperty.Register("CurrentValue", typeof(decimal), typeof(CYVETOCalculator), new PropertyMetadata(0m));

        /// <summary>
        /// The typed text is kept apart from CurrentValue because text such as "5." parses to 5 and
        /// would lose its separator if it were rebuilt from the number.
        /// </summary>
        public static readonly DependencyProperty CurrentInputProperty =
            DependencyProperty.Register("CurrentInput", typeof(string), typeof(CYVETOCalculator), new PropertyMetadata(""));

        public static readonly DependencyProperty PreviousValueProperty =
            DependencyProperty.Register("PreviousValue", typeof(decimal), typeof(CYVETOCalculator), new PropertyMetadata(0m));

        /// <summary>
        /// The value the window opened with, restored on Escape or overflow; handleClear sets it to
        /// zero.
        /// </summary>
        private decimal initialValue = 0;
        /// <summary>
        /// Set by Escape or overflow so that OnDeactivated does not apply the pending operation
        /// afterwards.
        /// </summary>
        private bool canceled = false;
        private MathOperation currentOp = MathOperation.None;
        /// <summary>
        /// Filled per instance by initializeButtons, because the button fields exist only after
        /// InitializeComponent.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Button, int> buttonDigits = new System.Collections.Generic.Dictionary<Button, int>();
        private readonly System.Collections.Generic.Dictionary<Button, MathOperation> buttonOps = new System.Collections.Generic.Dictionary<Button, MathOperation>();
        /// <summary>
        /// Static and shared by every instance; filled once in the static constructor.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<Key, int> keyDigits = new System.Collections.Generic.Dictionary<Key, int>();
        private static readonly System.Collections.Generic.Dictionary<Key, MathOperation> keyOps = new System.Collections.Generic.Dictionary<Key, MathOperation>();

        /// <summary>
        /// Digits come from both the top row and the numeric keypad, but operators only from the
        /// keypad keys.
        /// </summary>
        static CYVETOCalculator()
        {
            keyDigits[Key.D0] = 0;
            keyDigits[Key.D1] = 1;
            keyDigits[Key.D2] = 2;
            keyDigits[Key.D3] = 3;
            keyDigits[Key.D4] = 4;
            keyDigits[Key.D5] = 5;
            keyDigits[Key.D6] = 6;
            keyDigits[Key.D7] = 7;
            keyDigits[Key.D8] = 8;
            keyDigits[Key.D9] = 9;
            keyDigits[Key.NumPad0] = 0;
            keyDigits[Key.NumPad1] = 1;
            keyDigits[Key.NumPad2] = 2;
            keyDigits[Key.NumPad3] = 3;
            keyDigits[Key.NumPad4] = 4;
            keyDigits[Key.NumPad5] = 5;
            keyDigits[Key.NumPad6] = 6;
            keyDigits[Key.NumPad7] = 7;
            keyDigits[Key.NumPad8] = 8;
            keyDigits[Key.NumPad9] = 9;

            keyOps[Key.Add] = MathOperation.Add;
            keyOps[Key.Subtract] = MathOperation.Subtract;
            keyOps[Key.Multiply] = MathOperation.Multiply;
            keyOps[Key.Divide] = MathOperation.Divide;
        }

        /// <summary>
        /// The running total starts equal to the initial value with no pending operator, so an
        /// operator pressed before any digits applies to the initial value. For example, starting
        /// at 50, pressing + then 5 and then Enter gives 55 when the window deactivates.
        /// </summary>
        public CYVETOCalculator(decimal initialValue)
        {
            this.initialValue = initialValue;
            currentOp = MathOperation.None;
            CurrentValue = initialValue;
            PreviousValue = CurrentValue;

            // This call is required by the designer (in the generated file).
            InitializeComponent();
            ThemeUtils.SetStyle(CalculatorContentControl, "CYVETOCalculator");
            // Must follow InitializeComponent, since it reads the named button fields.
            initializeButtons();

        }

        #region Properties

        public decimal CurrentValue
        {
            get
            {
                return (decimal)GetValue(CurrentValueProperty);
            }
            set
            {
                SetValue(CurrentValueProperty, value);
            }
        }


        public string CurrentInput
        {
            get
            {
                return GetValue(CurrentInputProperty) as string;
            }
            set
            {
                SetValue(CurrentInputProperty, value);
            }
        }

        public decimal PreviousValue
        {
            get
            {
                return (decimal)GetValue(PreviousValueProperty);
            }
            set
            {
                SetValue(PreviousValueProperty, value);
            }
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Appends the current culture's decimal separator and keeps it only if the text still
        /// parses. A second separator, as in "1.5.", does not parse, so it is dropped. Always
        /// reports the key as handled.
        /// </summary>
        private bool handleDecimal()
        {
            string newInput = CurrentInput + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            decimal newValue = 0;
            if (decimal.TryParse(newInput, out newValue))
            {
                CurrentInput = newInput;
                CurrentValue = newValue;
            }

            return true;
        }

        /// <summary>
        /// The new modifier hides an inherited member with the same name. Escape discards any edits
        /// by restoring initialValue before closing.
        /// </summary>
        private new bool handleEscape()
        {
            canceled = true;
            CurrentValue = initialValue;
            Close();

            return true;
        }

        /// <summary>
        /// Resets the text, the value and the total. It also zeroes initialValue, so a later Escape
        /// or overflow restores 0 rather than the opening value.
        /// </summary>
        private bool handleClear()
        {
            CurrentInput = "";
            CurrentValue = 0;
            PreviousValue = 0;
            initialValue = 0;

            return true;
        }

        /// <summary>
        /// Only closes the window; the pending operation is applied by OnDeactivated, not here.
        /// </summary>
        private bool handleEquals()
        {
            Close();

            return true;
        }

        /// <summary>
        /// Drops the last character and reparses the rest; removing the only character leaves
        /// CurrentValue at 0.
        /// </summary>
        private bool handleBack()
        {
            if (!string.IsNullOrEmpty(CurrentInput))
            {
                CurrentInput = CurrentInput.Substring(0, CurrentInput.Length - 1);
                if (!string.IsNullOrEmpty(CurrentInput))
                {
                    CurrentValue = decimal.Parse(CurrentInput);
                }
                else
                {
                    CurrentValue = 0;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false when the longer text no longer parses (for example when it exceeds the
        /// decimal range), which leaves the key or click unhandled.
        /// </summary>
        private bool handleDigit(decimal digit)
        {
            bool ret = false;
            string newInput = CurrentInput + digit.ToString();
            decimal newValue = 0;
            if (decimal.TryParse(newInput, out newValue))
            {
                CurrentInput = newInput;
                CurrentValue = newValue;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// With nothing typed since the last operator, the new operator just replaces the pending
        /// one without computing anything.
        /// </summary>
        private bool handleOperation(MathOperation op)
        {
            bool ret = true;
            if (CurrentInput.Length > 0)
            {
                ret = processCurrentOperation(op);
            }
            currentOp = op;
            return ret;
        }

        private void initializeButtons()
        {
            buttonDigits[button0] = 0;
            buttonDigits[button1] = 1;
            buttonDigits[button2] = 2;
            buttonDigits[button3] = 3;
            buttonDigits[button4] = 4;
            buttonDigits[button5] = 5;
            buttonDigits[button6] = 6;
            buttonDigits[button7] = 7;
            buttonDigits[button8] = 8;
            buttonDigits[button9] = 9;

            buttonOps[buttonAdd] = MathOperation.Add;
            buttonOps[buttonSubtract] = MathOperation.Subtract;
            buttonOps[buttonMultiply] = MathOperation.Multiply;
            buttonOps[buttonDivide] = MathOperation.Divide;
            buttonOps[buttonPercent] = MathOperation.Percent;
        }

        private void opButton_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be one of the buttons registered in initializeButtons; any other
            // sender is not a key in the map.
            MathOperation op = buttonOps[sender as Button];
            e.Handled = handleOperation(op);
        }

        private void digitButton_Click(object sender, RoutedEventArgs e)
        {
            decimal digit = buttonDigits[sender as Button];
            e.Handled = handleDigit((decimal)digit);
        }

        #region Event handlers

        private void pointButton_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = handleDecimal();
        }

        private void clearButton_click(object sender, RoutedEventArgs e)
        {
            e.Handled = handleClear();
        }

        private void backButton_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = handleBack();
        }

        private void equalsButton_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = handleEquals();
        }

        #endregion

        /// <summary>
        /// Digit keys are checked first, then operator keys, then the named keys; any other key is
        /// left unhandled before the base class sees it.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            int digit = 0;
            MathOperation op = MathOperation.None;
            if (keyDigits.TryGetValue(e.Key, out digit))
            {
                e.Handled = handleDigit(digit);
            }
            else if (keyOps.TryGetValue(e.Key, out op))
            {
                e.Handled = handleOperation(op);
            }
            else
            {
                switch (e.Key)
                {
                    case Key.Return:
                        e.Handled = handleEquals();
                        break;
                    case Key.Escape:
                        e.Handled = handleEscape();
                        break;
                    case Key.Back:
                        e.Handled = handleBack();
                        break;
                    case Key.C:
                        e.Handled = handleClear();
                        break;
                    case Key.Decimal:
                        e.Handled = handleDecimal();
                        break;
                    case Key.OemPeriod:
                        e.Handled = handleDecimal();
                        break;

                    default:
                        e.Handled = false;
                        break;
                }
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Return is also handled on key up, so Enter triggers handleEquals on both press and
        /// release.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = handleEquals();
            }

            base.OnPreviewKeyUp(e);
        }

        /// <summary>
        /// Combines the total with the typed value using the pending operator, then clears the text
        /// and stores the result as both the value and the new total. Example: total 10, pending
        /// Add, typed 5, then Multiply pressed gives 15, and Multiply becomes pending once
        /// handleOperation returns. Returns false when nothing is typed or when the operator is not
        /// handled.
        /// </summary>
        private bool processCurrentOperation(MathOperation op)
        {
            bool ret = true;
            if (!string.IsNullOrEmpty(CurrentInput))
            {
                decimal val = 0;

                try
                {
                    // Percent turns the typed value into a percentage of the total, e.g. total 200
                    // and typed 10 give 200 * 10 / 100 = 20, which then goes into the pending
                    // operation (Add gives 220).
                    if (op == MathOperation.Percent)
                    {
                        decimal newValue = PreviousValue * CurrentValue / 100;
                        CurrentValue = newValue;
                    }
                    // A pending Percent takes the incoming operator instead. If both are Percent,
                    // the default branch keeps the total unchanged and returns false.
                    if (currentOp == MathOperation.Percent)
                    {
                        currentOp = op;
                    }
                    switch (currentOp)
                    {
                        case MathOperation.Add:
                            val = PreviousValue + CurrentValue;
                            break;
                        case MathOperation.Subtract:
                            val = PreviousValue - CurrentValue;
                            break;
                        case MathOperation.Multiply:
                            val = PreviousValue * CurrentValue;
                            break;
                        // Dividing by zero does not throw here; the result becomes the zero
                        // divisor itself.
                        case MathOperation.Divide:
                            if (CurrentValue != 0)
                            {
                                val = PreviousValue / CurrentValue;
                            }
                            else
                            {
                                val = CurrentValue;
                            }
                            break;
                        case MathOperation.None:
                            val = CurrentValue;
                            break;
                        default:
                            val = PreviousValue;
                            ret = false;
                            break;
                    }

                    // Clearing the text means the next digit starts a new number rather than
                    // extending the result.
                    CurrentInput = "";
                    CurrentValue = val;
                    PreviousValue = val;
                }
                catch (OverflowException)
                {
                    ret = false;
                    canceled = true;
                    CurrentValue = initialValue;
                    MessageBox.Show("Příliš velká hodnota výsledku, výpočet ukončen.");
                }
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Leaving the window, or closing it through Enter, applies the pending operation unless
        /// Escape or an overflow has set canceled. IsVisible guards against calling Close on a
        /// window that is already closing.
        /// </summary>
        protected override void OnDeactivated(EventArgs e)
        {
            if (!canceled)
            {
                processCurrentOperation(MathOperation.None);
                if (this.IsVisible) Close();
            }
            base.OnDeactivated(e);
        }


        /// <summary>
        /// The calculator is stored on the control and its Closed event is wired to the control's
        /// handler, which is where the result is read back.
        /// </summary>
        public static void HandleOperationCalculate(ICalculateControl control)
        {
            decimal val = control.GetHodnota();

            control.Calculator = new CYVETOCalculator(val);
            control.Calculator.Closed += control.Calculator_Closed;

            // PointToScreen returns device pixels, so they are scaled back to the 96-per-inch
            // units that Left and Top use. At a 1.5 scale, dpiX is 144 and a screen X of 300
            // becomes 300 * 96 / 144 = 200.
            Point p = control.PointToScreen(new Point(0, 0));
            PresentationSource source = PresentationSource.FromVisual(control as Visual);
            double dpiX, dpiY;

            dpiX = 96.0 * source.CompositionTarget.TransformToDevice.M11;
            dpiY = 96.0 * source.CompositionTarget.TransformToDevice.M22;

            control.Calculator.Left = p.X * 96.0 / dpiX;
            control.Calculator.Top = p.Y * 96.0 / dpiY;
            control.Calculator.Show();

        }

        #endregion

    }


}
