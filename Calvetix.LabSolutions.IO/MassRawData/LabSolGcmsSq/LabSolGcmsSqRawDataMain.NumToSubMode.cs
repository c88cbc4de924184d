/*
 * Converts a stored short sub-mode code into the eSubMode enum, mapping codes 0 to 4 and 6, and
 * returning None for anything else.
 */
using System;


namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
    internal partial class LabSolGcmsSqRawDataMain : IDisposable
    {
        private LabSolGcmsSqRawDataMain.eSubMode NumToSubMode(short sub_mode)
        {
            switch (sub_mode)
            {
                case 0:
                    return LabSolGcmsSqRawDataMain.eSubMode.None;
                case 1:
                    return LabSolGcmsSqRawDataMain.eSubMode.Start;
                case 2:
                    return LabSolGcmsSqRawDataMain.eSubMode.End;
                case 3:
                    return LabSolGcmsSqRawDataMain.eSubMode.Average;
                case 4:
                    return LabSolGcmsSqRawDataMain.eSubMode.PeakTop;
                // A code of 5 matches no case, so it reaches the default and yields None.
                case 6:
                    return LabSolGcmsSqRawDataMain.eSubMode.Complex;
                // Unknown or negative codes, such as 7 or -1, yield None instead of throwing, so
                // callers cannot tell them apart from a real 0.
                default:
                    return LabSolGcmsSqRawDataMain.eSubMode.None;
            }
        }
    }
}
