/*
 * Holds MIC table data: header values per page and fixed-size arrays of mass-range entries.
 * Helpers give the byte length of the table's stream layout for the LC-MS and GC-MS formats.
 */
using System;
using System.IO.Compression;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
    public class MassMicTableList
    {
        /// <summary>
        /// MICの最大ページ数
        /// ※ raw ファイルはサービス暗黙ルールに依存しているためこのサイズで固定
        /// </summary>
        public const int MAX_MICPAGES = 8;

        public int StartMass { get; internal set; }
        public int EndMass { get; internal set; }

        /// <summary>
        /// RAWデータから切出しの場合の実際の質量（0.1u 単位）
        /// </summary>
        public int StartMassRaw { get; internal set; }
        /// <summary>
        /// RAWデータから切出しの場合の実際の質量（0.1u 単位）
        /// </summary>
        public int EndMassRaw { get; internal set; }
    }

    /// <summary>
    /// MICテーブル情報
    /// </summary>
    public class MassMicTable
    {
        public short MicMax { get; internal set; }
        public short MicPageNo { get; internal set; }
        public short MicMaxSub { get; internal set; }
        public short UseTic { get; internal set; }
        public MassMicTableList[] MicList { get; set; }
        public MassMicTableList[] MicListSub { get; set; }

        internal MassMicTable()
        {
            // The arrays are sized to the stream layout, with 64 main and 16 sub entries, but
            // every slot starts null until it is filled.
            this.MicList = new MassMicTableList[64];
            this.MicListSub = new MassMicTableList[16];
        }

        internal MassMicTable Clone()
        {
            // MemberwiseClone is shallow: the clone shares the MicList and MicListSub arrays, so
            // replacing an entry through one object is seen through the other.
            return this.MemberwiseClone() as MassMicTable;
        }


        internal uint GetByteStreamLengthLcms()
        {
            // Four 2-byte headers plus 64 and 16 entries of four 4-byte integers: 8 + 1024 + 256 =
            // 1288 bytes.
            uint len = 0u;
            len += sizeof(Int16); // MicMax
            len += sizeof(Int16); // MicPageNo
            len += sizeof(Int16); // MicMaxSub
            len += sizeof(Int16); // UseTic
            len += sizeof(Int32) * 4 * 64; // Int32[4] * 64
            len += sizeof(Int32) * 4 * 16;  // Int32[4] * 16

            return len;
        }

        internal uint GetByteStreamLengthGcms()
        {
            // Two 2-byte fields, one 4-byte field and 64 entries of two 4-byte integers: 2 + 2 + 4
            // + 512 = 520 bytes.
            uint len = 0u;
            len += sizeof(Int16); // MicNo
            len += sizeof(Int16); // Reserved2
            len += sizeof(Int32);
            len += sizeof(Int32) * 2 * 64; // Int32[2] * 64

            return len;
        }
    }
}
