// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem (DevExpress WinForms): the settings of an editor, shared by a standalone editor or a grid column.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;
        private bool readOnly;
        private bool enabled = true;
        private ViewStyle style;

        public event KeyEventHandler KeyUp;
        public event EventHandler EditValueChanged;

        /// <summary>
        /// Raised when a setting the editor shows changes.
        /// </summary>
        internal event EventHandler PropertiesChanged;

        [DefaultValue("")]
        public string Name { get; set; }

        public bool AllowFocused { get; set; }

        public bool AutoHeight { get; set; }

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; OnPropertiesChanged(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnPropertiesChanged(); }
        }

        public ViewStyle Style
        {
            get
            {
                if (style == null)
                    Style = new ViewStyle("ControlStyle", "BaseEdit");
                return style;
            }
            set
            {
                if (style != null)
                    style.Changed -= OnStyleChanged;
                style = value;
                if (style != null)
                    style.Changed += OnStyleChanged;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// The name of the editor kind, e.g. "TextEdit".
        /// </summary>
        public virtual string EditorTypeName
        {
            get { return EditorNames.BaseEdit; }
        }

        /// <summary>
        /// The standalone editor these settings belong to; null for an item used by grid columns.
        /// </summary>
        public BaseEdit OwnerEdit { get; internal set; }

        private void OnStyleChanged(object sender, EventArgs e)
        {
            OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            if (PropertiesChanged != null)
                PropertiesChanged(this, EventArgs.Empty);
        }

        protected internal void RaiseEditValueChanged(object sender, EventArgs e)
        {
            if (EditValueChanged != null)
                EditValueChanged(sender, e);
        }

        private void OnEditorKeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null)
                KeyUp(sender, e);
        }

        /// <summary>
        /// Hooks the item's events to a control editing a grid cell with it.
        /// </summary>
        protected internal virtual void AttachEditor(Control editor)
        {
            editor.KeyUp += OnEditorKeyUp;
        }

        protected internal virtual void DetachEditor(Control editor)
        {
            editor.KeyUp -= OnEditorKeyUp;
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
            OnPropertiesChanged();
        }
    }
}
