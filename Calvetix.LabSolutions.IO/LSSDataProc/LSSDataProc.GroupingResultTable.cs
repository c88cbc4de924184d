/*
 * Holds a grouping result table: a header with a peak count and a version, plus one Row per group,
 * with each field tied to an XML element name through NativeStructures conversion attributes.
 * group_max has no setter and is always Rows.Count, so the group count cannot drift from the list.
 * Both Compare methods return true when they find a difference and false when everything matches,
 * which is the reverse of an equality test. The reserve arrays carry no conversion attribute and
 * are left out of every comparison.
 */
using Calvetix.LabSolutions.IO.Generic;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>グループ化結果表を表すクラス</summary>
    [System.Serializable]
    [NativeStructures.ConversionXmlType("GroupingResults")]
    public class LSSGroupingResultTable
    {
        #region パブリック定数

        /// <summary>グループ化結果表のバージョン</summary>
        internal const short LSS_GRR_TABLE_VERSION = 1;

        #endregion

        #region コンストラクタ

        /// <summary>新規作成</summary>
        public LSSGroupingResultTable()
        {
            // Rows is created here and its setter is private, so callers can change the list's
            // contents but not replace the list, and group_max always follows its count.
            Rows = new List<Row>();
        }

        #endregion

        #region プロパティ

        /// <summary>グループの個数</summary>
        [NativeStructures.ConversionXmlElement("gr_max")]
        public short group_max => (short)Rows.Count;

        /// <summary>ピーク検出・積分条件表で設定した定量ピーク数</summary>
        [NativeStructures.ConversionXmlElement("pk_qu")]
        public short peak_quaitity { get; set; }

        /// <summary>バージョン</summary>
        [NativeStructures.ConversionXmlElement("f_ver")]
        public short nVersion { get; set; }

        /// <summary>予約</summary>
        public short[] reserve { get; set; } = new short[0x1D];

        /// <summary>すべてのグループの情報リスト</summary>
        [NativeStructures.ConversionXmlList("GROUPLIST", "No", 1, "gr_max")]
        public IList<Row> Rows { get; private set; }

        #endregion

        #region パブリックメソッド

        /// <summary>グループ化結果表を複製する。</summary>
        /// <returns>グループ化結果表</returns>
        public LSSGroupingResultTable Clone()
        {
            // Delegates the copy to Tool.DeepCopy; both this class and Row are marked
            // Serializable.
            return Tool.DeepCopy<LSSGroupingResultTable>(this);
        }

        /// <summary>グループ化結果表を比較する。</summary>
        /// <param name="resultTable">比較対象のグループ化結果表</param>
        /// <returns>比較結果</returns>
        public bool Compare(LSSGroupingResultTable resultTable)
        {
            // The header is checked first and the method stops at the first mismatch; a null
            // resultTable throws here because its members are read without a check.
            if (this.group_max != resultTable.group_max ||
               this.peak_quaitity != resultTable.peak_quaitity ||
               this.nVersion != resultTable.nVersion)
            {
                return true;
            }

            // group_max already equals Rows.Count, so this check matters mostly because it lets
            // the loop below use the same index on both lists without going out of range.
            if (this.Rows.Count != resultTable.Rows.Count)
            {
                return true;
            }
            for (int no = 0; no < this.Rows.Count; no++)
            {
                // Rows are matched by position, so the same rows in a different order count as a
                // difference.
                if (this.Rows[no].Compare(resultTable.Rows[no]))
                {
                    return true;
                }
            }

            // Reached only when the header fields, the row counts and every pair of rows all
            // match.
            return false;
        }
        #endregion

        /// <summary>グループ結果情報を表すクラス</summary>
        [System.Serializable]
        [NativeStructures.ConversionXmlType("GROUPLIST")]
        public class Row
        {
            #region ctor

            /// <summary>新規作成</summary>
            public Row()
            {
                // Each row gets two fixed four-element reserve arrays; they are never compared and
                // have no XML element attribute.
                reserve1 = new short[4];
                reserve2 = new short[4];
            }
            #endregion

            #region プロパティ

            /// <summary>グループ番号(1～）</summary>
            [NativeStructures.ConversionXmlElement("gr_n")]
            public short group_no { get; set; }

            /// <summary>ピーク種フラグ</summary>
            [NativeStructures.ConversionXmlElement("pk_type")]
            public short pk_type { get; set; }

            /// <summary>グループエラーフラグ(SST エラー)</summary>
            [NativeStructures.ConversionXmlElement("gr_er")]
            public short group_error { get; set; }

            /// <summary>検量線作成したかどうか</summary>
            [NativeStructures.ConversionXmlElement("mk_crv")]
            public short make_calcurve { get; set; }

            /// <summary>予約</summary>
            public short[] reserve1 { get; set; }

            /// <summary>積分値</summary>
            [NativeStructures.ConversionXmlElement("t_a")]
            public double total_area { get; set; }

            /// <summary>ピーク高</summary>
            [NativeStructures.ConversionXmlElement("t_ht")]
            public double total_height { get; set; }

            /// <summary>濃度値</summary>
            [NativeStructures.ConversionXmlElement("t_c")]
            public double total_conc { get; set; }

            /// <summary>積分値含量(%)</summary>
            [NativeStructures.ConversionXmlElement("a_pct")]
            public double area_pct { get; set; }

            /// <summary>ピーク高含量(%)</summary>
            [NativeStructures.ConversionXmlElement("ht_pct")]
            public double height_pct { get; set; }

            /// <summary>正確さ(%)</summary>
            [NativeStructures.ConversionXmlElement("acc_pct")]
            public double dAccuracy { get; set; }

            /// <summary>偏差＋／－(%)</summary>
            [NativeStructures.ConversionXmlElement("dev_pct")]
            public double dPerDev { get; set; }

            /// <summary>検量線反映した上での濃度計算フラグ 0:無し 1:有り</summary>
            [NativeStructures.ConversionXmlElement("cal_resu")]
            public ushort conc_calc_flag { get; set; }

            /// <summary>回収率(%)</summary>
            [NativeStructures.ConversionXmlElement("rec")]
            public long recovery { get; set; }

            /// <summary>データチャネル（MUPの場合のみ有効）</summary>
            [NativeStructures.ConversionXmlElement("ch")]
            public short channel { get; set; }

            /// <summary>予約</summary>
            public short[] reserve2 { get; set; }

            #endregion

            #region オブジェクトメソッド

            /// <summary>自分自身についてのディープコピーを作成する</summary>
            /// <returns>Rowのディープコピー</returns>
            public Row Clone()
            {
                return Tool.DeepCopy<Row>(this);
            }

            /// <summary>比較対象オブジェクトとの比較を行います</summary>
            /// <param name="row">比較対象のRowオブジェクト</param>
            /// <returns>true:不一致 false:一致</returns>
            public bool Compare(Row row)
            {
                // Doubles are compared with !=, so values must match exactly; a NaN in the same
                // field of both rows still counts as a difference, because NaN != NaN is true. The
                // reserve arrays are not checked, and a null row throws.
                if (this.group_no != row.group_no ||
                    this.pk_type != row.pk_type ||
                    this.area_pct != row.area_pct ||
                    this.dPerDev != row.dPerDev ||
                    this.recovery != row.recovery ||
                    this.channel != row.channel ||
                    this.dAccuracy != row.dAccuracy ||
                    this.total_area != row.total_area ||
                    this.total_conc != row.total_conc ||
                    this.height_pct != row.height_pct ||
                    this.group_error != row.group_error ||
                    this.total_height != row.total_height ||
                    this.make_calcurve != row.make_calcurve ||
                    this.conc_calc_flag != row.conc_calc_flag)
                {
                    return true;
                }

                return false;
            }
            #endregion
        }
    }
}
