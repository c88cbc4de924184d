/*
 * Ion polarity. None is -1, so Positive is 0 and Negative is 1.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum Polarities
    {
        None = -1,
        Positive,
        Negative
    }
}
