/*
 * Wraps a ListBox that shows the items of an IGroupsListBox by Caption and turns user gestures
 * into calls on that object. A dropped IFilterColumn is inserted before the group under the
 * pointer, and Delete removes the selected group. The control never edits the list itself; it only
 * rebinds when GroupListBox is replaced or reports a new ItemsSource.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Zobrazeni skupin sestavy: sloupec se do skupin pretahne mysi, klavesou Delete se skupina odebere.
    /// </summary>
    public class GroupsListBoxVisual : CYVETOUserControl
    {
        private readonly ListBox listBox = new ListBox();
        private IGroupsListBox groupListBox;

        public GroupsListBoxVisual()
        {
            AllowDrop = true;
            listBox.DisplayMemberPath = "Caption";
            Content = listBox;
            Drop += groupsListBoxVisual_Drop;
            listBox.KeyDown += listBox_KeyDown;
        }

        public IGroupsListBox GroupListBox
        {
            get { return groupListBox; }
            set
            {
                // The handler moves from the old source to the new one, so only the current
                // GroupListBox can rebind the list.
                if (groupListBox is INotifyPropertyChanged)
                    ((INotifyPropertyChanged)groupListBox).PropertyChanged -= groupListBox_PropertyChanged;
                groupListBox = value;
                if (groupListBox is INotifyPropertyChanged)
                    ((INotifyPropertyChanged)groupListBox).PropertyChanged += groupListBox_PropertyChanged;
                listBox.ItemsSource = groupListBox == null ? null : (IEnumerable)groupListBox.ItemsSource;
            }
        }

        private void groupListBox_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ItemsSource")
                listBox.ItemsSource = groupListBox.ItemsSource;
        }

        private void groupsListBoxVisual_Drop(object sender, DragEventArgs e)
        {
            IFilterColumn sloupec = e.Data.GetData(typeof(IFilterColumn)) as IFilterColumn;
            if (sloupec == null || groupListBox == null)
                return;
            // A drop on an empty area finds no ListBoxItem, so null is passed as the target group
            // to InsertBefore.
            ListBoxItem cil = TreeHelper.TryFindParent<ListBoxItem>(e.OriginalSource as DependencyObject);
            groupListBox.InsertBefore(cil == null ? null : cil.DataContext as IGroup, sloupec);
            e.Handled = true;
        }

        private void listBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete acts only when the selection is an IGroup. Only then is the key marked
            // handled, so all other keys keep routing normally.
            if (e.Key == Key.Delete && groupListBox != null && listBox.SelectedItem is IGroup)
            {
                groupListBox.Remove((IGroup)listBox.SelectedItem);
                e.Handled = true;
            }
        }
    }
}
