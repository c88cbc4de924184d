using System;
using System.Runtime.InteropServices.ComTypes;


using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    #region スペクトルの１直線
    /// <summary>
    /// スペクトルの１直線を定義
    /// </summary>
    internal struct TlmSpecDataPoint
    {
        /// <summary>
        /// Saturateしているかどうか
        /// </summary>
        public bool Saturate { get; set; }

        /// <summary>
        /// MRM Q1 Mass
        /// </summary>
        public Int32 MRMQ1Mass { get; set; }

        /// <summary>
        /// Mass
        /// </summary>
        public Int32 Mass { get; set; }

        /// <summary>
        /// Intensity
        /// </summary>
        public double Intensity { get; set; }
    }
    #endregion
    
    #region 単チェンネルのスペクトル
    /// <summary>
    /// 単チェンネルのスペクトルを定義
    /// </summary>
    internal class TlmSpecDataMap
    {
        /// <summary>
        /// DataCount
        /// </summary>
        public uint DataCount { get; set; }

        /// <summary>
        /// TotalLoopTime
        /// </summary>
        public double TotalLoopTime { get; set; }

        /// <summary>
        /// StartMass
        /// </summary>
        public Int32 StartMass { get; set; }

        /// <summary>
        /// EndMass
        /// </summary>
        public Int32 EndMass { get; set; }

        /// <summary>
        /// 1直線のデータ
        /// </summary>
        public TlmSpecDataPoint[] DataArray { get; set; }

    }
    #endregion
}
