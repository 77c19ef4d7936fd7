/*
 * Lists the designer's stored compiler errors and warnings in a details view, one row per entry
 * showing its kind, its line and its text prefixed with the error number.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalveVex.Reporting.Designer
{
    // The script compiler's errors and warnings (Designer.CompilerResults).
    [ToolboxItem(false)]
    public class DesignerErrorList : DesignerToolControl
    {
        private ListView list = new ListView();

        public DesignerErrorList()
        {
            list.Dock = DockStyle.Fill;
            list.View = System.Windows.Forms.View.Details;
            list.FullRowSelect = true;
            list.Columns.Add("", 60);
            list.Columns.Add("Řádek", 50);
            list.Columns.Add("Popis", 500);
            Controls.Add(list);
        }

        public override void UpdateTool(DesignerToolArgs args)
        {
            // The rows are rebuilt only on init or when the error list flag is set; otherwise they
            // stay as they are.
            if (!args.UpdateErrorList && !args.Init)
                return;
            // The list is cleared first, so with no designer or no stored results it ends up
            // empty.
            list.Items.Clear();
            CompilerResults r = Designer == null ? null : Designer.CompilerResults;
            if (r == null)
                return;
            foreach (CompilerError e in r.Errors)
                list.Items.Add(new ListViewItem(new string[] { e.IsWarning ? "Varování" : "Chyba", e.Line.ToString(), e.ErrorNumber + ": " + e.ErrorText }));
        }
    }
}
