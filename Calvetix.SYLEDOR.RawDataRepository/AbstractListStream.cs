using System;
using System.Collections;
using System.Collections.Generic;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// ListStream を基底クラスの抽象クラス
    /// ICollection<T> を継承する事で、LINQ で使えるようにする。
    /// </summary>
    public abstract class AbstractListStream<T1, T2> : IIndexedCollection<T1>, ICollection<T1> where T2 : ISerializer<T1>, new()
    {
        private StreamAccessor _stream;
        private ISerializer<T1> _serializer = new T2();
        /// <summary>
        /// Cache of decoded items by index. It is only used when _useCache is set, and it is
        /// emptied by Clear.
        /// </summary>
        private Dictionary<int, T1> _dataCache = new Dictionary<int, T1>();
        private bool _useCache;

        /// <summary>
        /// The cached item count. It is reset by Add so the next Count recomputes it.
        /// </summary>
        private int? _streamLength = null;


        /// <summary>
        /// When set, the cache stops accepting entries once it reaches this size. Null means there
        /// is no limit.
        /// </summary>
        private readonly int? _maxCacheCount;


        /// <summary>
        /// List の中のアイテムの数を取得する。
        /// </summary>
        public int Count
        {
            get
            {
                if (_streamLength == null)
                {
                    _streamLength = CountImpl;
                }

                return _streamLength.Value;
            }
        }

        protected abstract int CountImpl { get; }


        /// <summary>
        /// リードオンリーなリストかどうかを取得する。
        /// いつでも false が返る。
        /// </summary>
        public bool IsReadOnly { get { return false; } }


        /// <summary>
        /// ネイティブな引数からリストストリームを初期化する。
        /// </summary>
        /// <param name="stream">リストの本体(data)ストリーム</param>
        public AbstractListStream(StreamAccessor stream, bool useCache = false, int? maxCacheCount = null)
        {
            _stream = stream;
            _useCache = useCache;
            _maxCacheCount = maxCacheCount;
        }

        /// <summary>
        /// 内容ぶんのイテレータを返す。
        /// </summary>
        public IEnumerator<T1> GetEnumerator()
        {
            for (var i = 0; i < Count; i++)
            {
                yield return Get(i);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// インデックスを指定してアイテムを取得する。
        /// </summary>
        /// <param name="index">取得したいアイテムの位置を表すインデックス</param>
        /// <returns>index 番目のアイテム</returns>
        /// <exception cref="IndexOutOfRangeException">index は 0 以上コレクション数未満でなければならない</exception>
        public T1 Get(int index)
        {
            T1 data = default(T1);
            // A cache hit skips the range check.
            if (_useCache && _dataCache.TryGetValue(index, out data))
            {
                return data;
            }
            else if (index < 0 || index >= Count)
            {
                throw new IndexOutOfRangeException();
            }
            long offset = GetOffset(index);
            data = _serializer.ReadFromStream(_stream, offset);
            if (_useCache)
            {
                // Once the cache is full, new items are decoded again on every read.
                if ((_maxCacheCount == null) || (_dataCache.Count < _maxCacheCount))
                {
                    _dataCache.Add(index, data);
                }
            }
            return data;
        }

        /// <summary>
        /// 指定したアイテムのオフセットを返す。
        /// </summary>
        /// <param name="index">index番目のオフセットを得たい時に指定</param>
        /// <returns>index番目のオフセット</returns>
        protected abstract long GetOffset(int index);


        /// <summary>
        /// リストにアイテムを追加する。
        /// </summary>
        /// <param name="value">追加したいアイテム</param>
        public void Add(T1 value)
        {
            // The data length before appending is the new item's offset, and it is recorded before
            // the write.
            OnAdd(_stream.Length);
            _serializer.AddToStream(_stream, value);
            _streamLength = null;
        }


        /// <summary>
        /// Add() で呼ばれるコールバック。
        /// IndexedListStream クラスで使っている。
        /// </summary>
        /// <param name="offset">アイテムを追加する前の data オフセット。コールバック</param>

        protected virtual void OnAdd(long offset)
        {
        }


        /// <summary>
        /// ListStream のクリアを行う。
        /// 領域的には解放してしまうので注意。
        /// </summary>
        public virtual void Clear()
        {
            // The data stream is truncated, and both the item cache and the count cache are
            // reset here. IndexedListStream also truncates its index stream.
            _stream.Truncate();
            _dataCache.Clear();
            _streamLength = null;
        }


        /// <summary>
        /// アイテムが存在するかどうかを判定する。
        /// 重いので性能を重視するシーンでは使わないほうが良い。
        /// </summary>
        /// <param name="item">存在するかどうか調べたいアイテム</param>
        /// <returns>item がコレクションに存在しているかどうか</returns>
        public bool Contains(T1 item)
        {
            var enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Uses Equals, so protobuf messages compare by value. A null item makes this
                // throw.
                if (enumerator.Current.Equals(item))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// コレクションを配列にコピーする。
        /// 配列のサイズがコレクションのサイズ以上でなければならない。
        /// </summary>
        /// <param name="array">コピー先の配列</param>
        /// <param name="arrayIndex">コピー先の配列の、コピーを開始するインデックス</param>
        public void CopyTo(T1[] array, int arrayIndex)
        {
            // range check
            if (array == null)
            {
                throw new ArgumentNullException();
            }
            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            // There must be room for Count items starting at arrayIndex.
            if ((array.Length - arrayIndex) < Count)
            {
                throw new ArgumentException();
            }

            var enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                array[arrayIndex] = enumerator.Current;
                arrayIndex++;
            }
        }


        /// <summary>
        /// アイテムを削除する。
        /// 現在、この機能はサポートしていない。
        /// </summary>
        /// <param name="item">削除したいアイテム</param>
        /// <returns>削除に成功したかどうか</returns>
        public bool Remove(T1 item)
        {
            throw new NotSupportedException();
        }
    }
}
