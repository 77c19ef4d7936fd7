/*
 * Shows, by Caption, the columns and groups of the report design in DataContext that are marked as
 * filters, sorted by FilterOrder. When DataContext changes, pripojNavrh unhooks the old design's
 * collections, hooks the new one's and rebuilds the list. After that, any add or remove in either
 * collection, and any item change to IsFilter, FilterOrder or Caption, rebuilds it again. Each
 * rebuild assigns a fresh list, not a live view.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Nahled filtru navrhovane sestavy (DataContext je IReportDesign): sloupce a skupiny pouzite pro filtr,
    /// v poradi FilterOrder. Seznam se obnovi pri kazde zmene sloupcu nebo skupin.
    /// </summary>
    public class FilterColumnsPreview : ItemsControl
    {
        public static readonly DependencyProperty DragDropHelperProperty =
            DependencyProperty.Register("DragDropHelper", typeof(DragDropHelper), typeof(FilterColumnsPreview));

        private IReportDesign reportDesign;

        public FilterColumnsPreview()
        {
            DisplayMemberPath = "Caption";
            DataContextChanged += (s, e) => pripojNavrh(e.NewValue as IReportDesign);
        }

        public DragDropHelper DragDropHelper
        {
            get { return GetValue(DragDropHelperProperty) as DragDropHelper; }
            set { SetValue(DragDropHelperProperty, value); }
        }

        private void pripojNavrh(IReportDesign navrh)
        {
            // Unhooking before the swap stops the old design's collections from rebuilding this
            // control later and from keeping it reachable through their handlers.
            if (reportDesign != null)
                odeberSledovani(reportDesign.Columns, reportDesign.Groups);
            reportDesign = navrh;
            if (reportDesign != null)
                pridejSledovani(reportDesign.Columns, reportDesign.Groups);
            obnov();
        }

        /// <summary>
        /// Each object is tested against every type separately, so a NotifiableCollection gets both
        /// the CollectionChanged and the ItemChanged handler. A null entry or an object that
        /// matches none of the types is skipped.
        /// </summary>
        private void pridejSledovani(params object[] kolekce)
        {
            foreach (object k in kolekce)
            {
                if (k is INotifyCollectionChanged) ((INotifyCollectionChanged)k).CollectionChanged += kolekce_CollectionChanged;
                if (k is NotifiableCollection<IColumn>) ((NotifiableCollection<IColumn>)k).ItemChanged += polozka_Changed;
                if (k is NotifiableCollection<IGroup>) ((NotifiableCollection<IGroup>)k).ItemChanged += polozka_Changed;
            }
        }

        private void odeberSledovani(params object[] kolekce)
        {
            foreach (object k in kolekce)
            {
                if (k is INotifyCollectionChanged) ((INotifyCollectionChanged)k).CollectionChanged -= kolekce_CollectionChanged;
                if (k is NotifiableCollection<IColumn>) ((NotifiableCollection<IColumn>)k).ItemChanged -= polozka_Changed;
                if (k is NotifiableCollection<IGroup>) ((NotifiableCollection<IGroup>)k).ItemChanged -= polozka_Changed;
            }
        }

        private void kolekce_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            obnov();
        }

        /// <summary>
        /// Only properties that change membership, order or the shown text trigger a rebuild; any
        /// other item change is ignored.
        /// </summary>
        private void polozka_Changed(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsFilter" || e.PropertyName == "FilterOrder" || e.PropertyName == "Caption")
                obnov();
        }

        private void obnov()
        {
            if (reportDesign == null)
            {
                ItemsSource = null;
                return;
            }
            // A null collection counts as empty, and entries that are not IFilterColumn are
            // dropped. Columns are placed before groups, and OrderBy is stable, so entries with
            // equal FilterOrder keep that order. For example, a column and a group that both have
            // FilterOrder 1 show the column first.
            IEnumerable<object> vse = (reportDesign.Columns ?? new List<IColumn>()).Cast<object>().Concat((reportDesign.Groups ?? new List<IGroup>()).Cast<object>());
            ItemsSource = vse.OfType<IFilterColumn>().Where(sloupec => sloupec.IsFilter).OrderBy(sloupec => sloupec.FilterOrder).ToList();
        }
    }
}
