using System;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// A stream object.
    /// </summary>
    public class StreamAccessor : IDisposable
    {
        /// <summary>
        /// A value determines whether the stream has been updated.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// A object of a stream.
        /// </summary>
        private System.IO.Stream _stream;

        /// <summary>
        /// A object of a reader.
        /// </summary>
        private BufferedReader _reader;

        /// <summary>
        /// A name of the stream object.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// A length of the stream.
        /// </summary>
        public long Length
        {
            get
            {
                // A negative _length means the cached length is stale. Append and Truncate reset
                // it to -1, so the underlying length is queried again lazily.
                _length = _length < 0 ? _stream.Length : _length;
                return _length;
            }
        }

        /// <summary>
        /// An object of the stream.
        /// </summary>
        public System.IO.Stream Stream
        {
            get
            {
                return _stream;
            }
        }

        /// <summary>
        /// A cache of the stream length.
        /// </summary>
        private long _length = -1;

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="stream"></param>
        public StreamAccessor(string name, IStream stream)
        {
            Name = name;
            _stream = new Calvetix.MIVILIA.ComStreamWrapper(stream);
            _reader = new BufferedReader(_stream);
        }

        /// <summary>
        /// Disposes this object.
        /// </summary>
        public void Dispose()
        {
            _stream?.Dispose();
            _reader?.Dispose();
        }

        /// <summary>
        /// Appends a array of byte to the stream.
        /// </summary>
        /// <param name="bytes"></param>
        public void Append(byte[] bytes)
        {
            // Appends always go to the end whatever the current position is, because readers move
            // the position.
            _stream.Seek(0, System.IO.SeekOrigin.End);
            _stream.Write(bytes, 0, bytes.Length);
            IsDirty = true;
            // Any buffered bytes may now be out of date, so the next read must refill the buffer
            // from the stream.
            _reader.IsValidBuffer = false;
            _length = -1;
        }

        /// <summary>
        /// Reads data from stream at the specified offset.
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public byte[] Read(long offset, int count)
        {
            return _reader.Read(offset, count);
        }

        /// <summary>
        /// Sets the length of the stream to 0.
        /// </summary>
        public void Truncate()
        {
            // The position is reset before shrinking so that it does not point past the new end.
            _stream.Seek(0, System.IO.SeekOrigin.Begin);
            _stream.SetLength(0);
            IsDirty = true;
            _reader.IsValidBuffer = false;
            _length = -1;
        }

        /// <summary>
        /// An object to read a buffered stream.
        /// </summary>
        private class BufferedReader : IDisposable
        {
            /// <summary>
            /// A buffer of reader.
            /// </summary>
            private byte[] _buffer = new byte[1024 * 64];

            /// <summary>
            /// A stream of reader.
            /// </summary>
            private System.IO.Stream _stream;

            /// <summary>
            /// A offset of buffer.
            /// </summary>
            private long _offset = -1;

            /// <summary>
            /// Whether the buffered stream is valid.
            /// </summary>
            public bool IsValidBuffer { get; set; }

            /// <summary>
            /// Initializes a new instance.
            /// </summary>
            /// <param name="stream"></param>
            public BufferedReader(System.IO.Stream stream)
            {
                _stream = stream;
            }

            /// <summary>
            /// Reads data from stream at the specified offset.
            /// </summary>
            /// <param name="offset"></param>
            /// <param name="count"></param>
            /// <returns></returns>
            public byte[] Read(long offset, int count)
            {
                byte[] retval = new byte[count];
                long copied = 0;

                while (copied < count)
                {
                    // get pointer at Buffer's
                    long istart = offset + copied - _offset;

                    if (!IsValidBuffer || istart < 0 || _buffer.Length <= istart)
                    {
                        IsValidBuffer = true;
                        long position = _stream.Position;
                        _offset = offset + copied;
                        // The seek is relative to the current position, which avoids a seek when
                        // the stream is already at the needed offset.
                        if (_offset != position)
                        {
                            _stream.Seek(_offset - position, System.IO.SeekOrigin.Current);
                        }
                        // The bytes actually read are not checked. Near the end of the stream the
                        // buffer tail keeps old bytes, and callers must not read past Length.
                        _stream.Read(_buffer, 0, _buffer.Length);
                        istart = 0;
                    }

                    // copy data
                    long iLength = Math.Min(_buffer.Length - istart, count - copied);
                    Array.Copy(_buffer, istart, retval, copied, iLength);
                    copied += iLength;
                }

                return retval;
            }

            /// <summary>
            /// Disposes this object.
            /// </summary>
            public void Dispose()
            {
                _buffer = null;
                _stream = null;
            }
        }
    }
}
