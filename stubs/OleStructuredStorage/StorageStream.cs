// Stand-in for the COM IStream of a stream in an OLE compound file, which Windows' structured
// storage (ole32) hands to the raw-data repository and which cannot be had here. It carries the
// calls over to any .NET Stream: a stream of a compound file opened with OpenMcdf (CfbStream), or a
// MemoryStream. As in the direct mode of structured storage, every write and resize is flushed
// to the underlying stream at once.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace OleStructuredStorage
{
    public class StorageStream : IStream
    {
        private readonly Stream _stream;

        public StorageStream(Stream stream)
        {
            _stream = stream;
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            var total = 0;
            int read;
            while (total < cb && (read = _stream.Read(pv, total, cb - total)) > 0)
            {
                total += read;
            }
            if (pcbRead != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbRead, total);
            }
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            _stream.Write(pv, 0, cb);
            _stream.Flush();
            if (pcbWritten != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbWritten, cb);
            }
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            var position = _stream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
            {
                Marshal.WriteInt64(plibNewPosition, position);
            }
        }

        public void SetSize(long libNewSize)
        {
            _stream.SetLength(libNewSize);
            _stream.Flush();
        }

        public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = new System.Runtime.InteropServices.ComTypes.STATSTG { type = 2 /* STGTY_STREAM */, cbSize = _stream.Length };
        }

        public void Commit(int grfCommitFlags)
        {
            _stream.Flush();
        }

        public void Clone(out IStream ppstm) => throw new NotSupportedException();

        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) => throw new NotSupportedException();

        public void LockRegion(long libOffset, long cb, int dwLockType) => throw new NotSupportedException();

        public void UnlockRegion(long libOffset, long cb, int dwLockType) => throw new NotSupportedException();

        public void Revert() => throw new NotSupportedException();
    }
}
