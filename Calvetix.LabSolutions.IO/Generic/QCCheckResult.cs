/*
 * QC check outcomes numbered 0 to 7 by position, so default(QCCheckResult) is AccuracyError.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum QCCheckResult
    {
        AccuracyError,
        DevPercentError,
        QuantitativeRangeHigh,
        QuantitativeRangeLow,
        NoInterceptHigh,
        NoInterceptLow,
        QuantLimitLess,
        DetectLimitLess
    }
}
