/*
 * Stores items of one fixed byte size back to back in a single stream, so the count is the stream
 * length divided by the serializer's Size and no index stream is needed.
 */
namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// 固定長のアイテムを格納するためのリストストリーム
    /// </summary>
    internal class FixedLengthItemListStream<T1, T2> : AbstractListStream<T1, T2>
        where T2 : ISerializer<T1>, IFixedLength, new()
    {
        private StreamAccessor _stream;
        private int _itemSize;

        protected override int CountImpl
        {
            get { return (int)_stream.Length / _itemSize; }
        }

        public FixedLengthItemListStream(StreamAccessor stream) : base(stream)
        {
            _stream = stream;
            _itemSize = new T2().Size;
        }

        protected override long GetOffset(int index)
        {
            // With a Size of 4, index 3 starts at byte 12.
            return _itemSize * index;
        }
    }
}
