using System;
using System.Linq;
using Google.Protobuf;
using System.Runtime.Caching;
using Calvetix.MIVILIA.Debugger;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// A Serializer for Protocol Buffers Message Class.
    /// This Serializer does not are not associate a data length with the item.
    /// The Serializer class must implement a parameterless constructor.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class MessageSerializer<T> : IDisposable, ICachedSerializer<T> where T : class, IMessage<T>, new()
    {
        /// <summary>
        /// A Parser for the data.
        /// </summary>
        private MessageParser<T> parser = new MessageParser<T>(() => new T());

        /// <summary>
        /// A cache of Serialzed data.
        /// </summary>
        private MemoryCache _memCache;

        /// <summary>
        /// A size of the cache.
        /// If a size is 0, does not use a cache.
        /// If a size is less than 0, does not use a cache and Garbage Collection.
        /// </summary>
        private int _serializerCacheSize = -1;

        /// <summary>
        /// A size of the cache.
        /// If a size is 0, does not use a cache.
        /// If a size is less than 0, does not use a cache and Garbage Collection.
        /// </summary>
        public int SerializerCacheSize
        {
            get
            {
                return _serializerCacheSize;
            }
            set
            {
                _serializerCacheSize = value;
                // As in the length-prefixed serializer, zero still builds a cache, and only a
                // negative value disposes it.
                if (0 <= _serializerCacheSize)
                {
                    _memCache = MemoryCacheHelper.CreateMemoryCache("T", _serializerCacheSize.ToString(), "00:00:01");
                }
                else
                {
                    _memCache?.Dispose();
                    _memCache = null;
                }
            }
        }

        /// <summary>
        /// serialized a Protocol Buffers Message object and adds a serialized value to a stream object.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="value"></param>
        public void AddToStream(StreamAccessor stream, T value)
        {
            var bytes = value.ToByteArray();
            // No length is stored, so each record must be the last thing in the stream or its end
            // must be known some other way. ParseFrom reads to the end of the stream.
            stream.Append(bytes);
            _memCache?.Trim(100);
        }

        /// <summary>
        /// returns a Protocol Buffers Message object of the serialized value at the specified offset.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public T ReadFromStream(StreamAccessor stream, long offset)
        {
            // Get by cached data.
            string cacheId = null;
            T result = default(T);
            if (_memCache != null)
            {
                cacheId = offset.ToString();
                result = _memCache[cacheId] as T;
            }
            if (result != null)
            {
                return result;
            }

            bool isRetried = false;
            while (true)
            {
                // The seek sits inside the loop so that a retry starts parsing again from the
                // record start, not from where the failed parse stopped.
                stream.Stream.Seek(offset, System.IO.SeekOrigin.Begin);
                try
                {
                    // The parse reads the raw Stream directly, bypassing StreamAccessor's buffered
                    // reader and its position tracking.
                    result = parser.ParseFrom(stream.Stream);
                    // Entries here expire after one second of no access, which is shorter than the
                    // length-prefixed serializer's two seconds.
                    _memCache?.Add(cacheId, result, MemoryCacheHelper.CreateSlidingCacheItemPolicy(1));
                    return result;
                }
                catch (OutOfMemoryException e)
                {
                    // Only one retry is made, after trimming the cache. The second failure is
                    // logged and rethrown.
                    if (isRetried)
                    {
                        DebugLog.OutputError(e.Message);
                        DebugLog.OutputError(e.StackTrace);
                        DebugLog.OutputError($"Working Set Memory Size : {Environment.WorkingSet}");
                        DebugLog.OutputError($"Is retried : true");
                        throw;
                    }
                    else
                    {
                        DebugLog.OutputWarning(e.Message);
                        DebugLog.OutputWarning(e.StackTrace);
                        DebugLog.OutputWarning($"Working Set Memory Size : {Environment.WorkingSet}");
                        DebugLog.OutputWarning($"Is retried : false");
                        _memCache?.Trim(100);
                        isRetried = true;
                    }
                }
            }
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
                    _memCache?.Dispose();
                    _memCache = null;
                }

                parser = null;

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
