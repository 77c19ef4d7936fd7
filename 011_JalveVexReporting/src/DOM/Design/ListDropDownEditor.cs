/*
 * Shows a list box in the property grid's drop-down, with an empty entry followed by names a
 * subclass supplies, and returns the string the user picks. A subclass only implements GetNames;
 * the edit style and the drop-down loop are shared here.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace JalveVex.Reporting.DOM.Design
{
    // Base of the editors that pick a string property from a drop-down list of names.
    public abstract class ListDropDownEditor : UITypeEditor
    {
        protected abstract string[] GetNames(ITypeDescriptorContext context);

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService es = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Without the editor service, for example outside a property grid, the value is
            // returned unchanged.
            if (es == null)
                return value;
            ListBox list = new ListBox();
            list.BorderStyle = BorderStyle.None;
            // The leading empty entry lets the user clear the property.
            list.Items.Add(string.Empty);
            list.Items.AddRange(GetNames(context));
            list.SelectedItem = value as string ?? string.Empty;
            // A click closes the drop-down; DropDownControl blocks until then.
            list.Click += delegate { es.CloseDropDown(); };
            es.DropDownControl(list);
            // When no item is selected, the original value is kept.
            return list.SelectedItem == null ? value : list.SelectedItem;
        }
    }
}
