/*
 * Wraps a COM IStream as a .NET Stream, appends or truncates writes, and serves reads through a 64
 * KiB cache. Both write methods mark the accessor dirty, invalidate the cache and drop the cached
 * length, so later reads and Length see the new content.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    public class StreamAccessor : IDisposable
    {
        private Stream _stream;

        /// <summary>
        /// -1 means unknown; Length then asks the stream and keeps the result until the next write.
        /// </summary>
        private long _length = -1;

        private BufferedReader _reader;

        public bool IsDirty { get; set; }

        public string Name { get; private set; }

        public long Length
        {
            get
            {
                // セットされていなかった場合は取得する
                _length = _length < 0 ? _stream.Length : _length;
                return _length;
            }
        }

        public Stream Stream { get { return _stream; } }

        public StreamAccessor(string name, IStream stream)
        {
            this.Name = name;
            this._stream = new Calvetix.SYLEDOR.ComStreamWrapper(stream);
            // The reader seeks the same stream, so each write method seeks before writing instead
            // of trusting the current position.
            _reader = new BufferedReader(_stream);
        }

        public void Dispose()
        {
            this._stream.Dispose();
        }

        public void Append(byte[] bytes)
        {
            _stream.Seek(0, SeekOrigin.End);
            _stream.Write(bytes, 0, bytes.Length);
            this.IsDirty = true;
            // Without this, reads would keep returning bytes cached before the append.
            _reader.IsValidBuffer = false;

            // float64[].AppendValue() ではストリームの .Length を取らない実装を行っているため、ここで一度長さ確定をしておかないと
            // うまくデータが保持できなくなる. 
            _length = -1;
        }

        public byte[] Read(long offset, int count)
        {
            return _reader.Read(offset, count);
        }

        public void Truncate()
        {
            _stream.Seek(0, SeekOrigin.Begin);
            _stream.SetLength(0);
            this.IsDirty = true;
            _reader.IsValidBuffer = false;
            // float64[].AppendValue() ではストリームの .Length を取らない実装を行っているため、ここで一度長さ確定をしておかないと
            // うまくデータが保持できなくなる. 
            _length = -1;
        }

        private class BufferedReader
        {
            private Stream _stream;
            private byte[] _buffer { get; set; } = new byte[65536];
            private long _offset = -1;
            public bool IsValidBuffer { get; set; }

            public BufferedReader(Stream stream)
            {
                _stream = stream;
            }

            /// <summary>
            /// Copies the requested bytes in pieces and refills the buffer from the stream whenever
            /// the next position lies outside the 65536-byte window starting at _offset. Example:
            /// with the window at 0, reading 10 bytes at 65530 copies 6 bytes, refills at 65536,
            /// then copies 4.
            /// </summary>
            public byte[] Read(long offset, int count)
            {
                var byteArray = new byte[count];
                long copyCount = 0;
                while (copyCount < count)
                {
                    var bufferOffset = offset + copyCount - _offset;

                    // IsValidBuffer starts false, so the first read always fills the buffer.
                    if (!IsValidBuffer || bufferOffset < 0 || bufferOffset >= _buffer.Length)
                    {
                        IsValidBuffer = true;
                        _offset = offset + copyCount;
                        _stream.Seek(_offset, SeekOrigin.Begin);
                        _stream.Read(_buffer, 0, _buffer.Length);
                        bufferOffset = 0;
                    }

                    var len = Math.Min(_buffer.Length - bufferOffset, count - copyCount);
                    Array.Copy(_buffer, bufferOffset, byteArray, copyCount, len);
                    copyCount += len;
                }

                return byteArray;
            }
        }
    }
}
