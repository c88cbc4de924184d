namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// None is 0 and means unset, Possible is 1 and Impossible is 2.
    /// </summary>
    public enum StateFlag
    {
        None,
        Possible = 1,
        Impossible,
        // Names the callers use for existing values: the state not yet checked
        Init = None,
        Unchecked = None,
        Unknown = None,
        Uninitialize = None,
        NotConfirmed = None
    }
}
