/*
 * Implements the report designer's mouse tools as interchangeable modes: for selecting, moving,
 * resizing and lasso-selecting controls, for placing new or dragged-in controls, and for panning
 * and several kinds of zooming. The designer forwards mouse and paint events to whichever mode is
 * current, each mode keeps its own drag state between MouseDown, MouseMove and MouseUp, and
 * changes go back through the designer's ViewController, Selection and command recording. Every
 * mode reaches the view, selection and document only through its Designer property, so Designer
 * must be set before any event arrives; the static factories do not set it, while Clone copies it.
 * Edits made by dragging are wrapped between BeginCommand and EndCommand so that a gesture is
 * recorded as one command group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.View;
using System.Collections;
using ContainerControl = JalveVex.Reporting.DOM.ContainerControl;
using IContainerControl = JalveVex.Reporting.DOM.IContainerControl;

namespace JalveVex.Reporting.Designer
{
    /// <summary>
    /// Base class for all designer mouse tools; subclasses supply the event handlers and the paint
    /// overlay, and the base draws selection handles and handles the wheel.
    /// </summary>
    internal abstract class DesignerMouseMode
    {
		/// <summary>
		/// Owning designer; it stays null until assigned, and Selection and ViewController
		/// dereference it.
		/// </summary>
		private ReportDesigner designer = null;
		/// <summary>
		/// Cursor the designer shows for this mode; subclasses set it in their constructors and may
		/// change it while the mouse moves.
		/// </summary>
		public Cursor cursor = ReportCursors.Pan;

        public abstract void MouseDown(MouseModeArgs e);
        public abstract void MouseMove(MouseModeArgs e);
        public abstract void MouseUp(MouseModeArgs e);
        public abstract DesignerMouseMode Clone();
        public abstract void OnPaint(PaintEventArgs e);
        #region Mouse
        /// <summary>
        /// Any positive wheel delta calls MouseWheel(true), and zero or a negative delta calls
        /// MouseWheel(false).
        /// </summary>
        public virtual void MouseWheel(MouseModeArgs e)
        {
            if (e.Delta > 0)
                ViewController.MouseWheel(true);
            else
                ViewController.MouseWheel(false);
        }
        internal ReportDesigner Designer
        {
            get { return designer; }
            set { designer = value; }
        }

		public Cursor Cursor
		{
			get { return cursor; }
		}

		/// <summary>
		/// Each factory property builds a new instance on every access, so modes never share drag
		/// state and Designer must be assigned afterwards.
		/// </summary>
		public static DesignerMouseMode Pan
		{
			get{return new PanMouseMode();}
		}

		public static DesignerMouseMode Select
		{
			get{return new SelectMouseMode();}
		}

		public static DesignerMouseMode ZoomIn
		{
			get{return new ZoomInMouseMode();}
		}

		public static DesignerMouseMode ZoomOut
		{
			get{return new ZoomOutMouseMode();}
		}

		public static DesignerMouseMode WindowZoom
		{
			get{return new WindowZoomMouseMode();}
		}

		public static DesignerMouseMode DynamicZoom
		{
			get{return new DynamicZoomMouseMode();}
		}

		public SelectionGroup Selection
		{
			get{return this.Designer.Selection;}
		}

		internal JalveVex.Reporting.View.ViewController ViewController
		{
			get{return this.Designer.ViewController;}
		}

		/// <summary>
		/// Runs the mode's own overlay first, then draws eight handles over each selected control
		/// except a Page, so the handles stay on top of lasso or drag drawings.
		/// </summary>
		public virtual void Paint(PaintEventArgs e)
		{
			OnPaint(e);
			Rectangle r;
			bool IsContainer;
			Color colMain;
			Color colNext;
			int x,y;
			foreach(ReportControl control in this.Selection.Selection)
			{
				IsContainer = control is ContainerControl;
				if(!(control is Page))
				{
					// For a screen rectangle (10,20,100,40), corners land at x 10 and 110 and y 20
					// and 60, and midpoints at x = 10+50 = 60 and y = 20+20 = 40.
					r = (Rectangle)this.ViewController.ObjectBounds2Screen(control);
					colMain = Color.LightSteelBlue;
					colNext = Color.Azure;
					// The corners of the main selected control are drawn darker, so it stands out
					// among several selected ones.
					if(control == this.Selection.Main)
						colMain = Color.SteelBlue;
					DrawController(e.Graphics,r.Left,r.Top,colMain);
					DrawController(e.Graphics,r.Right,r.Bottom,colMain);
					DrawController(e.Graphics,r.Right,r.Top,colMain);
					DrawController(e.Graphics,r.Left,r.Bottom,colMain);
					x = r.Left+r.Width/2;
					y = r.Top+r.Height/2;
					DrawController(e.Graphics,r.Left,y,colNext);
					DrawController(e.Graphics,r.Right,y,colNext);
					DrawController(e.Graphics,x,r.Top,colNext);
					DrawController(e.Graphics,x,r.Bottom,colNext);
				}
			}
		}

		private void DrawController(Graphics g,int x,int y,Color color)
		{
			// Builds a 7 by 7 pixel ellipse from x-3 to x+3, so the handle is centred on the given
			// point.
			Rectangle r = new Rectangle(x-3,y-3,7,7);
			if(r.Width!=0 && r.Height !=0)
			{
				g.FillEllipse(new SolidBrush(color),r);
				g.DrawEllipse(Pens.Black,r);
			}
		}
		#endregion
	}

	#region MouseMode
	/// <summary>
	/// Story select mouse mode.
	/// </summary>
	internal class SelectMouseMode:DesignerMouseMode
	{
		/// <summary>
		/// Set only by the constructor that takes a type and copied by Clone; none of the shown
		/// handlers read it.
		/// </summary>
		private Type controlType = null;
		internal bool drag = false;
		internal int dragStartX;
		internal int dragStartY;
		/// <summary>
		/// Chooses how MouseMove treats the drag: a move of the whole selection, nothing for Copy,
		/// or a resize of the main control along the edges the handle names.
		/// </summary>
		internal DragMode dragMode = DragMode.None;
		/// <summary>
		/// Main control location when a move starts; MouseUp subtracts it from the final point to
		/// get the displacement it records.
		/// </summary>
		private Vector firstLocation;
		/// <summary>
		/// Unsnapped running location of the main control during a move; keeping it raw stops grid
		/// snapping from eating small mouse steps.
		/// </summary>
		private Vector movePoint;

		/// <summary>
		/// True while a rubber-band selection is drawn; fromSelection and toSelection hold its
		/// corners in screen pixels.
		/// </summary>
		private bool lassoMode = false;
		private ArrayList controlList = new ArrayList();
		private System.Drawing.RectangleF boundRect = System.Drawing.RectangleF.Empty;
		private PointF fromSelection;
		private PointF toSelection;

		/// <summary>
		/// Main control bounds when a resize starts, kept so MouseUp can record the change and its
		/// earlier value.
		/// </summary>
		internal VectorRect resizeRectOld;
		internal VectorRect resizeRect;
		#region Constructors
		public SelectMouseMode()
		{
			cursor = Cursors.Arrow;
		}

		public SelectMouseMode(Type controlType)
		{
			cursor = ReportCursors.Pen;
			this.controlType = controlType;
		}
		#endregion
		#region Mouse methods
		/// <summary>
		/// Only the left button acts; the handle hit test comes first, so a handle wins over the
		/// control beneath it.
		/// </summary>
		public override void MouseDown(MouseModeArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				bool shiftPressed = ((e.Keys & Keys.Shift)!=0);
				bool ctrlPressed = ((e.Keys & Keys.Control)!=0);
				ReportControl c = this.ViewController.GetObjectAt(new Point(e.X,e.Y));
				DragMode dm;
				ReportControl control = null;
				Vector v = ViewController.ScreenToPage(new Vector(e.X, e.Y));
				// The tolerance is divided by the zoom scale so handles keep the same size on
				// screen: at scale 2 it is 6.25 page units, at scale 0.5 it is 25.
				if (Selection.IsControllerPoint(v, out control, out dm, 12.5f / ViewController.Zoom.Scale))
				{
					Selection.Main = control;
					dragMode = dm;
					resizeRectOld = control.Bounds;
					resizeRect = control.Bounds;
					drag = true;
					dragStartX = e.X;
					dragStartY = e.Y;
				}
				else if(ctrlPressed || c is Page)
				{
					fromSelection = new PointF(e.X,e.Y);
					toSelection = new PointF(e.X,e.Y);
					lassoMode = true;
				}
				else if(c!=null)
				{
					// If the clicked control isn't selected it joins the selection with Shift, or
					// replaces it, and always replaces it when the page was the main selection. If
					// it is selected but not main, a plain click makes it main and Shift passes it
					// to Select. If it is already main, Shift passes it to Select when more than
					// one control is selected, and otherwise falls back to selecting the current
					// page.
					if(!Selection.Selection.Contains(c))
					{
						if(!(Selection.Main is Page))
							Selection.Select(c,shiftPressed);
						else
							Selection.Select(c);
					}
					else
						if(Selection.Main != c)
						if(!shiftPressed)
							Selection.Main = c;
						else
							Selection.Select(c,shiftPressed);
						else
						if(shiftPressed)
						{
							if(Selection.Selection.Count >1)
								Selection.Select(c,shiftPressed);
							else
								Selection.Select(this.Designer.Document.Pages[this.Designer.PageNumber]);
						}
					// Any non-empty selection arms a move drag from the press point, even on the
					// click that just changed the selection.
					if(Selection.Selection.Count>0)
					{
						drag = true;
						firstLocation = Selection.Main.Location;
						movePoint = Selection.Main.Location;
						dragMode = DragMode.Move;
						dragStartX = e.X;
						dragStartY = e.Y;
						this.Designer.UpdateView();
					}
					
				}

			}
		}
		public override void MouseMove(MouseModeArgs e)
		{
			if(drag)
			{
				if(dragMode == DragMode.Move)
				{
					// Screen pixel delta divided by 0.32 and by the zoom scale; for example 16
					// pixels at scale 2 gives 16/0.32/2 = 25 units.
					float dx = (e.X - dragStartX)/0.32f/ViewController.Zoom.Scale;
					float dy = (e.Y - dragStartY)/0.32f/ViewController.Zoom.Scale;
					movePoint += new Vector(dx, dy);
					Page page = this.Designer.Document.Pages[this.Designer.PageNumber];
					if(this.Designer.GridEnabled)
						Selection.Move(movePoint.Quant(this.Designer.GridStep,this.Designer.GridStep));
					else
						Selection.Move(movePoint);
					// The start point moves on every event, so each call adds only the step since
					// the last event.
					dragStartX = e.X;
					dragStartY = e.Y;
					this.Designer.UpdateView();
				}
				else if(dragMode == DragMode.Copy)
				{}
				else 
				{
					float dx = (e.X - dragStartX)/0.32f/ViewController.Zoom.Scale;
					float dy = (e.Y - dragStartY)/0.32f/ViewController.Zoom.Scale;
					if(dragMode==DragMode.ReSizeR  || dragMode==DragMode.ReSizeTR|| dragMode==DragMode.ReSizeBR)
					{
						resizeRect.Width +=dx;
					}
					// Left and top handles move the origin and shrink the size by the same amount,
					// so the opposite edge stays put; for example ReSizeTL with dx 5 adds 5 to X
					// and takes 5 from Width.
					if(dragMode==DragMode.ReSizeL  || dragMode==DragMode.ReSizeTL|| dragMode==DragMode.ReSizeBL)
					{
						resizeRect.X +=dx;
						resizeRect.Width -=dx;
					}
					if(dragMode==DragMode.ReSizeB   || dragMode==DragMode.ReSizeBL|| dragMode==DragMode.ReSizeBR)
					{
						resizeRect.Height+=dy;
					}
					if(dragMode==DragMode.ReSizeT  || dragMode==DragMode.ReSizeTL|| dragMode==DragMode.ReSizeTR)
					{
						resizeRect.Y +=dy;
						resizeRect.Height -=dy;
					}
					// resizeRect keeps the raw accumulated edges, and only the PositiveRectangle
					// result, snapped to the grid when it is on, is written to the control.
					VectorRect rec = resizeRect.PositiveRectangle();
					if(this.Designer.GridEnabled)
					{
						// Handles that change the width snap X, those that change the height snap
						// Y, and corner handles snap both.
						if(dragMode==DragMode.ReSizeR  || dragMode==DragMode.ReSizeL   || dragMode==DragMode.ReSizeBL || dragMode==DragMode.ReSizeBR	|| dragMode==DragMode.ReSizeTL || dragMode==DragMode.ReSizeTR)
							rec = rec.QuantX(this.Designer.GridStep);
						if(dragMode==DragMode.ReSizeT  || dragMode==DragMode.ReSizeB   || dragMode==DragMode.ReSizeBL || dragMode==DragMode.ReSizeBR	|| dragMode==DragMode.ReSizeTL || dragMode==DragMode.ReSizeTR)
							rec = rec.QuantY(this.Designer.GridStep);
						Selection.Main.Bounds = rec;
					}
					else
						Selection.Main.Bounds = rec;

					dragStartX = e.X;
					dragStartY = e.Y;
					this.Designer.UpdateView();
				}
			}
			else
			{
				Vector v = ViewController.ScreenToPage(new Vector(e.X, e.Y));
				ReportControl r;
				DragMode dm;

				// When no button is pressed, the cursor shows what a press would do: a resize
				// arrow over a handle, a four-way arrow over a selected control, and the normal
				// arrow elsewhere.
				if (Selection.IsControllerPoint(v, out r, out dm, 12.5f / ViewController.Zoom.Scale))
				{
					switch (dm)
					{
						case DragMode.ReSizeBR: cursor = Cursors.SizeNWSE; break;
						case DragMode.ReSizeTL: cursor = Cursors.SizeNWSE; break;
						case DragMode.ReSizeR: cursor = Cursors.SizeWE; break;
						case DragMode.ReSizeL: cursor = Cursors.SizeWE; break;
						case DragMode.ReSizeB: cursor = Cursors.SizeNS; break;
						case DragMode.ReSizeT: cursor = Cursors.SizeNS; break;
						case DragMode.ReSizeBL: cursor = Cursors.SizeNESW; break;
						case DragMode.ReSizeTR: cursor = Cursors.SizeNESW; break;
					}
				}
				else
				{
					if(lassoMode)
					{
						toSelection = new PointF(e.X,e.Y);
						this.Designer.InvalidateView();
					}
					// The status bar shows the name of the hovered control, or an empty string
					// when there is none.
					r = ViewController.GetObjectAt(new Point(e.X,e.Y));
					if (!(r is Page) && Selection.Selection.Contains(r))
						cursor = Cursors.SizeAll;
					else
						cursor = Cursors.Arrow;
					if(r!=null)
						this.Designer.SetStatusText(r.Name);
					else
						this.Designer.SetStatusText("");
				}
			}

		}
		/// <summary>
		/// Walks the container tree recursively and collects every control, nested ones too, whose
		/// screen bounds lie wholly inside boundRect.
		/// </summary>
		private void GetControlList(ContainerControl container)
		{
			foreach(ReportControl r in container.Controls)
			{
				if(boundRect.Contains(this.ViewController.ObjectBounds2Screen(r)))
					this.controlList.Add(r);
				if(r is ContainerControl )
					GetControlList(r as ContainerControl);
			}
		}

		/// <summary>
		/// Turns the two lasso corners into a normalized rectangle, so dragging in any direction
		/// works. When nothing is found and the selection is empty or being replaced, the current
		/// page becomes the selection.
		/// </summary>
		private void SelectObjects(bool clearSelection)
		{
			float left = Math.Min(fromSelection.X,toSelection.X);
			float top = Math.Min(fromSelection.Y,toSelection.Y);
			float width = Math.Abs(toSelection.X - fromSelection.X);
			float height = Math.Abs(toSelection.Y - fromSelection.Y);
			Page page = this.ViewController.Document.Pages[this.ViewController.PageNumber];
			boundRect = new RectangleF(left,top,width,height);
			GetControlList(page);
			if(controlList.Count>0)
			{
				if(clearSelection)
					Selection.Select((ReportControl[])controlList.ToArray(typeof(ReportControl)));
				else
					Selection.AddRange((ReportControl[])controlList.ToArray(typeof(ReportControl)));
				controlList.Clear();
			}
			else
				if (Selection.IsEmpty || clearSelection)
				Selection.Select(this.Designer.CurrentPage);
		}

		public override void MouseUp(MouseModeArgs e)
		{
			// The lasso result and any move or resize commands fall inside one command group
			// closed by EndCommand below.
			this.Designer.BeginCommand();
			if(lassoMode)
			{
				toSelection = new Point(e.X,e.Y);
				// A lasso of zero size counts as a click: it selects the page if the page is under
				// the pointer, and otherwise leaves the selection alone.
				if(toSelection.X - fromSelection.X == 0 && toSelection.Y - fromSelection.Y == 0)
				{
					ReportControl r = ViewController.GetObjectAt(new System.Drawing.Point(e.X,e.Y));
					if(r is Page)
						Selection.Select(r);
				}
				else
				{
					toSelection = new PointF(e.X,e.Y);
					// Without Shift the lasso replaces the selection, and with Shift it adds to
					// it.
					SelectObjects((e.Keys & System.Windows.Forms.Keys.Shift)==0);
				}
				lassoMode = false;
			}
			if(drag)
			{
				if(dragMode == DragMode.Move)
				{
					Vector dv;
					if(this.Designer.GridEnabled)
						dv = movePoint.Quant(this.Designer.GridStep,this.Designer.GridStep)-firstLocation;
					else
						dv = movePoint - firstLocation;
					if(!dv.IsEmpty)
						foreach(ReportControl control in this.Selection.Selection)
							this.Designer.AddCommand(new CommandModel.ChangePropertyCommand(control,"Location",control.Location,control.Location-dv));
				}
				else
				{
					// Any drag that isn't a move records at most one Bounds command for the main
					// control, and only when its bounds really changed.
					if(resizeRectOld != Selection.Main.Bounds)
						this.Designer.AddCommand(new CommandModel.ChangePropertyCommand(Selection.Main,"Bounds",Selection.Main.Bounds,resizeRectOld));
				}
				drag = false;
			}
			this.Designer.LayoutBands();
			this.Designer.EndCommand();
			this.Designer.UpdateView();
		}


		/// <summary>
		/// Draws the dotted lasso rectangle, and during a drag shades each selected control except
		/// the page with a half-transparent hatch and a blue outline.
		/// </summary>
		public override void OnPaint(PaintEventArgs e)
		{
			if(lassoMode)
			{
				using(System.Drawing.Pen pen = new Pen(Color.Black))
				{
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				
					float left = Math.Min(fromSelection.X,toSelection.X);
					float top = Math.Min(fromSelection.Y,toSelection.Y);
					float width = Math.Abs(toSelection.X - fromSelection.X);
					float height = Math.Abs(toSelection.Y - fromSelection.Y);
					e.Graphics.DrawRectangle(pen,left,top,width,height);
				}
			}
			if(drag)
			{
				foreach(ReportControl control in this.Selection.Selection)
				{
					bool IsContainer = control is ContainerControl;
					if(!(control is Page))
					{
						Rectangle r = (Rectangle)this.ViewController.ObjectBounds2Screen(control);
						System.Drawing.Drawing2D.HatchBrush HB = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent25,Color.FromArgb(128,Color.Black),Color.FromArgb(128,Color.White));
						e.Graphics.FillRectangle(HB,r);
						e.Graphics.DrawRectangle(Pens.Blue,r);
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// The copy starts without drag or lasso state and keeps the designer and control type.
		/// </summary>
		public override DesignerMouseMode Clone()
		{
			SelectMouseMode MM = new SelectMouseMode();
			MM.Designer = this.Designer;
			MM.controlType = this.controlType;
			return MM;
		}
	}

	/// <summary>
	/// Places one new control: a press drops it and a drag sizes it from the bottom-right handle.
	/// </summary>
	internal class AddMouseMode:SelectMouseMode
	{
		private Type controlType;
		protected ReportControl newObject;
		private IContainerControl container = null;
		private Vector oldSize;
		/// <summary>
		/// The type must have a public parameterless constructor, which is called through
		/// reflection before InitNew prepares the new control.
		/// </summary>
		public AddMouseMode(Type controlType)
		{
			cursor = ReportCursors.Pen;
			this.controlType = controlType;
			newObject = (ReportControl)controlType.GetConstructor(new Type[0]).Invoke(null);
			newObject.InitNew();
		}

		public AddMouseMode(ReportControl newObject)
		{
			cursor = ReportCursors.Pen;
			this.newObject = newObject;
			controlType = newObject.GetType();
		}

		/// <summary>
		/// PageLocation is set before FindParent so the container can be found at the press point.
		/// </summary>
		public override void MouseDown(MouseModeArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				Vector v = ViewController.ScreenToPage(new Point(e.X,e.Y));
				newObject.PageLocation=v;
				container = this.Designer.Document.Pages[this.Designer.PageNumber].FindParent(newObject);
				if(container != null && container.IsValidChild(newObject)  && newObject.IsValidParent(container as ReportControl))
				{
					container.Controls.Add(newObject);
					// The name passed to GetNewName is the type name with its first letter
					// lowercased, for example TextBox becomes textBox.
					newObject.Name = this.Designer.GetNewName(controlType.Name.Substring(0,1).ToLower() + controlType.Name.Substring(1));
					if(this.Designer.GridEnabled)
						newObject.PageLocation = v.Quant(this.Designer.GridStep,this.Designer.GridStep);
					else
						newObject.PageLocation = v;
					oldSize = newObject.Size;
					// The group begun here stays open until MouseUp, so adding the control and its
					// first sizing are recorded together.
					this.Designer.BeginCommand();
					// Count-1 is the index where the Add above just appended the control.
					this.Designer.AddCommand(new CommandModel.AddCommand(newObject,container.Controls,container.Controls.Count-1));
					drag = true;
					// Dragging after the press resizes the new control from its bottom-right
					// corner through the base MouseMove.
					dragMode = DragMode.ReSizeBR;
					Selection.Select(newObject);
					resizeRect = newObject.Bounds;
					dragStartX = e.X;
					dragStartY = e.Y;
				}
				else if(container != null)
					MessageBox.Show(container.GetType().Name + " is not valid container for " + newObject.GetType().Name,"Generátor sestav",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// With the left button down this is a resize; otherwise the cursor shows whether the
		/// hovered spot, or the parent of a non-container control there, can hold the new control.
		/// </summary>
		public override void MouseMove(MouseModeArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
				base.MouseMove (e);
			else
			{
				ReportControl parent = ViewController.GetObjectAt(new Point(e.X,e.Y));
				if(parent == null)
					parent = this.Designer.Document.Pages[this.Designer.PageNumber];
				IContainerControl container = parent as IContainerControl;
				if(container == null)
					container = parent.Parent as IContainerControl;
				if(container != null && container.IsValidChild(newObject) && newObject.IsValidParent(container as ReportControl))
					cursor = ReportCursors.Pen;
				else
					cursor = System.Windows.Forms.Cursors.No;
			}
		}

		public override void MouseUp(MouseModeArgs e)
		{
			// Captured before base.MouseUp, which clears drag.
			bool placed = drag;
			base.MouseUp(e);
			// The designer goes back to a fresh select mode after every release, whether or not a
			// control was placed.
			this.Designer.MouseMode = DesignerMouseMode.Select;
			if(!placed)
				return;
			if(newObject.Size.Width==0 || newObject.Size.Height == 0)		// ochrana
				newObject.Size = new Vector(2,1).ConvertUnits(Basics.Drawing.Unit.Centimeter,Basics.Drawing.Unit.InternalUnit);
			if(this.Designer.GridEnabled)
				newObject.Size.Quant(this.Designer.GridStep,this.Designer.GridStep);
			// A Size command is added only when the final size differs from the size at placement.
			if(oldSize != newObject.Size)
				this.Designer.AddCommand(new CommandModel.ChangePropertyCommand(newObject,"Size",newObject.Size,oldSize));
			this.Designer.LayoutBands();
			this.Designer.EndCommand();
			this.Designer.UpdateView();
		}

		public override DesignerMouseMode Clone()
		{
			AddMouseMode MM;
			if(newObject!=null)
				MM = new AddMouseMode(newObject);
			else
				MM = new AddMouseMode(controlType);
			MM.Designer = this.Designer;
			return MM;
		}
	}

	/// <summary>
	/// Places a TextBox for dragged data and fills its Text with the dragged data field once it is
	/// placed.
	/// </summary>
	internal class DragMouseMode : AddMouseMode
	{
		Reporting.DOM.Design.ReportDragData dragData;
		public DragMouseMode(Reporting.DOM.Design.ReportDragData dragData):base(typeof(Reporting.DOM.TextBox))
		{
			this.dragData = dragData;
		}

		public override void MouseUp(MouseModeArgs e)
		{
			base.MouseUp(e);
			base.MouseDown(e);
			base.MouseUp(e);
			
			if(this.newObject!=null)
			{
				(this.newObject as JalveVex.Reporting.DOM.TextBox).Text = dragData.DataField;
			}
		}
	}

	#endregion
	#region DynamicZoomMouseMode
	/// <summary>
	/// Dynamic zoom mode.
	/// </summary>

	internal class DynamicZoomMouseMode:DesignerMouseMode
	{
		private bool dragView = false;
		private int dragStartX;
		private int dragStartY;
		private int dragZoomX;
		private int dragZoomY;

		public DynamicZoomMouseMode()
		{
			cursor = ReportCursors.DynamicZoom;
		}

		/// <summary>
		/// The press point is both the zoom anchor and the start of the vertical tracking.
		/// </summary>
		public override void MouseDown(MouseModeArgs e)
		{
			if(e.Button==System.Windows.Forms.MouseButtons.Left)
			{
				dragView = true;
				dragStartX = e.X;
				dragStartY = e.Y;
				dragZoomX = e.X;
				dragZoomY = e.Y;

			}

		}

		public override void MouseMove(MouseModeArgs e)
		{
			if(dragView)
			{
				// Each move scales the zoom by 1 plus the vertical step over 50 around the press
				// point: moving up 10 pixels multiplies it by 1.2, and moving down 10 multiplies
				// it by 0.8.
				ViewController.ChangeZoom(new System.Drawing.Point(dragZoomX,dragZoomY),ViewController.Zoom.Scale*(1f + ((float)(dragStartY - e.Y)/50f)));
				dragStartX = e.X;
				dragStartY = e.Y;
				this.Designer.UpdateView();
			}

		}

		public override void MouseUp(MouseModeArgs e)
		{
			if(dragView)
			{
				dragView = false;
			}

		}

		public override void OnPaint(PaintEventArgs e)
		{
		}
	
		public override DesignerMouseMode Clone()
		{
			DynamicZoomMouseMode MM = new DynamicZoomMouseMode();
			MM.Designer = this.Designer;
			return MM;
		}
	}
	#endregion
	#region MouseModeArgs
	/// <summary>
	/// Mouse event arguments that also carry the modifier keys held at the time, copied from the
	/// source event's button, clicks, position and wheel delta.
	/// </summary>
	internal class MouseModeArgs:MouseEventArgs
	{
		private System.Windows.Forms.Keys keys;
		public MouseModeArgs(MouseEventArgs e, System.Windows.Forms.Keys keys):base(e.Button, e.Clicks, e.X, e.Y,e.Delta)
		{
			this.keys = keys;
		}

		public System.Windows.Forms.Keys Keys
		{
			get{return keys;}
			set{keys = value;}
		}
	}
	#endregion
	#region PanMouseMode
	/// <summary>
	/// Pan mouse mode.
	/// </summary>
	internal class PanMouseMode:DesignerMouseMode
	{
		private int dragStartX;
		private int dragStartY;
		public PanMouseMode()
		{
			cursor = ReportCursors.Pan;
		}

		public override void MouseDown(MouseModeArgs e)
		{
			if(e.Button==System.Windows.Forms.MouseButtons.Left)
			{
				dragStartX = e.X;
				dragStartY = e.Y;
				cursor = ReportCursors.PanPressed;
			}

		}

		/// <summary>
		/// Pans by the step since the last event, so the page follows the pointer while the left
		/// button is held.
		/// </summary>
		public override void MouseMove(MouseModeArgs e)
		{
			if(e.Button==System.Windows.Forms.MouseButtons.Left)
			{
				// The start point is reset after each pan, so deltas are never added twice.
				ViewController.PanView(e.X - dragStartX, e.Y - dragStartY);
				dragStartX = e.X;
				dragStartY = e.Y;
			}

		}

		public override void MouseUp(MouseModeArgs e)
		{
			if(e.Button==System.Windows.Forms.MouseButtons.Left)
				cursor=ReportCursors.Pan;
		}

		public override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
		}
		
		
		public override DesignerMouseMode Clone()
		{
			PanMouseMode MM = new PanMouseMode();
			MM.Designer = this.Designer;
			return MM;
		}
		
	}
	#endregion
	#region WindowZoomMouseMode
	/// <summary>
	/// Zoom mouse mode.
	/// </summary>

	internal class WindowZoomMouseMode:DesignerMouseMode
	{
		private bool dragView = false;
		private int dragStartX;
		private int dragStartY;
		private int dragZoomX;
		private int dragZoomY;

		public WindowZoomMouseMode()
		{
			cursor = ReportCursors.WindowZoom;
		}

		public override void MouseDown(MouseModeArgs e)
		{
			if(e.Button==System.Windows.Forms.MouseButtons.Left)
			{
				dragView = true;
				dragStartX = e.X;
				dragStartY = e.Y;
				dragZoomX = e.X;
				dragZoomY = e.Y;

			}

		}

		/// <summary>
		/// Only the far corner of the zoom rectangle follows the mouse; the near corner stays at
		/// the press point.
		/// </summary>
		public override void MouseMove(MouseModeArgs e)
		{
			if(dragView)
			{
				dragZoomX = e.X;
				dragZoomY = e.Y;
				this.Designer.InvalidateView();
			}

		}

		private Rectangle ZoomRectangle()
		{
			// Built from the press point and the current point and made positive, so the rectangle
			// is correct whichever way the user drags.
			return (Rectangle)new VectorRect(dragStartX,dragStartY,dragZoomX-dragStartX,dragZoomY-dragStartY).PositiveRectangle();
		}

		public override void MouseUp(MouseModeArgs e)
		{
			if(dragView)
			{
				dragView = false;
				Rectangle z = ZoomRectangle();
				// A click without dragging gives zero width or height and leaves the zoom as it
				// was.
				if(z.Width>0 && z.Height>0)
					this.Designer.ViewController.ZoomWindow(z);
			}

		}

		public override void OnPaint(PaintEventArgs e)
		{
			if(dragView)
			{
				Pen pen = new Pen(Color.Black);
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				e.Graphics.DrawRectangle(pen,ZoomRectangle());
			}
		}
		public override DesignerMouseMode Clone()
		{
			WindowZoomMouseMode MM = new WindowZoomMouseMode();
			MM.Designer = this.Designer;
			return MM;
		}
	}
	#endregion
	#region ZoomInMouseMode
	/// <summary>
	/// Story ZoomIn mouse mode.
	/// </summary>
	internal class ZoomInMouseMode:DesignerMouseMode
	{
		public ZoomInMouseMode()
		{
			cursor = ReportCursors.ZoomIn;
		}

		public override void MouseDown(MouseModeArgs e)
		{
		}

		public override void MouseMove(MouseModeArgs e)
		{
		}

		/// <summary>
		/// Zooms in around the release point on a left-button release; press and move do nothing in
		/// this mode.
		/// </summary>
		public override void MouseUp(MouseModeArgs e)
		{
			if(e.Button==System.Windows.Forms.MouseButtons.Left)
				ViewController.ZoomIn(new Point(e.X,e.Y));

		}

		public override DesignerMouseMode Clone()
		{
			ZoomInMouseMode MM = new ZoomInMouseMode();
			MM.Designer = this.Designer;
			return MM;
		}

		public override void OnPaint(PaintEventArgs e)
		{
		}
	}
	#endregion
	#region ZoomOutMouseMode
	/// <summary>
	/// Story ZoomOut mouse mode.
	/// </summary>
	internal class ZoomOutMouseMode:DesignerMouseMode
	{
		public ZoomOutMouseMode()
		{
			cursor = ReportCursors.ZoomOut;
		}

		public override void MouseDown(MouseModeArgs e)
		{
		}

		public override void MouseMove(MouseModeArgs e)
		{
		}

		/// <summary>
		/// Zooms out around the release point on a left-button release.
		/// </summary>
		public override void MouseUp(MouseModeArgs e)
		{
			if(e.Button==System.Windows.Forms.MouseButtons.Left)
				this.Designer.ViewController.ZoomOut(new Point(e.X,e.Y));
		}
		
		public override void OnPaint(PaintEventArgs e)
		{
		}
		public override DesignerMouseMode Clone()
		{
			ZoomOutMouseMode MM = new ZoomOutMouseMode();
			MM.Designer = this.Designer;
			return MM;
		}
	}
	#endregion

}
