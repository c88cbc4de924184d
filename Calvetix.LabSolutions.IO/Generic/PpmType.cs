/*
 * Ppm setting stored as short, with two named values, 0 and 1.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum PpmType : short
    {
        Ppm_None = 0,
        Ppm_0_1 = 1,
    }
}
