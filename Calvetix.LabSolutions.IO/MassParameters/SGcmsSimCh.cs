using System;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// ＳＩＭチャンネルパラメータ
    /// </summary>
    internal class SGcmsSimCh
    {
        /// <summary>
        //	データ間隔
        /// </summary>
        public ushort SimMass { get; internal set; }

        /// <summary>
        //	Ｍ／Ｚ
        /// </summary>
        public ushort SimRf { get; internal set; }

        /// <summary>
        //	レンジ幅
        /// </summary>
        public ushort MicroScanWidth { get; internal set; }

        /// <summary>
        //	サンプリング時間
        /// </summary>
        public ushort SimSamplingTime { get; internal set; }

        /// <summary>
        //	ベース値
        /// </summary>
        public Int32 SimBase { get; internal set; }

        /// <summary>
        //	クロマ表示フラグ0-9
        /// </summary>
        public Int16 DispChromato { get; internal set; }

        /// <summary>
        //	クロマ表示拡大率
        /// </summary>
        public ushort DispMagni { get; internal set; }

        /// <summary>
        //	プリカーサーマス
        /// </summary>
        public ushort MRMPrecursorMass { get; internal set; }

        /// <summary>
        //	コリジョンエネルギー
        /// </summary>
        public ushort CollisionEnergy { get; internal set; }
    }
}
