using System;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// プロファイルグループパラメータ	
    /// </summary>
    internal class SGcmsProfileParam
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
        /// データ個数	
        /// </summary>
        public uint DataNo { get; internal set; }

        /// <summary>	
        /// 下限質量データ	
        /// </summary>
        public ushort LowerLimitMass { get; internal set; }

        /// <summary>	
        /// 上限質量データ	
        /// </summary>
        public ushort UpperLimitMass { get; internal set; }

        /// <summary>	
        /// スキャン方向	
        /// </summary>
        public ushort ScanDirection { get; internal set; }

        /// <summary>	
        /// スキャン開始RF	
        /// </summary>
        public ushort StartRf { get; internal set; }

        /// <summary>	
        /// 補正値	
        /// </summary>
        public Int16 Drf { get; internal set; }

        /// <summary>	
        /// 検出器印加電圧(増幅率)	
        /// </summary>
        public Int16 DetHv { get; internal set; }

        /// <summary>	
        /// プローブ用ヒータ印加電圧	
        /// </summary>
        public ushort ProbeHv { get; internal set; }

        /// <summary>	
        /// 検出モード	
        /// </summary>
        public ushort DetMode { get; internal set; }
    }
}
