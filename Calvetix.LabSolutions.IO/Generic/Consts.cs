namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Constants of the calibration that the MS data processing uses.
    /// The largest level count is not known from the code: 32 holds the
    /// levels a curve is made from.
    /// </summary>
    internal static class Consts
    {
        /// <summary>CalibCurve.CalFlag: the curve is not applied.</summary>
        internal const short CAL_OFF = 0;

        /// <summary>CalibCurve.CalFlag: the curve is applied.</summary>
        internal const short CAL_ON = 1;

        /// <summary>Largest number of calibration levels.</summary>
        internal const int MAX_LEVEL_NUM = 32;
    }

    /// <summary>
    /// How the identification checks the ratio of a reference ion.
    /// </summary>
    internal enum QtAbsoluteResponseModeSet : short
    {
        Unspecified = 0,
        AbsoluteResponse,
        RelativeResponse,
        AbsoluteOrRelativeResponse = 4, // 3 is "calculation only" (MassDataProcObject.ReferenceIonRatio.cs)
    }
}
