/*
 * Packs and unpacks data with SharpZipLib: deflating strings in memory, building zip archives from
 * a stream, a directory tree or a list of files, slicing a finished archive into numbered byte
 * pieces, and extracting archives with overwrite prompts and an optional entry table. Directory
 * and file compression follow the same path: optionally create and own a progress form, scan the
 * inputs to size the progress range, write entries through a ZipOutputStream, then close the owned
 * form in a finally block. Extraction may read the archive once to add up entry sizes and then
 * reopen it for the real pass, and nastavProgress turns byte counts into a 0–100 percentage for
 * any IProgress. The nested XceedArchiv class uses the Xceed zip library instead; it collects
 * items to pack, measures them in one pass, adds them in a second, and can attach a self-extractor
 * prefix built from its settings.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Only static methods plus nested types, so calls share no state except an IProgress object a
    /// caller passes in.
    /// </summary>
    public class Compression
    {
        /// <summary>
        /// Encodes the text with Encoding.Default and runs the bytes through a DeflaterOutputStream
        /// into memory; TextDecompress uses the same encoding, so the two only pair up with each
        /// other. A null text throws from GetBytes before any stream is created.
        /// </summary>
        public static byte[] TextCompress(string text)
        {
            MemoryStream msStreamOut = null;
            System.IO.Stream stream = null;
            try
            {
                byte[] textAsBytes = System.Text.Encoding.Default.GetBytes(text);
                msStreamOut = new MemoryStream();
                stream = new ICSharpCode.SharpZipLib.Zip.Compression.Streams.DeflaterOutputStream(msStreamOut);
                stream.Write(textAsBytes, 0, textAsBytes.Length);
                stream.Flush();
                // Closing the deflater finishes the compressed data; calling ToArray before this
                // would give incomplete output. Close also closes msStreamOut, but
                // MemoryStream.ToArray still returns the bytes after the stream is closed.
                stream.Close();
                textAsBytes = msStreamOut.ToArray();
                msStreamOut.Close();
                return textAsBytes;
            }
            finally
            {
                // Only matters when Write or Flush throws; on the normal path both streams are
                // already closed by this point.
                if (stream != null)
                    stream.Close();
                if (msStreamOut != null)
                    msStreamOut.Close();
            }
        }

        /// <summary>
        /// Inflates compressBytes and decodes the output chunk by chunk with Encoding.Default,
        /// appending each chunk to the builder until Read returns 0. A null compressBytes throws
        /// from the MemoryStream constructor.
        /// </summary>
        public static string TextDecompress(byte[] compressBytes)
        {
            System.IO.Stream stream = null;
            MemoryStream msStreamIn = null;
            try
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                // One fixed buffer reused for every read; each Read fills at most b.Length bytes,
                // and only the first bytesDecompressed of them are decoded.
                byte[] b = new byte[10971520];
                int bytesDecompressed;
                msStreamIn = new MemoryStream(compressBytes);
                stream = new ICSharpCode.SharpZipLib.Zip.Compression.Streams.InflaterInputStream(msStreamIn);
                // The read before the loop primes bytesDecompressed; for 25 bytes of deflated text
                // the first Read returns 25, the loop appends them, and the next Read returns 0
                // and ends it.
                bytesDecompressed = stream.Read(b, 0, b.Length);
                while (bytesDecompressed > 0)
                {
                    builder.Append(System.Text.Encoding.Default.GetString(b, 0, bytesDecompressed));
                    bytesDecompressed = stream.Read(b, 0, b.Length);
                }
                stream.Close();
                return builder.ToString();
            }
            finally
            {
                if (stream != null)
                    stream.Close();
                if (msStreamIn != null)
                    msStreamIn.Close();
            }
        }

        /// <summary>
        /// Vytvori Zip archiv za pomoci knihovny ICSharpCode.SharpZipLib.Zip.
        /// </summary>
        /// <returns>Pole bytu reprezentujici zkomprimovany archiv.</returns>
        public static byte[] CreateZipFromStream(System.IO.MemoryStream memStreamIn, string zipEntryName, CompressionLevelEnum compressionLevel)
        {
            // Produces an archive with exactly one entry named zipEntryName, stamped with the
            // local time, whose data is whatever memStreamIn holds from its current Position to
            // its end.
            MemoryStream msStreamOut = new MemoryStream();
            ZipOutputStream zipOs = new ZipOutputStream(msStreamOut);
            // The cast relies on CompressionLevelEnum holding 0, 1, 6 and 9, all inside the 0–9
            // range SetLevel takes.
            zipOs.SetLevel((int)compressionLevel);
            ZipEntry newEntry = new ZipEntry(zipEntryName);
            newEntry.DateTime = DateTime.Now;
            zipOs.PutNextEntry(newEntry); //This actually does write and flush on the base stream
            // StreamUtils.Copy reads from memStreamIn's current Position; if the caller has just
            // written into that stream and not set Position back to 0, the entry comes out empty.
            StreamUtils.Copy(memStreamIn, zipOs, new byte[4096]);
            zipOs.CloseEntry();
            zipOs.IsStreamOwner = false; // False stops the Close also Closing the underlying stream.
            // Close writes the end of the archive, including the central directory; ToArray before
            // this would return bytes that zip readers cannot open.
            zipOs.Close();

            msStreamOut.Position = 0;
            return msStreamOut.ToArray();
        }

        /// <summary>
        /// Walks the tree under path and maps each file to true and each empty directory to false;
        /// a directory that holds files or subdirectories gets no key of its own. For a root with
        /// a.txt, an empty subfolder e and a subfolder s holding b.txt, the result is {root\a.txt:
        /// true, root\e: false, root\s\b.txt: true}. Existing keys are skipped, so a map passed in
        /// again keeps its first values.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, bool> directoryRecurse(System.Collections.Generic.Dictionary<string, bool> lstDirectoryFiles, string path)
        {
            if (lstDirectoryFiles == null)
                lstDirectoryFiles = new System.Collections.Generic.Dictionary<string, bool>();

            string[] files = System.IO.Directory.GetFiles(path);
            string[] dirs = System.IO.Directory.GetDirectories(path);
            // A directory counts as empty only when it has neither files nor subdirectories; that
            // is the one case where the directory path itself goes into the map.
            if ((files == null || files.Length == 0) && (dirs == null || dirs.Length == 0))
            {
                if (!lstDirectoryFiles.ContainsKey(path))
                    lstDirectoryFiles.Add(path, false);
            }
            else
            {
                if (files != null && files.Length > 0)
                {
                    foreach (string file in files)
                    {
                        if (!lstDirectoryFiles.ContainsKey(file))
                            lstDirectoryFiles.Add(file, true);
                    }
                }
            }
            // Runs for every directory, including empty ones, where the array is simply empty;
            // each subdirectory's entries are added after the files of its parent.
            foreach (string dir in dirs)
                directoryRecurse(lstDirectoryFiles, dir);
            return lstDirectoryFiles;
        }
        /// <summary>
        /// The four DirectoryCompress overloads all write to destFile and drop the array
        /// directoryCompress returns, which is null for a file target; the shorter ones default to
        /// no caller progress, OriznoutCestuEnum.Ne and no password.
        /// </summary>
        public static void DirectoryCompress(string sourceDirectory, string destFile, bool zobrazitProgressBar)
        {
            directoryCompress(null, sourceDirectory, destFile, zobrazitProgressBar, OriznoutCestuEnum.Ne, null);
        }
        public static void DirectoryCompress(string sourceDirectory, string destFile, bool zobrazitProgressBar, OriznoutCestuEnum oriznoutCestu)
        {
            directoryCompress(null, sourceDirectory, destFile, zobrazitProgressBar, oriznoutCestu, null);
        }
        public static void DirectoryCompress(CYVETO.CYVETOFramework.Interfaces.IProgress progress, string sourceDirectory, string destFile, bool zobrazitProgressBar, OriznoutCestuEnum oriznoutCestu)
        {
            directoryCompress(progress, sourceDirectory, destFile, zobrazitProgressBar, oriznoutCestu, null);
        }
        public static void DirectoryCompress(CYVETO.CYVETOFramework.Interfaces.IProgress progress, string sourceDirectory, string destFile, bool zobrazitProgressBar, OriznoutCestuEnum oriznoutCestu, string password)
        {
            directoryCompress(progress, sourceDirectory, destFile, zobrazitProgressBar, oriznoutCestu, password);
        }
        /// <summary>
        /// Passing null as destFile makes directoryCompress build the archive in a MemoryStream and
        /// return its bytes. The parameter order here differs from DirectoryCompress:
        /// zobrazitProgressBar comes before sourceDirectory.
        /// </summary>
        public static byte[] DirectoryCompressToArray(CYVETO.CYVETOFramework.Interfaces.IProgress progress, bool zobrazitProgressBar, string sourceDirectory, OriznoutCestuEnum oriznoutCestu, string password)
        {
            return directoryCompress(progress, sourceDirectory, null, zobrazitProgressBar, oriznoutCestu, password);
        }
        /// <summary>
        /// Collects the tree with directoryRecurse, then writes one entry per map item into a
        /// ZipOutputStream over either a MemoryStream or a new file, naming entries by the
        /// OriznoutCestuEnum rule. Progress counts items, not bytes. The return value is the
        /// archive bytes for the in-memory case and null when a file was written.
        /// </summary>
        private static byte[] directoryCompress(CYVETO.CYVETOFramework.Interfaces.IProgress progress, string sourceDirectory, string destFile, bool zobrazitProgressBar, OriznoutCestuEnum oriznoutCestu, string password)
        {
            ZipOutputStream zipOs = null;
            System.IO.FileStream fs = null;
            System.IO.Stream ms = null;
            bool closeProgress = false;
            try
            {
                if (zobrazitProgressBar)
                {
                    // A form created here is owned by this call: closeProgress makes the finally
                    // block close it. A progress object supplied by the caller is updated but left
                    // open.
                    if (progress == null)
                    {
                        progress = new frmProgressBar();
                        closeProgress = true;
                        ((frmProgressBar)progress).ShowMe();
                    }

                    progress.CurrentActionText = "Příprava složky ke komprimaci...";
                    progress.CurrentProgressItemText = "";
                }
                // All work runs on the calling thread, so DoEvents is what lets the form repaint
                // and process input between steps.
                System.Windows.Forms.Application.DoEvents();

                System.Collections.Generic.Dictionary<string, bool> lstDirectoryFiles = null;
                // The whole tree is scanned before the archive is opened; a missing or unreadable
                // sourceDirectory throws here and no output file is created.
                lstDirectoryFiles = directoryRecurse(lstDirectoryFiles, sourceDirectory);

                // The range is the number of map items, files plus empty directories, and
                // CurrentPosition advances by one per item.
                if (zobrazitProgressBar)
                    progress.MaxCountItems = lstDirectoryFiles.Count;

                // A null or empty destFile selects the in-memory target; otherwise File.Create
                // makes or overwrites destFile.
                if (String.IsNullOrEmpty(destFile))
                    ms = new MemoryStream();
                else
                    ms = System.IO.File.Create(destFile);

                zipOs = new ZipOutputStream(ms);

                if (!String.IsNullOrEmpty(password))
                    zipOs.Password = password;
                // Every archive made here carries the same fixed archive comment.
                zipOs.SetComment("Contoso Ltd.");
                zipOs.SetLevel(5); // priemerna komprese a rychlost
                // Keeps classic zip headers without Zip64 data, which ties the archive to the
                // classic zip size limits.
                zipOs.UseZip64 = UseZip64.Off;

                if (zobrazitProgressBar && String.IsNullOrEmpty(progress.CurrentActionText))
                    progress.CurrentActionText = "Komprimuji: ";

                // counterProcessedFiles is shown before each item is written, so the bar shows the
                // number of items already finished.
                int counterProcessedFiles = 0;
                string nazevEntry = null;
                byte[] buffer = null;
                foreach (System.Collections.Generic.KeyValuePair<string, bool> DLent in lstDirectoryFiles)
                {
                    nazevEntry = null;
                    buffer = null;
                    fs = null;

                    if (zobrazitProgressBar)
                    {
                        progress.CurrentProgressItemText = System.IO.Path.GetFileName(DLent.Key);
                        progress.CurrentPosition = counterProcessedFiles;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    // A file's whole content is read into one array sized by its length, then
                    // written to the entry in a single Write; directory items skip this and keep
                    // buffer null.
                    if (DLent.Value)
                    {
                        fs = System.IO.File.OpenRead(DLent.Key);
                        buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                        fs.Close();
                    }

                    // With sourceDirectory C:\data\proj and item C:\data\proj\sub\a.txt,
                    // PredAdresar strips C:\data\ and leaves proj\sub\a.txt, ZaAdresar strips
                    // C:\data\proj\ and leaves sub\a.txt, and Ne keeps the full path.
                    if (oriznoutCestu != OriznoutCestuEnum.Ne)
                    {
                        string ocLevel = null;
                        if (oriznoutCestu == OriznoutCestuEnum.PredAdresar)
                            ocLevel = System.IO.Path.GetDirectoryName(sourceDirectory);
                        if (oriznoutCestu == OriznoutCestuEnum.ZaAdresar)
                            ocLevel = sourceDirectory;
                        // A drive root such as C:\ already ends with a separator, so none is
                        // added; for sourceDirectory C:\data with PredAdresar the prefix is just
                        // C:\ and the name becomes data\a.txt.
                        if (ocLevel != System.IO.Path.GetPathRoot(sourceDirectory))
                            ocLevel += System.IO.Path.DirectorySeparatorChar;
                        // The prefix is removed by text substitution on the full path.
                        nazevEntry = DLent.Key.Replace(ocLevel, "");
                    }
                    else
                        nazevEntry = DLent.Key;
                    // Empty-directory items get a trailing backslash so their entry name ends with
                    // a separator like a directory name; file names are left as they are.
                    if (!DLent.Value && nazevEntry != null && !nazevEntry.EndsWith("\\"))
                        nazevEntry += "\\";

                    ZipEntry entry = new ZipEntry(nazevEntry);
                    // Only full-path entries carry the source directory as their entry comment;
                    // trimmed names carry none.
                    if (oriznoutCestu == OriznoutCestuEnum.Ne)
                        entry.Comment = sourceDirectory;
                    zipOs.PutNextEntry(entry);
                    // Directory entries are opened and closed with no data written.
                    if (DLent.Value)
                        zipOs.Write(buffer, 0, buffer.Length);
                    zipOs.CloseEntry();
                    counterProcessedFiles++;
                }
                if (zobrazitProgressBar)
                {
                    progress.CurrentPosition = counterProcessedFiles;
                    // A frmProgressBar shows the closing text in its action line; any other
                    // IProgress gets it in the item line and keeps its own action text.
                    if (progress is frmProgressBar)
                    {
                        progress.CurrentProgressItemText = "";
                        progress.CurrentActionText = "Dokončuji...";
                    }
                    else
                        progress.CurrentProgressItemText = "Dokončuji...";
                }
                System.Windows.Forms.Application.DoEvents();
                // Finish writes the central directory; Close then also closes ms, because the
                // ZipOutputStream was not told otherwise.
                zipOs.Finish();
                zipOs.Close();
            }
            finally
            {
                // Closing the owned form sits in its own try with an empty catch, so a failure
                // there neither replaces an exception already in flight nor skips the stream
                // cleanup below.
                try
                {
                    if (closeProgress)
                    {
                        if (progress != null)
                        {
                            ((frmProgressBar)progress).CloseMe();
                            progress = null;
                        }
                    }
                }
                catch { }
                if (ms != null) ms.Close();
                if (fs != null) fs.Close();
                if (zipOs != null) zipOs.Close();
            }
            // This runs after the finally block has closed ms; MemoryStream.ToArray still works on
            // a closed stream, which is what makes the in-memory result available here.
            if (ms is MemoryStream)
                return ((MemoryStream)ms).ToArray();
            else
                return null;
        }

        /// <summary>
        /// The overloads without a progress parameter pass null progress; those without
        /// oriznoutCestu pass false, and those without a password pass null.
        /// </summary>
        public static void FileCompress(string[] sourceFiles, string destFile, bool zobrazitProgressBar)
        {
            FileCompress(sourceFiles, destFile, (string)null, zobrazitProgressBar, false);
        }
        public static void FileCompress(string[] sourceFiles, string destFile, string password, bool zobrazitProgressBar)
        {
            FileCompress(sourceFiles, destFile, password, zobrazitProgressBar, false);
        }
        public static void FileCompress(string[] sourceFiles, string destFile, bool zobrazitProgressBar, bool oriznoutCestu)
        {
            FileCompress(null, sourceFiles, destFile, null, zobrazitProgressBar, oriznoutCestu);
        }
        public static void FileCompress(string[] sourceFiles, string destFile, string password, bool zobrazitProgressBar, bool oriznoutCestu)
        {
            FileCompress(null, sourceFiles, destFile, password, zobrazitProgressBar, oriznoutCestu);
        }
        public static void FileCompress(CYVETO.CYVETOFramework.Interfaces.IProgress progress, string[] sourceFiles, string destFile, bool zobrazitProgressBar, bool oriznoutCestu)
        {
            FileCompress(progress, sourceFiles, destFile, null, zobrazitProgressBar, oriznoutCestu);
        }
        public static void FileCompress(CYVETO.CYVETOFramework.Interfaces.IProgress progress, string[] sourceFiles, string destFile, string password, bool zobrazitProgressBar, bool oriznoutCestu)
        {
            // Each path becomes both key and value: the key is the file that gets read and the
            // value the name used in the archive. A path listed twice makes Hashtable.Add throw
            // ArgumentException before anything is written.
            System.Collections.Hashtable hsSourceFiles = new System.Collections.Hashtable();
            foreach (string sourceFile in sourceFiles)
                hsSourceFiles.Add(sourceFile, sourceFile);
            FileCompress(progress, hsSourceFiles, destFile, password, zobrazitProgressBar, oriznoutCestu);
        }
        /// <summary>
        /// Writes every Hashtable item as one entry in a new archive at destFile, copying data in
        /// chunks and reporting progress as a percentage of the total bytes. A null or empty
        /// sourceFiles does nothing at all, not even creating destFile.
        /// </summary>
        public static void FileCompress(CYVETO.CYVETOFramework.Interfaces.IProgress progress, System.Collections.Hashtable sourceFiles, string destFile, string password, bool zobrazitProgressBar, bool oriznoutCestu)
        {
            if (sourceFiles != null && sourceFiles.Count > 0)
            {

                ZipOutputStream zipOs = null;
                System.IO.Stream fsm = null;
                System.IO.FileStream pathToFileStream = null;
                bool closeProgress = false;
                try
                {
                    long filesSize = 0;
                    // Sizes are added up only when zobrazitProgressBar is true; a failure while
                    // doing so, such as a missing file, is shown in the item text and not thrown,
                    // so the real copy below is where such a file fails.
                    if (zobrazitProgressBar)
                    {
                        try
                        {
                            if (progress == null)
                            {
                                progress = new frmProgressBar();
                                closeProgress = true;
                                ((frmProgressBar)progress).ShowMe();
                            }
                            // The range is fixed at 0–100 because nastavProgress reports
                            // percentages rather than item counts.
                            progress.MaxCountItems = 100;
                            progress.CurrentPosition = 0;
                            if (String.IsNullOrEmpty(progress.CurrentActionText))
                                progress.CurrentActionText = "Probíhá komprese dat...";
                            progress.CurrentProgressItemText = "Probíhá inicializace komprimačních algoritmů...";
                            System.IO.FileInfo fiTmp;
                            foreach (System.Collections.DictionaryEntry lst in sourceFiles)
                            {
                                fiTmp = new System.IO.FileInfo(lst.Key.ToString());
                                filesSize += fiTmp.Length;
                            }
                            fiTmp = null;
                        }
                        catch (System.Exception ex)
                        {
                            progress.CurrentProgressItemText = "FI: " + ex.Message;
                        }
                    }
                    // Keeps the later division in nastavProgress from dividing by zero; with
                    // filesSize set to long.MaxValue every percentage rounds down to 0.
                    if (filesSize <= 0)
                        filesSize = long.MaxValue;

                    // File.Create replaces any existing destFile.
                    fsm = System.IO.File.Create(destFile);
                    zipOs = new ZipOutputStream(fsm);
                    zipOs.SetComment("Contoso Ltd.");
                    // An empty password is treated like null, and a null Password leaves the
                    // entries unencrypted.
                    if (password == "")
                        password = null;
                    zipOs.Password = password;
                    zipOs.SetLevel(5); // priemerna komprese a rychlost

                    long celkPos = 0;
                    foreach (System.Collections.DictionaryEntry lst in sourceFiles)
                    {
                        // The Hashtable value names the entry and the key is the file read; an
                        // empty or null value falls back to the key. With key C:\in\a.txt and
                        // value docs\a.txt, oriznoutCestu gives entry a.txt, and without it the
                        // entry is docs\a.txt with comment docs.
                        string entryValue = (lst.Value == null || lst.Value.ToString() == "") ? lst.Key.ToString() : lst.Value.ToString();
                        // celkPos is still 0 only before any byte has been written, which means
                        // the first file and any empty files right after it.
                        if (progress != null && celkPos == 0)
                            progress.CurrentProgressItemText = "0%, " + System.IO.Path.GetFileName(entryValue);
                        System.Windows.Forms.Application.DoEvents();
                        string nazevComment;
                        if (oriznoutCestu)
                            nazevComment = System.IO.Path.GetFileName(entryValue);
                        else
                            nazevComment = entryValue;
                        System.IO.FileInfo fi = new System.IO.FileInfo(lst.Key.ToString());
                        ZipEntry zEntry = new ZipEntry(nazevComment);
                        // The entry size is taken from the key's file before any data is written.
                        zEntry.Size = fi.Length;

                        if (!oriznoutCestu)
                            zEntry.Comment = System.IO.Path.GetDirectoryName(entryValue);

                        zipOs.PutNextEntry(zEntry);
                        pathToFileStream = System.IO.File.OpenRead(lst.Key.ToString());
                        byte[] buffer = null;
                        // Copies at most 2,000,000 bytes per step; a 4,500,000-byte file goes in
                        // chunks of 2,000,000, 2,000,000 and 500,000, and an empty file writes
                        // nothing. celkPos keeps counting across files, so the percentage covers
                        // the whole batch.
                        while (pathToFileStream.Position < pathToFileStream.Length)
                        {
                            buffer = new byte[Math.Min(pathToFileStream.Length - pathToFileStream.Position, 2000000)];
                            pathToFileStream.Read(buffer, 0, buffer.Length);
                            zipOs.Write(buffer, 0, buffer.Length);

                            celkPos += buffer.Length;
                            if (progress != null)
                                nastavProgress(progress, celkPos, filesSize, lst.Key.ToString());
                        }
                        pathToFileStream.Close();
                        pathToFileStream = null;
                        buffer = null;
                    }
                    // Unlike the setup above, this runs for any non-null progress, including one a
                    // caller passed with zobrazitProgressBar false.
                    if (progress != null)
                    {
                        progress.CurrentPosition = 100;
                        if (progress is frmProgressBar)
                        {
                            progress.CurrentProgressItemText = "";
                            progress.CurrentActionText = "Dokončuji...";
                        }
                        else
                            progress.CurrentProgressItemText = "Dokončuji...";
                    }
                    // Finish writes the central directory and Close also closes fsm; the Close
                    // calls in the finally block only matter when an exception left these open.
                    zipOs.Finish();
                    zipOs.Close();
                }
                finally
                {
                    try
                    {
                        if (closeProgress)
                        {
                            if (progress != null)
                            {
                                ((frmProgressBar)progress).CloseMe();
                                progress = null;
                            }
                        }
                    }
                    catch { }
                    // The archive stream is closed before the file stream under it; any source
                    // file left open by an exception is closed last.
                    if (zipOs != null) zipOs.Close();
                    if (fsm != null) fsm.Close();
                    if (pathToFileStream != null) pathToFileStream.Close();
                }
            }
        }
        /// <summary>
        /// Metoda zkomprimuje seznam souboru do formatu Zip, rozdelena na casti.
        /// </summary>
        /// <param name="sourceFiles">Pole souboru, ktere maji byt zkomprimovany. Do pole se zadaji pouze zdrojove soubory</param>
        /// <param name="cestaAJmenoCilovehoSouboru">Soubor, do ktereho maji byt komprimovane soubory ulozeny</param>
        /// <param name="rozdelitPoVelikostechVBajtech">Maximalni velikost jedne casti rozdeleni.</param>
        /// <param name="smazatPuvodniSoubory">Nastavuje, zda budou nebo nebudou smazany zdrojove soubory.</param>
        /// <returns>Pocet casti rozdelenych souboru.</returns>
        public static int FileCompressAndSplit(string[] sourceFiles, string cestaAJmenoCilovehoSouboru, int rozdelitPoVelikostechVBajtech, bool smazatPuvodniSoubory)
        {
            return FileCompressAndSplit(null, sourceFiles, null, cestaAJmenoCilovehoSouboru, rozdelitPoVelikostechVBajtech, smazatPuvodniSoubory);
        }
        public static int FileCompressAndSplit(string[] sourceFiles, string password, string cestaAJmenoCilovehoSouboru, int rozdelitPoVelikostechVBajtech, bool smazatPuvodniSoubory)
        {
            return FileCompressAndSplit(null, sourceFiles, password, cestaAJmenoCilovehoSouboru, rozdelitPoVelikostechVBajtech, smazatPuvodniSoubory);
        }
        public static int FileCompressAndSplit(CYVETO.CYVETOFramework.Interfaces.IProgress progress, string[] sourceFiles, string cestaAJmenoCilovehoSouboru, int rozdelitPoVelikostechVBajtech, bool smazatPuvodniSoubory)
        {
            return FileCompressAndSplit(progress, sourceFiles, null, cestaAJmenoCilovehoSouboru, rozdelitPoVelikostechVBajtech, smazatPuvodniSoubory);
        }
        public static int FileCompressAndSplit(CYVETO.CYVETOFramework.Interfaces.IProgress progress, string[] sourceFiles, string password, string cestaAJmenoCilovehoSouboru, int rozdelitPoVelikostechVBajtech, bool smazatPuvodniSoubory)
        {

            System.Collections.Hashtable hsSourceFiles = new System.Collections.Hashtable();
            foreach (string sourceFile in sourceFiles)
                hsSourceFiles.Add(sourceFile, sourceFile);
            return FileCompressAndSplit(progress, hsSourceFiles, password, cestaAJmenoCilovehoSouboru, rozdelitPoVelikostechVBajtech, smazatPuvodniSoubory);
        }
        /// <summary>
        /// Compresses the sources into cestaAJmenoCilovehoSouboru, always with a progress bar and
        /// with entry paths trimmed to file names, then, if that archive is larger than
        /// rozdelitPoVelikostechVBajtech, copies its raw bytes into numbered piece files and
        /// deletes the whole archive. The pieces are consecutive slices of one archive, not
        /// archives on their own. The result is the number of pieces, or 1 when no split happened.
        /// </summary>
        public static int FileCompressAndSplit(CYVETO.CYVETOFramework.Interfaces.IProgress progress, System.Collections.Hashtable sourceFiles, string password, string cestaAJmenoCilovehoSouboru, int rozdelitPoVelikostechVBajtech, bool smazatPuvodniSoubory)
        {
            System.IO.FileStream fsm = null;
            // For C:\out\backup.zip this gives C:\out\backup, to which $1.zip, $2.zip and so on
            // are appended.
            string souborBezPriponu = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(cestaAJmenoCilovehoSouboru), System.IO.Path.GetFileNameWithoutExtension(cestaAJmenoCilovehoSouboru));
            int pocetCastiZip = 1;

            // With an empty sourceFiles nothing is written here, so the FileInfo length read just
            // below throws FileNotFoundException.
            FileCompress(progress, sourceFiles, cestaAJmenoCilovehoSouboru, password, true, true);

            System.IO.FileInfo fiCil = new System.IO.FileInfo(cestaAJmenoCilovehoSouboru);
            // A limit of 0 or less, or an archive no larger than the limit, keeps the single
            // archive untouched and returns 1.
            if (rozdelitPoVelikostechVBajtech > 0 && fiCil.Length > rozdelitPoVelikostechVBajtech)
            {
                try
                {
                    fsm = System.IO.File.OpenRead(cestaAJmenoCilovehoSouboru);
                    while (true)
                    {
                        // Each piece is the limit or whatever remains; a 26,214,400-byte archive
                        // with a 10,000,000-byte limit gives pieces of 10,000,000, 10,000,000 and
                        // 6,214,400 and a return value of 3.
                        byte[] buffer = new byte[Math.Min(rozdelitPoVelikostechVBajtech, fsm.Length - fsm.Position)];
                        fsm.Read(buffer, 0, buffer.Length);
                        // File.Create replaces any piece file of the same name left over from an
                        // earlier run.
                        System.IO.FileStream fsNew = System.IO.File.Create(souborBezPriponu + "$" + pocetCastiZip + ".zip");
                        fsNew.Write(buffer, 0, buffer.Length);
                        fsNew.Close();

                        // Stops at end of file, however many parts that takes.
                        if (fsm.Position == fsm.Length)
                            break;

                        pocetCastiZip++;
                    }
                }
                finally
                {
                    fsm.Close();
                }
                if (System.IO.File.Exists(cestaAJmenoCilovehoSouboru))
                    System.IO.File.Delete(cestaAJmenoCilovehoSouboru);
            }
            // Source files are deleted by their key path, and only after compression and splitting
            // finished; an exception earlier leaves them in place.
            if (smazatPuvodniSoubory)
            {
                foreach (System.Collections.DictionaryEntry lst in sourceFiles)
                    if (System.IO.File.Exists(lst.Key.ToString()))
                        System.IO.File.Delete(lst.Key.ToString());
            }
            return pocetCastiZip;
        }

        public static void ZipDecompress(string sourceFile, string destPath)
        {
            // The overloads without those parameters pass no progress, no progress bar,
            // ZeptatSeJednou as the overwrite mode, and null prefix and password.
            ZipDecompress(null, false, sourceFile, destPath, false, PrepsatSouborEnum.ZeptatSeJednou);
        }
        public static System.Data.DataTable ZipDecompress(string sourceFile, string destPath, bool vratInfoOZipu)
        {
            return ZipDecompress(null, false, sourceFile, destPath, vratInfoOZipu, PrepsatSouborEnum.ZeptatSeJednou);
        }
        public static System.Data.DataTable ZipDecompress(string sourceFile, string destPath, bool vratInfoOZipu, PrepsatSouborEnum prepsatSoubor)
        {
            return ZipDecompress(null, false, sourceFile, destPath, vratInfoOZipu, prepsatSoubor);
        }
        /// <summary>
        /// Opens the file with the same name and extension .z01, so C:\x\data.zip is read from
        /// C:\x\data.z01.
        /// </summary>
        public static System.Data.DataTable ZipDecompressMulti(string sourceFile, string destPath, bool vratInfoOZipu, PrepsatSouborEnum prepsatSoubor)
        {
            return ZipDecompress(null, false, System.IO.Path.ChangeExtension(sourceFile, ".z01"), destPath, vratInfoOZipu, prepsatSoubor);
        }
        public static System.Data.DataTable ZipDecompress(CYVETO.CYVETOFramework.Interfaces.IProgress progress, bool zobrazitProgressBar, string sourceFile, string destPath, bool vratInfoOZipu, PrepsatSouborEnum prepsatSoubor)
        {
            return ZipDecompress(progress, zobrazitProgressBar, sourceFile, destPath, null, vratInfoOZipu, prepsatSoubor);
        }
        public static System.Data.DataTable ZipDecompress(CYVETO.CYVETOFramework.Interfaces.IProgress progress, bool zobrazitProgressBar, string sourceFile, string destPath, string password, bool vratInfoOZipu, PrepsatSouborEnum prepsatSoubor)
        {
            return ZipDecompress(progress, zobrazitProgressBar, sourceFile, destPath, null, password, vratInfoOZipu, prepsatSoubor);
        }
        /// <summary>
        /// Extracts every file entry of sourceFile under destPath, prefixing each file name with
        /// prefixNazvuSouboru and applying prepsatSoubor to files that already exist. With
        /// vratInfoOZipu it also returns a table with one row per entry; otherwise it returns null.
        /// The progress percentage comes from a sizing pass over the entry sizes, or from an
        /// estimate when that pass finds nothing.
        /// </summary>
        public static System.Data.DataTable ZipDecompress(CYVETO.CYVETOFramework.Interfaces.IProgress progress, bool zobrazitProgressBar, string sourceFile, string destPath, string prefixNazvuSouboru, string password, bool vratInfoOZipu, PrepsatSouborEnum prepsatSoubor)
        {
            System.Data.DataTable dataTable = null;
            System.IO.FileStream fs = null;
            System.IO.Stream fsm = null;
            ZipInputStream zipIs = null;
            bool closeProgress = false;
            try
            {
                // A null destPath is taken from the archive's shallowest file folder via
                // GetExplDirectory, which for an archive of root-level files gives an empty string
                // and so the current directory.
                if (destPath == null)
                    destPath = GetExplDirectory(sourceFile);
                if (destPath.Length == 0)
                    destPath = ".";
                // Ensures a trailing backslash: C:\out becomes C:\out\, which the Replace that
                // builds the table's fileName column relies on.
                if (!(destPath.LastIndexOf(@"\") == destPath.Length - 1))
                    destPath = destPath + @"\";

                fsm = System.IO.File.OpenRead(sourceFile);
                zipIs = new ZipInputStream(fsm);
                zipIs.Password = password;

                ZipEntry theEntry;
                long filesSize = 0;
                if (zobrazitProgressBar || progress != null)
                {
                    try
                    {
                        if (zobrazitProgressBar && progress == null)
                        {
                            progress = new frmProgressBar();
                            closeProgress = true;
                            ((frmProgressBar)progress).ShowMe();
                        }
                        if (progress != null)
                        {
                            progress.MaxCountItems = 100;
                            progress.CurrentPosition = 0;
                            if (String.IsNullOrEmpty(progress.CurrentActionText))
                                progress.CurrentActionText = "Probíhá rozbalování komprimovanych dat...";
                            progress.CurrentProgressItemText = "Probíhá inicializace komprimačních algoritmů...";
                        }

                        // ZipInputStream only reads forward, so after adding up the sizes the
                        // archive is closed and opened again for the real pass. The sum covers
                        // only the entries before the first one whose Size is 0 or unknown, such
                        // as a directory entry.
                        while ((theEntry = zipIs.GetNextEntry()) != null)
                        {
                            if (theEntry.Size <= 0)
                                break;
                            filesSize += theEntry.Size;
                        }
                        fsm.Close();
                        zipIs.Close();
                        fsm = System.IO.File.OpenRead(sourceFile);
                        zipIs = new ZipInputStream(fsm);
                        zipIs.Password = password;
                    }
                    catch (System.Exception ex)
                    {
                        progress.CurrentProgressItemText = "FI: " + ex.Message;
                    }
                }
                // Without a usable sum the total is guessed as seven times the archive's length;
                // for a 1,000,000-byte archive that is 7,000,000 bytes, so the percentage is only
                // approximate until it is set to 100 at the end.
                if (filesSize <= 0) 
                    filesSize = fsm.Length * 7;

                if (vratInfoOZipu)
                {
                    // Columns fileExists and write record whether the target file already existed
                    // and whether it was written.
                    dataTable = new System.Data.DataTable("zipEntryes");
                    dataTable.Columns.Add("fileName");
                    dataTable.Columns.Add("comment");
                    dataTable.Columns.Add("isDirectory", typeof(bool));
                    dataTable.Columns.Add("size", typeof(long));
                    dataTable.Columns.Add("compressedSize", typeof(long));
                    dataTable.Columns.Add("fileExists", typeof(bool));
                    dataTable.Columns.Add("write", typeof(bool));
                }
                System.Data.DataRow drTmp;
                string fileNameTmp, fileNameTmpFull;
                bool getAsker = false;
                bool rewriteFile, fileExists;
                long celkPos = 0;
                System.IO.Directory.CreateDirectory(destPath);
                while ((theEntry = zipIs.GetNextEntry()) != null)
                {
                    // Only the file name part of the entry gets the prefix; its folder part is
                    // kept. With destPath C:\out\, prefix new_ and entry docs\r.txt the target is
                    // C:\out\docs\new_r.txt; a directory entry docs\sub\ maps to C:\out\docs\sub.
                    if (theEntry.IsDirectory)
                        fileNameTmp = null;
                    else
                        fileNameTmp = prefixNazvuSouboru + System.IO.Path.GetFileName(theEntry.Name);
                    if (theEntry.IsDirectory)
                        fileNameTmpFull = System.IO.Path.Combine(destPath, System.IO.Path.GetDirectoryName(theEntry.Name));
                    else
                        fileNameTmpFull = System.IO.Path.Combine(System.IO.Path.Combine(destPath, System.IO.Path.GetDirectoryName(theEntry.Name)), fileNameTmp);

                    // An entry such as ..\x.txt resolves outside destPath and stops the whole
                    // extraction with IOException; files already extracted stay on disk.
                    if (!isInsideDirectory(destPath, fileNameTmpFull))
                        throw new System.IO.IOException("Položka archivu '" + theEntry.Name + "' směřuje mimo cílovou složku.");

                    // Writes each resolved target path to the console output.
                    Console.WriteLine(fileNameTmpFull);

                    if (progress != null && celkPos == 0)
                        progress.CurrentProgressItemText = "0%, " + System.IO.Path.GetFileName(theEntry.Name);
                    System.Windows.Forms.Application.DoEvents();
                    // Missing folders are created for directory entries and for each file's parent
                    // folder, even when the file itself is skipped later.
                    if (theEntry.IsDirectory)
                        System.IO.Directory.CreateDirectory(fileNameTmpFull);
                    else
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileNameTmpFull));

                    rewriteFile = false;
                    fileExists = false;
                    // Only file entries are written; directory entries pass straight through to
                    // the table row.
                    if (!String.IsNullOrEmpty(fileNameTmp) && theEntry.IsFile)
                    {
                        rewriteFile = true;
                        if (prepsatSoubor == PrepsatSouborEnum.Nikdy && System.IO.File.Exists(fileNameTmpFull))
                        {
                            rewriteFile = false;
                            fileExists = true;
                        }
                        // ZeptatSeNaKazdy asks for every existing file. ZeptatSeJednou asks only
                        // until the first prompt sets getAsker; after a Yes it overwrites later
                        // files without asking, after a No it turns into Nikdy and skips them.
                        // Nikdy and Vzdy never reach the prompt here; Nikdy skips existing files
                        // and Vzdy overwrites them.
                        if ((prepsatSoubor == PrepsatSouborEnum.ZeptatSeNaKazdy) || (!getAsker && prepsatSoubor == PrepsatSouborEnum.ZeptatSeJednou))
                            if (System.IO.File.Exists(fileNameTmpFull))
                            {
                                // The progress form is hidden while the message box is open and
                                // shown again afterwards; other IProgress implementations stay as
                                // they are.
                                if (progress != null && progress is CYVETO.CYVETOFramework.Interfaces.IProgressForm)
                                    ((CYVETO.CYVETOFramework.Interfaces.IProgressForm)progress).HideMe();

                                if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Soubor " + fileNameTmp + " již existuje. Přejete si soubor přepsat?", "Info", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                                {
                                    rewriteFile = false;
                                    if (prepsatSoubor == PrepsatSouborEnum.ZeptatSeJednou)
                                        prepsatSoubor = PrepsatSouborEnum.Nikdy;
                                }

                                if (progress != null && progress is CYVETO.CYVETOFramework.Interfaces.IProgressForm)
                                    ((CYVETO.CYVETOFramework.Interfaces.IProgressForm)progress).ShowMe();
                                getAsker = true;
                                fileExists = true;
                            }
                        // An entry whose Size is 0 creates an empty file without reading any data.
                        if (rewriteFile)
                        {
                            fs = System.IO.File.Create(fileNameTmpFull);
                            if (theEntry.Size > 0)
                            {
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    // Reads 2048 bytes at a time until Read returns 0; the final 0
                                    // adds nothing to celkPos.
                                    size = zipIs.Read(data, 0, data.Length);
                                    celkPos += size;
                                    if (size > 0)
                                        fs.Write(data, 0, size);
                                    else
                                        break;
                                    if (progress != null)
                                        nastavProgress(progress, celkPos, filesSize, fileNameTmp);
                                }
                            }
                            fs.Flush();
                            fs.Close();
                        }
                        else
                            celkPos += theEntry.Size;
                        // Called whether or not progress is null; nastavProgress checks for null
                        // itself.
                        nastavProgress(progress, celkPos, filesSize, fileNameTmp);
                    }

                    if (vratInfoOZipu)
                    {
                        drTmp = dataTable.NewRow();
                        // The stored name is relative to destPath: C:\out\docs\new_r.txt becomes
                        // docs\new_r.txt.
                        drTmp["fileName"] = fileNameTmpFull.Replace(destPath, "");
                        drTmp["comment"] = theEntry.Comment;
                        drTmp["isDirectory"] = theEntry.IsDirectory;
                        drTmp["size"] = theEntry.Size;
                        drTmp["compressedSize"] = theEntry.CompressedSize;
                        drTmp["fileExists"] = fileExists;
                        drTmp["write"] = rewriteFile;
                        dataTable.Rows.Add(drTmp);
                    }
                }
                if (progress != null)
                {
                    progress.CurrentPosition = 100;
                    // Item text is cleared first, then set again for progress objects other than
                    // frmProgressBar.
                    progress.CurrentProgressItemText = "";
                    if (progress is frmProgressBar)
                    {
                        progress.CurrentProgressItemText = "";
                        progress.CurrentActionText = "Dokončuji...";
                    }
                    else
                        progress.CurrentProgressItemText = "Dokončuji...";
                }
                zipIs.Close();
            }
            finally
            {
                try
                {
                    if (closeProgress)
                    {
                        if (progress != null)
                        {
                            ((frmProgressBar)progress).CloseMe();
                            progress = null;
                        }
                    }
                }
                catch { }
                // Closes any output file left open by an exception, then the zip stream, then the
                // archive file.
                if (fs != null) fs.Close();
                if (zipIs != null) zipIs.Close();
                if (fsm != null) fsm.Close();
            }
            return dataTable;
        }
        /// <summary>
        /// Compares absolute paths with trailing separators removed, ignoring case. A path equal to
        /// the base counts as inside; otherwise it must start with the base plus a separator, so
        /// C:\out2\x is outside C:\out. For base C:\out\ and path C:\out\..\x.txt, GetFullPath
        /// gives C:\x.txt, which is outside.
        /// </summary>
        private static bool isInsideDirectory(string basePath, string path)
        {
            string fullBase = System.IO.Path.GetFullPath(basePath).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            string fullPath = System.IO.Path.GetFullPath(path).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            if (String.Equals(fullPath, fullBase, StringComparison.OrdinalIgnoreCase))
                return true;
            return fullPath.StartsWith(fullBase + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Sets the position to 100 * celkPos / filesSize using integer division, so 3,000,000 of
        /// 12,000,000 bytes gives 25 and the text "25%, a.txt". Any exception from the conversion
        /// or from the progress object is shown in the item text with the prefix CCP: instead of
        /// being thrown.
        /// </summary>
        private static void nastavProgress(CYVETO.CYVETOFramework.Interfaces.IProgress progress, long celkPos, long filesSize, string entryName)
        {
            if (progress != null)
            {
                try
                {
                    progress.CurrentPosition = Convert.ToInt32((100 * celkPos) / filesSize);
                    progress.CurrentProgressItemText = progress.CurrentPosition.ToString() + "%, " + System.IO.Path.GetFileName(entryName);
                }
                catch (System.Exception ex)
                {
                    progress.CurrentProgressItemText = "CCP: " + ex.Message;
                }
            }
    
        }

        /// <summary>
        /// Lists the entries of sourceFile without extracting them; names are stored as they appear
        /// in the archive, and sizes are the values the stream has when each entry header is read.
        /// </summary>
        public static System.Data.DataTable GetZipEntryes(string sourceFile)
        {
            System.Data.DataTable dataTable = null;
            System.IO.Stream fsm = null;
            ZipInputStream zipIs = null;
            try
            {
                fsm = System.IO.File.OpenRead(sourceFile);
                zipIs = new ZipInputStream(fsm);
                dataTable = new System.Data.DataTable("zipEntryes");
                dataTable.Columns.Add("fileName");
                dataTable.Columns.Add("comment");
                dataTable.Columns.Add("isDirectory", typeof(bool));
                dataTable.Columns.Add("size", typeof(long));
                dataTable.Columns.Add("compressedSize", typeof(long));
                ZipEntry theEntry;
                while ((theEntry = zipIs.GetNextEntry()) != null)
                {
                    System.Data.DataRow drTmp = dataTable.NewRow();
                    drTmp["fileName"] = theEntry.Name;
                    drTmp["comment"] = theEntry.Comment;
                    drTmp["isDirectory"] = theEntry.IsDirectory;
                    drTmp["size"] = theEntry.Size;
                    drTmp["compressedSize"] = theEntry.CompressedSize;
                    dataTable.Rows.Add(drTmp);
                }
                if (zipIs != null) zipIs.Close();
                if (fsm != null) fsm.Close();
            }
            finally
            {
                if (zipIs != null) zipIs.Close();
                if (fsm != null) fsm.Close();
            }
            return dataTable;
        }
        /// <summary>
        /// Picks the file entry with the fewest backslashes in its name, the first one read winning
        /// a tie, and returns the folder text in front of its last backslash. For entries
        /// top\x\a.txt and top\b.txt the choice is top\b.txt, its folder is top, and with no
        /// backslash left the result is an empty string.
        /// </summary>
        public static string GetExplDirectory(string sourceFile)
        {
            string explDir = null;
            System.IO.Stream fsm = null;
            ZipInputStream zipIs = null;
            try
            {
                fsm = System.IO.File.OpenRead(sourceFile);
                zipIs = new ZipInputStream(fsm);
                ZipEntry theEntry;
                int minDepth = int.MaxValue;
                int actDepth = 0;
                string shallowestFile = null;
                while ((theEntry = zipIs.GetNextEntry()) != null)
                {
                    // Only backslashes count, so a name using forward slashes has depth 0.
                    actDepth = substringCount(theEntry.Name, "\\");
                    if (actDepth < minDepth && !theEntry.IsDirectory)
                    {
                        minDepth = actDepth;
                        shallowestFile = theEntry.Name;
                    }
                }
                zipIs.Close();
                fsm.Close();
                explDir = System.IO.Path.GetDirectoryName(shallowestFile);
                // Keeps the text up to and including the last backslash of that entry's folder.
                // For "a\b\f.txt" the folder is "a\b" and the result is "a\". When shallowestFile is null
                // because no file entry was found, the Substring call throws on the null string.
                explDir = explDir.Substring(0, explDir.LastIndexOf("\\") + 1);
            }
            finally
            {
                if (zipIs != null) zipIs.Close();
                if (fsm != null) fsm.Close();
            }
            return explDir;
        }
        /// <summary>
        /// Returns how many characters disappear when subStr is removed: for a\b\c and \ that is 5
        /// - 3 = 2. For a single-character subStr this equals the number of occurrences.
        /// </summary>
        private static int substringCount(string str, string subStr)
        {
            return str.Length - str.Replace(subStr, "").Length;
        }

        /// <summary>
        /// Collects items and settings through its properties, then CreateArchiv writes a zip at
        /// the given path, adding a self-extractor prefix when executable is true. Items are
        /// measured in one pass and added in a second, and the byte progress handler updates
        /// per-instance counters.
        /// </summary>
        public class XceedArchiv
        {
            /// <summary>
            /// GetSpecialFolderPlaceholder uses the member name, so DestinationFolder becomes
            /// &lt;DestinationFolder&gt;; the numeric values do not enter that text.
            /// </summary>
            public enum SpecialFolderPlaceholderEnum
            {
                SfxFolder = 1,
                WindowsFolder = 2,
                SystemFolder = 4,
                TempFolder = 8,
                RandomFolder = 16,
                ProgramFilesFolder = 32,
                SystemDrive = 64,
                DestinationFolder = 128
            }
            public class SFXExtensionsToAssociateWithExe
            {
                public string Ext = null;
                public string Exe = null;
                public string Description = null;
                public SFXExtensionsToAssociateWithExe(string ext, string exe, string description)
                {
                    Ext = ext;
                    Exe = exe;
                    Description = description;
                }
            }

            public class SFXStartMenuProgramGroupItem
            {
                public string FileToOpen = null;
                public string Description = null;

                public SFXStartMenuProgramGroupItem(string fileToOpen, string description)
                {
                    FileToOpen = fileToOpen;
                    Description = description;
                }
            }
            /// <summary>
            /// Items is created on first read, so callers can add to it without setting it.
            /// </summary>
            public class SFXStartMenuProgramGroup
            {
                public string Title = null;
                private System.Collections.Generic.List<SFXStartMenuProgramGroupItem> items = null;
                
                public SFXStartMenuProgramGroup()
                {
                }

                public SFXStartMenuProgramGroup(string title)
                    : this(title, null)
                {
                }

                public SFXStartMenuProgramGroup(string title, System.Collections.Generic.List<SFXStartMenuProgramGroupItem> items)
                {
                    this.Title = title;
                    this.items = items; 
                }

                public System.Collections.Generic.List<SFXStartMenuProgramGroupItem> Items
                {
                    get
                    {
                        if (items == null)
                            items = new System.Collections.Generic.List<SFXStartMenuProgramGroupItem>();
                        return items;
                    }
                    set { items = value; }
                }
            }

            /// <summary>
            /// The constructor takes a string, but Value is an object field that can be set to
            /// other types afterwards.
            /// </summary>
            public class SFXRegistryKeys
            {
                public string KeyName = null;
                public string ValueName = null;
                public object Value = null;

                public SFXRegistryKeys(string keyName, string valueName, string value)
                {
                    KeyName = keyName;
                    ValueName = valueName;
                    Value = value;
                }
            }

            /// <summary>
            /// archiveDirPathWasSet tells createSFX whether the caller chose an archive folder.
            /// Only the one-argument constructor leaves it false; the other constructors and the
            /// ArchiveDirPath setter set it to true even for a null or empty path.
            /// </summary>
            public class SFXFileOrDirToZip
            {
                public string Name = null;
                private string archiveDirPath = null;
                public string ArchiveFileName = null;
                public bool DirectoryRecursive = true;
                internal bool archiveDirPathWasSet = false;
                
                public SFXFileOrDirToZip(string name)
                {
                    sfxFileOrDirToZip(name, null, null, true, false);
                }

                public SFXFileOrDirToZip(string name, string archiveDirPath)
                {
                    sfxFileOrDirToZip(name, archiveDirPath, null, true, true);
                }

                public SFXFileOrDirToZip(string name, string archiveDirPath, string archiveFileName)
                {
                    sfxFileOrDirToZip(name, archiveDirPath, archiveFileName, true, true);
                }

                public SFXFileOrDirToZip(string name, string archiveDirPath, string archiveFileName, bool directoryRecursive)
                {
                    sfxFileOrDirToZip(name, archiveDirPath, archiveFileName, directoryRecursive, true);
                }

                private void sfxFileOrDirToZip(string name, string archiveDirPath, string archiveFileName, bool directoryRecursive, bool archiveDirPathWasSet)
                {
                    this.Name = name;
                    this.ArchiveFileName = archiveFileName;
                    this.archiveDirPath = archiveDirPath;
                    this.DirectoryRecursive = directoryRecursive;
                    this.archiveDirPathWasSet = archiveDirPathWasSet;
                }

                public string ArchiveDirPath
                {
                    get { return archiveDirPath; }
                    set { archiveDirPath = value; archiveDirPathWasSet = true; }
                }
            }

            public class SFXExecuteAfter
            {
                public string FileName = null;
                public string Parameters = null;

                public SFXExecuteAfter(string fileName, string parameters)
                {
                    FileName = fileName;
                    Parameters = parameters;
                }
            }

            private System.Drawing.Icon sfxIcon = null;
            /// <summary>
            /// When true, the paths of ExecuteAfter, extension associations and program group items
            /// are prefixed with the destination folder placeholder.
            /// </summary>
            private bool useForSFXPropertiesDestPathForUnpack = true;
            private string defaultDestUnzipFolder = null;
            private System.Collections.Generic.List<SFXExecuteAfter> executeAfter = null;
            private System.Collections.Generic.List<SFXExtensionsToAssociateWithExe> extToAssociateWithExe = null;
            private SFXStartMenuProgramGroup startMenuProgramGroup = null;
            private System.Collections.Generic.List<SFXRegistryKeys> registryKeys = null;

            private string sfxTitle = "CYVETO Self-Extractor";
        
            private CompressionLevelEnum compressionLevel = CompressionLevelEnum.Normal;
            private CompressionMethodEnum compressionMethod = CompressionMethodEnum.Deflated;
            private System.Collections.Generic.List<SFXFileOrDirToZip> filesAndFoldersToZip = null;

            /// <summary>
            /// totalFilesSize is filled by the measuring pass of createSFX; processedFilesSize and
            /// lastProcessedSize are moved by fse_ByteProgression while files are added.
            /// </summary>
            private long totalFilesSize = 0;
            private long processedFilesSize = 0;
            private long lastProcessedSize = 0;

            /// <summary>
            /// Assigns the library's static license key each time an instance is created, before
            /// any archive work.
            /// </summary>
            public XceedArchiv()
            {
                Xceed.Zip.Licenser.LicenseKey = "YOUR-XCEED-LICENSE-KEY";
            }

            public System.Drawing.Icon SFXIcon
            {
                get { return sfxIcon; }
                set { sfxIcon = value; }
            }
            public bool UseForSFXPropertiesDestPathForUnpack
            {
                get { return useForSFXPropertiesDestPathForUnpack; }
                set { useForSFXPropertiesDestPathForUnpack = value; }
            }
            public string DefaultDestUnzipFolder
            {
                get { return defaultDestUnzipFolder; }
                set { defaultDestUnzipFolder = value; }
            }
            /// <summary>
            /// ExecuteAfter and the other list properties create their list on first read, so an
            /// Add never meets a null list.
            /// </summary>
            public System.Collections.Generic.List<SFXExecuteAfter> ExecuteAfter
            {
                get
                {
                    if (executeAfter == null)
                        executeAfter = new System.Collections.Generic.List<SFXExecuteAfter>();
                    return executeAfter;
                }
                set { executeAfter = value; }
            }
            public System.Collections.Generic.List<SFXExtensionsToAssociateWithExe> ExtToAssociateWithExe
            {
                get
                {
                    if (extToAssociateWithExe == null)
                        extToAssociateWithExe = new System.Collections.Generic.List<SFXExtensionsToAssociateWithExe>();
                    return extToAssociateWithExe;
                }
                set { extToAssociateWithExe = value; }
            }
            public SFXStartMenuProgramGroup StartMenuProgramGroup
            {
                get
                {
                    if (startMenuProgramGroup == null)
                        startMenuProgramGroup = new SFXStartMenuProgramGroup();
                    return startMenuProgramGroup;
                }
                set { startMenuProgramGroup = value; }
            }
            public System.Collections.Generic.List<SFXRegistryKeys> RegistryKeys
            {
                get
                {
                    if (registryKeys == null)
                        registryKeys = new System.Collections.Generic.List<SFXRegistryKeys>();
                    return registryKeys;
                }
                set { registryKeys = value; }
            }
            public string SFXTitle
            {
                get { return sfxTitle; }
                set { sfxTitle = value; }
            }
            public CompressionLevelEnum CompressionLevel
            {
                get { return compressionLevel; }
                set { compressionLevel = value; }
            }
            public CompressionMethodEnum CompressionMethod
            {
                get { return compressionMethod; }
                set { compressionMethod = value; }
            }
            public void AddFileOrFolderToZip(string name)
            {
                AddFileOrFolderToZip(new SFXFileOrDirToZip(name));
            }
            public void AddFileOrFolderToZip(string name, string archiveDirPath)
            {
                AddFileOrFolderToZip(new SFXFileOrDirToZip(name, archiveDirPath));
            }
            public void AddFileOrFolderToZip(string name, string archiveDirPath, string archiveFileName)
            {
                AddFileOrFolderToZip(new SFXFileOrDirToZip(name, archiveDirPath, archiveFileName));
            }
            public void AddFileOrFolderToZip(string name, string archiveDirPath, string archiveFileName, bool directoryRecursive)
            {
                AddFileOrFolderToZip(new SFXFileOrDirToZip(name, archiveDirPath, archiveFileName, directoryRecursive));
            }
            public void AddFileOrFolderToZip(SFXFileOrDirToZip fileOrDirToZip)
            {
                FilesAndFoldersToZip.Add(fileOrDirToZip);
            }
            public System.Collections.Generic.List<SFXFileOrDirToZip> FilesAndFoldersToZip
            {
                get
                {
                    if (filesAndFoldersToZip == null)
                        filesAndFoldersToZip = new System.Collections.Generic.List<SFXFileOrDirToZip>();
                    return filesAndFoldersToZip;
                }
                set { filesAndFoldersToZip = value; }
            }
            /// <summary>
            /// Wraps the enum member name in angle brackets.
            /// </summary>
            public static string GetSpecialFolderPlaceholder(SpecialFolderPlaceholderEnum sf)
            {
                return "<" + sf + ">";
            }

            public virtual void CreateArchiv(string destExePath)
            {
                CreateArchiv(destExePath, false);
            }
            /// <summary>
            /// Passes the filesAndFoldersToZip field itself, which is null until an item is added,
            /// and then no entries are written. An exception whose type lacks SerializableAttribute
            /// is replaced by a plain Exception carrying only its message; other exceptions are
            /// rethrown unchanged.
            /// </summary>
            public void CreateArchiv(string destExePath, bool executable)
            {
                try
                {
                    createSFX(destExePath, filesAndFoldersToZip, executable);
                }
                catch (System.Exception ex)
                {
                    Type type = ex.GetType();
                    if (!System.Attribute.IsDefined(type, typeof(System.SerializableAttribute)))
                        throw new System.Exception(ex.Message);
                    throw;
                }
            }

            /// <summary>
            /// Extracts the whole archive into destPath with CopyFilesTo, then returns the FullName
            /// of every item GetItems(true) lists, in that order.
            /// </summary>
            public string[] Decompress(string zipFileName, string destPath)
            {
                Xceed.Zip.ZipArchive zipArchive = new Xceed.Zip.ZipArchive(new Xceed.FileSystem.DiskFile(zipFileName));
                
                Xceed.FileSystem.DiskFolder destFolder = new Xceed.FileSystem.DiskFolder(destPath);
                
                zipArchive.CopyFilesTo(destFolder, true, true, null);

                Xceed.FileSystem.FileSystemItem[] items = zipArchive.GetItems(true);
                string[] arrNames = new string[items.Length];
                int index = 0;
                foreach (Xceed.FileSystem.FileSystemItem item in items)
                    arrNames[index++] = item.FullName;
                return arrNames;              
            }

            /// <summary>
            /// Packs one file from _directory into a split archive in the same directory,
            /// optionally renaming its entry to _archivFileName. The archive is written when
            /// EndUpdate runs, and DiskNumber read afterwards is returned as the part count.
            /// </summary>
            public int CreateSplitZip(string _directory, string _zipFileName, string _sourceFileName, string _archivFileName, long splitSize)
            {
                int partCount = 1;
                Xceed.Zip.ZipArchive zipArchive = new Xceed.Zip.ZipArchive(new Xceed.FileSystem.DiskFile(System.IO.Path.Combine(_directory, _zipFileName)));
                Xceed.FileSystem.DiskFile diskFile = new Xceed.FileSystem.DiskFile(System.IO.Path.Combine(_directory, _sourceFileName));
                zipArchive.DefaultCompressionLevel = Xceed.Compression.CompressionLevel.Normal;
                zipArchive.DefaultCompressionMethod = Xceed.Compression.CompressionMethod.Deflated;
                zipArchive.ExtraHeaders = Xceed.Zip.ExtraHeaders.ExtendedTimestamp;
                // SplitSize sets the largest size of each part, and SplitNameFormat sets how the
                // parts are named.
                zipArchive.SplitNameFormat = Xceed.Zip.SplitNameFormat.SplitNumber;
                zipArchive.SplitSize = splitSize;
                zipArchive.BeginUpdate();
                try
                {
                    Xceed.FileSystem.FileSystemItem file = diskFile.CopyTo(zipArchive, true);
                    if (!string.IsNullOrEmpty(_archivFileName) && System.IO.Path.GetFileName(_sourceFileName) != _archivFileName)
                        file.Name = _archivFileName;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    zipArchive.EndUpdate();
                    partCount = zipArchive.DiskNumber;
                }
                return partCount;
            }


            /// <summary>
            /// Deletes any existing target, then runs two passes over the items. The first only
            /// measures and throws for a missing item before anything is added; the second adds
            /// files and directories, and the self-extractor prefix is set before EndUpdate writes
            /// the archive.
            /// </summary>
            private void createSFX(string destExePath, System.Collections.Generic.List<SFXFileOrDirToZip> lstFilesAndFoldersToZip, bool executable)
            {
                totalFilesSize = 0;
                processedFilesSize = 0;

                Xceed.FileSystem.DiskFile sfxFile = new Xceed.FileSystem.DiskFile(destExePath);
                if (sfxFile.Exists)
                    sfxFile.Delete();

                Xceed.FileSystem.FileSystemEvents fse = new Xceed.FileSystem.FileSystemEvents();
                fse.ByteProgression += new Xceed.FileSystem.ByteProgressionEventHandler(fse_ByteProgression);

                // Create a target archive.
                Xceed.Zip.ZipArchive zipArchive = new Xceed.Zip.ZipArchive(sfxFile);
                
                // Both casts rely on the local enums holding the same numbers as the library's
                // enums.
                zipArchive.DefaultCompressionLevel = (Xceed.Compression.CompressionLevel)compressionLevel;
                zipArchive.DefaultCompressionMethod = (Xceed.Compression.CompressionMethod)compressionMethod;
                zipArchive.ExtraHeaders = Xceed.Zip.ExtraHeaders.ExtendedTimestamp;
                
                zipArchive.BeginUpdate();
                try
                {
                    string helpPath = null;
                    if (lstFilesAndFoldersToZip != null && lstFilesAndFoldersToZip.Count > 0)
                    {
                        SFXFileOrDirToZip tmpObj;
                        foreach (SFXFileOrDirToZip sfxfiletozip in lstFilesAndFoldersToZip)
                        {
                            tmpObj = sfxfiletozip;
                            if (System.IO.File.Exists(tmpObj.Name))
                                totalFilesSize += fileToZip(true, false, null, tmpObj.Name, null, null);
                            else if (System.IO.Directory.Exists(tmpObj.Name))
                                dirRecursiveToZip(true, false, null, tmpObj.Name, tmpObj.DirectoryRecursive, null, ref totalFilesSize);
                            else
                                throw new System.Exception("Položku '" + tmpObj.Name + "' nelze nalézt. Kompresi nelze dokončit.");
                        }

                        // In the adding pass fileToZip returns -1 per file, so those returns go
                        // into refTotal and totalFilesSize keeps the measured total.
                        long refTotal = 0;
                        foreach (SFXFileOrDirToZip sfxfiletozip in lstFilesAndFoldersToZip)
                        {
                            tmpObj = sfxfiletozip;
                            if (System.IO.File.Exists(tmpObj.Name))
                                fileToZip(false, true, string.IsNullOrEmpty(tmpObj.ArchiveDirPath) ? zipArchive : zipArchive.CreateFolder(tmpObj.ArchiveDirPath), tmpObj.Name, tmpObj.ArchiveFileName, fse);
                            else if (System.IO.Directory.Exists(tmpObj.Name))
                            {
                                // A directory added with the one-argument constructor lands under
                                // a folder named after its last path segment, so C:\src\tools goes
                                // under tools; an ArchiveDirPath set to an empty string puts its
                                // contents in the archive root.
                                helpPath = tmpObj.ArchiveDirPath;
                                if (!tmpObj.archiveDirPathWasSet)
                                    helpPath = System.IO.Path.GetFileName(tmpObj.Name);
                                dirRecursiveToZip(false, true, string.IsNullOrEmpty(helpPath) ? zipArchive : zipArchive.CreateFolder(helpPath), tmpObj.Name, tmpObj.DirectoryRecursive, fse, ref refTotal);
                            }
                            else
                                throw new System.Exception("Položku '" + tmpObj.Name + "' nelze nalézt. Kompresi nelze dokončit.");
                        }                    
                    }
                    if (executable)
                    {
                        // The property StartMenuProgramGroup is passed instead of its field
                        // because it is never null, and createSFXPrefix reads its Title without a
                        // check; the other lists may be null and are checked there.
                        zipArchive.SfxPrefix = createSFXPrefix(sfxTitle, useForSFXPropertiesDestPathForUnpack, sfxIcon, defaultDestUnzipFolder, executeAfter, extToAssociateWithExe, StartMenuProgramGroup, registryKeys);
                    }
                }
                finally
                {
                    zipArchive.EndUpdate();
                }
            }

            /// <summary>
            /// Processed counts bytes of the current file only, so the handler adds the growth
            /// since the last event: readings of 4096 and 8192 add 4096 each. fileToZip resets
            /// lastProcessedSize to 0 before each file so the first event of a file is counted in
            /// full.
            /// </summary>
            private void fse_ByteProgression(object sender, Xceed.FileSystem.ByteProgressionEventArgs e)
            {
                processedFilesSize += (e.CurrentFileBytes.Processed - lastProcessedSize);
                lastProcessedSize = e.CurrentFileBytes.Processed;
            }

            /// <summary>
            /// Handles the files of dirPath first, then its subdirectories. A subfolder is created
            /// in the archive for each immediate subdirectory even when recursive is false, so
            /// those folders appear empty; in the measuring pass af is null and no folders are
            /// created.
            /// </summary>
            private void dirRecursiveToZip(bool determineSize, bool add, Xceed.FileSystem.AbstractFolder af, string dirPath, bool recursive, Xceed.FileSystem.FileSystemEvents fse, ref long totalSize)
            {
                string[] files = System.IO.Directory.GetFiles(dirPath);
                foreach (string file in files)
                    totalSize += fileToZip(determineSize, add, af, file, null, fse);

                Xceed.FileSystem.AbstractFolder subFolder = null;
                string[] dirs = System.IO.Directory.GetDirectories(dirPath);
                foreach (string dir in dirs)
                {
                    subFolder = (af == null) ? null : af.CreateFolder(System.IO.Path.GetFileName(dir));
                    if (recursive)
                        dirRecursiveToZip(determineSize, add, subFolder, dir, recursive, fse, ref totalSize);
                }
            }
            /// <summary>
            /// Returns the file's length when determineSize is true and -1 otherwise. When add is
            /// true it copies the file into af, keeping its own name unless archivFileName is given
            /// and differs.
            /// </summary>
            private long fileToZip(bool determineSize, bool add, Xceed.FileSystem.AbstractFolder af, string filePath, string archivFileName, Xceed.FileSystem.FileSystemEvents fse)
            {
                long fileSize = -1;
                if (determineSize)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
                    fileSize = fi.Length;
                }
                if (add)
                {
                    lastProcessedSize = 0;
                    Xceed.FileSystem.DiskFile fileToZip = new Xceed.FileSystem.DiskFile(filePath);
                    Xceed.FileSystem.FileSystemItem archivedFile = fileToZip.CopyTo(fse, filePath, af, true);
                    if (!string.IsNullOrEmpty(archivFileName) && System.IO.Path.GetFileName(filePath) != archivFileName)
                        archivedFile.Name = archivFileName;
                }
                return fileSize;
            }

            private static Xceed.Zip.Sfx.XceedSfxPrefix createSFXPrefix(
                string title
                , bool useForSFXPropertiesDestPathForUnpack
                , System.Drawing.Icon icon
                , string defaultDestUnzipFolder
                , System.Collections.Generic.List<SFXExecuteAfter> executeAfter
                , System.Collections.Generic.List<SFXExtensionsToAssociateWithExe> extToAssociateWithExe
                , SFXStartMenuProgramGroup startMenuProgramGroup
                , System.Collections.Generic.List<SFXRegistryKeys> registryKeys
                )
            {

                // The self-extractor stub xcdsfx32.bin is loaded from the application's folder,
                // which must contain it.
                Xceed.Zip.Sfx.XceedSfxPrefix xceedSfxPrefix = new Xceed.Zip.Sfx.XceedSfxPrefix(new Xceed.FileSystem.DiskFile(System.IO.Path.Combine(CYVETO.Sys.SharedFramework.GetAppPath(true), "xcdsfx32.bin")));

                if (icon != null)
                    xceedSfxPrefix.Icon = icon;
                xceedSfxPrefix.DefaultDestinationFolder = defaultDestUnzipFolder;
                xceedSfxPrefix.ExistingFileBehavior = Xceed.Zip.Sfx.ExistingFileBehavior.Overwrite;

                // The default dialog messages are cleared and the needed ones are set one by one.
                xceedSfxPrefix.DialogMessages.Clear();
                xceedSfxPrefix.DialogMessages[Xceed.Zip.Sfx.DialogMessages.Extracting] = "Probíhá rozpakování...";
                xceedSfxPrefix.DialogMessages[Xceed.Zip.Sfx.DialogMessages.FileExists] = "Soubor <DestinationFile> již existuje. Přejete si soubor přepsat?";
                xceedSfxPrefix.DialogMessages[Xceed.Zip.Sfx.DialogMessages.FolderCreateFailed] = "Složku <DestinationFolder> se nepodařilo vytvořit.";
                xceedSfxPrefix.DialogMessages[Xceed.Zip.Sfx.DialogMessages.GenericError] = "Došlo k chybě, některé soubory se nepodařilo rozpakovat. Zkontrolujte, zda je na cílovém zařízení dostatek volného místa, zda máte oprávnění k zápisu do cílové složky a zda se v cílové složce nenachází soubory chráněné proti přepsání. V systému Windows Vista spusťte SFX v režimu 'Spustit jako správce'.\r\nKód chyby: <ErrorNumber>.";
                xceedSfxPrefix.DialogMessages[Xceed.Zip.Sfx.DialogMessages.QueryAbort] = "Opravdu si přejete akci ukončit?";
                xceedSfxPrefix.DialogMessages[Xceed.Zip.Sfx.DialogMessages.QueryPath] = "Zvolte cílovou složku pro rozbalení obsahu, do které máte přístup.";
                xceedSfxPrefix.ButtonCaptions[Xceed.Zip.Sfx.Buttons.Yes] = "Ano";
                xceedSfxPrefix.ButtonCaptions[Xceed.Zip.Sfx.Buttons.Cancel] = "Zrušit";
                xceedSfxPrefix.ButtonCaptions[Xceed.Zip.Sfx.Buttons.Back] = "Zpět";
                xceedSfxPrefix.ButtonCaptions[Xceed.Zip.Sfx.Buttons.Next] = "Pokračovat";
                xceedSfxPrefix.ButtonCaptions[Xceed.Zip.Sfx.Buttons.Close] = "Konec";
                xceedSfxPrefix.ButtonCaptions[Xceed.Zip.Sfx.Buttons.No] = "Ne";
                xceedSfxPrefix.ButtonCaptions[Xceed.Zip.Sfx.Buttons.Ok] = "OK";
                xceedSfxPrefix.DialogStrings[Xceed.Zip.Sfx.DialogStrings.CurrentDestinationFolderLabel] = "Aktuální cílová složka:";
                xceedSfxPrefix.DialogStrings[Xceed.Zip.Sfx.DialogStrings.DefaultSetupDoneLabel] = "Hotovo:";
                xceedSfxPrefix.DialogStrings[Xceed.Zip.Sfx.DialogStrings.SetupTitle] = title;

                // When the placeholder flag is off this stays null, and concatenating null adds
                // nothing to the paths below.
                string sfxPropertiesDestPathForUnpack=null;
                if (useForSFXPropertiesDestPathForUnpack)
                    sfxPropertiesDestPathForUnpack = GetSpecialFolderPlaceholder(SpecialFolderPlaceholderEnum.DestinationFolder);

                if (executeAfter != null && executeAfter.Count > 0)
                {
                    foreach (SFXExecuteAfter sfx in executeAfter)
                        xceedSfxPrefix.ExecuteAfter.Add(sfxPropertiesDestPathForUnpack + getPathStartWithDirSepChar(sfx.FileName, useForSFXPropertiesDestPathForUnpack) + (String.IsNullOrEmpty(sfx.Parameters) ? "" : ("|"+sfx.Parameters).Replace("||", "|")));
                }
                if (extToAssociateWithExe != null && extToAssociateWithExe.Count > 0)
                {
                    foreach (SFXExtensionsToAssociateWithExe associateExtWithExe in extToAssociateWithExe)
                        xceedSfxPrefix.ExtensionsToAssociate.Add(associateExtWithExe.Ext, sfxPropertiesDestPathForUnpack + getPathStartWithDirSepChar(associateExtWithExe.Exe, useForSFXPropertiesDestPathForUnpack), associateExtWithExe.Description);
                }
                // The program group is added only when it has both a title and at least one item.
                if (!String.IsNullOrEmpty(startMenuProgramGroup.Title) && startMenuProgramGroup.Items.Count > 0)
                {
                    xceedSfxPrefix.ProgramGroup.Title = startMenuProgramGroup.Title;
                    foreach (SFXStartMenuProgramGroupItem sfx in startMenuProgramGroup.Items)
                        xceedSfxPrefix.ProgramGroup.Items.Add(sfx.Description, sfxPropertiesDestPathForUnpack + getPathStartWithDirSepChar(sfx.FileToOpen, useForSFXPropertiesDestPathForUnpack));
                }
                if (registryKeys != null && registryKeys.Count > 0)
                {
                    foreach (SFXRegistryKeys sfx in registryKeys)
                        xceedSfxPrefix.RegistryKeys.Add(sfx.KeyName, sfx.ValueName, sfx.Value);
                }
                return xceedSfxPrefix;
            }
            /// <summary>
            /// Turns null into an empty string and trims spaces. With startWith true a leading
            /// backslash is added unless the path already starts with a separator, so bin/app.exe
            /// becomes \bin\app.exe. Every slash then becomes DirectorySeparatorChar, and with
            /// startWith false the same input gives bin\app.exe.
            /// </summary>
            private static string getPathStartWithDirSepChar(string path, bool startWith)
            {
                if (path == null) path = ""; else path = path.Trim();
                if (startWith)
                    path = ((path.Replace(System.IO.Path.DirectorySeparatorChar, '\\').Replace("/", "\\")).StartsWith("\\") ? "" : "\\") + path;
                return path.Replace('/', System.IO.Path.DirectorySeparatorChar).Replace('\\', System.IO.Path.DirectorySeparatorChar);
            }
        }
        // http://www.xceedsoft.com/pdf/using-the-v4-self-extractor-sfx-component.pdf
        public class SelfExtractFile : XceedArchiv
        {
            /// <summary>
            /// Same as CreateArchiv with executable true, so the output carries the self-extractor
            /// prefix built from the instance's settings.
            /// </summary>
            public void CreateSFX(string destExePath)
            {
                CreateArchiv(destExePath, true);
            }

        }
        /// <summary>
        /// ZeptatSeJednou is the mode the ZipDecompress overloads use when none is given.
        /// </summary>
        public enum PrepsatSouborEnum
        {
            Nikdy,
            Vzdy,
            ZeptatSeJednou,
            ZeptatSeNaKazdy
        }
        /// <summary>
        /// Used only by directory compression; the file-list methods take a plain bool that keeps
        /// just the file name.
        /// </summary>
        public enum OriznoutCestuEnum
        {
            Ne,
            PredAdresar,
            ZaAdresar
        }

        /// <summary>
        /// Cast straight to the SharpZipLib level and to the Xceed compression level, so the values
        /// must stay valid for both.
        /// </summary>
        public enum CompressionLevelEnum
        {
            None = 0,
            Lowest = 1,
            Normal = 6,
            Highest = 9
        }
        /// <summary>
        /// Cast straight to the Xceed compression method, so each value has to match the number the
        /// library uses for that method.
        /// </summary>
        public enum CompressionMethodEnum
        {
            Stored = 0,
            Deflated = 8,
            Deflated64 = 9,
            BZip2 = 12,
            BWT = 18,
            PPMd = 98
        }
    }
}
