/*
 * Holds one spectrum's values, filled while scans are read and read back when header lines and
 * peaks are written. getQtofInformation also uses it as a per-scan precursor record.
 */
using Calvetix.LabSolutions.IO.Generic;
using System.Collections.Generic;

namespace ShimazduFileParser
{
    class MsSpectrumInfo
    {
         public uint scanNo { get; set; }
         public int retentionTime { get; set; }
         public int mSLevel { get; set; }
         /// <summary>
         /// precursorMass is divided by 10000.0 when written, while qtofPrecursorMass is multiplied
         /// by 0.000000001.
         /// </summary>
         public int precursorMass { get; set; }
         public ulong precursorIntensity { get; set; }
        
         public long qtofPrecursorMass { get; set; }
         public int chargeState { get; set; }
         public string precursorScan { get; set; }
         public Polarities polarity { get; set; }
         public int segmentNo { get; set; }
         public int eventNo { get; set; }
         public uint newScanNo { get; set; }
         public AcqModes analysisMode { get; set; }
         public List<MassSpecMzObject> massSpecMzObject { get; set; }
  

       
    }
}
