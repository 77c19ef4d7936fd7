// Stand-in for DevExpress.XtraEditors.Calendar.CalendarHitInfoType (DevExpress WinForms): what part of a calendar a point hits.
namespace DevExpress.XtraEditors.Calendar
{
    public enum CalendarHitInfoType
    {
        Unknown,
        Item,
        DecMonth,
        IncMonth,
        DecYear,
        IncYear
    }
}
