namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Surrogate is an alias of SurrogateSmc (7), so both names compare equal.
    /// </summary>
    public enum PeakTypes
    {
        None,
        Ref,
        Is,
        Target,
        IsRef,
        Tent,
        Discovery,
        SurrogateSmc,
        Surrogate = SurrogateSmc,
    }
}
