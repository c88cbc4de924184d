namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// A collection object of fixed-length items associated with a stream object.
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    internal class FixedLengthItemListStream<T1, T2> : AbstractListStream<T1, T2> where T2 : ICachedSerializer<T1>, IFixedLength, new()
    {
        /// <summary>
        /// A size of item.
        /// </summary>
        private int _itemSize;

        /// <summary>
        /// item count of the collection.
        /// </summary>
        protected override int CountImpl
        {
            get
            {
                // The integer division ignores a partial trailing item. For example, 10 bytes with
                // 4-byte items gives a Count of 2.
                return (int)_stream.Length / _itemSize;
            }
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="stream"></param>
        public FixedLengthItemListStream(StreamAccessor stream) : base(stream, -1)
        {
            // A temporary T2 is created only to read Size. The list is created with a cache size
            // of -1, so no memory cache is used.
            _itemSize = new T2().Size;
        }

        /// <summary>
        /// returns an offset in the stream at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override long GetOffset(int index)
        {
            // For example, with 8-byte items, index 3 starts at byte 24.
            return _itemSize * index;
        }
    }
}
