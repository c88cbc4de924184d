/*
 * Holds one compound's quantitation setup: identification and quantitation settings, calibration
 * coefficients, a 64-level concentration array, a list of identification tables, structure data
 * and an optional standard spectrum. It also declares plain GCMS field records with their
 * container. The constructor sets working defaults, such as all concentrations at 1, factor and
 * peak coefficient at 1, type Target and event 1. Clear instead zeroes everything and sets type
 * None. Clone copies the identification list, concentrations, image bytes and standard spectrum
 * into new objects, and Compare reports true as soon as any compared field differs.
 * InitializeMassRaw keeps the raw masses consistent with the calibrated masses for the compound
 * and each identification entry. The standard spectrum is private and is stored only as a copy.
 */
using Calvetix.LabSolutions.IO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// 化合物構成情報
    /// </summary>
    public partial class MassCompoundTable
    {
        /// <summary>
        /// 同定パラメータ
        /// </summary>
        public List<MassIdentTable> _massIdentTableList;

        /// <summary>
        /// 標準スペクトル情報
        /// </summary>
        private MassStandardSpectrum _standardSpectrumData = null;

        /// <summary>
        /// 感度補正係数番号(IS）
        /// </summary>
		public short IdNo { get; set; }

        /// <summary>
        /// 成分タイプ(IS）
        /// </summary>
		public PeakTypes Type { get; set; }

        /// <summary>
        /// 成分グループ番号(REF）
        /// </summary>
		public short GrNoIs { get; set; }

        /// <summary>
        /// 感度補正係数番号（リファレンス）
        /// </summary>
		public short IdNoIs { get; set; }

        /// <summary>
        /// 成分グループ番号
        /// </summary>
		public short GroupNo { get; set; }

        /// <summary>
        /// イベント番号
        /// </summary>
		public short EventNo { get; set; }

        /// <summary>
        /// 保持時間
        /// </summary>
		public int Rt { get; set; }

        /// <summary>
        /// 同定用測定時間幅(開試料開始保持時間）
        /// </summary>
		public int StartPTime { get; set; }

        /// <summary>
        /// 同定用測定時間幅(終了保持時間）
        /// </summary>
		public int EndPTime { get; set; }

        /// <summary>
        /// 質量範囲(開始質量）
        /// </summary>
		public int StartMass { get; set; }

        /// <summary>
        /// 質量範囲(後端質量）
        /// </summary>
		public int EndMass { get; set; }

        /// <summary>
        /// 開始質量（intで読み込んできたワンタグ取得値を保持）
        /// </summary>
		public int StartMassRaw { get; internal set; }

        /// <summary>
        /// 終了質量（intで読み込んできたワンタグ取得値を保持）
        /// </summary>
		public int EndMassRaw { get; internal set; }

        /// <summary>
        /// 化合物保持指標（隣接成分を使った補正後）
        /// </summary>
		public float RetIndex { get; set; }

        /// <summary>
        /// 質量校正方法(ppmタイプ)
        /// </summary>
		public short PpmType { get; set; }

        /// <summary>
        /// タイムプログラムモードフラグ
        /// </summary>
		public short WbFlag { get; set; }

        /// <summary>
        /// 対象ピーク(立ち上がり:PK_TYPE_START / etc)
        /// </summary>
		public short PeakSelect { get; set; }

        /// <summary>
        /// 最小スペクトル類似度
        /// </summary>
		public short MinSi { get; set; }

        /// <summary>
        /// 幅
        /// </summary>
		public int Band { get; set; }

        /// <summary>
        /// 定量方法(高さ/面積）
        /// </summary>
		public short CalcBy { get; set; }

        /// <summary>
        /// 検量線式
        /// </summary>
		public short Function { get; set; }

        /// <summary>
        /// 重み付き回帰計算フラグ
        /// </summary>
		public short WeightedRegression { get; set; }

        /// <summary>
        /// ゼロ切片フラグ
        /// </summary>
		public short ZeroThrough { get; set; }

        /// <summary>
        /// Blank添加濃度
        /// </summary>
		public double RecoveryBlankConc { get; set; }

        /// <summary>
        /// 化合物名
        /// </summary>
		public string Name { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
		public string Unit { get; set; }

        /// <summary>
        /// 濃度（標準スペクトルの濃度)(SIM編集画面で使われない）
        /// </summary>
		public float[] Conc { get; set; }

        /// <summary>
        /// 添加濃度(校正用サンプル添加時のみ）
        /// </summary>
		public float Additive { get; set; }

        /// <summary>
        /// 定量に使用する標準スペクトル番号
        /// </summary>
		public short StdId { get; set; }

        /// <summary>
        /// ピーク検出感度
        /// </summary>
		public short Ppm { get; set; }

        /// <summary>
        /// ピーク係数
        /// </summary>
		public double PeakCoeff { get; set; }

        /// <summary>
        /// 校正係数
        /// </summary>
		public double FactorK { get; set; }

        /// <summary>
        /// 3次
        /// </summary>
		public double F3 { get; set; }

        /// <summary>
        /// 2次
        /// </summary>
		public double F2 { get; set; }

        /// <summary>
        /// 1次
        /// </summary>
		public double F1 { get; set; }

        /// <summary>
        /// 0次
        /// </summary>
		public double F0 { get; set; }

        /// <summary>
        /// キーナンバー
        /// </summary>
		public uint KeyId { get; set; }

        /// <summary>
        /// 連続添加濃度
        /// </summary>
		public float ConcCont { get; set; }

        /// <summary>
        /// 化合物コメント。SIM定量解析編集もしくは解析表示の定量条件調整画面で設定するコメント
        /// </summary>
		public string CompoundComment { get; set; }

        /// <summary>
        /// 閾値
        /// </summary>
		public double Threshold { get; set; }

        /// <summary>
        /// Ar注入モード
        /// </summary>
		public short ArMode { get; set; }

        /// <summary>
        /// CAS番号
        /// </summary>
		public string CasNo { get; set; }

        /// <summary>
        /// 分子式
        /// </summary>
		public string MolForm { get; set; }

        /// <summary>
        /// MSDB構造式形態
        /// </summary>
		public MsdbStructForms UsedStructForm { get; set; }

        /// <summary>
        /// MSDB修正済み構造式情報
        /// </summary>
		public byte[] ImageArray { get; set; }

        /// <summary>
        /// MSDB分子量
        /// </summary>
		public long TheoryMw { get; set; }

        /// <summary>
        /// MSDB定量イオンm/z[1]
        /// </summary>
		public short QMethod { get; set; }

        /// <summary>
        /// コメント1
        /// </summary>
		public string Comment1 { get; set; }

        /// <summary>
        /// コメント2
        /// </summary>
		public string Comment2 { get; set; }

        /// <summary>
        /// 成分タイプが ターゲットの種別かを取得します。
        /// </summary>
        /// <param name="isGcmsSolution">装置の判定フラグ(true：GCMS・false：LCMS)</param>
        /// <returns>成分タイプが ターゲットの種別かを返します</returns>
        internal bool IsTypeTargetKind(bool isGcmsSolution)
        {
            // For GCMS only Target qualifies; otherwise SurrogateSmc also does. For example, a
            // SurrogateSmc compound gives false with isGcmsSolution true and true with false.
            return isGcmsSolution ?
                Type == PeakTypes.Target :
                Type == PeakTypes.Target || Type == PeakTypes.SurrogateSmc;
        }

        /// <summary>
        /// 紐付けIDを取得します。
        /// </summary>
        internal uint LinkageKey { get; set; }

        /// <summary>
        /// 取込時モード表示を取得します。
        /// </summary>
        internal byte DisplayOnAcquisition
        {
            // Reads go through the virtual GetDisplayOnAcquisition; this class returns 0, so a
            // meaningful value comes only from an overriding type.
            get { return this.GetDisplayOnAcquisition(); }
            // The private setter is empty, so any assignment inside the class is ignored and the
            // getter still calls the virtual method.
            private set { }
        }

        /// <summary>
        /// 特定成分設定を取得します。
        /// </summary>
        internal byte SpecificCompound
        {
            // Delegates to the virtual GetSpecificCompound in the same way; the base result is 0.
            get { return this.GetSpecificCompound(); }
            // Empty setter, so assignments have no effect here either.
            private set { }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public MassCompoundTable()
        {
            // Starts as an empty list; Clear later replaces it with a new empty list instead of
            // clearing this one.
            _massIdentTableList = new List<MassIdentTable>();
            // The array from this line is replaced by the next one.
            Conc = new float[64];
            // After this line Conc holds 64 entries, each 1.0f; Clear sets 64 zeros instead.
            Conc = Enumerable.Repeat((float)1, 64).ToArray();
            // Text fields start empty, and Compare compares them with the string equality
            // operator.
            Name = "";
            Unit = "";
            CompoundComment = "";
            CasNo = "";
            MolForm = "";
            UsedStructForm = MsdbStructForms.None;
            // An empty array, not null, so Compare's SequenceEqual has a source to enumerate.
            ImageArray = new byte[0];
            Comment1 = "";
            Comment2 = "";
            // FactorK and PeakCoeff start at 1 here, but Clear sets both to 0, so a cleared
            // instance does not match a newly built one.
            FactorK = 1;
            // New compounds are Targets in event 1, while Clear gives None and event 0.
            Type = PeakTypes.Target;
            EventNo = 1;
            PeakCoeff = 1;
        }

        /// <summary>
        /// クラスデータのディープコピーを作成する
        /// </summary>
        /// <returns>複製したクラスデータ</returns>
        public MassCompoundTable Clone()
        {
            // The memberwise copy shares every reference; the steps below replace the
            // identification list, Conc, ImageArray and the standard spectrum with new objects.
            MassCompoundTable data = (MassCompoundTable)this.MemberwiseClone();

            if (null != this._massIdentTableList)
            {
                // Each identification entry is copied through MassIdentTable.Clone, so editing an
                // entry in the copy leaves the source unchanged. A null source list stays null in
                // the copy.
                data._massIdentTableList = new List<MassIdentTable>();
                foreach (MassIdentTable massIdent in this._massIdentTableList)
                {
                    data._massIdentTableList.Add(massIdent.Clone());
                }
            }

            // The copy's Conc is rebuilt as 64 ones, then the source values overwrite it from
            // index 0. A 10-entry source gives those 10 values followed by 54 ones, and a source
            // longer than 64 makes CopyTo throw.
            data.Conc = new float[64];
            data.Conc = Enumerable.Repeat((float)1, 64).ToArray();
            Conc.CopyTo(data.Conc, 0);

            // The structure image bytes go into a new array of the same length; a null source
            // leaves the copy null.
            if (null != this.ImageArray)
            {
                data.ImageArray = new byte[this.ImageArray.Length];
                this.ImageArray.CopyTo(data.ImageArray, 0);
            }

            // The standard spectrum is copied into a new MassStandardSpectrum via CopyFrom, so the
            // clone does not share it.
            if (null != _standardSpectrumData)
            {
                data._standardSpectrumData = new MassStandardSpectrum();
                data._standardSpectrumData.CopyFrom(_standardSpectrumData);
            }

            // The clone's raw masses, LinkageKey and other value fields come straight from the
            // memberwise copy.
            return data;
        }

        /// <summary>
        /// 指定クラスデータの内容と、このインスタンスを比較する
        /// </summary>
        /// <param name="trgParam">比較先のクラスデータ</param>
        /// <returns>True: 不一致 / False: 一致</returns>
        public bool Compare( MassCompoundTable trgParam )
        {
            // Any single mismatch returns true. F0–F3, ConcCont, CompoundComment, Threshold,
            // ArMode, the raw masses, the identification list and the standard spectrum are not
            // compared, so changing only those leaves the result false. Floats and doubles are
            // compared exactly, and SequenceEqual throws ArgumentNullException if either
            // ImageArray is null.
            if (IdNo != trgParam.IdNo ||
                Type != trgParam.Type ||
                GrNoIs != trgParam.GrNoIs ||
                IdNoIs != trgParam.IdNoIs ||
                GroupNo != trgParam.GroupNo ||
                EventNo != trgParam.EventNo ||
                Rt != trgParam.Rt ||
                StartPTime != trgParam.StartPTime ||
                EndPTime != trgParam.EndPTime ||
                StartMass != trgParam.StartMass ||
                EndMass != trgParam.EndMass ||
                RetIndex != trgParam.RetIndex ||
                this.PpmType != trgParam.PpmType ||
                WbFlag != trgParam.WbFlag ||
                PeakSelect != trgParam.PeakSelect ||
                MinSi != trgParam.MinSi ||
                Band != trgParam.Band ||
                CalcBy != trgParam.CalcBy ||
                Function != trgParam.Function ||
                WeightedRegression != trgParam.WeightedRegression ||
                ZeroThrough != trgParam.ZeroThrough ||
                RecoveryBlankConc != trgParam.RecoveryBlankConc ||
                Name != trgParam.Name ||
                Unit != trgParam.Unit ||
                Additive != trgParam.Additive ||
                StdId != trgParam.StdId ||
                Ppm != trgParam.Ppm ||
                PeakCoeff != trgParam.PeakCoeff ||
                FactorK != trgParam.FactorK ||
                KeyId != trgParam.KeyId ||
                CasNo != trgParam.CasNo ||
                MolForm != trgParam.MolForm ||
                UsedStructForm != trgParam.UsedStructForm ||
                !ImageArray.SequenceEqual(trgParam.ImageArray) ||
                TheoryMw != trgParam.TheoryMw ||
                QMethod != trgParam.QMethod ||
                Comment1 != trgParam.Comment1 ||
                Comment2 != trgParam.Comment2 ||
                LinkageKey != trgParam.LinkageKey)
            {
                // True means the two instances differ, following the inverted convention in the
                // doc comment.
                return true;
            }

            // Lengths are checked first so the loop below cannot index past the end of
            // trgParam.Conc.
            if (Conc.Length != trgParam.Conc.Length)
            {
                return true;
            }
            // Concentration levels are compared exactly by position; the first differing level
            // ends the comparison.
            for (int i = 0; i < Conc.Length; ++i)
            {
                if (Conc[i] != trgParam.Conc[i])
                {
                    return true;
                }
            }

            // Reached only when every compared field and every concentration level match.
            return false;
        }

        /// <summary>
        /// 初期状態に戻す
        /// </summary>
        public void Clear()
        {
            // A new list is assigned, so code still holding the old list keeps its entries. The
            // standard spectrum and the raw masses are not reset here; ClearStandardSpectrumData
            // handles the spectrum.
            _massIdentTableList = new List<MassIdentTable>();
            IdNo        = 0;
            Type        = PeakTypes.None;
            GrNoIs      = 0;
            IdNoIs      = 0;
            GroupNo     = 0;
            EventNo     = 0;
            Rt          = 0;
            StartPTime  = 0;
            EndPTime    = 0;
            StartMass   = 0;
            EndMass     = 0;
            RetIndex    = 0;
            PpmType     = 0;
            WbFlag      = 0;
            PeakSelect  = 0;
            MinSi       = 0;
            Band        = 0;
            CalcBy      = 0;
            Function    = 0;
            WeightedRegression = 0;
            ZeroThrough = 0;
            RecoveryBlankConc = 0;
            Name        = "";
            Unit        = "";
            // 64 zeros, unlike the constructor's 64 ones.
            Conc        = new float[64];
            Additive    = 0;
            StdId       = 0;
            Ppm         = 0;
            PeakCoeff   = 0;
            FactorK     = 0;
            F3          = 0;
            F2          = 0;
            F1          = 0;
            F0          = 0;
            KeyId       = 0;
            ConcCont    = 0;
            CompoundComment = "";
            Threshold   = 0;
            CasNo       = "";
            MolForm     = "";
            UsedStructForm = MsdbStructForms.None;
            // Kept non-null so Compare can still call SequenceEqual after a Clear.
            ImageArray  = new byte[0];
            TheoryMw    = 0;
            QMethod     = 0;
            Comment1    = "";
            Comment2    = "";
            LinkageKey  = 0;
        }

        /// <summary>
        /// Reconciles the compound's raw start and end masses, then those of each identification
        /// entry, using the same rule in DetermineMassRaw for massType.
        /// </summary>
        public void InitializeMassRaw( MassType massType )
        {
            // 質量校正後の値が一致しない場合は、初期低解像度の値を設定する
            StartMassRaw = DetermineMassRaw(StartMass, StartMassRaw, massType);
            // The end mass goes through the same check as the start mass, independently.
            EndMassRaw = DetermineMassRaw( EndMass, EndMassRaw, massType);

            // With a null identification list only the compound's own raw masses are reconciled.
            // The constructor and Clear always create a list, but the field is public and can be
            // set to null.
            if (null == _massIdentTableList)
            {
                // Leaves early, so only the compound's own raw masses are reconciled.
                return;
            }

            // Each identification entry is reconciled with the same massType as the compound; its
            // raw setters are internal and reachable from here.
            foreach (MassIdentTable identTable in _massIdentTableList)
            {
                // Rewrites the entry's raw start mass from its own calibrated StartMass.
                identTable.StartMassRaw = DetermineMassRaw(identTable.StartMass, identTable.StartMassRaw, massType);
                // Rewrites the entry's raw end mass from its own calibrated EndMass.
                identTable.EndMassRaw = DetermineMassRaw(identTable.EndMass, identTable.EndMassRaw, massType);
            }
        }

        /// <summary>
        /// Returns the stored raw value only if converting it with Tool.ConvertToInstPrecisionMass
        /// and casting to int gives back the calibrated mass. For example, with mass 500 a raw
        /// value that converts to 500 is kept, while one that converts to anything else is replaced
        /// by 500.
        /// </summary>
        private static int DetermineMassRaw( int mass, int massRaw, MassType massType )
        {
            // The conversion result is cast to int before the comparison, so the match is tested
            // on the integer value.
            if( mass != (int)Tool.ConvertToInstPrecisionMass( massRaw, massType ) )
            {
                // On a mismatch the calibrated mass itself becomes the raw value.
                return mass;
            }
            // The raw value already matches the calibrated mass, so it is kept as is.
            return massRaw;
        }

        /// <summary>
        /// 取込時モード表示を返します。
        /// <para>GCMS：ManageParam.ln_displayもしくはManageParam.displayに0or1を返します</para>
        /// <para>LCMS：MassCompoundに定義されているdisplayを返します</para>
        /// </summary>
        /// <returns>取込時モード表示</returns>
        protected virtual byte GetDisplayOnAcquisition()
        {
            // 使用不可の為無処理
            return byte.MinValue;
        }

        /// <summary>
        /// 特定成分設定を返します。
        /// <para>GCMS：ManageParam.ln_target_compに0or1を返します</para>
        /// <para>LCMS：MassCompoundにspecific_compoundを追加して返します</para>
        /// </summary>
        /// <returns>特定成分設定</returns>
        protected virtual byte GetSpecificCompound()
        {
            // 使用不可の為無処理
            return byte.MinValue;
        }

        /// <summary>
        /// 標準スペクトル情報をクラスに保持してるかどうか
        /// </summary>
        /// <returns>標準スペクトル情報があるか</returns>
        internal bool IsRegisteredStandardSpectrum()
        {
            // True after SetStandardSpectrumData with a non-null argument, or in a clone of an
            // instance that had one; false after ClearStandardSpectrumData.
            return _standardSpectrumData != null;
        }

        /// <summary>
        /// 標準スペクトル情報の参照を返す
        /// </summary>
        /// <returns>標準スペクトル情報</returns>
        internal MassStandardSpectrum GetStandardSpectrumDataRef()
        {
            // Returns the internal object itself, not a copy, so changes made through it alter
            // this instance. The result is null when no spectrum is stored.
            return _standardSpectrumData;
        }

        /// <summary>
        /// Stores a private copy, so later changes to the caller's object do not reach this
        /// instance; passing null clears the stored spectrum instead.
        /// </summary>
        internal void SetStandardSpectrumData(MassStandardSpectrum standardSpectrumData)
        {
            if( standardSpectrumData == null )
            {
                // Null input clears any stored spectrum rather than storing null silently.
                ClearStandardSpectrumData();
                // Stops here so CopyFrom is never called with null.
                return;
            }

            // A fresh object filled with CopyFrom takes the place of any spectrum stored before.
            _standardSpectrumData = new MassStandardSpectrum();
            _standardSpectrumData.CopyFrom(standardSpectrumData);
        }

        /// <summary>
        /// Afterwards IsRegisteredStandardSpectrum returns false and GetStandardSpectrumDataRef
        /// returns null.
        /// </summary>
        internal void ClearStandardSpectrumData()
        {
            _standardSpectrumData = null;
        }
    }

    /// <summary>
    /// GCMS化合物情報
    /// </summary>
    internal class GcmsCompoundTableParam
    {
        /// <summary>
        /// テーブル数
        /// </summary>
        public short IdMax;
        /// <summary>
        /// structバージョン
        /// </summary>
        public short Version;
        /// <summary>
        /// テーブル
        /// </summary>
        public GcmsCompoundTable[] CompTbl;
    }

    /// <summary>
    /// GCMS化合物情報
    /// </summary>
    internal class GcmsCompoundTable 
    {
        /// <summary>
        /// 感度補正係数番号(IS）
        /// </summary>
        public short IdNo;
        /// <summary>
        /// 成分タイプ
        /// </summary>
        public short Type;
        /// <summary>
        /// グループ番号(IS）
        /// </summary>
        public short IsGroupNo;
        /// <summary>
        /// ID番号(IS）
        /// </summary>
        public short IsIdNo;
        /// <summary>
        /// 成分グループ番号
        /// </summary>
        public short GroupNo;
        /// <summary>
        /// 質量
        /// </summary>
        public ushort Mass;
        /// <summary>
        /// 標準保持時間
        /// </summary>
        public int RetentionTime;
        /// <summary>
        /// 処理開始時間
        /// </summary>
        public int StartProcessingTime;
        /// <summary>
        /// 処理終了時間
        /// </summary>
        public int EndProcessingTime;
        /// <summary>
        /// 半値幅
        /// </summary>
        public float PeakWidth;
        /// <summary>
        /// ベースドリフト
        /// </summary>
        public float BaseDrift;
        /// <summary>
        /// ピーク角度スロープ
        /// </summary>
        public float PeakSlope;
        /// <summary>
        /// タイムプログラムモードフラグ
        /// </summary>
        public short TimeProgramUseFlag;
        /// <summary>
        /// 高感度モードフラグ
        /// </summary>
        public short WindowBandFlag;
        /// <summary>
        /// 複数ピーク判別フラグ
        /// </summary>
        public short MultiPeakIdentify;
        /// <summary>
        /// 最小類似度
        /// </summary>
        public short MinSimilarityIndex;
        /// <summary>
        /// 幅
        /// </summary>
        public int Band;
        /// <summary>
        /// 定性方法
        /// </summary>
        public short CalcBy;
        /// <summary>
        /// 解析方法/検量線式
        /// </summary>
        public short Function;
        /// <summary>
        /// 重付回帰計算フラグ
        /// </summary>
        public short WeightedRegression;
        /// <summary>
        /// ゼロ切片フラグ
        /// </summary>
        public short ZeroThrough;
        /// <summary>
        /// Recovery用Blank添加濃度
        /// </summary>
        public double RecoveryBlankConc;
        /// <summary>
        /// 化合物名
        /// </summary>
        public string CompoundName;
        /// <summary>
        /// 単位
        /// </summary>
        public string Unit;
        /// <summary>
        /// 濃度（標準スペクトルの濃度)
        /// </summary>
        public float[] Conc;
        /// <summary>
        /// 添加濃度(校正用サンプル添加時のみ）
        /// </summary>
        public float Additive;
        /// <summary>
        /// 連続添加濃度
        /// </summary>
        public float ConcContinuing;
        /// <summary>
        ///　イベント番号
        /// </summary>
        public short EventNo;
        /// <summary>
        /// 保持指標
        /// </summary>
        public float RetentionIndex;
        /// <summary>
        /// ノイズ開始保持時間
        /// </summary>
        public int NoiseStartTime;
        /// <summary>
        /// ノイズ終了保持時間
        /// </summary>
        public int NoiseEndTime;
        /// <summary>
        /// キーナンバー
        /// </summary>
        public uint KeyId;
        /// <summary>
        /// MRM用プリカーサーマス
        /// </summary>
        public ushort MRMPrecursorMass;
        /// <summary>
        /// 定量に使用する標準スペクトル番号
        /// </summary>
        public short StdID;
        /// <summary>
        /// ピーク係数
        /// </summary>
        public double PeakCoeff;
        /// <summary>
        /// 取込時表示
        /// </summary>
        public Byte ByDisplay;
        /// <summary>
        /// 特定成分
        /// </summary>
        public Byte BySpecificComp;
        /// <summary>
        /// 閾値
        /// </summary>
        public double Threshold;
    }
}
