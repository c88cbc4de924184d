using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// The detector/channel information of an LC/GC data-processing object: the "Detector Channel
    /// Information" stream, one S_LSS_DETCH_INFO record (solution type and up to five detectors with
    /// their conventional channel IDs), read once and handed out as LSSDetChInfo.
    /// </summary>
    internal class LSSDetChInfoObject
    {
        private readonly LSSDataProcObject _owner;
        private LSSDetChInfo _detChInfo;

        public LSSDetChInfoObject(LSSDataProcObject owner)
        {
            _owner = owner;
        }

        /// <summary>True once the stream has been read, so it is not read again.</summary>
        public bool IsLoading { get; private set; }

        public IoModuleResult LoadDetChInfo(IStream stream)
        {
            if (stream == null)
            {
                return IoModuleResult.E_FAIL;
            }
            LSSDetChInfoStruct.S_LSS_DETCH_INFO record;
            using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
            {
                record = BinaryConverter.ReadStructure<LSSDetChInfoStruct.S_LSS_DETCH_INFO>(reader, true);
            }
            var info = new LSSDetChInfo { SolutionType = record.nSolutionType };
            for (int i = 0; record.DetInfo != null && i < record.nDetNum && i < record.DetInfo.Length; i++)
            {
                LSSDetChInfoStruct.S_LSS_DETCH_DATA det = record.DetInfo[i];
                var data = new LSSDetChInfoData
                {
                    DetType = det.nDetType,
                    DetectorCorrespondingID = det.nDetectorCorrespondingID,
                    ConventionalDetectorID = det.nConventionalDetectorID,
                    ConventionalLinedDetID = det.nConventionalLinedDetID,
                    ChNum = det.nChNum,
                };
                for (int ch = 0; det.nConventionalChannelID != null && ch < det.nConventionalChannelID.Length && ch < data.ConventionalChannelID.Count; ch++)
                {
                    data.ConventionalChannelID[ch] = det.nConventionalChannelID[ch];
                }
                info.Table.Add(data);
            }
            _detChInfo = info;
            IsLoading = true;
            return IoModuleResult.S_OK;
        }

        public IoModuleResult GetDetChInfo(out LSSDetChInfo detChInfo)
        {
            detChInfo = _detChInfo?.Clone();
            return detChInfo == null ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }
    }
}
