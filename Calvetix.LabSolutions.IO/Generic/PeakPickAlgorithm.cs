using System.Diagnostics.CodeAnalysis;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 「PeakPickAlgorithm」の拡張メソッドを宣言したクラスです。
    /// </summary>
    public static class PeakPickAlgorithm
    {
        /// <summary>
        /// AI ALGORITHM GC / LC かどうか?
        /// </summary>
        /// <returns>結果</returns>
        public static bool IsAIPeakPickAlgorithm(PeakPickAlgorithms algorithm)
        {
            // Covers AI_V2 and both GC-MS AI variants; AI_LC and AI_LC_V2 are not included here.
            return algorithm == PeakPickAlgorithms.AI_V2 || IsGCMSAIPeakPickAlgorithm(algorithm);
        }

        /// <summary>
        /// AI ALGORITHM for GC-MS かどうか?
        /// </summary>
        /// <returns>結果</returns>
        public static bool IsGCMSAIPeakPickAlgorithm(PeakPickAlgorithms algorithm)
        {
            return algorithm == PeakPickAlgorithms.AI_GCMS || algorithm == PeakPickAlgorithms.AI_GCMS_V2;
        }

        /// <summary>
        /// AI ALGORITHM for PeakIntelligenceForLC エンジンか?
        /// </summary>
        /// <returns>結果</returns>
        public static bool IsPeakIntelligenceForLC(PeakPickAlgorithms algorithm)
        {
            // Separate from IsAIPeakPickAlgorithm, which returns false for both LC variants.
            return algorithm == PeakPickAlgorithms.AI_LC || algorithm == PeakPickAlgorithms.AI_LC_V2;
        }
    }
}
