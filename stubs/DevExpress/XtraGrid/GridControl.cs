// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress WinForms): a control that hosts a DataGridView and shows its MainView's data.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;

        internal readonly GridDataGridView Mrizka;
        internal readonly Label GroupPanel;
        internal readonly Label FilterPanel;
        internal readonly GridFooterPanel FooterPanel;
        private BaseView mainView;
        private object dataSource;
        private int lockUpdate;
        private readonly ViewStyleHashtable styles = new ViewStyleHashtable();
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public GridControl()
        {
            Mrizka = new GridDataGridView(this);
            GroupPanel = new Label { Dock = DockStyle.Top, Height = 22, Visible = false, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight };
            FilterPanel = new Label { Dock = DockStyle.Bottom, Height = 18, Visible = false, TextAlign = ContentAlignment.MiddleLeft };
            FooterPanel = new GridFooterPanel(this);
            Controls.Add(Mrizka);
            Controls.Add(GroupPanel);
            Controls.Add(FooterPanel);
            Controls.Add(FilterPanel);
            styles.CollectionChanged += delegate { Mrizka.Invalidate(); };
        }

        [DefaultValue(null)]
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value)
                    return;
                if (mainView != null)
                    mainView.Detach();
                mainView = value;
                if (mainView != null)
                    mainView.Attach(this);
            }
        }

        [DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RaiseDataSourceChanged();
            }
        }

        /// <summary>
        /// Tells the main view that the data source changed, so it binds the data again.
        /// </summary>
        protected internal virtual void RaiseDataSourceChanged()
        {
            if (mainView != null)
                mainView.OnDataSourceChanged();
        }

        public void RefreshDataSource()
        {
            RaiseDataSourceChanged();
        }

        public ViewStyleHashtable Styles { get { return styles; } }

        [DefaultValue(null)]
        public PersistentRepository ExternalRepository { get; set; }

        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        /// <summary>
        /// Only stored in this stub. DevExpress shows the grid's hints through this controller.
        /// </summary>
        [DefaultValue(null)]
        public ToolTipController ToolTipController { get; set; }

        internal bool IsUpdateLocked { get { return lockUpdate != 0; } }

        public void BeginUpdate()
        {
            lockUpdate++;
            Mrizka.SuspendLayout();
        }

        public void EndUpdate()
        {
            if (lockUpdate == 0)
                return;
            lockUpdate--;
            Mrizka.ResumeLayout();
            if (lockUpdate == 0 && mainView != null)
                mainView.LayoutChanged();
        }

        internal void RaiseKeyDownFromGrid(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        internal void RaiseClickFromGrid(EventArgs e)
        {
            OnClick(e);
        }

        internal void RaiseDoubleClickFromGrid(EventArgs e)
        {
            OnDoubleClick(e);
        }

        /// <summary>
        /// Empty in this stub, so every setting takes effect at once. DevExpress's GridControl
        /// holds back its layout between BeginInit and EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
