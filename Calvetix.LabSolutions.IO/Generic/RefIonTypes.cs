namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Implicit values: SpectrumPeak is 0 and PickingPeak is 1.
    /// </summary>
    public enum RefIonTypes
    {
        SpectrumPeak,
        PickingPeak,
        // Names the callers use for existing values (only the first reference ion is visited):
        PeakDetectionOnly = SpectrumPeak
    }
}
