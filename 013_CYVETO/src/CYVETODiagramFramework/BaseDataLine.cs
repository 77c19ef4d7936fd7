/*
 * A diagram connector that refers to its end shapes only by UID, and the UIDs are what gets
 * serialized. The document and the WPF Line are excluded from XML and exist only at run time.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Serialization;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Cara mezi dvema tvary diagramu (podle jejich UID).
    /// </summary>
    public class BaseDataLine : BaseObject
    {
        private Line visual;

        [IgnorePropertyListBox]
        public Guid FromUID { get; set; }

        [IgnorePropertyListBox]
        public Guid ToUID { get; set; }

        [XmlIgnore]
        [IgnorePropertyListBox]
        public DiagramDocumentBase Document { get; set; }

        [XmlIgnore]
        [IgnorePropertyListBox]
        public Line Visual
        {
            get
            {
                // Created on first read, with Tag pointing back to this object; the end
                // coordinates are not set here.
                if (visual == null)
                {
                    visual = new Line() { Stroke = Brushes.DarkSlateGray, StrokeThickness = 2, Tag = this, Cursor = Cursors.Hand };
                    visual.MouseLeftButtonDown += visual_MouseLeftButtonDown;
                }
                return visual;
            }
        }

        public void ResetVisual()
        {
            // The next read of Visual builds a new Line.
            visual = null;
        }

        private void visual_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Without a document canvas the click is left alone; otherwise the line is selected
            // and the mouse press is marked handled.
            if (Document != null && Document.Canvas != null)
            {
                Document.Canvas.Select(this);
                e.Handled = true;
            }
        }
    }
}
