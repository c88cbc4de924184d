/*
 * Carries the similarity inputs: whether a standard spectrum is registered, the spectrum itself, a
 * target retention time, the reverse-search flag and the quantitation event.
 */
#region Using

using Calvetix.LabSolutions.IO.Generic.Param.MS;

#endregion

namespace Calvetix.LabSolutions.IO.Processing
{
    public class MsSpectrumSimilarityParameter
    {
        public bool IsRegisteredStandardSpectrum { get; set; }

        public int Rt { get; set; }

        public bool QuantitationParamIsReverseSearch { get; set; }

        public short QuantitationParamQuantEvent { get; set; }

        public MassStandardSpectrum StandardSpectrumDataRef { get; set; }
    }
}
