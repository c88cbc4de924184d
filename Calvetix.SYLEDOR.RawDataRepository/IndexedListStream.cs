/*
 * Keeps variable-length items in a data stream and their starting byte offsets in a separate index
 * stream, one entry per item, 4 bytes as int or 8 bytes as long. The base class Add calls OnAdd
 * with the data stream's current length before appending, so each index entry records where the
 * new item begins. GetOffset reads that entry back for Get, and CountImpl counts entries rather
 * than data bytes. The two streams must grow and shrink together, which is why Clear truncates
 * both.
 */
using System;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// インデックスストリームをもつリストのストリーム
    /// </summary>
    public class IndexedListStream<T1, T2> : AbstractListStream<T1, T2> where T2 : ISerializer<T1>, new()
    {
        private StreamAccessor _indexStream;
        private ISerializer<int> _indexSerializerInt32 = new Int32Serializer();
        private ISerializer<long> _indexSerializerInt64 = new Int64Serializer();
        private bool _isIntTypeIndex;

        protected override int CountImpl
        {
            get
            {
                // The entry width must match the width OnAdd wrote with, or the count and every
                // offset are read wrongly.
                var itemStepSize = _isIntTypeIndex ? 4 : 8;
                return (int)(_indexStream.Length / itemStepSize);
            }
        }

        /// <summary>
        /// インデックスストリームをもつリストのストリームを初期化する。
        /// </summary>
        /// <param name="dataStream">リストの本体(data)ストリーム</param>
        /// <param name="indexStream">対応するインデックスストリーム</param>
        public IndexedListStream(StreamAccessor dataStream, StreamAccessor indexStream, bool useCache = false, bool isIntTypeIndex = true, int? maxCacheCount = null) : base(dataStream, useCache, maxCacheCount)
        {
            _indexStream = indexStream;
            _isIntTypeIndex = isIntTypeIndex;
        }

        /// <summary>
        /// 最後のアイテムを取得する。
        /// </summary>
        /// <returns>最後のアイテム</returns>
        public T1 GetLast()
        {
            // On an empty list this asks for index -1, which fails the range check in Get and
            // throws IndexOutOfRangeException.
            return Get(Count - 1);
        }

        protected override long GetOffset(int index)
        {
            if (_isIntTypeIndex)
            {
                return _indexSerializerInt32.ReadFromStream(_indexStream, index * 4);
            }
            else
            {
                return _indexSerializerInt64.ReadFromStream(_indexStream, index * 8);
            }
        }

        public override void Clear()
        {
            base.Clear();
            _indexStream.Truncate();
        }

        protected override void OnAdd(Int64 offset)
        {
            if (_isIntTypeIndex)
            {
                // The 4-byte form holds offsets only up to int.MaxValue; larger data streams need
                // isIntTypeIndex set to false.
                _indexSerializerInt32.AddToStream(_indexStream, (int)offset);
            }
            else
            {
                _indexSerializerInt64.AddToStream(_indexStream, offset);
            }
        }
    }
}
