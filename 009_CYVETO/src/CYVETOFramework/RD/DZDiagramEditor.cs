/*
 * Connects a data-source diagram designer to the data-source object being edited. Init wires up
 * the canvas and panels. Load copies a source into the editable FocusableRDDataSource. If the
 * source has saved diagram data, Load rebuilds the diagram and procedure object from XML; if it is
 * an existing source without diagram data, Load seeds the diagram with a single table through
 * BaseOnRDDataSource. Each change to the diagram's ColumnsToSelect rebuilds the source's column
 * list through updateRDDataSourceColumns. Reading RDDatovyZdroj rebuilds the columns and
 * validates, so Load must run first because it creates the validator.
 */
using System;
using CYVETO.CYVETODiagramFramework;
using CYVETO.CYVETOFramework.RD.Data;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.ComponentModel;
using CYVETO.CYVETODiagramFramework.UIElements;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using CYVETO.CYVETODiagramFramework.Interfaces;
using System.Windows.Data;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Představuje metody, které zajišťují souhru designéru a datových tříd.
    /// </summary>
    public class DZDiagramEditor : DiagramEditorProcBase, INotifyPropertyChanged
    {

        /// <summary>
        /// Names passed to onPropertyChanged so that bindings can follow the tab index and the
        /// header of the property editor.
        /// </summary>
        public const string PropertyEditorIndexPropertyName = "PropertyEditorIndex";
        public const string PropertyEditorHeaderPropertyName = "PropertyEditorHeader";

        private ProcObject diagramProcObject;
        private PropertiesValidator propertiesValidator;
        private IRDDatovyZdrojDiagram rDDatovyZdrojDiagram;
        /// <summary>
        /// Property grid for the data source itself; it is created here and placed into its host
        /// panel by Init.
        /// </summary>
        private PropertyListBox propertyListBoxDatovyZdroj = new PropertyListBox();
        /// <summary>
        /// OnSelect sets 1 when the document itself is selected and 0 for any other element, and
        /// Load also sets 1.
        /// </summary>
        private int propertyEditorIndex = 0;
        private string propertyEditorHeader;
        /// <summary>
        /// Reset to null by Load and BaseOnRDDataSource; IsNameChanged compares it with the edited
        /// Caption.
        /// </summary>
        private string newDZCaption = null;
        private bool updateRDDataSourceColumnsEnabled = true;
        /// <summary>
        /// The editable copy of the data source: Load copies into it, the property grid edits it,
        /// the validator checks it, and RDDatovyZdroj returns it.
        /// </summary>
        private FocusableRDDataSource focusableRDDataSource = new FocusableRDDataSource();

        /// <summary>
        /// Iicializuje novou instanci třídy <see cref="DZDiagramEditor"/>.
        /// </summary>
        /// <param name="objectFactory">Tovární metoda na vizuální reprezentace datových objektů.</param>
        public DZDiagramEditor(DiagramObjectFactory objectFactory)
            : base(objectFactory)
        {
            // Binds the grid's experience level to this editor's UserExperienceLevel, so a level
            // set on the editor also filters the data-source grid.
            this.propertyListBoxDatovyZdroj.SetBinding(PropertyListBox.UserExperienceLevelProperty, new Binding("UserExperienceLevel") { Source = this });
            this.PropertyEditorHeader = "Vlastnosti objektu";
        }

        /// <summary>
        /// Inicializuje datový model, ProcObject a další doplňující instance pro diagram datového zdroje.
        /// </summary>
        public void Init(IOnSelect gui, ContentControl pnlProObjectVisualProperty, ContentControl pnlProDatovyZdrojProperty,
            CYVETODrawingCanvas drawingCanvas, ListView pnlProControls, ScrollViewer scrollViewerDrawingCanvas, ContentControl pnlSelectColumns)
        {
            // Runs before the canvas document is read below; the canvas is handed to the base
            // here.
            this.initBase(gui, pnlProObjectVisualProperty, drawingCanvas, pnlProControls, pnlSelectColumns, scrollViewerDrawingCanvas);
            pnlProDatovyZdrojProperty.Content = this.propertyListBoxDatovyZdroj;

            // The cast uses as, so a document of any other type gives null and the next line
            // throws; getDiagramDocumentType reports DZDiagramDocument to the base.
            DZDiagramDocument diagramDocument = this.drawingCanvas.Document as DZDiagramDocument;
            diagramDocument.ObjectFactory = this.objectFactory;

            // A fresh procedure object is created and linked to the editable source before the
            // document receives it.
            this.diagramProcObject = this.createProcObject();
            diagramDocument.SetElements(this.diagramProcObject);
            this.DiagramDocument = diagramDocument;

        }

        /// <summary>
        /// Creates an empty procedure object and attaches it to focusableRDDataSource, so the two
        /// stay paired each time Init or Load replaces diagramProcObject.
        /// </summary>
        private ProcObject createProcObject()
        {
            ProcObject diagramProcObject = new ProcObject();
            this.focusableRDDataSource.ProcObject = diagramProcObject;
            return diagramProcObject;
        }

        /// <summary>
        /// Zapamatuje si datový zdroj.
        /// </summary>
        /// <param name="baseZdroj">Datový zdroj, na který se odkazuje.</param>
        /// <param name="hardAssign">Pokud je true, tak se odkazuje včetně celé dokumentace, ale je to rychlé.</param>
        public void BaseOnRDDataSource(IRDDatovyZdrojBussiness baseZdroj, bool hardAssign = false)
        {
            // SelectTop is zeroed on the passed source, just as Load does.
            baseZdroj.SelectTop = 0;
            this.focusableRDDataSource.JeToNovyObjekt = true;
            this.newDZCaption = null;
            // Only at the Specialist level is the new source marked as a base source.
            this.focusableRDDataSource.IsBase = this.objectFactory.UserExperienceLevel == AccessLevelPropertyListBoxAttribute.LevelEnum.Specialist;

            BaseDataShapeTableJoin dataShape = this.objectFactory.CreateDataShapeTableJoint();
            IDiagramJoinObject joinObject = this.objectFactory.CreateJoinTable();
            // With hardAssign the join object receives the whole source object; otherwise only its
            // table name is set.
            if (hardAssign)
                (joinObject as JoinObject).SetRDDatovyZdroj(baseZdroj);
            else
                joinObject.TableName = baseZdroj.Name;

            joinObject.TableAlias = "H";
            // Every column the join offers is pre-selected, so the seeded table starts with all
            // its columns in the output.
            foreach (var property in joinObject.AllColumns) joinObject.ColumnsToSelect.Add(property);
            dataShape.SqlJoinProperty = joinObject;
            
            this.DiagramDocument.SetElements(this.diagramProcObject);
            this.DiagramDocument.AddDiagramElement(dataShape);
        }

        /// <summary>
        /// Vrací vytvořený datový objekt.
        /// </summary>
        public IRDDatovyZdroj RDDatovyZdroj
        {
            // Rebuilds the columns first, then validates; a validation failure throws
            // OnlyMessageBoxException instead of returning the source.
            get
            {
                this.updateRDDataSourceColumns();
                this.ValidateAll();
                return focusableRDDataSource;
            }
        }

        private void ValidateAll()
        {
            // A null, empty or whitespace message counts as success; any other text becomes the
            // exception message under a header line.
            string message = this.propertiesValidator.ValidateAllProperties();
            if (!string.IsNullOrWhiteSpace(message))
                throw new OnlyMessageBoxException("Chyba validace:" + Environment.NewLine + message);
        }

        /// <summary>
        /// Vrací, zda byl změněn název datového zdroje.
        /// </summary>
        public bool IsNameChanged
        {
            get
            {
                // True when no new caption is recorded or when the recorded one differs from
                // Caption; false only when the recorded caption is non-blank and equal to Caption.
                return string.IsNullOrWhiteSpace(this.newDZCaption) || this.newDZCaption != this.focusableRDDataSource.Caption;
            }
        }

        /// <summary>
        /// Načte datový zdroj.
        /// </summary>
        /// <param name="rDDatovyZdroj">Datový zdroj, který se načte.</param>
        public void Load(IRDDatovyZdrojBussiness rDDatovyZdroj)
        {
            this.newDZCaption = null;
            rDDatovyZdroj.SelectTop = 0;
            // Non-specialists may not open a base source; this check runs before the editable
            // copy, the grid or the diagram is touched.
            if (this.objectFactory.UserExperienceLevel!= AccessLevelPropertyListBoxAttribute.LevelEnum.Specialist && rDDatovyZdroj.IsBase)
            {
                throw new OnlyMessageBoxException("Nelze editovat základní datový zdroj.");
            }

            this.focusableRDDataSource.JeToNovyObjekt = rDDatovyZdroj.JeToNovyObjekt;
            // Copies the IRDDatovyZdroj members into the editable copy, which the grid then shows
            // and the new validator checks.
            PropertiesCopier.Copy<IRDDatovyZdroj>(rDDatovyZdroj, this.focusableRDDataSource);
            this.propertyListBoxDatovyZdroj.SetFocusedObject(this.focusableRDDataSource);
            this.propertiesValidator = new PropertiesValidator(this.focusableRDDataSource);
            this.propertiesValidator.ObjectCaption = "definice datového zdroje";
            this.propertiesValidator.ObjectCaptionPropertyName = "Caption";
            // A new procedure object replaces the previous one and is tied to the loaded source.
            this.diagramProcObject = this.createProcObject();
            this.diagramProcObject.RDDatovyZdroj = rDDatovyZdroj as cRDDatovyZdroj;
            this.rDDatovyZdrojDiagram = rDDatovyZdroj.GetDiagram();
            if (!string.IsNullOrWhiteSpace(this.rDDatovyZdrojDiagram.DiagramData))
            {
                // The document is parsed with a new DZDiagramObjectFactory, then switched to the
                // editor's factory, so objects created later carry the editor's experience level.
                DZDiagramDocument document = DiagramDocumentBase.LoadFromXml<DZDiagramDocument>(this.rDDatovyZdrojDiagram.DiagramData, new DZDiagramObjectFactory()) as DZDiagramDocument;
                document.ObjectFactory = this.objectFactory;
                var procObject = ProcObjectBusiness.LoadFromXml(this.rDDatovyZdrojDiagram.ProcData);
                // FillBy fills the fresh procedure object from the stored procedure XML, using the
                // editor's factory and the loaded source.
                diagramProcObject.FillBy(procObject, this.objectFactory, rDDatovyZdroj);
                document.SetElements(this.diagramProcObject);
                this.DiagramDocument = document;
                this.DiagramDocument.AddToCanvas(this.drawingCanvas);
            }

            else if (!rDDatovyZdroj.JeToNovyObjekt)
            {
                // An existing source without diagram data gets a temporary source with the same
                // name and a new GUID, and the diagram is seeded with one table from it.
                var newZdroj = new cRDDatovyZdroj(Session.Current.ID);
                newZdroj.Name = rDDatovyZdroj.Name;
                newZdroj.ID = Guid.NewGuid().ToString();
                // BaseOnRDDataSource overwrites JeToNovyObjekt and IsBase, so the values taken
                // from the loaded source are saved here and restored after the call.
                bool jeToNovyObjekt = this.focusableRDDataSource.JeToNovyObjekt;
                bool isBase = this.focusableRDDataSource.IsBase;
                this.BaseOnRDDataSource(newZdroj, true);
                this.focusableRDDataSource.JeToNovyObjekt = jeToNovyObjekt;
                this.focusableRDDataSource.IsBase = isBase;
            }
            // Subscribes once the document is final, so later changes to the column selection
            // rebuild the source's columns; each Load adds a handler to whichever document is
            // current.
            this.DiagramDocument.ColumnsToSelect.CollectionChanged += ColumnsToSelect_CollectionChanged;

            // Initial rebuild, because the subscription only catches later changes.
            updateRDDataSourceColumns();

            // Switches to the data-source tab of the property editor.
            this.PropertyEditorIndex = 1;
        }

        private void ColumnsToSelect_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            updateRDDataSourceColumns();
        }

        /// <summary>
        /// Rebuilds the source's column list from the diagram's selected columns. The flag stops
        /// re-entry, because the Clear/Add calls can raise further change events.
        /// </summary>
        private void updateRDDataSourceColumns()
        {
            if (this.updateRDDataSourceColumnsEnabled)
            {
                try
                {
                    this.updateRDDataSourceColumnsEnabled = false;
                    // The list is rebuilt from scratch on each run, so the column order follows
                    // ColumnsToSelect.
                    this.focusableRDDataSource.Columns.Clear();
                    IRDDataSourceColumn dsc;
                    foreach (DataProperty item in this.DiagramDocument.ColumnsToSelect)
                    {
                        // A column whose source name equals the edited source's Name is reused as
                        // it is; a column from any other source is copied into a new column
                        // object.
                        if (item.CRDDatovyZdrojInterniNazev == this.focusableRDDataSource.Name)
                            // stejný datový zdroj, je nam ukradnut, že je neuložen
                            dsc = item.RDDataSourceColumn;
                        else
                        {
                            //pokud je nastaven jiný datový zdroj a je znovu použit
                            dsc = new cRDDatovyZdrojSloupec(Session.Current.ID);
                            PropertiesCopier.Copy<IRDDataSourceColumn>(item.RDDataSourceColumn, dsc);
                            if (string.IsNullOrEmpty(item.CRDDatovyZdrojInterniNazev))
                            {
                                // The edited source's name is read directly, without validation.
                                dsc.CRDDatovyZdrojInterniNazev = this.focusableRDDataSource.Name;
                            }
                            else
                            {
                                // A column from another named source keeps that source's name.
                                dsc.CRDDatovyZdrojInterniNazev = item.CRDDatovyZdrojInterniNazev;
                            }
                            //pokud nemá žádné id, tak se připíše právě editovaný datový zdroj, jinak se nechá

                            (dsc as cRDDatovyZdrojSloupec).CRDDatovyZdroj_id =
                                item.RDDataSourceColumn.cRDDatovyZdrojId == Guid.Empty
                                    ? Guid.Parse(this.focusableRDDataSource.ID)
                                    : item.RDDataSourceColumn.cRDDatovyZdrojId;
                        }
                        this.focusableRDDataSource.Columns.Add(dsc);
                    }
                }
                finally
                {
                    // Reset in finally, so an exception from a copy or from Guid.Parse does not
                    // block later updates.
                    this.updateRDDataSourceColumnsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Vrací XML se strukturou diagramu.
        /// </summary>
        /// <returns>XML se strukturou diagramu.</returns>
        public string GetDiagramXml()
        {
            return this.DiagramDocument.SaveToXmlString();
        }

        /// <summary>
        /// Vrací procedurální objekt.
        /// </summary>
        /// <returns>Business objekt procedurálního zápisu datového zdroje.</returns>
        public ProcObjectBusiness GetProcObjectBusiness()
        {
            var procObjectBusiness = new ProcObjectBusiness();
            // Only the members of IProcObjectBusiness are transferred to the returned business
            // object.
            PropertiesCopier.Copy<IProcObjectBusiness>(this.diagramProcObject, procObjectBusiness);
            return procObjectBusiness;
        }

        /// <summary>
        /// Vrací nebo nastavuje index vlastností pro aktuální objekt.
        /// </summary>
        public int PropertyEditorIndex
        {
            get
            {
                return this.propertyEditorIndex;
            }
            set
            {
                // Raises the change notification only when the value actually changes.
                if (this.propertyEditorIndex != value)
                {

                    this.propertyEditorIndex = value;
                    this.onPropertyChanged(PropertyEditorIndexPropertyName);
                }
            }
        }

        /// <summary>
        /// Je vyvolána při výběru elementu
        /// </summary>
        /// <param name="element">Vybraný element.</param>
        public override void OnSelect(IDiagramBaseObject element)
        {
            // Selecting the document itself shows the data-source tab and keeps the current
            // header. Any other element gets a header by type and tab 0, and the type checks run
            // in this order, so an element matching several types gets the first header that
            // applies.
            if (element is DZDiagramDocument)
                this.PropertyEditorIndex = 1;
            else
            {
                if (element is BaseDataShape)
                    this.PropertyEditorHeader = "Vlastnosti tabulky";
                else if (element is DataLineJoin)
                    this.PropertyEditorHeader = "Vlastnosti vazby";
                else if (element is BaseDataLine)
                    this.PropertyEditorHeader = "Vlastnosti čáry";
                else if (element is IDiagramDataProperty)
                    this.PropertyEditorHeader = "Vlastnosti sloupce";
                else
                    this.PropertyEditorHeader = "Vlastnosti objektu";

                this.PropertyEditorIndex = 0;
            }
            base.OnSelect(element);
        }

        /// <summary>
        /// Vrací nebo nastavuje hlavičku seznamu vlastností.
        /// </summary>
        public string PropertyEditorHeader
        {
            get
            {
                return this.propertyEditorHeader;
            }
            set
            {
                if (this.propertyEditorHeader != value)
                {

                    this.propertyEditorHeader = value;
                    this.onPropertyChanged(PropertyEditorHeaderPropertyName);
                }
            }
        }

        /// <summary>
        /// Left empty, so the base handler for the canvas Loaded event does not run for this
        /// editor.
        /// </summary>
        protected override void drawingCanvas_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Tells the base to use DZDiagramDocument, the type that Init and Load cast to.
        /// </summary>
        protected override Type getDiagramDocumentType()
        {
            return typeof(DZDiagramDocument);
        }


    }
}
