/*
 * Hosts a newly created control of type T as this control's content and keeps its Key in step with
 * Value. Value is registered through AddOwner on PropertyListBoxBaseEditControl.ValueProperty, so
 * bindings on Value push the key into the inner control, and key changes made in the inner control
 * flow back out through Value.
 */
using CYVETO.WinControls.Basic;
using System;
using System.Windows.Controls;
using System.Windows;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.WinControls.Custom;
namespace CYVETO.XAMLControls.Custom
{
    public class CYVETOBindableCiselnik<T> : UserControl where T : FrameworkElement, CYVETO.Sys.XamlPrizpusobeni.ICiselnik
    {
        public CYVETOBindableCiselnik()
        {
            ciselnik = Activator.CreateInstance<T>();
            (ciselnik as FrameworkElement).Width = double.NaN;
            (ciselnik as FrameworkElement).HorizontalAlignment = HorizontalAlignment.Stretch;
            this.Content = ciselnik;
            ciselnik.AfterKeyChangeEvent += new KeyChangeEventHandler(ciselnik_AfterKeyChangeEvent);
            ciselnik.NactiRucneData();
            Value = null;
        }

        void ciselnik_AfterKeyChangeEvent(object sender, string newKey)
        {
            // Writing Value triggers the property callback, which sets Key back to the same
            // string.
            Value = newKey;
        }



        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public static readonly DependencyProperty ValueProperty =

            // reuse the underlying owner and propagate the property changed event
            PropertyListBoxBaseEditControl.ValueProperty.AddOwner(
                typeof(CYVETOBindableCiselnik<T>),
                new PropertyMetadata((d, e) =>
                {
                    (d as CYVETOBindableCiselnik<T>).ciselnik.Key = e.NewValue==null?null:e.NewValue.ToString();
                })

            );

        private CYVETO.Sys.XamlPrizpusobeni.ICiselnik ciselnik;
    }
}
