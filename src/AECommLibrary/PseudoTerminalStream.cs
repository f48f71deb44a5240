using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace AECommLibrary
{
    /// <summary>
    /// A serial port that System.IO.Ports cannot open because it has no modem lines, such as a
    /// pseudo terminal under Mono, read as a plain file. A background thread reads it, so that
    /// reads can time out as a SerialPort's do. A blocked read cannot be stopped, so each device
    /// stays open once opened and a later connection to it goes on with the same reader.
    /// </summary>
    internal class PseudoTerminalStream : Stream
    {
        private static readonly Dictionary<string, PseudoTerminalStream> opened = new Dictionary<string, PseudoTerminalStream>();

        private readonly FileStream file;
        private readonly BlockingCollection<byte> received = new BlockingCollection<byte>();

        private PseudoTerminalStream(string path)
        {
            file = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            new Thread(ReadAll) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The open device at path, opened and read from now on if it was not open yet.
        /// </summary>
        public static PseudoTerminalStream Open(string path)
        {
            lock (opened)
            {
                PseudoTerminalStream stream;
                if (!opened.TryGetValue(path, out stream) || stream.received.IsCompleted)
                    opened[path] = stream = new PseudoTerminalStream(path);
                stream.DiscardInput();
                return stream;
            }
        }

        /// <summary> Milliseconds to wait for the first byte of a read. </summary>
        public override int ReadTimeout { get; set; } = System.Threading.Timeout.Infinite;

        public override bool CanTimeout { get { return true; } }
        public override bool CanRead { get { return true; } }
        public override bool CanWrite { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

        /// <summary>
        /// Drops the bytes received so far.
        /// </summary>
        public void DiscardInput()
        {
            byte b;
            while (received.TryTake(out b)) { }
        }

        /// <summary>
        /// Reads at least one byte, waiting at most ReadTimeout for it.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            byte b;
            if (!received.TryTake(out b, ReadTimeout))
            {
                if (received.IsCompleted)
                    return 0;
                throw new TimeoutException();
            }
            int n = 0;
            do
            {
                buffer[offset + n++] = b;
            }
            while (n < count && received.TryTake(out b));
            return n;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            file.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            file.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }

        private void ReadAll()
        {
            byte[] buffer = new byte[256];
            try
            {
                int n;
                while ((n = file.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                        received.Add(buffer[i]);
                }
            }
            catch (Exception)
            {
            }
            received.CompleteAdding();
        }
    }
}
