namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Auto MS/MS role of an event, as GetAutoMSType returns it: a plain MS event, a survey event
    /// with data-dependent children, or a dependent MS/MS event (the values the triple-quadrupole
    /// method stores: 2 survey, 3 dependent).
    /// </summary>
    internal enum AutoMSTypes : short
    {
        MS = 1,
        DDA = 2,
        MSMS = 3,
    }
}
