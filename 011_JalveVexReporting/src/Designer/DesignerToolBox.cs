/*
 * Lists the names of the control types that can be inserted, and switches the designer to an
 * AddMouseMode for the type the user clicks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.Designer
{
    // The control types that can be inserted (ReportControl.ControlTypes); a click starts the
    // designer's insert mode for the type.
    [ToolboxItem(false)]
    public class DesignerToolBox : DesignerToolControl
    {
        private ListBox list = new ListBox();

        public DesignerToolBox()
        {
            list.Dock = DockStyle.Fill;
            list.IntegralHeight = false;
            list.Click += new EventHandler(ListClick);
            Controls.Add(list);
        }

        public override void UpdateTool(DesignerToolArgs args)
        {
            if (args.Init || args.DocumentChanged)
            {
                // The list is rebuilt on init or a document change, and Register is called before
                // ControlTypes is read.
                ReportControl.Register();
                list.Items.Clear();
                bool template = Designer != null && Designer.Document != null && Designer.Document.IsTemplate;
                // Section types are offered only when the document is a template.
                foreach (Type t in ReportControl.ControlTypes)
                    if (template || !t.IsSubclassOf(typeof(Section)))
                        list.Items.Add(t.Name);
            }
        }

        private void ListClick(object sender, EventArgs e)
        {
            if (Designer == null || list.SelectedIndex < 0)
                return;
            // Types are matched by Name; if several share a name, the last match sets the mode.
            foreach (Type t in ReportControl.ControlTypes)
                if (t.Name == (string)list.SelectedItem)
                    Designer.MouseMode = new AddMouseMode(t);
        }
    }
}
