using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;

namespace CYVETO.XAMLControls.Reports.Designer
{
    /// <summary>
    /// Seznam skupin sestavy: sloupec pretazeny z datoveho zdroje se vlozi jako nova skupina.
    /// </summary>
    public class GroupsListBox : IGroupsListBox, INotifyPropertyChanged
    {
        private IList<IGroup> itemsSource;

        public event PropertyChangedEventHandler PropertyChanged;

        public IList<IGroup> ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ItemsSource"));
            }
        }

        public IPropertyEditorFocusControler PropertyEditorFocusControler { get; set; }

        /// <summary>
        /// Vlozi skupinu vytvorenou ze sloupce pred danou skupinu, neni-li v seznamu, na konec.
        /// Skupina se vklada jako tataz instance.
        /// </summary>
        public void InsertBefore(IGroup columnAfter, IFilterColumn insertedColumn)
        {
            Group skupina = insertedColumn as Group;
            if (skupina == null)
            {
                skupina = new Group();
                PropertiesCopier.Copy<IFilterColumn>(insertedColumn, skupina);
                skupina.PropertyEditorFocusControler = PropertyEditorFocusControler;
            }
            int indexAfter = columnAfter == null ? -1 : ItemsSource.IndexOf(columnAfter);
            if (indexAfter > -1)
                ItemsSource.Insert(indexAfter, skupina);
            else
                ItemsSource.Add(skupina);
        }

        public void Remove(IGroup column)
        {
            ItemsSource.Remove(column);
        }
    }
}
