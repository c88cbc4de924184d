// Stand-in for a COM IStream of the host's structured storage: the IStream calls that a library makes,
// carried out on a managed System.IO.Stream (an OpenMcdf stream of a compound file, or a MemoryStream).
using System;
using System.IO;
using Marshal = System.Runtime.InteropServices.Marshal;
using System.Runtime.InteropServices.ComTypes;

namespace ComStorage
{
    public sealed class ManagedIStream : IStream
    {
        private readonly Stream _stream;

        public ManagedIStream(Stream stream)
        {
            _stream = stream;
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int total = 0;
            int n;
            while (total < cb && (n = _stream.Read(pv, total, cb - total)) > 0)
            {
                total += n;
            }
            if (pcbRead != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbRead, total);
            }
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            _stream.Write(pv, 0, cb);
            _stream.Flush(); // direct mode: each write reaches the storage at once
            if (pcbWritten != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbWritten, cb);
            }
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            long position = _stream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
            {
                Marshal.WriteInt64(plibNewPosition, position);
            }
        }

        public void SetSize(long libNewSize) => _stream.SetLength(libNewSize);

        /// <summary>
        /// Fills only the type and size and ignores grfStatFlag; the ole32 compound file stream
        /// also returns its name unless STATFLAG_NONAME is set.
        /// </summary>
        public void Stat(out STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = new STATSTG { type = 2 /* STGTY_STREAM */, cbSize = _stream.Length };
        }

        public void Commit(int grfCommitFlags) => _stream.Flush();

        /// <summary>
        /// Throws here, while the ole32 compound file stream's Revert succeeds without effect.
        /// </summary>
        public void Revert() => throw new NotSupportedException();

        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) => throw new NotSupportedException();

        public void LockRegion(long libOffset, long cb, int dwLockType) => throw new NotSupportedException();

        public void UnlockRegion(long libOffset, long cb, int dwLockType) => throw new NotSupportedException();

        public void Clone(out IStream ppstm) => throw new NotSupportedException();
    }
}
