using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// A seekable .NET Stream over a COM IStream, such as a stream of an OLE compound file. Reads,
    /// writes, seeks and the length all go straight to the IStream.
    /// </summary>
    public class ComStreamWrapper : Stream
    {
        private const int STATFLAG_NONAME = 1;

        private readonly IStream _stream;

        public ComStreamWrapper(IStream stream)
        {
            _stream = stream;
        }

        public override bool CanRead => true;

        public override bool CanSeek => true;

        public override bool CanWrite => true;

        public override long Length
        {
            get
            {
                _stream.Stat(out System.Runtime.InteropServices.ComTypes.STATSTG stat, STATFLAG_NONAME);
                return stat.cbSize;
            }
        }

        public override long Position
        {
            get => Seek(0, SeekOrigin.Current);
            set => Seek(value, SeekOrigin.Begin);
        }

        public override void Flush()
        {
            _stream.Commit(0);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // IStream reads into the start of the array, so an offset read goes through a copy.
            var bytes = offset == 0 ? buffer : new byte[count];
            var read = CallWithResult(p => _stream.Read(bytes, count, p));
            if (offset != 0)
            {
                Array.Copy(bytes, 0, buffer, offset, read);
            }
            return (int)read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            var bytes = buffer;
            if (offset != 0)
            {
                bytes = new byte[count];
                Array.Copy(buffer, offset, bytes, 0, count);
            }
            _stream.Write(bytes, count, IntPtr.Zero);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            // SeekOrigin and the STREAM_SEEK values share their numbers (SET 0, CUR 1, END 2).
            return CallWithResult(p => _stream.Seek(offset, (int)origin, p));
        }

        public override void SetLength(long value)
        {
            _stream.SetSize(value);
        }

        /// <summary>
        /// Runs an IStream call that reports its result through a pointer, and returns that result.
        /// </summary>
        private static long CallWithResult(Action<IntPtr> call)
        {
            var result = Marshal.AllocHGlobal(sizeof(long));
            try
            {
                Marshal.WriteInt64(result, 0);
                call(result);
                return Marshal.ReadInt64(result);
            }
            finally
            {
                Marshal.FreeHGlobal(result);
            }
        }
    }
}
