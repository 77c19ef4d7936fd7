// Stand-in for DevExpress.Utils.Localization.XtraLocalizer<T> (DevExpress): the texts of a control suite by string id, with one Active localizer per id type.
namespace DevExpress.Utils.Localization
{
    public class XtraLocalizer<T>
        where T : struct
    {
        private static XtraLocalizer<T> active;

        public static XtraLocalizer<T> Active
        {
            get
            {
                if (active == null)
                    active = new XtraLocalizer<T>();
                return active;
            }
            set { active = value; }
        }

        /// <summary>
        /// The default text of an id is its name with spaces before the inner capitals.
        /// </summary>
        public virtual string GetLocalizedString(T id)
        {
            string name = id.ToString();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1]))
                    sb.Append(' ');
                sb.Append(name[i]);
            }
            return sb.ToString();
        }
    }
}
