/*
 * A ComboBox that implements IIsValid. IsValid depends only on whether a value is selected. Its
 * two error texts come from the global statics on AbsTextBox, so every control that uses them
 * shows the same messages. It also carries its own CYVETOZvyraznit attached property, in the same
 * way AbsCheckBox does.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.XAMLControls.Basic
{
    public class AbsComboBox : ComboBox, IIsValid
    {
        #region Globalni Validace
        private bool povinne;

        public bool IsValid
        {
            get
            {
                // Povinne does not affect this check. The combo box counts as valid whenever
                // SelectedValue is non-null, and as invalid whenever it is null.
                return this.SelectedValue != null;
            }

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
        public void NastavSe(StavyPovinne stav)
        {
        }
        
        public virtual string ErrorMessageProNevyplneny
        {
            // Virtual, so a subclass can give its own text in place of the shared AbsTextBox
            // message.
            get { return AbsTextBox.ErrorMessageProNevyplnenyGlobal; }
        }

        public virtual string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get { return AbsTextBox.ErrorMessageToolTipProNevyplneneControlkyGlobal; }
        }
        #endregion

        /// <summary>
        /// AbsCheckBox registers a property with the same name. Because the owner type is different
        /// here, this is a separate registration, and the two properties do not share values.
        /// </summary>
        internal static readonly DependencyProperty CYVETOZvyraznitProperty = DependencyProperty.RegisterAttached("CYVETOZvyraznit", typeof(bool), typeof(AbsComboBox), new UIPropertyMetadata(false));

        internal static bool GetCYVETOZvyraznit(DependencyObject obj)
        {
            return (bool)obj.GetValue(CYVETOZvyraznitProperty);
        }

        internal static void SetCYVETOZvyraznit(DependencyObject obj, bool value)
        {
            obj.SetValue(CYVETOZvyraznitProperty, value);
        }

        internal bool CYVETOZvyraznit { get { return GetCYVETOZvyraznit(this); } set { SetCYVETOZvyraznit(this, value); } }
        public AbsComboBox() { }

        /// <summary>
        /// Explicit interface member that forwards to the inherited FrameworkElement
        /// HorizontalAlignment.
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
}
