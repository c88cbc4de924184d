namespace Calvetix.LabSolutions.IO.Generic
{
    public static partial class Tool
    {
        /// <summary>
        /// Bits of MassCompoundResults.IdError that the MS identification (Processing/IdentificationMs.cs) sets
        /// and other code reads: bit 0 marks the identified compound (IoModuleObject.MassQuantitativeResults.cs,
        /// MassDataProcObject.MlbSearch.cs), 0x200 a manual identification (MassDataProcObject.PeakPickIDs.cs / .IdentPeakTable.cs), and the
        /// five reference-ion failure bits lie in 0x04..0x40 (IdentificationMs clears 0x7C before setting them,
        /// eRef1Fail shifted by the ion index). The other bits take free numbers (not known from the code).
        /// </summary>
        public enum IdErrorBitValue
        {
            eCorrectMassResult = 0x0001,
            eBelowStandardSi = 0x0002,
            eRef1Fail = 0x0004,
            eMultiplePeaks = 0x0080,
            eWeaklyDetected = 0x0100,
            eManualIdent = 0x0200,
            ePeakOutOfRange = 0x0400,
            eLevelZero = 0x0800,
        }
    }
}
