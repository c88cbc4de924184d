using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// ＨＰＭＦチャンネルパラメータ	
    /// </summary>
    internal class SGcmsHpmfCh
    {
        /// <summary>	
        /// ＨＰＭＦスレッショルド値	
        /// </summary>
        public ushort Thresholdmass { get; internal set; }
        /// <summary>	
        /// ＨＰＭＦスレッショルドRF値	
        /// </summary>
        public ushort Thresholdrf { get; internal set; }
    }

    /// <summary>
    /// ＨＰＭＦパラメータ	
    /// </summary>
    internal class SGcmsHpmfParam
    {
        /// <summary>	
        /// 開始時間	
        /// </summary>
        public Int32 StartTime { get; internal set; }

        /// <summary>	
        /// 終了時間	
        /// </summary>
        public Int32 EndTime { get; internal set; }

        /// <summary>	
        /// クロマトをスキャンする時間	
        /// </summary>
        public Int32 Period { get; internal set; }

        /// <summary>	
        /// 検出器印加電圧(増幅率)	
        /// </summary>
        public Int16 DetHv { get; internal set; }

        /// <summary>	
        /// プローブ用ヒータ印加電圧	
        /// </summary>
        public Int16 ProbeHv { get; internal set; }

        /// <summary>	
        /// 検出モード	
        /// </summary>
        public ushort DetMode { get; internal set; }

        /// <summary>	
        /// ＨＰＭＦのチャネル数	
        /// </summary>
        public ushort HpmfChMax { get; internal set; }

        /// <summary>
        /// ＨＰＭＦチャンネルパラメータ保持リスト
        /// </summary>
        public List<SGcmsHpmfCh> HpmfChParamList { get; internal set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SGcmsHpmfParam()
        {
        }
    }
}
