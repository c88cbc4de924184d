/*
 * Reads the "MS Raw Data" stream of a storage object in one of two modes: from a byte copy loaded
 * by OnMemoryRawData, or from the live stream opened by OpenRawDataStream. Seek and Read pick the
 * mode by whether the copy exists. In stream mode they rely on OpenRawDataStream having set
 * _stream. The finalizer closes any stream still open.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    class RawDataStreamAdapter
    {
        private const string STMN_TLM_MASSRAWDATA = @"MS Raw Data";

        private LssStgObject _lssStgObject;
        private byte[] _rawDataContents;

        private IStream _stream;
        /// <summary>
        /// Read position within the in-memory copy; Seek changes it and Read does not.
        /// </summary>
        private long _moveOffset;

        public RawDataStreamAdapter(LssStgObject lssStgObject)
        {
            this._lssStgObject = lssStgObject;
        }

        ~RawDataStreamAdapter()
        {
            this.CloseRawDataStream();
        }

        public IoModuleResult OnMemoryRawData()
        {
            // Here the stream is opened only so that its whole contents can be copied.
            IoModuleResult ret = _lssStgObject.GetStream(STMN_TLM_MASSRAWDATA, out System.Runtime.InteropServices.ComTypes.IStream stream);
            if (Tool.Succeeded(ret) && stream != null)
            {
                // ストリームからデータの取得に失敗した場合、S_FALSEを返却、オンメモリ化を諦める
                try
                {
                    this._rawDataContents = CompoundFile.ReadStream(stream);
                    ret = IoModuleResult.S_OK;
                }
                catch
                {
                    // S_FALSE means no copy was made, so Seek and Read keep using the stream.
                    ret = IoModuleResult.S_FALSE;
                }
            }
            // The stream is closed on every path; the copy is all that is kept.
            _lssStgObject.CloseStream(stream);
            stream = null;

            return ret;
        }

        public void OffMemoryRawData()
        {
            this._rawDataContents = null;
        }

        internal IoModuleResult OpenRawDataStream()
        {
            // オンメモリ化されていたらなにもしない
            if (this._rawDataContents != null)
            {
                // With the copy loaded, no stream is opened and _stream stays as it was.
                return IoModuleResult.S_OK;
            }
            return _lssStgObject.GetStream(STMN_TLM_MASSRAWDATA, out this._stream);
        }

        internal void CloseRawDataStream()
        {
            _lssStgObject.CloseStream(_stream);
            _stream = null;
        }

        /// <summary>
        /// Moves the read position: the offset of in-memory reads, or the position of the stream.
        /// </summary>
        internal void Seek(long offset, STREAM_SEEK origin)
        {
            if (this._rawDataContents == null)
            {
                // Stream mode passes the seek to the stream; with no stream open it does nothing.
                this._stream?.Seek(offset, (int)origin, IntPtr.Zero);
                return;
            }
            switch (origin)
            {
                case STREAM_SEEK.STREAM_SEEK_CUR: this._moveOffset += offset; break;
                // CUR adds to the current offset, END counts from the copy's length (offset -8 on
                // 100 bytes gives 92) and any other origin sets the offset directly.
                case STREAM_SEEK.STREAM_SEEK_END: this._moveOffset = this._rawDataContents.Length + offset; break;
                default: this._moveOffset = offset; break;
            }
        }

        internal IoModuleResult Read(out byte[] readData, int size, ref int readCount)
        {
            // dwRes is never changed, so both modes return the enum value 0.
            int dwRes = 0;
            readData = new byte[size];
            if (_rawDataContents == null)
            {
                IntPtr pcbRead = default(IntPtr);
                pcbRead = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)));
                // pcbRead receives the number of bytes actually read, which can be less than size
                // near the end of the stream.
                _stream.Read(readData, size, pcbRead);
                readCount = Marshal.ReadInt32(pcbRead);
                Marshal.FreeCoTaskMem(pcbRead);
                return (IoModuleResult)dwRes;
            }
            // Copies size bytes from the current offset without moving it, so two reads with no
            // Seek between them return the same bytes; readCount is always the full size.
            Array.Copy(this._rawDataContents, this._moveOffset, readData, 0, size);
            readCount = size;
            return (IoModuleResult)dwRes;
        }
    }
}
