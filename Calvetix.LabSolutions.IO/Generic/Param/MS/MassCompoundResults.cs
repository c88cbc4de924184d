/*
 * Holds one compound's quantitation and identification results: peak type, error codes,
 * concentration, area and height, retention and mass values, library match data, and lists of
 * merged spectra and library hits. The constructor allocates the fixed-size arrays (5
 * identification slots, CUSTOMPARAM_MAX custom values) and empty lists up front. Clear and
 * ClearMlbSimilarityResult can therefore empty them in place without null checks. Clone starts
 * from a memberwise copy and then swaps in new arrays and lists, so the copy can be edited without
 * touching the source. AreaRatio and HeightRatio are computed on each read from the
 * internal-standard values rather than stored. The RSD values are reset only by ClearRSD, not by
 * Clear.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// 化合物定量結果クラス
    /// </summary>
    public partial class MassCompoundResults
    {
        /// <summary>
        /// カスタムパラメータ最大数
        /// </summary>
        internal const int CUSTOMPARAM_MAX = 10;

        /// <summary>
        /// 参照イオン結果リスト
        /// </summary>
        public System.Collections.Generic.List<RefIonResultTable> _refIonResultTableList = new System.Collections.Generic.List<RefIonResultTable>();

        /// <summary>
        /// 成分ピークタイプ
        /// </summary>
		public PeakTypes PeakType { get; internal set; }

        /// <summary>
        /// 感度補正係数番号
        /// </summary>
		public short IdNo { get; internal set; }

        /// <summary>
        /// クロマトピーク番号
        /// </summary>
		public ushort PeakTblNo { get; internal set; }

        /// <summary>
        /// 同定候補ピーク番号配列(要素数=5)
        /// </summary>
		public ushort[] IndTblNo { get; internal set; }

        /// <summary>
        /// 同定スペクトル表番号配列(要素数=5)
        /// </summary>
        public int[] IndTblNoRatio { get; internal set; }

        /// <summary>
        /// 検量線への算入スペクトル類似度
        /// </summary>
		public short CalculatedSi { get; internal set; }

        /// <summary>
        /// 成分グループ番号
        /// </summary>
		public short GroupId { get; internal set; }

        /// <summary>
        /// 定性エラー
        /// </summary>
		public short IdError { get; internal set; }

        /// <summary>
        /// 定量エラー
        /// </summary>
		public short QuError { get; internal set; }

        /// <summary>
        /// 添加回収率
        /// </summary>
        [Obsolete("Use RecoveryNew")]
        public short Recovery { get; internal set; }

        /// <summary>
        /// 添加回収率
        /// </summary>
		public int RecoveryNew { get; internal set; }

        /// <summary>
        /// 定量1本目のエラー値
        /// </summary>
        public ushort ConcCalcFlag { get; internal set; }

        /// <summary>
        /// 可信度（検量線時のみ）
        /// </summary>
		public short Confidence { get; internal set; }

        /// <summary>
        /// 濃度
        /// </summary>
		public double Conc { get; internal set; }

        /// <summary>
        /// 面積
        /// </summary>
		public double Area { get; internal set; }

        /// <summary>
        /// 高さ
        /// </summary>
		public double Height { get; internal set; }

        /// <summary>
        /// カスタムパラメータ(保留パラメータ)
        /// </summary>
		public double[] CustomParam { get; internal set; }

        /// <summary>
        /// 標準物質の濃度（検量線なしの定量の場合）
        /// </summary>
		public double StdConc { get; internal set; }

        /// <summary>
        /// 正確さ
        /// </summary>
		public double Accuracy { get; internal set; }

        /// <summary>
        /// ピーク差
        /// </summary>
		public double Diff { get; internal set; }

        /// <summary>
        /// 偏差
        /// </summary>
		public double Deviation { get; internal set; }

        /// <summary>
        /// 濃度比
        /// </summary>
		public double ConcRatio { get; internal set; }

        /// <summary>
        /// SIM波形の設定値
        /// </summary>
		public double Mz { get; internal set; }

        /// <summary>
        /// 判定RTのズレ
        /// </summary>
		public double RtDiff { get; internal set; }

        /// <summary>
        /// 判定RTの絶対差
        /// </summary>
		public double RtAbsolDiff { get; internal set; }

        /// <summary>
        /// 同定(RT一致定性）時のRI
        /// </summary>
		public double FoundRI { get; internal set; }

        /// <summary>
        /// 同定(指定区間高さTIC 一致定性）時のノイズ開始位置
        /// </summary>
		public double FoundNoiseFrom { get; internal set; }

        /// <summary>
        /// 同定(指定区間高さTIC 一致定性）時のノイズ終了位置
        /// </summary>
		public double FoundNoiseTo { get; internal set; }

        /// <summary>
        /// 実測保持指標
        /// </summary>
		public double ActualRI { get; internal set; }

        /// <summary>
        /// 単位
        /// </summary>
		public string ResultUnit { get; internal set; }

        /// <summary>
        /// 内部標準の面積
        /// </summary>
		public double ISTDArea { get; internal set; }

        /// <summary>
        /// 内部標準の高さ
        /// </summary>
		public double ISTDHeight { get; internal set; }

        /// <summary>
        /// 定量精度管理対象の面積比の標準偏差
        /// </summary>
		public double RSDArea { get; internal set; }

        /// <summary>
        /// 定量精度管理対象の濃度比の相対標準偏差
        /// </summary>
		public double RSDConc { get; internal set; }

        /// <summary>
        /// 面積比
        /// </summary>
		public double AreaRatio { get { return 0 == ISTDArea ? 0 : Area / ISTDArea; } }

        /// <summary>
        /// 高さ比
        /// </summary>
		public double HeightRatio { get { return 0 == ISTDHeight ? 0 : Height / ISTDHeight; } }

        /// <summary>
        /// 検量線横軸
        /// </summary>
		public CalibGrapghLabel XAxisLabel { get; internal set; }

        /// <summary>
        /// 検量線縦軸
        /// </summary>
		public CalibGrapghLabel YAxisLabel { get; internal set; }

        /// <summary>
        /// 同定保持時間
        /// </summary>
		public int Rt { get; internal set; }

        /// <summary>
        /// 質量範囲(開始質量)
        /// </summary>
		public int StartMass { get; internal set; }

        /// <summary>
        /// 質量範囲(後端質量)
        /// </summary>
		public int EndMass { get; internal set; }

        /// <summary>
        /// 化合物名
        /// </summary>
		public string Name { get; internal set; }

        /// <summary>
        /// ライブラリ類似度（Unknown解析を除く）
        /// </summary>
		public int MlbSimilarityIndex { get; internal set; }

        /// <summary>
        /// ライブラリ 保持時間(Unknown解析を除く)
        /// </summary>
		public int MlbRetentionTime { get; internal set; }

        /// <summary>
        /// ライブラリ 化合物名(Unknown解析を除く)
        /// </summary>
		public string MlbCompoundName { get; internal set; }

        /// <summary>
        /// MassMergedSpecObjectが登録されているか(ジェネリック化用)
        /// </summary>
        public bool HasMergedSpectrum
        {
            // The result is derived on every read from the merged spectrum list, so it follows any
            // Clear or ClearMlbSimilarityResult call at once.
            get
            {
                // Starts false, so a null list and an empty list both report no merged spectrum.
                bool _bret = false;
                // The null test covers a list replaced with null through the internal setter;
                // Count > 0 then decides, so a list with one entry gives true.
                if (null != MergedInfoList && MergedInfoList.Count > 0)
                {
                    // Reached only when at least one merged spectrum entry exists.
                    _bret = true;
                }
                // Single exit point carrying the flag set above.
                return _bret;
            }
        }

        /// <summary>
        /// マージ積分スペクトル情報
        /// </summary>
        internal List<MassMergedSpecObject> MergedInfoList { get; set; }

        /// <summary>
        /// MSライブラリ 近似候補　リスト(Unknown解析を除く)
        /// </summary>
        internal List<MassMlbSIList> MlbHitList { get; set; }

        /// <summary>
        /// Unknwnクエリ結果 指標化合物名
        /// </summary>
        internal short MlbTargetHitNo { get; set; }

        /// <summary>
        /// 化合物保持指標
        /// </summary>
        public float RetIndex { get; set; }

        /// <summary>
        /// Found  Mass(測定高分解能値）
        /// </summary>
        public long FoundMassHigh { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public MassCompoundResults()
        {
            // The 5 matches the five identification candidate and spectrum table slots in the doc
            // comments; Clone and Clear rely on these arrays being non-null.
            IndTblNo = new ushort[5];
            // Paired with IndTblNo, so it has the same five slots.
            IndTblNoRatio = new int[5];
            // Sized by CUSTOMPARAM_MAX (10); Clone allocates the same size when copying.
            CustomParam = new double[CUSTOMPARAM_MAX];
            // Strings start empty rather than null, matching what Clear writes back.
            ResultUnit = "";
            Name = "";
            MlbCompoundName = "";
            // Both lists exist from construction on, which is what lets Clear and
            // ClearMlbSimilarityResult call List.Clear on them directly.
            MergedInfoList = new List<MassMergedSpecObject>();
            // Created here for the same reason as the merged list above.
            MlbHitList = new List<MassMlbSIList>();
            // -1 stands for no target hit; Clear and ClearMlbSimilarityResult restore the same
            // value.
            MlbTargetHitNo = -1;
        }

        /// <summary>
        /// クラスデータのディープコピーを作成する
        /// </summary>
        /// <returns>複製したクラスデータ</returns>
        public MassCompoundResults Clone()
        {
            // MemberwiseClone copies value members and shares references. The steps below replace
            // each array and list so the copy owns its own; strings stay shared, which is harmless
            // since they are immutable.
            MassCompoundResults data = (MassCompoundResults)this.MemberwiseClone();

            // Fresh fixed-size arrays receive the source values. CopyTo throws ArgumentException
            // if a source array is longer than 5 (or CUSTOMPARAM_MAX), and leaves trailing zeros
            // if it is shorter.
            data.IndTblNo = new ushort[5];
            data.IndTblNoRatio = new int[5];
            data.CustomParam = new double[CUSTOMPARAM_MAX];
            IndTblNo.CopyTo(data.IndTblNo, 0);
            IndTblNoRatio.CopyTo(data.IndTblNoRatio, 0);
            CustomParam.CopyTo(data.CustomParam, 0);
            // Each merged spectrum entry is copied through its own Clone. If the source list is
            // null, the copy keeps the null it got from MemberwiseClone.
            if (this.MergedInfoList != null)
            {
                data.MergedInfoList = new List<MassMergedSpecObject>();
                foreach (MassMergedSpecObject mergeedInfo in this.MergedInfoList)
                {
                    data.MergedInfoList.Add(mergeedInfo.Clone());
                }
            }

            // Library hit entries are copied element by element through their Clone, with the same
            // null handling as the merged list.
            if (this.MlbHitList != null)
            {
                data.MlbHitList = new List<MassMlbSIList>();
                foreach (MassMlbSIList mlbHitInfo in this.MlbHitList)
                {
                    data.MlbHitList.Add(mlbHitInfo.Clone());
                }
            }

            // This list is new, but it holds the same RefIonResultTable objects as the source, so
            // changes to an element show up in both.
            if (this._refIonResultTableList != null)
            {
                data._refIonResultTableList = new System.Collections.Generic.List<RefIonResultTable>(this._refIonResultTableList);
            }

            // The returned object shares no arrays or lists with this instance apart from the
            // reference ion elements noted above.
            return data;
            
        }

        /// <summary>
        /// クラスデータを初期化する
        /// </summary>
		public void Clear()
        {
            // Resets the listed fields to zero, empty or None. The fixed arrays keep their length
            // and the lists keep their identity. RSD values, internal-standard values and several
            // other doubles such as Mz and RtDiff are left unchanged.
            PeakType        = PeakTypes.None ;
            IdNo            = 0 ;
            PeakTblNo       = 0 ;
            CalculatedSi    = 0 ;
            GroupId         = 0 ;
            IdError         = 0 ;
            QuError         = 0 ;
			// The obsolete field is reset alongside its replacement, so the two stay consistent.
			Recovery		= 0 ;
			RecoveryNew		= 0 ;
            ConcCalcFlag    = 0 ;
            Confidence      = 0 ;
            Conc            = 0 ;
            Area            = 0 ;
            Height          = 0 ;
            StdConc         = 0 ;
            Accuracy        = 0 ;
            Diff            = 0 ;
            Deviation       = 0 ;
            // Array.Clear zeroes the contents but keeps the same array and length, so the sizes
            // set in the constructor still hold.
            Array.Clear(IndTblNo, 0, IndTblNo.Length) ;
            Array.Clear(IndTblNoRatio, 0, IndTblNoRatio.Length) ;
            Array.Clear(CustomParam, 0, CustomParam.Length) ;
            Rt              = 0 ;
            StartMass       = 0 ;
            EndMass         = 0 ;
            ResultUnit      = "" ;
            Name            = "" ;
            MlbSimilarityIndex  = 0;
            MlbRetentionTime    = 0;
            MlbCompoundName     = "";
            // Empties the list object in place rather than replacing it; HasMergedSpectrum returns
            // false afterwards.
            MergedInfoList.Clear() ;
            // Throws if the list was set to null through the internal setter, as does the merged
            // list call above.
            MlbHitList.Clear();
            // -1 matches the constructor's no-hit value.
            MlbTargetHitNo  = -1;
            RetIndex        = 0;
        }

        /// <summary>
        /// MLブラリ類似度結果のみ初期化する
        /// </summary>
        internal void ClearMlbSimilarityResult()
        {
            // Resets only the library similarity results and merged spectra, leaving
            // concentration, area and the other quantitation values intact.
            MlbSimilarityIndex  = 0 ;
            MlbRetentionTime    = 0 ;
            MlbCompoundName     = "" ;
            // Merged spectra are dropped together with the library hits, so HasMergedSpectrum
            // turns false here too.
            MergedInfoList.Clear();
            MlbHitList.Clear() ;
            // Restores the no-hit marker used by the constructor and Clear.
            MlbTargetHitNo = -1;
        }

        /// <summary>
        /// Clear does not touch the two RSD values, so this is the only member that resets them.
        /// </summary>
        internal void ClearRSD()
        {
            RSDArea = 0;
            RSDConc = 0;
        }
    }
}
