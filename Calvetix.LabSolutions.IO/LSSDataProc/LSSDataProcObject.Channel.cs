/*
 * Moves peak-pick, peak-table, slice, deconvolution, PDA library, UV library and
 * multi-chromatogram data between typed objects and named binary streams of a compound file, using
 * a shared base that tracks load and save state. Each serializer resolves its stream name through
 * its owning channel or detector and falls back to the base name when nothing resolves. Load runs
 * its body at most once by guarding on IsLoaded, reads a fixed native structure or a tag-prefixed
 * layout, and otherwise keeps or rebuilds default objects. Save writes under the resolved new
 * name, only when the modified flags (or, for one serializer, a missing stream) call for it. The
 * peak-pick code builds GC- or LC-specific defaults and upgrades parameters read from older
 * versions.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Text;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject : LssStgObject
    {
        public partial class Channel : StreamWrapper.IStreamNameResolver
        {
            #region Serializer

            private partial class PeakPickParamSerializer : StreamSerializerBase
            {
                /// <summary>
                /// Initialize <see cref="HakeiParam"/>.
                /// </summary>
                private void InitializePeakPickParam()
                {
                    // Create PeakPick _stParam for LSS
                    HakeiParam = new HakeiParam();
                    // PeakPick _stParam
                    HakeiParam.PeakWidth = DetectorChannel.LSSDataProc.IsGCSystem ? 3f : 5f;

                    // The slope default depends on the detector first, then the system: a PDA
                    // detector always gets LSS_HAKEI_PARAM_SLOPE_DEFAULT, a non-PDA GC system gets
                    // the same constant, and a non-PDA LC system gets 200. The peak width set just
                    // above also depends on the system, 3 for GC and 5 otherwise.
                    if (DetectorChannel.Detector.IsPDA)
                    {
                        HakeiParam.PeakSlope = LSS_HAKEI_PARAM_SLOPE_DEFAULT;
                    }
                    else
                    {
                        HakeiParam.PeakSlope = DetectorChannel.LSSDataProc.IsGCSystem ? LSS_HAKEI_PARAM_SLOPE_DEFAULT : 200f;
                    }
                    // Tdbl and MinCount reuse the slope default constant, as do IntegrationEndMin
                    // and IntegrationEndMinForLcV2 below, so changing
                    // LSS_HAKEI_PARAM_SLOPE_DEFAULT moves all of them together.
                    HakeiParam.Tdbl = LSS_HAKEI_PARAM_SLOPE_DEFAULT;
                    HakeiParam.MinCount = LSS_HAKEI_PARAM_SLOPE_DEFAULT;
                    HakeiParam.MinCountMode = 1;
                    HakeiParam.RtCompMode = 2;
                    // Noise uses the eASTM method; its end time, block count, interval and the
                    // detection and quantitation limit coefficients that follow are fixed values
                    // with no dependence on system or detector.
                    HakeiParam.CalcMethod = ENoiseMethod.eASTM;
                    HakeiParam.NoiseEndTime = 15f;
                    HakeiParam.NoiseBlock = 3;
                    HakeiParam.Interval = 0.5f;
                    HakeiParam.DetectLimitCoef = 3.3f;
                    HakeiParam.QuantLimitCoef = 10f;
                    HakeiParam.DriftEndTime = 15f;

                    // WidthAtHalfHeightInit is the same value AdjustPeakPickParam restores when a
                    // loaded width falls outside 5..WidthAtHalfHeightMax, so new and repaired
                    // parameters start from the same width.
                    HakeiParam.WidthAtHalfHeight = WidthAtHalfHeightInit;
                    HakeiParam.UseHeightFromExtrapolatedBL = 1;
                    HakeiParam.BaselineFollowingDegree = 1;
                    // MaxPeak and PeakMax are separate fields; AdjustPeakPickParam later restores
                    // PeakMax to 6 and PeakRelative to 1.0 only when they load as zero, matching
                    // these defaults.
                    HakeiParam.MaxPeak = 1000;
                    HakeiParam.PeakMax = 6;
                    HakeiParam.PeakRelative = 1.0f;
                    HakeiParam.IntegrationEndMin = LSS_HAKEI_PARAM_SLOPE_DEFAULT;
                    // MaxPeakNumber and RelativeValueForMainPeak get the same values (6 and 0.01)
                    // as their LC V2 counterparts further down, so both field sets start with
                    // matching limits.
                    HakeiParam.MaxPeakNumber = 6u;
                    HakeiParam.RelativeValueForMainPeak = 0.01f;
                    // Version is stamped as current at creation, and the data type follows
                    // IsGCSystem here exactly as AdjustPeakPickParam recomputes it on every
                    // adjustment.
                    HakeiParam.PeakPick2Version = PeakPick2Ver.PeakPick2Current;
                    HakeiParam.PeakPick2DataType = DetectorChannel.LSSDataProc.IsGCSystem
                        ? PeakPick2_DataType.PeakPick2DataTypeGC
                        : PeakPick2_DataType.PeakPick2DataTypeLC;

                    // OR-ing keeps any bits already in OnOffFlag and adds the 4 bit;
                    // AdjustPeakPickParam applies the same bit, together with MinHeight 10, when
                    // upgrading parameters whose version sorts below PeakPick2_20.
                    HakeiParam.OnOffFlag |= 4u;
                    HakeiParam.MinHeight = 10f;
                    HakeiParam.NrLevel = 5f;
                    HakeiParam.WidthMin = 1f;
                    HakeiParam.BaselineAdjustLevel = 5f;
                    HakeiParam.BaselineMaxlength = 1f;
                    // The algorithm version is current for new parameters; for loaded ones
                    // AdjustPeakPickParam derives it from PeakPick2Version, and only when it reads
                    // as AlgVerNone.
                    HakeiParam.PeakPick2AlgVersion = AlgorithmVer.AlgVerCurrent;
                    HakeiParam.WidthMax = LSS_HAKEI_PARAM_WIDTHMAX_DEFAULT;
                    HakeiParam.MinVbRatio = 1f;
                    HakeiParam.NrLevelShoulder = 3f;
                    HakeiParam.MinShoulderRatio = 1f;
                    HakeiParam.MinDepthRatio = 1f;
                    // Testing the data type just assigned is equivalent to testing IsGCSystem; for
                    // LC parameters ShoulderDetectOff keeps whatever value the new HakeiParam was
                    // constructed with.
                    if(HakeiParam.PeakPick2DataType == PeakPick2_DataType.PeakPick2DataTypeGC)
                    {
                        HakeiParam.ShoulderDetectOff = 1;
                    }
                    HakeiParam.UseMinIonCountAsNoise = 0;
                    // The LC V2 fields repeat the integration-end, peak-count, main-peak and
                    // minimum-height defaults of the non-V2 fields set above.
                    HakeiParam.IntegrationEndMinForLcV2 = LSS_HAKEI_PARAM_SLOPE_DEFAULT;
                    HakeiParam.MaxPeakNumberForLcV2 = 6u;
                    HakeiParam.RelativeValueForMainPeakForLcV2 = 0.01f;
                    HakeiParam.OnOffFlagForLcV2 |= OnOffFlagForLcV2.UsesRelativeValueForMainPeak;   //"Use Relative value of main peak" is enable.
                    HakeiParam.MinHeightForLcV2 = 10f;

                }

                /// <summary>
                /// Adjust <see cref="HakeiParam"/>.
                /// </summary>
                private void AdjustPeakPickParam()
                {
                    #region for old version

                    // Repairs values read from streams that predate these fields: a zero PeakMax
                    // becomes 6 and a zero PeakRelative becomes 1.0, the same values
                    // InitializePeakPickParam uses.
                    if (HakeiParam.PeakMax == 0)
                    {
                        HakeiParam.PeakMax = 6;
                    }
                    if (HakeiParam.PeakRelative == 0)
                    {
                        HakeiParam.PeakRelative = 1.0f;
                    }

                    // A width outside the closed range 5..WidthAtHalfHeightMax is replaced by the
                    // initial default, and the extrapolated-baseline height switch is turned off
                    // (Convert.ToInt16(false) is 0) instead of the 1 given to new parameters. For
                    // example a loaded width of 3 takes this branch, while exactly 5 or exactly
                    // WidthAtHalfHeightMax is kept.
                    if (HakeiParam.WidthAtHalfHeight < 5
                     || HakeiParam.WidthAtHalfHeight > WidthAtHalfHeightMax)
                    {
                        HakeiParam.WidthAtHalfHeight = WidthAtHalfHeightInit;
                        HakeiParam.UseHeightFromExtrapolatedBL = Convert.ToInt16(false);
                    }
                    // A following degree below 1 or above BaselineFollowingDegreeMax resets the
                    // degree to 1 and zeroes BaselineCorrect in the same step, so both fields are
                    // reset together.
                    if (HakeiParam.BaselineFollowingDegree < 1
                     || HakeiParam.BaselineFollowingDegree > BaselineFollowingDegreeMax)
                    {
                        HakeiParam.BaselineCorrect = 0;
                        HakeiParam.BaselineFollowingDegree = 1;
                    }
                    #endregion
                    // Only a missing algorithm version is inferred; one already set is kept even
                    // if it disagrees with the data version. This block must stay before the
                    // version is overwritten at the end, because the switch reads the stored
                    // PeakPick2Version.
                    if (HakeiParam.PeakPick2AlgVersion == AlgorithmVer.AlgVerNone)
                    {
                        switch (HakeiParam.PeakPick2Version)
                        {
                            // PeakPick2None and PeakPick2_10 map to AlgVer10, PeakPick2_11 and
                            // PeakPick2_50 map to AlgVer11, and PeakPick2_12, PeakPick2Current or
                            // any value not listed maps to AlgVerCurrent through the default
                            // label.
                            case PeakPick2Ver.PeakPick2None:
                            case PeakPick2Ver.PeakPick2_10:
                                HakeiParam.PeakPick2AlgVersion = AlgorithmVer.AlgVer10;
                                break;
                            case PeakPick2Ver.PeakPick2_11:
                            case PeakPick2Ver.PeakPick2_50:
                                HakeiParam.PeakPick2AlgVersion = AlgorithmVer.AlgVer11;
                                break;
                            case PeakPick2Ver.PeakPick2_12:
                            case PeakPick2Ver.PeakPick2Current:
                            default:
                                HakeiParam.PeakPick2AlgVersion = AlgorithmVer.AlgVerCurrent;
                                break;
                        }
                    }


                    // The data type is always recomputed from IsGCSystem, so parameters saved
                    // under the other system type are relabelled to match the current system.
                    HakeiParam.PeakPick2DataType = DetectorChannel.LSSDataProc.IsGCSystem
                        ? PeakPick2_DataType.PeakPick2DataTypeGC
                        : PeakPick2_DataType.PeakPick2DataTypeLC;

                    // Enum comparison on the stored version: parameters whose version sorts below
                    // PeakPick2_20 gain the 4 bit in OnOffFlag and a MinHeight of 10, while newer
                    // ones keep their stored MinHeight. It must run before the version is
                    // overwritten.
                    if (HakeiParam.PeakPick2Version < PeakPick2Ver.PeakPick2_20)
                    {
                        HakeiParam.OnOffFlag |= 4u;
                        HakeiParam.MinHeight = 10f;
                    }
                    // Stamping the current version last marks the parameters as upgraded; every
                    // check above that reads PeakPick2Version has to stay before this line.
                    HakeiParam.PeakPick2Version = PeakPick2Ver.PeakPick2Current;

                }
            }

            /// <summary>
            /// A <see cref="StreamSerializerBase"/> that serializes/deserializes a <see cref="TimeProgList"/>.
            /// </summary>
            private class PeakPickTimeProgSerializer : StreamSerializerBase
            {
                /// <summary>
                /// Initializes a new instance of <see cref="PeakPickTimeProgSerializer"/>.
                /// </summary>
                /// <param name="detectorChannel">The <see cref="LSSDataProcObject.Channel"/> that owns this instance.</param>
                /// <param name="streamName">The name of the stream that stores the <see cref="TimeProgList"/>.</param>
                /// <param name="timeProgKey">The <see cref="TimeProgKey"/> of the <see cref="TimeProgList"/>.</param>
                public PeakPickTimeProgSerializer(Channel detectorChannel, String streamName, TimeProgKey timeProgKey)
                    : base(detectorChannel, streamName)
                {
                    // The list and its key are created once here; Load empties the rows but keeps
                    // the same list object and key.
                    TimeProgList = new TimeProgList(timeProgKey);
                }

                /// <summary>
                /// Gets and sets the target <see cref="TimeProgList"/>.
                /// </summary>
                public TimeProgList TimeProgList { get; set; }

                /// <inheritdoc />
                public override void Load(bool isSelfDataProc)
                {
                    // Guarded by IsLoaded, so a second call does nothing, even when the first call
                    // found no stream to read.
                    if (!IsLoaded)
                    {
                        // Rows are emptied before reading so the list holds only what this stream
                        // supplies; if the stream cannot be opened the list stays empty.
                        TimeProgList.Rows.Clear();

                        // A time program keyed as ForData always opens as self data processing
                        // whatever the caller passes; for other keys the caller's argument is used
                        // unchanged.
                        isSelfDataProc = (TimeProgList.TimeProgKey.ForData) ? true : isSelfDataProc;
                        using (var wrapper = DetectorChannel.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                        {
                            if (wrapper.IsOpened)
                            {
                                using (var reader = wrapper.CreateBinaryReader())
                                {
                                    NativeStructures.S_LSS_PEAKPICKPROG.Converter.DeserializeTo(reader, TimeProgList, false);
                                }
                            }
                        }
                        // Set after the using block, so the list counts as loaded whether or not
                        // the stream opened; the IsLoaded setter also clears IsModified at this
                        // point.
                        IsLoaded = true;
                    }
                }

                /// <inheritdoc />
                public override void Save()
                {
                    // Writes only when IsStreamModified is true, which covers either the internal
                    // stream flag or IsModified.
                    if (IsStreamModified)
                    {
                        // Saving always targets the resolved new name, never OldStreamName, so
                        // content read through the old name is written back under the new one.
                        using (var wrapper = DetectorChannel.OpenStreamForSaving(NewStreamName))
                        {
                            if (wrapper.IsOpened)
                            {
                                using (var writer = wrapper.CreateBinaryWriter())
                                {
                                    NativeStructures.S_LSS_PEAKPICKPROG.Converter.SerializeFrom(writer, TimeProgList);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Information about a <see cref="PeakPickTimeProgSerializer"/>.
            /// </summary>
            private class PeakPickTimeProgSerializerInfo
            {
                /// <summary>
                /// Initializes a new instance of <see cref="PeakPickTimeProgSerializerInfo"/>.
                /// </summary>
                /// <param name="streamName">The name of the stream.</param>
                /// <param name="forData"><c>true</c> if the time program is for the data. Otherwise, <c>false</c>.</param>
                /// <param name="peakPickAlgorithm"><see cref="PeakPickAlgorithms"/> to be used to deserialize the stream.</param>
                public PeakPickTimeProgSerializerInfo(String streamName, Boolean forData, PeakPickAlgorithms peakPickAlgorithm)
                {
                    StreamName = streamName;
                    // The key pairs the for-data flag with the peak-pick algorithm, the same type
                    // PeakPickTimeProgSerializer takes to build its TimeProgList.
                    TimeProgKey = new TimeProgKey(forData, peakPickAlgorithm);
                }

                /// <summary>
                /// Gets the name of the stream.
                /// </summary>
                public String StreamName { get; }

                /// <summary>
                /// Gets the key.
                /// </summary>
                public TimeProgKey TimeProgKey { get; }
            }

            /// <summary>
            /// Reads and writes the channel's peak table as a four-byte ASCII version tag followed
            /// by either a PDA or an LSS native peak-table structure, chosen by whether the owning
            /// detector is PDA. Both tables exist from construction, so callers get empty tables
            /// when the stream is missing or carries an unknown tag.
            /// </summary>
            private class PeakTableSerializer : StreamSerializerBase
            {
                /// <summary>
                /// Width of the version tag; it sizes the marshalled byte array in StreamHeader and
                /// equals the length of both version strings.
                /// </summary>
                private const int DEF_FILEFORMATVERSION_BYTESIZE = 4;
                private const string DEF_PEAKTABLE_FILEFORMAT_VERSION_1 = "VER1";
                /// <summary>
                /// The PDA and LSS tags have the same text, so the tag alone does not tell the two
                /// formats apart; Load and Save pick the format from Detector.IsPDA.
                /// </summary>
                private const string DEF_PDA_PEAKTABLE_FILEFORMAT_VERSION_1 = "VER1";

                /// <summary>
                /// Sequential layout with Pack = 1 makes the header exactly the four tag bytes,
                /// with no padding before the table that follows.
                /// </summary>
                [StructLayout(LayoutKind.Sequential, Pack = 1)]
                private class StreamHeader
                {
                    [MarshalAs(UnmanagedType.ByValArray, SizeConst = DEF_FILEFORMATVERSION_BYTESIZE)]
                    private byte[] _versionBytes;

                    public String Version
                    {
                        // Decodes all four raw bytes as ASCII, so the result equals a version
                        // constant only when the four bytes spell it exactly.
                        get { return Encoding.ASCII.GetString(this._versionBytes); }
                        set { this._versionBytes = Encoding.ASCII.GetBytes(value); }
                    }
                }

                public PeakTableSerializer(Channel detectorChannel, string streamName)
                    : base(detectorChannel, streamName)
                {
                    LSSPeakTable = new LSSPeakTable();
                    PDAPeakTable = new PDAPeakTable();
                }

                public LSSPeakTable LSSPeakTable { get; set; }
                public PDAPeakTable PDAPeakTable { get; set; }

                public override void Load(bool isSelfDataProc)
                {
                    if (!IsLoaded)
                    {
                        // Always opens as self data processing, ignoring the isSelfDataProc
                        // argument.
                        using (var wrapper = DetectorChannel.OpenStreamForLoading(true, NewStreamName, OldStreamName))
                        {
                            if (wrapper.IsOpened)
                            {
                                using (var reader = wrapper.CreateBinaryReader())
                                {
                                    // The header is read before the detector check, so both
                                    // formats consume the same four tag bytes first.
                                    StreamHeader streamHeader = BinaryConverter.ReadStructure<StreamHeader>(reader, false);
                                    if (Detector.IsPDA)
                                    {
                                        // An unrecognised tag leaves PDAPeakTable as constructed
                                        // and raises no error; the LSS branch below behaves the
                                        // same way.
                                        if (streamHeader.Version == DEF_PDA_PEAKTABLE_FILEFORMAT_VERSION_1)
                                        {
                                            NativeStructures.S_PDA_PEAK_TBL.Converter.DeserializeTo(reader, PDAPeakTable, false);
                                        }
                                    }
                                    else
                                    {
                                        if (streamHeader.Version == DEF_PEAKTABLE_FILEFORMAT_VERSION_1)
                                        {
                                            NativeStructures.S_LSS_PEAK_TBL.Converter.DeserializeTo(reader, LSSPeakTable, true);
                                        }
                                    }
                                }
                            }
                        }

                        IsLoaded = true;
                    }
                }

                public override void Save()
                {
                    // Unlike the other serializers here, the write decision comes from
                    // LSSDataProc.IsStreamModified for the resolved name, not from this instance's
                    // IsStreamModified flag.
                    if (DetectorChannel.LSSDataProc.IsStreamModified(NewStreamName))
                    {
                        using (var wrapper = DetectorChannel.OpenStreamForSaving(NewStreamName))
                        {
                            if (wrapper.IsOpened)
                            {
                                using (var writer = wrapper.CreateBinaryWriter())
                                {
                                    // The tag is written first and matches the detector type,
                                    // giving the same layout Load expects: tag, then the PDA or
                                    // LSS table.
                                    StreamHeader streamHeader = new StreamHeader();
                                    if (Detector.IsPDA)
                                    {
                                        streamHeader.Version = DEF_PDA_PEAKTABLE_FILEFORMAT_VERSION_1;
                                        BinaryConverter.WriteStructure(writer, streamHeader);
                                        NativeStructures.S_PDA_PEAK_TBL.Converter.SerializeFrom(writer, PDAPeakTable);
                                    }
                                    else
                                    {
                                        streamHeader.Version = DEF_PEAKTABLE_FILEFORMAT_VERSION_1;
                                        BinaryConverter.WriteStructure(writer, streamHeader);
                                        NativeStructures.S_LSS_PEAK_TBL.Converter.SerializeFrom(writer, LSSPeakTable);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// A <see cref="StreamSerializerBase"/> that serializes/deserializes a <see cref="LSSSliceDataTable"/>.
            /// </summary>
            private class SliceDataTableSerializer : StreamSerializerBase
            {
                /// <summary>
                /// Initializes a new instance of <see cref="SliceDataTableSerializer"/> for the specified <see cref="LSSDataProcObject"/>.
                /// </summary>
                /// <param name="detectorChannel">The <see cref="LSSDataProcObject.Channel"/> that owns this instance.</param>
                /// <param name="streamName">The name of the stream that stores the <see cref="LSSSliceDataTable"/>.</param>
                public SliceDataTableSerializer(Channel detectorChannel, string streamName) : base(detectorChannel, streamName)
                {
                    // Created once here and filled in place by Load; it stays empty if the stream
                    // cannot be opened.
                    SliceDataTable = new LSSSliceDataTable();
                }

                /// <summary>
                /// Gets and sets the target <see cref="LSSSliceDataTable"/>.
                /// </summary>
                public LSSSliceDataTable SliceDataTable { get; set; }

                /// <inheritdoc />
                public override void Load(bool isSelfDataProc)
                {
                    if (!IsLoaded)
                    {
                        // Like the peak table, slice data always opens as self data processing,
                        // whatever isSelfDataProc holds.
                        using (var wrapper = DetectorChannel.OpenStreamForLoading(true, NewStreamName, OldStreamName))
                        {
                            if (wrapper.IsOpened)
                            {
                                using (var reader = wrapper.CreateBinaryReader())
                                {
                                    NativeStructures.S_LSS_SLICEDT_TABLE.Converter.DeserializeTo(reader, SliceDataTable, true);
                                }
                            }
                        }
                        IsLoaded = true;
                    }
                }

                /// <inheritdoc />
                public override void Save()
                {
                    if (IsStreamModified)
                    {
                        // Slice data is saved under the resolved NewStreamName, the same name
                        // loading tries first.
                        using (var wrapper = DetectorChannel.OpenStreamForSaving(NewStreamName))
                        {
                            if (wrapper.IsOpened)
                            {
                                using (var writer = wrapper.CreateBinaryWriter())
                                {
                                    NativeStructures.S_LSS_SLICEDT_TABLE.Converter.SerializeFrom(writer, SliceDataTable);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// A <see cref="StreamSerializerBase"/> that serializes/deserializes a <see cref="PDADeconvolutionResultParam"/>.
            /// </summary>
            private class PDADeconvolutionResultSerializer : StreamSerializerBase
            {
                /// <summary>
                /// Initializes a new instance of <see cref="PDADeconvolutionResultSerializer"/> .
                /// </summary>
                /// <param name="detectorChannel">The <see cref="LSSDataProcObject.Channel"/> that owns this instance.</param>
                public PDADeconvolutionResultSerializer(Channel detectorChannel, string streamName)
                    : base(detectorChannel, streamName)
                {
                    // The result is created here and recreated at the start of every Load, so the
                    // property is set both before and after loading.
                    InitializePDADeconvolutionResultParam();
                }

                /// <summary>
                /// Gets and sets a <see cref="PDADeconvolutionResultParam"/>
                /// </summary>
                public PDADeconvolutionResultParam PDADeconvolutionResultParam { get; set; }

                /// <inheritdoc />
                public override void Load(bool isSelfDataProc)
                {
                    if (!IsLoaded)
                    {
                        // Uses the caller's isSelfDataProc, unlike the peak and slice tables.
                        using (var wrapper = DetectorChannel.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                        {
                            // Resetting before reading discards chromatograms and spectra set
                            // earlier, so the result reflects only this stream.
                            InitializePDADeconvolutionResultParam();
                            if (wrapper.IsOpened)
                            {
                                // The stream layout is one file header, then chrom_num
                                // chromatogram records each followed by its intensity doubles,
                                // then spec_num spectrum records each followed by its wavelengths
                                // and intensities. Nothing seeks, so the reads must keep exactly
                                // this order.
                                PDADeconvolutionFileHeader FileHeader = new PDADeconvolutionFileHeader();

                                using (var reader = wrapper.CreateBinaryReader())
                                {

                                    NativeStructures.S_PDADCNVRFILE_HEADER.Converter.DeserializeTo(reader, FileHeader, false);

                                    // Counts are narrowed to Int16; Convert.ToInt16 throws
                                    // OverflowException for a count above 32767 instead of
                                    // wrapping.
                                    PDADeconvolutionResultParam.SetChromNum(Convert.ToInt16(FileHeader.chrom_num));
                                    PDADeconvolutionResultParam.SetSpecNum(Convert.ToInt16(FileHeader.spec_num));
                                    PDADeconvolutionResultParam.PDADeconvolutionFileHeaderWarning = FileHeader.warning_info.Clone();

                                    for (int i = 0; i < FileHeader.chrom_num; i++)
                                    {
                                        var FileChromato = new PDADeconvolutionFileChromato();
                                        // Each chromatogram record is followed directly by
                                        // total_points doubles; reading them all here leaves the
                                        // reader at the next record.
                                        NativeStructures.S_PDADCNVRFILE_CHROM.Converter.DeserializeTo(reader, FileChromato, true);

                                        #region [make Chromatogram Data]

                                        LSSChromatogramObject ChromatogramData = new LSSChromatogramObject();
                                        for (int j = 0; j < FileChromato.total_points; j++)
                                        {
                                            ChromatogramData.ChromList.Add(reader.ReadDouble());
                                        }
                                        // Convert.ToUInt32 throws OverflowException when the point
                                        // count or the interval read from the record is negative.
                                        ChromatogramData.TotalPoints = Convert.ToUInt32(FileChromato.total_points);
                                        ChromatogramData.Interval = Convert.ToUInt32(FileChromato.interval);
                                        ChromatogramData.StartRT = FileChromato.s_time;
                                        // End time is start plus interval times (points − 1): for
                                        // example s_time 1000, interval 500 and 5 points give 1000
                                        // + 500 × 4 = 3000. Convert.ToInt32 throws if that product
                                        // exceeds Int32.MaxValue.
                                        ChromatogramData.EndRT = ChromatogramData.StartRT + Convert.ToInt32(ChromatogramData.Interval * (ChromatogramData.TotalPoints - 1));
                                        // Start and end point span the whole list, from index 0 to
                                        // TotalPoints − 1.
                                        ChromatogramData.StartPoint = 0;
                                        ChromatogramData.EndPoint = ChromatogramData.TotalPoints - 1;
                                        // Type and Group take the same fixed values for every
                                        // deconvolution chromatogram.
                                        ChromatogramData.Type = 21;
                                        ChromatogramData.Group = 1;

                                        /* Set the maximum/minimum value */
                                        if (ChromatogramData.ChromList != null && ChromatogramData.TotalPoints > 0)
                                        {
                                            // Max and min start at the first point and are updated
                                            // in one pass over the rest: intensities 3, 7, 2 give
                                            // MaxInt 7 and MinInt 2. The enclosing check skips
                                            // this when there are no points, leaving both at their
                                            // defaults.
                                            ChromatogramData.MaxInt = ChromatogramData.ChromList[0];
                                            ChromatogramData.MinInt = ChromatogramData.ChromList[0];
                                            double dbIntensity;
                                            for (int j = 1; j < ChromatogramData.TotalPoints; j++)
                                            {
                                                dbIntensity = ChromatogramData.ChromList[j];
                                                if (ChromatogramData.MaxInt < dbIntensity) ChromatogramData.MaxInt = dbIntensity;
                                                if (ChromatogramData.MinInt > dbIntensity) ChromatogramData.MinInt = dbIntensity;
                                            }
                                        }
                                        #endregion

                                        // The loop index is the slot and dcnv_no from the record
                                        // is the deconvolution number; both are narrowed to Int16
                                        // like the counts.
                                        PDADeconvolutionResultParam.SetChrom(Convert.ToInt16(i), Convert.ToInt16(FileChromato.dcnv_no), ChromatogramData);
                                    }

                                    for (int i = 0; i < FileHeader.spec_num; i++)
                                    {
                                        var FileSpectrum = new PDADeconvolutionFileSpectrum();
                                        // Each spectrum record is followed by total_points Int32
                                        // wavelengths and then total_points intensity doubles,
                                        // read in that order.
                                        NativeStructures.S_PDADCNVRFILE_SPEC.Converter.DeserializeTo(reader, FileSpectrum, true);

                                        #region [make Spectrum Data]

                                        UVSpectrumData SpectrumData = new UVSpectrumData();
                                        for (int j = 0; j < FileSpectrum.total_points; j++)
                                        {
                                            SpectrumData.plWavelength.Add(reader.ReadInt32());
                                        }

                                        for (int j = 0; j < FileSpectrum.total_points; j++)
                                        {
                                            SpectrumData.pdSpecInt.Add(reader.ReadDouble());
                                        }


                                        SpectrumData.dwTotalPoints = Convert.ToUInt32(FileSpectrum.total_points);
                                        SpectrumData.lRT = FileSpectrum.r_time;
                                        // Start and end wavelength are the first and last entries
                                        // as stored, not the result of a min/max search.
                                        SpectrumData.lStartWave = SpectrumData.plWavelength[0];
                                        SpectrumData.lEndWave = SpectrumData.plWavelength[FileSpectrum.total_points - 1];

                                        #endregion

                                        // Each spectrum is stored with its slot, its deconvolution
                                        // number and its peak number, all narrowed to Int16.
                                        PDADeconvolutionResultParam.SetSpec(Convert.ToInt16(i), Convert.ToInt16(FileSpectrum.dcnv_no), Convert.ToInt16(FileSpectrum.pk_no), SpectrumData);
                                    }

                                }
                            }
                            else
                            {
                                // When no stream opens, the result is a freshly created, empty
                                // instance.
                                InitializePDADeconvolutionResultParam();
                            }
                        }
                        IsLoaded = true;
                    }
                }

                /// <inheritdoc />
                public override void Save()
                {
                    if (IsStreamModified)
                    {
                        using (var wrapper = DetectorChannel.OpenStreamForSaving(NewStreamName))
                        {
                            if (wrapper.IsOpened)
                            {
                            }
                        }
                    }
                }

                /// <summary>
                /// Initialize <see cref="PDADeconvolutionResultParam"/>.
                /// </summary>
                private void InitializePDADeconvolutionResultParam()
                {
                    // Called by the constructor and by Load; each call replaces the previous
                    // instance instead of clearing it.
                    PDADeconvolutionResultParam = new PDADeconvolutionResultParam();
                }
            }

            #endregion //Serializer
        }

        /// <summary>
        /// Represents a base <see cref="IModifiedState"/> that has the ability to load data
        /// from and to various data streams in <see cref="ChannelModifiedStates"/>.
        /// </summary>
        /// <remarks>
        /// A copy on write approach is used in this class. Only when
        /// an actual modification is made, we will serialize the data onto
        /// storage medial.
        /// </remarks>
        private abstract class StreamSerializerBase : IModifiedState
        {
            #region Fields
            /// <summary>
            /// Backs IsLoaded; the setter below clears IsModified whenever this turns from false to
            /// true.
            /// </summary>
            private Boolean _isLoaded;
            /// <summary>
            /// Forces a write even when IsModified is clear; IsStreamModified reports this flag OR
            /// IsModified.
            /// </summary>
            private Boolean _isStreamModified;
            #endregion //Fields

            #region Constructors
            /// <summary>
            /// Initializes a new instance of <see cref="StreamSerializerBase"/>.
            /// </summary>
            /// <param name="lssDataProc">The <see cref="LSSDataProcObject"/> instance that owns the <see cref="StreamSerializerBase"/>.</param>
            /// <param name="streamName">The name of the stream.</param>
            protected StreamSerializerBase(LSSDataProcObject lssDataProc, String streamName)
            {
                // For serializers owned directly by the data-processing object: Detector and
                // DetectorChannel stay null, so both resolved names fall back to StreamName
                // unchanged.
                LSSDataProc = lssDataProc;
                StreamName = streamName;
            }
            /// <summary>
            /// Initializes a new instance of <see cref="StreamSerializerBase"/>.
            /// </summary>
            /// <param name="detector">The <see cref="LSSDataProcObject.Detector"/> instance that owns the <see cref="StreamSerializerBase"/>.</param>
            /// <param name="streamName">The name of the stream.</param>
            protected StreamSerializerBase(LSSDataProcObject.Detector detector, String streamName)
            {
                // Detector-level serializers take LSSDataProc from the detector and leave
                // DetectorChannel null, so names resolve through Detector.ResolveName.
                Detector = detector;
                LSSDataProc = Detector.LSSDataProc;
                StreamName = streamName;
            }
            /// <summary>
            /// Initializes a new instance of <see cref="StreamSerializerBase"/>.
            /// </summary>
            /// <param name="detectorChannel">The <see cref="LSSDataProcObject.Channel"/> instance that owns the <see cref="StreamSerializerBase"/>.</param>
            /// <param name="streamName">The name of the stream.</param>
            protected StreamSerializerBase(LSSDataProcObject.Channel detectorChannel, String streamName)
            {
                // Channel-level serializers fill all three owners from the channel, and names
                // resolve through the channel first.
                DetectorChannel = detectorChannel;
                Detector = DetectorChannel.Detector;
                LSSDataProc = Detector.LSSDataProc;
                StreamName = streamName;
            }
            #endregion //Constructors

            #region Properties
            /// <summary>
            /// Gets the enclosing <see cref="LSSDataProcObject"/> that owns the resources.
            /// </summary>
            protected LSSDataProcObject LSSDataProc { get; }

            /// <summary>
            /// Gets the <see cref="LSSDataProcObject.Detector"/> that owns the resources.
            /// </summary>
            protected LSSDataProcObject.Detector Detector { get; }

            /// <summary>
            /// Gets the <see cref="LSSDataProcObject.Channel"/> that owns the resources.
            /// </summary>
            protected LSSDataProcObject.Channel DetectorChannel { get; }

            /// <summary>
            /// The base name of the stream holding the data.
            /// </summary>
            public String StreamName { get; }

            /// <summary>
            /// The resolved name of the data stream holding the data.
            /// </summary>
            public String NewStreamName
            {
                get
                {
                    // Resolution prefers the channel, then the detector; with neither, the
                    // null-conditional yields null. A null or empty result falls back to the base
                    // name, so a base name "X" with no resolver returns "X".
                    String streamName = (DetectorChannel != null) ? DetectorChannel.ResolveName(StreamName, false) : Detector?.ResolveName(StreamName, false);
                    if (String.IsNullOrEmpty(streamName))
                    {
                        streamName = StreamName;
                    }
                    return streamName;
                }
            }

            /// <summary>
            /// The resolved name of the old data stream holding the data.
            /// </summary>
            public String OldStreamName
            {
                get
                {
                    // Same chain as NewStreamName, but passes true to ask for the old name; it
                    // falls back to StreamName in the same way.
                    String streamName = (DetectorChannel != null) ? DetectorChannel.ResolveName(StreamName, true) : Detector?.ResolveName(StreamName, true);
                    if (String.IsNullOrEmpty(streamName))
                    {
                        streamName = StreamName;
                    }
                    return streamName;
                }
            }

            /// <summary>
            /// Whether the content has been loaded from the underlying data stream.
            /// </summary>
            public Boolean IsLoaded
            {
                get { return _isLoaded; }
                protected set
                {
                    // Only a real change acts: going to true clears IsModified because freshly
                    // loaded content matches the stream, while going to false leaves IsModified as
                    // it is.
                    if (value != _isLoaded)
                    {
                        _isLoaded = value;
                        // When setting from gone/none to right true, there hardly will be unsaved data in the future, so clear it
                        if (_isLoaded)
                        {
                            IsModified = false;
                        }
                    }
                }
            }

            /// <inheritdoc />
            public Boolean IsModified { get; set; }

            /// <summary>
            /// This internal property enforce having to write to the underlying data
            /// stream even if the <see cref="IsModified"/> flag is cleared. This is
            /// necessary without removing the original content.
            /// </summary>
            internal Boolean IsStreamModified
            {
                // Save methods test this; it is true when either the internal flag or IsModified
                // is set.
                get { return _isStreamModified || IsModified; }
                set
                {
                    _isStreamModified = value;
                    // Clearing the flag also clears IsModified, so after setting false the getter
                    // returns false; setting true leaves IsModified unchanged.
                    if (!_isStreamModified)
                    {
                        IsModified = false;
                    }
                }
            }
            #endregion //Properties

            #region Methods

            /// <summary>
            /// Load the content from the underlying data stream
            /// within the compound file.
            /// </summary>
            public virtual void Load(Boolean isSelfDataProc)
            {
            }

            /// <summary>
            /// Save the content into the underlying data stream
            /// within the compound file.
            /// </summary>
            public virtual void Save()
            {
            }
            #endregion //Methods


        }
        /// <summary>
        /// Infromation about internal standard.
        /// </summary>
        private class ISInfo
        {
            #region Properties
            /// <summary>
            /// Plain holder for a group number with its area and height; nothing here reads or
            /// validates these values.
            /// </summary>
            public Int16 Group { get; set; }
            public Double Area { get; set; }
            public Double Height { get; set; }
            #endregion
        }

        /// <summary>
        /// Serializes the PDA library search parameters and the pre-filter list into one stream
        /// owned by the data-processing object; the property accessors call Load(false) so content
        /// is read on first use.
        /// </summary>
        private class PDALibSearchParamSerialiser : StreamSerializerBase
        {
            #region [Field Member]
            /// <summary>
            /// Both fields are created by the constructor and again by Initialize when Load finds
            /// no stream.
            /// </summary>
            private PDALibSearchParam _libSearchParam;
            private PDALibPreFilterList _libPreFilterList;
            #endregion [Field Member]

            #region [Constructors]
            public PDALibSearchParamSerialiser(LSSDataProcObject lssDataProc, string streamName)
                : base(lssDataProc, streamName)
            {
                Initialize();
            }
            #endregion [Constructors]
            #region [Properties]

            public PDALibSearchParam PDALibSearchParam
            {
                get
                {
                    // The first access reads from the stream; later calls find IsLoaded set and
                    // return the cached object.
                    Load(false);
                    return _libSearchParam;
                }
                set
                {
                    Load(false);
                    // The value is stored and IsModified set only when
                    // _libSearchParam.Compare(value) returns true; otherwise the assignment is
                    // ignored. The pre-filter setter below follows the same rule.
                    if (_libSearchParam.Compare(value))
                    {
                        _libSearchParam = value;
                        IsModified = true;
                    }
                }
            }

            /// <summary>
            /// Gets or sets manage parameter for pre-filter search conditions.
            /// </summary>
            public PDALibPreFilterList PDALibPreFilterList
            {
                get
                {
                    Load(false);
                    return _libPreFilterList;
                }
                set
                {
                    Load(false);
                    if (_libPreFilterList.Compare(value))
                    {
                        _libPreFilterList = value;
                        IsModified = true;
                    }
                }
            }
            #endregion [Properties]
            #region [Public methods]

            /// <summary>
            ///  Load the content from the underlying data stream
            ///  within the compound file.
            /// </summary>
            /// <param name="isSelfDataProc"></param>
            public override void Load(bool isSelfDataProc)
            {
                if (!IsLoaded)
                {
                    // Opens through LSSDataProc because this serializer has no detector or channel
                    // to resolve through.
                    using (var wrapper = LSSDataProc.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                    {
                        if (wrapper.IsOpened)
                        {
                            // The stream size is compared with the marshalled size of the
                            // search-parameter structure: when the stream is longer, a pre-filter
                            // list is read after the parameters. When it is exactly that size or
                            // shorter, only the parameters are read and the pre-filter list keeps
                            // its constructed default.
                            int sizeCurrent = Marshal.SizeOf(typeof(NativeStructures.S_PDA_LIB_SRCH_PARAM));
                            System.Runtime.InteropServices.ComTypes.STATSTG statstg;
                            // Stat with flag 1 (STATFLAG_NONAME) fills cbSize, the stream length
                            // in bytes, without returning the stream name.
                            wrapper.Stream.Stat(out statstg, 1);
                            bool blIsOldVersion = false;
                            if (statstg.cbSize > sizeCurrent)
                            {
                                blIsOldVersion = true;
                            }

                            using (var reader = wrapper.CreateBinaryReader())
                            {
                                // The object returned by DeserializeTo replaces the one created by
                                // Initialize.
                                _libSearchParam = NativeStructures.S_PDA_LIB_SRCH_PARAM.Converter.DeserializeTo(reader, null, true);

                                if (blIsOldVersion)
                                {
                                    _libPreFilterList = NativeStructures.S_PDA_LIB_PREFITER_LIST.Converter.DeserializeTo(reader, null, false);
                                }
                            }
                        }
                        else
                        {
                            // With no stream, both the search parameters and the pre-filter list
                            // are reset to new defaults.
                            Initialize();
                        }
                    }

                    IsLoaded = true;
                }
            }

            /// <summary>
            /// Save the content into the underlying data stream
            /// within the compound file.
            /// </summary>
            public override void Save()
            {
                if (IsStreamModified)
                {
                    using (var wrapper = LSSDataProc.OpenStreamForSaving(NewStreamName))
                    {
                        if (wrapper.IsOpened)
                        {
                            using (var writer = wrapper.CreateBinaryWriter())
                            {
                                // Goes through the properties, which call Load(false) first, and
                                // always writes both blocks, so a stream written here carries the
                                // parameters followed by the pre-filter list.
                                NativeStructures.S_PDA_LIB_SRCH_PARAM.Converter.SerializeFrom(writer, PDALibSearchParam);
                                NativeStructures.S_PDA_LIB_PREFITER_LIST.Converter.SerializeFrom(writer, PDALibPreFilterList);
                            }
                        }
                    }
                }
            }
            #endregion [Public methods]
            #region [Private methods]
            /// <summary>
            /// Fresh defaults for both fields; used by the constructor and by Load when no stream
            /// opens.
            /// </summary>
            void Initialize()
            {
                _libSearchParam = new PDALibSearchParam();
                _libPreFilterList = new PDALibPreFilterList();
            }
            #endregion [Private methods]
        }

        /// <summary>
        /// Keeps the list of registered UV library file names in one stream of the data-processing
        /// object, loading on first access and exposing 1-based file slots to callers.
        /// </summary>
        private class UVSearchLibrariesSerialiser : StreamSerializerBase
        {
            #region Fields
            private UVSearchLibraries _uvSearchLibraries;
            #endregion //Fields

            #region Constructors
            /// <summary>
            /// Initializes a new instance of <see cref="UVSearchLibrariesSerialiser"/>
            /// for the specified <see cref="LSSDataProcObject"/>.
            /// </summary>
            /// <param name="lssDataProc">The <see cref="LSSDataProcObject"/> instance that owns the <see cref="UVSearchLibrariesSerialiser"/>.</param>
            /// <param name="streamName">The name of the stream.</param>
            public UVSearchLibrariesSerialiser(LSSDataProcObject lssDataProc, string streamName)
                : base(lssDataProc, streamName)
            {
                Initialize();
            }
            #endregion //Constructors

            #region Properties
            /// <summary>
            /// Gets and sets the target <see cref="UVSearchLibraries"/>.
            /// </summary>
            public UVSearchLibraries UVSearchLibraries
            {
                get
                {
                    Load(false);
                    return _uvSearchLibraries;
                }
                set
                {
                    Load(false);
                    if (_uvSearchLibraries.Compare(value))
                    {
                        _uvSearchLibraries = value;
                        IsModified = true;
                    }
                }
            }
            #endregion //Properties

            #region Methods
            #region Serialize methods
            /// <summary>
            /// Load the content from the underlying data stream
            /// within the compound file.
            /// </summary>
            public override void Load(bool isSelfDataProc)
            {
                if (!IsLoaded)
                {
                    using (StreamWrapper wrapper = LSSDataProc.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                    {
                        if (wrapper.IsOpened)
                        {
                            // The whole stream is read into memory and wrapped in a MemoryStream
                            // before parsing, and the existing _uvSearchLibraries instance is
                            // filled in place.
                            BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(wrapper.Stream)));
                            _uvSearchLibraries.Load(reader);
                        }
                        else
                        {
                            Initialize();
                        }
                    }

                    IsLoaded = true;
                }
            }

            /// <summary>
            /// Save the content into the underlying data stream
            /// within the compound file.
            /// </summary>
            public override void Save()
            {
                if (IsStreamModified)
                {
                    using (var wrapper = LSSDataProc.OpenStreamForSaving(NewStreamName))
                    {
                        if (wrapper.IsOpened)
                        {
                            using (var writer = wrapper.CreateBinaryWriter())
                            {
                                // Writes through the cached field directly, so Save does not
                                // trigger a Load of its own.
                                _uvSearchLibraries.Save(writer);
                            }
                        }
                    }
                }
            }
            #endregion //Serialize methods

            /// <summary>
            /// Gets the registered library file name.
            /// </summary>
            /// <param name="nID">The index of the library file (1 indexed) to be gotten.</param>
            /// <returns></returns>
            internal String GetFilename(int nID)
            {
                Load(false);
                // Callers pass 1-based slots and the library takes 0-based indexes: nID 1 reads
                // index 0 and nID 3 reads index 2.
                return UVSearchLibraries.GetFileName(nID - 1);
            }

            /// <summary>
            /// Sets the registered library file name.
            /// </summary>
            /// <param name="nID">The index of the library file (1 indexed) to be gotten.</param>
            /// <param name="filename">Filename.</param>
            internal void SetFilename(int nID, String filename)
            {
                Load(false);
                // Any set marks the data modified, even when the name is unchanged, so the next
                // Save writes the stream.
                UVSearchLibraries.SetFileName(nID - 1, filename);
                IsModified = true;
            }

            /// <summary>
            /// Deletes the registered library file name.
            /// </summary>
            /// <param name="nID">The index of the library file (1 indexed) to be deleted.</param>
            internal void DeleteFilename(int nID)
            {
                Load(false);
                // Deleting also marks the data modified; the same 1-based to 0-based shift
                // applies.
                UVSearchLibraries.DeleteFileName(nID - 1);
                IsModified = true;
            }

            /// <summary>
            /// Gets the library file number.
            /// </summary>
            /// <returns>Library file number</returns>
            internal int GetLibFileNumber()
            {
                Load(false);
                return UVSearchLibraries.GetFileNumber();
            }
            #endregion

            #region Private methods
            /// <summary>
            /// Initialize internal values.
            /// </summary>
            private void Initialize()
            {
                _uvSearchLibraries = new UVSearchLibraries();
            }
            #endregion //Private methods
        }

        /// <summary>
        /// Serializes the PDA multi-chromatogram table and its reference wavelength parameter into
        /// one stream of the data-processing object. Unlike the other serializers here, Save also
        /// writes when the stream does not exist yet.
        /// </summary>
        private class PDAMultiCRTableSerializer : StreamSerializerBase
        {
            #region [Field member]

            private PDAMultiCRTable _pdaMultiCRTable;
            private PDARefWaveParam _pdaRefWaveParam;

            #endregion [Field member]

            #region [Constructor]

            /// <summary>
            /// Initialize class <see cref="PDAMultiCRTableSerializer"/>
            /// </summary>
            public PDAMultiCRTableSerializer(LSSDataProcObject dataProc, string streamName)
                : base(dataProc, streamName)
            {
                Initialize();
            }
            #endregion [Constructor]
            #region [Properties]
            /// <summary>
            /// MultiChromatgrams table
            /// </summary>
            public PDAMultiCRTable PDAMultiCRTable
            {
                get
                {
                    Load(false);
                    return _pdaMultiCRTable;
                }
                set
                {
                    Load(false);
                    if (_pdaMultiCRTable.Compare(value))
                    {
                        _pdaMultiCRTable = value;
                        IsModified = true;
                    }
                }
            }
            /// <summary>
            /// A parameter which sets a reference wavelength.
            /// </summary>
            public PDARefWaveParam PDARefWaveParam
            {
                get
                {
                    Load(false);
                    return _pdaRefWaveParam;
                }
                set
                {
                    Load(false);
                    if (_pdaRefWaveParam.Compare(value))
                    {
                        _pdaRefWaveParam = value;
                        IsModified = true;
                    }
                }
            }
            #endregion [Properties]
            #region [Public methods]

            /// <summary>
            /// Load the content from the underlying data stream
            /// within the compound file.
            /// </summary>
            public override void Load(bool isSelfDataProc)
            {
                if (!IsLoaded)
                {
                    using (StreamWrapper wrapper = LSSDataProc.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                    {
                        if (wrapper.IsOpened)
                        {
                            // The expected size is one table structure plus 16 list structures. A
                            // stream of any other size, larger or smaller, is read as a table
                            // followed by the reference wavelength block; one of exactly that size
                            // yields only the table and leaves the reference wavelength parameter
                            // as constructed.
                            int sizeCurrent = Marshal.SizeOf(typeof(NativeStructures.S_PDA_MULTI_CHROM_TABLE)) + Marshal.SizeOf(typeof(NativeStructures.S_PDA_MULTI_CHROM_LIST)) * 16;
                            System.Runtime.InteropServices.ComTypes.STATSTG statstg;
                            wrapper.Stream.Stat(out statstg, 1);
                            bool blIsOldVersion = false;
                            if (statstg.cbSize != sizeCurrent)
                            {
                                blIsOldVersion = true;
                            }

                            // Rewinds to the start before reading so the reader begins at the
                            // table whatever the stream's current position is.
                            wrapper.Stream.Seek(0, (int)SeekOrigin.Begin, IntPtr.Zero);

                            using (var reader = wrapper.CreateBinaryReader())
                            {
                                _pdaMultiCRTable = NativeStructures.S_PDA_MULTI_CHROM_TABLE.Converter.DeserializeTo(reader, null, true);

                                if (blIsOldVersion)
                                {
                                    _pdaRefWaveParam = NativeStructures.S_PDA_EX_MULTI_CHROM_TABLE.Converter.DeserializeTo(reader, null, true);
                                }
                            }
                        }
                        else
                        {
                            // With no stream, both the table and the reference wavelength are
                            // rebuilt and run through their own Initialize methods, unlike the
                            // constructor's Initialize, which only constructs them.
                            InitializeMCRTable();
                            IsModified = true;
                        }
                    }

                    IsLoaded = true;
                }
            }

            /// <summary>
            /// Save the content into the underlying data stream
            /// within the compound file.
            /// </summary>
            public override void Save()
            {
                // Reading the properties first forces Load, so unloaded content is read or
                // defaulted before anything is written.
                PDAMultiCRTable mCRTable = PDAMultiCRTable;
                PDARefWaveParam refWaveParam = PDARefWaveParam;

                // Writes when the resolved stream is absent or the flags report a change, so a
                // missing stream is written out from the loaded or default content on the first
                // Save.
                if (!(LSSDataProc.IsStreamExist(NewStreamName)) || IsStreamModified)
                {
                    using (var wrapper = LSSDataProc.OpenStreamForSaving(NewStreamName))
                    {
                        if (wrapper.IsOpened)
                        {
                            using (var writer = wrapper.CreateBinaryWriter())
                            {
                                // Table first, then the reference wavelength block, the same order
                                // Load reads them in.
                                NativeStructures.S_PDA_MULTI_CHROM_TABLE.Converter.SerializeFrom(writer, mCRTable);

                                NativeStructures.S_PDA_EX_MULTI_CHROM_TABLE.Converter.SerializeFrom(writer, refWaveParam);
                            }
                        }
                    }
                }
            }
            #endregion [Public methods]
            #region [Private methods]

            //Initialize class fields
            private void Initialize()
            {
                // Constructs both objects without calling their Initialize methods;
                // InitializeMCRTable below does call them.
                _pdaMultiCRTable = new PDAMultiCRTable();
                _pdaRefWaveParam = new PDARefWaveParam();
            }
            private void InitializePDARefWaveParam()
            {
                _pdaRefWaveParam = new PDARefWaveParam();
                _pdaRefWaveParam.Initialize();
            }
            /// <summary>
            /// Resets the table and the reference wavelength together; Load uses it when no stream
            /// opens.
            /// </summary>
            private void InitializeMCRTable()
            {
                _pdaMultiCRTable = new PDAMultiCRTable();
                _pdaMultiCRTable.Initialize();
                InitializePDARefWaveParam();
            }
            #endregion [Private methods]
        }

        private partial class PDANoiseSpecParamSerializer : StreamSerializerBase
        {

            #region [Field member]


            #endregion [Field member]

        }


    }
}
