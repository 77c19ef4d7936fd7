/*
 * Shows a modal dialog titled with the filter's name, whose property grid edits the filter in
 * place, so changes take effect as they are made and the OK button only closes the window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JalveVex.Reporting.Export
{
    // The settings dialog of a filter: its properties in a property grid.
    internal static class FilterSettingsForm
    {
        public static void Show(ExportFilter filter)
        {
            using (Form f = new Form())
            using (PropertyGrid grid = new PropertyGrid())
            {
                f.Text = filter.GetFactory().GetFilterName();
                f.ClientSize = new Size(360, 300);
                f.StartPosition = FormStartPosition.CenterParent;
                grid.Dock = DockStyle.Fill;
                grid.SelectedObject = filter;
                grid.HelpVisible = false;
                grid.ToolbarVisible = false;
                Button ok = new Button();
                ok.Text = "OK";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                f.Controls.Add(grid);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                // The dialog result is ignored; closing by OK or by the window's close box keeps
                // whatever was edited.
                f.ShowDialog();
            }
        }
    }
}
