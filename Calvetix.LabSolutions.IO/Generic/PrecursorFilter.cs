/*
 * Holds the settings of a precursor filter: whether to filter, the segment, search direction, m/z
 * range, base and width, group and skip counts, ion selection, and preferred and reference ions.
 * All members are plain value-type properties with public setters. Clear sets them all to zero or
 * false, and the constructor calls it. Clone and CopyTo copy every member, Clone into a new object
 * and CopyTo into an existing one.
 */
using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 親子関係情報探索フィルタ
    /// </summary>
    public class PrecursorFilter
    {
        /// <summary>フィルタリングを行うか</summary>
        public bool IsFiltering
        {
            // Unlike the other classes in this namespace, every property here has a public setter,
            // so callers outside the assembly can build a filter directly.
            get; set;
        }

        /// <summary>
        /// パラメータのソース
        /// </summary>
        public short ParamSource
        {
            get; set;
        }

        /// <summary>
        /// イベントセグメント番号 
        /// </summary>
        public short SegmentNo
        {
            get; set;
        }

        /// <summary>
        /// Precursor を探す方向の種類
        /// </summary>
        public short Sort
        {
            get; set;
        }

        /// <summary>
        /// PrecursorBand for preferred Ion
        /// </summary>
        public double PrecursorBand
        {
            get; set;
        }

        /// <summary>
        /// 最小のグループスキャン
        /// </summary>
        public short MinGroupScans
        {
            get; set;
        }

        /// <summary>
        /// 最大なスキップスキャンループ
        /// </summary>
        public short MaxSkipScanLoops
        {
            get; set;
        }

        /// <summary>
        /// 解析対象の Event を指定する
        /// </summary>
        public short ExtractByEvent
        {
            get; set;
        }

        /// <summary>
        /// すべてのプリカーサ m/z
        /// </summary>
        public short AllPrecursorMz
        {
            get; set;
        }

        /// <summary>
        /// プリカーサー m/z の選択モード
        /// </summary>
        public short MzSelectMode
        {
            get; set;
        }

        /// <summary>
        /// プリカーサ m/z Range の下限
        /// </summary>
        public double MinPrecursorMzRange
        {
            get; set;
        }

        /// <summary>
        /// プリカーサ - m/z Range の上限
        /// </summary>
        public double MaxPrecursorMzRange
        {
            get; set;
        }

        /// <summary>
        /// プリカーサ - m/z Base
        /// </summary>
        public double PrecursorMzBase
        {
            get; set;
        }

        /// <summary>
        /// PrecursorMzWidth
        /// </summary>
        public double PrecursorMzWidth
        {
            get; set;
        }

        /// <summary>
        /// 指定複合イオンの選択モード
        /// </summary>
        public short PrecursorIonSelect
        {
            get; set;
        }

        /// <summary>
        /// 探索 m/z
        /// </summary>
        public int PreferredIon
        {
            get; set;
        }

        /// <summary>
        /// 参照 m/z
        /// </summary>
        public int ReferenceIon
        {
            get; set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrecursorFilter()
        {
            // Clear sets every member to 0 or false, which are also the type defaults, so a new
            // filter has IsFiltering false and all parameters zero.
            Clear();
        }

        /// <summary>
        /// この値型メンバのコピーを作る
        /// </summary>
        /// <returns>コピーを返す</returns>
        public PrecursorFilter Clone()
        {
            // MemberwiseClone gives a full copy here because every member is a bool, short, int or
            // double. A reference-type member added later would need its own copy step, as the
            // other Clone methods in this namespace have.
            return (PrecursorFilter)this.MemberwiseClone();
        }

        /// <summary>
        /// このオブジェクトをクリアする
        /// </summary>
        public void Clear()
        {
            // フィルタリングを行わない
            IsFiltering       = false;

            // UI
            ParamSource = 0;

            // パラメータの初期化
            SegmentNo         = 0;
            Sort              = 0;
            PrecursorBand     = 0;
            MinGroupScans     = 0;
            MaxSkipScanLoops  = 0;
            ExtractByEvent    = 0;
            AllPrecursorMz    = 0;
            MzSelectMode      = 0;
            MinPrecursorMzRange    = 0;
            MaxPrecursorMzRange    = 0;
            PrecursorMzBase   = 0;
            PrecursorMzWidth  = 0;
            PrecursorIonSelect    = 0;
            PreferredIon      = 0;
            ReferenceIon      = 0;
        }

        /// <summary>
        /// メンバをコピーする
        /// </summary>
        /// <param name="dst">コピー先</param>
        internal void CopyTo(PrecursorFilter dst)
        {
            // Copies all 17 properties into an existing dst, which must not be null; the result
            // holds the same values Clone would give.
            dst.IsFiltering       = this.IsFiltering;

            dst.ParamSource = this.ParamSource;

            // パラメータの初期化
            dst.SegmentNo         = this.SegmentNo;
            dst.Sort              = this.Sort;
            dst.PrecursorBand     = this.PrecursorBand;
            dst.MinGroupScans     = this.MinGroupScans;
            dst.MaxSkipScanLoops  = this.MaxSkipScanLoops;
            dst.ExtractByEvent    = this.ExtractByEvent;
            dst.AllPrecursorMz    = this.AllPrecursorMz;
            dst.MzSelectMode      = this.MzSelectMode;
            dst.MinPrecursorMzRange    = this.MinPrecursorMzRange;
            dst.MaxPrecursorMzRange    = this.MaxPrecursorMzRange;
            dst.PrecursorMzBase   = this.PrecursorMzBase;
            dst.PrecursorMzWidth  = this.PrecursorMzWidth;
            dst.PrecursorIonSelect    = this.PrecursorIonSelect;
            dst.PreferredIon      = this.PreferredIon;
            dst.ReferenceIon      = this.ReferenceIon;
        }
    }
}
