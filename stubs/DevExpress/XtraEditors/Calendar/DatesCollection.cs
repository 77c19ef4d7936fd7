// Stand-in for DevExpress.XtraEditors.Calendar.DatesCollection (DevExpress WinForms): the selected dates of a calendar.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Calendar
{
    public class DatesCollection : Collection<DateTime>
    {
    }
}
