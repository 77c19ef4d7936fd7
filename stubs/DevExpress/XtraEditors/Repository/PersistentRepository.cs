// Stand-in for DevExpress.XtraEditors.Repository.PersistentRepository (DevExpress WinForms): a component holding editor settings that grids share.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class PersistentRepository : Component
    {
        private readonly RepositoryItemCollection items = new RepositoryItemCollection();

        public RepositoryItemCollection Items { get { return items; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (RepositoryItem item in items)
                    item.Dispose();
                items.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
