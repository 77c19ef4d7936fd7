// Stand-in for Xceed.Zip.ZippedFolder, ZippedFile (Xceed Zip for .NET): a folder and a file inside a zip archive.
using System;
using System.Collections.Generic;
using System.IO;
using Xceed.FileSystem;

namespace Xceed.Zip
{
    internal class ZippedEntry
    {
        public string Path;
        public bool IsFolder;
        public string ZipEntryName;
        public long Size;
        public DateTime DateTime;
        public AbstractFile SourceFile;
        public FileSystemEvents Events;
    }

    public class ZippedFolder : AbstractFolder
    {
        internal ZipArchive Archive;
        internal string Path;

        public override string Name
        {
            get { return Path.Substring(Path.LastIndexOf('/') + 1); }
            set { throw new NotSupportedException("Složku v archivu nelze přejmenovat."); }
        }

        public override string FullName { get { return "/" + Path; } }
        public override bool Exists { get { return Archive.Entries.Exists(e => e.Path == Path); } }

        public override void Delete()
        {
            Archive.Entries.RemoveAll(e => e.Path == Path || e.Path.StartsWith(Path + "/"));
            Archive.Changed();
        }

        private string Child(string name)
        {
            return Path.Length == 0 ? name : Path + "/" + name;
        }

        public override AbstractFolder CreateFolder(string name)
        {
            string path = Path;
            foreach (string part in name.Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                path = path.Length == 0 ? part : path + "/" + part;
                if (!Archive.Entries.Exists(e => e.Path == path))
                    Archive.Entries.Add(new ZippedEntry { Path = path, IsFolder = true, DateTime = DateTime.Now });
            }
            Archive.Changed();
            return new ZippedFolder { Archive = Archive, Path = path };
        }

        protected internal override FileSystemItem AddFile(AbstractFile source, string name, bool replaceExistingFiles, FileSystemEvents events, object userData)
        {
            string path = Child(name);
            ZippedEntry entry = Archive.Entries.Find(e => e.Path == path);
            if (entry != null && !replaceExistingFiles)
                return new ZippedFile(Archive, entry);
            if (entry == null)
            {
                entry = new ZippedEntry { Path = path };
                Archive.Entries.Add(entry);
            }
            entry.SourceFile = source;
            entry.Size = source.Size;
            entry.DateTime = source is DiskFile ? File.GetLastWriteTime(source.FullName) : DateTime.Now;
            entry.Events = events;
            Archive.Changed();
            return new ZippedFile(Archive, entry);
        }

        /// <summary>The folders and files directly in this folder, or all below it when recursive.</summary>
        public FileSystemItem[] GetItems(bool recursive)
        {
            List<FileSystemItem> items = new List<FileSystemItem>();
            string prefix = Path.Length == 0 ? "" : Path + "/";
            foreach (ZippedEntry e in Archive.Entries)
            {
                if (!e.Path.StartsWith(prefix) || e.Path == Path)
                    continue;
                if (!recursive && e.Path.IndexOf('/', prefix.Length) >= 0)
                    continue;
                items.Add(e.IsFolder ? new ZippedFolder { Archive = Archive, Path = e.Path } : new ZippedFile(Archive, e));
            }
            return items.ToArray();
        }
    }

    public class ZippedFile : AbstractFile
    {
        private ZipArchive archive;
        internal ZippedEntry Entry;

        internal ZippedFile(ZipArchive archive, ZippedEntry entry)
        {
            this.archive = archive;
            Entry = entry;
        }

        public override string FullName { get { return "/" + Entry.Path; } }
        public override bool Exists { get { return archive.Entries.Contains(Entry); } }
        public override long Size { get { return Entry.Size; } }

        /// <summary>Renaming changes the name of the entry in the archive.</summary>
        public override string Name
        {
            get { return Entry.Path.Substring(Entry.Path.LastIndexOf('/') + 1); }
            set
            {
                int slash = Entry.Path.LastIndexOf('/');
                Entry.Path = (slash < 0 ? "" : Entry.Path.Substring(0, slash + 1)) + value;
                archive.Changed();
            }
        }

        public override void Delete()
        {
            archive.Entries.Remove(Entry);
            archive.Changed();
        }

        public override Stream OpenRead()
        {
            return archive.OpenEntry(Entry);
        }
    }
}
