/*
 * Enumerates a prepared list of STATSTG entries for COM callers, such as the list built by
 * ZipStorage.EnumElements. A single seek index is advanced by Next and Skip and set back to 0 by
 * Reset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// IEnumeratorインターフェースの実装
    /// Zipアーカイブ用なので、IEnumerator<T>は使えなかった
    /// </summary>
    class ZipEnumStatstg : IEnumSTATSTG
    {
        /// <summary>
        /// シーク中のインデックス
        /// </summary>
        int _seekIndex;
        /// <summary>
        /// 列挙子が保持する実データ
        /// </summary>
        List<STATSTG> _statstgs;

        public ZipEnumStatstg(List<STATSTG> statstgs)
        {
            _statstgs = statstgs;
        }

        public uint Next(uint celt, [Out, MarshalAs(UnmanagedType.LPArray)] STATSTG[] rgelt, out uint pceltFetched)
        {
            if (rgelt.Length < celt)
            {
                // 引数のバッファサイズに対して、指定件数が料億K処築的なに対応できていない。
                // ここパスが通ったことはないので、ロジック確認のため明示的に例外を出す様にしておく
                pceltFetched = 0;
                throw new InvalidOperationException();
            }
            // Takes up to celt items starting at the seek index. For example, with 5 items, index
            // 3 and celt 4, endIndex is 5, two items are copied, and the index ends at 5.
            long endIndex = Math.Min(_statstgs.Count, _seekIndex + celt);
            List<STATSTG> datum = new List<STATSTG>();
            for (int i = _seekIndex; i < endIndex; i++)
            {
                datum.Add(_statstgs[i]);
                _seekIndex++;
            }
            int n = Math.Min(datum.Count, rgelt.Length);
            for (int i = 0; i < n; i++)
            {
                rgelt[i] = datum[i];
            }
            pceltFetched = (uint)n;
            // Returns 1 (S_FALSE) when fewer than celt items were delivered, including at the end
            // of the list, and 0 (S_OK) when the request was filled.
            if (n < celt)
            {
                return 1;
            }
            return 0;
        }

        public void Skip(uint celt)
        {
            // The index may move past the end. Later Next calls then copy nothing and return 1.
            _seekIndex += (int)celt;
        }

        public void Reset()
        {
            _seekIndex = 0;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        public IEnumSTATSTG Clone()
        {
            throw new NotSupportedException();
        }
    }
}
