using System;
using System.Collections.Generic;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    ///  An Abstract collection object associated with a stream object.
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    public abstract class AbstractListStream<T1, T2> : IDisposable, IIndexedCollection<T1> where T2 : ICachedSerializer<T1>, new()
    {
        /// <summary>
        /// A serializer for data.
        /// </summary>
        private ICachedSerializer<T1> _serializer = new T2();

        /// <summary>
        /// A stream to store data.
        /// </summary>
        protected StreamAccessor _stream;

        /// <summary>
        /// item count of the collection.
        /// </summary>
        protected abstract int CountImpl { get; }

        /// <summary>
        /// returns an offset in the stream at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected abstract long GetOffset(int index);

        /// <summary>
        /// item count of the collection.
        /// </summary>
        public int Count
        {
            get
            {
                return CountImpl;
            }
        }

        /// <summary>
        /// Whether the collection is read only.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="serializerCacheSize"></param>
        public AbstractListStream(StreamAccessor stream, int serializerCacheSize)
        {
            _stream = stream;
            // This runs after the field initializer has built the serializer. A negative size
            // disables its memory cache.
            _serializer.SerializerCacheSize = serializerCacheSize;
        }

        /// <summary>
        /// Returns an enumerator of the collection.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<T1> GetEnumerator()
        {
            // Count is checked again on every step, so items added while enumerating are also
            // returned.
            for (int index = 0; index < Count; index++)
            {
                yield return Get(index);
            }
        }

        /// <summary>
        /// returns an enumerator of the collection.
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// returns an item at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T1 Get(int index)
        {
            if (index < 0 || Count <= index)
            {
                // The index is checked against Count before any offset lookup, so subclasses
                // receive only indexes from 0 to Count - 1.
                throw new IndexOutOfRangeException();
            }

            long offset = GetOffset(index);
            return _serializer.ReadFromStream(_stream, offset);
        }

        /// <summary>
        /// adds an item to the collection.
        /// </summary>
        /// <param name="value"></param>
        public void Add(T1 value)
        {
            // OnAdd must run before the append so that it receives the new item's starting offset,
            // which is the current end of the stream.
            OnAdd(_stream.Length);
            _serializer.AddToStream(_stream, value);
        }

        /// <summary>
        /// executed when an item is added to the collection.
        /// </summary>
        /// <param name="offset"></param>
        protected virtual void OnAdd(long offset)
        {

        }

        /// <summary>
        /// deletes all items of the collection.
        /// </summary>
        public virtual void Clear()
        {
            // Only the data stream is cleared here. IndexedListStream also empties its index stream.
            _stream.Truncate();
        }

        /// <summary>
        /// detemines whether an item is contains the collection.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(T1 item)
        {
            foreach (var value in this)
            {
                // This throws NullReferenceException if a stored item is null, and each item is
                // read from the stream one by one.
                if (value.Equals(item))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the entire collection to an array.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="arrayIndex"></param>
        public void CopyTo(T1[] array, int arrayIndex)
        {
            if (array == null)
            {
                throw new ArgumentNullException();
            }
            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            // The space check runs before copying so that nothing is written when the array is too
            // short.
            if (array.Length - arrayIndex < Count)
            {
                throw new ArgumentException();
            }

            foreach (var item in this)
            {
                array[arrayIndex] = item;
                arrayIndex++;
            }
        }

        /// <summary>
        /// Removes the first occurrence of a specific object from the collection. Not implemented.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Remove(T1 item)
        {
            throw new NotImplementedException();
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
                    // Disposing the list also disposes the stream it was given, so the caller must
                    // not keep using that stream afterward.
                    _stream?.Dispose();
                    _stream = null;
                    _serializer?.Dispose();
                    _serializer = null;
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// Disposes this object.
        /// </summary>
        public void Dispose()
        {
            // このコードは、Disposable パターンを正しく実装するために追加されました。
            Dispose(true);
        }
        #endregion
    }
}
