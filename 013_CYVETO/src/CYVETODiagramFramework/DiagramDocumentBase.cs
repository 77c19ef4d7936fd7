/*
 * Holds a diagram as two lists, shapes and lines, keeps each element's Document back-reference
 * pointing at the owning document, and mirrors every change onto the attached drawing canvas when
 * one is set. AddDiagramElement and RemoveDiagramElement change the lists and the canvas together
 * and then notify the canvas Gui, while AddToCanvas rebuilds a canvas from the lists.
 * SaveToXmlString and LoadFromXml round-trip the document through XmlSerializer. Canvas and
 * ObjectFactory are XmlIgnore, so LoadFromXml sets the factory and the element links again after
 * deserializing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.CYVETODiagramFramework.UIElements;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Dokument diagramu: tvary a cary s jejich polohou; uklada se a nacita jako XML.
    /// </summary>
    [XmlInclude(typeof(DataLineJoin))]
    public class DiagramDocumentBase : BaseObject
    {
        /// <summary>
        /// Neither list is ever null: the setters below replace a null with an empty list, so a
        /// null assignment still leaves Add and foreach working.
        /// </summary>
        private List<BaseDataShape> shapes = new List<BaseDataShape>();
        private List<BaseDataLine> lines = new List<BaseDataLine>();

        [IgnorePropertyListBox]
        public List<BaseDataShape> Shapes
        {
            get { return shapes; }
            set { shapes = value ?? new List<BaseDataShape>(); }
        }

        [IgnorePropertyListBox]
        public List<BaseDataLine> Lines
        {
            get { return lines; }
            set { lines = value ?? new List<BaseDataLine>(); }
        }

        /// <summary>
        /// Not saved to XML. LoadFromXml and the designer set it after construction, and
        /// AddDiagramElement passes it to table-join shapes.
        /// </summary>
        [XmlIgnore]
        [IgnorePropertyListBox]
        public DiagramObjectFactory ObjectFactory { get; set; }

        /// <summary>
        /// Platno, na kterem je dokument vykreslen.
        /// </summary>
        [XmlIgnore]
        [IgnorePropertyListBox]
        public CYVETODrawingCanvas Canvas { get; set; }

        /// <summary>
        /// Prida tvar nebo caru do dokumentu a vykresli ho, je-li dokument na platne.
        /// </summary>
        public virtual void AddDiagramElement(BaseObject element)
        {
            if (element is BaseDataShape)
            {
                BaseDataShape shape = (BaseDataShape)element;
                shape.Document = this;
                // Only a table-join shape that has no factory of its own gets the document's, so a
                // factory set earlier is kept.
                if (shape is BaseDataShapeTableJoin && ((BaseDataShapeTableJoin)shape).ObjectFactory == null)
                    ((BaseDataShapeTableJoin)shape).ObjectFactory = ObjectFactory;
                shapes.Add(shape);
                if (Canvas != null)
                    Canvas.AddShape(shape);
            }
            else if (element is BaseDataLine)
            {
                BaseDataLine line = (BaseDataLine)element;
                line.Document = this;
                lines.Add(line);
                if (Canvas != null)
                    Canvas.AddLine(line);
            }
            // The change notice is sent for any element, even one that is neither a shape nor a
            // line and so was not added.
            if (Canvas != null && Canvas.Gui != null)
                Canvas.Gui.OnDiagramChanged();
        }

        /// <summary>
        /// Odebere tvar (i s carami, ktere na nej vedou) z dokumentu i z platna.
        /// </summary>
        public virtual void RemoveDiagramElement(BaseDataShape shape)
        {
            // ToList takes a snapshot of the lines that touch the shape at either end, so they can
            // be removed from the same list inside the loop without breaking the enumeration.
            foreach (BaseDataLine line in lines.Where(l => l.FromUID == shape.UID || l.ToUID == shape.UID).ToList())
            {
                lines.Remove(line);
                if (Canvas != null)
                    Canvas.Children.Remove(line.Visual);
            }
            shapes.Remove(shape);
            if (Canvas != null)
            {
                Canvas.Children.Remove(shape.Visual);
                if (Canvas.Gui != null)
                    Canvas.Gui.OnDiagramChanged();
            }
        }

        public BaseDataShape FindShape(Guid uid)
        {
            return shapes.FirstOrDefault(s => s.UID == uid);
        }

        /// <summary>
        /// Vykresli cely dokument na platno (predchozi obsah platna zahodi).
        /// </summary>
        public void AddToCanvas(CYVETODrawingCanvas canvas)
        {
            // When the document moves to a different canvas, the old canvas is emptied first. The
            // new canvas is then cleared as well, so calling this again on the same canvas redraws
            // instead of adding duplicates.
            if (Canvas != null && Canvas != canvas)
                Canvas.Children.Clear();
            Canvas = canvas;
            canvas.Document = this;
            canvas.Children.Clear();
            foreach (BaseDataShape shape in shapes)
            {
                shape.Document = this;
                // Each element gets ResetVisual before it is added. All shapes are added before
                // any line.
                shape.ResetVisual();
                canvas.AddShape(shape);
            }
            foreach (BaseDataLine line in lines)
            {
                line.Document = this;
                line.ResetVisual();
                canvas.AddLine(line);
            }
        }

        public string SaveToXmlString()
        {
            // GetType() makes the serializer use the runtime subclass, so the properties of a
            // derived document are written too.
            XmlSerializer serializer = new XmlSerializer(GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Nacte dokument typu T z XML a preda mu tovarnu objektu.
        /// </summary>
        public static DiagramDocumentBase LoadFromXml<T>(string xml, DiagramObjectFactory objectFactory) where T : DiagramDocumentBase
        {
            // T must match the root type that SaveToXmlString wrote for this document.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            DiagramDocumentBase document;
            using (StringReader reader = new StringReader(xml))
                document = (DiagramDocumentBase)serializer.Deserialize(reader);
            // The factory is XmlIgnore, so it is set here after reading, together with each
            // element's Document. Unlike AddDiagramElement, this overwrites the factory on every
            // table-join shape.
            document.ObjectFactory = objectFactory;
            foreach (BaseDataShape shape in document.shapes)
            {
                shape.Document = document;
                if (shape is BaseDataShapeTableJoin)
                    ((BaseDataShapeTableJoin)shape).ObjectFactory = objectFactory;
            }
            foreach (BaseDataLine line in document.lines)
                line.Document = document;
            return document;
        }
    }
}
