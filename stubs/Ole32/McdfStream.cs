// STAND-IN (part of the ole32 stand-in, see Ole32Stand.cs): ComTypes.IStream over an OpenMcdf stream.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using OpenMcdf;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;

namespace Calvetix.LabSolutions.IO.Generic
{
    internal class McdfStream : IStream
    {
        private CfbStream _stream;

        internal McdfStream(CfbStream stream)
        {
            _stream = stream;
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int total = 0;
            while (total < cb)
            {
                int read = _stream.Read(pv, total, cb - total);
                if (read <= 0)
                {
                    break;
                }
                total += read;
            }
            if (pcbRead != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbRead, total);
            }
        }

        /// <summary>
        /// An OpenMcdf stream writes back the whole directory entry it was opened with, sibling links
        /// included, so one opened before other elements of its storage were added would drop them;
        /// it is opened afresh at its position before each change (ole32 keeps any number open).
        /// </summary>
        private void Reopen()
        {
            Storage parent = _stream.Parent;
            string name = _stream.EntryInfo.Name;
            long position = _stream.Position;
            _stream.Dispose();
            _stream = McdfStorage.Fresh(parent).OpenStream(name);
            _stream.Position = position;
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            Reopen();
            _stream.Write(pv, 0, cb);
            // The directory entry (length) is brought up to date at once: nothing closes the stream.
            _stream.Flush();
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

        public void SetSize(long libNewSize)
        {
            Reopen();
            _stream.SetLength(libNewSize);
            _stream.Flush();
        }

        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
        {
            var buffer = new byte[Math.Max(0, Math.Min(cb, _stream.Length - _stream.Position))];
            var readCount = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                Read(buffer, buffer.Length, readCount);
                int read = Marshal.ReadInt32(readCount);
                pstm.Write(buffer, read, pcbWritten);
                if (pcbRead != IntPtr.Zero)
                {
                    Marshal.WriteInt64(pcbRead, read);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(readCount);
            }
        }

        public void Commit(int grfCommitFlags)
        {
            _stream.Flush();
        }

        public void Revert()
        {
        }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        {
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
        }

        public void Stat(out STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = McdfStorage.ToStatstg(_stream.EntryInfo, grfStatFlag == 1);
            pstatstg.cbSize = _stream.Length;
        }

        public void Clone(out IStream ppstm)
        {
            throw new NotSupportedException();
        }
    }
}
