namespace Calvetix.LabSolutions.IO.Generic.Param
{
    // Codes of QuantitationParam fields under the names the stateless MS identification
    // (Processing/IdentificationMs.cs) compares them with. The numbers are those the
    // MassDataProc code uses for the same fields: ArMode 1 absolute, 2 relative, 3 the calculation-only mode
    // (judged normal; the default-mode fallback on GC/MS), 4 absolute-or-relative (MassDataProcObject.ReferenceIonRatio.cs);
    // UseSindex / UseRefIonUpper 1 on; QuantitationParam.PeakSelect 1 biggest, 2 closest (MassDataProcObject.CompoundTableSetting.cs);
    // compound-table QMethod codes 1, 2, 5, 6 defer to the common method, 3 and 4 keep their own
    // (QuantitationParamObject.GetCurrentQMethod; the order of 1, 2 and 5 is not known from the code).
    public partial class QuantitationParam
    {
        public enum RelativeArMode : short
        {
            Absolute = 1,
            Relative = 2,
            Unknown = 3,
            Adaptive = 4,
        }

        public enum DefaultRefIonModeKind : short
        {
            Calvetix = RelativeArMode.Unknown,
        }

        public enum UseSindexKind : short
        {
            Enabled = 1,
        }

        public enum UseRefionsUpperKind : short
        {
            Enabled = 1,
        }

        public enum PeakSelectsValue : short
        {
            Closest = 1,
            Biggest = 2,
        }

        public enum IrefpIdentifyModeKind : short
        {
            Profile = IrefpIdentifyModeState.BySpectrum,
        }

        public enum QuantitativeCalculationKind : short
        {
            Absolute = 1,
            InternalNormalization = 2,
            IS = QuantitationMode.InternalStandard,
            SMC = 4,
            ExternalNormalization = 5,
            StandardAddition = QuantitationMode.StandardAddition,
        }
    }

    public partial class HakeiParam
    {
        /// <summary>PeakPickAlgorithm under the name the MS identification compares it with: the standard
        /// (automatic) integration, whose peaks take the peak width around their RT.</summary>
        public enum PeakPickAlgorithmKind
        {
            Automatic = PeakPickAlgorithms.Pac,
        }
    }
}
