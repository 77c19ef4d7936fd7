// RDL 2008 object model (namespace http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition),
// written from the callers (RdlGenerator, TablixRdlGenerator) in the style xsd.exe generates from the public RDL
// schema: each Items[] entry is serialized as the element that ItemsElementName names at the same index.
namespace CYVETO.XAMLControls.Reports.Rdl2008
{
    using System.Xml.Serialization;

    /// <summary>
    /// Root element of the generated document, written as Report in the RDL namespace. IsNullable
    /// false means the root has no xsi:nil form.
    /// </summary>
    [XmlType(Namespace = Ns.Rdl)]
    [XmlRoot("Report", Namespace = Ns.Rdl, IsNullable = false)]
    public class Report
    {
        /// <summary>
        /// Language and Width are both strings, so the element name cannot be taken from the item's
        /// type, and the choice identifier is required. For example, a string at Items[2] is
        /// written as Language only when ItemsElementName[2] is Language.
        /// </summary>
        [XmlElement("Body", typeof(BodyType))]
        [XmlElement("ConsumeContainerWhitespace", typeof(bool))]
        [XmlElement("DataSets", typeof(DataSetsType))]
        [XmlElement("DataSources", typeof(DataSourcesType))]
        [XmlElement("Language", typeof(string))]
        [XmlElement("Page", typeof(PageType))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        /// <summary>
        /// XmlIgnore keeps this array from being written as elements of its own; it only steers how
        /// Items are named. The serializer also fills it when a report is read back.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType80[] ItemsElementName { get; set; }
    }

    /// <summary>
    /// Each member name must equal one XmlElement name on Report.Items, because the serializer
    /// matches them by name. IncludeInSchema false keeps the enum out of any generated schema.
    /// Adding an element means adding both the attribute and a member here.
    /// </summary>
    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType80
    {
        Body,
        ConsumeContainerWhitespace,
        DataSets,
        DataSources,
        Language,
        Page,
        Width,
    }

    /// <summary>
    /// Writes one DataSource element per array entry, in array order; a null array writes none.
    /// </summary>
    [XmlType(Namespace = Ns.Rdl)]
    public class DataSourcesType
    {
        [XmlElement("DataSource")]
        public DataSourceType[] DataSource { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class DataSourceType
    {
        /// <summary>
        /// With one allowed element and no choice identifier, the item's type alone decides the
        /// name. A ConnectionPropertiesType entry becomes ConnectionProperties, and an entry of any
        /// other type cannot be written.
        /// </summary>
        [XmlElement("ConnectionProperties", typeof(ConnectionPropertiesType))]
        public object[] Items { get; set; }

        /// <summary>
        /// Written as the Name attribute of the element and typed as xs:normalizedString in a
        /// generated schema.
        /// </summary>
        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class ConnectionPropertiesType
    {
        /// <summary>
        /// ConnectString and DataProvider are both strings, so a choice identifier is needed here,
        /// even though IntegratedSecurity could be told apart by its bool type alone.
        /// </summary>
        [XmlElement("ConnectString", typeof(string))]
        [XmlElement("DataProvider", typeof(string))]
        [XmlElement("IntegratedSecurity", typeof(bool))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        ConnectString,
        DataProvider,
        IntegratedSecurity,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class DataSetsType
    {
        [XmlElement("DataSet")]
        public DataSetType[] DataSet { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class DataSetType
    {
        /// <summary>
        /// Fields and Query have different types, so no choice identifier is needed; their order in
        /// the array is their order in the XML.
        /// </summary>
        [XmlElement("Fields", typeof(FieldsType))]
        [XmlElement("Query", typeof(QueryType))]
        public object[] Items { get; set; }

        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class QueryType
    {
        /// <summary>
        /// CommandText and DataSourceName share the string type and need the identifier.
        /// CommandType is written as a QueryTypeCommandType member name, such as StoredProcedure.
        /// </summary>
        [XmlElement("CommandText", typeof(string))]
        [XmlElement("CommandType", typeof(QueryTypeCommandType))]
        [XmlElement("DataSourceName", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName { get; set; }
    }

    /// <summary>
    /// AnonymousType true makes this an inline type of the CommandType element in a generated
    /// schema rather than a named type.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Ns.Rdl)]
    public enum QueryTypeCommandType
    {
        Text,
        StoredProcedure,
        TableDirect,
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {
        CommandText,
        CommandType,
        DataSourceName,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class FieldsType
    {
        [XmlElement("Field")]
        public FieldType[] Field { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class FieldType
    {
        /// <summary>
        /// Only DataField strings are allowed here, each written as one DataField element.
        /// </summary>
        [XmlElement("DataField", typeof(string))]
        public object[] Items { get; set; }

        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class BodyType
    {
        /// <summary>
        /// A string entry becomes Height and a ReportItemsType entry becomes ReportItems; array
        /// order is document order.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class ReportItemsType
    {
        /// <summary>
        /// Tablix and Textbox items are written in array order, which is the order in which report
        /// items appear in the body or page section.
        /// </summary>
        [XmlElement("Tablix", typeof(TablixType))]
        [XmlElement("Textbox", typeof(TextboxType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class PageType
    {
        /// <summary>
        /// Seven of the nine page elements are strings, and PageHeader and PageFooter share
        /// PageSectionType. Each entry's name must therefore come from ItemsElementName.
        /// </summary>
        [XmlElement("BottomMargin", typeof(string))]
        [XmlElement("ColumnSpacing", typeof(string))]
        [XmlElement("LeftMargin", typeof(string))]
        [XmlElement("PageFooter", typeof(PageSectionType))]
        [XmlElement("PageHeader", typeof(PageSectionType))]
        [XmlElement("PageHeight", typeof(string))]
        [XmlElement("PageWidth", typeof(string))]
        [XmlElement("RightMargin", typeof(string))]
        [XmlElement("TopMargin", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType77[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType77
    {
        BottomMargin,
        ColumnSpacing,
        LeftMargin,
        PageFooter,
        PageHeader,
        PageHeight,
        PageWidth,
        RightMargin,
        TopMargin,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class PageSectionType
    {
        /// <summary>
        /// Height is a string and the two print flags are both bools written as true or false. The
        /// identifier is what tells PrintOnFirstPage from PrintOnLastPage.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("PrintOnFirstPage", typeof(bool))]
        [XmlElement("PrintOnLastPage", typeof(bool))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType76[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType76
    {
        Height,
        PrintOnFirstPage,
        PrintOnLastPage,
        ReportItems,
        Style,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class StyleType
    {
        /// <summary>
        /// Most style values are plain strings, and the five border elements share BorderType. Each
        /// entry's meaning therefore rests entirely on the ItemsElementName entry at the same
        /// index.
        /// </summary>
        [XmlElement("BackgroundColor", typeof(string))]
        [XmlElement("Border", typeof(BorderType))]
        [XmlElement("BottomBorder", typeof(BorderType))]
        [XmlElement("Color", typeof(string))]
        [XmlElement("FontFamily", typeof(string))]
        [XmlElement("FontSize", typeof(string))]
        [XmlElement("FontStyle", typeof(string))]
        [XmlElement("FontWeight", typeof(string))]
        [XmlElement("Format", typeof(string))]
        [XmlElement("LeftBorder", typeof(BorderType))]
        [XmlElement("PaddingBottom", typeof(string))]
        [XmlElement("PaddingLeft", typeof(string))]
        [XmlElement("PaddingRight", typeof(string))]
        [XmlElement("PaddingTop", typeof(string))]
        [XmlElement("RightBorder", typeof(BorderType))]
        [XmlElement("TextAlign", typeof(string))]
        [XmlElement("TopBorder", typeof(BorderType))]
        [XmlElement("VerticalAlign", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType4[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType4
    {
        BackgroundColor,
        Border,
        BottomBorder,
        Color,
        FontFamily,
        FontSize,
        FontStyle,
        FontWeight,
        Format,
        LeftBorder,
        PaddingBottom,
        PaddingLeft,
        PaddingRight,
        PaddingTop,
        RightBorder,
        TextAlign,
        TopBorder,
        VerticalAlign,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class BorderType
    {
        /// <summary>
        /// Color, Style and Width are all strings; without the identifier the serializer could not
        /// tell which one an entry is.
        /// </summary>
        [XmlElement("Color", typeof(string))]
        [XmlElement("Style", typeof(string))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType2
    {
        Color,
        Style,
        Width,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TextboxType
    {
        /// <summary>
        /// CanGrow and KeepTogether are bools and Height, Left, Top and Width are strings, so the
        /// identifier is required. ZIndex is a uint, so it cannot hold a negative value.
        /// </summary>
        [XmlElement("CanGrow", typeof(bool))]
        [XmlElement("Height", typeof(string))]
        [XmlElement("KeepTogether", typeof(bool))]
        [XmlElement("Left", typeof(string))]
        [XmlElement("Paragraphs", typeof(ParagraphsType))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Visibility", typeof(VisibilityType))]
        [XmlElement("Width", typeof(string))]
        [XmlElement("ZIndex", typeof(uint))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType14[] ItemsElementName { get; set; }

        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType14
    {
        CanGrow,
        Height,
        KeepTogether,
        Left,
        Paragraphs,
        Style,
        Top,
        Visibility,
        Width,
        ZIndex,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class VisibilityType
    {
        /// <summary>
        /// Hidden is the only allowed element but is still routed through ItemsElementName, so
        /// every Items entry needs a Hidden entry at the same index.
        /// </summary>
        [XmlElement("Hidden", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType7[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType7
    {
        Hidden,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class ParagraphsType
    {
        [XmlElement("Paragraph")]
        public ParagraphType[] Paragraph { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class ParagraphType
    {
        /// <summary>
        /// Style and TextRuns already differ in type, but because the identifier is declared,
        /// ItemsElementName must still list one name per entry.
        /// </summary>
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("TextRuns", typeof(TextRunsType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType12[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType12
    {
        Style,
        TextRuns,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TextRunsType
    {
        [XmlElement("TextRun")]
        public TextRunType[] TextRun { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TextRunType
    {
        /// <summary>
        /// Value entries are LocIDStringWithDataTypeAttribute objects: their text becomes the
        /// element content, and their DataType and EvaluationMode become attributes.
        /// </summary>
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("Value", typeof(LocIDStringWithDataTypeAttribute))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType11[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType11
    {
        Style,
        Value,
    }

    /// <summary>
    /// Value of a text run: the text (a constant or an expression starting with "="), its data type and
    /// evaluation mode as attributes.
    /// </summary>
    [XmlType(Namespace = Ns.Rdl)]
    public class LocIDStringWithDataTypeAttribute
    {
        [XmlAttribute]
        public StringWithDataTypeAttributeDataType DataType { get; set; }

        /// <summary>
        /// Following the serializer's Specified convention, the DataType attribute is written only
        /// when this is true; otherwise it is left out even if DataType was set.
        /// </summary>
        [XmlIgnore]
        public bool DataTypeSpecified { get; set; }

        /// <summary>
        /// With no Specified companion, EvaluationMode is always written, and it is Auto when never
        /// set.
        /// </summary>
        [XmlAttribute]
        public EvaluationModeType EvaluationMode { get; set; }

        /// <summary>
        /// Written as the text content of the Value element, next to its two attributes.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Values are written by member name, for example Integer or DateTime, and only when
    /// DataTypeSpecified is true.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Ns.Rdl)]
    public enum StringWithDataTypeAttributeDataType
    {
        Boolean,
        DateTime,
        Integer,
        Float,
        String,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public enum EvaluationModeType
    {
        Auto,
        Constant,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixType
    {
        /// <summary>
        /// RepeatRowHeaders is the only bool, and TablixColumnHierarchy and TablixRowHierarchy
        /// share TablixHierarchyType. The identifier is what tells the column hierarchy from the
        /// row hierarchy.
        /// </summary>
        [XmlElement("RepeatRowHeaders", typeof(bool))]
        [XmlElement("SortExpressions", typeof(SortExpressionsType))]
        [XmlElement("TablixBody", typeof(TablixBodyType))]
        [XmlElement("TablixColumnHierarchy", typeof(TablixHierarchyType))]
        [XmlElement("TablixRowHierarchy", typeof(TablixHierarchyType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType73[] ItemsElementName { get; set; }

        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType73
    {
        RepeatRowHeaders,
        SortExpressions,
        TablixBody,
        TablixColumnHierarchy,
        TablixRowHierarchy,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixBodyType
    {
        /// <summary>
        /// TablixColumns and TablixRows have distinct types, so the item's type alone picks the
        /// element.
        /// </summary>
        [XmlElement("TablixColumns", typeof(TablixColumnsType))]
        [XmlElement("TablixRows", typeof(TablixRowsType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixColumnsType
    {
        /// <summary>
        /// Each entry must be a TablixColumnType and is written as one TablixColumn, in array
        /// order, so the array length is the column count.
        /// </summary>
        [XmlElement("TablixColumn", typeof(TablixColumnType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixColumnType
    {
        [XmlElement("Width", typeof(string))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixRowsType
    {
        [XmlElement("TablixRow", typeof(TablixRowType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixRowType
    {
        [XmlElement("Height", typeof(string))]
        [XmlElement("TablixCells", typeof(TablixCellsType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixCellsType
    {
        [XmlElement("TablixCell", typeof(TablixCellType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixCellType
    {
        [XmlElement("CellContents", typeof(CellContentsType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class CellContentsType
    {
        /// <summary>
        /// ColSpan is a uint written next to the cell's Textbox. The identifier is declared even
        /// though the two types already differ, so ItemsElementName must still be filled.
        /// </summary>
        [XmlElement("ColSpan", typeof(uint))]
        [XmlElement("Textbox", typeof(TextboxType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType71[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType71
    {
        ColSpan,
        Textbox,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixHierarchyType
    {
        [XmlElement("TablixMembers", typeof(TablixMembersType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixMembersType
    {
        [XmlElement("TablixMember")]
        public TablixMemberType[] TablixMember { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class TablixMemberType
    {
        /// <summary>
        /// Group, KeepWithGroup, RepeatOnNewPage, SortExpressions, nested TablixMembers and
        /// Visibility may all appear in one member. Nesting a TablixMembersType here is how member
        /// hierarchies are built level by level.
        /// </summary>
        [XmlElement("Group", typeof(GroupType))]
        [XmlElement("KeepWithGroup", typeof(TablixMemberTypeKeepWithGroup))]
        [XmlElement("RepeatOnNewPage", typeof(bool))]
        [XmlElement("SortExpressions", typeof(SortExpressionsType))]
        [XmlElement("TablixMembers", typeof(TablixMembersType))]
        [XmlElement("Visibility", typeof(VisibilityType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType72[] ItemsElementName { get; set; }
    }

    /// <summary>
    /// Written by member name: None, Before or After.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Ns.Rdl)]
    public enum TablixMemberTypeKeepWithGroup
    {
        None,
        Before,
        After,
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType72
    {
        Group,
        KeepWithGroup,
        RepeatOnNewPage,
        SortExpressions,
        TablixMembers,
        Visibility,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class GroupType
    {
        /// <summary>
        /// DocumentMapLabel is written as a StringLocIDType whose text is the label, and
        /// GroupExpressions holds the grouping expressions.
        /// </summary>
        [XmlElement("DocumentMapLabel", typeof(StringLocIDType))]
        [XmlElement("GroupExpressions", typeof(GroupExpressionsType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType17[] ItemsElementName { get; set; }

        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl, IncludeInSchema = false)]
    public enum ItemsChoiceType17
    {
        DocumentMapLabel,
        GroupExpressions,
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class GroupExpressionsType
    {
        /// <summary>
        /// Each string is written as one GroupExpression element, in array order.
        /// </summary>
        [XmlElement("GroupExpression")]
        public string[] GroupExpression { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class StringLocIDType
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class SortExpressionsType
    {
        [XmlElement("SortExpression")]
        public SortExpressionType[] SortExpression { get; set; }
    }

    [XmlType(Namespace = Ns.Rdl)]
    public class SortExpressionType
    {
        /// <summary>
        /// Direction is an enum and Value is a string, so the type alone names each entry and no
        /// identifier is needed.
        /// </summary>
        [XmlElement("Direction", typeof(SortExpressionTypeDirection))]
        [XmlElement("Value", typeof(string))]
        public object[] Items { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Rdl)]
    public enum SortExpressionTypeDirection
    {
        Ascending,
        Descending,
    }

    /// <summary>
    /// Every type in this file uses this constant, so all elements are written in one namespace;
    /// changing it changes the namespace of the whole generated report.
    /// </summary>
    internal static class Ns
    {
        public const string Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
    }
}
