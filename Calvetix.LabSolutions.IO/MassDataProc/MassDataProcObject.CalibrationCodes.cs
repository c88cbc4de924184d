namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // Codes the group-calibration piece (Calvetix/TalleDex/IO/MassDataProc) compares by name.
    public partial class CalibPeak
    {
        /// <summary>Codes of DeFlag (0: the point is used; MassDataProcObject.CalibInfo.cs tests DeFlag == 0).</summary>
        public static class DefectivePeakRemoval
        {
            public const short None = 0;
        }
    }

    internal partial class CalibGroupObject
    {
        /// <summary>Codes of QuantitationParam.DeleteGroupingprocess (the number is not known from the code).</summary>
        internal static class DELETE_GROUPINGPROCESS
        {
            internal const short AF_MAKECURVE = 1;
        }
    }

    public partial class MassDataProcObject
    {
        /// <summary>Quantitation method codes the group-calibration piece names.</summary>
        private static class Method
        {
            internal const short InternalStandardMethod = (short)QuantCorrectMethod.Is;
        }
    }
}

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    public partial class MassCompoundResults
    {
        /// <summary>Bits of IdError: the bit whose peak a calibration point takes (the identified bit, 0x0001).</summary>
        public static class ErrorType
        {
            public const short NoSpecifiedPeak = (short)Generic.Tool.IdErrorBitValue.eCorrectMassResult;
        }
    }
}
