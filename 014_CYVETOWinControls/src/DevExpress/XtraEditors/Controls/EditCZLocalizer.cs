namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Czech texts for the XtraEditors user interface, set as Localizer.Active beside GridCZLocalizer.
    /// </summary>
    public class EditCZLocalizer : Localizer
    {
        public EditCZLocalizer()
        {
        }

        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.DateEditToday: return "Dnes";
                default: return base.GetLocalizedString(id);
            }
        }
    }
}
