using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.Processing;

/// <summary>
/// The calibration standard sample helper for LC/GC/PDA.
/// </summary>
public class CalibrationStandardSampleLcGcPda
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CalibrationStandardSampleLcGcPda"/> class.
    /// </summary>
    /// <param name="fileName">The file name</param>
    /// <param name="sampleInfo">The sample information</param>
    /// <param name="aveTime">The average time</param>
    /// <param name="userComment">The user comment</param>
    /// <param name="peakTables">The peak tables</param>
    public CalibrationStandardSampleLcGcPda(string fileName, SampleInfoObject sampleInfo, short aveTime, string userComment, List<LSSPeakTable> peakTables)
    {
        // Every argument except aveTime is required, so a missing user comment must be passed as a
        // non-null value.
        this.FileName = fileName ?? throw new ArgumentNullException(nameof(fileName));
        this.SampleInfo = sampleInfo ?? throw new ArgumentNullException(nameof(sampleInfo));
        this.AveTime = aveTime;
        this.UserComment = userComment ?? throw new ArgumentNullException(nameof(userComment));
        this.PeakTables = peakTables ?? throw new ArgumentNullException(nameof(peakTables));
    }

    /// <summary>
    /// Gets, The file name.
    /// </summary>
    public string FileName { get; }

    /// <summary>
    /// Gets, The sample informmation.
    /// </summary>
    public SampleInfoObject SampleInfo { get; }

    /// <summary>
    /// Gets the level no
    /// </summary>
    public short LevelNo => this.SampleInfo.Level;

    /// <summary>
    /// Gets or sets the average time
    /// </summary>
    public short AveTime { get; set; }

    /// <summary>
    /// Gets, The user comment.
    /// </summary>
    public string UserComment { get; }

    /// <summary>
    /// Gets, The peak tables.
    /// </summary>
    public List<LSSPeakTable> PeakTables { get; }
}

/// <summary>
/// Calibration Standard Sample Helper Extension Methods
/// </summary>
public static class CalibrationStandardSampleLcGcPdaHelper
{
    /// <summary>
    /// Gets <see cref="CalibrationStandardSampleLcGcPda"/>
    /// </summary>
    /// <param name="dataObject">The data<see cref="DataObject"/></param>
    /// <param name="methodDetector">The method detector</param>
    /// <returns>The <see cref="CalibrationStandardSampleLcGcPda"/></returns>
    public static CalibrationStandardSampleLcGcPda GetCalibrationStandardSampleLcGcPda(this DataObject dataObject, LSSDataProcObject.Detector methodDetector)
    {
        var datasProcObject = dataObject.LSSData.GetDataProcObject();
        // Both the data process object and the matching detector may be absent, in which case the
        // channel lookup below yields no peak tables.
        var dataDetector = datasProcObject?.TryGetDataDetector(methodDetector);

        // If methodDetector.IsPDA, get Lss Peak Table from PDA Channels.
        List<LSSPeakTable> peakTables = dataDetector == null
            ? new List<LSSPeakTable>()
            : methodDetector.IsPDA
            ? dataDetector.Channels
                          .Where(ch => !ch.IsExtractedChrom)
                          .Select(ch => PDAPeakTableToLSSPeakTable(ch.PDAPeakTable))
                          .ToList()
            : dataDetector.Channels
                          .Select(ch => ch.LSSPeakTable)
                          .ToList();
        return new CalibrationStandardSampleLcGcPda(fileName: dataObject.FileName
                                                  , sampleInfo: dataObject.SampleInfo
                                                  , aveTime: dataObject.AveTime
                                                  , userComment: dataObject.FilePropTag.UserComment
                                                  , peakTables: peakTables);
    }

    /// <summary>
    /// PDAPeakTable To LSSPeakTable
    /// </summary>
    /// <param name="table">The PDA peak table.</param>
    /// <returns>The LSS peak table.</returns>
    internal static LSSPeakTable PDAPeakTableToLSSPeakTable(PDAPeakTable table)
    {
        // Only the peak data of each row is carried over; any other PDA-specific fields are
        // dropped.
        return new LSSPeakTable
        {
            Table = [.. table.Table.Select(x => x.peak_data)],
        };
    }
}
