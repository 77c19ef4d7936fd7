// Stand-in for DevExpress.XtraEditors.Controls.Localizer (DevExpress WinForms): the editors' texts; the project sets its EditCZLocalizer as Active.
namespace DevExpress.XtraEditors.Controls
{
    public class Localizer
    {
        private static Localizer active;

        public static Localizer Active
        {
            get
            {
                if (active == null)
                    active = new Localizer();
                return active;
            }
            set { active = value; }
        }

        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.DateEditToday: return "Today";
                default: return id.ToString();
            }
        }
    }
}
