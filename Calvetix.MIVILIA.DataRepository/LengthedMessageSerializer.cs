using System;
using System.Linq;
using Google.Protobuf;
using System.Runtime.Caching;
using Calvetix.MIVILIA.Debugger;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// A Serializer for Protocol Buffers Message Class.
    /// This Serializer adds the length of a serialized data directly before the data to know how many bytes are associated with the item.
    /// The Serializer class must implement a parameterless constructor.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class LengthedMessageSerializer<T> : IDisposable, ICachedSerializer<T> where T : class, IMessage<T>, new()
    {
        /// <summary>
        /// A Serializer for the length of the data.
        /// </summary>
        private ISerializer<Int32> _lengthSerializer = new Int32Serializer();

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
                // Zero still creates a cache. A limit of 0 megabytes leaves MemoryCache to pick
                // its own limit, so only negative values turn caching off.
                if (0 <= _serializerCacheSize)
                {
                    // Each assignment creates a new cache without disposing the previous one, and
                    // every instance uses the same cache name "T".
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
            // The record layout is a 4-byte length followed by the message bytes. For example, a
            // 10-byte message takes 14 bytes, and the next record starts 14 bytes later.
            _lengthSerializer.AddToStream(stream, bytes.Length);
            stream.Append(bytes);
            // Appending does not invalidate cached entries, because existing offsets never change.
            // The trim frees memory ahead of later reads.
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
                // The cache key is the byte offset only, so one serializer must not be shared
                // between streams whose offsets could collide.
                cacheId = offset.ToString();
                result = _memCache[cacheId] as T;
            }
            if (result != null)
            {
                return result;
            }

            bool isRetried = false;
            // The length is read once, outside the loop, so a retry after a memory shortage reuses
            // it and reads only the payload again.
            int length = _lengthSerializer.ReadFromStream(stream, offset);
            while (true)
            {
                try
                {
                    // The payload starts right after the 4-byte length prefix.
                    var bytes = stream.Read(offset + sizeof(Int32), length);
                    result = parser.ParseFrom(bytes);
                    // cacheId is null when caching is off, but the null-conditional call means Add
                    // is never reached in that case.
                    _memCache?.Add(cacheId, result, MemoryCacheHelper.CreateSlidingCacheItemPolicy(2));
                    return result;
                }
                catch (OutOfMemoryException e)
                {
                    // Only one retry is made. The first OutOfMemoryException trims the cache and
                    // loops, and the second is logged and rethrown.
                    if (isRetried)
                    {
                        DebugLog.OutputError(e.Message);
                        DebugLog.OutputError(e.StackTrace);
                        DebugLog.OutputError($"Working Set Memory Size : {Environment.WorkingSet}");
                        DebugLog.OutputError($"Memory Length to Allocate : {length}");
                        DebugLog.OutputError($"Is retried : true");
                        throw;
                    }
                    else
                    {
                        DebugLog.OutputWarning(e.Message);
                        DebugLog.OutputWarning(e.StackTrace);
                        DebugLog.OutputWarning($"Working Set Memory Size : {Environment.WorkingSet}");
                        DebugLog.OutputWarning($"Memory Length to Allocate : {length}");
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

                _lengthSerializer = null;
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
