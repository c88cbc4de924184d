namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// NotUse is 0, On is 1 and Off is 2, so Off is not zero.
    /// </summary>
    public enum StateSwitch
    {
        NotUse,
        On = 1,
        Off,
        // Names the callers use for existing values
        Enable = On,
        Disable = Off,
        ON = On,
    }
}
