using System;
using System.Linq;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// A collection object of variable-length items associated with a stream object.
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    public class IndexedListStream<T1, T2> : AbstractListStream<T1, T2> where T2 : ICachedSerializer<T1>, new()
    {
        /// <summary>
        /// A stream to store indexes.
        /// </summary>
        private StreamAccessor _indexStream;

        /// <summary>
        /// A serializer for an index.
        /// </summary>
        private ISerializer<Int32> _indexSerializerInt32 = new Int32Serializer();

        /// <summary>
        /// A serializer for an index.
        /// </summary>
        private ISerializer<Int64> _indexSerializerInt64 = new Int64Serializer();

        /// <summary>
        /// Whether the index is Int32.
        /// </summary>
        private bool _isIntTypeIndex;

        /// <summary>
        /// item count of the collection.
        /// </summary>
        protected override int CountImpl
        {
            get
            {
                // Each index entry is 4 or 8 bytes, so 12 bytes of 32-bit entries means 3 items.
                return (int)(_indexStream.Length / (_isIntTypeIndex ? 4 : 8));
            }
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="dataStream"></param>
        /// <param name="indexStream"></param>
        /// <param name="isIntTypeIndex"></param>
        /// <param name="serializerCacheSize"></param>
        public IndexedListStream(StreamAccessor dataStream, StreamAccessor indexStream, bool isIntTypeIndex = true, int serializerCacheSize = -1) : base(dataStream, serializerCacheSize)
        {
            _indexStream = indexStream;
            _isIntTypeIndex = isIntTypeIndex;
        }

        /// <summary>
        /// returns a last item of the collection.
        /// </summary>
        /// <returns></returns>
        public T1 GetLast()
        {
            // When the list is empty this asks for index -1 and throws IndexOutOfRangeException.
            return Get(Count - 1);
        }

        /// <summary>
        /// returns an offset in the stream at the specified index. 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override long GetOffset(int index)
        {
            if (_isIntTypeIndex)
            {
                // The entry holds the item's byte offset in the data stream. index * 4 is computed
                // as an int.
                return _indexSerializerInt32.ReadFromStream(_indexStream, index * 4);
            }
            else
            {
                return _indexSerializerInt64.ReadFromStream(_indexStream, index * 8);
            }
        }

        /// <summary>
        /// deletes all items of the collection.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _indexStream.Truncate();
        }

        /// <summary>
        /// executed when an item is added to the collection.
        /// </summary>
        /// <param name="offset"></param>
        protected override void OnAdd(long offset)
        {
            if (_isIntTypeIndex)
            {
                // The cast truncates offsets above Int32.MaxValue, so 32-bit indexes only suit
                // data streams under 2 GB.
                _indexSerializerInt32.AddToStream(_indexStream, (Int32)offset);
            }
            else
            {
                _indexSerializerInt64.AddToStream(_indexStream, offset);
            }
        }

        /// <summary>
        /// Searches the items that matches the condition and returns the first item.
        /// </summary>
        /// <param name="isMatch">an obejct that decides whether the conditions are met.</param>
        /// <param name="isSkip">an obejct that decides whether the item is skipped.</param>
        /// <param name="startIndex"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public (int index, T1 value) FindFirst(Func<int, T1, bool> isMatch, Func<int, T1, bool> isSkip, int startIndex, Direction direction)
        {
            // With no break condition, the search runs until a match or the end of the list.
            return FindFirst(isMatch, isSkip, (index, value) => false, startIndex, direction);
        }

        /// <summary>
        /// Searches the items that matches the condition and returns the first item.
        /// </summary>
        /// <param name="isMatch">an obejct that decides whether the conditions are met.</param>
        /// <param name="isSkip">an obejct that decides whether the item is skipped.</param>
        /// <param name="isBreak">an obejct that decides whether the process stops.</param>
        /// <param name="startIndex"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public (int index, T1 value) FindFirst(Func<int, T1, bool> isMatch, Func<int, T1, bool> isSkip, Func<int, T1, bool> isBreak, int startIndex, Direction direction)
        {
            Func<int, bool> isLoopContinue;
            int loopStartIndex;
            Int32 loopUpdateValue;
            if (direction == Direction.Forward)
            {
                loopStartIndex = startIndex;
                isLoopContinue = (i => i < Count);
                loopUpdateValue = 1;
            }
            else
            {
                // A backward start past the end is clamped to the last item, but a forward start
                // beyond Count simply finds nothing.
                loopStartIndex = Math.Min(startIndex, Count - 1);
                isLoopContinue = (i => -1 < i);
                loopUpdateValue = -1;
            }

            for (var i = loopStartIndex; isLoopContinue(i); i += loopUpdateValue)
            {
                var value = this.Get(i);
                // Skip is checked first, so a skipped item can never match or stop the search.
                if (isSkip(i, value))
                {
                    continue;
                }
                else if (isMatch(i, value))
                {
                    return (i, value);
                }
                else if (isBreak(i, value))
                {
                    break;
                }
            }

            // Index -1 together with default(T1) means nothing was found.
            return (-1, default(T1));
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The index stream is disposed whether or not disposing is true, and even when the
            // object was already disposed.
            _indexStream?.Dispose();
            _indexStream = null;
            _indexSerializerInt32 = null;
            _indexSerializerInt64 = null;
            base.Dispose(disposing);
        }
    }
}
