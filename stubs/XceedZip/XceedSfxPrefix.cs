// Stand-in for Xceed.Zip.Sfx.XceedSfxPrefix and its settings (Xceed Zip for .NET): the self-extractor put in front of a zip archive.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Xceed.FileSystem;

namespace Xceed.Zip.Sfx
{
    /// <summary>
    /// Only Overwrite is defined here, while Xceed's enum offers further choices.
    /// </summary>
    public enum ExistingFileBehavior
    {
        Overwrite = 1
    }

    public enum DialogMessages
    {
        Extracting,
        FileExists,
        FolderCreateFailed,
        GenericError,
        QueryAbort,
        QueryPath
    }

    public enum Buttons
    {
        Ok,
        Cancel,
        Yes,
        No,
        Back,
        Next,
        Close
    }

    public enum DialogStrings
    {
        CurrentDestinationFolderLabel,
        DefaultSetupDoneLabel,
        SetupTitle
    }

    /// <summary>
    /// The bytes of the self-extractor program (the binary file given) go in front of the archive. The texts and
    /// settings are kept here; the program reads them from its own place, which this stand-in does not write.
    /// </summary>
    public class XceedSfxPrefix
    {
        private AbstractFile binary;

        public XceedSfxPrefix(AbstractFile binary)
        {
            this.binary = binary;
            DialogMessages = new Dictionary<DialogMessages, string>();
            ButtonCaptions = new Dictionary<Buttons, string>();
            DialogStrings = new Dictionary<DialogStrings, string>();
            ExecuteAfter = new List<string>();
            ExtensionsToAssociate = new ExtensionsToAssociate();
            ProgramGroup = new ProgramGroup();
            RegistryKeys = new RegistryKeys();
        }

        public Icon Icon { get; set; }
        public string DefaultDestinationFolder { get; set; }
        public ExistingFileBehavior ExistingFileBehavior { get; set; }
        public Dictionary<DialogMessages, string> DialogMessages { get; private set; }
        public Dictionary<Buttons, string> ButtonCaptions { get; private set; }
        public Dictionary<DialogStrings, string> DialogStrings { get; private set; }
        public List<string> ExecuteAfter { get; private set; }
        public ExtensionsToAssociate ExtensionsToAssociate { get; private set; }
        public ProgramGroup ProgramGroup { get; private set; }
        public RegistryKeys RegistryKeys { get; private set; }

        internal void WriteTo(Stream output)
        {
            using (Stream s = binary.OpenRead())
                s.CopyTo(output);
        }
    }

    public class ExtensionsToAssociate : List<string[]>
    {
        public void Add(string extension, string application, string description)
        {
            Add(new[] { extension, application, description });
        }
    }

    public class ProgramGroup
    {
        public ProgramGroup()
        {
            Items = new ProgramGroupItems();
        }

        public string Title { get; set; }
        public ProgramGroupItems Items { get; private set; }
    }

    public class ProgramGroupItems : List<string[]>
    {
        public void Add(string description, string application)
        {
            Add(new[] { description, application });
        }
    }

    public class RegistryKeys : List<object[]>
    {
        public void Add(string keyName, string valueName, object value)
        {
            Add(new object[] { keyName, valueName, value });
        }
    }
}
