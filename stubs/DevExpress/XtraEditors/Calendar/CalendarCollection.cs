// Stand-in for DevExpress.XtraEditors.Calendar.CalendarCollection (DevExpress WinForms): the month calendars a date control shows.
using System.Collections.ObjectModel;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Calendar
{
    public class CalendarCollection : Collection<DateEditInfoArgs>
    {
    }
}
