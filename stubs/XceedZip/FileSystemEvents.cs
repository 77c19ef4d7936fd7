// Stand-in for Xceed.FileSystem.FileSystemEvents and its byte progression event (Xceed Zip for .NET).
using System;
using System.IO;

namespace Xceed.FileSystem
{
    public delegate void ByteProgressionEventHandler(object sender, ByteProgressionEventArgs e);

    public class FileSystemEvents
    {
        public event ByteProgressionEventHandler ByteProgression;

        /// <summary>Copies a stream and reports the bytes of the current file after each block.</summary>
        internal static void Copy(Stream input, Stream output, FileSystemEvents events, object sender)
        {
            byte[] buffer = new byte[81920];
            long processed = 0;
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
                processed += read;
                if (events != null && events.ByteProgression != null)
                    events.ByteProgression(sender, new ByteProgressionEventArgs(new ByteProgressionInfo(processed)));
            }
        }
    }

    /// <summary>
    /// Unlike the Xceed class, this holds only the processed byte count, with no total or
    /// percentage.
    /// </summary>
    public class ByteProgressionInfo
    {
        public ByteProgressionInfo(long processed)
        {
            Processed = processed;
        }

        public long Processed { get; private set; }
    }

    public class ByteProgressionEventArgs : EventArgs
    {
        public ByteProgressionEventArgs(ByteProgressionInfo currentFileBytes)
        {
            CurrentFileBytes = currentFileBytes;
        }

        public ByteProgressionInfo CurrentFileBytes { get; private set; }
    }
}
