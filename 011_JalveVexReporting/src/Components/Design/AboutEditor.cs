using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace JalveVex.Reporting.Components.Design
{
    // The "About" property of a component opens the about box.
    public class AboutEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (AboutForm f = new AboutForm())
                f.ShowDialog();
            return value;
        }
    }
}
