/*
 * Code-behind for the report designer control, which forwards its commands and views to an
 * IReportDesignController. Assigning the controller subscribes to its property changes and points
 * the zoom slider, the command panel and the designer's own DataContext at it. Zoom is kept in
 * step both ways: the Zoom property's change callback pushes new values to the controller, and the
 * controller's PropertyChanged event pushes its value back, each side writing only when the values
 * differ. The Dependecies setter hands the container's services to the child editors, the refresh
 * button loads a copy of the design into the preview, and two buttons show or hide the filter
 * column.
 */
using System;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Utils;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using CYVETO.XAMLControls.Reports.Designer;
using CYVETO.CYVETOFramework;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Interaction logic for ReportDesigner.xaml
    /// </summary>
    public partial class ReportDesigner : CYVETOUserControl
    {
        public ReportDesigner()
        {
            // The helper is created before InitializeComponent because the FilterColumnsPreview
            // callback reads it and may run while the XAML is loaded. MainFrame must wait until
            // afterwards, when the named element exists.
            DragDropHelper = new DragDropHelper();
            InitializeComponent();
            DragDropHelper.MainFrame = deisgnerMainFrame;
        }


        private void canExecuteUndoCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            // With no controller, undo is disabled. The executed handlers below rely on this check
            // having passed and do not test for null themselves.
            e.CanExecute = (ReportDesignControler != null) && ReportDesignControler.CanUndo();
        }

        private void undoCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ReportDesignControler.Undo();
        }

        private void canExecuteRedoCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (ReportDesignControler != null) && ReportDesignControler.CanRedo();
        }

        private void redoCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ReportDesignControler.Redo();
        }

        private CYVETO.XAMLControls.Reports.Designer.Interfaces.IReportDesignController reportDesignControler;
        public CYVETO.XAMLControls.Reports.Designer.Interfaces.IReportDesignController ReportDesignControler
        {
            get
            {
                return reportDesignControler;
            }
            set
            {
                // The designer detaches from the previous controller first, so that controller's
                // zoom changes stop reaching this designer.
                if (ReportDesignControler != null)
                    (ReportDesignControler as System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= ReportDesignerControler_PropertyChanged;
                reportDesignControler = value;
                (ReportDesignControler as System.ComponentModel.INotifyPropertyChanged).PropertyChanged += ReportDesignerControler_PropertyChanged;

                // Setting Zoom runs ZoomProperty's callback. It does not write the value back,
                // because the value already equals the controller's zoom.
                this.Zoom = reportDesignControler.Zoom;
                zoomSlider.DataContext = reportDesignControler;
                comandsPanel.DataContext = reportDesignControler;
                this.DataContext = reportDesignControler.ReportDesign;
            }
        }

        void ReportDesignerControler_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only zoom is mirrored. The inequality check means a change that started from this
            // designer ends here instead of being set again.
            if (e.PropertyName == "Zoom")
            {
                if (Zoom != this.reportDesignControler.Zoom)
                    this.Zoom = this.reportDesignControler.Zoom;
            }
        }

        /// <summary>
        /// Stored as a dependency property, so bindings in the XAML can read it.
        /// </summary>
        public static DependencyProperty DragDropHelperProperty =
            DependencyProperty.Register("DragDropHelper", typeof(DragDropHelper), typeof(ReportDesigner));
                
        public DragDropHelper DragDropHelper
        {
            get { return GetValue(DragDropHelperProperty) as DragDropHelper; }
            set { this.SetValue(DragDropHelperProperty, value); }
        }

        public static DependencyProperty PropertyEditorFocusControlerProperty =
            DependencyProperty.Register("PropertyEditorFocusControler",
            typeof(CYVETO.XAMLControls.Reports.Designer.Interfaces.IPropertyEditorFocusControler), typeof(ReportDesigner));

        public CYVETO.XAMLControls.Reports.Designer.Interfaces.IPropertyEditorFocusControler PropertyEditorFocusControler
        {
            get
            {
                return GetValue(PropertyEditorFocusControlerProperty) as CYVETO.XAMLControls.Reports.Designer.Interfaces.IPropertyEditorFocusControler;
            }
            set
            {
                this.SetValue(PropertyEditorFocusControlerProperty, value);
            }
        }

        public static DependencyProperty PropertyEditorSestavaProperty =
            DependencyProperty.Register("PropertyEditorSestava",
            typeof(CYVETO.XAMLControls.Reports.Designer.Interfaces.IPropertyEditorFocusControler), typeof(ReportDesigner));


        public CYVETO.XAMLControls.Reports.Designer.Interfaces.IPropertyEditorFocusControler PropertyEditorSestava
        {
            get
            {
                return this.GetValue(PropertyEditorSestavaProperty) as CYVETO.XAMLControls.Reports.Designer.Interfaces.IPropertyEditorFocusControler;
            }
            set
            {
                this.SetValue(PropertyEditorSestavaProperty, value);
            }
        }

        public static DependencyProperty FilterColumnsPreviewProperty =
            DependencyProperty.Register("FilterColumnsPreview", typeof(FilterColumnsPreview), typeof(ReportDesigner), new PropertyMetadata((DependencyObject d, DependencyPropertyChangedEventArgs e) =>
                {
                    (e.NewValue as FilterColumnsPreview).DragDropHelper = (d as ReportDesigner).DragDropHelper;
                }
            ));

        public FrameworkElement FilterColumnsPreview
        {
            get { return GetValue(FilterColumnsPreviewProperty) as FrameworkElement ; }
            set { this.SetValue(FilterColumnsPreviewProperty, value); }
        }

        private CYVETO.XAMLControls.Reports.Designer.DIContainer dependecies;
        public CYVETO.XAMLControls.Reports.Designer.DIContainer Dependecies
        {
            get { return dependecies; }
            set
            {
                dependecies = value;
                // The services are copied into the child controls at assignment time. Replacing a
                // service on the container later does not reach them unless the container is
                // assigned again.
                columnsEditorContainer.ColumnsResizer = dependecies.ColumnsResizer;
                dataSourceListBox.DataSourceControler = dependecies.DataSourceControler;
                columnsEditorContainer.GroupsListBox = dependecies.GroupsListBox;
            }
        }

        public static DependencyProperty ZoomProperty =
            DependencyProperty.Register("Zoom", typeof(Double), typeof(ReportDesigner), new PropertyMetadata((d, e) =>
                {
                    ReportDesigner reportDesigner = d as ReportDesigner;
                    Double newValue = (Double)e.NewValue;
                    // Forwards a new zoom to the controller. Together with the PropertyChanged
                    // handler, this stops the back-and-forth as soon as both sides hold the same
                    // value; for example, 1.5 set here reaches the controller once, and the echo
                    // is ignored.
                    if(reportDesigner.reportDesignControler != null &&  newValue != reportDesigner.reportDesignControler.Zoom)
                        reportDesigner.reportDesignControler.Zoom = newValue;
                }));


        public Double Zoom
        {
            get { return (Double)GetValue(ZoomProperty); }
            set { this.SetValue(ZoomProperty, value); }
        }

        private void ButtonRefresh_Click(object sender, RoutedEventArgs e)
        {
            // A blank ID is filled in with a new GUID before the copy is made, so the copy is
            // taken from a design that has an ID.
            if (String.IsNullOrWhiteSpace(ReportDesignControler.ReportDesign.ID))
                ReportDesignControler.ReportDesign.ID = Guid.NewGuid().ToString();
            CYVETO.CYVETOFramework.RDReports.cRDReportDefinition kopieDefinice = new CYVETO.CYVETOFramework.RDReports.cRDReportDefinition(CYVETO.CYVETOFramework.Session.Current.ID);
                               
            // The controller fills a new definition created for the current session. If the result
            // is not a cRDReportDefinition, the `as` cast gives null and the preview is left as it
            // was.
            kopieDefinice = ReportDesignControler.GetCopyOfReportDesign(kopieDefinice, false) as CYVETO.CYVETOFramework.RDReports.cRDReportDefinition;
            System.Collections.Generic.List<CYVETO.CYVETOFramework.RDReports.cRDColumnDefinition> rDColumnDefinitions;
            System.Collections.Generic.List<CYVETO.CYVETOFramework.RDReports.cRDGroupDefinition> rDGroupDefinition;
            if ( kopieDefinice != null )
            {
                rDColumnDefinitions = kopieDefinice.RDColumnDefinitions;
                rDGroupDefinition = kopieDefinice.RDGroupDefinition;
                _usrReportRdlc.LoadReportDefinitionFromDesigner(kopieDefinice, rDColumnDefinitions, rDGroupDefinition, null);
            }
        }

        private void btnHideFiltry_Click(object sender, RoutedEventArgs e)
        {
            // Collapsing both columns to zero hides the filter panel and its button strip. The
            // splitter is hidden too, so the panel cannot be dragged open again.
            filterPreviewColumnDefinition.Width = new GridLength(0);

            btnFiltryColumnDefinition.Width = new GridLength(0);
            btnShowFiltry.Visibility = Visibility.Visible;

            btnHideFiltry.Visibility = Visibility.Collapsed;
            gridSpliterFiltry.Visibility = Visibility.Collapsed;
        }

        private void btnShowFiltry_Click(object sender, RoutedEventArgs e)
        {
            // Showing the panel restores fixed widths of 160 and 24. Any width set earlier with
            // the splitter is lost.
            filterPreviewColumnDefinition.Width = new GridLength(160);

            btnFiltryColumnDefinition.Width = new GridLength(24);
            btnHideFiltry.Visibility = Visibility.Visible;

            btnShowFiltry.Visibility = Visibility.Collapsed;
            gridSpliterFiltry.Visibility = Visibility.Visible;
        }
    }
}
