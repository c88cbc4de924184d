/*
 * Reads and writes the per-detector and per-channel streams of an LSS data-processing object. The
 * detector-level serializers cover grouping results (XML), retention-index parameters, PDA
 * deconvolution parameters and PDA standard spectra (binary). Each Load returns early once
 * IsLoaded is set, and each Save returns early unless its stream is marked modified. A Channel
 * works out its number and parameter id when it is built, and builds stream names from them in
 * ResolveName. Initialize registers the channel's serializers in a fixed order, which Load and
 * Save then follow. Peak-pick parameters and method time programs are read and written through the
 * matching processing-side channel that GetChannelProc returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Param = Calvetix.LabSolutions.IO.Generic.Param;
using static Calvetix.LabSolutions.IO.Generic.Tool;
using Calvetix.LabSolutions.IO.LSSRawData;
using Calvetix.LabSolutions.IO.Properties;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// This class represents a data object of LSS data processing.
    /// </summary>
    public partial class LSSDataProcObject : LssStgObject
    {
        /// <summary>
        /// A class that expresses a detector.
        /// </summary>
        public partial class Detector : StreamWrapper.IStreamNameResolver
        {
            /// <summary>
            /// Group results serializer class.
            /// </summary>
            private partial class GroupResultsSerializer : StreamSerializerBase
            {
                /// <summary>
                /// A field for performing XML binding and serialization.
                /// </summary>
                private static readonly NativeStructures.XmlConverter<LSSGroupingResultTable> Converter = new NativeStructures.XmlConverter<LSSGroupingResultTable>();

                /// <summary>
                /// Load method.
                /// </summary>
                /// <param name="isSelfDataProc">Is self data processing.</param>
                public override void Load(bool isSelfDataProc)
                {
                    // Repeated loads do nothing, so edits made to the table in memory are not
                    // replaced by the stored stream contents.
                    if (IsLoaded) return;

                    // The first argument is the literal true rather than the isSelfDataProc
                    // parameter, so this stream is always opened in self-data-processing mode.
                    using (var stw = Detector.OpenStreamForLoading(true, NewStreamName, OldStreamName))
                    {
                        // When neither the new nor the old stream name opens, the table keeps
                        // whatever it already held and nothing is read.
                        if (stw.IsOpened)
                        {
                            using (var reader = stw.CreateXmlReader())
                            {
                                Converter.DeserializeTo(reader, LSSGroupingResultTable);
                            }
                        }
                    }

                    // IsLoaded is set even when no stream was opened, so a missing stream is not
                    // searched for again on the next Load.
                    IsLoaded = true;
                }

                /// <summary>
                /// Save method.
                /// </summary>
                public override void Save()
                {
                    // Save writes only when the base class reports the stream as modified.
                    // Unchanged data is never rewritten.
                    if (!IsStreamModified) return;

                    // Saving always uses the new stream name. The old name is only a fallback when
                    // loading.
                    using (var stw = Detector.OpenStreamForSaving(NewStreamName))
                    {
                        if (stw.IsOpened)
                        {
                            using (var writer = stw.CreateXmlWriter())
                            {
                                // The version field is set to 1 just before serialization,
                                // whatever version was read when the table was loaded.
                                LSSGroupingResultTable.nVersion = 1;
                                Converter.SerializeFrom(writer, LSSGroupingResultTable);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Retention index param serializer class.
            /// </summary>
            private class RetentionIndexParamSerializer : StreamSerializerBase
            {
                /// <summary>
                /// To obtain and set RetentionIndexParam object.
                /// </summary>
                public LSSRetentionIndexParam RetentionIndexParam { get; set; } = new LSSRetentionIndexParam();

                /// <summary>
                /// Constructor.
                /// </summary>
                /// <param name="detector">Detector.</param>
                /// <param name="streamName">Stream name.</param>
                public RetentionIndexParamSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                }

                /// <summary>
                /// Load method.
                /// </summary>
                /// <param name="isSelfDataProc">Is self data processing.</param>
                public override void Load(bool isSelfDataProc)
                {
                    // As in the other serializers, a second Load is a no-op, so a parameter
                    // already changed in memory is kept.
                    if (IsLoaded) return;

                    // Unlike the grouping and deconvolution serializers, this one passes the
                    // caller's isSelfDataProc flag through to stream lookup.
                    using (var stw = Detector.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                    {
                        if (stw.IsOpened)
                        {
                            using (var reader = stw.CreateBinaryReader())
                            {
                                // The binary layout is defined by the native
                                // S_LSS_RETENTION_INDEX_PARAM converter. The stream is read
                                // straight into the existing RetentionIndexParam instance.
                                NativeStructures.S_LSS_RETENTION_INDEX_PARAM.Converter.DeserializeTo(reader, RetentionIndexParam);
                            }
                        }
                    }

                    // Marked loaded even when the stream is absent, which leaves
                    // RetentionIndexParam at its default-constructed value.
                    IsLoaded = true;
                }

                /// <summary>
                /// Save method.
                /// </summary>
                public override void Save()
                {
                    // The guard uses the serializer's IsStreamModified flag, so setting
                    // RetentionIndexParam alone does not cause a write.
                    if (!IsStreamModified) return;

                    using (var stw = Detector.OpenStreamForSaving(NewStreamName))
                    {
                        if (stw.IsOpened)
                        {
                            using (var writer = stw.CreateBinaryWriter())
                            {
                                NativeStructures.S_LSS_RETENTION_INDEX_PARAM.Converter.SerializeFrom(writer, RetentionIndexParam);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// PDA deconvolution param serializer class.
            /// </summary>
            private class PDADeconvolutionParamSerializer : StreamSerializerBase
            {
                /// <summary>
                /// Constructor.
                /// </summary>
                /// <param name="detector">Detector.</param>
                /// <param name="streamName">Stream name.</param>
                public PDADeconvolutionParamSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                    // The constructor creates an empty table, so the property is never null before
                    // Load. Load may then fill it from the stream or replace it with 17 defaults.
                    PDADeconvolutionTable = new PDADeconvolutionTable();
                }

                /// <summary>
                /// Pda deconvolution parameter table
                /// </summary>
                public PDADeconvolutionTable PDADeconvolutionTable { get; set; }

                /// <summary>
                /// Load method.
                /// </summary>
                /// <param name="isSelfDataProc">Is self data processing.</param>
                public override void Load(bool isSelfDataProc)
                {
                    // Skips reloading so that a table edited after the first Load survives later
                    // Load calls.
                    if (IsLoaded) return;

                    // Always opens in self-data-processing mode (true), regardless of the
                    // argument.
                    using (var stw = Detector.OpenStreamForLoading(true, NewStreamName, OldStreamName))
                    {
                        if (stw.IsOpened)
                        {
                            using (var reader = stw.CreateBinaryReader())
                            {
                                // The trailing true argument is passed to the native converter's
                                // DeserializeTo together with the existing table instance.
                                NativeStructures.S_PDA_DECONVOLUTION_TABLE.Converter.DeserializeTo(reader, PDADeconvolutionTable, true);
                            }
                        }
                        else
                        {
                            // With no stored stream, the table is rebuilt with default rows
                            // instead of being left empty.
                            InitializePDADeconvolutionTable();
                        }
                    }

                    IsLoaded = true;
                }

                /// <summary>
                /// Save method.
                /// </summary>
                public override void Save()
                {
                    // Modification is checked through the owning data-processing object by stream
                    // name, not through this serializer's own IsStreamModified property.
                    if (!Detector.LSSDataProc.IsStreamModified(NewStreamName)) return;

                    using (var stw = Detector.OpenStreamForSaving(NewStreamName))
                    {
                        if (stw.IsOpened)
                        {
                            using (var writer = stw.CreateBinaryWriter())
                            {
                                NativeStructures.S_PDA_DECONVOLUTION_TABLE.Converter.SerializeFrom(writer, PDADeconvolutionTable);
                            }
                        }
                    }
                }

                /// <summary>
                /// Initialize PDADeconvolutionTable
                /// </summary>
                private void InitializePDADeconvolutionTable()
                {
                    // Replaces the table object entirely, so a reference taken to the old table no
                    // longer sees changes.
                    PDADeconvolutionTable = new PDADeconvolutionTable();
                    // Exactly 17 default parameter rows are added. For example, the loop runs for
                    // i = 0 to 16, giving Params.Count = 17.
                    for (int i = 0; i < 17; ++i)
                    {
                        PDADeconvolutionTable.Params.Add(new PDADeconvolutionParam());
                    }

                    // MaxId follows the row count, so after initialization MaxId is 17, narrowed
                    // to short.
                    PDADeconvolutionTable.MaxId = (short)PDADeconvolutionTable.Params.Count;
                }
            }

            /// <summary>
            /// PDA standard spectrum serializer class.
            /// </summary>
            private class PDAStandardSpectrumSerializer : StreamSerializerBase
            {
                /// <summary>
                /// Creates a fresh table at construction so that Load can call Clear on StdSpecData
                /// without a null check.
                /// </summary>
                public PDAStandardSpectrumSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                    InitializeSpectrumParam();
                }

                /// <summary>
                /// PDAStandardSpectrum table.
                /// </summary>
                public UVStdSpectrumTable uvStdSpectrumTable { get; set; }

                /// <summary>
                /// <para>Load Method.</para> 
                /// </summary>
                public override void Load(bool isSelfDataProc)
                {
                    // Once loaded, later calls return before the Clear below, so spectra added in
                    // memory are kept.
                    if (IsLoaded) return;
                    // Earlier entries are cleared before reading, so the spectra from the stream
                    // are not appended to stale ones.
                    uvStdSpectrumTable.StdSpecData.Clear();

                    // Streams are opened through the data-processing object directly, and the
                    // caller's isSelfDataProc flag is passed on.
                    using (var stw = LSSDataProc.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                    {
                        if (stw.IsOpened)
                        {
                            using (var reader = stw.CreateBinaryReader())
                            {

                                // The converter reads only the fixed-layout header and spectrum
                                // records. The per-point arrays follow it in the same stream and
                                // are read by hand below.
                                NativeStructures.S_UV_STDSPECTRUM_TBL.Converter.DeserializeTo(reader, uvStdSpectrumTable);

                                // With spectrum_total 0, nothing beyond the header is read, so no
                                // point arrays are expected in the stream.
                                if (uvStdSpectrumTable != null && uvStdSpectrumTable.spectrum_total > 0)
                                {
                                    // For each spectrum, all intensities come first and then all
                                    // wavelengths. With dwTotalPoints = 3, that is 3 doubles (24
                                    // bytes) followed by 3 Int32 values (12 bytes).
                                    foreach (var uvSpecData in uvStdSpectrumTable.StdSpecData)
                                    {
                                        for (var i = 0; i < uvSpecData.SpecData.dwTotalPoints; i++)
                                        {
                                            // Values are appended to pdSpecInt, which relies on
                                            // the freshly deserialized entries starting with empty
                                            // lists.
                                            uvSpecData.SpecData.pdSpecInt.Add(reader.ReadDouble());
                                        }

                                        for (var i = 0; i < uvSpecData.SpecData.dwTotalPoints; i++)
                                        {
                                            // Wavelengths are read as 32-bit integers, one per
                                            // point, in the same order as the intensities.
                                            uvSpecData.SpecData.plWavelength.Add(reader.ReadInt32());
                                        }
                                    }
                                 }
                            }

                            // Called after the reader is disposed and only when the stream opened,
                            // so LoadStdSpcTbl sees the complete arrays.
                            uvStdSpectrumTable.LoadStdSpcTbl();
                        }
                        else
                        {
                            // With no stored stream, the whole table is replaced by a new empty
                            // one.
                            InitializeSpectrumParam();
                        }
                    }

                    // Set on both paths, so a missing stream is not retried and the empty table
                    // stands.
                    IsLoaded = true;
                }

                /// <summary>
                /// <para>Save Method.</para> 
                /// </summary>
                public override void Save()
                {
                    // Writes happen only when the base class reports the stream modified.
                    if (!IsStreamModified) return;

                    using (var stw = LSSDataProc.OpenStreamForSaving(NewStreamName))
                    {
                        // SaveStdSpcTbl runs before the IsOpened check, so it is called even when
                        // the stream cannot be opened for writing.
                        uvStdSpectrumTable.SaveStdSpcTbl();

                        if (stw.IsOpened)
                        {
                            using (var writer = stw.CreateBinaryWriter())
                            {
                                // Writes the header and spectrum records. The point arrays are
                                // appended by hand below in exactly the order Load reads them
                                // back.
                                NativeStructures.S_UV_STDSPECTRUM_TBL.Converter.SerializeFrom(writer, uvStdSpectrumTable);

                                // When spectrum_total is 0, the stream ends after the converter
                                // output, matching Load's early stop.
                                if (uvStdSpectrumTable != null && uvStdSpectrumTable.spectrum_total > 0)
                                {
                                    foreach (var uvSpecData in uvStdSpectrumTable.StdSpecData)
                                    {
                                        for (var i = 0; i < uvSpecData.SpecData.dwTotalPoints; i++)
                                        {
                                            // Indexes from 0 to dwTotalPoints - 1, so each
                                            // pdSpecInt list must hold at least dwTotalPoints
                                            // items or the indexer throws.
                                            writer.Write(uvSpecData.SpecData.pdSpecInt[i]);
                                        }

                                        for (var i = 0; i < uvSpecData.SpecData.dwTotalPoints; i++)
                                        {
                                            // The same count limit applies to plWavelength, and
                                            // the values are written as Int32 after all the
                                            // intensities.
                                            writer.Write(uvSpecData.SpecData.plWavelength[i]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Replaces rather than clears the table. This is used both at construction and
                /// when Load finds no stored stream.
                /// </summary>
                private void InitializeSpectrumParam()
                {
                    uvStdSpectrumTable = new UVStdSpectrumTable();
                }
            }
        }

        /// <summary>
        /// A class that expresses a channel.
        /// </summary>
        public partial class Channel : StreamWrapper.IStreamNameResolver
        {
            /// <summary>
            /// PeakPickParam StreamName.
            /// </summary>
            private const string STMN_LSS_PEAKPICKINGPARAM = "Peak Picking Parameter";

            /// <summary>
            /// TimeProgram StreamName.
            /// </summary>
            private const string STMN_LSS_TIMEPROGRAM = "Time Program";

            /// <summary>
            /// TimeProgram StreamName for data.
            /// </summary>
            private const string STMN_LSS_TIMEPROG_FOR_DATA = "Time Program For Data";

            /// <summary>
            /// TimeProgram2 StreamName.
            /// </summary>
            private const string STMN_LSS_TIMEPROGRAM2 = "Time Program2";

            /// <summary>
            /// TimeProgram2 StreamName for data.
            /// </summary>
            private const string STMN_LSS_TIMEPROG_FOR_DATA2 = "Time Program For Data2";

            /// <summary>
            /// Peak table stream name.
            /// </summary>
            private const string STMN_LSS_PEAKTABLE = "Peak Table";

            /// <summary>
            /// Slice data stream name
            /// </summary>
            private const string STMN_LSS_SLICEDATA = "Slice Data";

            /// <summary>
            /// Pda deconvolution result stream name.
            /// </summary>
            private const string STMN_PDA_DECONVOLUTION_RESULT = "PDA Deconvolution Result";

            /// <summary>
            /// TimeProgram3 StreamName.
            /// </summary>
            private const string STMN_LSS_TIMEPROGRAM3 = "Time Program3";

            /// <summary>
            /// TimeProgram3 StreamName for data.
            /// </summary>
            private const string STMN_LSS_TIMEPROG_FOR_DATA3 = "Time Program For Data3";

            /// <summary>
            /// Holds only the serializers that the data-processing object accepted, in registration
            /// order. Load and Save walk this list in that order.
            /// </summary>
            private List<StreamSerializerBase> _streamSerializers;

            private PeakPickParamSerializer _peakPickParamSerializer;

            /// <summary>
            /// Time-program serializers keyed by TimeProgKey. Lookups build new keys, so this
            /// relies on TimeProgKey comparing by value.
            /// </summary>
            private Dictionary<TimeProgKey, PeakPickTimeProgSerializer> _peakPickTimeProgSerializers;

            private PeakTableSerializer _peakTableSerializer;
            private SliceDataTableSerializer _sliceDataTableSerializer;

            private PDADeconvolutionResultSerializer _pdaDeconvolutionResultSerializer;

#region PDA Purity Member Variables

            private PDAPurityObject pdaPurityObj = new PDAPurityObject();
            private PDANoiseSpectrumParam m_NoiseParam = new PDANoiseSpectrumParam();
#endregion

            #region ------ Constants ------

            /// <summary>
            /// 検索の方向 0:backward
            /// </summary>
            internal const Int16 DREWAVE_SEARCH_DIRECTION_BACKWARD = 0;

            /// <summary>
            /// 検索の方向 1:forward
            /// </summary>
            internal const Int16 DREWAVE_SEARCH_DIRECTION_FORWARD = 1;

            #endregion --- Constants ---

            /// <summary>
            /// Initializes a new instance of the <see cref="LSSDataProcObject.Channel"/> class.
            /// </summary>
            /// <param name="detector">Detector to which the channel belongs.</param>
            /// <param name="channelIndex">Channel index.</param>
            /// <param name="chromIndex">Chromatogram index.</param>
            public Channel(Detector detector, int channelIndex, int chromIndex = 0)
            {
                // Detector must be assigned before the IsPDA branch, because LSSDataProc and
                // BuildChannelParameterId are reached through it.
                Detector = detector;
                Index = channelIndex;

                if (detector.IsPDA)
                {
                    // On a PDA detector, index 0 becomes channel number 17 (the extracted
                    // chromatogram) and other indexes keep their value. For example, Index 0 gives
                    // No 17 and Index 3 gives No 3.
                    No = (Index == 0) ? 17 : Index;
                    // PDA parameter ids are built from a detector part of 0 and the channel index,
                    // never from GUD2D data.
                    ParameterId = Detector.BuildChannelParameterId(0, Index);
                }
                else
                {
                    // Non-PDA channels are numbered from 1. For example, Index 2 gives No 3, and
                    // that number is used for the GUD2D lookup.
                    No = Index + 1;
                    GUD2DDataItemInfo = LSSDataProc.GetGUD2DDataItemInfo(Detector.No, No);
                    if (GUD2DDataItemInfo == null)
                    {
                        // Without GUD2D item info, the id is built from the channel number with a
                        // second part of 0.
                        ParameterId = Detector.BuildChannelParameterId(No, 0);
                    }
                    else
                    {
                        // With GUD2D item info, its DataSourceID is used, cut to
                        // MaxStreamNameParameterIdLength characters so that stream names stay
                        // within that limit.
                        ParameterId = GUD2DDataItemInfo.DataSourceID;
                        if (ParameterId.Length > MaxStreamNameParameterIdLength)
                        {
                            ParameterId = ParameterId.Substring(0, MaxStreamNameParameterIdLength);
                        }
                    }
                }

                // Collections are set up here, but serializers are only created when Initialize is
                // called.
                EnableDRESmoothingPoints = false;
                _streamSerializers = new List<StreamSerializerBase>();
            }

            /// <summary>
            /// <para>The detector object to which this channel belongs.</para>
            /// </summary>
            public Detector Detector { get; }

            /// <summary>
            /// Channel index.
            /// </summary>
            public int Index { get; }

            /// <summary>
            /// Channel number.
            /// </summary>
            public int No { get; }

            /// <summary>
            /// <para>Identifier assigned to the data Within the raw data file.</para>
            /// </summary>
            public string ParameterId { get; }

            /// <summary>
            /// GUD2DDataItemInfo
            /// </summary>
            internal GUD2DDataItemInfo GUD2DDataItemInfo { get; }

            /// <summary>
            /// Data processing object.
            /// </summary>
            public LSSDataProcObject LSSDataProc { get { return Detector.LSSDataProc; } }

            /// <summary>
            /// <para>The channel which obtained the Extracted Chrom.</para>
            /// </summary>
            public bool IsExtractedChrom 
            {
                // True only for channel index 0 of a PDA detector, which is the channel numbered
                // 17 by the constructor.
                get { return Detector.IsPDA && Index==0 ? true: false; }
            }

            /// <summary>
            /// Gets the PDAMultiCRDataTable corresponding to this channel.
            /// </summary>
            public PDAMultiCRTableData PDAMultiCRTableData
            {
                // The PDA multi-chromatogram table is indexed by Index, not No, and the result is
                // null for any non-PDA detector.
                get { return Detector.IsPDA ? LSSDataProc.PDAMultiCRTable.Table[Index] : null; }
            }
            public bool IsDisplay
            {
                get
                {
                    // 2D detectors always count as displayed.
                    if (Detector.Is2D) return true;

                    // Otherwise the channel is displayed when the PDA table row's DispFlag is
                    // nonzero.
                    return PDAMultiCRTableData.DispFlag != 0;
                }
            }

            /// <summary>
            /// Builds the full stream name for a known base name, and returns null for names
            /// missing from NewStreamNames. With the old naming, "Peak Table" on detector 1,
            /// channel 3 becomes "Peak Table-1-3". With the new naming, the mapped name is followed
            /// by "-" and ParameterId.
            /// </summary>
            public string ResolveName(string streamName, bool isOldNameUsing)
            {
                if (NewStreamNames.ContainsKey(streamName))
                {
                    if (!isOldNameUsing)
                    {
                        // Only the new naming swaps in the mapped base name. The old naming keeps
                        // the name as passed.
                        streamName = NewStreamNames[streamName];
                    }
                    var sb = new System.Text.StringBuilder();
                    sb.Append(streamName);
                    sb.Append('-');

                    if (isOldNameUsing)
                    {
                        sb.Append(Detector.No);
                        sb.Append('-');
                        sb.Append(No);
                    }
                    else
                    {
                        sb.Append(ParameterId);
                    }

                    streamName = sb.ToString();
                }
                else
                {
                    // A null result tells the caller that this channel has no stream for that
                    // name.
                    streamName = null;
                }

                return streamName;
            }

            /// <summary>
            /// Initializes the channel for GeneralPurpose data processing.
            /// </summary>
            internal void Initialize()
            {
                // Clearing first lets Initialize be called again without registering the
                // serializers twice in this channel's list.
                _streamSerializers.Clear();

                // This order of registration is the order in which Load and Save process the
                // streams.
                InitializePeakPickParamSerializer();
                InitializePeakPickTimeProgSerializer();
                InitializePeakTableSerializer();
                InitializeSliceDataTableSerializer();

                if (Detector.IsPDA)
                {
                    // The deconvolution-result stream exists only for PDA channels.
                    InitializePDADeconvolutionResultSerializer();
                }
            }
            
            /// <summary>
            /// Loads the LSS data.
            /// </summary>
            public void Load()
            {
                foreach (var streamSerializer in _streamSerializers)
                {
                    // Channel loads always pass false for isSelfDataProc. Serializers that ignore
                    // the flag still open in their own fixed mode.
                    streamSerializer.Load(false);
                }
            }

            /// <summary>
            /// Saves the LSS data.
            /// </summary>
            public void Save()
            {
                foreach (var streamSerializer in _streamSerializers)
                {
                    // Each serializer decides for itself whether anything needs writing.
                    streamSerializer.Save();
                }
            }

            /// <summary>
            /// Retrieves the chromatogram data.
            /// </summary>
            /// <returns>LSSChromatogramObject</returns>
            public LSSChromatogramObject GetChromatogram()
            {
                // PDA is checked before 2D. Detectors that are neither yield null.
                if (Detector.IsPDA)
                {
                    return GetChromatoPda();
                }
                else if (Detector.Is2D)
                {
                    return GetChromatogram2D();
                }
                return null;
            }

            /// <summary>
            /// Retrieves the chromatogram data of 2D.
            /// </summary>
            /// <returns>LSSChromatogramObject</returns>
            private LSSChromatogramObject GetChromatogram2D()
            {
                // The raw-data object is looked up by its full type name. A missing object or one
                // of another type gives null.
                var lcgc = LSSDataProc._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSRawData.LCGCRawDataObject") as LSSRawDataObject;
                // Without GUD2D item info there is no conventional channel id to request, so null
                // is returned.
                if (lcgc == null || GUD2DDataItemInfo == null) return null;

                LSSChromatogramObject chrom;
                // A failed lookup result returns null rather than a partial chromatogram.
                if (lcgc.GetLSSChromatoByConventionalChannelID(out chrom, GUD2DDataItemInfo.ConventionalChannelID).Failed())
                    return null;

                return chrom;
            }

            /// <summary>
            /// Retrieves the chromatogram data of PDA.
            /// </summary>
            /// <returns>LSSChromatogramObject</returns>
            private LSSChromatogramObject GetChromatoPda()
            {
                LSSChromatogramObject chrom;
                // The channel number, not the index, is passed as the wavelength number. For the
                // extracted channel that is 17.
                var waveNo = (short)No;
                var pda = LSSDataProc._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSRawData.PDARawDataObject") as PDARawDataObject;
                if (pda == null)
                    return null;

                // The result code of this call is not checked. The method returns whatever the out
                // parameter received.
                pda.GetPDAChromatogramData(out chrom, waveNo, PDAChromatogramBranchType.WithZeroDet, PDAChromatogramFlag.Auto);
                return chrom;
            }

            /// <summary>
            /// Adds audit entries only when the registered peak-pick-parameter serializer is
            /// modified. First throws InvalidOperationException if no serializer with that stream
            /// name was registered.
            /// </summary>
            internal IoModuleResult GetAuditTrailContentsPeakPickParam(ref List<AuditTrailContents> auditTrailList)
            {
                var ret = IoModuleResult.S_OK;

                if (_streamSerializers.First(rec => rec.StreamName == STMN_LSS_PEAKPICKINGPARAM).IsModified)
                {
                    // Beforeデータ取得
                    var peakPickParamSerializer = new PeakPickParamSerializer(this, STMN_LSS_PEAKPICKINGPARAM);
                    // A separate, unregistered serializer loads the stored parameters as the
                    // before value. The HakeiParam property supplies the after value.
                    peakPickParamSerializer.Load(false);

                    // Channel情報
                    var chString = GetChString();

                    ret = GetAudittrailContentsPeakPickParam(peakPickParamSerializer.HakeiParam, HakeiParam, chString, ref auditTrailList);
                 }

                return ret;
            }
            
            internal IoModuleResult GetAudittrailContentsTimeProgram(ref List<AuditTrailContents> auditTrailList)
            {
                var ret = IoModuleResult.S_OK;

                // Timeprogramが変更されているか。
                if (_peakPickTimeProgSerializers.Values.Any(rec => rec.IsModified))
                {
                    // peakpicking
                    if (ret.Succeeded())
                    {
                        // Beforeデータ取得
                        var peakPickTimeProgSerializer = new PeakPickTimeProgSerializer(this, STMN_LSS_TIMEPROGRAM, new TimeProgKey(false, PeakPickAlgorithms.Pac));
                        // The fresh serializer reads the stored time program, independent of the
                        // registered one that holds the edits.
                        peakPickTimeProgSerializer.Load(false);
                        // Afterデータ取得
                        var timeProgList = GetTimeProgList(false, PeakPickAlgorithms.Pac);

                        var chString = GetChString();

                        ret = GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, chString, false, PeakPickAlgorithms.Pac,
                                                                     peakPickTimeProgSerializer.TimeProgList.Rows.Count, peakPickTimeProgSerializer.TimeProgList.Rows.ToList(),
                                                                     timeProgList.Rows.Count, timeProgList.Rows.ToList());
                    }

                    // aCFinder
                    if (ret.Succeeded())
                    {
                        // Beforeデータ取得
                        var peakPickTimeProgSerializer = new PeakPickTimeProgSerializer(this, STMN_LSS_TIMEPROGRAM2, new TimeProgKey(false, PeakPickAlgorithms.iPreCFinder));
                        // The second algorithm is compared only when the first comparison
                        // succeeded, so a failure stops further audit entries.
                        peakPickTimeProgSerializer.Load(false);
                        // Afterデータ取得
                        var timeProgList = GetTimeProgList(false, PeakPickAlgorithms.iPreCFinder);

                        var chString = GetChString();

                        ret = GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, chString, false, PeakPickAlgorithms.iPreCFinder,
                                                                     peakPickTimeProgSerializer.TimeProgList.Rows.Count, peakPickTimeProgSerializer.TimeProgList.Rows.ToList(),
                                                                     timeProgList.Rows.Count, timeProgList.Rows.ToList());
                    }
                }

                return ret;
            }

            /// <summary>
            /// Same comparison as GetAudittrailContentsTimeProgram, but for the data-side (forData
            /// true) streams of the Pac and iPreCFinder algorithms.
            /// </summary>
            internal IoModuleResult GetAudittrailContentsTimeProgramForData(ref List<AuditTrailContents> auditTrailList)
            {
                var ret = IoModuleResult.S_OK;

                // Timeprogramが変更されているか。
                if (_peakPickTimeProgSerializers.Values.Any(rec => rec.IsModified))
                {
                    // peakpicking
                    if (ret.Succeeded())
                    {
                        // Beforeデータ取得
                        var peakPickTimeProgSerializer = new PeakPickTimeProgSerializer(this, STMN_LSS_TIMEPROG_FOR_DATA, new TimeProgKey(true, PeakPickAlgorithms.Pac));
                        // Loads the stored data-side Pac time program as the before value.
                        peakPickTimeProgSerializer.Load(false);
                        // Afterデータ取得
                        var timeProgList = GetTimeProgList(true, PeakPickAlgorithms.Pac);

                        var chString = GetChString();

                        ret = GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, chString, true, PeakPickAlgorithms.Pac,
                                                                     peakPickTimeProgSerializer.TimeProgList.Rows.Count, peakPickTimeProgSerializer.TimeProgList.Rows.ToList(),
                                                                     timeProgList.Rows.Count, timeProgList.Rows.ToList());
                    }

                    // aCFinder
                    if (ret.Succeeded())
                    {
                        // Beforeデータ取得
                        var peakPickTimeProgSerializer = new PeakPickTimeProgSerializer(this, STMN_LSS_TIMEPROG_FOR_DATA2, new TimeProgKey(true, PeakPickAlgorithms.iPreCFinder));
                        // Loads the stored data-side iPreCFinder time program. This runs only when
                        // the Pac comparison succeeded.
                        peakPickTimeProgSerializer.Load(false);
                        // Afterデータ取得
                        var timeProgList = GetTimeProgList(true, PeakPickAlgorithms.iPreCFinder);

                        var chString = GetChString();

                        ret = GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, chString, true, PeakPickAlgorithms.iPreCFinder,
                                                                     peakPickTimeProgSerializer.TimeProgList.Rows.Count, peakPickTimeProgSerializer.TimeProgList.Rows.ToList(),
                                                                     timeProgList.Rows.Count, timeProgList.Rows.ToList());
                    }
                }

                return ret;
            }

            /// <summary>
            /// Builds the channel label used in audit entries. For a PDA detector it is the PDA
            /// resource text followed by "-Ch" and No, for example "-Ch17". ELSD, AD1 and AD2 use
            /// the user-defined source name alone. Other detectors append "-Ch" and No to that
            /// name.
            /// </summary>
            private string GetChString()
            {
                string chString = string.Empty;

                if (Detector.ParameterId.DetectorNumber == DetectorNumber.PDA)
                {
                    chString = string.Format("{0}-Ch{1}", Resources.IDS_GLB_PROCMETHOD_PDA.RCtoSTR(), No);
                }
                else if (Detector.ParameterId.DetectorNumber == DetectorNumber.ELSD ||
                    Detector.ParameterId.DetectorNumber == DetectorNumber.AD1 || 
                    Detector.ParameterId.DetectorNumber == DetectorNumber.AD2)
                {
                    Param.ChromatogramParameterId lssChromItemInfoFor2D;
                    // The result code is ignored, and the label is read from whatever parameter id
                    // the call returned.
                    GetChromatogramParameterId(out lssChromItemInfoFor2D);
                    chString = lssChromItemInfoFor2D.UserDefinedDataSourceName;
                }
                else
                {
                    Param.ChromatogramParameterId lssChromItemInfoFor2D;
                    GetChromatogramParameterId(out lssChromItemInfoFor2D);
                    chString = string.Format("{0}-Ch{1}", lssChromItemInfoFor2D.UserDefinedDataSourceName, No);
                }
                return chString;
            }

            /// <summary>
            /// Delegates to the owning data-processing object, so channel and detector streams
            /// share one lookup for the new name with the old name as fallback.
            /// </summary>
            internal StreamWrapper OpenStreamForLoading(bool isSelfDataProc, string streamName, string oldStreamName = null)
            {
                return LSSDataProc.OpenStreamForLoading(isSelfDataProc, streamName, oldStreamName);
            }

            internal StreamWrapper OpenStreamForSaving(string streamName)
            {
                return LSSDataProc.OpenStreamForSaving(streamName);
            }
            
            private void RegisterStreamSerializer(StreamSerializerBase streamSerializer)
            {
                // The data-processing object can refuse a serializer. A refused one is never added
                // here, so this channel neither loads nor saves it.
                if (LSSDataProc.RegisterStreamSerializer(streamSerializer))
                {
                    _streamSerializers.Add(streamSerializer);
                }
            }

            /// <summary>
            /// A hidden PDA channel reports false straight away. Otherwise the result is true when
            /// any row of the data-side time program has bit 0x8000 of Code clear. For example,
            /// 0x8001 is skipped and 0x0003 counts. An empty list gives false.
            /// </summary>
            public bool IsExistItgManipulationProc()
            {
                bool isExist = false;

                // DisableのChannelをデータ処理でスキップする
                if (Detector.IsPDA && !IsDisplay)
                {
                    return false;
                }

                // タイムプログラムに積分操作があるか確認
                var timeProgList = GetTimeProgList(true);
                foreach (var timeProg in timeProgList.Rows)
                {
                    if ((timeProg.Code & 0x8000) == 0)
                    {
                        isExist = true;
                        break;
                    }
                }

                return isExist;
            }

            internal Channel GetChannelProc()
            {
                // Returns null when the detector has no processing counterpart. The processing
                // channel is found by channel number, not index.
                return Detector.GetDetectorProc()?.GetChannel(No);
            }

            /// <summary>
            /// 積分パラメータID情報取得
            /// </summary>
            /// <param name="chromatogramParameterId">積分パラメータID</param>
            public IoModuleResult GetChromatogramParameterId(out Param.ChromatogramParameterId chromatogramParameterId)
            {
                // For PDA channels GUD2DDataItemInfo is null, and that null is passed to the
                // lookup unchanged.
                return Param.ChromatogramParameterId.GetChromatogramParameterId(GUD2DDataItemInfo, out chromatogramParameterId);
            }

            /// <summary>
            /// ピーク検出パラメータ取得・設定(データ処理用プロテクト)
            /// </summary>
            public HakeiParam HakeiParam
            {
                // Reads from the processing-side channel's serializer, not this channel's. It
                // returns null when no processing channel or serializer exists.
                get
                {
                    HakeiParam peakPickParam = null;
                    var detProc = GetChannelProc();
                    if (detProc?._peakPickParamSerializer != null)
                    {
                        detProc._peakPickParamSerializer.Load(true);
                        peakPickParam = detProc._peakPickParamSerializer.HakeiParam;
                    }

                    return peakPickParam;
                }

                // Loading before assigning sets IsLoaded, so a later Load returns early and cannot
                // overwrite the new value. With no processing channel, the assignment is silently
                // dropped.
                set
                {
                    var detProc = GetChannelProc();
                    if (detProc?._peakPickParamSerializer != null)
                    {
                        detProc._peakPickParamSerializer.Load(true);
                        detProc._peakPickParamSerializer.HakeiParam = value;
                        detProc._peakPickParamSerializer.IsModified = true;
                    }
                }
            }

            /// <summary>
            /// Data-side lists come from this channel, and method-side lists come from the
            /// processing channel. The method never returns null: a missing serializer yields a new
            /// empty list keyed by the requested forData and algorithm, which may still be Auto.
            /// </summary>
            public TimeProgList GetTimeProgList(bool forData, PeakPickAlgorithms peakPickAlgorithm = PeakPickAlgorithms.Auto)
            {
                TimeProgList ret = null;
                var sequenceObject = forData ? this : GetChannelProc();
                var serializer = sequenceObject?.GetPeakPickTimeProgSerializer(forData, peakPickAlgorithm);

                if (serializer != null)
                {
                    serializer.Load(false);
                    ret = serializer.TimeProgList;
                }

                return ret ?? new TimeProgList(new TimeProgKey(forData, peakPickAlgorithm));
            }

            /// <summary>
            /// The list's own key picks the target serializer. Loading before assigning keeps a
            /// later Load from overwriting the new list. Returns false when no serializer matches
            /// the key.
            /// </summary>
            public bool SetTimeProgList(TimeProgList timeProgList)
            {
                var timeProgKey = timeProgList.TimeProgKey;
                var forData = timeProgKey.ForData;
                var peakPickAlgorithm = timeProgKey.PeakPickAlgorithm;

                bool isSet = false;
                var sequenceObject = forData ? this : GetChannelProc();
                var serializer = sequenceObject?.GetPeakPickTimeProgSerializer(forData, peakPickAlgorithm);

                if (serializer != null)
                {
                    serializer.Load(false);
                    serializer.TimeProgList = timeProgList;
                    serializer.IsModified = true;
                    isSet = true;
                }

                return isSet;
            }

            /// <summary>
            /// Registers under the peak-picking stream name. GetAuditTrailContentsPeakPickParam
            /// later finds it in _streamSerializers by that name.
            /// </summary>
            private void InitializePeakPickParamSerializer()
            {
                _peakPickParamSerializer = new PeakPickParamSerializer(this, STMN_LSS_PEAKPICKINGPARAM);
                RegisterStreamSerializer(_peakPickParamSerializer);
            }

            private void InitializePeakPickTimeProgSerializer()
            {
                // ToDictionary throws ArgumentException if two infos produce the same TimeProgKey,
                // so each stream name must map to a distinct key.
                _peakPickTimeProgSerializers = PeakPickTimeProgSerializerInfos.Select(info =>
                                                       new PeakPickTimeProgSerializer(this, info.StreamName, info.TimeProgKey)
                                                   ).ToDictionary(info => info.TimeProgList.TimeProgKey, info => info);

                // Each time-program serializer is registered on its own, so a refused one stays in
                // the dictionary but is left out of Load and Save.
                foreach (var serializer in _peakPickTimeProgSerializers.Values)
                {
                    RegisterStreamSerializer(serializer);
                }
            }

            private PeakPickTimeProgSerializer GetPeakPickTimeProgSerializer(bool forData, PeakPickAlgorithms peakPickAlgorithm)
            {
                PeakPickTimeProgSerializer ret = null;
                var sequenceObject = forData ? this : GetChannelProc();

                if (sequenceObject?._peakPickTimeProgSerializers != null)
                {
                    // Auto is resolved to the algorithm stored in the processing-side peak-pick
                    // parameters. Without those parameters there is no serializer to return.
                    if (peakPickAlgorithm == PeakPickAlgorithms.Auto)
                    {
                        var hakeiParam = HakeiParam;
                        if (hakeiParam == null) return null;
                        peakPickAlgorithm = HakeiParam.PeakPickAlgorithm;
                    }

                    // A new key is built for the lookup, which depends on TimeProgKey equality by
                    // value.
                    var key = new TimeProgKey(forData, peakPickAlgorithm);
                    if (sequenceObject._peakPickTimeProgSerializers.ContainsKey(key))
                    {
                        ret = _peakPickTimeProgSerializers[key];
                    }
                }

                return ret;
            }

            /// <summary>
            /// Peak table check.
            /// </summary>
            public bool IsExistPeakPickResult()
            {
                // A missing peak table always means no result.
                if (LSSPeakTable == null) return false;
                // For non-PDA detectors an empty table also means no result. A PDA detector counts
                // any existing table, even an empty one.
                if (!Detector.IsPDA && LSSPeakTable.Table.Count == 0) return false;
                return true;
            }

            /// <summary>
            /// ピーク検出パラメータを変更する(ファイルにも書き出す)
            /// </summary>
            /// <param name="peakPickParam">ピーク検出パラメータ.</param>
            internal void SetPeakPickParamToDataFile(HakeiParam peakPickParam)
            {
                // Loads in self-data-processing mode first, so the comparison sees the stored
                // value and a later Load cannot replace the new one.
                _peakPickParamSerializer.Load(true);

                // 変更があった場合は現在のパラメータに上書きして保存
                if (_peakPickParamSerializer.HakeiParam.Compare(peakPickParam))
                {
                    // Stores the Clone() result, not the caller's instance, and marks the
                    // serializer modified so that its Save step will run.
                    _peakPickParamSerializer.HakeiParam = peakPickParam.Clone();
                    _peakPickParamSerializer.IsModified = true;
                }

            }
        }
    }
}
