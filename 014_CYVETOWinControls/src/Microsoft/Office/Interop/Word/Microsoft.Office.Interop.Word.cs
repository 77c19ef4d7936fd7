/*
 * Declares C# views of Word's COM automation interfaces and one enum so the program can drive
 * Word. Control runs from _Application.Documents, whose Add or OpenOld yields a document; a
 * _Document then exposes Tables, FormFields and Variables, tables lead to rows and cells, and
 * ranges and form fields lead to text, fonts and field settings. Each interface carries the GUID
 * of the Word interface it stands for, and ComImport with TypeIdentifier lets the runtime treat it
 * as equivalent to any other declaration with the same GUID. Optional arguments are VARIANTs
 * declared as ref object, which callers fill with Type.Missing to skip them.
 */
namespace Microsoft.Office.Interop.Word {
    
    
    /// <summary>
    /// Collection of open documents, reached from _Application.Documents. The GUID is the interface
    /// ID the runtime asks Word's object for, so editing it makes casts to Documents fail;
    /// DefaultMember names Item for reflection-based default-member lookup.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0002096C-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Documents : System.Collections.IEnumerable {
        
        /// <summary>
        /// FileName is the one required argument; the other nine are optional VARIANTs, and
        /// Type.Missing in any of them lets Word use its own default. Because each is ref object, a
        /// caller stores values such as a path string in object variables first, unless it relies
        /// on C# allowing ref to be dropped on ComImport methods.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        Microsoft.Office.Interop.Word.Document OpenOld([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ConfirmConversions, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ReadOnly, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object AddToRecentFiles, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object PasswordDocument, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object PasswordTemplate, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Revert, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object WritePasswordDocument, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object WritePasswordTemplate, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Format);
        
        /// <summary>
        /// All four arguments are optional VARIANTs, so a call with Type.Missing in each leaves
        /// every choice to Word. The result, like every interface return here, comes back as a
        /// runtime callable wrapper holding a live Word object.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        Microsoft.Office.Interop.Word.Document Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Template, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object NewTemplate, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object DocumentType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Visible);
    }
    
    #pragma warning disable 1591
    /// <summary>
    /// Rows of one Word table, reached through Table.Rows; enumerating it goes through the
    /// inherited IEnumerable contract.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0002094C-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Rows : System.Collections.IEnumerable {
        
        /// <summary>
        /// BeforeRow is an optional VARIANT, so a caller passes Type.Missing to omit it or a Row
        /// wrapper to name a position. Dispatch ID 100 also appears on Table.Columns without
        /// conflict, because dispatch IDs belong to a single interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        Microsoft.Office.Interop.Word.Row Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object BeforeRow);
    }
    #pragma warning restore 1591
    
    /// <summary>
    /// One Word table, taken from Tables by index; Columns, Rows and Cell expose its layout, while
    /// Range is named as its default member.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Reflection.DefaultMemberAttribute("Range")]
    [System.Runtime.InteropServices.GuidAttribute("00020951-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Table {
        
        /// <summary>
        /// Columns and Rows are read-only, since only getters are declared, so code changes the
        /// layout through the returned collections, such as Rows.Add.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        Microsoft.Office.Interop.Word.Columns Columns {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        Microsoft.Office.Interop.Word.Rows Rows {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Row and Column are plain ints passed by value, unlike the VARIANT arguments elsewhere.
        /// Word numbers both from 1, so Cell(1, 1) is the top-left cell and Cell(0, 0) raises a
        /// COMException from Word.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        Microsoft.Office.Interop.Word.Cell Cell([System.Runtime.InteropServices.InAttribute()] int Row, [System.Runtime.InteropServices.InAttribute()] int Column);
    }
    
    #pragma warning disable 1591
    /// <summary>
    /// Tables of a document, from _Document.Tables; its indexer is the way code picks a single
    /// Table.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0002094D-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Tables : System.Collections.IEnumerable {
        
        /// <summary>
        /// Dispatch ID 0 marks the collection's default value member. Word counts tables from 1, so
        /// this[1] is the first table in the document.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        Microsoft.Office.Interop.Word.Table this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            // The getter returns an interface pointer wrapped as a Table; an index past the last
            // table raises a COMException from Word.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    #pragma warning restore 1591
    
    #pragma warning disable 1591
    /// <summary>
    /// Settings of a text-input form field, reached through FormField.TextInput; Width is an int
    /// both read and set through Word.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Valid")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00020927-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface TextInput {
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int Width { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
    }
    #pragma warning restore 1591
    
    #pragma warning disable 1591
    /// <summary>
    /// One form field; Result holds the text Word shows for it, and TextInput and CheckBox give
    /// type-specific settings objects.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Type")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00020928-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface FormField {
        
        /// <summary>
        /// Both accessors marshal as BSTR, so a C# string crosses to Word unchanged and a null
        /// string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string Result { 
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// TextInput and CheckBox are read-only wrappers; code changes the settings through the
        /// returned objects, not by assigning a new one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        Microsoft.Office.Interop.Word.TextInput TextInput {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        Microsoft.Office.Interop.Word.CheckBox CheckBox {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    #pragma warning restore 1591
    
    #pragma warning disable 1591
    /// <summary>
    /// Form fields of a document (_Document.FormFields) or of a range (Range.FormFields); the
    /// indexer finds an existing field and Add inserts a new one.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00020929-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface FormFields : System.Collections.IEnumerable {
        
        /// <summary>
        /// Index is a VARIANT passed by value, so a caller may pass either an int position or a
        /// string; both go through dispatch ID 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        Microsoft.Office.Interop.Word.FormField this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Range and Type are required and passed by value. Range marshals as an interface pointer,
        /// so it has to be a Range wrapper obtained from Word; Type is a WdFieldType value sent as
        /// its integer.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        Microsoft.Office.Interop.Word.FormField Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Word.Range Range, [System.Runtime.InteropServices.InAttribute()] Microsoft.Office.Interop.Word.WdFieldType Type);
    }
    #pragma warning restore 1591
    
    #pragma warning disable 1591
    /// <summary>
    /// A single document variable; Delete, with no arguments, removes it from the document's
    /// Variables.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Value")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00020966-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Variable {
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void Delete();
    }
    #pragma warning restore 1591
    
    #pragma warning disable 1591
    /// <summary>
    /// Named values stored with a document, from _Document.Variables; it is the only interface here
    /// that declares its own GetEnumerator.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00020965-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Variables : System.Collections.IEnumerable {
        
        /// <summary>
        /// Dispatch ID -4 is the standard COM new-enum member. The custom marshaler turns the
        /// IEnumVARIANT Word returns into a .NET IEnumerator, which lets foreach walk the
        /// variables, and new hides the inherited IEnumerable.GetEnumerator so this declaration is
        /// the one used.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Name is a required BSTR; Value is an optional VARIANT holding any boxed value, or
        /// Type.Missing to leave it out.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        Microsoft.Office.Interop.Word.Variable Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Value);
    }
    #pragma warning restore 1591
    
    #pragma warning disable 1591
    /// <summary>
    /// A span of document text; Text is named as its default member, and FormFields returns the
    /// fields inside this span.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Text")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0002095E-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Range {
        
        /// <summary>
        /// Font is read-write through interface pointers: the getter returns a wrapper for Word's
        /// font object, and the setter sends a Font wrapper back to Word.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        Microsoft.Office.Interop.Word.Font Font { 
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Read-only; the collection it returns is scoped to this range, unlike
        /// _Document.FormFields, which covers the whole document.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        Microsoft.Office.Interop.Word.FormFields FormFields {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// ParagraphFormat follows the same read-write interface-pointer pattern as Font.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1102)]
        Microsoft.Office.Interop.Word.ParagraphFormat ParagraphFormat { 
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Typed as int rather than bool, so callers read and write numbers and must convert a C#
        /// bool before assigning it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(130)]
        int Bold { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
    }
    #pragma warning restore 1591
    
    #pragma warning disable 1591
    /// <summary>
    /// The Word application object: Documents leads to open documents, Visible shows or hides the
    /// window, Activate brings it forward, Run calls a macro and Quit ends Word.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00020970-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _Application {
        
        /// <summary>
        /// Documents is read-only; the collection it returns is the entry point to every document
        /// the program opens or creates.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        Microsoft.Office.Interop.Word.Documents Documents {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Visible is a plain bool marshalled by the runtime; setting it false lets the program
        /// work with Word while its window stays hidden.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        bool Visible { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// All three arguments are optional VARIANTs; Type.Missing in each leaves the choices to
        /// Word. Dispatch ID 1105 is the same as _Document.Close, which is fine because each
        /// interface has its own IDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1105)]
        void Quit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object SaveChanges, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object OriginalFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object RouteDocument);
        
        [System.Runtime.InteropServices.DispIdAttribute(385)]
        void Activate();
        
        /// <summary>
        /// MacroName is a required BSTR and varg1 to varg30 are optional VARIANTs. Calling a macro
        /// that takes two arguments fills varg1 and varg2 and passes Type.Missing for the remaining
        /// 28; the macro's result comes back as a VARIANT unboxed to object, which may be null.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispIdAttribute(445)]
        object Run([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MacroName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg3, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg4, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg5, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg6, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg7, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg8, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg9, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg10, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg11, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg12, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg13, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg14, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg15, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg16, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg17, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg18, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg19, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg20, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg21, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg22, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg23, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg24, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg25, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg26, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg27, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg28, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg29, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varg30);
    }
    #pragma warning restore 1591
    
    #pragma warning disable 1591
    /// <summary>
    /// The document object: Tables, FormFields and Variables reach its content, Saved, Save and
    /// Close manage its file state, Activate focuses it and Protect restricts editing.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0002096B-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _Document {
        
        /// <summary>
        /// Tables, FormFields and Variables are read-only; each getter returns a wrapper for a
        /// collection that lives in Word.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        Microsoft.Office.Interop.Word.Tables Tables {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        Microsoft.Office.Interop.Word.FormFields FormFields {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        Microsoft.Office.Interop.Word.Variables Variables {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Saved is writable as well as readable; setting it true marks the document as having no
        /// unsaved changes, which affects whether Close asks to save.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        bool Saved { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// SaveChanges, OriginalFormat and RouteDocument are optional VARIANTs, the same three that
        /// _Application.Quit takes under the same dispatch ID 1105 on its own interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1105)]
        void Close([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object SaveChanges, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object OriginalFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object RouteDocument);
        
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        void Save();
        
        /// <summary>
        /// Activate here focuses this document inside Word, while _Application.Activate focuses
        /// Word itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        void Activate();
        
        /// <summary>
        /// Type is required and passed by value as a WdProtectionType; NoReset, Password, UseIRM
        /// and EnforceStyleLock are optional VARIANTs. Protecting with wdAllowOnlyFormFields and no
        /// password therefore passes Type.Missing in those four.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(467)]
        void Protect([System.Runtime.InteropServices.InAttribute()] Microsoft.Office.Interop.Word.WdProtectionType Type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object NoReset, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Password, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object UseIRM, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object EnforceStyleLock);
    }
    #pragma warning restore 1591
    
    /// <summary>
    /// TypeIdentifier takes a scope GUID and the full type name, which together let the runtime
    /// treat this enum as equivalent to Word's own WdProtectionType; members cross to Word as their
    /// integer values.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdProtectionType")]
    public enum WdProtectionType {
        
        /// <summary>
        /// wdNoProtection is -1, not 0, so default(WdProtectionType) or an unset field holds
        /// wdAllowOnlyRevisions, not the absence of protection.
        /// </summary>
        wdNoProtection = -1,
        
        wdAllowOnlyRevisions = 0,
        
        wdAllowOnlyComments = 1,
        
        /// <summary>
        /// Value 2 leaves only form fields editable, so FormField.Result can still be set after
        /// Protect while other text is locked.
        /// </summary>
        wdAllowOnlyFormFields = 2,
        
        /// <summary>
        /// wdAllowOnlyReading is 3, the highest member; casting an int above 3 gives an unnamed
        /// value that still reaches Word as that integer.
        /// </summary>
        wdAllowOnlyReading = 3,
    }
}
