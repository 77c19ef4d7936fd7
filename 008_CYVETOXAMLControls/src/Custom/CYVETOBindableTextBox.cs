/*
 * A text box that mirrors its text into a bindable Value property both ways and is marked
 * required, with its required-state styling following whether the text is empty.
 */
using System;
using CYVETO.XAMLControls.Basic;
using System.Windows;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Databindovaný TextBox
    /// </summary>
    public class CYVETOBindableTextBox : CYVETO.XAMLControls.Basic.CYVETOTextBox
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CYVETOBindableTextBox()
        {
            Povinne = true;
            // Double.NaN means Auto in WPF, so the box takes its width from the layout instead of
            // a fixed size.
            this.Width = Double.NaN;
            this.CYVETOTextChanged += new CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler(CYVETOBindableTextBox_CYVETOTextChanged);
            this.Value = null;
        }

        /// <summary>
        /// Copies each text change into Value so a binding on Value sees it. Empty or null text
        /// then sets the Nevyplneno state and any other text sets Vyplneno.
        /// </summary>
        private void CYVETOBindableTextBox_CYVETOTextChanged(object sender, CYVETO.CYVETOFramework.CYVETOTextChangedEventArgs e)
        {
            this.Value = this.Text;

            if (string.IsNullOrEmpty(this.Value))
            {
                NastavSe(Interfaces.StavyPovinne.Nevyplneno);
            }
            else
            {
                NastavSe(Interfaces.StavyPovinne.Vyplneno);
            }
        }

        /// <summary>
        /// Reuses the Value property registered on PropertyListBoxBaseEditControl for this type.
        /// Its change callback writes the new value back into Text: null gives null text, and any
        /// other object gives its ToString form.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            Reports.Controls.PropertyListBoxBaseEditControl.ValueProperty.AddOwner(
           typeof(CYVETOBindableTextBox), new PropertyMetadata(delegate(DependencyObject d, DependencyPropertyChangedEventArgs e)
           {
               (d as CYVETOBindableTextBox).Text = (e.NewValue == null) ? null : e.NewValue.ToString();
           }));

        public string Value
        {
            get { return (string)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }
    }
}
