// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCollection (DevExpress WinForms): the editor settings a grid or repository holds.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
                Add(item);
        }
    }
}
