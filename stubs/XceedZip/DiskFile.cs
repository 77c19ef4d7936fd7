// Stand-in for Xceed.FileSystem.DiskFile and DiskFolder (Xceed Zip for .NET): a file and a folder on disk.
using System.IO;

namespace Xceed.FileSystem
{
    public class DiskFile : AbstractFile
    {
        private string fullName;

        public DiskFile(string fullName)
        {
            this.fullName = Path.GetFullPath(fullName);
        }

        public override string FullName { get { return fullName; } }
        public override bool Exists { get { return File.Exists(fullName); } }
        public override long Size { get { return new FileInfo(fullName).Length; } }

        public override string Name
        {
            get { return Path.GetFileName(fullName); }
            set
            {
                string target = Path.Combine(Path.GetDirectoryName(fullName), value);
                File.Move(fullName, target);
                fullName = target;
            }
        }

        public override void Delete()
        {
            File.Delete(fullName);
        }

        public override Stream OpenRead()
        {
            return File.OpenRead(fullName);
        }
    }

    public class DiskFolder : AbstractFolder
    {
        private string fullName;

        public DiskFolder(string fullName)
        {
            this.fullName = Path.GetFullPath(fullName);
        }

        public override string FullName { get { return fullName; } }
        public override bool Exists { get { return Directory.Exists(fullName); } }

        public override string Name
        {
            get { return Path.GetFileName(fullName.TrimEnd(Path.DirectorySeparatorChar)); }
            set
            {
                string target = Path.Combine(Path.GetDirectoryName(fullName.TrimEnd(Path.DirectorySeparatorChar)), value);
                Directory.Move(fullName, target);
                fullName = target;
            }
        }

        public override void Delete()
        {
            Directory.Delete(fullName, true);
        }

        public override AbstractFolder CreateFolder(string name)
        {
            DiskFolder folder = new DiskFolder(Path.Combine(fullName, name));
            Directory.CreateDirectory(folder.FullName);
            return folder;
        }

        protected internal override FileSystemItem AddFile(AbstractFile source, string name, bool replaceExistingFiles, FileSystemEvents events, object userData)
        {
            Directory.CreateDirectory(fullName);
            DiskFile target = new DiskFile(Path.Combine(fullName, name));
            if (target.Exists && !replaceExistingFiles)
                return target;
            using (Stream input = source.OpenRead())
            using (Stream output = File.Create(target.FullName))
                FileSystemEvents.Copy(input, output, events, this);
            return target;
        }
    }
}
