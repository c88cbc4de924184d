namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Explicit values, so the stored numbers stay stable.
    /// </summary>
    public enum Smoothes
    {
        None = 0,
        Standard = 1,
        Savistzkygollay = 2,
        Bilateral = 3,
        Standard_PriorityWidth = 4,
        // Name the MS processing uses for an existing value
        NoSmoothing = None
    }
}
