/*
 * Extends ObservableCollection so that an ItemChanged handler learns when any item changes a
 * property, not only when the list changes. Every add, remove or replace passes through
 * OnCollectionChanged, which moves the item subscriptions. Clear goes through ClearItems, which
 * detaches all current items first.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Kolekce, ktera krome zmen seznamu hlasi i zmeny vlastnosti svych polozek (ItemChanged,
    /// odesilatelem je zmenena polozka).
    /// </summary>
    public class NotifiableCollection<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemChanged;

        /// <summary>
        /// Old items are detached before new ones are attached, so replacing an item with itself
        /// keeps one subscription. An item added twice is subscribed twice and raises ItemChanged
        /// twice per change.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (object polozka in e.OldItems)
                    if (polozka is INotifyPropertyChanged)
                        ((INotifyPropertyChanged)polozka).PropertyChanged -= polozka_PropertyChanged;
            if (e.NewItems != null)
                foreach (object polozka in e.NewItems)
                    if (polozka is INotifyPropertyChanged)
                        ((INotifyPropertyChanged)polozka).PropertyChanged += polozka_PropertyChanged;
            base.OnCollectionChanged(e);
        }

        /// <summary>
        /// Clear raises a Reset event whose OldItems is null, so the handlers must be removed here
        /// while the items are still in the list.
        /// </summary>
        protected override void ClearItems()
        {
            foreach (T polozka in this)
                if (polozka is INotifyPropertyChanged)
                    ((INotifyPropertyChanged)polozka).PropertyChanged -= polozka_PropertyChanged;
            base.ClearItems();
        }

        private void polozka_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ItemChanged != null)
                ItemChanged(sender, e);
        }

        /// <summary>
        /// Nahradi obsah kopiemi polozek (nove instance TItem s vlastnostmi T zkopirovanymi z originalu);
        /// kopie s vlastnosti PropertyEditorFocusControler dostanou predany editor vlastnosti.
        /// </summary>
        public void SetItemsCopy<TItem>(IEnumerable<T> items, object propertyEditorFocusControler) where TItem : T, new()
        {
            // Clear also detaches the previous items; a null items leaves the collection empty.
            Clear();
            if (items == null)
                return;
            foreach (T polozka in items)
            {
                TItem kopie = new TItem();
                PropertiesCopier.Copy<T>(polozka, kopie);
                // Set only when TItem has a writable property of this name; the value must fit its
                // type, or SetValue throws.
                System.Reflection.PropertyInfo editor = typeof(TItem).GetProperty("PropertyEditorFocusControler");
                if (editor != null && editor.CanWrite)
                    editor.SetValue(kopie, propertyEditorFocusControler, null);
                Add(kopie);
            }
        }
    }
}
