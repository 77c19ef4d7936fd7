// Stand-in for DevExpress.XtraEditors.BaseEdit (DevExpress WinForms): a standalone editor control showing the settings of its RepositoryItem.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public abstract class BaseEdit : Control
    {
        private readonly RepositoryItem properties;

        protected BaseEdit(RepositoryItem properties)
        {
            this.properties = properties;
            properties.OwnerEdit = this;
            properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
        }

        public RepositoryItem Properties { get { return properties; } }

        public virtual void SelectAll()
        {
        }

        protected abstract void OnPropertiesChanged();
    }
}
