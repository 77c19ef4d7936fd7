using System;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.XAMLControls;
using CYVETO.XAMLControls.Utils;
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Basic
{
	/// <summary>
	/// Stejná jako na generickém Monthcalendar, akorát implementuje rozhraní IPopupControl,
	/// má texboxík a tlačítko pro volání popup.
	/// </summary>
	internal class datePicker : CYVETO.XAMLControls.Basic.CYVETOUserControl, CYVETO.XAMLControls.Interfaces.IPopupControl
	{
		/// <summary>
		/// Calendar wrapper shown inside the popup; it is created once in the constructor and never
		/// replaced.
		/// </summary>
		public AbsCalendar MonthCalendar = null;
		protected CYVETOGrid gridZaklad = null;
		/// <summary>
		/// Set only while Fill runs, so a selection made from code is not pushed back into the
		/// drop-down field.
		/// </summary>
		private bool bylVolanFill = false;

		public datePicker()
			: base()
		{
			gridZaklad = new CYVETOGrid();
			Content = gridZaklad;

			MonthCalendar = new AbsCalendar();
			MonthCalendar.Calendar.SelectionMode = System.Windows.Controls.CalendarSelectionMode.SingleDate;
			MonthCalendar.Calendar.SelectedDatesChanged += new EventHandler<SelectionChangedEventArgs>(wfMonthCalendar_DateSelected);
			MonthCalendar.Calendar.IsTodayHighlighted = true;
			gridZaklad.Children.Add(MonthCalendar);
		}

		private void wfMonthCalendar_DateSelected(object sender, SelectionChangedEventArgs e)
		{
			// Without this guard, Fill would call DropDownControl.Fill and close the popup,
			// echoing the value back to the field.
			if (!bylVolanFill && this.MonthCalendar.Calendar.SelectedDate.HasValue)
			{
				// SelectedDate is read with .Value only when a date is selected; this assumes that
				// DropDownControl has been set before the user clicks.
				CYVETO.CYVETOFramework.DBDateTime schovanaProměnná = (CYVETO.CYVETOFramework.DBDateTime)this.MonthCalendar.Calendar.SelectedDate.Value;
				DropDownControl.Fill(this.MonthCalendar.Calendar.SelectedDate.Value.CYVETOToShortDateString(true), schovanaProměnná, this);
				DropDownControl.ClosePopup();
			}
		}

		/// <summary>
		/// Aby si mohlo ručně nastavit hodnotu, ale konkrétně to nemusí zobrazovat až na vyjímky.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="value"></param>
		public void Fill(string text, object value)
		{
			// The flag is cleared in finally so that a failed cast of value cannot leave the
			// picker ignoring every later user selection.
			bylVolanFill = true;
			try
			{
				// Both null and a DBDateTime whose IsNull is true clear the selection; any other
				// type fails the cast.
				if (value == null || ((CYVETO.CYVETOFramework.DBDateTime)value).IsNull)
					MonthCalendar.Calendar.SelectedDate = null;
				else
					MonthCalendar.Calendar.SelectedDate = ((CYVETO.CYVETOFramework.DBDateTime)value).ToDateTime();
			}
			finally
			{
				bylVolanFill = false;
			}
		}

		CYVETO.XAMLControls.Interfaces.IDropDownControl dropDownControl = null;

		public CYVETO.XAMLControls.Interfaces.IDropDownControl DropDownControl
		{
			get
			{
				return dropDownControl;
			}
			set
			{
				dropDownControl = value;
			}
		}

		public void AfterPopoUpBtnOK_Click()
		{

		}

		string idSelectTreeNodeAfterPopUp = null;

		public string IdSelectTreeNodeAfterPopUp
		{
			get
			{
				return idSelectTreeNodeAfterPopUp;
			}
			set
			{
				idSelectTreeNodeAfterPopUp = value;
			}
		}

	}
}
