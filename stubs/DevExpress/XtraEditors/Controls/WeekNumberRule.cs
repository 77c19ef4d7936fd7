// Stand-in for DevExpress.XtraEditors.Controls.WeekNumberRule (DevExpress WinForms), as 006's DateEditCalendarBase uses it.
namespace DevExpress.XtraEditors.Controls
{
    public enum WeekNumberRule
    {
        Default,
        FirstDay,
        FirstFullWeek,
        FirstFourDayWeek
    }
}
