// Stand-in for the zlib stream library the client names (BRITEZA.XTrend.ZLib): ZOutputStream
// inflates the zlib data (RFC 1950: a 2-byte header, deflate data, an Adler-32 trailer) written
// to it into the stream it wraps, handing the deflate data on to System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;

namespace BRITEZA.XTrend.ZLib
{
    /// <summary>
    /// Write zlib data; each Write hands on at once all the inflated bytes it completes, so the
    /// wrapped stream holds the whole result after the last Write.
    /// </summary>
    public class ZOutputStream : Stream
    {
        private readonly Stream output;
        private readonly Pending pending = new Pending();
        private readonly DeflateStream inflater;
        private int header = 2;
        private long written;

        public ZOutputStream(Stream output)
        {
            this.output = output;
            inflater = new DeflateStream(pending, CompressionMode.Decompress);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            int skip = Math.Min(header, count);
            header -= skip;
            pending.Add(buffer, offset + skip, count - skip);
            byte[] chunk = new byte[4096];
            int n;
            while ((n = inflater.Read(chunk, 0, chunk.Length)) > 0)
            {
                output.Write(chunk, 0, n);
                written += n;
            }
        }

        public override void Flush()
        {
            output.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inflater.Dispose();
            }
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { return written; } }
        public override long Position { get { return written; } set { throw new NotSupportedException(); } }
        public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }

        /// <summary>The bytes written and not yet taken by the inflater; reads 0 when empty.</summary>
        private class Pending : Stream
        {
            private byte[] data = new byte[0];
            private int start;

            public void Add(byte[] buffer, int offset, int count)
            {
                byte[] rest = new byte[data.Length - start + count];
                Buffer.BlockCopy(data, start, rest, 0, data.Length - start);
                Buffer.BlockCopy(buffer, offset, rest, data.Length - start, count);
                data = rest;
                start = 0;
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                int n = Math.Min(count, data.Length - start);
                Buffer.BlockCopy(data, start, buffer, offset, n);
                start += n;
                return n;
            }

            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return false; } }
            public override long Length { get { return data.Length - start; } }
            public override long Position { get { return 0; } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        }
    }
}
