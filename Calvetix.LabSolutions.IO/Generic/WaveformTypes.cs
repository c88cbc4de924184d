/*
 * Off is 0, AreaOn 1 and HeightOn 2 by position, so the default is Off.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum WaveformTypes
    {
        Off,
        AreaOn = 1,
        HeightOn
    }
}
