using System;
using System.Runtime.Serialization;
using System.IO;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using JalveVex.Basics.Serialization;
using System.Drawing.Printing;
using JalveVex.Reporting.Rendering;
using System.Windows.Forms;
using JalveVex.Reporting.DOM.Design;
using System.CodeDom;

namespace JalveVex.Reporting.DOM
  {
  /// <summary>
  /// Represents a report document
  /// </summary>
  [Serializable, TypeConverter(typeof(DocumentTypeConverter))]
  public class Document : ReportComponent, ISerializable
    {
    #region public methods

    #region ctor
    /// <summary>
    /// Initializes a new instance of the <see cref="Document"/> class.
    /// </summary>
    public Document() : base()
      {
      // The deserialization constructor chains here, so Pages exists before Assign adds to it.
      pages=new PageCollection(this);
      }

    #endregion ctor

    #region serialization

    /// <summary>
    /// Initializes a new instance of the <see cref="Document"/> class.
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    protected Document(SerializationInfo info, StreamingContext context) : this()
      {
      // The whole document travels as one XML byte array under the key "Data". A null buffer
      // leaves the defaults in place.
      byte[] buffer= (byte[])info.GetValue("Data",typeof(byte[]));
      if(buffer!=null)
        {
        MemoryStream stream=new MemoryStream(buffer);
        // A constructor cannot replace this, so a separate document is deserialized and its
        // settings are copied in.
        Document doc=(Document)(new XmlSerializationManager().DeSerialize(stream));
        Assign(doc);
        }
      }

    /// <summary>
    /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with the data needed to serialize the target object.
    /// </summary>
    /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
    /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"/>) for this serialization.</param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
      {
      // Mirrors the deserialization constructor. The key "Data" must stay the same in both places.
      MemoryStream stream=new MemoryStream();
      new XmlSerializationManager().Serialize(this, stream);
      info.AddValue("Data",stream.ToArray(),typeof(byte[]));
      }


    /// <summary>
    /// copies all properties and subobjects of the source document object
    /// </summary>
    /// <param name="source">the object to be copied</param>
    public virtual void Assign(object source)
      {
      // A source that is not a Document throws InvalidCastException. A null source fails on the
      // first property read.
      Document doc=(Document)source;
      GridStep=doc.GridStep;
      MetricUnit=doc.MetricUnit;
      Name=doc.Name;
      SnapToGrid=doc.SnapToGrid;
      ScriptLanguage=doc.ScriptLanguage;
      ShowGrid=doc.ShowGrid;
      DoublePass=doc.DoublePass;
      CommonScript=doc.CommonScript;
      IsTemplate=doc.IsTemplate;
      MetricUnit=doc.MetricUnit;
      // This must come after ScriptLanguage. A non-empty provider forces ScriptLanguage to Custom,
      // and setting ScriptLanguage later would overwrite that.
      CustomLanguageProvider=doc.CustomLanguageProvider;
      Title=doc.Title;
      Description=doc.Description;
      GenerateScript=doc.GenerateScript;
      ImportsString=doc.ImportsString;
      StyleSheet=doc.StyleSheet;
      
      // copying 
      foreach(Page p in doc.Pages)
        {
        Pages.Add(p);
        }
      }
    #endregion serialization

    #endregion public methods


    #region public properties

    /// <summary>
    /// Represents a collection of the pages of this document.
    /// </summary>
    [Stored(StoredModes.Entity), Browsable(false)]
    public PageCollection Pages
      {
      get { return pages; }
      }
    /// <summary>
    /// Specify a metric that will be used to measure distances in this document. Default - centimeters.
    /// </summary>
    [DefaultValue(typeof(Unit),"Centimeter"), RefreshProperties(RefreshProperties.All), Stored(StoredModes.Value)]
    public Unit MetricUnit
      {
      get { return metricUnit; }
      set { metricUnit=value;}
      }
    /// <summary>
    /// Specifies a template status of this document
    /// </summary>
    [Browsable(false), Stored(StoredModes.Value)]
    public bool IsTemplate
      {
      get { return isTemplate; }
      set { isTemplate=value; }
      }
    /// <summary>
    /// Specifies whether a grid should be drawn or not
    /// </summary>
    [Stored(StoredModes.Value), DefaultValue(true), Category("Grid Settings")]
    public bool ShowGrid
      {
      get { return showGrid; }
      set { showGrid=value;}
      }
    /// <summary>
    /// Specifies whether a grid will be snap
    /// </summary>
    [Stored(StoredModes.Value), DefaultValue(true), Category("Grid Settings")]
    public bool SnapToGrid
      {
      get { return snapToGrid; }
      set { snapToGrid=value;}
      }
    /// <summary>
    /// specifies the grid step
    /// </summary>
    [TypeConverter(typeof(MeasuredFloatConverter)), DefaultValue(59.05512f)
    , Category("Grid Settings")
    ,Stored(StoredModes.Value)]
    public float GridStep
      {
      get { return gridStep; }
      set { gridStep=value; }
      }
    /// <summary>
    /// specifies a Script language to be used in this document
    /// </summary>
    [Stored(StoredModes.Value), DefaultValue(ScriptLanguage.VisualBasicNET), Category("Script")]
    public ScriptLanguage ScriptLanguage
      {
      get { return scriptLanguage;}
      set { scriptLanguage=value;}
      }
    /// <summary>
    /// specifies a class implementing CodeDomProvider to be used in this document
    /// </summary>
    [DefaultValue(""), Stored(StoredModes.Value)
    , Category("Script")
    ]
    public string CustomLanguageProvider
      {
      get { return customLanguageProvider; }
      set 
        { 
        customLanguageProvider=value; 
        // Only a non-empty value switches the language to Custom. Setting it back to empty leaves
        // the language unchanged.
        if(value!=string.Empty) scriptLanguage=ScriptLanguage.Custom;
        }
      }
    /// <summary>
    /// Script of this report written in the specified <see cref="ScriptLanguage"/>
    /// </summary>
    [Editor(typeof(ScriptEditor), typeof(UITypeEditor))]
    [DefaultValue(""), Stored(StoredModes.Value), Category("Script")]
    public string CommonScript
      {
      get{ return commonScript; }
      set { commonScript=value; }
      }
    /// <summary>
    /// Determine whecher report should be rendered twice. 
    /// Deault is false.
    /// </summary>
    /// <remarks>
    /// Set this property to <b><see langword="true"/></b>
    /// if you need aggregated horizontal bands 
    /// <see cref="ReportBindableAttribute.CountAggregate"/> to be valid in first elements of Detail
    /// </remarks>
    [DefaultValue(false), Category(""), Stored(StoredModes.Value)]
    public bool DoublePass
      {
      get { return doublePass; }
      set { doublePass=value; }
      }
    /// <summary>
    /// Script activated before generation of document
    /// </summary>
    [Editor(typeof(ScriptEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DefaultValue(""), Stored(StoredModes.Value), Category("Script")]
    public string GenerateScript
      {
      get { return generateScript; }
      set { generateScript = value; }
      }

    /// <summary>
    /// gets string of imported namespaces combined by comma delimiter
    /// </summary>
    [DefaultValue(""), Stored(StoredModes.Value), Browsable(false)]
    public string ImportsString
      {
      get { return importsString;}
      set { importsString=value; }
      }
    /// <summary>
    /// gets list of imported namespaces
    /// </summary>
    [Category("Script")]
    public string[] Imports
      {
      // Both ',' and ';' are accepted as separators, while the setter always joins with ','. An
      // empty string yields a one-element array holding an empty string.
      get { return importsString.Split(',',';');}
      set { importsString=string.Join(",",value); }
      }

    /// <summary>
    /// Specifies a stylesheet used in render
    /// </summary>
    [Stored(StoredModes.Entity), Category("Render")]
    public StyleSheet StyleSheet
      {
      get { return styleSheet; }
      set { styleSheet=value; }
      }
    /// <summary>
    /// Specifies a render engine
    /// </summary>
    [Browsable(false)]
    public RenderEngine Engine
      {
      get { return engine; }
      set { engine=value; }
      }

    /// <summary>
    /// Description of this document
    /// </summary>
    [DefaultValue(""), Stored(StoredModes.Value)
      , Editor(typeof(TextEditor), typeof(UITypeEditor))
    ]
    public string Description
      {
      get { return description; }
      set { description = value; }
      }

    /// <summary>
    /// Title of this document
    /// </summary>
    [Editor(typeof(TextEditor), typeof(UITypeEditor))]
    [Stored(StoredModes.Value), DefaultValue("")]
    public string Title
      {
      get { return title; }
      set { title = value; }
      }

    #endregion public properties

    #region public methods

    #region rendering
    /// <summary>
    /// Produces a rendered instance of this document
    /// </summary>
    /// <returns>rendered document</returns>
    public Document RenderInstance()
      {
      // The rendered copy is never a template and has the grid and snapping turned off.
      Document doc=new Document();
      doc.Name=Name;
      doc.IsTemplate=false;
      doc.MetricUnit=MetricUnit;
      doc.Description=Description;
      doc.Title=Title;
      doc.SnapToGrid=false;
      doc.ShowGrid=false;
      doc.GridStep=GridStep;
      doc.StyleSheet=new StyleSheet();
      doc.StyleSheet.Title=StyleSheet.Title;
      doc.StyleSheet.Description=StyleSheet.Description;
      // Styles are cloned into a new StyleSheet so the rendered document does not share Style
      // objects with this one.
      foreach(Style style in StyleSheet.Styles)
        {
        doc.StyleSheet.Styles.Add((Style)style.Clone());
        }
      

      // render this instance
      engine.productionDocument=doc;
      foreach(Page p in this.Pages)
        {
        // Cleared before each page so cross pages from one page do not carry over into the next.
        engine.crossPages.Clear();
        p.Render();
        }
      return doc;
      }
    #endregion rendering

    /// <summary>
    /// Occurs when a document has just been rendered
    /// </summary>
    public event System.EventHandler Generate;
    /// <summary>
    /// Raises the <see cref="Generate"/> event.
    /// </summary>
    /// <param name="e">An <see cref="T:EventArgs"/> that contains the event data.</param>
    protected virtual void OnGenerate(EventArgs e)
      {
      // With no subscribers the event field is null, so it is not invoked.
      if(Generate!= null)  
        Generate(this, e); 
      }
    /// <summary>
    /// Raises Generate event.
    /// </summary>
    protected void RaiseGenerate()
      {
      OnGenerate(new EventArgs());
      }

    /// <summary>
    /// Produces a list of scripts that belong to the report tree.
    /// </summary>
    /// <param name="scripts">list of scripts</param>
    public override void GetScripts(ScriptInfoCollection scripts)
      {
      base.GetScripts (scripts);
      // A script is registered only when one is set. EventName must match the Generate event
      // declared above.
      if (generateScript!=string.Empty)
        {
        ScriptInfo info=new ScriptInfo();
        info.Control=this;
        info.EventArgType=typeof(System.EventArgs);
        info.EventDelegateType=typeof(System.EventHandler);
        info.EventName="Generate";
        info.ScriptText=generateScript;
        scripts.Add(info);
        }
      }

    /// <summary>
    /// Pages are searched in order and the first match wins. Returns null when no page holds the
    /// name.
    /// </summary>
    public ReportControl ControlByName(string controlName)
      {
      ReportControl res;
      foreach(Page p in this.Pages)
        {
        res = p.ControlByName(controlName);
        if(res!=null) return res;
        }
      return null;
      }

    #endregion public methods

    #region privates
    private PageCollection pages;
    private JalveVex.Basics.Drawing.Unit metricUnit= JalveVex.Basics.Drawing.Unit.Centimeter;
    /// <summary>
    /// New documents start as templates. RenderInstance sets the rendered copy to false.
    /// </summary>
    private bool isTemplate=true;

    private bool showGrid=true;
    private bool snapToGrid=true;
    private float gridStep=59.05512f;
        
    private ScriptLanguage scriptLanguage=ScriptLanguage.VisualBasicNET;
    private string customLanguageProvider=string.Empty;
    private string commonScript=string.Empty;
    private bool doublePass=false;
    private string generateScript=string.Empty;
    private string importsString=string.Empty;
    
      private StyleSheet styleSheet=new StyleSheet();

    #endregion privates

    #region protected fields
    /// <summary>
    /// Render engine
    /// </summary>
    protected RenderEngine engine;
    #endregion protected fields

    private string description=string.Empty;
    private string title=string.Empty;
    }
  }
