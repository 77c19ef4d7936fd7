// Stand-in for Microsoft.Office.Interop.Word.Document (Word automation): an open document with its variables and protection.
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The document's text is not edited here, so saving leaves its file as it is and marks the document saved.
    /// </summary>
    public class Document
    {
        private Application application;
        private Variables variables = new Variables();
        private Tables tables = new Tables();
        private FormFields formFields = new FormFields();

        internal Document(Application application, string fullName, bool readOnly)
        {
            this.application = application;
            FullName = fullName;
            ReadOnly = readOnly;
            Saved = fullName != null;
            ProtectionType = WdProtectionType.wdNoProtection;
        }

        /// <summary>The path of the file, or null for a new document not saved yet.</summary>
        public string FullName { get; private set; }
        public bool ReadOnly { get; private set; }
        public bool Saved { get; set; }
        public WdProtectionType ProtectionType { get; private set; }
        public Variables Variables { get { return variables; } }
        public Tables Tables { get { return tables; } }
        public FormFields FormFields { get { return formFields; } }

        public void Activate()
        {
        }

        public void Protect(WdProtectionType Type, ref object NoReset, ref object Password, ref object UseIRM, ref object EnforceStyleLock)
        {
            ProtectionType = Type;
        }

        public void Save()
        {
            if (ReadOnly)
                throw new IOException("Dokument '" + FullName + "' je otevřen jen pro čtení.");
            if (application.RaiseBeforeSave(this))
                Saved = true;
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            CloseDocument();
        }

        /// <summary>Raises DocumentBeforeClose and, unless it was cancelled, closes the document.</summary>
        internal bool CloseDocument()
        {
            if (!application.RaiseBeforeClose(this))
                return false;
            application.Documents.Remove(this);
            return true;
        }
    }
}
