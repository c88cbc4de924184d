namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    // Codes of the MS method and result tables under the names the stateless processing API
    // (Processing/IdentificationMs.cs, CalibrationMs*.cs) compares them with. The numbers are those the
    // MassDataProc code uses for the same fields (literals there), except where a remark says otherwise.
    public partial class MassCompoundTable
    {
        /// <summary>WbFlag: 0 unset (take the common setting), 1 window around the RT, 2 fixed band (MassDataProcObject.CompoundTableSetting.cs).</summary>
        public enum WbFlagValue : short
        {
            Unknown = 0,
            Window = 1,
            Band = 2,
        }

        /// <summary>PeakSelect: 0 unset; the common setting 1 / 2 becomes 2 (closest) / 3 (biggest) here
        /// (MassDataProcObject.CompoundTableSetting.cs); 1 is the remaining code, "as the common setting".</summary>
        public enum PeakSelectValue : short
        {
            None = 0,
            Global = 1,
            Closest = 2,
            Biggest = 3,
        }

        /// <summary>QMethod 0: the common quantitation method applies (QuantitationParamObject.GetCurrentQMethod).</summary>
        public enum MethodValue : short
        {
            Setting = 0,
        }

        /// <summary>A level concentration that is not used (CalibrationMs.CreateCurveExecAndGroup.cs marks such levels -1).</summary>
        public const float ConcValueNotUse = -1.0f;
    }

    public partial class MassIdentTable
    {
        /// <summary>ArMode 0: the reference ion takes the common DefaultRefIonMode (MassDataProcObject.ReferenceIonRatio.cs / .CompoundTableSetting.cs).</summary>
        public const short ArModeDefaultValue = 0;
    }

    public partial class MassPeakTable
    {
        /// <summary>Bits of CalcFlag: the detection / quantitation limit is calculated (MassDataProcObject.ConcentrationCalc.cs).</summary>
        public enum CalcFlagBit : byte
        {
            DetectLimit = 0x10,
            QuantLimit = 0x20,
        }
    }

    public partial class MassCompoundResults
    {
        /// <summary>Bits of QuError: 0x0002 "No Internal Standard" (MassDataProcObject.ConcentrationCalc.cs); the internal-standard
        /// mass bit is not known from the code and takes a free bit.</summary>
        public static class ErrorCode
        {
            public const short QERR_NoInternalStd = 0x0002;
            public const short QERR_NoisUseMass = 0x0008;
        }
    }

    public partial class MassGroupResults
    {
        /// <summary>Bits of GroupError, the same as the compound's (CalibrationMs.CalculateConcentration.cs records a
        /// missing internal standard as 2).</summary>
        public static class ErrorCode
        {
            public const short QGERR_NoInternalStd = MassCompoundResults.ErrorCode.QERR_NoInternalStd;
            public const short QGERR_NoisUseMass = MassCompoundResults.ErrorCode.QERR_NoisUseMass;
        }
    }

    public partial class MassGroupTable
    {
        /// <summary>MakeCalCurve as held: 1 the group makes its curve, 2 it makes none and sums its members
        /// (GcmsGroupResultsObject.cs maps the stored Create / NotCreate to 1 / 2); 3, the QC-check grouping's
        /// "no automatic curve", is not known from the code.</summary>
        public static class CalibCurveType
        {
            public const short NormalCalibration_Calibrate = 1;
            public const short AutoCal_NoOutputCalibrationCurve = 2;
            public const short NoAotoCal_AllUseOutputCalibrationCurve = 3;
        }
    }
}
