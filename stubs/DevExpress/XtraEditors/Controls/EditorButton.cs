// Stand-in for DevExpress.XtraEditors.Controls.EditorButton (DevExpress WinForms): one button of a ButtonEdit.
namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }

        /// <summary>
        /// The sign shown on the button for its kind.
        /// </summary>
        internal string DisplayText
        {
            get
            {
                switch (Kind)
                {
                    case ButtonPredefines.Combo: return "\u25BC";
                    case ButtonPredefines.Ellipsis: return "...";
                    default: return "";
                }
            }
        }
    }
}
