/*
 * Builds a vertical stack of CYVETOWhereableItem controls, one per filterable column, from column
 * names, display names, types and optional mapping dictionaries. It joins the items' separate
 * conditions into one SQL expression and one readable Czech text, using and/or. Item ValueChanged
 * events are passed on as the panel's own event, except while conditions are being set or cleared
 * from code. A simple-only mode collapses items not marked DoSimplu. Once the panel is loaded,
 * every item's label column is set to one shared width, based on the widest label.
 */
namespace CYVETO.XAMLControls.Filtr
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using static CYVETO.CYVETOFramework.CYVETODataCommunication;
    using static CYVETO.Prizpusobeni.CYVETOAplication;
    using CYVETO.XAMLControls.Basic;
    using System.Windows.Controls.Primitives;
    using System.Windows.Controls;
    using CYVETO.CYVETOFramework;

    #endregion

    /// <summary>
    /// UserControl for CYVETO Application
    /// </summary>
    public class CYVETOWhereablePanel : CYVETOUserControl
    {
        #region Enums

        /// <summary>
        /// Values 1 and 2. The capitalized members are aliases with the same values. The operator's
        /// name is what VratPodminkyFiltru places between SQL parts.
        /// </summary>
        public enum OperatorsAndOrEnum
        {
            /// <summary>
            /// The and.
            /// </summary>
            and = 1,

            /// <summary>
            /// The or.
            /// </summary>
            or = 2,

            And = and,

            Or = or
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Hooks Loaded so label widths are aligned when the panel loads, and makes the stack panel
        /// the content that items are later added to.
        /// </summary>
        public CYVETOWhereablePanel()
            : base()
        {
            this.Loaded += this.CYVETOWhereablePanel_Loaded;
            this.spZaklad = new CYVETOStackPanel();
            this.Content = this.spZaklad;
        }

        #endregion

        #region Public Events

        /// <summary>
        /// The on value changed.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region Methods

        private void CYVETOWhereablePanel_Loaded(object sender, RoutedEventArgs e)
        {
            this.setLblPopisekColumnWidth();
        }

        /// <summary>
        /// Makes two passes. The first finds the largest non-NaN label width among the items; the
        /// second gives every item max + 30. For example, widths 80, 120 and NaN give all items
        /// 150. Children that are not items are skipped. With no items, nothing is set.
        /// </summary>
        private void setLblPopisekColumnWidth()
        {
            double max = 0;
            foreach (object objChild in spZaklad.Children)
            {
                UIElement element = (UIElement)objChild;
                if (element is CYVETOWhereableItem)
                    if (double.IsNaN(((CYVETOWhereableItem)element).LblPopisekActualWidth) == false)
                        max = Math.Max(((CYVETOWhereableItem)element).LblPopisekActualWidth, max);
            }
            foreach (object objChild in spZaklad.Children)
            {
                UIElement element = (UIElement)objChild;
                if (element is CYVETOWhereableItem) ((CYVETOWhereableItem)element).SetLblPopisekColumnWidth(max + 30);
            }
        }
        /// <summary>
        /// Appends items and does not clear earlier ones, so a second call adds a second set.
        /// publicNames and gridTypes are read by the same index as columnNames, so they need at
        /// least as many entries. Each mapping dictionary may be null. Building also switches
        /// simple-only mode off.
        /// </summary>
        public void SestavFiltr(CYVETOFilterPanel.FilterTypeEnum filterType, string[] columnNames, string[] publicNames, Type[] gridTypes, Dictionary<string, object> _objectsForFilterTypeMapping, Dictionary<string, Type> _typesForFilterTypeMapping, Dictionary<string, string> _sqlColumnMapping, IDataSource objektProLoad_gridu, DataTable ownerGridDataSource)
        {
            this.filterType = filterType;
            this.pouzeDoSimplu = false;
            int i = 0;
            foreach (string columnName in columnNames)
            {
                try
                {
                    // A column listed in the type mapping uses that type; otherwise gridTypes[i]
                    // is used. A null type skips the column without adding an item.
                    Type columnType = _typesForFilterTypeMapping != null && _typesForFilterTypeMapping.ContainsKey(columnName) ? _typesForFilterTypeMapping[columnName] : gridTypes[i];
                    if (columnType != null)
                    {
                        CYVETOWhereableItem wi = new CYVETOWhereableItem
                        {
                            Margin = new Thickness(0, 1, 0, 0)
                        };
                        // Both handlers are hooked before SestavControl builds the item.
                        wi.ValueChanged += this.wi_ValueChanged;
                        wi.DoSimpluChanged += this.wi_DoSimpluChanged;
                        wi.SestavControl(
                            filterType,
                            columnName,
                            publicNames[i],
                            columnType,
                            _objectsForFilterTypeMapping != null && _objectsForFilterTypeMapping.ContainsKey(columnName) ? _objectsForFilterTypeMapping[columnName] : null,
                                _sqlColumnMapping != null && _sqlColumnMapping.ContainsKey(columnName) ? _sqlColumnMapping[columnName] : null,                                
                            objektProLoad_gridu, ownerGridDataSource);
                        // Added only after SestavControl succeeds, so a column whose build throws
                        // never appears.
                        this.spZaklad.Children.Add(wi);
                    }
                }
                catch (Exception ex)
                {
                    // A failure shows the column's display name and the exception text, then the
                    // loop goes on to the next column.
                    CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Nepodařilo se vytvořit prvek pro : " + publicNames[i] + "\r\n" + ex.ToString());
                }
                // Incremented outside the try so the index stays aligned with columnNames even
                // after a failed column.
                i++;
            }
        }

        private void wi_DoSimpluChanged(object sender, EventArgs e)
        {
            // Only reapplies visibility when simple-only mode is on; otherwise every item is
            // already visible.
            if (this.pouzeDoSimplu) this.ZobrazFiltr(this.pouzeDoSimplu);
        }

        /// <summary>
        /// Only items with DoSimplu false are toggled. They collapse when pouzeDoSimplu is true and
        /// show when it is false. DoSimplu items keep their current visibility.
        /// </summary>
        public void ZobrazFiltr(bool pouzeDoSimplu)
        {
            this.pouzeDoSimplu = pouzeDoSimplu;
            foreach (UIElement element in spZaklad.Children)
            {
                if (element is CYVETOWhereableItem)
                {
                    CYVETOWhereableItem wi = (CYVETOWhereableItem)element;
                    if (wi.DoSimplu == false) wi.Visibility = pouzeDoSimplu ? Visibility.Collapsed : Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// The wi_ value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void wi_ValueChanged(object sender, EventArgs e)
        {
            // Passes the item as sender, not the panel. The flag mutes the relay during
            // NastavPodminkyFiltru and SmazVsechnyPodminkyFiltru.
            if (this.muzuVyvolatValueChanged && this.ValueChanged != null) this.ValueChanged(sender, e);
        }

        /// <summary>
        /// Returns the combined filter conditions of all items.
        /// </summary>
        public CYVETOWhereableItem.NH_VratPodminkyFiltru VratPodminkyFiltru(OperatorsAndOrEnum oper, CYVETODataProviderParameters additionalParams, CYVETOWhereableItem.VratPodminkyFiltruEnum vratPodminky, bool proUlozit)
        {
            // Starts with the panel's filter type and empty expressions; each item with a
            // non-empty expression extends them.
            CYVETOWhereableItem.NH_VratPodminkyFiltru vratPodminkyFiltru = new CYVETOWhereableItem.NH_VratPodminkyFiltru(this.filterType);
            CYVETOWhereableItem.NH_VratPodminkyFiltru where;
            foreach (UIElement element in spZaklad.Children)
            {
                if (element is CYVETOWhereableItem)
                {
                    where = ((CYVETOWhereableItem)element).VratPodminkyFiltru(additionalParams, vratPodminky);
                    // Non-empty SQL parts are joined with the operator's name in spaces. For
                    // example, "A=1" and "B=2" with and give "A=1 and B=2". Only the first
                    // condition record of an item is kept, and only when the item gave SQL or that
                    // record is simple.
                    if (vratPodminky == CYVETOWhereableItem.VratPodminkyFiltruEnum.PouzeSQL || vratPodminky == CYVETOWhereableItem.VratPodminkyFiltruEnum.Oboje)
                    {
                        if (String.IsNullOrEmpty(where.VyrazSQL) == false)
                        {
                            if (String.IsNullOrEmpty(vratPodminkyFiltru.VyrazSQL) == false) vratPodminkyFiltru.VyrazSQL += " " + oper.ToString() + " ";
                            vratPodminkyFiltru.VyrazSQL += where.VyrazSQL;
                        }
                        if ((where.VyberovePodminkyPolozky != null)
                            && (where.VyberovePodminkyPolozky.Count > 0)
                            && (String.IsNullOrEmpty(where.VyrazSQL) == false || where.VyberovePodminkyPolozky[0].IsSimple == true))
                        {
                            vratPodminkyFiltru.PridejPodminkuPolozky(where.VyberovePodminkyPolozky[0]);
                        }
                    }
                    // Czech parts are joined with VratOperatorCZ. For example, "X" and "Y" with
                    // and give "X a zároveň Y".
                    if (vratPodminky == CYVETOWhereableItem.VratPodminkyFiltruEnum.PouzeCZ || vratPodminky == CYVETOWhereableItem.VratPodminkyFiltruEnum.Oboje)
                        if (String.IsNullOrEmpty(where.VyrazCZ) == false)
                        {
                            if (String.IsNullOrEmpty(vratPodminkyFiltru.VyrazCZ) == false) vratPodminkyFiltru.VyrazCZ += " " + CYVETOWhereablePanel.VratOperatorCZ(oper) + " ";
                            vratPodminkyFiltru.VyrazCZ += where.VyrazCZ;
                        }
                }
            }
            return vratPodminkyFiltru;
        }

        /// <summary>
        /// Sets the filter conditions into the items.
        /// </summary>
        /// <param name="podminkyFiltru">
        /// The filter conditions.
        /// </param>
        public void NastavPodminkyFiltru(CYVETOWhereableItem.NH_VratPodminkyFiltru podminkyFiltru)
        {
            // A null argument leaves every item unchanged. Each item receives the conditions
            // looked up by its own UID. The finally block re-enables ValueChanged even if an item
            // throws.
            if (podminkyFiltru != null)
            {
                try
                {
                    this.muzuVyvolatValueChanged = false;
                    foreach (UIElement element in spZaklad.Children)
                        if (element is CYVETOWhereableItem)
                            ((CYVETOWhereableItem)element).NastavPodminkyFiltru(podminkyFiltru.VratPodminkyPrvku(((CYVETOWhereableItem)element).UID));
                }
                finally
                {
                    this.muzuVyvolatValueChanged = true;
                }
            }
        }

        /// <summary>
        /// The clear where.
        /// </summary>
        public void SmazVsechnyPodminkyFiltru()
        {
            try
            {
                // Muted while clearing, so clearing the items raises no relayed ValueChanged;
                // finally restores it.
                this.muzuVyvolatValueChanged = false;
                foreach (UIElement element in spZaklad.Children)
                    if (element is CYVETOWhereableItem)
                        ((CYVETOWhereableItem)element).SmazPodminkyFiltru();
            }
            finally
            {
                this.muzuVyvolatValueChanged = true;
            }
        }

        /// <summary>
        /// The vrat operator cz.
        /// </summary>
        /// <param name="oper">
        /// The oper.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string VratOperatorCZ(OperatorsAndOrEnum oper)
        {
            // Values outside the switch return an empty string. The capitalized aliases match the
            // same cases because they share the values.
            string operCZ = "";
            switch (oper)
            {
                case OperatorsAndOrEnum.and:
                    operCZ = "a zároveň";
                    break;
                case OperatorsAndOrEnum.or:
                    operCZ = "nebo";
                    break;
            }

            return operCZ;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds the type passed to the last SestavFiltr call, or SQL before any call.
        /// </summary>
        public CYVETOFilterPanel.FilterTypeEnum FilterType
        {
            get { return this.filterType; }
        }

        #endregion

        #region Fields

        /// <summary>
        ///     The zaklad.
        /// </summary>
        protected CYVETOStackPanel spZaklad = null;

        /// <summary>
        ///     The filter type.
        /// </summary>
        private CYVETOFilterPanel.FilterTypeEnum filterType = CYVETOFilterPanel.FilterTypeEnum.SQL;

        /// <summary>
        /// False only while NastavPodminkyFiltru or SmazVsechnyPodminkyFiltru runs.
        /// </summary>
        private bool muzuVyvolatValueChanged = true;

        /// <summary>
        /// Set by ZobrazFiltr and reset to false by SestavFiltr; wi_DoSimpluChanged reads it to
        /// decide whether to reapply visibility.
        /// </summary>
        private bool pouzeDoSimplu = false;

        #endregion
    }

}
