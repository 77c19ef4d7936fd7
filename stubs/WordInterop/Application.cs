// Stand-in for Microsoft.Office.Interop.Word.Application (Word automation): a Word instance kept in memory, with no window and no COM.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public delegate void DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);

    /// <summary>
    /// Holds the open documents and raises the close event. Macros, new documents from a template and saves need
    /// Word itself: Run, Documents.Add and Document.Save refuse with the message that Word is not available here.
    /// </summary>
    public class Application
    {
        private Documents documents;

        public Application()
        {
            documents = new Documents(this);
        }

        public Documents Documents { get { return documents; } }
        public bool Visible { get; set; }

        public event DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event DocumentBeforeSaveEventHandler DocumentBeforeSave;

        public void Activate()
        {
        }

        /// <summary>Closes every open document (each may cancel, which stops the quit) and hides Word.</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (Document doc in documents.ToArray())
                if (documents.Contains(doc) && !doc.CloseDocument())
                    return;
            Visible = false;
        }

        public object Run(string MacroName, ref object varg1, ref object varg2, ref object varg3, ref object varg4, ref object varg5, ref object varg6, ref object varg7, ref object varg8, ref object varg9, ref object varg10, ref object varg11, ref object varg12, ref object varg13, ref object varg14, ref object varg15, ref object varg16, ref object varg17, ref object varg18, ref object varg19, ref object varg20, ref object varg21, ref object varg22, ref object varg23, ref object varg24, ref object varg25, ref object varg26, ref object varg27, ref object varg28, ref object varg29, ref object varg30)
        {
            throw new COMException("Makro '" + MacroName + "' nelze spustit: Word zde není k dispozici.", unchecked((int)0x80020009));
        }

        internal bool RaiseBeforeClose(Document doc)
        {
            bool cancel = false;
            if (DocumentBeforeClose != null)
                DocumentBeforeClose(doc, ref cancel);
            return !cancel;
        }
    }
}
