/*
 * Keeps a diagram's shape and line visuals on a WPF canvas and keeps each line attached to the
 * edges of its shapes. BeginDrag starts a drag, OnMouseMove follows it, and OnMouseLeftButtonUp
 * ends it, then grows the canvas and raises Gui.OnDiagramChanged. Line routing and canvas sizing
 * both read positions from Document, so neither does anything until Document is set. Shape clicks,
 * drag starts and clicks on empty space all pass through Select to Gui.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CYVETO.CYVETODiagramFramework.Interfaces;

namespace CYVETO.CYVETODiagramFramework.UIElements
{
    /// <summary>
    /// Platno designeru diagramu: vykresluje tvary a cary dokumentu, tvary se tahaji za hlavicku,
    /// klepnuti vybira prvek (na prazdne misto vybira dokument) a hlasi ho oknu designeru (Gui).
    /// </summary>
    public class CYVETODrawingCanvas : Canvas
    {
        /// <summary>
        /// Non-null only between BeginDrag and the next left-button release; mouse moves reposition
        /// a shape only while it is set.
        /// </summary>
        private BaseDataShape draggedShape;
        /// <summary>
        /// Cursor position minus the shape's top-left at drag start, so the grab point stays under
        /// the cursor instead of the corner jumping to it.
        /// </summary>
        private Point dragOffset;

        public CYVETODrawingCanvas()
        {
            Background = System.Windows.Media.Brushes.White;
            MinWidth = 400;
            MinHeight = 300;
        }

        public DiagramDocumentBase Document { get; set; }

        public IOnSelect Gui { get; set; }

        public void AddShape(BaseDataShape shape)
        {
            FrameworkElement visual = shape.Visual;
            SetLeft(visual, shape.X);
            SetTop(visual, shape.Y);
            // Shapes at ZIndex 1 draw above lines at 0.
            SetZIndex(visual, 1);
            // Removing the handlers before adding them keeps a single handler when the same shape
            // is added again.
            visual.MouseLeftButtonDown -= shapeVisual_MouseLeftButtonDown;
            visual.MouseLeftButtonDown += shapeVisual_MouseLeftButtonDown;
            visual.SizeChanged -= shapeVisual_SizeChanged;
            visual.SizeChanged += shapeVisual_SizeChanged;
            if (!Children.Contains(visual))
                Children.Add(visual);
            // Lines are not routed here because ActualWidth is 0 before layout; the SizeChanged
            // handler reroutes them once the visual has a size.
            updateExtent();
        }

        public void AddLine(BaseDataLine line)
        {
            if (!Children.Contains(line.Visual))
                Children.Add(line.Visual);
            SetZIndex(line.Visual, 0);
            // If either end shape is not found yet, the line keeps its current coordinates until a
            // later size change or drag reroutes every line.
            updateLine(line);
        }

        /// <summary>
        /// Oznami vyber prvku oknu designeru.
        /// </summary>
        public void Select(IDiagramBaseObject element)
        {
            if (Gui != null)
                Gui.OnSelect(element);
        }

        public void BeginDrag(BaseDataShape shape, MouseButtonEventArgs e)
        {
            draggedShape = shape;
            Point position = e.GetPosition(this);
            // Example: a click at (150,80) on a shape at (100,60) gives an offset of (50,20).
            dragOffset = new Point(position.X - shape.X, position.Y - shape.Y);
            // Capture keeps move and release events coming here even when the cursor leaves the
            // canvas.
            CaptureMouse();
            Select(shape);
        }

        private void shapeVisual_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click only selects the shape, and dragging starts only through BeginDrag. Marking
            // the event handled keeps the canvas handler from also selecting the document.
            Select((sender as FrameworkElement).Tag as IDiagramBaseObject);
            e.Handled = true;
        }

        private void shapeVisual_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            updateLines();
            updateExtent();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (!e.Handled && Document != null)
                Select(Document);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (draggedShape != null)
            {
                Point position = e.GetPosition(this);
                // Positions are clamped at 0. In the example above, a cursor at (30,10) gives
                // (-20,-10), which is stored as (0,0).
                draggedShape.X = Math.Max(0, position.X - dragOffset.X);
                draggedShape.Y = Math.Max(0, position.Y - dragOffset.Y);
                SetLeft(draggedShape.Visual, draggedShape.X);
                SetTop(draggedShape.Visual, draggedShape.Y);
                updateLines();
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (draggedShape != null)
            {
                draggedShape = null;
                ReleaseMouseCapture();
                // The extent update and the change notice run once per drag, on release.
                updateExtent();
                if (Gui != null)
                    Gui.OnDiagramChanged();
            }
        }

        private void updateLines()
        {
            if (Document != null)
                foreach (BaseDataLine line in Document.Lines)
                    updateLine(line);
        }

        /// <summary>
        /// Cara vede od praveho okraje vychoziho tvaru k levemu okraji ciloveho tvaru, ve vysce hlavicek.
        /// </summary>
        private void updateLine(BaseDataLine line)
        {
            if (Document == null)
                return;
            BaseDataShape from = Document.FindShape(line.FromUID);
            BaseDataShape to = Document.FindShape(line.ToUID);
            if (from == null || to == null)
                return;
            // Example: a source shape at X 100 with width 120 starts the line at X 220.
            line.Visual.X1 = from.X + from.Visual.ActualWidth;
            line.Visual.Y1 = from.Y + 10;
            line.Visual.X2 = to.X;
            line.Visual.Y2 = to.Y + 10;
        }

        /// <summary>
        /// Platno roste s tvary, aby je okolni ScrollViewer mohl posunout do pohledu.
        /// </summary>
        private void updateExtent()
        {
            if (Document == null || !Document.Shapes.Any())
                return;
            // Example: if the rightmost shape ends at 500, Width becomes 540; if all shapes end
            // before 360, MinWidth 400 wins. With no shapes the size is left unchanged.
            Width = Math.Max(MinWidth, Document.Shapes.Max(s => s.X + s.Visual.ActualWidth) + 40);
            Height = Math.Max(MinHeight, Document.Shapes.Max(s => s.Y + s.Visual.ActualHeight) + 40);
        }
    }
}
