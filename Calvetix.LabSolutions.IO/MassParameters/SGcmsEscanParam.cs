using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// イベントパラメータ	
    /// </summary>
    internal class SGcmsEscanParam
    {
        /// <summary>	
        /// SIMチャネル最大数	
        /// </summary>
        public const ushort MAX_SIM_CH = 64;

        /// <summary>	
        /// 分析開始時間	
        /// </summary>
        public Int32 StartTime { get; internal set; }

        /// <summary>	
        /// 分析終了時間	
        /// </summary>
        public Int32 EndTime { get; internal set; }

        /// <summary>	
        /// クロマトをスキャンする時間	
        /// </summary>
        public Int32 Period { get; internal set; }

        /// <summary>	
        /// 1スキャンにかかる時間	
        /// </summary>
        public int ScanTime { get; internal set; }

        /// <summary>	
        /// 下限質量データ	
        /// </summary>
        public ushort LowerLimitMass { get; internal set; }

        /// <summary>	
        /// 上限質量データ	
        /// </summary>
        public ushort UpperLimitMass { get; internal set; }

        /// <summary>	
        /// 質量をスキャンする方向が昇順か降順か	
        /// </summary>
        public ushort ScanDirection { get; internal set; }

        /// <summary>	
        /// 積算するときのイオン強度の閾値	
        /// </summary>
        public ushort ThresholdIntensity { get; internal set; }

        /// <summary>	
        /// 検出器電圧のゲイン値	
        /// </summary>
        public Int16 DetHv { get; internal set; }

        /// <summary>	
        /// プローブ用ヒータ電圧	
        /// </summary>
        public Int16 ProbeHv { get; internal set; }

        /// <summary>	
        /// 登録したSIMのチャネル数	
        /// </summary>
        public ushort SimChMax { get; internal set; }

        /// <summary>	
        /// 質量検出モード	
        /// </summary>
        public ushort DetMode { get; internal set; }

        /// <summary>	
        /// 分析モード	
        /// </summary>
        public AcqModes AnalMode { get; internal set; }

        /// <summary>	
        /// TICとMCのスケール	
        /// </summary>
        public Int32 TicMcIntscale { get; internal set; }

        /// <summary>	
        /// スペクトルのスケール	
        /// </summary>
        public Int32 SpectrumIntscale { get; internal set; }

        /// <summary>	
        /// セグメント番号	
        /// </summary>
        public Int16 Segment { get; internal set; }

        /// <summary>	
        /// イベント番号	
        /// </summary>
        public Int16 Event { get; internal set; }

        /// <summary>	
        /// ターゲット質量	
        /// </summary>
        public ushort TargetMass { get; internal set; }

        /// <summary>	
        /// キーフラグメントを識別する鍵	
        /// </summary>
        public uint KeyID { get; internal set; }

        /// <summary>	
        /// Ｑ1 レゾリューション	
        /// </summary>
        public ushort Q1Resolution { get; internal set; }

        /// <summary>	
        /// Ｑ3 レゾリューション	
        /// </summary>
        public ushort Q3Resolution { get; internal set; }

        /// <summary>	
        /// コリジョンエネルギー	
        /// </summary>
        public ushort CollisionEnergy { get; internal set; }

        /// <summary>
        /// デバイス構成のタイプ	
        /// </summary>
        public short Type { get; internal set; }

        /// <summary>
        /// コンポーネント名（モジュール名）	
        /// </summary>
        public string szCompName { get; internal set; }

        /// <summary>
        /// クロマトグラム表示フラグ	
        /// </summary>
        public byte[] DispChromato = new byte[MAX_SIM_CH + 1];

        /// <summary>
        /// クロマトグラム表示m/z	
        /// </summary>
        public ushort[] DispMass = new ushort[MAX_SIM_CH + 1];

        /// <summary>
        /// クロマトグラム拡大率	
        /// </summary>
        public ushort[] DispMagni = new ushort[MAX_SIM_CH + 1];

        /// <summary>	
        /// SimChパラメータ保持リスト
        /// </summary>
        public List<SGcmsSimCh> SimChParamList { get; internal set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SGcmsEscanParam()
        {
            // SimChParamList starts empty rather than null, so a scan event with no selected-ion
            // channels can be enumerated or counted safely. Its length is not tied to SimChMax by
            // anything here, so code that reads the channels should use the list's own Count, or
            // check it against SimChMax, before indexing by channel number. The three display
            // arrays above are sized MAX_SIM_CH + 1, which gives 65 slots numbered 0 to 64, so a
            // channel number equal to MAX_SIM_CH is still a valid index into them. An index of 65
            // or more throws, so channel numbers taken from a file must stay within 0 to
            // MAX_SIM_CH.
            this.SimChParamList = new List<SGcmsSimCh>();
        }
    }
}
