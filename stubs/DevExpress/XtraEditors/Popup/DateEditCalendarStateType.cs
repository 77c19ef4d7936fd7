// Stand-in for DevExpress.XtraEditors.Popup.DateEditCalendarStateType (DevExpress WinForms): the mouse states of a date calendar, as 006 switches them.
namespace DevExpress.XtraEditors.Popup
{
    public enum DateEditCalendarStateType
    {
        Normal,
        Selection,
        Scroll,
        WeekSelection
    }
}
