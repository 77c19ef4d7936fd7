/*
 * Shows the designer's selection in a PropertyGrid that is sited on the designer, so type editors
 * can reach its services. After the grid applies an edit, one command per selected object is
 * recorded as a single undo group and the view is redrawn.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JalveVex.Reporting.Designer.CommandModel;

namespace JalveVex.Reporting.Designer
{
    // The properties of the selected object; every change becomes an undoable command.
    [ToolboxItem(false)]
    public class DesignerPropertyGrid : DesignerToolControl
    {
        private PropertyGrid grid = new PropertyGrid();

        public DesignerPropertyGrid()
        {
            grid.Dock = DockStyle.Fill;
            grid.PropertyValueChanged += new PropertyValueChangedEventHandler(GridPropertyValueChanged);
            Controls.Add(grid);
        }

        public override ReportDesigner Designer
        {
            get { return base.Designer; }
            set
            {
                base.Designer = value;
                // The designer is the grid's service provider (IReportDesignerService for editors).
                grid.Site = value == null ? null : value.CreateSite(grid);
            }
        }

        public override void UpdateTool(DesignerToolArgs args)
        {
            if (Designer != null && (args.Init || args.DocumentChanged || args.SelectionChange))
            {
                System.Collections.ArrayList sel = Designer.Selection.Selection;
                // Several selected objects are shown together, so one edit applies to all of them.
                if (sel.Count > 1)
                    grid.SelectedObjects = sel.ToArray();
                else
                    grid.SelectedObject = Designer.Selection.SelectedObject;
            }
        }

        private void GridPropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Edits that have no property descriptor are not recorded.
            if (Designer == null || e.ChangedItem.PropertyDescriptor == null)
                return;
            // The grid has already set the values; these commands only record them, and Begin/End
            // make one undo revert the change on every selected object.
            Designer.BeginCommand();
            foreach (object o in grid.SelectedObjects)
                Designer.AddCommand(new ChangePropertyCommand(o, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Value, e.OldValue));
            Designer.EndCommand();
            Designer.UpdateView();
        }
    }
}
