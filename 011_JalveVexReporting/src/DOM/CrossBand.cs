/*
 * A section that repeats horizontally: for each record of a named data source, or for
 * InstanceCount records when none is named, it raises GetData and Generate and then lays out its
 * controls to the right of the previous instance. When the page lacks the width for another
 * instance, it starts a new cross page. It is accepted only under a RegularBand, and its height
 * always follows its parent's height. In the designer it draws a pink vertical "Cross" caption
 * strip left of its bounds, and hit testing includes that strip. Render assigns navigator, so
 * DataItem, Count and the field indexer are only usable once rendering has begun.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using JalveVex.Reporting.DOM.Design;

using JalveVex.Reporting.Rendering;
using JalveVex.Reporting.Data;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
#pragma warning disable 1591
namespace JalveVex.Reporting.DOM
{
	[ToolboxBitmap(typeof(CrossBand))]
	public class CrossBand : Section
	{
		/// <summary>
		/// This is the width of the caption strip, which is drawn at negative X in OnPaint and
		/// added to the hit area in ControlAt.
		/// </summary>
		private const float captionWidth = 35.0f;

		[Stored(StoredModes.Value), DefaultValue(""), Category("Data"), Editor(typeof(DataSourceEditor), typeof(UITypeEditor))]
		public string DataSource
		{
			get { return dataSource; }
			set { dataSource = value; }
		}

		[Browsable(false)]
		public object DataItem
		{
			// navigator is null until Render runs, so reading this earlier throws a
			// NullReferenceException.
			get { return navigator.Current; }
		}

		[Browsable(false)]
		public int LineNumber
		{
			// Render resets this to 0, and RenderInstance increments it only for visible
			// instances.
			get { return lineNumber; }
		}
		[Browsable(false)]
		public int Count
		{
			get { return navigator.RecordNumber; }
		}

		[Stored(StoredModes.Value), DefaultValue(0), Category("Data")]
		public int InstanceCount
		{
			// This is used only when DataSource is empty, as the number of records the range
			// navigator yields.
			get { return instanceCount; }
			set { instanceCount = value; }
		}

		[Stored(StoredModes.Value), DefaultValue(""), Category("Script"), Editor(typeof(ScriptEditor), typeof(UITypeEditor))]
		public string GetDataScript
		{
			get { return getDataScript; }
			set { getDataScript = value; }
		}

		internal DataNavigator Navigator { get { return navigator; } }

		protected override void OnPaint(PaintArguments args)
		{
			Graphics g = args.Graphics;
			//Pen
			Pen p = new Pen(Color.Gray, 4.1666665f);
			//Content
			g.FillRectangle(new SolidBrush(GetSectionCaptionColor()), -captionWidth, 0, captionWidth, Size.Y);
			// The caption is painted outside the band's own rectangle, to the left of X = 0.
			g.DrawRectangle(p, -captionWidth, 0, captionWidth, Size.Y);
			StringFormat format = new StringFormat();
			format.FormatFlags |= StringFormatFlags.DirectionVertical;
			TextPainter.DrawString(g, GetSectionCaption(), new Font("Arial", 7), Brushes.Black, new RectangleF(-captionWidth, 0, captionWidth, Size.Y), format);
			//Border
			g.DrawRectangle(p, 0, 0, Size.X, Size.Y);
			base.OnPaint(args);
		}



		protected override string GetSectionCaption() { return "Cross"; }

		protected override Color GetSectionCaptionColor()
		{
			return Color.Pink;
		}

		public override ReportControl ControlAt(PointF point)
		{
			VectorRect rect = Bounds;
			// The hit rectangle is widened leftwards by the caption width so that a click on the
			// caption strip selects the band.
			rect.X -= captionWidth;
			rect.Width += captionWidth;
			if (rect.Contains(point))
			{
				// The point is converted to band-local coordinates before the children are tested.
				PointF p = new PointF(point.X - Location.X, point.Y - Location.Y);
				// Later children are tested first, and the first child that reports a hit wins.
				for (int cnt = Controls.Count - 1; cnt >= 0; cnt--)
				{
					ReportControl c = Controls[cnt];
					ReportControl found = c.ControlAt(p);
					if (found != null) return found;
				}
				// A point inside the band or its caption that hits no child selects the band
				// itself.
				return this;
			}
			else return null;
		}
		#region ProcessBounds

		protected override VectorRect ReCalculateBounds(VectorRect currentBounds)
		{
			if (Parent != null && Parent is ReportControl)
			{
				// Y is forced to 0 and the height to the parent's height, so the band always spans
				// its parent vertically; X and width are kept.
				float height = (Parent as ReportControl).Size.Height;
				return new VectorRect(currentBounds.X, 0, currentBounds.Width, height);
			}
			else
				return currentBounds;
		}
		#endregion


		private string dataSource = string.Empty;
		private int lineNumber = 0;
		private int instanceCount = 0;
		private string getDataScript = string.Empty;

		private DataNavigator navigator;

		/// <summary>
		/// Called when new instance is about to get new data.
		/// </summary>
		public event EventHandler GetData;

		protected virtual void OnGetData(EventArgs e)
		{
			// An exception thrown by a GetData handler goes to Engine.Handle with the band name
			// instead of leaving this method.
			if (GetData != null)
			{try
				{
					GetData(this, e);
				}
				catch (Exception ex) { Engine.Handle(new ReportControlException(this, "GetData script failed in " + Name, ex)); }
			}

		}

		protected void RaiseGetData()
		{
			OnGetData(EventArgs.Empty);
		}

		#region GetScripts

		public override void GetScripts(ScriptInfoCollection scripts)
		{
			base.GetScripts(scripts);
			// A GetData handler is registered only for non-empty script text, with the
			// EventHandler signature.
			if (getDataScript != string.Empty)
			{
				ScriptInfo sc = new ScriptInfo();
				sc.Control = this;
				sc.EventArgType = typeof(EventArgs);
				sc.EventDelegateType = typeof(EventHandler);
				sc.EventName = "GetData";
				sc.ScriptText = getDataScript;
				scripts.Add(sc);
			}
		}
		#endregion

		/// <summary>
		/// extended function of base class data field representation
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		public object this[string field]
		{
			get
			{
                // A failed field lookup is reported through Engine.Handle, and the indexer then
                // returns null.
                try { return navigator.GetFieldValue(field); }
                catch (Exception ex) { Engine.Handle(new ReportControlException(this, "Can't get filed '" + field + "' in '" + DataSource+"'", ex)); return null;}
			}
		}


		public override void Render()
		{
			lineNumber = 0;
            // A named source is opened through the engine's navigation manager; otherwise a range
            // navigator over InstanceCount records is created.
            if (DataSource != string.Empty) navigator = Engine.DataNavigationManager.StartNavigator(DataSource);
            else navigator = DataNavigator.CreateRangeNavigator(InstanceCount);
			if (navigator == null) throw new Exception("Can't find navigator:" + DataSource);
			while (navigator.HasMoreItems)
			{
				// The navigator advances before each instance, so that instance's scripts and
				// controls see the current record. CheckCancel runs after each instance.
				navigator.MoveNext();
				RenderInstance();

				Engine.CheckCancel();
			}
		}

		private void RenderInstance()
		{
			// GetData runs before Generate, and Visible is checked only after both, so either
			// script can hide this instance.
			RaiseGetData();
			RaiseGenerate();
			if (Visible)
			{
				lineNumber++;
				
				PrepareControls();
				// With FreeWidth 50 and a band width of 80, a new cross page is started before the
				// caret is placed.
				if (Engine.FreeWidth < Size.Width) Engine.NewCrossPage();
				CalculateCaretPosition();
				RenderControls();
				UpdatePageArea();
			}
		}
		#region CalculateCaretPosition
		protected override void CalculateCaretPosition()
		{
			// The caret is placed to the right of the width already used on the current page, at
			// the used height.
			Engine.Caret = new Vector(Engine.PageRenderArea.X + Engine.UsedWidth, Engine.PageRenderArea.Y + Engine.UsedHeight);
		}
		#endregion
		#region UpdatePageArea
		protected override void UpdatePageArea()
		{
			// Only the used width grows, so the next instance sits beside this one rather than
			// below it.
			Engine.UsedWidth += Size.Width;
		}
		#endregion

		public override bool IsValidParent(ReportControl c)
		{			
			// This matches RegularBand.IsValidChild, which accepts CrossBand children.
			return c is RegularBand;
		}		
	}
}
#pragma warning restore 1591
