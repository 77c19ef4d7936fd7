// Stand-in for Xceed.Zip.ZipArchive (Xceed Zip for .NET): a zip file as a folder; reading and writing are done by SharpZipLib.
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Xceed.FileSystem;

namespace Xceed.Zip
{
    public enum ExtraHeaders
    {
        ExtendedTimestamp = 1
    }

    public enum SplitNameFormat
    {
        /// <summary>Parts are name.001, name.002, ...</summary>
        SplitNumber = 1
    }

    /// <summary>
    /// The archive is read into memory when it is opened; every change is written back at once, or at the last
    /// EndUpdate when changes are made between BeginUpdate and EndUpdate.
    /// </summary>
    public class ZipArchive : ZippedFolder
    {
        private AbstractFile zipFile;
        private byte[] content;
        private int updateLevel;
        internal List<ZippedEntry> Entries = new List<ZippedEntry>();

        public ZipArchive(AbstractFile zipFile)
        {
            Licenser.Check(typeof(ZipArchive));
            Archive = this;
            Path = "";
            this.zipFile = zipFile;
            DefaultCompressionLevel = Xceed.Compression.CompressionLevel.Normal;
            DefaultCompressionMethod = Xceed.Compression.CompressionMethod.Deflated;
            if (zipFile.Exists && zipFile.Size > 0)
            {
                using (Stream s = zipFile.OpenRead())
                using (MemoryStream ms = new MemoryStream())
                {
                    s.CopyTo(ms);
                    content = ms.ToArray();
                }
                using (ZipFile zf = new ZipFile(new MemoryStream(content)))
                    foreach (ZipEntry ze in zf)
                        Entries.Add(new ZippedEntry { Path = ze.Name.TrimEnd('/'), IsFolder = ze.IsDirectory, ZipEntryName = ze.Name, Size = ze.Size, DateTime = ze.DateTime });
            }
        }

        public Xceed.Compression.CompressionLevel DefaultCompressionLevel { get; set; }
        public Xceed.Compression.CompressionMethod DefaultCompressionMethod { get; set; }
        /// <summary>
        /// Write never reads this value, so no extended timestamp field is written, where Xceed
        /// adds the headers requested.
        /// </summary>
        public ExtraHeaders ExtraHeaders { get; set; }
        public SplitNameFormat SplitNameFormat { get; set; }
        /// <summary>Largest size of one part in bytes; 0 writes one file.</summary>
        public long SplitSize { get; set; }
        /// <summary>The number of parts written by the last write.</summary>
        public int DiskNumber { get; private set; }
        public Xceed.Zip.Sfx.XceedSfxPrefix SfxPrefix { get; set; }

        public override string Name
        {
            get { return zipFile.Name; }
            set { zipFile.Name = value; }
        }

        public override string FullName { get { return zipFile.FullName; } }
        public override bool Exists { get { return zipFile.Exists; } }

        public override void Delete()
        {
            zipFile.Delete();
        }

        public void BeginUpdate()
        {
            updateLevel++;
        }

        public void EndUpdate()
        {
            if (updateLevel > 0 && --updateLevel == 0)
                Write();
        }

        /// <summary>Extracts the items (the subfolders' too when recursive) into the folder.</summary>
        public void CopyFilesTo(AbstractFolder destinationFolder, bool recursive, bool replaceExistingFiles, params object[] filters)
        {
            // The filters argument is ignored, so every file is extracted, while Xceed extracts
            // only the items that match the filters.
            foreach (FileSystemItem item in GetItems(recursive))
            {
                ZippedFile file = item as ZippedFile;
                if (file == null)
                    continue;
                AbstractFolder target = destinationFolder;
                string dir = System.IO.Path.GetDirectoryName(file.Entry.Path.Replace('/', System.IO.Path.DirectorySeparatorChar));
                if (!string.IsNullOrEmpty(dir))
                    target = destinationFolder.CreateFolder(dir);
                target.AddFile(file, file.Name, replaceExistingFiles, null, null);
            }
        }

        internal Stream OpenEntry(ZippedEntry entry)
        {
            if (entry.SourceFile != null)
                return entry.SourceFile.OpenRead();
            ZipFile zf = new ZipFile(new MemoryStream(content));
            ZipEntry ze = zf.GetEntry(entry.ZipEntryName);
            MemoryStream ms = new MemoryStream();
            using (Stream s = zf.GetInputStream(ze))
                s.CopyTo(ms);
            zf.Close();
            ms.Position = 0;
            return ms;
        }

        internal void Changed()
        {
            if (updateLevel == 0)
                Write();
        }

        private void Write()
        {
            MemoryStream zip = new MemoryStream();
            if (SfxPrefix != null)
                SfxPrefix.WriteTo(zip);
            using (ZipOutputStream zos = new ZipOutputStream(zip))
            {
                zos.IsStreamOwner = false;
                // Zip64 is always off, so SharpZipLib fails on an entry or an archive too large
                // for the classic format, which Xceed can write.
                zos.UseZip64 = UseZip64.Off;
                zos.SetLevel((int)DefaultCompressionLevel);
                foreach (ZippedEntry entry in Entries)
                {
                    ZipEntry ze = new ZipEntry(entry.IsFolder ? entry.Path + "/" : entry.Path);
                    ze.DateTime = entry.DateTime;
                    if (!entry.IsFolder && DefaultCompressionMethod == Xceed.Compression.CompressionMethod.Stored)
                        ze.CompressionMethod = CompressionMethod.Stored;
                    zos.PutNextEntry(ze);
                    if (!entry.IsFolder)
                        using (Stream input = OpenEntry(entry))
                            FileSystemEvents.Copy(input, zos, entry.Events, this);
                    zos.CloseEntry();
                }
                zos.Finish();
            }
            content = zip.ToArray();
            foreach (ZippedEntry entry in Entries)
            {
                entry.SourceFile = null;
                entry.Events = null;
                entry.ZipEntryName = entry.IsFolder ? entry.Path + "/" : entry.Path;
            }
            WriteParts();
        }

        private void WriteParts()
        {
            string path = zipFile.FullName;
            if (SplitSize <= 0 || content.Length <= SplitSize)
            {
                File.WriteAllBytes(path, content);
                DiskNumber = 1;
                return;
            }
            // The archive bytes are cut into plain chunks, unlike the split format Xceed writes,
            // and SplitNameFormat is not read. For example, 250000 bytes with a SplitSize of
            // 100000 give 3 parts: .001 and .002 of 100000 bytes each and .003 of 50000.
            int parts = (int)((content.Length + SplitSize - 1) / SplitSize);
            for (int i = 0; i < parts; i++)
            {
                string partPath = System.IO.Path.ChangeExtension(path, (i + 1).ToString("000"));
                int length = (int)Math.Min(SplitSize, content.Length - i * SplitSize);
                using (FileStream fs = File.Create(partPath))
                    fs.Write(content, (int)(i * SplitSize), length);
            }
            DiskNumber = parts;
        }
    }
}
