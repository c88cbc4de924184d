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
        // Group types of the GC-MS group table (values not known from the code: appended)
        ManualTarget = 8,
        Qualifier,
        Reference,
        Rt,
        Linnear,
    }
}
