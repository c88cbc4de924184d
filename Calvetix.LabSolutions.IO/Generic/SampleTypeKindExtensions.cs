/*
 * Classifies sample kinds into control kinds, matrix spike kinds, and kinds that have a standard
 * concentration. HasStandardConcentration builds on the first two checks, so a kind added to
 * either group also reports a standard concentration.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// <see cref="SampleTypeKind"/>の拡張メソッドのクラスです。
    /// </summary>
    public static class SampleTypeKindExtensions
    {
        /// <summary>
        /// <see cref="SampleTypeKind.Control|SampleTypeKind.CC"/>ならばtrueを返し、
        /// それ以外はfalseを返します。
        /// </summary>
        /// <param name="sampleType">判定するサンプル種別</param>
        public static bool IsControlKind(this SampleTypeKind sampleType)
        {
            return (sampleType == SampleTypeKind.Control)
                || (sampleType == SampleTypeKind.CC);
        }

        /// <summary>
        /// <see cref="SampleTypeKind.MatrixSpike|SampleTypeKind.MatrixSpikeDup"/>ならばtrueを返し、
        /// それ以外はfalseを返します。
        /// </summary>
        /// <param name="sampleType">判定するサンプル種別</param>
        public static bool IsMatrixSpikeKind(this SampleTypeKind sampleType)
        {
            return (sampleType == SampleTypeKind.MatrixSpike)
                || (sampleType == SampleTypeKind.MatrixSpikeDup);
        }

        /// <summary>
        /// 引数の<see cref="SampleTypeKind"/>が
        /// 標準濃度を持つ種別でtrue
        /// 持たない種別でfalseを返します。
        /// </summary>
        /// <param name="sampleType">判定するサンプル種別</param>
        public static bool HasStandardConcentration(this SampleTypeKind sampleType)
        {
            // Standard and UnknownSystem are the only kinds outside those two groups that return
            // true.
            return (SampleTypeKind.Standard == sampleType)
                || sampleType.IsControlKind()
                || sampleType.IsMatrixSpikeKind()
                || SampleTypeKind.UnknownSystem == sampleType;
        }
    }
}
