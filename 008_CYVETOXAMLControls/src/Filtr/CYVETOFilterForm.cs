/*
 * Presents a filter dialog whose whole content is one CYVETOFilterPanel, and maps the save-button
 * menu items (Save, Run, Save and Run) to calls on that panel. Init stores the filter type and
 * record limit, has the panel build its filter, then sets which menu items show. The panel's tab
 * changes re-run the same visibility step. Running asks the panel for conditions and closes the
 * form only when the panel reports success. Errors from the menu actions are passed to the
 * application's user-error reporting instead of leaving the click handlers.
 */
namespace CYVETO.XAMLControls.Filtr
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data;
    using CYVETO.CYVETOFramework;
    using CYVETO.XAMLControls.BasicForms;

    #endregion

    public class CYVETOFilterForm : CYVETOBaseEditForm
    {
        #region Constructors

        /// <summary>
        /// The panel is created first because every later step hooks into it. The OK item is
        /// hidden, so this form offers only the save and run items.
        /// </summary>
        public CYVETOFilterForm()
            : base()
        {
            this.pnlFilter = new CYVETOFilterPanel();
            this.pnlFilter.FilterTabsSelectionChanged += this.pnlFilter_FilterTabsSelectionChanged;
            // Gives the panel the same run-and-close step as the Run item, so the panel can
            // trigger it as well.
            this.pnlFilter.SpustitFilterMethod = this.spustit;
            this.Content = this.pnlFilter;
            this.btnUloz.ItemUloz.Click += this.itemUloz_Click;
            this.btnUloz.ItemSpustit.Click += this.itemSpustit_Click;
            this.btnUloz.ItemUlozitASpustit.Click += this.itemUlozitASpustit_Click;
            this.btnUloz.ItemOK.Visible = false;
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            this.MinWidth = 600;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The flag turns repeated calls into no-ops. Unhooking happens in try so that
        /// base.CYVETODispose runs even if removing a handler throws.
        /// </summary>
        public override void CYVETODispose()
        {
            if (!cyvetoDispose_volano)
            {
                cyvetoDispose_volano = true;
                try
                {
                    this.pnlFilter.FilterTabsSelectionChanged -= this.pnlFilter_FilterTabsSelectionChanged;
                    this.btnUloz.ItemUloz.Click -= this.itemUloz_Click;
                    this.btnUloz.ItemSpustit.Click -= this.itemSpustit_Click;
                    this.btnUloz.ItemUlozitASpustit.Click -= this.itemUlozitASpustit_Click;
                }
                finally
                {
                    base.CYVETODispose();
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stores nothing in the form. Reads and writes go straight to the panel.
        /// </summary>
        public CYVETOWhereableItem.NH_VratPodminkyFiltru VyberovePodminky
        {
            get { return this.pnlFilter.VyberovePodminky; }
            set { this.pnlFilter.VyberovePodminky = value; }
        }

        #endregion

        #region Fields

        /// <summary>
        ///     The filter type.
        /// </summary>
        private CYVETOFilterPanel.FilterTypeEnum filterType = CYVETOFilterPanel.FilterTypeEnum.SQL;

        /// <summary>
        ///     The max record count.
        /// </summary>
        private int maxRecordCount = 1000;

        /// <summary>
        ///     The panel filter.
        /// </summary>
        private CYVETOFilterPanel pnlFilter = null;

        /// <summary>
        /// Set to true on the first CYVETODispose call so that the unhooking runs once.
        /// </summary>
        private bool cyvetoDispose_volano = false;

        #endregion

        #region Methods

        /// <summary>
        /// Recomputes the menu items because Save depends on which tab is selected.
        /// </summary>
        private void pnlFilter_FilterTabsSelectionChanged(CYVETOFilterPanel.FilterTabsEnum selectedTab)
        {
            this.setSaveButtons();
        }

        /// <summary>
        /// Call this after construction and before the user acts. filterType must be stored before
        /// setSaveButtons at the end, which reads it, and maxRecordCount is what spustit later
        /// passes to the panel.
        /// </summary>
        public void Init(
            CYVETOFilterPanel.FilterTypeEnum filterType,
            string guidForXML,
            string[] columnNames,
            string[] publicNames,
            Type[] gridTypes,
            Dictionary<string, object> _objectsForFilterTypeMapping,
            Dictionary<string, Type> _typesForFilterTypeMapping,
            Dictionary<string, string> _sqlColumnMapping,
            IDataSource _objektProLoad_proNacitani,
            IDataSource _objektProLoad_originalKopie,
            int maxRecordCount, DataTable ownerGridDataSource)
        {
            this.maxRecordCount = maxRecordCount;
            this.filterType = filterType;
            this.pnlFilter.SestavFiltr(filterType,
                                       guidForXML,
                                       columnNames,
                                       publicNames,
                                       gridTypes,
                                       _objectsForFilterTypeMapping,
                                       _typesForFilterTypeMapping,
                                       _sqlColumnMapping,
                                       _objektProLoad_proNacitani,
                                       _objektProLoad_originalKopie, ownerGridDataSource);
            this.setSaveButtons();
        }

        /// <summary>
        /// The set save buttons.
        /// </summary>
        private void setSaveButtons()
        {
            // Save and Save-and-add are first hidden and Run is always shown. Save then becomes
            // visible only for an XML filter whose selected tab is Kriteria, and Save-and-run
            // copies Save's visibility. For example, an SQL filter shows only Run. RefreshMenu
            // applies the changes.
            this.btnUloz.ItemUloz.Visible = this.btnUloz.ItemUlozAPridej.Visible = false;
            this.btnUloz.ItemSpustit.Visible = true;
            this.btnUloz.ItemUloz.Visible = (this.filterType == CYVETOFilterPanel.FilterTypeEnum.XML
                                             && this.pnlFilter.GetSelectedFilterTab() == CYVETOFilterPanel.FilterTabsEnum.Kriteria);
            this.btnUloz.ItemUlozitASpustit.Visible = this.btnUloz.ItemUloz.Visible;
            this.btnUloz.RefreshMenu();
        }

        /// <summary>
        /// Static, so callers can fill default conditions into a data source without creating the
        /// form; the work is done by the panel's static method.
        /// </summary>
        public static bool FillDefaultFilterInto(string guidForXML, IDataSource _objektProLoad)
        {
            return CYVETOFilterPanel.FillDefaultFilterInto(guidForXML, _objektProLoad);
        }

        /// <summary>
        /// The item uloz_ click.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void itemUloz_Click(object sender, EventArgs e)
        {
            // A failing save is reported to the user and the dialog stays open.
            try
            {
                this.pnlFilter.UlozFilter();
            }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// The item uloz a spustit_ click.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void itemUlozitASpustit_Click(object sender, EventArgs e)
        {
            // Saves before running; if UlozFilter throws, the run is skipped and the error is
            // reported.
            try
            {
                this.pnlFilter.UlozFilter();
                this.spustit();
            }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
        }

        private void itemSpustit_Click(object sender, EventArgs e)
        {
            try
            {
                // Same error handling as the other items; the form stays open when running throws.
                this.spustit();
            }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// Forwards to the parameterless spustit, ignoring sender and arguments.
        /// </summary>
        private void spustit(object sender, EventArgs e) { this.spustit(); }

        private void spustit()
        {
            // The panel gets maxRecordCount as its limit. The form closes only when the panel
            // returns true; on false the dialog stays open for corrections.
            if (this.pnlFilter.VratVyberovePodminky(this.maxRecordCount)) { this.Thisform.Close(); }
        }


        #endregion
    }
}
