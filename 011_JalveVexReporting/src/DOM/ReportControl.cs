namespace JalveVex.Reporting.DOM
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using JalveVex.Reporting.Rendering;
	using JalveVex.Basics.Drawing ;


	/// <summary>
    /// Provides the minimal set of properties and methods for all report controls in a report template.
    /// </summary>
    [ToolboxItemFilter("ReportSharpShooter")]
    [JalveVex.Basics.NeedRegister]
    public class ReportControl : ReportComponent
	{
		private string bookmark = string.Empty;
        private string hyperlink = string.Empty;
        private string toolTip = string.Empty; 
        private string tag = string.Empty; 
        private VectorRect bounds;
        private ReportComponent parent;
        /// <summary>
        /// An empty style name means the effective style comes from the nearest ReportControl
        /// parent (see StyleName).
        /// </summary>
        private string styleName = string.Empty;
        private bool visible = true;
        /// <summary>
        /// Stays 0 until CalculateRenderHeight runs during Prepare, and RenderLocation sizes the
        /// production from it.
        /// </summary>
        private float renderHeight = 0;

        private ReportDataBindingCollection dataBindings = new ReportDataBindingCollection();
        private string generateScript = string.Empty;

        /// <summary>
        /// Enables the set of standard controls.
        /// </summary>
        public static readonly ArrayList ControlTypes = new ArrayList();
        /// <summary>
        /// Guards Register so the standard control types are added to the static ControlTypes list
        /// only once.
        /// </summary>
        private static bool isRegistered = false;

        public ReportControl()
        {
        }

        #region Properties
        /// <summary>
        /// Gets or sets the rectangular bounds of the report control.
        /// </summary>
        /// <value>A VectorRect that represents the rectangular bounds of the report control.</value>
        [Category("Layout")]
        [Browsable(false)]
        public virtual VectorRect Bounds
        {
            get
            {
                // Every read passes the stored bounds through ReCalculateBounds and keeps the
                // result. A derived class can therefore force its layout without the setter, and
                // no "Bounds" notification is raised for such an adjustment. BandBase uses this to
                // pin X and Width to the page.
                bounds = ReCalculateBounds(bounds);
                return bounds;
            }
            set
            {
                // Only a changed value is stored and announced.
                if (bounds != value)
                {
                    bounds = value;
                    RaisePropertyChanged("Bounds");
                }
            }
        }
        /// <summary>
        /// Gets or sets the coordinates of the upper-left corner of the control relative to the upper-left
        /// corner of its container.
        /// </summary>
        /// <value>A Vector that represents the upper-left corner of the control relative to the
        /// upper-left corner of its parent control.</value>
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        [Category("Layout")]
        [ReportBindable]
        public Vector Location
        {
            get
            {
                return Bounds.Location;
            }
            set
            {
                if (value != Bounds.Location)
                {
                    // Keeps the current Size. The Bounds setter raises "Bounds" before "Location"
                    // is raised here.
                    Bounds = new VectorRect(value, Size);
                    RaisePropertyChanged("Location");
                }
            }
        }
        /// <summary>
        /// Gets or sets the size of the control.
        /// </summary>
        /// <value>A Vector that represents the width and height of the report control.</value>
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        [ReportBindable]
        [Category("Layout")]
        public Vector Size
        {
            get
            {
                return Bounds.Size;
            }
            set
            {
                if (value != Bounds.Size)
                {
                    // Keeps Location and replaces only the size. Only the "Bounds" notification is
                    // raised.
                    Bounds = (VectorRect)new RectangleF((PointF)Location, (SizeF) value);
                }
            }
        }
        /// <summary>
        /// Gets or sets the coordinates of the upper-left corner of the control relative to the upper-left
        /// corner of its page.
        /// </summary>
        /// <value>A Vector that represents the upper-left corner of the control relative to the
        /// upper-left corner of its page.</value>
        [Browsable(false)]
        public Vector PageLocation
        {
            get
            {
                // Page coordinates are Location summed over the chain of ReportControl parents,
                // and any other parent ends the chain. For example, Location (10,5) inside a
                // parent at page (100,200) gives (110,205).
                if (Parent == null || !(Parent is ReportControl))
                    return Location;
                else
                    return Location + (Parent as ReportControl).PageLocation;
            }
            set
            {
                // PageLocation - Location is the parent's page offset, and subtracting it from the
                // target gives the local location. For example, a parent at page (100,200) and a
                // target of (150,260) give Location (50,60).
                Location = -(PageLocation - Location) + value;
            }
        }
        /// <summary>
        /// Gets or sets the size and location of the control including its nonclient elements, in
        /// page coordinates.
        /// </summary>
        /// <value>A VectorRect that represents the size and location of the control including its
        /// nonclient elements in pixels, relative to the page.</value>
        [Browsable(false)]
        public VectorRect PageBounds
        {
            get
            {
                return new VectorRect(PageLocation, Size);
            }
            set
            {
                // Location is set first, and Size then rebuilds Bounds around the new Location, so
                // both changes are kept.
                PageLocation = value.Location;
                Size = value.Size;
            }
        }

        /// <summary>
        /// Gets or sets the bookmark of the control.
        /// </summary>
        /// <value>The bookmark name.</value>
        [ReportBindable]
        [Category("Navigation")]
        [DefaultValue("")]
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        public string Bookmark
        {
            get { return bookmark; }
            set
            {
                bookmark = value;
            }
        }
        /// <summary>
        /// Gets or sets the hyperlink on the control.
        /// </summary>
        /// <value>The URL to navigate to when the control is clicked.</value>
        [DefaultValue("")]
        [ReportBindable]
        [Category("Navigation")]
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        public string Hyperlink
        {
            get { return hyperlink; }
            set
            {
                hyperlink = value;
            }
        }
        /// <summary>
        /// Gets or sets the text that appears when the mouse pointer is positioned over the control.
        /// </summary>
        /// <value>The tool-tip text.</value>
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        [Category("Appearance")]
        [DefaultValue("")]
        [ReportBindable]
        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
            }
        }
        /// <summary>
        /// Gets or sets a string that contains data about the control.
        /// </summary>
        /// <value>A string that contains data about the control.
        /// The default is an empty string.</value>
        [DefaultValue("")]
        [ReportBindable]
        [Category("Data")]
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        public string Tag
        {
            get { return tag; }
            set
            {
                tag = value;
            }
        }

        /// <summary>
        /// Gets or sets parent report component.
        /// </summary>
        /// <value>Value of <see cref="Parent"/> property determines parent report component.</value>
        [Browsable(false)]
        public ReportComponent Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// Gets report document.
        /// </summary>
        /// <value>Value of <see cref="Document"/> property specifies report document
        /// to which this control belongs.</value>
        [Browsable(false)]
        public Document Document
        {
            get
            {
                // Walks up through ReportControl parents until a Document is found. No parent, or
                // any other parent type, yields null.
                if (parent == null)
                    return null;
                if (parent is Document)
                    return parent as Document;
                if (parent is ReportControl)
                    return (parent as ReportControl).Document;
                return null;
            }
        }

        /// <summary>
        /// Gets the page object that contains this report control.
        /// </summary>
        /// <value>Value of <see cref="Page"/> property specifies report page
        /// to which this report control belongs.</value>
        [Browsable(false)]
        public Page Page
        {
            get
            {
                // Walks up through ReportControl parents until a Page is found. A control hanging
                // directly off a Document has no Page.
                if (parent == null)
                    return null;
                if (parent is Page)
                    return parent as Page;
                if (parent is ReportControl)
                    return (parent as ReportControl).Page;
                return null;
            }
        }
        /// <summary>
        /// Gets the render engine of the document that contains this report control.
        /// </summary>
        /// <value>Value of <see cref="Engine"/> property specifies the render engine
        /// of the report document.</value>
        [Browsable(false)]
        public Rendering.RenderEngine Engine
        {
            get
            {
                Rendering.RenderEngine v;
                Document doc = Document;
                if (doc == null)
                    v = null;
                else
                    v = doc.Engine;
                // Throws instead of returning null. Every member that touches Engine (the
                // OnGenerate error path, RenderLocation, caret updates) needs the control attached
                // to a Document that has an engine.
                if (v == null)
                    throw new InvalidOperationException("Engine is not available in current state");
                return v;
            }
        }

        /// <summary>
        /// Gets or sets the name of the style associated with the report control.
        /// </summary>
        /// <value>The name of the style.</value>
        [Category("Appearance")]
        [Editor(typeof(Design.StyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ReportBindable]
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        [RefreshProperties(RefreshProperties.All)]
        public string StyleName
        {
            get
            {
                // An empty own name falls back to the parent's effective StyleName, recursively up
                // the chain.
                if (styleName == string.Empty && Parent != null && Parent is ReportControl)
                    return ((ReportControl)Parent).StyleName;
                else
                    return styleName;
            }
            set
            {
                styleName = value;
            }
        }
        /// <summary>
        /// Method basically required by serializers infrastructure to determine whether StyleName should
        /// be serialized.
        /// </summary>
        public bool ShouldSerializeStyleName()
        {
            // Tests the field, not the property, so a name inherited from the parent is never
            // serialized.
            return styleName != string.Empty;
        }
        /// <summary>
        /// Method basically required by designer's infrastructure to reset StyleName to empty string.
        /// </summary>
        public void ResetStyleName()
        {
            styleName = string.Empty;
        }
        /// <summary>
        /// Gets or sets value indicating whether control is visible
        /// at report rendering.
        /// </summary>
        /// <value>Value of <see cref="Visible"/> property determines whether control is visible
        /// at report rendering.</value>
        [ReportBindable]
        [DefaultValue(true)]
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        [Category("Render")]
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        /// <summary>
        /// Gets the height of the control that was actually rendered. Used in rendering
        /// calculations.
        /// </summary>
        /// <value>The render height.</value>
        [Browsable(false)]
        public float RenderHeight
        {
            get { return renderHeight; }
            set { renderHeight = value; }
        }

        /// <summary>
        /// Gets report data bindings.
        /// </summary>
        /// <value>Value of <see cref="DataBindings"/> property specifies collection of data bindings
        /// associated with this controls for generated script.</value>
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Entity)]
        [Browsable(false)]
        [Category("Data")]
        public ReportDataBindingCollection DataBindings
        {
            get { return dataBindings; }
        }
        /// <summary>
        /// Gets or sets script text which will be executed on
        /// <see cref="Generate"/> event.
        /// </summary>
        /// <value>Script text which will be executed on
        /// Generate event.</value>
        [Editor(typeof(Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Script")]
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        [DefaultValue("")]
        public string GenerateScript
        {
            get { return generateScript; }
            set { generateScript = value; }
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when report control generates its content.
        /// </summary>
        event EventHandler generateHandlers;
        public event EventHandler Generate
        {
            add
            {
                EventHandler f1, f2;
                do
                {
                    // Lock-free add: combines against a snapshot and retries if another thread
                    // swapped the delegate in between, so no concurrent subscription is lost.
                    f1 = generateHandlers;
                    f2 = (EventHandler)System.Delegate.Combine(f1, value);
                } while (f1 != System.Threading.Interlocked.CompareExchange<EventHandler>(ref generateHandlers, f2, f1));
            }
            remove
            {
                EventHandler f1, f2;
                do
                {
                    // Same compare-and-swap retry as add, so a concurrent removal is not undone.
                    f1 = generateHandlers;
                    f2 = (EventHandler)System.Delegate.Remove(f1, value);
                } while (f1 != System.Threading.Interlocked.CompareExchange<EventHandler>(ref generateHandlers, f2, f1));
            }
        }
        /// <summary>
        /// This method raises a <see cref="Generate"/> event. Fires user-defined event handlers.
        /// </summary>
        /// <param name="e">Event arguments passed to event receivers</param>
        protected virtual void OnGenerate(EventArgs e)
        {
            if (generateHandlers != null)
            {
                try
                {
                    // A multicast invocation stops at the first handler that throws, and later
                    // handlers do not run.
                    generateHandlers(this, e);
                }
                catch (Exception ex)
                {
                    // The failure is wrapped with the control's Name and passed to Engine.Handle
                    // instead of escaping. Reaching Engine throws InvalidOperationException when
                    // the control has no document engine.
                    Engine.Handle(new ReportControlException(this, "User script failed in " + Name, ex));
                }
            }
        }
        /// <summary>
        /// Raises the Generate event.
        /// </summary>
        protected void RaiseGenerate()
        {
            OnGenerate(EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Adds the script of the <see cref="Generate"/> event to the collection when the control
        /// has script text or data bindings.
        /// </summary>
        /// <param name="scripts">The collection receiving the scripts.</param>
        public override void GetScripts(ScriptInfoCollection scripts)
        {
            base.GetScripts(scripts);
            // Bindings alone are enough to emit a Generate entry; its ScriptText is then empty.
            if (generateScript != string.Empty || dataBindings.Count != 0)
            {
                ScriptInfo info = new ScriptInfo();
                info.Control = this;
                info.EventArgType = typeof(EventArgs);
                info.EventDelegateType = typeof(EventHandler);
                info.EventName = "Generate";
                info.ScriptText = generateScript;
                info.Bindings = dataBindings;
                scripts.Add(info);
            }
        }

        /// <summary>
        /// Initializes a newly created control. Does nothing by default.
        /// </summary>
        public virtual void InitNew()
        {
        }

        /// <summary>
        /// Searches the control for the given text.
        /// </summary>
        /// <param name="pattern">The text to find.</param>
        /// <param name="options">The search options.</param>
        /// <returns>true if the text was found; the base implementation returns always false.</returns>
        public virtual bool FindText(string pattern, JalveVex.Reporting.View.FindTextOptions options)
        {
            return false;
        }

        /// <summary>
        /// Gets the style associated with the report control
        /// </summary>
        /// <returns>The style or null if it cannot be found.</returns>
        protected Style GetStyle() 
        {
            if (this.Document == null || this.Document.StyleSheet == null)
                return null;
            // Uses the inherited StyleName, so a child without its own name resolves to its
            // parent's style.
            return this.Document.StyleSheet.Styles[StyleName];
        }

        /// <summary>
        /// Paints the report control.
        /// </summary>
        /// <param name="args">The arguments containing the graphics to paint against, etc.</param>
        public void Paint(PaintArguments args)
        {
            // Bounds markers are drawn after OnPaint so they sit on top of the content.
            OnPaint(args);
            if (args.ShowBounds)
            {
                PaintBounds(args.Graphics);
            }
        }
        private void PaintBounds(Graphics g)
        {
            // Draws from (0,0), so it expects the graphics already translated to the control's
            // Location, as ContainerControl.OnPaint does.
            VectorRect bnds = new VectorRect(0, 0, Bounds.Width, Bounds.Height);
            Pen p = Pens.Gray;
            // Corner ticks are a third of the side, capped at 20 units. For example, a 45-high
            // control gets 15-unit vertical ticks and a 90-high one gets 20.
            Vector offV = new Vector(0, Math.Min(20, bnds.Height / 3));
            Vector offH = new Vector(Math.Min(20, bnds.Width / 3), 0);
            g.DrawLine(p, (PointF)bnds.TopLeft, (PointF)(bnds.TopLeft + offH));
            g.DrawLine(p, (PointF)bnds.TopLeft, (PointF)(bnds.TopLeft + offV));
            g.DrawLine(p, (PointF)bnds.BottomLeft, (PointF)(bnds.BottomLeft + offH));
            g.DrawLine(p, (PointF)bnds.BottomLeft, (PointF)(bnds.BottomLeft - offV));
            g.DrawLine(p, (PointF)bnds.TopRight, (PointF)(bnds.TopRight - offH));
            g.DrawLine(p, (PointF)bnds.TopRight, (PointF)(bnds.TopRight + offV));
            g.DrawLine(p, (PointF)bnds.BottomRight, (PointF)(bnds.BottomRight - offH));
            g.DrawLine(p, (PointF)bnds.BottomRight, (PointF)(bnds.BottomRight - offV));
        }

        /// <summary>
        /// This method should paint the report control onto a graphics.
        /// </summary>
        /// <param name="args">The arguments containing the graphics to paint against, etc.</param>
        protected virtual void OnPaint(PaintArguments args)
        {
        }
        /// <summary>
        /// This method updates location and/or size of the report control. This is default implementation
        /// and does nothing. Can be overrided in derived classes.
        /// </summary>
        /// <param name="currentBounds">Currecnt bounds of the control</param>
        /// <returns>Updated bounds of the control</returns>
        protected virtual VectorRect ReCalculateBounds(VectorRect currentBounds)
        {
            return currentBounds;
        }

        /// <summary>
        /// Gets the child or itself at the given point specified in the local coordinates.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns></returns>
        public virtual ReportControl ControlAt(PointF point)
        {
            // The point is in the parent's coordinates, the same space as Bounds.
            if (Bounds.Contains((Vector)point))
                return this;
            return null;
        }

        public virtual ReportControl ControlByName(string controlName)
        {
            // Exact, case-sensitive comparison.
            if (Name == controlName)
                return this;
            return null;
        }

        /// <summary>
        /// This method populates common properties of report control on the production.
        /// </summary>
        /// <param name="production">Reference to ReportControl that should be populated with common
        /// properties.</param>
        protected virtual void PopulateProperties(ReportControl production)
        {
            production.Name = Name;
            production.Bookmark = Bookmark;
            production.Hyperlink = Hyperlink;
            production.ToolTip = ToolTip;
            // Copies the effective StyleName, so an inherited style becomes an explicit one on the
            // production.
            production.StyleName = StyleName;
            production.Tag = Tag;
        }
        /// <summary>
        /// This method renders location of report control's production determining it as for calculating 
        /// product of report control.
        /// </summary>
        /// <param name="production">Reference to production which location should be rendered.</param>
        protected virtual void RenderLocation(ReportControl production)
        {
            // The production is offset by the engine caret and sized with RenderHeight instead of
            // the design height. On a control that was never prepared, RenderHeight is still 0.
            production.Location = Location + Engine.Caret;
            production.Size = new Vector(Size.Width, RenderHeight);
        }
        private object ConvertType(object value, Type destinationType)
        {
            // Returns the value itself when it already is the target type or a subclass. Otherwise
            // it tries the value's TypeConverter, then Convert.ChangeType, and returns null if
            // neither yields the target type. A null value throws at GetType, and
            // Convert.ChangeType throws when it cannot convert.
            if (value.GetType().IsSubclassOf(destinationType) || value.GetType() == destinationType)
                return value;
            TypeConverter c = TypeDescriptor.GetConverter(value.GetType());
            if (c != null && c.CanConvertTo(destinationType))
                return c.ConvertTo(value, destinationType);
            if (value is IConvertible)
            {
                object v = Convert.ChangeType(value, destinationType);
                if (v.GetType().IsSubclassOf(destinationType) || v.GetType() == destinationType)
                    return v;
            }
            return null;
        }

        /// <summary>
        /// Method obtains first object with specified class and name. Gets data item if
        /// given object is a band and return object equals otherwise.
        /// </summary>
        /// <param name="objectName">Object name</param>
        /// <param name="engine">Engine</param>
        /// <returns>First object with specified class and name.</returns>
        private object FindFirstObject(string objectName, Rendering.RenderEngine engine)
        {
            // The name "engine" is reserved and returns the engine before any control lookup.
            if (objectName == "engine")
                return engine;
            ReportComponent c = engine.TemplatePage.ControlByName(objectName);
            // A data band by that name yields its current DataItem. Any other control with that
            // name, or no control, falls through to engine.Objects, and null is returned if that
            // has nothing.
            if (c != null && c is IDataBand)
            {
                return (c as IDataBand).DataItem;
            }
            else
            {
                object obj = engine.Objects[objectName];
                if (obj != null)
                    return obj;
            }
            return null;
        }

        /// <summary>
        /// This method renders control's production.
        /// </summary>
        public virtual void Render()
        {
        }
        /// <summary>
        /// This method invokes before rendering start, and can be overrided to prepare
        /// control for renders.
        /// </summary>
        public virtual void Prepare()
        {
            // Generate runs first so scripts and bindings can change content or size before the
            // render height is measured.
            RaiseGenerate();
            CalculateRenderHeight();
        }

        /// <summary>
        /// This method calculates the height of the control that was actually rendered
        /// based on its content. Can be overrided for some classes to specifiy their
        /// own logic of calculating of render height.
        /// </summary>
        protected virtual void CalculateRenderHeight()
        {
            // The base height is the design height; BandBase measures its children instead.
            renderHeight = Size.Height;
        }

        /// <summary>
        /// This method updates render height of the control based on height of its
        /// parent band. Can be overrided for some classes to specify their
        /// own logic of calculating of render height.
        /// </summary>
        /// <param name="parentRenderHeight">The height of the control that was actually rendered.</param>
        public virtual void GrowRenderHeight(float parentRenderHeight)
        {
        }
        /// <summary>
        /// Indicates whether the specified control is valid within this one (as a parent).
        /// </summary>
        /// <param name="c">Control to test</param>
        /// <returns>true if control can be added to this control, false otherwise.
        /// Base implementation returns always true.</returns>
        public virtual bool IsValidParent(ReportControl c)
        {
            return true;
        }
        /// <summary>
        /// Determines a parent container for the specified control.
        /// </summary>
        /// <param name="c">Control to find a parent container for</param>
        /// <returns>A container which can accept the control as a child.</returns>
        public virtual IContainerControl FindParent(ReportControl c)
        {
            return null;
        }

        /// <summary>
        /// Moves control withing its parent coltrol one level forward in Z-order.
        /// </summary>
        public void MoveForward()
        {
            if (Parent != null && Parent is IContainerControl)
            {
                IContainerControl parent = (IContainerControl)Parent;
                // Controls order is the Z-order: index 0 is painted first and the last item is on
                // top. ContainerControl paints forward and hit-tests backward.
                int pos = parent.Controls.IndexOf(this);
                // The last item is already frontmost.
                if (pos < parent.Controls.Count - 1)
                {
                    parent.Controls.Remove(this);
                    parent.Controls.Insert(pos + 1, this);
                }
            }
        }

        /// <summary>
        /// Moves control withing its parent coltrol one level backward in Z-order.
        /// </summary>
        public void MoveBackward()
        {
            if (Parent != null && Parent is IContainerControl)
            {
                IContainerControl parent = (IContainerControl)Parent;
                int pos = parent.Controls.IndexOf(this);
                // Index 0 is already backmost.
                if (pos > 0)
                {
                    parent.Controls.Remove(this);
                    parent.Controls.Insert(pos - 1, this);
                }
            }
        }

        /// <summary>
        /// Moves control withing its parent coltrol to the bottom in Z-order, so that none of other siblings
        /// preceeds it.
        /// </summary>
        public void PutToBack()
        {
            if (Parent != null && Parent is IContainerControl)
            {
                IContainerControl parent = (IContainerControl)Parent;
                int pos = parent.Controls.IndexOf(this);
                // Nothing to do when already at index 0.
                if (pos > 0)
                {
                    parent.Controls.Remove(this);
                    parent.Controls.Insert(0, this);
                }
            }
        }

        /// <summary>
        /// Moves control withing its parent coltrol to the top in Z-order, so that none of other siblings
        /// overlaps the control.
        /// </summary>
        public void BringToFront()
        {
            if (Parent != null && Parent is IContainerControl)
            {
                IContainerControl parent = (IContainerControl)Parent;
                int pos = parent.Controls.IndexOf(this);
                int count = parent.Controls.Count;
                // After Remove the list holds count - 1 items, so inserting at count - 1 appends.
                // For example, with 4 controls the one at index 1 ends at index 3.
                if (pos < count - 1)
                {
                    parent.Controls.Remove(this);
                    parent.Controls.Insert(count - 1, this);
                }
            }
        }

        public static void RegisterControlType(Type ControlType)
        {
            // Duplicates are not filtered. Register relies on isRegistered to add the standard set
            // once.
            ControlTypes.Add(ControlType);
        }
        public static void Register()
        {
            if (!isRegistered)
            {
                RegisterControlType(typeof(TextBox));
                RegisterControlType(typeof(Picture));
                RegisterControlType(typeof(Shape));
                RegisterControlType(typeof(ZipCode));
                RegisterControlType(typeof(BarCode));
                RegisterControlType(typeof(RichText));
                RegisterControlType(typeof(WinFormsControl));
                RegisterControlType(typeof(PageHeader));
                RegisterControlType(typeof(DataBand));
                RegisterControlType(typeof(Header));
                RegisterControlType(typeof(GroupHeader));
                RegisterControlType(typeof(Detail));
                RegisterControlType(typeof(GroupFooter));
                RegisterControlType(typeof(Footer));
                RegisterControlType(typeof(PageFooter));
                RegisterControlType(typeof(PageOverlay));
                RegisterControlType(typeof(CrossBand));
                isRegistered = true;
            }
        }
    }
}
