/*
 * WPF control for choosing a report data source through the ciselnikRDDatovyZdroj lookup. When the
 * user changes the key, the handler loads the matching cRDDatovyZdroj and assigns it to
 * DataSource. When the base class reports a change through onDataSourceChanged, the override moves
 * the lookup to that source without running the load again and then passes the source to the
 * OnDataSourceSelect callback. The afterKeyChangeEventEnabled flag is the state shared between
 * these two paths.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using System.Windows.Markup;
using System.ComponentModel;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Reports.Designer;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Basic;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RD;
using CYVETO.CYVETOFramework;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Interaction logic for DataSourceSelector.xaml
    /// </summary>
    public partial class DataSourceSelector : DataSourceSelectorBase, CYVETO.XAMLControls.Reports.Designer.Interfaces.IDataSourceSelector
    {
        public DataSourceSelector()
        {
            this.InitializeComponent();

            // NaN is WPF's automatic width; together with Stretch the lookup fills its container.
            this.ciselnikRDDatovyZdroj.Width = Double.NaN;
            this.ciselnikRDDatovyZdroj.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

            this.ciselnikRDDatovyZdroj.RefreshDataSet();
            this.ciselnikRDDatovyZdroj.NactiRucneData();

            // Subscribed after the first load, so loading the data does not run the handler.
            this.ciselnikRDDatovyZdroj.AfterKeyChangeEvent += ciselnikRDDatovyZdroj_AfterKeyChangeEvent;
        }

        protected override void onDataSourceChanged(IRDDatovyZdroj datovyZdroj)
        {
            try
            {
                // The handler is muted while the key is set in code, so the record is not loaded
                // again and DataSource is not assigned a second time. The finally re-enables it
                // even if the assignment throws. A null datovyZdroj leaves the key as it is.
                afterKeyChangeEventEnabled = false;
                if (datovyZdroj != null)
                    ciselnikRDDatovyZdroj.Key = datovyZdroj.ID;
            }
            finally
            {
                afterKeyChangeEventEnabled = true;
            }

            // Called even when datovyZdroj is null, so the callback must handle null.
            if (OnDataSourceSelect != null)
                OnDataSourceSelect(this, datovyZdroj);
        }

        /// <summary>
        /// False only while onDataSourceChanged sets the key.
        /// </summary>
        private bool afterKeyChangeEventEnabled = true;

        private void ciselnikRDDatovyZdroj_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (afterKeyChangeEventEnabled)
            {
                cRDDatovyZdroj datovyZdroj = new cRDDatovyZdroj(Session.Current.ID);
                // The result is cast with as, so a loaded object of another type gives a null
                // DataSource.
                datovyZdroj = datovyZdroj.ClientLoad(newKey) as cRDDatovyZdroj;
                DataSource = datovyZdroj;
            }
        }

        private OnDataSourceSelectDelegate onDataSourceSelect;
        /// <summary>
        /// A plain property: assigning a delegate replaces the one held before.
        /// </summary>
        public OnDataSourceSelectDelegate OnDataSourceSelect
        {
            get { return onDataSourceSelect; }
            set { onDataSourceSelect = value; }
        }

        public void ReloadData()
        {
            // Repeats the manual data load done in the constructor.
            this.ciselnikRDDatovyZdroj.NactiRucneData();
        }

        /// <summary>
        /// The getter returns this control's own ReadOnly, while the setter writes the lookup's
        /// ReadOnly.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return ReadOnly;
            }

            set
            {
                this.ciselnikRDDatovyZdroj.ReadOnly = value;
            }
        }
    }
}
