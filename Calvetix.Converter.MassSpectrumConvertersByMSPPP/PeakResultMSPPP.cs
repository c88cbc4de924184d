using System;

namespace Calvetix.Converter.MassSpectrumConvertersByMSPPP
{
    /// <summary>
    /// ピーク検出管理クラス
    /// </summary>
    public class PeakResultMSPPP
    {
        /// <summary>
        /// 検出したセントロイドスペクトルの中央index
        /// </summary>
        public UInt32 CenterIndex { set; get; }
        /// <summary>
        /// 検出したスペクトルの左端index
        /// </summary>
        public UInt32 LeftIndex { set; get; }
        /// <summary>
        /// 検出したスペクトルの右端index
        /// </summary>
        public UInt32 RightIndex { set; get; }

        /// <summary>
        /// ピーク強度
        /// </summary>
        public UInt32 Intensity { set; get; }

        /// <summary>
        /// 飽和スペクトル
        /// </summary>
        public bool IsSaturated { set; get; }

        /// <summary>
        /// ピークの中央座標位置（10μu単位で座標の基点は先頭スペクトルデータ1u = 10Mu）
        /// </summary>
        public float Center { set; get; }
        /// <summary>
        /// ピークの左端座標位置（10μu単位で座標の基点は先頭スペクトルデータ1u = 10Mu）
        /// </summary>
        public float LeftCut { set; get; }
        /// <summary>
        /// ピークの右端座標位置（10μu単位で座標の基点は先頭スペクトルデータ1u = 10Mu）
        /// </summary>
        public float RightCut { set; get; }

        /// <summary>
        /// ピーク判定済み/未判定
        /// </summary>
        public bool IsDecchiage { set; get; }

        /// <summary>
         /// コピー用メソッド
         /// </summary>
         /// <returns>コピー結果</returns>
        public PeakResultMSPPP Clone()
        {
            // A shallow copy is a full copy here, because every field is a value type.
            return (PeakResultMSPPP)MemberwiseClone();
        }
    }
}
