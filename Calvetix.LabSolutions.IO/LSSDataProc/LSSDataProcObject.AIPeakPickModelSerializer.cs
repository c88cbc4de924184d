/*
 * Reads and writes the list of AI peak-pick models as one binary stream inside the data-processing
 * object. The stream layout is a fixed-size header followed by one marshalled `AIPeakPickModel`
 * structure per model. `Load` reads the header, checks its version, then reads exactly `ModelNum`
 * structures. `Save` writes the same layout back, so the two must stay in step. `IsLoaded` and
 * `IsStreamModified` from the base class decide whether either method does any work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    partial class LSSDataProcObject
    {
        private class AIPeakPickModelSerializer : StreamSerializerBase
        {
            /// <summary>
            /// Sequential layout with 8-byte packing marshals as two ints plus 8 bytes, 16 bytes in
            /// all, and must match what `Load` expects on disk.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            private class StreamHeader
            {
                public int Version;
                public int ModelNum;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public byte[] Reserve = null;

                /// <summary>
                /// Builds the header `Save` writes: it stamps the current stream version and
                /// rejects a negative model count. A count of zero is allowed and yields a header
                /// with no models after it.
                /// </summary>
                public static StreamHeader Create(int ModelNum)
                {
                    if (ModelNum < 0)
                    {
                        throw new ArgumentOutOfRangeException("ModelNum");
                    }
                    return new StreamHeader()
                    {
                        Version = LSS_AI_MODEL_STREAM_VERSION_NUMBER,
                        ModelNum = ModelNum,
                        Reserve = new byte[8],
                    };
                }
            };

            #region Constants
            /// <summary>
            /// `Load` compares this against the stored header; any stream with a different version
            /// is read as an empty model list.
            /// </summary>
            private const int LSS_AI_MODEL_STREAM_VERSION_NUMBER = 0;
            #endregion

            #region ” Constructiors “
            public AIPeakPickModelSerializer(LSSDataProcObject lssDataproc, string streamName)
                : base(lssDataproc, streamName)
            {
            }
            #endregion

            #region ” Public Properties “
            public List<AIPeakPickModel> AIPeakPickModels { get; set; }
            #endregion

            #region ” Methods “

            /// <summary>
            /// Runs at most once, because `IsLoaded` is set at the end. If the stream is missing or
            /// has another version, the list becomes empty rather than null.
            /// </summary>
            public override void Load(bool isSelfDataProc)
            {
                if (!IsLoaded)
                {
                    using (var streamMgr = LSSDataProc.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                    {
                        if (streamMgr.IsOpened)
                        {
                            using (var reader = streamMgr.CreateBinaryReader())
                            {
                                var header = BinaryConverter.ReadStructure<StreamHeader>(reader, false);
                                if (header.Version == LSS_AI_MODEL_STREAM_VERSION_NUMBER)
                                {
                                    // The models are read straight after the header, in stored
                                    // order. With `ModelNum` 3, three structures are read and
                                    // appended.
                                    for (int i = 0; i < header.ModelNum; i++)
                                    {
                                        var model = BinaryConverter.ReadStructure<AIPeakPickModel>(reader, false);
                                        // The list is created only inside the loop. A matching
                                        // header with `ModelNum` 0 therefore leaves
                                        // `AIPeakPickModels` as it was, possibly null.
                                        if (AIPeakPickModels == null)
                                        {
                                            AIPeakPickModels = new List<AIPeakPickModel>();
                                        }
                                        AIPeakPickModels.Add(model);
                                    }
                                }
                                else
                                {
                                    AIPeakPickModels = new List<AIPeakPickModel>();
                                }
                            }
                        }
                        else
                        {
                            AIPeakPickModels = new List<AIPeakPickModel>();
                        }
                    }

                    IsLoaded = true;
                }
            }

            /// <summary>
            /// Writes only when `IsStreamModified` is set. A null list is saved as a header with
            /// count 0 and no models.
            /// </summary>
            public override void Save()
            {
                if (IsStreamModified)
                {
                    using (var streamMgr = LSSDataProc.OpenStreamForSaving(NewStreamName))
                    {
                        if (streamMgr.IsOpened)
                        {
                            using (var writer = streamMgr.CreateBinaryWriter())
                            {
                                // The header count comes from the list, so the loop below writes
                                // exactly that many models right after the header, in list order.
                                var header = StreamHeader.Create(AIPeakPickModels?.Count ?? 0);
                                BinaryConverter.WriteStructure(writer, header);

                                for (int i = 0; i < header.ModelNum; i++)
                                {
                                    if (AIPeakPickModels == null)
                                    {
                                        break;
                                    }
                                    BinaryConverter.WriteStructure(writer, AIPeakPickModels[i]);
                                }
                            }
                        }
                    }
                }
            }

            #endregion
        };
    }
}
