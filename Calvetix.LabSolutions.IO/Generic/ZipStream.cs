/*
 * Exposes one zip entry as a COM IStream backed by an in-memory copy. The first Read, Write, Seek
 * or CopyTo loads the whole entry into a MemoryStream, and all positioning then happens on that
 * copy. Each Write also writes the full copy back into the entry. Stat reports only the entry's
 * length.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// COMのIStreamインタフェースの実装
    /// </summary>
    class ZipStream : IStream
    {
        private ZipArchiveEntry _entry;

        /// <summary>
        /// 内容をメモリに読み込んだかどうか。遅延ロード用。
        /// </summary>
        private bool IsReaded;

        /// <summary>
        /// 必要になったら、一度だけFileを読む
        /// </summary>
        private void LazyLoad()
        {
            // The flag makes the load happen once. Without it, every later call would copy the
            // entry into the buffer again.
            if (IsReaded)
            {
                // 既に読み込んでる
                return;
            }
            using (var stream = _entry.Open())
            {
                stream.CopyTo(_ms);
                // Rewinds so the first Read starts at the beginning of the entry.
                _ms.Position = 0;
            }
            IsReaded = true;
        }

        private MemoryStream _ms = new MemoryStream();

        public ZipStream(ZipArchiveEntry entry)
        {
            _entry = entry;
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            LazyLoad();
            // Reads from the current position of the memory copy, giving 0 at the end. The count
            // is written only when the caller supplied a pointer.
            var readSize = _ms.Read(pv, 0, cb);
            if (pcbRead != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbRead, readSize);
            }
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            LazyLoad();
            _ms.Write(pv, 0, cb);
            var currPos = _ms.Position;
            // After every Write, the whole buffer is copied into the entry starting at byte 0, and
            // the write position is then put back.
            using (var stream = _entry.Open())
            {
                _ms.Position = 0;
                _ms.CopyTo(stream);
                _ms.Position = currPos; // 現在の書き込み位置に戻す。
            }

            if (pcbWritten != IntPtr.Zero)
            {
                // Reports cb as written, since the memory stream accepts every byte.
                Marshal.WriteInt32(pcbWritten, cb);
            }
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            LazyLoad();
            // dwOrigin values 0, 1 and 2, the COM seek origins, cast directly to SeekOrigin Begin,
            // Current and End. The new position is reported as a 64-bit value.
            var newPos = _ms.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
            {
                Marshal.WriteInt64(plibNewPosition, newPos);
            }
        }

        public void SetSize(long libNewSize)
        {
            throw new NotSupportedException();
        }

        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
        {
            LazyLoad();
            // The count cb, read as unsigned (all ones asks for everything) and limited to the bytes
            // left in the stream, is buffered at once.
            var size = (int) Math.Min((ulong) cb, (ulong) Math.Max(0, _ms.Length - _ms.Position));
            var buffer = new byte[size];
            var actualReadSize = _ms.Read(buffer, 0, size);
            // A 4-byte native buffer receives the count reported by the target's Write, and it is
            // freed once that count has been read.
            var ptrToWrittenSize = Marshal.AllocHGlobal(4);
            pstm.Write(buffer, actualReadSize, ptrToWrittenSize);
            var actualWriteSize = Marshal.ReadInt32(ptrToWrittenSize);
            Marshal.FreeHGlobal(ptrToWrittenSize);

            if (pcbRead != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbRead, actualReadSize);
            }
            if (pcbWritten != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbWritten, actualWriteSize);
            }
        }


        public void Commit(int grfCommitFlags)
        {
            throw new NotSupportedException();
        }

        public void Revert()
        {
            throw new NotSupportedException();
        }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        {
            throw new NotSupportedException();
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            throw new NotSupportedException();
        }

        public void Stat(out STATSTG pstatstg, int grfStatFlag)
        {
            // Only cbSize is filled, taken from the entry's Length rather than from the in-memory
            // copy.
            pstatstg = new STATSTG
            {
                cbSize = _entry.Length,
            };
        }

        public void Clone(out IStream ppstm)
        {
            throw new NotSupportedException();
        }
    }
}
