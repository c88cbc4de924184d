/*
 * Reads the raw-data stream of an LssStgObject either through a COM IStream or from a full copy
 * held in memory. OnMemoryRawData loads the copy. While the copy exists, OpenRawDataStream opens
 * nothing, and Seek and Read work on the byte array. OffMemoryRawData drops the copy, after which
 * reads go through the stream opened by OpenRawDataStream. The finalizer closes that stream.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;


namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{ 
	/// <summary>
	/// キャッシュ対応した0x8080用のRawData読込アダプタ
	/// 高速化のために用意
	/// </summary>
	class RawDataStreamAdapter
	{
		private const string STMN_TLM8080_MASSRAWDATA = "MS Raw Data";              // MS Raw Data

		private LssStgObject _lssStgObject = null;
		private byte[]      _rawDataContents = null;
		private IStream     _stream = null;
		/// <summary>
		/// This offset is not reset when the copy is loaded or dropped, so it carries over between
		/// OnMemoryRawData and OffMemoryRawData calls.
		/// </summary>
		private long        _moveOffset = 0;

		public RawDataStreamAdapter(LssStgObject lssStgObject)
		{
			this._lssStgObject = lssStgObject;
		}

		~RawDataStreamAdapter()
		{
			CloseRawDataStream();
		}

		/// <summary>
		/// RawData情報をメモリ上へ確保し高速化
		/// </summary>
		public IoModuleResult OnMemoryRawData()
		{
			IoModuleResult result = _lssStgObject.GetStream(STMN_TLM8080_MASSRAWDATA, out IStream stream);
			if (Tool.Succeeded(result) && stream != null)
			{
				try
				{
					this._rawDataContents = CompoundFile.ReadStream(stream);
					result = IoModuleResult.S_OK;
				}
				catch
				{
					result = IoModuleResult.S_FALSE;
				}
			}
			// The temporary stream is closed whether or not the copy succeeded. A failed copy
			// returns S_FALSE and keeps any earlier copy, and a failed GetStream returns its own
			// code.
			this._lssStgObject.CloseStream(stream);
			stream = null;
			return result;
		}
		/// <summary>
		/// RawData情報をメモリから削除し、通常読み込みへ移行
		/// </summary>
		public void OffMemoryRawData()
		{
			this._rawDataContents = null;
		}
		internal IoModuleResult OpenRawDataStream()
		{
			if (_rawDataContents != null)
			{
				return IoModuleResult.S_OK;
			}
			// The opened stream is kept in _stream until CloseRawDataStream, which the finalizer
			// also calls.
			return _lssStgObject.GetStream(STMN_TLM8080_MASSRAWDATA, out _stream);
		}

		internal void CloseRawDataStream()
		{
			_lssStgObject.CloseStream(_stream);
			_stream = null;
		}

		/// <summary>
		/// Moves the read position: the offset of in-memory reads, or the position of the stream.
		/// </summary>
		internal void Seek(long offset, Calvetix.LabSolutions.IO.Generic.STREAM_SEEK origin)
		{
			if (_rawDataContents == null)
			{
				// With no open stream, the seek is skipped without any error.
				_stream?.Seek(offset, (int)origin, IntPtr.Zero);
				return;
			}
			switch (origin)
			{
				case Calvetix.LabSolutions.IO.Generic.STREAM_SEEK.STREAM_SEEK_CUR: _moveOffset += offset; break;
				// Example: a 1000-byte copy with an offset of -10 sets _moveOffset to 990.
				// Array.Copy in Read throws whenever _moveOffset plus size exceeds the copy.
				case Calvetix.LabSolutions.IO.Generic.STREAM_SEEK.STREAM_SEEK_END: _moveOffset = _rawDataContents.Length + offset; break;
				default: _moveOffset = offset; break;
			}
		}

		/// <summary>
		/// Streamed reads advance the stream position; in-memory reads always copy from
		/// _moveOffset, which only Seek changes.
		/// </summary>
		internal IoModuleResult Read(out byte[] readData, int size, ref int readCount)
		{
			IoModuleResult func_result = IoModuleResult.S_OK;
			readData = new byte[size];
			if (_rawDataContents == null)
			{
				IntPtr ptr = default(IntPtr);
				// Unmanaged int that receives the byte count the COM Read reports, which can be
				// less than size near the end of the stream.
				ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)));

				this._stream.Read(readData, size, ptr);
				readCount = Marshal.ReadInt32(ptr);
				Marshal.FreeHGlobal(ptr);

				return func_result;
			}
			Array.Copy(_rawDataContents, _moveOffset, readData, 0, size);
			readCount = size;

			return func_result;
		}
	}
}
