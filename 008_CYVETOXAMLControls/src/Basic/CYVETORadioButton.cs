/*
 * A radio button, styled with the CYVETORadioButtonTemplate theme style, that folds WPF's separate
 * Checked and Unchecked routed events into one CheckedChanged event. That event is raised with the
 * button itself as sender. The button also offers a Visible flag, a bool CYVETOChecked view of the
 * nullable IsChecked, and Text over Content.
 */
namespace CYVETO.XAMLControls.Basic
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using CYVETO.Sys.XamlPrizpusobeni;
    using CYVETO.XAMLControls.Utils;

    [MDAName("CYVETOBasic:CYVETORadioButton")]
    public class CYVETORadioButton : RadioButton
    {
        private EventHandler vnitrniChekced;

        public CYVETORadioButton()
        {
            // Both state changes go to one handler, so subscribers get CheckedChanged for checking
            // and unchecking alike and must read CYVETOChecked to tell which happened.
            this.Checked += new RoutedEventHandler(CYVETORadioButton_CheckedChanged);
            this.Unchecked += new RoutedEventHandler(CYVETORadioButton_CheckedChanged);
            ThemeUtils.SetStyle(this, "CYVETORadioButtonTemplate");
        }

        /// <summary>
        /// Adds and removes with a compare-and-swap loop that retries until no other thread has
        /// changed vnitrniChekced between the read and the write.
        /// </summary>
        public event EventHandler CheckedChanged
        {
            add
            {
                EventHandler handler = this.vnitrniChekced;
                while (true)
                {
                    EventHandler objB = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(objB, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref vnitrniChekced, handler3, objB);
                    if (ReferenceEquals(handler, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                EventHandler handler = this.vnitrniChekced;
                while (true)
                {
                    EventHandler objB = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(objB, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref vnitrniChekced, handler3, objB);
                    if (ReferenceEquals(handler, objB))
                    {
                        return;
                    }
                }
            }
        }

        private void CYVETORadioButton_CheckedChanged(object sender, RoutedEventArgs e)
        {
            if (this.vnitrniChekced != null)
            {
                this.vnitrniChekced(this, new EventArgs());
            }
        }

        public bool Visible
        {
            get
            {
                return (this.Visibility == Visibility.Visible);
            }
            set
            {
                if (value)
                {
                    this.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hidden keeps the button's layout space, unlike Collapsed.
                    this.Visibility = Visibility.Hidden;
                }
            }
        }

        public bool CYVETOChecked
        {
            get
            {
                bool checkednutyRadiobuton = false;
                // An indeterminate (null) IsChecked reads as false.
                if (this.IsChecked.HasValue && this.IsChecked.Value)
                {
                    checkednutyRadiobuton = true;
                }
                return checkednutyRadiobuton;
            }
            set
            {
                // Assigns only when the value differs; a null IsChecked never compares equal, so
                // it is always overwritten.
                if (!((this.IsChecked == value) && this.IsChecked.HasValue))
                {
                    this.IsChecked = value;
                }
            }
        }

        public string Text
        {
            get
            {
                // Content must be set, since ToString is called on it.
                return this.Content.ToString();
            }
            set
            {
                this.Content = value;
            }
        }
    }
}
