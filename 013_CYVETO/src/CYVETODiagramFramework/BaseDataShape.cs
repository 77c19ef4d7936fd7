/*
 * A diagram shape whose position is serialized, while its document and WPF visual are not. The
 * visual is built lazily from a header bound one-way to TextContent and an optional content part
 * supplied by derived classes. Pressing the header hands the drag to the document's canvas.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Serialization;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Tvar na platne diagramu: poloha (uklada se v XML diagramu), text hlavicky a jeho vizual.
    /// </summary>
    public class BaseDataShape : BaseObject
    {
        /// <summary>
        /// The property name the header binds to; raising a change for this name refreshes the
        /// header text.
        /// </summary>
        public const string TextContentPropertyName = "TextContent";

        /// <summary>
        /// A new shape starts at 20, 20.
        /// </summary>
        private double x = 20;
        private double y = 20;
        private FrameworkElement visual;

        [IgnorePropertyListBox]
        public double X
        {
            get { return x; }
            set { x = value; }
        }

        [IgnorePropertyListBox]
        public double Y
        {
            get { return y; }
            set { y = value; }
        }

        /// <summary>
        /// Dokument, do ktereho tvar patri.
        /// </summary>
        [XmlIgnore]
        [IgnorePropertyListBox]
        public DiagramDocumentBase Document { get; set; }

        [XmlIgnore]
        [IgnorePropertyListBox]
        public DiagramDocumentBaseProc DiagramDocumentProc
        {
            // Null when the document is not a DiagramDocumentBaseProc.
            get { return Document as DiagramDocumentBaseProc; }
        }

        /// <summary>
        /// Text v hlavicce tvaru.
        /// </summary>
        [XmlIgnore]
        [IgnorePropertyListBox]
        public virtual string TextContent
        {
            // Defaults to DesignerCaption, and assignments are discarded.
            get { return DesignerCaption; }
            set { }
        }

        /// <summary>
        /// Vizual tvaru; vytvori se pri prvnim cteni.
        /// </summary>
        [XmlIgnore]
        [IgnorePropertyListBox]
        public FrameworkElement Visual
        {
            get
            {
                if (visual == null)
                    visual = createVisual();
                return visual;
            }
        }

        /// <summary>
        /// Zahodi vizual, aby se pri dalsim vykresleni vytvoril znovu.
        /// </summary>
        public void ResetVisual()
        {
            visual = null;
        }

        protected virtual FrameworkElement createVisual()
        {
            // LastChildFill gives the content, added after the top-docked header, the remaining
            // space; without content only the header shows.
            DockPanel panel = new DockPanel() { LastChildFill = true };
            panel.Children.Add(createHeader());
            FrameworkElement content = createContent();
            if (content != null)
                panel.Children.Add(content);
            // The Border's Tag lets a hit on the visual be traced back to this shape.
            return new Border()
            {
                Child = panel,
                BorderBrush = Brushes.SteelBlue,
                BorderThickness = new Thickness(1),
                Background = Brushes.White,
                MinWidth = 120,
                Tag = this
            };
        }

        /// <summary>
        /// Hlavicka s textem tvaru; za ni se tvar tahne mysi.
        /// </summary>
        protected virtual FrameworkElement createHeader()
        {
            TextBlock header = new TextBlock() { Padding = new Thickness(4, 2, 4, 2), Background = Brushes.LightSteelBlue, FontWeight = FontWeights.Bold, Cursor = Cursors.SizeAll };
            // The source is the shape itself and the binding is one-way, so the text changes only
            // when a change notification for TextContent is raised.
            header.SetBinding(TextBlock.TextProperty, new Binding(TextContentPropertyName) { Source = this, Mode = BindingMode.OneWay });
            DockPanel.SetDock(header, Dock.Top);
            header.MouseLeftButtonDown += header_MouseLeftButtonDown;
            return header;
        }

        protected virtual FrameworkElement createContent()
        {
            // The base shape has no content part.
            return null;
        }

        private void header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Document != null && Document.Canvas != null)
            {
                // The canvas gets both the shape and the mouse event, and the press is marked
                // handled.
                Document.Canvas.BeginDrag(this, e);
                e.Handled = true;
            }
        }
    }
}
