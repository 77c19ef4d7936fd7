namespace CYVETO.XAMLControls.Reports.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using CYVETOFramework.Interfaces.Reports;
    using Utils;
    using XAMLControls.Basic;

    /// <summary>Interaction logic for ColumnControl.xaml</summary>
    public partial class ColumnControl : ContentControl
    {
        /// <summary> DP zoom.</summary>
        public static DependencyProperty ZoomProperty = DependencyProperty.Register("Zoom", typeof(double), typeof(ColumnControl), new PropertyMetadata((d, e) => (d as ColumnControl).updateWidthByColumnWidth()));
                                      
                                     

        /// <summary> DP Column width. </summary>
        public static DependencyProperty ColumnWidthProperty = DependencyProperty.Register("ColumnWidth", typeof(int), typeof(ColumnControl), new PropertyMetadata((d,e) => (d as ColumnControl).updateWidthByColumnWidth()));

        private Point startResizingPoint;
        private double startResizingWidth;
        private bool isResizing = false;
        private bool onRenderSizeChangedEnabled = true;
        
        /// <summary>Initializes a new instance of the ColumnControl class.</summary>
        public ColumnControl()
        {
            InitializeComponent();
            // Zoom comes from the nearest ReportDesigner ancestor, not from the DataContext.
            this.SetBinding(ZoomProperty, new Binding("Zoom") { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ReportDesigner), 1) });
            // Two-way, so a user resize writes the new unzoomed width back to the bound column.
            this.SetBinding(ColumnWidthProperty, new Binding("ColumnWidth") { Mode = BindingMode.TwoWay});
        }

        #region Properties

        /// <summary>Gets or sets a column associeted woth vithis PartialControl.</summary>
        public IColumn Column
        {
            get { return this.Content as IColumn; }
            set { this.Content = value; }
        }

        protected override void OnDrop(DragEventArgs e)
        {
            IFilterColumn item = e.Data.GetData(typeof(IFilterColumn)) as IFilterColumn;
            base.OnDrop(e);
        }

        /// <summary>
        /// Exposes the attached Grid.Column of this control as a plain property.
        /// </summary>
        public int GridColumn
        {
            get
            {
                return (int)GetValue(Grid.ColumnProperty);
            }
            set
            {
                SetValue(Grid.ColumnProperty, value);
            }
        }

        /// <summary>Gets or sets parent report zoom factor. Used bu whole report viewer</summary>
        public double Zoom
        {
            get { return (double)GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }


        /// <summary>
        /// When it is set It will automaticaly update widh by column width.
        /// </summary>
        private void updateWidthByColumnWidth()
        {
            try
            {
                // A ColumnWidth of zero or less leaves Width as it is.
                if (ColumnWidth > 0)
                {
                    // Turning the flag off stops OnRenderSizeChanged from turning the new pixel
                    // width back into ColumnWidth. That round trip truncates to int and could feed
                    // a smaller value back through the binding.
                    onRenderSizeChangedEnabled = false;
                    Width = ColumnWidth * Zoom;
                    // Running layout now makes the resulting OnRenderSizeChanged happen while the
                    // flag is still off. The finally block turns it back on even if layout throws.
                    this.UpdateLayout(); //It is really importatnt to improve effectivity (this is used when IsShowSmallValuesChange is set to TRUE )
                }
            }
            finally
            {
                onRenderSizeChangedEnabled = true;
            }
        }

        /// <summary>Gets or sets a column widht.</summary>
        public int ColumnWidth
        {
            get { return (int)GetValue(ColumnWidthProperty); }
            set { SetValue(ColumnWidthProperty, value); }

        }

        /// <summary>
        /// Overrides void OnRenderSizeChanged. Will be int ColumnWidthProperty set.
        /// </summary>
        /// <param name="sizeInfo"></param>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {            
            // Stores the width in unzoomed units: ActualWidth 150 at Zoom 1.5 gives ColumnWidth
            // 100. The cast truncates, so 151 also gives 100.
            if(onRenderSizeChangedEnabled)
                ColumnWidth = (int) ( this.ActualWidth / Zoom);
            base.OnRenderSizeChanged(sizeInfo);
        }

        #endregion
        #region Event Handlers


        /// <summary>Handles a MouseDown event of the innerSizer</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Event receiving data.</param>
        private void innerSizer_MouseDown(object sender, MouseButtonEventArgs e)
        {
            StartResizing(e);
        }


        /// <summary>Handles a Mouse down event of the outerSizer</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Event receiving data.</param>
        private void outerSizer_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Requires a ColumnsResizerVisual ancestor. That parent decides which column actually
            // resizes.
            ColumnsResizerVisual point = TreeHelper.TryFindParent<ColumnsResizerVisual>(this);
            point.ChildResizeRequest(this, e);
        }

        /// <summary>
        /// Inticate that user started resizing acrivity.
        /// </summary>
        /// <param name="e"></param>
        public void StartResizing(MouseButtonEventArgs e) 
        {
            // Window-relative coordinates, so the position stays comparable while the control
            // itself changes width.
            startResizingPoint = e.GetPosition(null);
            startResizingWidth = this.ActualWidth;
            isResizing = true;
            // Handled so the mouse-down on the sizer goes no further up the tree.
            e.Handled = true;
        }

        /// <summary>
        /// Called when the parent {ColumnResizer] detect a mouse movement while this {ColumnControl} is resizing. Resizes the control.
        /// </summary>
        public void ParentMouseMove(MouseEventArgs e)
        {
            // The minimum is in unzoomed units: 10 at Zoom 1.5 means 15 pixels.
            const int minWidth = 10;
            if (isResizing && e.LeftButton == MouseButtonState.Pressed)
            {
                var lastPoint = e.GetPosition(null);
                // New width is the start width plus the horizontal drag. Starting at 200 and
                // moving 30 left gives 170. A long drag left stops at the minimum.
                Width = Math.Max(minWidth * Zoom, startResizingWidth - (startResizingPoint.X - lastPoint.X));
            }
            else 
            {
                // Any move without the left button ends the resize, so a release outside the
                // control is also caught.
                isResizing = false;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Uses the tunnelling preview event, so focus is set even when a sizer handles the
        /// bubbling MouseDown.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            SetPropertyEditorFocus();
            
            base.OnPreviewMouseLeftButtonDown(e);
        }

        /// <summary>
        /// Set a visual of underlying (later selected) column does focus the PropertyEditor
        /// </summary>
        public void SetPropertyEditorFocus()
        {
            // Only acts when the DataContext is an IColumnBaseForControl.
            if (DataContext is XAMLControls.Reports.Designer.Interfaces.IColumnBaseForControl)
            {
                ((this.DataContext as XAMLControls.Reports.Designer.Interfaces.IColumnBaseForControl) as XAMLControls.Reports.Designer.Interfaces.IPropertyEditorFocusable).IsPropertyEditorFocused = true;
            }
        }

        #endregion

    }
}
