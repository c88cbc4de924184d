namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// <see cref="PeakTypes"/>の拡張メソッドのクラスです。
    /// </summary>
    public static class PeakTypesExtensions
    {
        /// <summary>
        /// <see cref="PeakTypes.Ref | PeakTypes.IsRef"/>ならばtrueを返し、
        /// それ以外はfalseを返します。
        /// </summary>
        /// <param name="peakType"><see cref="PeakTypes"/>のインスタンス</param>
        public static bool IsReference(this PeakTypes peakType)
        {
            // IsRef counts as both a reference and an internal standard.
            return (peakType == PeakTypes.Ref) || (peakType == PeakTypes.IsRef);
        }

        /// <summary>
        /// <see cref="PeakTypes.Is | PeakTypes.IsRef"/>ならばtrueを返し、
        /// それ以外はfalseを返します。
        /// </summary>
        /// <param name="peakType"><see cref="PeakTypes"/>のインスタンス</param>
        public static bool IsInternalStandard(this PeakTypes peakType)
        {
            // IsRef counts here too, so a peak can satisfy both this and IsReference.
            return (peakType == PeakTypes.Is) || (peakType == PeakTypes.IsRef);
        }
    }
}
