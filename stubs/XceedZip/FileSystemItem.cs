// Stand-in for Xceed.FileSystem.FileSystemItem, AbstractFile and AbstractFolder (Xceed Zip for .NET): the common base of disk and zipped items.
using System.IO;

namespace Xceed.FileSystem
{
    public abstract class FileSystemItem
    {
        public abstract string Name { get; set; }
        public abstract string FullName { get; }
        public abstract bool Exists { get; }
        public abstract void Delete();
    }

    public abstract class AbstractFile : FileSystemItem
    {
        public abstract long Size { get; }
        public abstract Stream OpenRead();

        public FileSystemItem CopyTo(AbstractFolder destinationFolder, bool replaceExistingFiles)
        {
            return CopyTo(null, null, destinationFolder, replaceExistingFiles);
        }

        /// <summary>Copies the file into the folder under its own name; events report the bytes copied.</summary>
        public FileSystemItem CopyTo(FileSystemEvents events, object userData, AbstractFolder destinationFolder, bool replaceExistingFiles)
        {
            return destinationFolder.AddFile(this, Name, replaceExistingFiles, events, userData);
        }
    }

    public abstract class AbstractFolder : FileSystemItem
    {
        public abstract AbstractFolder CreateFolder(string name);

        protected internal abstract FileSystemItem AddFile(AbstractFile source, string name, bool replaceExistingFiles, FileSystemEvents events, object userData);
    }
}
