/*
 * Adapts a COM IStream to the .NET Stream API. Buffer offsets are handled with temporary arrays,
 * because IStream reads and writes from the start of an array. Counts and positions come back
 * through small unmanaged buffers allocated and freed on each call. After Dispose the wrapper
 * holds no stream, so CanRead, CanSeek and CanWrite report false.
 */
using System;
using System.IO;
using Marshal = System.Runtime.InteropServices.Marshal;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// A <see cref="Stream"/> over a COM <see cref="IStream"/> handed in by the host.
    /// </summary>
    public class ComStreamWrapper : Stream
    {
        /// <summary>STATFLAG_NONAME: Stat need not return the stream name.</summary>
        private const int StatFlagNoName = 1;

        private IStream _stream;

        public ComStreamWrapper(IStream stream)
        {
            _stream = stream ?? throw new ArgumentNullException(nameof(stream));
        }

        public override bool CanRead => _stream != null;

        public override bool CanSeek => _stream != null;

        public override bool CanWrite => _stream != null;

        public override long Length
        {
            get
            {
                // The NONAME flag means Stat fills in only the size and other fields, without a
                // name string.
                _stream.Stat(out STATSTG stat, StatFlagNoName);
                return stat.cbSize;
            }
        }

        public override long Position
        {
            // Seeking by zero from the current position returns the position without moving it.
            get => Seek(0, SeekOrigin.Current);
            set => Seek(value, SeekOrigin.Begin);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // With offset 10 and count 4, four bytes are read into a new array, then the n bytes
            // actually read are copied to buffer[10] onward.
            byte[] target = offset == 0 ? buffer : new byte[count];
            IntPtr read = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                // The count slot is zeroed first, so the copy length is 0 if the stream writes
                // nothing there.
                Marshal.WriteInt32(read, 0);
                _stream.Read(target, count, read);
                int n = Marshal.ReadInt32(read);
                if (target != buffer)
                {
                    Array.Copy(target, 0, buffer, offset, n);
                }
                return n;
            }
            finally
            {
                Marshal.FreeHGlobal(read);
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            byte[] source = buffer;
            if (offset != 0)
            {
                source = new byte[count];
                Array.Copy(buffer, offset, source, 0, count);
            }
            // IntPtr.Zero means the call does not ask how many bytes were written.
            _stream.Write(source, count, IntPtr.Zero);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            // SeekOrigin's values equal STREAM_SEEK_SET, STREAM_SEEK_CUR and STREAM_SEEK_END.
            IntPtr position = Marshal.AllocHGlobal(sizeof(long));
            try
            {
                // The cast relies on SeekOrigin values matching the IStream seek codes. The new
                // position is written to the unmanaged slot as a 64-bit value.
                _stream.Seek(offset, (int)origin, position);
                return Marshal.ReadInt64(position);
            }
            finally
            {
                Marshal.FreeHGlobal(position);
            }
        }

        public override void SetLength(long value)
        {
            _stream.SetSize(value);
        }

        public override void Flush()
        {
            // A commit flag of 0 asks for the default commit behaviour.
            _stream.Commit(0);
        }

        /// <summary>
        /// The COM stream belongs to the host, which releases it; only the reference is dropped here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _stream = null;
            base.Dispose(disposing);
        }
    }
}
