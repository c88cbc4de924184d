/*
 * Holds the noise-spectrum method settings: three retention-time ranges kept as parallel arrays
 * indexed 0–2, an enable flag per range, a value N and a flag for computing noise from the current
 * data. The constructor fills defaults, Clone copies the arrays so the copy can be edited on its
 * own, and Compare returns true when any setting differs.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LabSolutions.IO;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// ノイズスペクトラム法パラメータクラス
    /// </summary>
    public class PDANoiseSpectrumParam
    {
        #region 定数
        public const int NOISE_SPECTRUM_RT_RANGE_MAX = 3;
        #endregion

        #region パラメータ
        public Int16[] EnableRange { get; set; }
        public Int32[] StartMin { get; set; }
        public Int32[] EndMin { get; set; }
        public bool ComputeNoiseFromCurrentData { get; set; }
        public Double N { get; set; }
        #endregion

        #region Method

        public PDANoiseSpectrumParam()
        {
            N = -1;
            StartMin = new Int32[NOISE_SPECTRUM_RT_RANGE_MAX];
            EndMin = new Int32[NOISE_SPECTRUM_RT_RANGE_MAX];
            // Every range defaults to start 20 and end 100.
            for (int i = 0; i < NOISE_SPECTRUM_RT_RANGE_MAX; i++)
            {
                StartMin[i] = 20;
                EndMin[i] = 100;
            }
            EnableRange = new Int16[NOISE_SPECTRUM_RT_RANGE_MAX];
            // A new Int16 array is all zeros, so only range 0 starts enabled.
            this.EnableRange[0] = 1;

            ComputeNoiseFromCurrentData = false;
        }
        /// <summary>[C#] Copy を実現する。(MSDN の記載から流用)
        /// 参考：http://msdn.microsoft.com/ja-jp/library/ms233788.aspx </summary>
        public PDANoiseSpectrumParam Clone()
        {
            var copy = (PDANoiseSpectrumParam)this.MemberwiseClone();
            // MemberwiseClone shares array references, so each array is cloned again; the ?.
            // leaves a null array null instead of throwing.
            copy.EnableRange = (Int16[])this.EnableRange?.Clone();
            copy.StartMin = (Int32[])this.StartMin?.Clone();
            copy.EndMin = (Int32[])this.EndMin?.Clone();
            return copy;
        }
        internal bool Compare(PDANoiseSpectrumParam trgParam)
        {
            if (this.ComputeNoiseFromCurrentData != trgParam.ComputeNoiseFromCurrentData ||
               this.N != trgParam.N)
            {
                return true;
            }
            // The loops run over this instance's array lengths and index trgParam's arrays with
            // the same index, so trgParam's arrays must be at least as long. Any extra elements in
            // trgParam are not compared.
            for (int i = 0; i < EnableRange.Length; i++)
            {
                if (this.EnableRange[i] != trgParam.EnableRange[i])
                {
                    return true;
                }
            }
            for (int i = 0; i < StartMin.Length; i++)
            {
                if (this.StartMin[i] != trgParam.StartMin[i])
                {
                    return true;
                }
            }
            for (int i = 0; i < EndMin.Length; i++)
            {
                if (this.EndMin[i] != trgParam.EndMin[i])
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
