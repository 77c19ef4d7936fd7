/*
 * Binds a procedure diagram designer to its WPF panels. A subclass passes those panels to initBase
 * and supplies the document type and the canvas Loaded handler. The shared objectFactory and the
 * property editor follow one user experience level, which the constructor sets and
 * UserExperienceLevel keeps in step. A selection from the canvas or the column list goes through
 * gui.OnSelect into OnSelect, which shows the object in the property editor. Toolbox double-clicks
 * and the remove button edit the ProcElement columns and refresh the output list through
 * UpdateColumnsToSelect.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.CYVETODiagramFramework.UIElements;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Souhra designeru diagramu procedury s jeho okny: platno s dokumentem, editor vlastnosti
    /// vybraneho prvku, nabidka ovladacich prvku, seznam sloupcu vystupu, zoom a export do JPG.
    /// </summary>
    public abstract class DiagramEditorProcBase : INotifyPropertyChanged
    {
        public const string UserExperienceLevelPropertyName = "UserExperienceLevel";

        protected DiagramObjectFactory objectFactory;
        protected CYVETODrawingCanvas drawingCanvas;
        protected IOnSelect gui;
        /// <summary>
        /// Set only through DiagramDocument. The toolbox and remove handlers return early while it
        /// or its ProcElement is null.
        /// </summary>
        private DiagramDocumentBaseProc diagramDocument;
        private readonly PropertyListBox propertyListBoxObject = new PropertyListBox();
        private ListBox listBoxSelectColumns;
        private ListView pnlProControls;
        private ScrollViewer scrollViewerDrawingCanvas;
        /// <summary>
        /// Starts at User. The constructor copies this default into the factory and the property
        /// editor so all three agree before any setter call.
        /// </summary>
        private AccessLevelPropertyListBoxAttribute.LevelEnum userExperienceLevel = AccessLevelPropertyListBoxAttribute.LevelEnum.User;

        public event PropertyChangedEventHandler PropertyChanged;

        protected DiagramEditorProcBase(DiagramObjectFactory objectFactory)
        {
            this.objectFactory = objectFactory;
            this.objectFactory.UserExperienceLevel = userExperienceLevel;
            this.propertyListBoxObject.UserExperienceLevel = userExperienceLevel;
        }

        protected void onPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Uroven zkusenosti uzivatele; prenasi se na tovarnu (nove objekty) a editor vlastnosti.
        /// </summary>
        public AccessLevelPropertyListBoxAttribute.LevelEnum UserExperienceLevel
        {
            get { return userExperienceLevel; }
            set
            {
                // Only a real change is passed on and announced, so setting the same level again
                // raises no PropertyChanged.
                if (userExperienceLevel != value)
                {
                    userExperienceLevel = value;
                    // The factory gets the level for objects it creates from now on. Objects
                    // already in the document are not changed here.
                    objectFactory.UserExperienceLevel = value;
                    propertyListBoxObject.UserExperienceLevel = value;
                    onPropertyChanged(UserExperienceLevelPropertyName);
                }
            }
        }

        /// <summary>
        /// Dokument v designeru; seznam sloupcu vystupu ukazuje jeho sloupce.
        /// </summary>
        public DiagramDocumentBaseProc DiagramDocument
        {
            get { return diagramDocument; }
            set
            {
                diagramDocument = value;
                // A document that already has a factory keeps it. Only one without a factory gets
                // the designer's.
                if (diagramDocument != null && diagramDocument.ObjectFactory == null)
                    diagramDocument.ObjectFactory = objectFactory;
                // The list box exists only after initBase, so before that nothing is bound. A null
                // document empties the list.
                if (listBoxSelectColumns != null)
                    listBoxSelectColumns.ItemsSource = diagramDocument == null ? null : diagramDocument.ColumnsToSelect;
            }
        }

        /// <summary>
        /// Propoji designer s jeho okny a zalozi na platne prazdny dokument typu getDiagramDocumentType().
        /// </summary>
        protected void initBase(IOnSelect gui, ContentControl pnlProObjectVisualProperty, CYVETODrawingCanvas drawingCanvas, ListView pnlProControls,
            ContentControl pnlSelectColumns, ScrollViewer scrollViewerDrawingCanvas)
        {
            // initBase must run before OnLoad, UlozJpg, zooming and the handlers, which all use
            // the fields set here.
            this.gui = gui;
            this.drawingCanvas = drawingCanvas;
            this.pnlProControls = pnlProControls;
            this.scrollViewerDrawingCanvas = scrollViewerDrawingCanvas;
            drawingCanvas.Gui = gui;
            drawingCanvas.Loaded += drawingCanvas_Loaded;
            pnlProObjectVisualProperty.Content = propertyListBoxObject;

            // Toolbox items come from the factory and are shown by their Caption property.
            pnlProControls.ItemsSource = objectFactory.CreateMenuItems();
            pnlProControls.DisplayMemberPath = "Caption";

            // The column list and its remove button are built in code. The button is added first
            // and docked to the bottom, so the list, added last, fills the rest of the DockPanel.
            listBoxSelectColumns = new ListBox() { DisplayMemberPath = "DesignerCaption" };
            listBoxSelectColumns.SelectionChanged += listBoxSelectColumns_SelectionChanged;
            Button buttonOdebrat = new Button() { Content = "Odebrat sloupec z výstupu", Margin = new Thickness(2), HorizontalAlignment = HorizontalAlignment.Left };
            buttonOdebrat.Click += buttonOdebrat_Click;
            DockPanel.SetDock(buttonOdebrat, Dock.Bottom);
            DockPanel panel = new DockPanel();
            panel.Children.Add(buttonOdebrat);
            panel.Children.Add(listBoxSelectColumns);
            pnlSelectColumns.Content = panel;

            // A fresh document of the subclass's type is drawn on the canvas but not stored in
            // diagramDocument. The DiagramDocument property has to be set separately.
            DiagramDocumentBaseProc document = (DiagramDocumentBaseProc)Activator.CreateInstance(getDiagramDocumentType());
            document.ObjectFactory = objectFactory;
            document.AddToCanvas(drawingCanvas);
        }

        protected abstract void drawingCanvas_Loaded(object sender, RoutedEventArgs e);

        protected abstract Type getDiagramDocumentType();

        /// <summary>
        /// Vybrany prvek ukaze v editoru vlastnosti: u tvaru tabulky i cary vazby je to pripojena tabulka.
        /// </summary>
        public virtual void OnSelect(IDiagramBaseObject element)
        {
            object focused = element;
            // For a table shape or join line that has a SqlJoinProperty, the editor shows that
            // object instead of the element itself.
            if (element is BaseDataShapeTableJoin && ((BaseDataShapeTableJoin)element).SqlJoinProperty != null)
                focused = ((BaseDataShapeTableJoin)element).SqlJoinProperty;
            else if (element is DataLineJoin && ((DataLineJoin)element).SqlJoinProperty != null)
                focused = ((DataLineJoin)element).SqlJoinProperty;
            // The document itself never goes to the editor, even though BaseObject makes it
            // focusable. For an object that is not IPropertyEditorFocusable, the editor keeps its
            // previous object.
            if (focused is IPropertyEditorFocusable && !(element is DiagramDocumentBase))
                propertyListBoxObject.SetFocusedObject((IPropertyEditorFocusable)focused);
        }

        /// <summary>
        /// Po nacteni okna vykresli dokument, pokud jeste neni na platne.
        /// </summary>
        public void OnLoad()
        {
            // Redraws only when the canvas shows a different document, for example the empty one
            // from initBase. This avoids rebuilding every visual when the document is already on
            // the canvas.
            if (diagramDocument != null && drawingCanvas.Document != diagramDocument)
                diagramDocument.AddToCanvas(drawingCanvas);
        }

        /// <summary>
        /// Ulozi obraz platna do souboru JPG, ktery vybere uzivatel.
        /// </summary>
        public void UlozJpg()
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog() { Filter = "JPEG (*.jpg)|*.jpg", DefaultExt = ".jpg" };
            // ShowDialog returns bool?, so Cancel or closing the dialog (false or null) leaves
            // without writing a file.
            if (dialog.ShowDialog() != true)
                return;
            // The canvas layout size is rounded up, so 640.2 by 480 becomes 641 by 480. It is
            // raised to at least 1 pixel because RenderTargetBitmap does not accept a zero size,
            // such as that of a canvas not yet laid out.
            int width = (int)Math.Ceiling(drawingCanvas.ActualWidth);
            int height = (int)Math.Ceiling(drawingCanvas.ActualHeight);
            // At 96 DPI, one pixel matches one device-independent unit.
            RenderTargetBitmap bitmap = new RenderTargetBitmap(Math.Max(1, width), Math.Max(1, height), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(drawingCanvas);
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (FileStream stream = File.Create(dialog.FileName))
                encoder.Save(stream);
        }

        public void SliderZoom_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider value is the scale for both axes, 1 meaning unscaled. Because this is a
            // LayoutTransform, the scaled size also changes the space the canvas takes in layout.
            drawingCanvas.LayoutTransform = new ScaleTransform(e.NewValue, e.NewValue);
        }

        /// <summary>
        /// Dvojklik na polozce nabidky ovladacich prvku ji vlozi do diagramu.
        /// </summary>
        public void PnlProControls_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            IDiagramMenuItem item = pnlProControls.SelectedItem as IDiagramMenuItem;
            if (item == null || diagramDocument == null || diagramDocument.ProcElement == null)
                return;
            // Only the custom-column menu item is handled here. Other items do nothing on
            // double-click.
            if (item.MenuTypeName == DiagramObjectFactory.CustomColumnMenuTypeName)
            {
                var procElement = diagramDocument.ProcElement;
                // The new column goes after the current last one. With orders 1, 2 and 5 it gets
                // 6; with no columns it gets 1.
                int order = diagramDocument.ColumnsToSelect.Count == 0 ? 1 : diagramDocument.ColumnsToSelect.Max(c => c.Order) + 1;
                // The alias counts only custom columns: with two already present it is Vyraz3.
                string alias = "Vyraz" + (procElement.CustomSelectColumns.Count + 1);
                IDiagramCustomDataProperty column = objectFactory.CreateCustomCollumn(alias, order);
                procElement.CustomSelectColumns.Add(column);
                // The output list is refreshed before gui.OnSelect opens the new column in the
                // property editor.
                diagramDocument.UpdateColumnsToSelect();
                gui.OnSelect(column);
            }
        }

        private void listBoxSelectColumns_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A column picked in the list goes through gui.OnSelect like a canvas selection.
            // Clearing the selection does nothing.
            IDiagramBaseObject column = listBoxSelectColumns.SelectedItem as IDiagramBaseObject;
            if (column != null)
                gui.OnSelect(column);
        }

        /// <summary>
        /// Vybrany sloupec vyradi z vystupu (vlastni sloupec smaze).
        /// </summary>
        private void buttonOdebrat_Click(object sender, RoutedEventArgs e)
        {
            IDiagramDataProperty column = listBoxSelectColumns.SelectedItem as IDiagramDataProperty;
            if (column == null || diagramDocument == null || diagramDocument.ProcElement == null)
                return;
            // A custom column is deleted from the procedure. Then any column, custom or not, is
            // taken out of every joined table's selected columns, so a table column leaves the
            // output but stays in its table.
            if (column is IDiagramCustomDataProperty)
                diagramDocument.ProcElement.CustomSelectColumns.Remove((IDiagramCustomDataProperty)column);
            foreach (IDiagramJoinObject join in diagramDocument.ProcElement.JoinedTables)
                join.ColumnsToSelect.Remove(column);
            diagramDocument.UpdateColumnsToSelect();
            // After the change the whole document is drawn on the canvas again, which clears and
            // rebuilds every visual.
            diagramDocument.AddToCanvas(drawingCanvas);
        }
    }
}
