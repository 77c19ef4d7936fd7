/*
 * Provides a list box with a Visible/Enabled flag API and a derived list whose rows are check
 * boxes bound to CYVETOCheckedListItem objects. The item template binds each check box's IsChecked
 * to the item's IsChecked and its content to ItemText. CYVETOCheckedItems then reads the checked
 * state back from the items.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Basic
{
    [MDANameAttribute("CYVETOBasic:CYVETOListBox")]
    public class CYVETOListBox : ListBox
    {
        public bool Visible
        {
            get { return (Visibility == Visibility.Visible); }
            set { if (value) Visibility = Visibility.Visible; else Visibility = Visibility.Hidden; }
        }

        protected bool _enabled = true;
        /// <summary>
        /// The getter returns the stored field, not IsEnabled, so changes made directly to
        /// IsEnabled do not show up here.
        /// </summary>
        public bool Enabled { get { return _enabled; } set { _enabled = value; this.IsEnabled = _enabled; } }
    }

    /// <summary>
    /// Checklist s podporou mcheckboxu
    /// </summary>
    [MDANameAttribute("CYVETOCustom:CYVETOCheckedListBox")]
    public class CYVETOCheckedListBox : CYVETOListBox
    {
        #region define attributes

        private string mText;
        public string Text
        {
            get { return mText; }
            set { mText = value; }
        }

        #endregion

        public CYVETOCheckedListBox()
        {
            initCheckBoxControlsBinding();
        }      

        /// <summary>
        /// SourceCollection is the ItemsSource when one is set, or otherwise the Items themselves.
        /// Entries of other types are skipped, and the filter runs each time the result is
        /// enumerated.
        /// </summary>
        public IEnumerable<CYVETOCheckedListItem> CYVETOCheckedItems(bool check)
        {            
            return Items.SourceCollection.OfType<CYVETOCheckedListItem>().Where(i => i.IsChecked == check);            
        }

        #region private metody

        /// <summary>
        /// The template is built in code: every item gets a CheckBox whose IsChecked binds to the
        /// item's IsChecked and whose content binds to ItemText. A CheckBox's IsChecked binds
        /// two-way by default, so ticking a box writes back into the item.
        /// </summary>
        private void initCheckBoxControlsBinding()
        {            
            HierarchicalDataTemplate _newTemplate = new HierarchicalDataTemplate(typeof(CYVETOCheckBox));
            
            var _cp = new Binding();
            _cp.Path = new PropertyPath("ItemText");

            var _chp = new Binding();
            _chp.Path = new PropertyPath("IsChecked");

            FrameworkElementFactory childFactory = new FrameworkElementFactory(typeof(CheckBox));
            childFactory.SetBinding(CheckBox.IsCheckedProperty, _chp);
            childFactory.SetBinding(CheckBox.ContentProperty, _cp);

            _newTemplate.VisualTree = childFactory;
            ItemTemplate = _newTemplate;
        }

        #endregion
    }

    /// <summary>
    /// Položka pro použití v seznamu CYVETOCheckedListBox
    /// </summary>
    public class CYVETOCheckedListItem
    {
        #region define attributes

        private string mId;
        public string Id
        {
            get { return mId; }
            set { mId = value; }
        }
        private string mText;
        public string ItemText
        {
            get { return mText; }
            set { mText = value; }
        }
        private object mOBObject;
        public object busObject
        {
            get { return mOBObject; }
            set { mOBObject = value; }
        }
        private bool _check;
        /// <summary>
        /// A plain property with no change notification, so setting it in code is not pushed to a
        /// check box that is already displayed.
        /// </summary>
        public bool IsChecked
        {
            get { return _check; }
            set { _check = value; }
        }

        #endregion
    }
}
