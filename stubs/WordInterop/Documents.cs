// Stand-in for Microsoft.Office.Interop.Word.Documents (Word automation): the documents open in a Word instance.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Keeps the documents opened through OpenOld in a list. A new document from a template always
    /// fails here, where Word would create it.
    /// </summary>
    public class Documents : IEnumerable
    {
        private Application application;
        private List<Document> items = new List<Document>();

        internal Documents(Application application)
        {
            this.application = application;
        }


        /// <summary>A new document from a template needs Word itself: it refuses, as Application.Run does.</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            throw new COMException("Dokument ze šablony '" + Template + "' nelze vytvořit: Word zde není k dispozici.", unchecked((int)0x80020009));
        }

        /// <summary>Opens the file itself; ReadOnly true opens it read-only.</summary>
        public Document OpenOld(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format)
        {
            string fileName = (string)FileName;
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Dokument nelze nalézt.", fileName);
            Document doc = new Document(application, Path.GetFullPath(fileName), ReadOnly is bool && (bool)ReadOnly);
            items.Add(doc);
            return doc;
        }

        internal bool Contains(Document doc)
        {
            return items.Contains(doc);
        }

        internal void Remove(Document doc)
        {
            items.Remove(doc);
        }

        internal Document[] ToArray()
        {
            return items.ToArray();
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }
    }
}
