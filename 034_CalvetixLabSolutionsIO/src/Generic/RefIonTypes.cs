namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Implicit values: SpectrumPeak is 0 and PickingPeak is 1.
    /// </summary>
    public enum RefIonTypes
    {
        SpectrumPeak,
        PickingPeak
    }
}
