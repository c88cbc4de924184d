namespace Calvetix.LabSolutions.IO.Generic.Param
{
    // Codes of QuantitationParam fields that MassDataProc compares by name (as the callers and the
    // remarks on the fields give them): IdentifyPriority is a set of bits per compound type, RemoveUnidPeaks
    // 1 is "erase", UseRefions 1 the first "use" code; IrefpIdentifyMode 1 is taken as "by spectrum".
    // The IdentifyPriority bits are those Processing/IdentificationMs.cs tests (1, 2, 4, 8, 64).
    public partial class QuantitationParam
    {
        public enum IdentifyPriorityMode : short
        {
            Reference = 1,
            IstdTarget = 2,
            Target = 4,
            IstdRef = 8,
            Surrogate = 64,
        }

        public enum RemoveUnidPeaksMode : short
        {
            NotRemove = 0,
            RemoveUnident = 1,
        }

        public enum UseRefionsMode : short
        {
            NotUse = 0,
            Use = 1,
        }

        public enum IrefpIdentifyModeState : short
        {
            ByPeak = 0,
            BySpectrum = 1,
        }
    }
}
