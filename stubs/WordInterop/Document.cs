// Stand-in for Microsoft.Office.Interop.Word.Document (Word automation): an open document with its variables and protection, and WdSaveOptions.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    /// <summary>
    /// An opened file: its variables, protection and closing are kept here; its text is not, so it cannot be saved.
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

        /// <summary>The path of the opened file.</summary>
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

        /// <summary>Saving writes the document's file, which needs Word itself: it refuses, as Application.Run does.</summary>
        public void Save()
        {
            throw new COMException("Dokument '" + FullName + "' nelze uložit: Word zde není k dispozici.", unchecked((int)0x80020009));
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
