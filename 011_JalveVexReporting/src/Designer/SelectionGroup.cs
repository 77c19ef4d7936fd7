/*
 * Keeps the designer's selected report controls, the main one among them and the object shown in
 * the property grid, and raises Changed after each change to them. The Select overloads replace or
 * toggle the selection, while Main and AddRange extend it. Setting SelectedObject to a non-control
 * clears the controls, so the grid can show some other object, such as the document. Move and
 * IsControllerPoint read the same list to drag the selected controls together and to find which
 * resize handle of which control lies under a page point. Pages in the selection are never moved
 * and never get handles.
 */
using System;
using System.Collections;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.Designer
{
    // The selected controls of the designer; Main is the one the property grid shows and the
    // one a resize acts on. SelectedObject may also be the document itself.
    public class SelectionGroup
    {
        /// <summary>
        /// Ordered list of the selected controls; the order decides which control becomes main
        /// after a removal or a range select.
        /// </summary>
        private ArrayList selection = new ArrayList();
        private ReportControl main;
        private object selectedObject;

        /// <summary>
        /// Raised after every selection change made here, even when AddRange added nothing; Move
        /// does not raise it.
        /// </summary>
        public event EventHandler Changed;

        public ArrayList Selection
        {
            get { return selection; }
        }

        public bool IsEmpty
        {
            get { return selection.Count == 0; }
        }

        public ReportControl Main
        {
            get { return main; }
            set
            {
                // Adds value to the selection without clearing it, so other selected controls stay
                // selected; a null value only clears main and keeps the list.
                if (value != null && !selection.Contains(value))
                    selection.Add(value);
                main = value;
                // Storing value here also drops any non-control object set through SelectedObject.
                selectedObject = value;
                OnChanged();
            }
        }

        // The object shown in the property grid: Main, or the document.
        public object SelectedObject
        {
            // When no separate object is set, the main control is what the grid shows.
            get { return selectedObject ?? main; }
            set
            {
                // A control replaces the whole selection; any other object, null included, empties
                // the control selection and is held on its own.
                if (value is ReportControl)
                    Select((ReportControl)value);
                else
                {
                    selection.Clear();
                    main = null;
                    selectedObject = value;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// Replaces the selection with one control, or empties it when control is null.
        /// </summary>
        public void Select(ReportControl control)
        {
            selection.Clear();
            main = null;
            selectedObject = null;
            if (control != null)
                selection.Add(control);
            main = control;
            OnChanged();
        }

        // With add (Shift) the control is toggled in the selection; otherwise it replaces it.
        public void Select(ReportControl control, bool add)
        {
            if (!add)
            {
                Select(control);
                return;
            }
            // Toggle: with A, B, C selected and C main, a Shift click on C leaves A, B with B
            // main, and a click on an unselected D adds it and makes it main.
            if (selection.Contains(control))
            {
                selection.Remove(control);
                if (main == control)
                    main = selection.Count > 0 ? (ReportControl)selection[selection.Count - 1] : null;
            }
            else
            {
                selection.Add(control);
                main = control;
            }
            selectedObject = null;
            OnChanged();
        }

        public void Select(ReportControl[] controls)
        {
            selection.Clear();
            selection.AddRange(controls);
            // The first control of the array becomes main.
            main = controls.Length > 0 ? controls[0] : null;
            selectedObject = null;
            OnChanged();
        }

        public void AddRange(ReportControl[] controls)
        {
            foreach (ReportControl c in controls)
                if (!selection.Contains(c))
                    selection.Add(c);
            // Main is kept if set; otherwise the first selected control takes the role.
            if (main == null && selection.Count > 0)
                main = (ReportControl)selection[0];
            OnChanged();
        }

        // Moves Main to location (its parent's coordinates) and the others by the same offset.
        public void Move(Vector location)
        {
            if (main == null)
                return;
            // Offset from Main's current place: Main at (100, 50) moved to (120, 40) gives (20,
            // -10), which is applied to every selected control, Main included.
            Vector d = location - main.Location;
            if (d.IsEmpty)
                return;
            // Pages stay where they are, and Changed is not raised for a move.
            foreach (ReportControl c in selection)
                if (!(c is Page))
                    c.Location = c.Location + d;
        }

        // Whether a page point is on a resize handle of a selected control (within tolerance).
        internal bool IsControllerPoint(Vector point, out ReportControl control, out DragMode mode, float tolerance)
        {
            foreach (ReportControl c in selection)
            {
                if (c is Page)
                    continue;
                // Handles are tested in page coordinates, so point must be a page point too.
                VectorRect b = c.PageBounds;
                float cx = b.X + b.Width / 2, cy = b.Y + b.Height / 2;
                // Each row holds a handle's x, y and its DragMode stored as a float, cast back
                // through int on a hit; the four corners come before the edge midpoints.
                float[,] handles = {
                    { b.Left, b.Top, (float)DragMode.ReSizeTL }, { b.Right, b.Top, (float)DragMode.ReSizeTR },
                    { b.Left, b.Bottom, (float)DragMode.ReSizeBL }, { b.Right, b.Bottom, (float)DragMode.ReSizeBR },
                    { cx, b.Top, (float)DragMode.ReSizeT }, { cx, b.Bottom, (float)DragMode.ReSizeB },
                    { b.Left, cy, (float)DragMode.ReSizeL }, { b.Right, cy, (float)DragMode.ReSizeR } };
                // The tolerance is a square around each handle, and the first hit in selection
                // order wins, so a corner wins over an overlapping midpoint of the same control.
                for (int i = 0; i < 8; i++)
                    if (Math.Abs(point.X - handles[i, 0]) <= tolerance && Math.Abs(point.Y - handles[i, 1]) <= tolerance)
                    {
                        control = c;
                        mode = (DragMode)(int)handles[i, 2];
                        return true;
                    }
            }
            // No handle was hit, so both out values are reset.
            control = null;
            mode = DragMode.None;
            return false;
        }

        private void OnChanged()
        {
            // Raises only when something is subscribed.
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }
}
