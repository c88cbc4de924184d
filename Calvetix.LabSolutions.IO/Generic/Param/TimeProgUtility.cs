namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// Time-program codes of the MS manual integration (DataObject.MzBasedChrom): a new peak followed by
    /// its baseline start and end point, one set for the original peak picking and one for the AI peak
    /// picking; the codes are those DataObject.MassDataObject writes (Auto 1321, SP 1330, EP 1331;
    /// AutoIPreC 1814, SPC 1797, EPC 1798). The callers give no codes for peak deletion and integration
    /// per identified peak; they are numbered apart.
    /// </summary>
    public static class TimeProgUtility
    {
        public enum TimeProgCode
        {
            ManualintegrationNewPeak = 1321,
            BLStaPointS = 1330,
            BLStaPoint2S = 1331,
            ManualIntegrationNewPeakForAIPeakPick = 1814,
            BLStaPointSForAIPeakPick = 1797,
            BLStaPoint2SForAIPeakPick = 1798,
            DeletePk = 0x800,
            ExecIntegrationPerIdentifiedPeak,
            DeletePkForAIPeakPick = 0x810,
            ExecIntegrationPerIdentifiedPeakForAIPeakPick,
        }
    }
}
