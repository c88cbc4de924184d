using System;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// An object that stores a single item associated with a stream object.
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    public class SingleDataStream<T1, T2> : IDisposable where T1 : class where T2 : class, ICachedSerializer<T1>, new()
    {

        /// <summary>
        /// A stream to store the data.
        /// </summary>
        private StreamAccessor _stream = null;

        /// <summary>
        /// A serializer for the data.
        /// </summary>
        private T2 _serializer = null;

        /// <summary>
        ///  A value that determines whether a cache is used.
        /// </summary>
        private readonly bool _useCache;

        /// <summary>
        /// A cache of the data.
        /// </summary>
        private T1 _dataCache = null;

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="useCache"></param>
        /// <param name="serializerCacheSize"></param>
        public SingleDataStream(StreamAccessor stream, bool useCache = false, int serializerCacheSize = -1)
        {
            _stream = stream;
            _serializer = new T2();
            _serializer.SerializerCacheSize = serializerCacheSize;
            _useCache = useCache;
            _dataCache = null;
        }

        /// <summary>
        /// returns an item.
        /// </summary>
        /// <returns></returns>
        public T1 Read()
        {
            if (_useCache)
            {
                if (_dataCache == null)
                {
                    // The cached value is read once and reused until Write clears it.
                    _dataCache = _serializer.ReadFromStream(_stream, 0);
                }
                return _dataCache;
            }
            else
            {
                // This always reads from offset 0, since the stream holds at most one item.
                return _serializer.ReadFromStream(_stream, 0);
            }
        }

        /// <summary>
        /// writes an item.
        /// </summary>
        /// <param name="value"></param>
        public void Write(T1 value)
        {
            // A null value is logged and ignored, so the previously stored item stays.
            if (value == null)
            {
                Calvetix.MIVILIA.Debugger.DebugLog.OutputError("Tried to write a null value." + typeof(T1).ToString());
                return;
            }
            // The stream is emptied before appending so that the single item is always at offset
            // 0.
            _stream.Truncate();
            _serializer.AddToStream(_stream, value);
            // Clearing the cache after the write makes the next Read load the new value.
            _dataCache = null;
        }

        #region IDisposable Support
        /// <summary>
        /// Whether the object is disposed.
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Disposes the object.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _stream?.Dispose();
                    _stream = null;
                    _serializer?.Dispose();
                    _serializer = null;
                }

                _dataCache = null;

                disposedValue = true;
            }
        }

        /// <summary>
        /// Disposes this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
