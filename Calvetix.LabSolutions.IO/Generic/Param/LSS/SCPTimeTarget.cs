/*
 * Holds fraction-collector delay times and per-fraction collection records, copied from
 * report-table structs of several layouts (old, VER1, VER3 and current) into serializable objects.
 * FractionDelayTime is filled by one of four SetFractionDelayTime overloads, picked at compile
 * time by the struct type the caller passes. FractionData is built by one of three constructors.
 * Fields that an older layout does not carry get fixed defaults, so every object has the same
 * members whichever layout it came from. Clone on either class returns the result of Tool.DeepCopy
 * applied to the object.
 */
using System;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.LSS
{
    /// <summary>
    /// (SCP) グループ遅延の情報を格納するクラスです。
    /// </summary>
    [global::System.Serializable]
    public class FractionDelayTime
    {
        /// <summary>
        /// ポンプ、オートサンプラーグループ遅延
        /// </summary>
        public int DelayTime;
        /// <summary>
        /// 検出器B(PDA)グループ遅延
        /// </summary>
        public int DetB_DelayTime;
        /// <summary>
        /// 検出器C(FLD)グループ遅延
        /// </summary>
        public int DetC_DelayTime;
        /// <summary>
        /// 検出器D(RID)グループ遅延
        /// </summary>
        public int DetD_DelayTime;
        /// <summary>
        /// 検出器PDA(不使用)グループ遅延
        /// </summary>
        public int DetPDA_DelayTime;
        /// <summary>
        /// MSグループ遅延
        /// </summary>
        public int DetMS_DelayTime;

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates instances. Every
        /// delay starts at zero until a SetFractionDelayTime overload overwrites it.
        /// </summary>
        internal FractionDelayTime()
        {
            DelayTime = 0;
            DetB_DelayTime = 0;
            DetC_DelayTime = 0;
            DetD_DelayTime = 0;
            DetPDA_DelayTime = 0;
            DetMS_DelayTime = 0;
        }
        #region SetFractionDelayTime
        /// <summary>
        /// The old table layout carries only the pump/autosampler delay, so the five detector
        /// delays are reset to zero. Without these resets, a reused object would keep detector
        /// values from an earlier table of a newer layout.
        /// </summary>
        internal void SetFractionDelayTime(LSSFractionReportTableStruct.S_LSS_FRACREP_TABLE_OLD fracTable)
        {
            DelayTime = fracTable.delay;
            DetB_DelayTime = 0;
            DetC_DelayTime = 0;
            DetD_DelayTime = 0;
            DetPDA_DelayTime = 0;
            DetMS_DelayTime = 0;
        }
        /// <summary>
        /// VER1, VER3 and the current layout all carry every delay field. These three overloads
        /// therefore copy the same six fields one to one and differ only in the struct type they
        /// accept.
        /// </summary>
        internal void SetFractionDelayTime(LSSFractionReportTableStruct.S_LSS_FRACREP_TABLE_VER1 fracTable)
        {
            DelayTime = fracTable.delay;
            DetB_DelayTime = fracTable.detB_delay;
            DetC_DelayTime = fracTable.detC_delay;
            DetD_DelayTime = fracTable.detD_delay;
            DetPDA_DelayTime = fracTable.detPDA_delay;
            DetMS_DelayTime = fracTable.detMS_delay;
        }
        internal void SetFractionDelayTime(LSSFractionReportTableStruct.S_LSS_FRACREP_TABLE_VER3 fracTable)
        {
            DelayTime = fracTable.delay;
            DetB_DelayTime = fracTable.detB_delay;
            DetC_DelayTime = fracTable.detC_delay;
            DetD_DelayTime = fracTable.detD_delay;
            DetPDA_DelayTime = fracTable.detPDA_delay;
            DetMS_DelayTime = fracTable.detMS_delay;
        }
        internal void SetFractionDelayTime(LSSFractionReportTableStruct.S_LSS_FRACREP_TABLE fracTable)
        {
            DelayTime = fracTable.delay;
            DetB_DelayTime = fracTable.detB_delay;
            DetC_DelayTime = fracTable.detC_delay;
            DetD_DelayTime = fracTable.detD_delay;
            DetPDA_DelayTime = fracTable.detPDA_delay;
            DetMS_DelayTime = fracTable.detMS_delay;
        }
        #endregion

        #region ICloneable メンバー

        /// <summary>
        /// このオブジェクトの複製を実行します。
        /// </summary>
        /// <returns>コピー先オブジェクト</returns>
        public FractionDelayTime Clone()
        {
            return Tool.DeepCopy<FractionDelayTime>(this);
        }

        #endregion
    }

    /// <summary>
    /// 02RC(Report Card)のフラクションコレクター情報を格納するクラスです。
    /// </summary>
    [global::System.Serializable]
    public class FractionData
    {
        /// <summary>
        /// バイアル位置番号
        /// </summary>
        public ushort Vial { get; internal set; }

        /// <summary>
        /// フラクション番号
        /// </summary>
        public short AcqFrc { get; internal set; }

        /// <summary>
        /// シリンジ番号
        /// </summary>
        public short AcqSil { get; internal set; }

        /// <summary>
        /// トレイ番号
        /// </summary>
        public short Tray { get; internal set; }

        /// <summary>
        /// 開始時間
        /// </summary>
        public int StartTime { get; internal set; }

        /// <summary>
        /// 終了時間
        /// </summary>
        public int EndTime { get; internal set; }

        /// <summary>
        /// 開始時間の抽出イオン
        /// </summary>
        public int[] StartTargetMZ { get; internal set; }

        /// <summary>
        /// 終了時間の抽出イオン
        /// </summary>
        public int[] EndTargetMZ { get; internal set; }

        /// <summary>
        /// ベースピークイオン
        /// </summary>
        public int BasePeakMZ { get; internal set; }

        /// <summary>
        /// バイアルポジションの文字列
        /// </summary>
        public string VialString { get; internal set; }

        /// <summary>
        /// バイアルポジションの表示タイプ
        /// <br>※フラクションコレクター2対応</br>
        /// <br>0 : 数値でバイアルポジションを表示</br>
        /// <br>1 : 英数字でバイアルポジションを表示</br>
        /// <br>※ver.8.12未満はこの値を保存していない</br>
        /// </summary>      
        public short VialIndicateType { get; internal set; }

        /// <summary>
        /// 開始判定チャンネル
        /// <br>※フラクションコレクター2対応</br>
        /// <br>0 : NONE</br>
        /// <br>1 : A/D 1</br>
        /// <br>2 : A/D 2</br>
        /// <br>3 : A/D 3</br>
        /// <br>4 : A/D 4</br>
        /// <br>※ver.8.12未満の場合固定で 1 を保存</br>
        /// </summary>
        public short StartTriggerCh { get; internal set; }

        /// <summary>
        /// 終了判定チャンネル
        /// <br>※フラクションコレクター2対応</br>
        /// <br>0 : NONE</br>
        /// <br>1 : A/D 1</br>
        /// <br>2 : A/D 2</br>
        /// <br>3 : A/D 3</br>
        /// <br>4 : A/D 4</br>
        /// <br>※ver.8.12未満の場合固定で 1 を保存</br>
        /// </summary>
        public short EndTriggerCh { get; internal set; }

        /// <summary>
        /// 開始判定高さ
        /// <br>※フラクションコレクター2対応</br>
        /// <br>※ver.8.12未満の場合固定で 0 を保存</br>
        /// </summary>
        public double StartHeight { get; internal set; }

        /// <summary>
        /// 終了判定高さ
        /// <br>※フラクションコレクター2対応</br>
        /// <br>※ver.8.12未満の場合固定で 0 を保存</br>
        /// </summary>
        public double EndHeight { get; internal set; }

        /// <summary>
        /// 開始判定勾配
        /// <br>※フラクションコレクター2対応</br>
        /// <br>※ver.8.12未満の場合固定で 0 を保存</br>
        /// </summary>
        public double StartSlope { get; internal set; }

        /// <summary>
        /// 終了判定勾配
        /// <br>※フラクションコレクター2対応</br>
        /// <br>※ver.8.12未満の場合固定で 0 を保存</br>
        /// </summary>
        public double EndSlope { get; internal set; }

        /// <summary>
        /// Old-layout records have no tray, target m/z, base-peak or vial-string fields. The two
        /// m/z properties get new two-element arrays of zeros, the base peak becomes 0, the vial
        /// string becomes empty, and InitializeByVersion(0) fills the remaining fields.
        /// </summary>
        internal FractionData(LSSFractionReportTableStruct.S_LSS_FRACREP_OLD fractionData)
        {
            #region 各種数値の格納
            this.Vial = fractionData.vial;
            this.AcqFrc = fractionData.nAcqFrc;
            this.AcqSil = fractionData.nAcqSil;
            this.StartTime = fractionData.s_time;
            this.EndTime = fractionData.e_time;
            this.StartTargetMZ = Enumerable.Repeat(0, 2).ToArray();
            this.EndTargetMZ = Enumerable.Repeat(0, 2).ToArray();
            this.BasePeakMZ = 0;
            this.VialString = string.Empty;
            #endregion //各種数値の格納

            // Version 0 satisfies both tests in InitializeByVersion. Tray is zeroed, both trigger
            // channels become 1, and the vial indicate type, heights and slopes become 0.
            this.InitializeByVersion(0);
        }

        /// <summary>
        /// VER3 records carry tray, target m/z arrays, base peak and a byte-array vial string,
        /// which Tool.BytesToString turns into text. The m/z properties are assigned the struct's
        /// array references directly, with no copy made here.
        /// </summary>
        internal FractionData(LSSFractionReportTableStruct.S_LSS_FRACREP_VER3 fractionData)
        {
            #region 各種数値の格納
            this.Vial = fractionData.vial;
            this.AcqFrc = fractionData.nAcqFrc;
            this.AcqSil = fractionData.nAcqSil;
            this.Tray = fractionData.nTray;
            this.StartTime = fractionData.s_time;
            this.EndTime = fractionData.e_time;
            this.StartTargetMZ = fractionData.lStartTargetMZ;
            this.EndTargetMZ = fractionData.lEndTargetMZ;
            this.BasePeakMZ = fractionData.lBasePeakMZ;
            this.VialString = Tool.BytesToString(fractionData.szVialString);
            #endregion //各種数値の格納

            // With version 3 the first test in InitializeByVersion (2 >= 3) is false, so the Tray
            // just read from nTray is kept. The second test (3 >= 3) is true, so the trigger,
            // height, slope and vial indicate fields take their defaults.
            this.InitializeByVersion(3);
        }

        /// <summary>
        /// The current layout supplies every field, including the vial indicate type and the start
        /// and end trigger settings. InitializeByVersion is not called here, so no value is
        /// defaulted.
        /// </summary>
        internal FractionData(LSSFractionReportTableStruct.S_LSS_FRACREP fractionData)
        {
            #region 各種数値の格納
            this.Vial = fractionData.vial;
            this.AcqFrc = fractionData.nAcqFrc;
            this.AcqSil = fractionData.nAcqSil;
            this.Tray = fractionData.nTray;
            this.StartTime = fractionData.s_time;
            this.EndTime = fractionData.e_time;
            this.StartTargetMZ = fractionData.lStartTargetMZ;
            this.EndTargetMZ = fractionData.lEndTargetMZ;
            this.BasePeakMZ = fractionData.lBasePeakMZ;
            this.VialString = Tool.BytesToString(fractionData.szVialString);
            this.VialIndicateType = fractionData.vialIndicateType;
            this.StartTriggerCh = fractionData.startTriggerCh;
            this.StartHeight = fractionData.startHeight;
            this.StartSlope = fractionData.startSlope;
            this.EndTriggerCh = fractionData.endTriggerCh;
            this.EndHeight = fractionData.endHeight;
            this.EndSlope = fractionData.endSlope;
            #endregion //各種数値の格納
        }

        /// <summary>
        /// Applies defaults for layouts that lack fields, using inclusive upper bounds. Version 2
        /// or lower clears Tray. Version 3 or lower sets VialIndicateType to 0, both trigger
        /// channels to 1, and the heights and slopes to 0.0. Both constructors call it last, after
        /// every field their struct provides has been copied.
        /// </summary>
        private void InitializeByVersion(short version)
        {
            if (2 >= version)
            {
                this.Tray = 0;
            }

            if (3 >= version)
            {
                this.VialIndicateType = 0;
                this.StartTriggerCh = 1;
                this.StartHeight = 0.0;
                this.StartSlope = 0.0;
                this.EndTriggerCh = 1;
                this.EndHeight = 0.0;
                this.EndSlope = 0.0;
            }
        }

        #region ICloneable メンバー

        /// <summary>
        /// このオブジェクトの複製を実行します。
        /// </summary>
        /// <returns>コピー先オブジェクト</returns>
        public FractionData Clone()
        {
            return Tool.DeepCopy<FractionData>(this);
        }
        #endregion

    }
}
