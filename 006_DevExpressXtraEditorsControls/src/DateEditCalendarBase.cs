/*
 * Base calendar control that fills its client area with a grid of month views, paints them, and
 * tracks a current date plus a selection of dates. Init creates the painter, the calendar list,
 * the selection and the Today button, then runs the layout pass, which rebuilds every month view
 * starting at fStartDate. Mouse input goes to a state object swapped by ChangeState, and keys
 * shift the date through ChangeEditDate. Every date change passes through OnDateTimeChanged, which
 * may move fStartDate so the date stays visible, and then through RaiseEditDateModified, which
 * either re-lays out the grid or only refreshes cell states and repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.Popup;
using DevExpress.Utils.Controls;
namespace DevExpress.XtraEditors.Controls {
	/// <summary>
	/// The constructor sets nothing, so Init must run before layout, painting or input, because
	/// those all dereference painter, calendars and selection.
	/// </summary>
	public abstract class DateEditCalendarBase: SimpleControl {
		public event EventHandler EditDateModified;
		/// <summary>
		/// fDateTime is the current date; fStartDate is the first day of the month shown in the
		/// first calendar of the grid.
		/// </summary>
		protected DateTime fDateTime, fStartDate;
		/// <summary>
		/// Ordered from SelectionStart to SelectionEnd, which may run backwards in time; the
		/// methods here always leave at least one date in it.
		/// </summary>
		DatesCollection selection;
		protected DateTimeFormatInfo fFormat;
		DateEditPainter painter;
		BorderPainter borderPainter;
		CalendarCollection calendars;
		Rectangle calendarsRect;
		BaseButton todayButton;
		CalendarHitInfo startHitInfo;
		Size todayButtonSize;
		bool multiSelect, readOnly;
		/// <summary>
		/// While nonzero, RecalcStartDate reports false; LockRecalcStartDate and
		/// UnlockRecalcStartDate change it.
		/// </summary>
		int lockStartDateCounter;
		/// <summary>
		/// Receives all mouse events; ChangeState replaces it.
		/// </summary>
		DateEditCalendarStateBase state;
		AppearanceDefault calendarDefaultAppearance;
		AppearanceDefault headerDefaultAppearance;
		protected internal abstract AppearanceObject HeaderAppearanceCore { get; }
		protected internal abstract AppearanceObject CalendarAppearanceCore { get; }
		[
		Category("Events")
		]
		public event CustomDrawDayNumberCellEventHandler CustomDrawDayNumberCell {
			// Forwards to the painter, so subscribing before Init has created the painter throws a
			// NullReferenceException.
			add { painter.CustomDrawDayNumberCell += value; }
			remove { painter.CustomDrawDayNumberCell -= value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor {
			get { return GetBackColorCore(); }
			set { SetBackColorCore(value); }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor {
			get { return GetForeColorCore(); }
			set { SetForeColorCore(value); }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage {
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		}
		protected virtual Color GetBackColorCore() {
			return base.BackColor;
		}
		protected virtual void SetBackColorCore(Color color) {
			base.BackColor = color;
		}
		protected virtual Color GetForeColorCore() {
			return base.ForeColor;
		}
		protected virtual void SetForeColorCore(Color color) {
			base.ForeColor = color;
		}
		protected DateEditCalendarBase() { }
		protected virtual CalendarCollection CreateCalendars() { return new CalendarCollection(); }
		protected virtual void Init() {
			this.borderPainter = CreateBorderPainter();
			this.fDateTime = DateTime.Today;
			this.selection = new DatesCollection();
			this.selection.Add(this.fDateTime);
			// The painter and calendar list must exist before the first calendar is added and the
			// layout pass runs.
			this.painter = CreatePainter();
			this.calendars = CreateCalendars();
			this.fStartDate = GetFirstDayOfMonth(this.fDateTime);
			this.fFormat = null;
			this.startHitInfo = new CalendarHitInfo(Point.Empty);
			this.todayButtonSize = Size.Empty;
			this.multiSelect = false;
			this.readOnly = false;
			this.lockStartDateCounter = 0;
			// The button must exist before LayoutChangedCore, because CalcButtonSize measures it.
			CreateButtons();
			// One calendar is added up front because the layout pass reads
			// Calendars[0].MinClientSize before it rebuilds the list.
			Calendars.Add(CreateInfoArgs());
			LayoutChangedCore();
			this.TodayButton.LookAndFeel.ParentLookAndFeel = this.LookAndFeel;
			this.TodayButton.Click += new EventHandler(OnTodayButtonClick);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Set last so that mouse handlers always have a state to forward to.
			ChangeState(DateEditCalendarStateType.Normal);
		}
		protected override void Dispose(bool disposing) { 
			if(disposing) {
				state = null;
				if (this.TodayButton != null) this.TodayButton.Dispose();
			}
			base.Dispose(disposing); 
		}
		protected override BorderStyles DefaultBorderStyle { get { return BorderStyles.Default; } }
		[Category("Behavior")]
		public virtual bool ShowTodayButton { get { return true; } set { } }
		[Category("Behavior")]
		public virtual bool ShowWeekNumbers { get { return false; } set { } }
		[Category("Appearance")]
		public virtual BorderStyles ButtonsStyle { get { return BorderStyles.Office2003; } set { } }
		[Category("Behavior")]
		public virtual WeekNumberRule WeekNumberRule { get { return WeekNumberRule.Default; } set { } }
		protected internal virtual DateTime MinValue { get { return System.DateTime.MinValue; } }
		protected internal virtual DateTime MaxValue { get { return System.DateTime.MaxValue; } }
		protected internal virtual DateEditPainter Painter { get { return painter; } }
		protected DateTime GetFirstDayOfMonth(DateTime date) {
			return CalendarObjectInfoArgs.GetFirstMonthDate(date);
		}
		protected virtual DateEditPainter CreatePainter() { return new DateEditPainter(this); }
		protected virtual DateEditInfoArgs CreateInfoArgs() { return new DateEditInfoArgs(this); }
		protected virtual void CreateButtons() {
			this.todayButton = CreateButton(StringId.DateEditToday);
			this.Controls.Add(this.TodayButton);
		}
		protected virtual SimpleButton CreateButton(StringId strId) {
			SimpleButton res = new SimpleButton();
			res.TabStop = false;
			res.Visible = false;
			res.FocusOnMouseDown = false;
			res.AllowFocus = false;
			res.Text = Localizer.Active.GetLocalizedString(strId);
			res.Enabled = !ReadOnly;
			return res;
		}
		protected internal virtual void CalcButtonSize(Graphics gr) {
			Size size = TodayButton.CalcBestFit(gr);
			// Pads the best-fit width by 20 pixels so the caption has room on both sides.
			size.Width += 20;
			TodayButtonSize = size;
		}
		protected virtual void UpdateButtons() {
			TodayButton.Size = TodayButtonSize;
			// Centers the button under the calendar block. For example, with Left 10, Width 300
			// and a button 80 wide, X = 10 + 110 = 120.
			if(ShowTodayButton)
				TodayButton.Location = new Point(CalendarsRect.Left + (CalendarsRect.Width - TodayButtonSize.Width) / 2, ButtonPanelTop);
			TodayButton.ButtonStyle = ButtonsStyle;
			TodayButton.Visible = ShowTodayButton;
			TodayButton.Enabled = !ReadOnly;
		}
		/// <summary>
		/// With UnderlineHeight 1 and TextIndent 2, this is 1 + 6 = 7 pixels between the calendars
		/// and the button.
		/// </summary>
		protected virtual int ButtonPanelIndent { get { return UnderlineHeight + 3 * TextIndent; } }
		protected virtual int ButtonPanelTop { 
			get { 
				// Hidden buttons get a far-off top coordinate, so they sit outside the visible
				// area.
				if(!AreButtonsVisible) return -10000;
				return CalendarsRect.Bottom + ButtonPanelIndent; 
			} 
		}
		protected virtual void OnTodayButtonClick(object sender, EventArgs e) {
			DateTime newDate = DateTime.Today;
			// The selection is reset first; the commit then sets fDateTime and may move the
			// visible months.
			SetSelection(newDate);
			OnDateTimeCommit(newDate, false);
		}
		protected virtual BorderPainter CreateBorderPainter() { return BorderHelper.GetPainter(BorderStyle, LookAndFeel); }
		protected override void OnPaint(PaintEventArgs e) {
			GraphicsCache cache = new GraphicsCache(e);
			int count = Calendars.Count;
			for(int i = 0; i < count; i++) {
				DateEditInfoArgs args = Calendars[i]; args.Cache = cache;
				this.painter.DrawObject(args);
				args.Cache = null;
			}
			this.borderPainter.DrawObject(new BorderObjectInfoArgs(cache, ClientRectangle, CalendarAppearanceCore, ObjectState.Normal));
			cache.Dispose(); cache = null;
		}
		void ResetDefaultAppearances() {
			this.calendarDefaultAppearance = null;
			this.headerDefaultAppearance = null;
		}
		/// <summary>
		/// Rebuilds the whole calendar grid. Example: a border client of 500x420, a minimum
		/// calendar size of 220x180 and a button area 30 high give 2 columns (500/220) and 2 rows
		/// (390/180). That makes 4 calendars in a 440-wide block, shifted right by 30 to center it.
		/// </summary>
		void LayoutChangedCore() {
			ResetDefaultAppearances();
			GraphicsInfo gInfo = new GraphicsInfo();
			gInfo.AddGraphics(null);
			try {
				this.borderPainter = CreateBorderPainter();
				CalcButtonSize(gInfo.Graphics);
				BorderObjectInfoArgs bArgs = new BorderObjectInfoArgs(gInfo.Cache, ClientRectangle, CalendarAppearanceCore, ObjectState.Normal);
				Rectangle borderClient = borderPainter.GetObjectClientRectangle(bArgs);
				Size calendarMinClient = Calendars[0].MinClientSize;
				// Read before Calendars.Clear, and then advanced one month per cell in row-major
				// order.
				DateTime start = StartDate;
				int fullButtonsHeight = FullButtonsHeight;
				// At least one column and one row are kept even when the client area is smaller
				// than one calendar.
				int horzCount = Math.Max(borderClient.Width / calendarMinClient.Width, 1);
				int vertCount = Math.Max((borderClient.Height - fullButtonsHeight) / calendarMinClient.Height, 1);
				this.calendarsRect = borderClient;
				this.calendarsRect.Width = horzCount * calendarMinClient.Width;
				this.calendarsRect.Height = vertCount * calendarMinClient.Height;
				this.calendarsRect.X += (borderClient.Width - this.calendarsRect.Width) / 2;
				Calendars.Clear();
				// Index of the last calendar, not the count.
				int count = horzCount * vertCount - 1;
				for(int j = 0; j <= count; j++) Calendars.Add(CreateInfoArgs());
				int index = 0;
				for(int v = 0; v < vertCount; v++) {
					for(int h = 0; h < horzCount; h++, index++) {
						Rectangle rect = new Rectangle(this.calendarsRect.X + h * calendarMinClient.Width, this.calendarsRect.Y + v * calendarMinClient.Height, calendarMinClient.Width, calendarMinClient.Height);
						DateEditInfoArgs cal = Calendars[index];
						cal.Cache = gInfo.Cache;
						// Only the first and last calendars show days from the adjacent months, so
						// no date appears twice in the grid.
						cal.AddInactiveDates = (index == 0 || index == count);
						// Backward arrows appear only on the top-left calendar, and forward arrows
						// only on the rightmost calendar of the top row.
						cal.ShowDecYear = cal.ShowDecMonth = (index == 0);
						cal.ShowIncMonth = cal.ShowIncYear = ((v == 0) && (h + 1 == horzCount));
						cal.CurrentMonth = start;
						CalcCalendarLayout(cal, rect);
						cal.Cache = null;
						// Stops at the month of DateTime.MaxValue so that AddMonths does not
						// overflow; setting v to vertCount and breaking leaves both loops.
						if((start.Year == DateTime.MaxValue.Year) && (start.Month == DateTime.MaxValue.Month)) {
							v = vertCount; break;
						}
						start = start.AddMonths(1);
					}
				}
			}
			finally {
				gInfo.ReleaseGraphics(); gInfo = null;
			}
			UpdateButtons();
			return;
		}
		protected internal override void LayoutChanged() {
			// Layout waits for a window handle; OnHandleCreated triggers the first real pass.
			if(!IsHandleCreated) return;
			LayoutChangedCore();
			base.LayoutChanged();
		}
		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			LayoutChanged();
		}
		void CalcCalendarLayout(DateEditInfoArgs cal, Rectangle bounds) {
			cal.Bounds = bounds;
			cal.CombineCalendarAppearance(CalendarAppearanceCore, CalendarDefaultAppearance);
			cal.CombineHeaderAppearance(HeaderAppearanceCore, HeaderDefaultAppearance);
			// Appearances are merged before Reset and before the painter computes bounds from
			// them.
			cal.Reset();
			this.painter.CalcObjectBounds(cal);
		}
		protected internal virtual Rectangle GetMonthFillRectangle(DateEditInfoArgs args) { return args.Month; }
		/// <summary>
		/// Returns the first calendar's result that is not Unknown. If no calendar claims the
		/// point, Calendars[0]'s result is returned so the caller still gets an object.
		/// </summary>
		public CalendarHitInfo GetHitInfo(Point pt) { 
			int count = Calendars.Count;
			for(int i = 0; i < count; i++) {
				CalendarHitInfo info = Calendars[i].GetHitInfo(pt);
				if(info.InfoType != CalendarHitInfoType.Unknown) return info;
			}
			return Calendars[0].GetHitInfo(pt);
		}
		internal void ChangeState(DateEditCalendarStateType stateType) {
			// The old state is finished before the new one is created and initialized.
			if(state != null) state.Finish();
			switch(stateType) {
				case DateEditCalendarStateType.WeekSelection: state = CreateWeekSelectionState(); break;
				case DateEditCalendarStateType.Selection: state = CreateSelectionState(); break;
				case DateEditCalendarStateType.Scroll: state = CreateScrollState(); break;
				case DateEditCalendarStateType.Normal:
				default: state = CreateNormalState(); break;
			}
			if(state != null) state.Init();
		}
		protected virtual DateEditCalendarStateBase CreateWeekSelectionState() {
			// Week selection needs Multiselect; otherwise the control falls back to the normal
			// state.
			if(Multiselect) return new DateEditCalendarWeekSelectState(this);
			return new DateEditCalendarNormalState(this);
		}
		protected virtual DateEditCalendarStateBase CreateSelectionState() {
			if(Multiselect) return new DateEditCalendarMultiSelectState(this);
			return new DateEditCalendarSingleSelectState(this);
		}
		protected virtual DateEditCalendarStateBase CreateScrollState() {
			return new DateEditCalendarScrollState(this);
		}
		protected virtual DateEditCalendarStateBase CreateNormalState() {
			return new DateEditCalendarNormalState(this);
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			state.OnMouseDown(e);
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			state.OnMouseUp(e);
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			state.OnMouseMove(e);
		}
		/// <summary>
		/// A drag starts by collapsing the selection to a single anchor date.
		/// </summary>
		protected internal virtual void UpdateSelectionStart(DateTime date) {
			SetSelection(date);
		}
		protected internal virtual void UpdateSelectionEnd(DateTime date) {
			// Extends from the current anchor (SelectionStart) to the date and raises the event
			// without a relayout.
			CreateSelection(date);
			RaiseEditDateModified(false);
		}
		protected void SetSelection(DateTime date) {
			this.selection.Clear();
			this.selection.Add(date);
		}
		/// <summary>
		/// Builds an inclusive day-by-day range in the direction from start to end, so the anchor
		/// stays first. For example, start Mar 5 and end Mar 3 give [Mar 5, Mar 4, Mar 3].
		/// </summary>
		protected internal void CreateSelection(DateTime selectionStart, DateTime selectionEnd) {
			DateTime start = selectionStart;
			this.selection.Clear();
			if(start <= selectionEnd) {
				DateTime ctrlDate = start;
				do {					
					this.selection.Add(ctrlDate);
					// Stops before AddDays would pass DateTime.MaxValue; the MinValue check below
					// does the same going backwards.
					if(ctrlDate == DateTime.MaxValue) break;
					ctrlDate = ctrlDate.AddDays(1);
				} while(ctrlDate <= selectionEnd);
			}
			else {
				DateTime ctrlDate = start;
				do {					
					this.selection.Add(ctrlDate);
					if(ctrlDate == DateTime.MinValue) break;
					ctrlDate = ctrlDate.AddDays(-1);
				} while(ctrlDate >= selectionEnd);
			}
		}
		protected internal void CreateSelection(DateTime selectionEnd) {
			CreateSelection(SelectionStart, selectionEnd);
		}
		public virtual void ProcessKeyDown(KeyEventArgs e) {
			if(e.KeyData == Keys.Enter) {
				// Enter commits the current date; every other key goes through OnKeyDown.
				OnDateTimeCommit(DateTime, false);
				e.Handled = true;
			}
			else OnKeyDown(e);
		}
		/// <summary>
		/// Left and Right move by a day, by a month with Ctrl (Ctrl wins over Shift), or by a year
		/// with Shift. Home and End jump to the first and last day of the week. Unlisted keys leave
		/// Handled false and move nothing.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			e.Handled = true;
			DateTime current = DateTime;
			int year = 0, month = 0, days = 0;
			switch(e.KeyCode) {
				case Keys.Left:
					if(e.Control) month = -1;
					else if(e.Shift) year = -1;
					else days = -1;
					break;
				case Keys.Right:
					if(e.Control) month = 1;
					else if(e.Shift) year = 1;
					else days = 1;
					break;
				case Keys.Up: days = -7; break;
				case Keys.Down: days = 7; break;
				// If weeks start on Monday and the current date is a Thursday, GetWeekDayNumber
				// returns 3, so Home moves -3 days and End moves +3 days.
				case Keys.Home: days = -GetWeekDayNumber(current); break;
				case Keys.End: days = 6 - GetWeekDayNumber(current); break;
				case Keys.PageUp: month = -1; break;
				case Keys.PageDown: month = 1; break;
				default: e.Handled = false; break;
			}
			ChangeEditDate(year, month, days);
		}
		protected virtual void ChangeEditDateCore(int yearOffset, int monthOffset, int daysOffset) {
			// In read-only mode navigation starts from the shown month, not the current date.
			DateTime date = ReadOnly ? StartDate : DateTime;
			// Offsets apply in the order year, month, day. Jan 31 plus one month gives the last
			// day of February before any day offset is added.
			date = date.AddYears(yearOffset);
			date = date.AddMonths(monthOffset);
			date = date.AddDays(daysOffset);				
			// Clamped to the control's range, which subclasses may narrow.
			if(date < MinValue) date = MinValue;
			if(date > MaxValue) date = MaxValue;
			if(ReadOnly) {
				// Read-only mode only scrolls the view; day-only moves do nothing.
				if(yearOffset == 0 && monthOffset == 0) return;
				fStartDate = CalendarObjectInfoArgs.GetFirstMonthDate(date);
				LayoutChanged();
			}
			else {
				DateTime = date;
				OnEditDateChanged();
			}
		}
		/// <summary>
		/// Zero offsets do nothing. Exceptions, such as AddYears going past the DateTime range, are
		/// caught, so the key press or click has no effect.
		/// </summary>
		void ChangeEditDate(int yearOffset, int monthOffset, int daysOffset) {
			if(yearOffset == 0 && monthOffset == 0 && daysOffset == 0) return;
			try {
				ChangeEditDateCore(yearOffset, monthOffset, daysOffset);
			}
			catch{}
		}
		protected virtual void OnEditDateChanged() { }
		/// <summary>
		/// Returns 0 to 6, counted from the culture's first day of the week. A start found after
		/// the date (near DateTime.MinValue) is converted with 7 minus the gap.
		/// </summary>
		int GetWeekDayNumber(DateTime date) {
			DateTime dt = GetStartOfWeekCore(date, FirstDayOfWeek);
			if(dt > date) return 7 - (dt - date).Days;
			return (date - dt).Days;
		}
		/// <summary>
		/// Steps one day at a time until the weekday matches, which takes at most 6 steps. It steps
		/// backwards, except within the first week of the DateTime range, where it steps forwards
		/// to avoid underflow.
		/// </summary>
		protected internal static DateTime GetStartOfWeekCore(DateTime date, DayOfWeek firstDayOfWeek) {
			DateTime current = date;
			DateTime threshold = DateTime.MinValue + TimeSpan.FromDays(7);
			TimeSpan nextDayDelta = TimeSpan.FromDays(1);
			TimeSpan step = (current < threshold) ? nextDayDelta : -nextDayDelta;
			for(int i = 0; i <= 7; i++) {
				if(current.DayOfWeek == firstDayOfWeek) break;
				current += step;
			}
			return current;
		}
		protected override void OnLostFocus(EventArgs e) {
			base.OnLostFocus(e);
			ClearHotState();
		}
		protected internal virtual void ChangeEditDate(CalendarHitInfoType infoType) {
			// Only the four arrow hit types scroll; each maps to a single one-month or one-year
			// offset.
			if(!IsScrollingHitInfoType(infoType)) return;
			if(infoType == CalendarHitInfoType.DecMonth) ChangeEditDate(0, -1, 0);
			if(infoType == CalendarHitInfoType.IncMonth) ChangeEditDate(0, 1, 0);
			if(infoType == CalendarHitInfoType.DecYear) ChangeEditDate(-1, 0, 0);
			if(infoType == CalendarHitInfoType.IncYear) ChangeEditDate(1, 0, 0);
		}
		protected internal virtual void ClearHotState() { StartHitInfo.Clear(); }
		protected internal virtual void OnDateTimeCommit(object value, bool cleared) {
			// A cleared commit stores DateTime.MinValue; otherwise value must be a boxed DateTime,
			// or the cast throws.
			if(cleared) value = DateTime.MinValue;
			OnDateTimeChanged((DateTime)value);
		}
		/// <summary>
		/// Does not touch the selection. It needs a completed layout, since it reads the first and
		/// last day cells.
		/// </summary>
		protected virtual void OnDateTimeChanged(DateTime value) {
			this.fDateTime = value;
			bool recalc = false;
			DateTime visibleMin = Calendars[0].DayCells[0].Date;
			// A date before the first visible cell makes its month the first calendar.
			if(DateTime < visibleMin) {
				this.fStartDate = CalendarObjectInfoArgs.GetFirstMonthDate(this.fDateTime);
				recalc = true;
			}
			int calCount = Calendars.Count - 1;
			DateTime visibleMax = Calendars[calCount].DayCells[Calendars[calCount].DayCells.Count - 1].Date;
			if(DateTime > visibleMax || RecalcStartDate) {
				// A date past the last visible cell makes its month the last calendar. For
				// example, with 3 calendars and a June date, the start becomes April. With one
				// unlocked calendar this always recenters on the date's month.
				this.fStartDate = CalendarObjectInfoArgs.GetFirstMonthDate(this.fDateTime).AddMonths(1 - Calendars.Count);
				recalc = true;
			}
			RaiseEditDateModified(recalc);
		}
		/// <summary>
		/// Must be paired with UnlockRecalcStartDate; nesting is allowed.
		/// </summary>
		internal void LockRecalcStartDate() {
			this.lockStartDateCounter++;
		}
		internal void UnlockRecalcStartDate() {
			this.lockStartDateCounter--;
		}
		protected virtual bool RecalcStartDate { 
			get { 
				if(this.lockStartDateCounter != 0) return false;
				return (Calendars.Count == 1);
			} 
		}
		protected internal virtual void RaiseEditDateModified(bool recalcLayout) {
			// Subscribers are notified before the layout or cell states are refreshed.
			if((EditDateModified != null)) EditDateModified(this, EventArgs.Empty);
			if(recalcLayout) {
				LayoutChanged();
				return;
			}
			int count = Calendars.Count;
			// Without a relayout, only cell states are recomputed and the control is repainted.
			for(int i = 0; i < count; i++) Calendars[i].UpdateExistingCellsState();
			Invalidate();
		}
		protected internal bool IsScrollingHitInfoType(CalendarHitInfoType infoType) {
			if(infoType == CalendarHitInfoType.DecMonth || 
				infoType == CalendarHitInfoType.IncMonth || 
				infoType == CalendarHitInfoType.DecYear || 
				infoType == CalendarHitInfoType.IncYear) return true;
			return false;
		}
		/// <summary>
		/// Hook for subclasses; the base returns the start unchanged.
		/// </summary>
		protected internal virtual DateTime AdjustSelectionStart(DateTime start, DateTime end) {
			return start;
		}
		protected internal virtual DateTime AdjustSelectionEnd(DateTime start, DateTime end) {
			return end;
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BindableAttribute(false)]
		public override string Text {
			get { return base.Text; }
			set { base.Text = value; }
		}
		protected AppearanceDefault CalendarDefaultAppearance {
			get {
				// Created lazily and cleared by every layout pass, so look-and-feel color changes
				// are picked up.
				if(this.calendarDefaultAppearance == null)
					this.calendarDefaultAppearance = new AppearanceDefault(
						LookAndFeelHelper.GetSystemColor(this.LookAndFeel, SystemColors.WindowText), 
						LookAndFeelHelper.GetSystemColor(this.LookAndFeel, SystemColors.Window), 
						HorzAlignment.Far
					);
				return this.calendarDefaultAppearance;
			}
		}
		protected internal CalendarCollection Calendars { get { return calendars; } }
		protected AppearanceDefault HeaderDefaultAppearance {
			get {
				// The color is read on each call but only used when the cached value was cleared.
				Color color = LookAndFeelHelper.GetSystemColor(this.LookAndFeel, SystemColors.ControlText);
				if(this.headerDefaultAppearance == null)
					this.headerDefaultAppearance = new AppearanceDefault(color, Color.Empty, HorzAlignment.Center);
				return this.headerDefaultAppearance;
			}
		}
		protected internal Size TodayButtonSize { get { return todayButtonSize; } set { todayButtonSize = value; } }
		protected internal virtual bool AreButtonsVisible { get { return ShowTodayButton; } }
		protected internal virtual int ButtonsHeight { get { return TodayButtonSize.Height; } }
		protected Rectangle CalendarsRect { get { return calendarsRect; } }
		protected internal CalendarHitInfo StartHitInfo { get { return startHitInfo; } set { startHitInfo = value; } }
		[Browsable(false)]
		public BaseButton TodayButton { get { return todayButton; } }
		/// <summary>
		/// Measures one calendar, adds the button area, then grows the result by the border
		/// thickness.
		/// </summary>
		public virtual Size CalcBestSize(Graphics g) {
			GraphicsInfo gInfo = new GraphicsInfo(); gInfo.AddGraphics(g);
			Size res = Size.Empty;
			try {
				DateEditInfoArgs args = Calendars[0];
				args.Cache = gInfo.Cache;
				args.CombineCalendarAppearance(CalendarAppearanceCore, CalendarDefaultAppearance);
				args.CombineHeaderAppearance(HeaderAppearanceCore, HeaderDefaultAppearance);
				if(AreButtonsVisible) CalcButtonSize(gInfo.Graphics);
				res = painter.CalcObjectMinBounds(args).Size;
				res.Height += FullButtonsHeight;
				Rectangle bounds = new Rectangle(Point.Empty, res);
				bounds = borderPainter.CalcBoundsByClientRectangle(new BorderObjectInfoArgs(gInfo.Cache, bounds, args.CalendarAppearance, ObjectState.Normal));
				res = bounds.Size;
				args.Cache = null;
			} finally { 
				gInfo.ReleaseGraphics(); 
			}
			return res;
		}
		[Browsable(false)]
		public virtual int FullButtonsHeight {
			get {
				if(!AreButtonsVisible) return 0;
				// With a 23-pixel button this gives 1 + 23 + 8 = 32 pixels. Of that, 7 are above
				// the button (ButtonPanelIndent), which leaves 2 below it.
				return this.UnderlineHeight + this.ButtonsHeight + this.TextIndent * 4;
			}
		}
		protected internal int UnderlineHeight { get { return 1; } }
		protected internal int TextIndent { get { return 2; } }
		[Category("Appearance")]
		public DateTime DateTime {
			get { return fDateTime; }
			set {
				// Skipped only when the date already equals a single-date selection; otherwise the
				// selection collapses to this date.
				if(DateTime == value && SelectionStart == value && SelectionEnd == value) return;
				this.SetSelection(value);
				OnDateTimeChanged(value);
			}
		}
		protected virtual bool ShouldSerializeDateTime() { return true; }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DateTime SelectionStart { get { return selection[0]; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DateTime SelectionEnd { get { return selection[selection.Count - 1]; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DatesCollection Selection { get { return this.selection; } }
		[DefaultValue(false)]
		public bool Multiselect { get { return multiSelect; } set { multiSelect = value; } }
		[DefaultValue(false)]
		public virtual bool ReadOnly { get { return readOnly; } set { readOnly = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DateTimeFormatInfo DateFormat {
			get {
				// A null format falls back to the current culture on each read.
				if(fFormat == null) return CultureInfo.CurrentCulture.DateTimeFormat;
				return fFormat;
			}
			set { fFormat = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DayOfWeek FirstDayOfWeek { get { return DateFormat.FirstDayOfWeek; } }
		protected internal DateTime StartDate { get { return fStartDate; } }
		/// <summary>
		/// Last day of the last visible month. For example, StartDate Apr 1 with 3 calendars gives
		/// Jul 1, minus one day, which is Jun 30.
		/// </summary>
		protected internal DateTime EndDate { 
			get { 
				DateTime date = StartDate.AddMonths(Calendars.Count);
				date = new DateTime(date.Year, date.Month, 1);
				return date.AddDays(-1);
			} 
		}
	}
}
