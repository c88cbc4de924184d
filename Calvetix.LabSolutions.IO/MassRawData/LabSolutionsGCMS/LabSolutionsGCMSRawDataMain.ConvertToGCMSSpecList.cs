/*
 * Copies a generic mass spectrum list into a GC-MS spectrum list object that is reached through
 * `dynamic`, so its members are resolved only at run time. The raw scan and retention-time range,
 * the raw mode, the background-subtraction range and the segment and event numbers are all carried
 * across.
 */
using System;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        private void ConvertToGCMSSpecList(Generic.MassSpecListObject spcList, dynamic gcmsSpecList, int subtractListCount = 0)
        {
            gcmsSpecList.raw_spc.top_scan = spcList.RawSpc.TopScan;
            gcmsSpecList.raw_spc.st_scan = spcList.RawSpc.StartScan;
            gcmsSpecList.raw_spc.end_scan = spcList.RawSpc.EndScan;
            gcmsSpecList.raw_spc.top_rt = spcList.RawSpc.TopRetentionTime;
            gcmsSpecList.raw_spc.st_rt = spcList.RawSpc.StartRetentionTime;
            gcmsSpecList.raw_spc.end_rt = spcList.RawSpc.EndRetentionTime;

            // Spectrum maps to 0 and Chromatogram to 1; any other mode leaves the raw mode unset.
            switch (spcList.RawMode)
            {
                case Generic.RawMode.Spectrum:
                    gcmsSpecList.SetRawMode(0);
                    break;
                case Generic.RawMode.Chromatogram:
                    gcmsSpecList.SetRawMode(1);
                    break;
            }

            // Allocates one entry more than subtractListCount; with the default of 0, only entry 0
            // exists, which holds the background range.
            gcmsSpecList.AllocSpcSubtractInfo(subtractListCount + 1);

            // The background range is copied only when at least one value is nonzero, but a
            // nonzero end retention time counts only together with a nonzero top scan.
            if ( spcList.BackSpc.TopRetentionTime != 0 ||
                spcList.BackSpc.StartRetentionTime != 0 ||
                (spcList.BackSpc.EndRetentionTime != 0 &&
                spcList.BackSpc.TopScan != 0) ||
                spcList.BackSpc.StartScan != 0 ||
                spcList.BackSpc.EndScan != 0)
            {
                gcmsSpecList.spc_subtract_info[0].BackInfo.top_scan = spcList.BackSpc.TopScan;
                gcmsSpecList.spc_subtract_info[0].BackInfo.st_scan = spcList.BackSpc.StartScan;
                gcmsSpecList.spc_subtract_info[0].BackInfo.end_scan = spcList.BackSpc.EndScan;
                gcmsSpecList.spc_subtract_info[0].BackInfo.top_rt = spcList.BackSpc.TopRetentionTime;
                gcmsSpecList.spc_subtract_info[0].BackInfo.st_rt = spcList.BackSpc.StartRetentionTime;
                gcmsSpecList.spc_subtract_info[0].BackInfo.end_rt = spcList.BackSpc.EndRetentionTime;
                gcmsSpecList.spc_subtract_info[0].SetSubMode((int)NumToSubMode(spcList.SubMode));
            }


            // These run whether or not a background range was copied.
            gcmsSpecList.subave_points = spcList.SubavePoints;
            gcmsSpecList.segment = spcList.SegmentNo;
            gcmsSpecList.@event = spcList.EventNo;
        }
    }
}
