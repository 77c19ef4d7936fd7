// Stand-in for DevExpress.Utils.ViewStyle (DevExpress WinForms, old pre-Appearance style API), written from its callers and 005's ViewStyleHashtable.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// Holds a named style's font, colours, alignment and options. The constructors and Assign go
    /// through the setters, so Font, BackColor and ForeColor each raise Changed unless BeginUpdate
    /// has raised the lock count.
    /// </summary>
    public class ViewStyle
    {
        internal ViewStyleHashtable fCollection;
        private int lockUpdate;
        private string styleName;
        private string creator;

        public ViewStyle(string styleName, string creator)
        {
            this.styleName = styleName;
            this.creator = creator;
            ParentName = "";
            Options = StyleOptions.StyleEnabled;
            BackColor = Color.Empty;
            ForeColor = Color.Empty;
        }

        public ViewStyle(string styleName, string creator, Font font, string parentName, StyleOptions options,
            bool styleEnabled, bool wordWrap, bool drawEndEllipsis, HorzAlignment hAlignment, VertAlignment vAlignment,
            Image image, Color backColor, Color foreColor)
            : this(styleName, creator)
        {
            Font = font;
            ParentName = parentName;
            Options = options;
            StyleEnabled = styleEnabled;
            WordWrap = wordWrap;
            DrawEndEllipsis = drawEndEllipsis;
            HAlignment = hAlignment;
            VAlignment = vAlignment;
            Image = image;
            BackColor = backColor;
            ForeColor = foreColor;
        }

        public string StyleName { get { return styleName; } }
        public string Creator { get { return creator; } }
        public string ParentName { get; set; }
        private Font font;
        private Color backColor;
        private Color foreColor;

        /// <summary>
        /// Raised when a colour or the font changes, so an editor using the style repaints.
        /// </summary>
        internal event System.EventHandler Changed;

        public Font Font
        {
            get { return font; }
            set { font = value; OnChanged(); }
        }
        public StyleOptions Options { get; set; }
        public bool StyleEnabled { get; set; }
        public bool WordWrap { get; set; }
        public bool DrawEndEllipsis { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Image Image { get; set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        private void OnChanged()
        {
            if (lockUpdate == 0 && Changed != null)
                Changed(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Styles the collection made for itself (no creator) may be removed; the named styles of a view stay.
        /// </summary>
        public virtual bool CanDelete { get { return string.IsNullOrEmpty(creator); } }

        public bool IsLockUpdate { get { return lockUpdate != 0; } }

        public void BeginUpdate()
        {
            lockUpdate++;
        }

        public void CancelUpdate()
        {
            if (lockUpdate > 0)
                lockUpdate--;
        }

        public virtual void Assign(ViewStyle style)
        {
            if (style == null)
                return;
            Font = style.Font;
            ParentName = style.ParentName;
            Options = style.Options;
            StyleEnabled = style.StyleEnabled;
            WordWrap = style.WordWrap;
            DrawEndEllipsis = style.DrawEndEllipsis;
            HAlignment = style.HAlignment;
            VAlignment = style.VAlignment;
            Image = style.Image;
            BackColor = style.BackColor;
            ForeColor = style.ForeColor;
        }
    }
}
