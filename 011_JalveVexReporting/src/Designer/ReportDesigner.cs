/*
 * Lets a user edit a report Document on screen. A PaintBox draws the current page through a
 * ViewController, mouse input goes to the active DesignerMouseMode, and named Actions carry every
 * menu and toolbar command. Edits are recorded as DesignerCommand objects, collected into groups
 * between BeginCommand and EndCommand; each group is one undo or redo step. After a change,
 * UpdateTools passes flags saying what changed to the controls in Tools, and UpdateActions makes
 * the enabled and checked states follow the document, the selection and the undo stacks. Property
 * editors reach the designer as IReportDesignerService through GetService and DesignerSite.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JalveVex.Basics.Drawing;
using JalveVex.Basics.Serialization;
using JalveVex.Reporting.Components;
using JalveVex.Reporting.Data;
using JalveVex.Reporting.Designer.CommandModel;
using JalveVex.Reporting.Designer.Commands;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.Rendering;
using JalveVex.Reporting.View;
using Action = JalveVex.Reporting.Windows.Forms.Action;
using ActionCollection = JalveVex.Reporting.Windows.Forms.ActionCollection;
using IContainerControl = JalveVex.Reporting.DOM.IContainerControl;

namespace JalveVex.Reporting.Designer
{
    // The design surface: shows a page of the template, edits it with the mouse modes, keeps the
    // selection, undo/redo and the actions that menus and tool bars bind to, and keeps the tool
    // windows (Tools) informed.
    [ToolboxItem(true)]
    public class ReportDesigner : UserControl, IReportDesignerService
    {
        /// <summary>
        /// Vertical space left above each band for its caption when bands are stacked; it is also
        /// the minimum height of a data band.
        /// </summary>
        private const float CaptionHeight = 45f;
        /// <summary>
        /// Name of the custom clipboard format that carries copied controls as serialized XML.
        /// </summary>
        private const string ClipboardFormat = "JalveVexReportControls";

        /// <summary>
        /// Every item must implement IDesignerTool, because UpdateTools, UpdateView and
        /// SetStatusText cast each item to it.
        /// </summary>
        private ArrayList tools = new ArrayList();
        private ActionCollection actions = new ActionCollection();
        private SelectionGroup selection = new SelectionGroup();
        private Document document;
        /// <summary>
        /// Empty until the document is saved or opened from a file; while it is empty, Save asks
        /// for a name.
        /// </summary>
        private string fileName = string.Empty;
        /// <summary>
        /// Starts as a NullViewController, so sizing, scrolling and painting have a controller
        /// before any document is attached.
        /// </summary>
        private ViewController viewController = new NullViewController();
        private DesignerMouseMode mouseMode;
        private PaintBox paintBox = new PaintBox();
        private HScrollBar hScroll = new HScrollBar();
        private VScrollBar vScroll = new VScrollBar();
        /// <summary>
        /// Each entry in undo and redo is one group, an ArrayList of DesignerCommand; the last
        /// entry is the next one to undo or redo.
        /// </summary>
        private ArrayList undo = new ArrayList();
        private ArrayList redo = new ArrayList();
        /// <summary>
        /// The group being filled while commandDepth is above zero; null otherwise.
        /// </summary>
        private ArrayList group;
        private int commandDepth = 0;
        /// <summary>
        /// Set by committed command groups, by undo and redo, and by page or binding changes;
        /// cleared by saving and by attaching a document.
        /// </summary>
        private bool modified = false;
        /// <summary>
        /// While this is false, LayoutBands does nothing.
        /// </summary>
        private bool autoLayoutBands = true;
        /// <summary>
        /// May hold a value past the last page; CurrentPage clamps it.
        /// </summary>
        private int pageNumber = 0;
        private CompilerResults compilerResults;
        private IDataSourceManager dataSourceManager;

        public ReportDesigner()
        {
            paintBox.Dock = DockStyle.Fill;
            paintBox.BackColor = SystemColors.AppWorkspace;
            hScroll.Dock = DockStyle.Bottom;
            vScroll.Dock = DockStyle.Right;
            // The paint box is added first, so the scroll bars, which come later in the control
            // list, dock first and the fill takes the remaining area.
            Controls.Add(paintBox);
            Controls.Add(hScroll);
            Controls.Add(vScroll);
            paintBox.Paint += new PaintEventHandler(PaintBoxPaint);
            // Keeps the view controller's client size equal to the paint box after every resize.
            paintBox.Resize += delegate { viewController.ClientSize = paintBox.ClientSize; };
            // Clicking focuses the paint box, so it receives the Delete key in PaintBoxKeyDown.
            paintBox.MouseDown += delegate(object s, MouseEventArgs e) { paintBox.Focus(); mouseMode.MouseDown(new MouseModeArgs(e, Control.ModifierKeys)); };
            paintBox.MouseMove += delegate(object s, MouseEventArgs e) { mouseMode.MouseMove(new MouseModeArgs(e, Control.ModifierKeys)); };
            paintBox.MouseUp += delegate(object s, MouseEventArgs e) { mouseMode.MouseUp(new MouseModeArgs(e, Control.ModifierKeys)); };
            paintBox.MouseWheel += delegate(object s, MouseEventArgs e) { mouseMode.MouseWheel(new MouseModeArgs(e, Control.ModifierKeys)); };
            paintBox.KeyDown += new KeyEventHandler(PaintBoxKeyDown);
            // Scroll positions are passed to the view controller; UpdateScrollBars later copies
            // them back from it.
            hScroll.Scroll += delegate { viewController.HScrollBarPosition = hScroll.Value; };
            vScroll.Scroll += delegate { viewController.VScrollBarPosition = vScroll.Value; };
            // Any selection change refreshes the tools with only the SelectionChange flag set.
            selection.Changed += delegate { UpdateTools(SelectionArgs()); };
            // The actions must exist before MouseMode is set, because its setter calls
            // UpdateActions, which looks actions up by name.
            CreateActions();
            MouseMode = DesignerMouseMode.Select;
        }

        #region Properties

        [Browsable(false)]
        public ArrayList Tools
        {
            get { return tools; }
        }

        [Browsable(false)]
        public ActionCollection Actions
        {
            get { return actions; }
        }

        [Browsable(false)]
        public SelectionGroup Selection
        {
            get { return selection; }
        }

        [DefaultValue(null), Browsable(false)]
        public Document Document
        {
            get { return document; }
            // Setting the property attaches the document with no file name, which clears the undo
            // history and the modified flag.
            set { AttachDocument(string.Empty, value); }
        }

        [Browsable(false)]
        public ViewController ViewController
        {
            get { return viewController; }
        }

        internal DesignerMouseMode MouseMode
        {
            get { return mouseMode; }
            set
            {
                mouseMode = value;
                // The mode gets its designer reference before use; its cursor replaces the paint
                // box cursor only when it has one.
                mouseMode.Designer = this;
                if (mouseMode.Cursor != null)
                    paintBox.Cursor = mouseMode.Cursor;
                // Refreshes which mode action is shown as checked.
                UpdateActions();
            }
        }

        [DefaultValue(0)]
        public int PageNumber
        {
            get { return pageNumber; }
            set
            {
                // With no document or a value out of range, the number is stored (a negative
                // becomes 0) but the view and the selection are left alone. For example, 5 in a
                // two-page document is stored, and CurrentPage then returns page index 1.
                if (document == null || value < 0 || value >= document.Pages.Count)
                {
                    pageNumber = Math.Max(0, value);
                    return;
                }
                pageNumber = value;
                viewController.PageNumber = value;
                // Switching pages also selects the page itself.
                selection.Select(CurrentPage);
                UpdateView();
            }
        }

        [Browsable(false)]
        public Page CurrentPage
        {
            // Clamps the stored number to the last page; returns null when there is no document or
            // it has no pages.
            get { return document == null || document.Pages.Count == 0 ? null : document.Pages[Math.Min(pageNumber, document.Pages.Count - 1)]; }
        }

        // Bands are stacked again after every change.
        [DefaultValue(true)]
        public bool AutoLayoutBands
        {
            get { return autoLayoutBands; }
            set { autoLayoutBands = value; }
        }

        // Snap to the grid while moving and sizing.
        [Browsable(false)]
        public bool GridEnabled
        {
            get { return document != null && document.SnapToGrid; }
            // The flag lives in the document, so without one it reads false and setting it does
            // nothing.
            set { if (document != null) document.SnapToGrid = value; }
        }

        [Browsable(false)]
        public float GridStep
        {
            // Returns 1 when no document is attached.
            get { return document == null ? 1 : document.GridStep; }
        }

        [Browsable(false)]
        public CompilerResults CompilerResults
        {
            // Null after attaching a document or after a script check with no compiler entries.
            // Otherwise it holds the results of a check that reported errors or warnings, or the
            // results carried by a ScriptException.
            get { return compilerResults; }
        }

        [Browsable(false)]
        public IDataSourceManager DataSourceManager
        {
            get { return dataSourceManager; }
            set { dataSourceManager = value; }
        }

        #endregion

        #region Document

        public void AttachDocument(string fileName, Document doc)
        {
            // Attaching resets the file name, the history, the modified flag, the compiler results
            // and the page. pageNumber is set directly, so the PageNumber setter's selection and
            // redraw do not run yet.
            document = doc;
            this.fileName = fileName ?? string.Empty;
            undo.Clear();
            redo.Clear();
            modified = false;
            compilerResults = null;
            pageNumber = 0;
            if (doc != null)
            {
                // A new SinglePageView that shows object bounds replaces the controller, and the
                // first page, if there is one, is selected.
                SinglePageView v = new SinglePageView(doc);
                v.ShowBounds = true;
                SetViewController(v);
                if (doc.Pages.Count > 0)
                    selection.Select(doc.Pages[0]);
            }
            else
            {
                SetViewController(new NullViewController());
                selection.Select((ReportControl)null);
            }
            // All flags are set, so every tool rebuilds from the new document.
            DesignerToolArgs args = new DesignerToolArgs();
            args.Init = true;
            args.DocumentChanged = true;
            args.SelectionChange = true;
            args.UpdateErrorList = true;
            UpdateTools(args);
            UpdateView();
        }

        private void SetViewController(ViewController v)
        {
            // The handler is removed from the old controller first, so that controller no longer
            // triggers redraws after the swap.
            viewController.NeedInvalidate -= new EventHandler(ViewNeedInvalidate);
            viewController = v;
            viewController.ClientSize = paintBox.ClientSize;
            // Every new controller starts zoomed to the page width.
            viewController.Zoom = new Zoom(ZoomMode.PageWidth);
            viewController.NeedInvalidate += new EventHandler(ViewNeedInvalidate);
        }

        // Asks to save a modified document; false when the user cancels.
        public bool CheckSaveDocument()
        {
            // When there is nothing to save, the caller may go on.
            if (!modified || document == null)
                return true;
            DialogResult r = MessageBox.Show("Uložit změny sestavy?", "Návrhář sestav", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (r == DialogResult.Cancel)
                return false;
            // Yes saves, and a cancelled save dialog makes the result false so the caller stops;
            // No discards the changes and returns true.
            if (r == DialogResult.Yes)
                return Save(false);
            return true;
        }

        private bool Save(bool askName)
        {
            // A name is asked for on Save As and whenever the document has no file yet; the
            // document title is the suggested name.
            if (askName || fileName == string.Empty)
            {
                using (SaveFileDialog d = new SaveFileDialog())
                {
                    d.Filter = "Sestava (*.xml)|*.xml|Všechny soubory (*.*)|*.*";
                    d.FileName = document.Title;
                    if (d.ShowDialog() != DialogResult.OK)
                        return false;
                    fileName = d.FileName;
                }
            }
            // FileMode.Create overwrites an existing file with the serialized document.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                new XmlSerializationManager().Serialize(document, fs);
            modified = false;
            // Save is enabled only while there are unsaved changes, so the actions are refreshed
            // here.
            UpdateActions();
            return true;
        }

        // The prefix with the first number not used as a control name in the document.
        public string GetNewName(string prefix)
        {
            // Counts up from 1 until a free name is found: with text1 taken, GetNewName("text")
            // returns text2. Without a document the first candidate is returned.
            for (int i = 1; ; i++)
            {
                string name = prefix + i;
                if (document == null || document.ControlByName(name) == null)
                    return name;
            }
        }

        #endregion

        #region Commands (undo)

        public void BeginCommand()
        {
            // Calls nest, and only the outermost call starts a new group.
            if (commandDepth++ == 0)
                group = new ArrayList();
        }

        public void AddCommand(DesignerCommand command)
        {
            // Outside any group, the command gets a group of its own and becomes one undo step;
            // inside a group it joins the open one.
            bool single = commandDepth == 0;
            if (single)
                BeginCommand();
            group.Add(command);
            if (single)
                EndCommand();
        }

        public void EndCommand()
        {
            // A call at depth zero is ignored, and inner calls only lower the depth; only the
            // outermost call commits the group.
            if (commandDepth == 0 || --commandDepth > 0)
                return;
            // An empty group is dropped, so it leaves the redo stack and the modified flag
            // untouched.
            if (group.Count > 0)
            {
                undo.Add(group);
                // A new edit discards the redo history.
                redo.Clear();
                modified = true;
                UpdateTools(ChangedArgs());
            }
            group = null;
            UpdateActions();
        }

        private void Undo()
        {
            if (undo.Count == 0)
                return;
            ArrayList g = (ArrayList)undo[undo.Count - 1];
            undo.RemoveAt(undo.Count - 1);
            // Commands are undone last to first, so each one finds the state it left behind; Redo
            // replays them first to last.
            for (int i = g.Count - 1; i >= 0; i--)
                ((DesignerCommand)g[i]).Undo();
            redo.Add(g);
            AfterUndoRedo();
        }

        private void Redo()
        {
            if (redo.Count == 0)
                return;
            ArrayList g = (ArrayList)redo[redo.Count - 1];
            redo.RemoveAt(redo.Count - 1);
            foreach (DesignerCommand c in g)
                c.Redo();
            undo.Add(g);
            AfterUndoRedo();
        }

        private void AfterUndoRedo()
        {
            // The document is marked modified even when undo returns it to its saved state.
            modified = true;
            // The selection is reset to the page, because selected controls may have been removed.
            selection.Select(CurrentPage);
            UpdateTools(ChangedArgs());
            UpdateView();
        }

        #endregion

        #region Editing

        public void DeleteSelectedObjects()
        {
            ArrayList del = new ArrayList();
            // Pages, and controls whose parent is not a container, are skipped.
            foreach (ReportControl c in selection.Selection)
                if (!(c is Page) && c.Parent is IContainerControl)
                    del.Add(c);
            if (del.Count == 0)
                return;
            BeginCommand();
            foreach (ReportControl c in del)
            {
                ReportControlCollection coll = ((IContainerControl)c.Parent).Controls;
                // The index is read before removal so the RemoveCommand can restore the control to
                // the same place; all the removals form one undo step.
                int i = coll.IndexOf(c);
                coll.Remove(c);
                AddCommand(new RemoveCommand(c, coll, i));
            }
            EndCommand();
            // After deleting, the page is selected, the bands are restacked and the view is
            // redrawn.
            selection.Select(CurrentPage);
            LayoutBands();
            UpdateView();
        }

        private void CopyObjects()
        {
            ArrayList xml = new ArrayList();
            // Each selected control except pages is serialized to its own XML string.
            foreach (ReportControl c in selection.Selection)
                if (!(c is Page))
                {
                    StringWriter sw = new StringWriter();
                    new XmlSerializationManager().Serialize(c, sw);
                    xml.Add(sw.ToString());
                }
            // The strings are joined with a NUL character, which PasteObjects splits on. Nothing
            // goes to the clipboard when only pages are selected.
            if (xml.Count > 0)
                Clipboard.SetData(ClipboardFormat, string.Join("\0", (string[])xml.ToArray(typeof(string))));
        }

        private void PasteObjects()
        {
            string data = Clipboard.GetData(ClipboardFormat) as string;
            // Pasting needs data in the custom format and a current page.
            if (data == null || CurrentPage == null)
                return;
            ArrayList pasted = new ArrayList();
            BeginCommand();
            foreach (string xml in data.Split('\0'))
            {
                ReportControl c = (ReportControl)new XmlSerializationManager().DeSerialize(new StringReader(xml));
                // A unique name is built from the type name with its first letter lower-cased: a
                // DataBand becomes dataBand1, or dataBand2 if that name is taken.
                c.Name = GetNewName(c.GetType().Name.Substring(0, 1).ToLower() + c.GetType().Name.Substring(1));
                // The control goes into the container that FindParent returns, or else the page;
                // if either side rejects the pairing, the page is used.
                IContainerControl parent = CurrentPage.FindParent(c) ?? CurrentPage;
                if (!parent.IsValidChild(c) || !c.IsValidParent((ReportControl)parent))
                    parent = CurrentPage;
                parent.Controls.Add(c);
                // The control is added at the end, so the command's index is the last position.
                AddCommand(new AddCommand(c, parent.Controls, parent.Controls.Count - 1));
                pasted.Add(c);
            }
            EndCommand();
            // The pasted controls become the selection, and all of them form one undo step.
            selection.Select((ReportControl[])pasted.ToArray(typeof(ReportControl)));
            LayoutBands();
            UpdateView();
        }

        // Stacks the bands of the current page (and of its data bands) from the top, in render
        // order, each below the caption of the next, when AutoLayoutBands is on.
        public void LayoutBands()
        {
            // Bands are moved directly, and these moves are not recorded as commands.
            if (autoLayoutBands && CurrentPage != null)
                Stack(CurrentPage.Controls, CurrentPage.GetInternalRectangle().Y);
        }

        /// <summary>
        /// Returns the y below the last band. For example, starting at 10 with bands 100 and 50
        /// high, the first band is placed at y 55 and the second at y 200, and 250 is returned.
        /// </summary>
        private float Stack(ReportControlCollection controls, float y)
        {
            ArrayList bands = new ArrayList();
            foreach (ReportControl c in controls)
                if (c is BandBase)
                    bands.Add(c);
            // Bands are sorted by SortPriority and then by their current Y, so bands of the same
            // kind keep their visual order.
            bands.Sort(new BandOrder());
            foreach (BandBase b in bands)
            {
                y += CaptionHeight;
                // X is kept; only Y changes.
                b.Location = new Vector(b.Location.X, y);
                if (b is DataBand)
                {
                    // A data band's children are stacked from 0 inside it, and its height is that
                    // stack plus half a caption, with one caption as the minimum. One inner band
                    // 30 high gives 45 + 30 + 22.5 = 97.5; an empty data band gets 45.
                    float inner = Stack(b.Controls, 0);
                    b.Size = new Vector(b.Size.Width, Math.Max(inner + CaptionHeight / 2, CaptionHeight));
                }
                y += b.Size.Height;
            }
            return y;
        }

        private class BandOrder : IComparer
        {
            public int Compare(object x, object y)
            {
                BandBase a = (BandBase)x, b = (BandBase)y;
                int c = a.SortPriority.CompareTo(b.SortPriority);
                return c != 0 ? c : a.Location.Y.CompareTo(b.Location.Y);
            }
        }

        private void CheckScript()
        {
            // Generates and compiles the document's script; the error list is refreshed whatever
            // the outcome.
            ScriptGenerator sg = new ScriptGenerator(document);
            try
            {
                sg.GenerateScript();
                sg.CompileScript();
                // The results are kept only when the compiler reported errors or warnings;
                // otherwise they are cleared.
                compilerResults = sg.CompilerResults != null && sg.CompilerResults.Errors.Count > 0 ? sg.CompilerResults : null;
                SetStatusText("Skript je v pořádku");
            }
            catch (ScriptException e)
            {
                // The ScriptException carries the compiler output for the error list.
                compilerResults = e.CompilerResults;
                SetStatusText("Skript obsahuje chyby");
            }
            // Only the error list flag is set, so other tools ignore this update.
            DesignerToolArgs args = new DesignerToolArgs();
            args.UpdateErrorList = true;
            UpdateTools(args);
        }

        private void Preview()
        {
            ReportGenerator gen = new ReportGenerator();
            if (dataSourceManager != null)
            {
                // Every data source the manager knows is resolved and passed to the generator by
                // name, as two parallel arrays.
                string[] names = dataSourceManager.GetKnownDataSourceNames();
                object[] items = new object[names.Length];
                for (int i = 0; i < names.Length; i++)
                    items[i] = dataSourceManager.GetDataSource(names[i]);
                gen.DataSources = new ObjectPointerCollection(names, items);
            }
            gen.Document = document;
            try
            {
                gen.Prepare();
            }
            catch (ScriptException e)
            {
                // Script errors go to the error list instead of a message box, and no preview
                // opens.
                compilerResults = e.CompilerResults;
                DesignerToolArgs args = new DesignerToolArgs();
                args.UpdateErrorList = true;
                UpdateTools(args);
                return;
            }
            catch (Exception e)
            {
                // A data source or script failure: the designer stays open.
                MessageBox.Show(e.Message, "Návrhář sestav", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The preview is modal, owned by the designer, and opens only after Prepare succeeds.
            using (PreviewForm f = new PreviewForm(gen))
                f.ShowDialog(this);
        }

        #endregion

        #region View and tools

        public void UpdateView()
        {
            UpdateScrollBars();
            paintBox.Invalidate();
            // Only the status bar is refreshed here, with empty flags, because it shows page and
            // zoom; other tools wait for UpdateTools.
            foreach (IDesignerTool t in tools)
                if (t is DesignerStatusBar)
                    t.UpdateTool(new DesignerToolArgs());
        }

        public void InvalidateView()
        {
            paintBox.Invalidate();
        }

        public void SetStatusText(string text)
        {
            // A copy of the list is iterated, so a tool may change Tools during the call.
            foreach (IDesignerTool t in tools.ToArray())
                t.SetStatusText(text);
        }

        private void UpdateTools(DesignerToolArgs args)
        {
            foreach (IDesignerTool t in tools.ToArray())
                t.UpdateTool(args);
            // The action states are refreshed after every tool update.
            UpdateActions();
        }

        private static DesignerToolArgs SelectionArgs()
        {
            DesignerToolArgs a = new DesignerToolArgs();
            a.SelectionChange = true;
            return a;
        }

        private static DesignerToolArgs ChangedArgs()
        {
            DesignerToolArgs a = new DesignerToolArgs();
            a.DocumentChanged = true;
            return a;
        }

        private void ViewNeedInvalidate(object sender, EventArgs e)
        {
            // A redraw requested by the controller also refreshes the scroll bars and the status
            // bar.
            UpdateView();
        }

        private void UpdateScrollBars()
        {
            hScroll.Enabled = viewController.HScrollBarActive;
            if (hScroll.Enabled)
            {
                // A Windows scroll bar's value can reach at most Maximum - LargeChange + 1, so
                // LargeChange - 1 is added to Maximum. A controller maximum of 300 with a page of
                // 100 gives Maximum 399 and values up to 300.
                hScroll.Maximum = (int)Math.Round(viewController.HScrollBarMaximum + viewController.HScrollBarLarge - 1);
                hScroll.LargeChange = (int)Math.Round(viewController.HScrollBarLarge);
                // The small change is at least 1, so arrow clicks always move the bar.
                hScroll.SmallChange = (int)Math.Round(Math.Max(viewController.HScrollBarSmall, 1));
                hScroll.Value = (int)Math.Round(viewController.HScrollBarPosition);
            }
            vScroll.Enabled = viewController.VScrollBarActive;
            if (vScroll.Enabled)
            {
                vScroll.Maximum = (int)Math.Round(viewController.VScrollBarMaximum + viewController.VScrollBarLarge - 1);
                vScroll.LargeChange = (int)Math.Round(viewController.VScrollBarLarge);
                vScroll.SmallChange = (int)Math.Round(Math.Max(viewController.VScrollBarSmall, 1));
                vScroll.Value = (int)Math.Round(viewController.VScrollBarPosition);
            }
        }

        private void PaintBoxPaint(object sender, PaintEventArgs e)
        {
            viewController.Paint(e.Graphics);
            if (document != null && document.ShowGrid && CurrentPage != null && GridStep > 0)
            {
                // Grid dots, only when they are at least 4 pixels apart.
                Vector step = viewController.PointToScreen(new Vector(GridStep, GridStep)) - viewController.PointToScreen(new Vector(0, 0));
                // step is the screen distance of one grid step. For example, if one step maps to
                // 10 pixels the dots are drawn, and at 3 pixels none are; only the X distance is
                // checked.
                if (step.X >= 4)
                {
                    Vector size = CurrentPage.Size;
                    // Walks the page in document units and draws a one-pixel dot for each grid
                    // point that falls inside the paint box.
                    for (float x = 0; x < size.Width; x += GridStep)
                        for (float y = 0; y < size.Height; y += GridStep)
                        {
                            Vector p = viewController.PointToScreen(new Vector(x, y));
                            if (p.X >= 0 && p.Y >= 0 && p.X < paintBox.Width && p.Y < paintBox.Height)
                                e.Graphics.FillRectangle(Brushes.Silver, p.X, p.Y, 1, 1);
                        }
                }
            }
            // The mouse mode paints over the page, and only while a document is attached.
            if (document != null)
                mouseMode.Paint(e);
        }

        private void PaintBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Delete runs the same action as the menu command.
            if (e.KeyCode == Keys.Delete)
                Actions["DeleteObjects"].ExecuteAction();
        }

        #endregion

        #region Actions

        private void AddAction(string name, string text, EventHandler execute)
        {
            // The Action constructor receives the collection; UpdateActions and PaintBoxKeyDown
            // later find the action there by name.
            new Action(actions, name, text, text, false, execute);
        }

        private void CreateActions()
        {
            // The mode actions switch the mouse mode, and the MouseMode setter updates their
            // checked states.
            AddAction("SelectMode", "Výběr", delegate { MouseMode = DesignerMouseMode.Select; });
            AddAction("PanMode", "Posun", delegate { MouseMode = DesignerMouseMode.Pan; });
            AddAction("ZoomInMode", "Zvětšit", delegate { MouseMode = DesignerMouseMode.ZoomIn; });
            AddAction("ZoomOutMode", "Zmenšit", delegate { MouseMode = DesignerMouseMode.ZoomOut; });
            AddAction("WindowZoomMode", "Zvětšit výřez", delegate { MouseMode = DesignerMouseMode.WindowZoom; });
            AddAction("DynamicZoomMode", "Plynulé zvětšení", delegate { MouseMode = DesignerMouseMode.DynamicZoom; });
            AddAction("NewDocument", "Nová sestava", delegate
            {
                // Unsaved changes are offered for saving first; a cancel keeps the current
                // document.
                if (!CheckSaveDocument()) return;
                Document d = new Document();
                // A new document starts with one empty page.
                d.Pages.Add(new Page());
                AttachDocument(string.Empty, d);
            });
            AddAction("Open", "Otevřít", delegate
            {
                if (!CheckSaveDocument()) return;
                using (OpenFileDialog d = new OpenFileDialog())
                {
                    d.Filter = "Sestava (*.xml)|*.xml|Všechny soubory (*.*)|*.*";
                    if (d.ShowDialog() != DialogResult.OK) return;
                    // The deserialized object is cast to Document and attached with its file name,
                    // so a later Save writes back to that file.
                    using (FileStream fs = new FileStream(d.FileName, FileMode.Open, FileAccess.Read))
                        AttachDocument(d.FileName, (Document)new XmlSerializationManager().DeSerialize(fs));
                }
            });
            AddAction("Save", "Uložit", delegate { Save(false); });
            AddAction("SaveAs", "Uložit jako", delegate { Save(true); });
            AddAction("DeleteObjects", "Odstranit", delegate { DeleteSelectedObjects(); });
            // Cut is a copy followed by a delete, and only the delete enters the undo history.
            AddAction("CutObjects", "Vyjmout", delegate { CopyObjects(); DeleteSelectedObjects(); });
            AddAction("CopyObjects", "Kopírovat", delegate { CopyObjects(); });
            AddAction("PasteObjects", "Vložit", delegate { PasteObjects(); });
            // This action and others that use document depend on UpdateActions disabling them
            // while no document is attached.
            AddAction("AddPage", "Přidat stránku", delegate
            {
                Page p = new Page();
                // Page actions change the document directly, without undo commands; the new page
                // gets a free name and becomes the current page.
                p.Name = GetNewName("page");
                document.Pages.Add(p);
                modified = true;
                UpdateTools(ChangedArgs());
                PageNumber = document.Pages.Count - 1;
            });
            AddAction("DeletePage", "Odstranit stránku", delegate
            {
                // The last remaining page cannot be deleted. The stored number is clamped before
                // the setter runs, so deleting index 2 of 3 pages leaves index 1.
                if (document.Pages.Count < 2) return;
                document.Pages.Remove(CurrentPage);
                modified = true;
                pageNumber = Math.Min(pageNumber, document.Pages.Count - 1);
                UpdateTools(ChangedArgs());
                PageNumber = pageNumber;
            });
            // Puts the document itself into the selection, so the property grid shows its
            // properties.
            AddAction("DocumentProperties", "Vlastnosti sestavy", delegate { selection.SelectedObject = document; });
            AddAction("PageProperties", "Vlastnosti stránky", delegate { selection.Select(CurrentPage); });
            AddAction("CustomZoom", "Velikost...", delegate
            {
                using (ZoomForm f = new ZoomForm())
                {
                    f.ZoomScale = viewController.Zoom.Scale;
                    // Only OK applies the scale chosen in the dialog.
                    if (f.ShowDialog() == DialogResult.OK)
                        viewController.Zoom = new Zoom(f.ZoomScale);
                }
            });
            AddAction("Undo", "Zpět", delegate { Undo(); });
            AddAction("Redo", "Znovu", delegate { Redo(); });
            AddAction("Preview", "Náhled", delegate { Preview(); });
            AddAction("CheckScript", "Kontrola skriptu", delegate { CheckScript(); });
            // Arrange codes: 0 brings to front, 1 moves up one level, 2 moves down one level, and
            // any other value sends to back.
            AddAction("BringToFront", "Do popředí", delegate { Arrange(0); });
            AddAction("MoveForward", "O úroveň výš", delegate { Arrange(1); });
            AddAction("MoveBack", "O úroveň níž", delegate { Arrange(2); });
            AddAction("SendToBack", "Do pozadí", delegate { Arrange(3); });
            AddAction("PageWidth", "Šířka stránky", delegate { viewController.Zoom = new Zoom(ZoomMode.PageWidth); });
            AddAction("WholePage", "Celá stránka", delegate { viewController.Zoom = new Zoom(ZoomMode.WholePage); });
            AddAction("ActualSize", "Skutečná velikost", delegate { viewController.Zoom = new Zoom(1f); });
            AddAction("ShowGrid", "Zobrazit mřížku", delegate { document.ShowGrid = !document.ShowGrid; UpdateActions(); InvalidateView(); });
            AddAction("SnapToGrid", "Přichytit k mřížce", delegate { GridEnabled = !GridEnabled; UpdateActions(); });
            AddAction("ShowObjectBounds", "Zobrazit hranice", delegate { viewController.ShowBounds = !viewController.ShowBounds; UpdateActions(); });
            // Turning auto layout on restacks the bands at once; turning it off leaves them where
            // they are.
            AddAction("LayoutBands", "Uspořádat pásy", delegate { autoLayoutBands = !autoLayoutBands; LayoutBands(); UpdateActions(); UpdateView(); });
        }

        /// <summary>
        /// Reorders each selected control within its parent collection and records only the moves
        /// that changed an index.
        /// </summary>
        private void Arrange(int how)
        {
            BeginCommand();
            foreach (ReportControl c in selection.Selection)
            {
                // Pages, and controls without a container parent, are skipped.
                if (c is Page || !(c.Parent is IContainerControl))
                    continue;
                ReportControlCollection coll = ((IContainerControl)c.Parent).Controls;
                int old = coll.IndexOf(c);
                switch (how)
                {
                    case 0: c.BringToFront(); break;
                    case 1: c.MoveForward(); break;
                    case 2: c.MoveBackward(); break;
                    default: c.PutToBack(); break;
                }
                int now = coll.IndexOf(c);
                if (now != old)
                {
                    // A move is recorded as a remove at the old index followed by an add at the
                    // new one; undo runs the pair in reverse order.
                    AddCommand(new RemoveCommand(c, coll, old));
                    AddCommand(new AddCommand(c, coll, now));
                }
            }
            // If nothing moved, the group is empty and EndCommand drops it.
            EndCommand();
            InvalidateView();
        }

        private void UpdateActions()
        {
            bool doc = document != null;
            bool objects = false;
            // The object actions need at least one selected control that is not a page.
            foreach (ReportControl c in selection.Selection)
                if (!(c is Page))
                    objects = true;
            // Without a document only NewDocument and Open stay enabled; the assignments below
            // refine this.
            foreach (Action a in actions)
                a.Enabled = doc || a.Name == "NewDocument" || a.Name == "Open";
            if (mouseMode != null)
            {
                actions["SelectMode"].Checked = mouseMode is SelectMouseMode;
                actions["PanMode"].Checked = mouseMode is PanMouseMode;
                actions["ZoomInMode"].Checked = mouseMode is ZoomInMouseMode;
                actions["ZoomOutMode"].Checked = mouseMode is ZoomOutMouseMode;
                actions["WindowZoomMode"].Checked = mouseMode is WindowZoomMouseMode;
                actions["DynamicZoomMode"].Checked = mouseMode is DynamicZoomMouseMode;
            }
            // These assignments override the loop above, so the object actions need a selected
            // control even when a document is attached.
            foreach (string n in new string[] { "DeleteObjects", "CutObjects", "CopyObjects", "BringToFront", "MoveForward", "MoveBack", "SendToBack" })
                actions[n].Enabled = objects;
            actions["Undo"].Enabled = undo.Count > 0;
            actions["Redo"].Enabled = redo.Count > 0;
            // Save is enabled only when there is a document with unsaved changes.
            actions["Save"].Enabled = doc && modified;
            actions["DeletePage"].Enabled = doc && document.Pages.Count > 1;
            actions["ShowGrid"].Checked = doc && document.ShowGrid;
            actions["SnapToGrid"].Checked = GridEnabled;
            actions["ShowObjectBounds"].Checked = viewController.ShowBounds;
            actions["LayoutBands"].Checked = autoLayoutBands;
        }

        #endregion

        #region IReportDesignerService

        ReportControl IReportDesignerService.ReportControl
        {
            // Editors see the selection's main control.
            get { return selection.Main; }
        }

        JalveVex.Basics.Drawing.Unit JalveVex.Basics.Drawing.Design.IMeasureUnitService.MeasureUnit
        {
            // Returns centimeters when no document is attached.
            get { return document == null ? JalveVex.Basics.Drawing.Unit.Centimeter : document.MetricUnit; }
        }

        void IReportDesignerService.ObjectBindingChanged(object component, string name, string oldValue, string newValue)
        {
            // A binding change only marks the document modified; no undo command is recorded.
            modified = true;
            UpdateActions();
        }

        void IReportDesignerService.ObjectPropertyChanged(object component, string name, object oldValue, object newValue)
        {
            // A property change from an editor becomes a command that joins an open group or forms
            // its own undo step.
            AddCommand(new ChangePropertyCommand(component, name, newValue, oldValue));
            UpdateView();
        }

        protected override object GetService(Type service)
        {
            // The designer itself answers for both of its service interfaces; other requests go to
            // the base control.
            if (service == typeof(IReportDesignerService) || service == typeof(JalveVex.Basics.Drawing.Design.IMeasureUnitService))
                return this;
            return base.GetService(service);
        }

        object IServiceProvider.GetService(Type service)
        {
            // Callers through IServiceProvider reach the same lookup as the protected override.
            return GetService(service);
        }

        // A site through which a tool's component (the property grid) gets the designer's services.
        internal ISite CreateSite(IComponent component)
        {
            return new DesignerSite(this, component);
        }

        /// <summary>
        /// A minimal ISite: it has no container, is not in design mode, takes the designer's name
        /// and passes every service request to the designer.
        /// </summary>
        private class DesignerSite : ISite
        {
            private ReportDesigner designer;
            private IComponent component;

            public DesignerSite(ReportDesigner designer, IComponent component)
            {
                this.designer = designer;
                this.component = component;
            }

            public IComponent Component { get { return component; } }
            public IContainer Container { get { return null; } }
            public bool DesignMode { get { return false; } }
            /// <summary>
            /// The name setter ignores its value.
            /// </summary>
            public string Name { get { return designer.Name; } set { } }

            public object GetService(Type service)
            {
                return designer.GetService(service);
            }
        }

        #endregion
    }
}
