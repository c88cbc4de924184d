/*
 * Loads and saves a detector's calibration, compound, quantitation, column-performance and
 * grouping streams through serializer classes nested in Detector. The Load methods here run once:
 * they are guarded by IsLoaded, open a stream by new and old name through
 * Detector.OpenStreamForLoading, and fill a public property. Binary serializers save when their
 * stream is absent or modified, while the three XML-stream serializers save only when modified.
 * Binary streams hold back-to-back fixed-size native records whose count comes from the stream
 * size. Calibration curves and peaks are remapped by each compound's standard ID after loading,
 * unless grouping is on.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using static Calvetix.LabSolutions.IO.LSSDataProc.NativeStructures;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using static Calvetix.LabSolutions.IO.LSSDataProc.NativeStructures.S_LSS_CAL_DATINFO_ORG;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        /// <summary>
        /// Represents a detector which has some result data and chromatogram data in the data file
        /// and the detector is defined in method file (gcm file, lcm file, smp file).
        /// </summary>
        public partial class Detector : StreamWrapper.IStreamNameResolver
        {
            private partial class CalibDataInfoSerializer : StreamSerializerBase
            {
                /// <summary>
                /// One static converter, shared by all instances, that maps the XML tail of every
                /// calibration data info record to and from XmlCalDatInfo.
                /// </summary>
                private static readonly XmlConverter<XmlCalDatInfo> CalDatInfoConverter =
                            new XmlConverter<XmlCalDatInfo>();

                /// <summary>
                /// Builds the whole stream image in memory through Serialize() and writes it in one
                /// call. If the stream cannot be opened, nothing is written and no error is raised.
                /// </summary>
                public override void Save()
                {
                    if (!LSSDataProc.IsStreamExist(NewStreamName) || IsStreamModified)
                    {
                        using (var streamWrapper = Detector.OpenStreamForSaving(NewStreamName))
                        {
                            if (streamWrapper.IsOpened)
                                using (var binaryWriter = streamWrapper.CreateBinaryWriter())
                                    Serialize(binaryWriter);
                        }
                    }
                }

                /// <summary>
                /// Only the byte image reaches the stream; the head-position table that Serialize()
                /// also builds is dropped here.
                /// </summary>
                private void Serialize(BinaryWriter binaryWriter)
                {
                    var binStream = Serialize().Item2;
                    binaryWriter.Write(binStream);
                }

                /// <summary>
                /// Runs the static overload on the detector's calibration core and this
                /// serializer's dictionary. Any non-empty output marks the calibration data file
                /// serializer as modified, so that serializer's state follows a rewrite of these
                /// records. An empty dictionary leaves that flag as it was.
                /// </summary>
                internal (int[], byte[]) Serialize()
                {
                    var tuple = Serialize(Detector._CalibDataFileSerializer.CalDataCore, CalibDataInfoDict);
                    int[] calDatInfoHeadPositions = tuple.Item1;
                    byte[] binStream = tuple.Item2;
                    if (binStream.Length > 0)
                        Detector._CalibDataFileSerializer.IsModified = true;
                    return (calDatInfoHeadPositions, binStream);
                }

                /// <summary>
                /// Each record is laid out as: head struct, file property, sample info struct,
                /// sample info file, sample info option, data file property, 256-byte extended
                /// info, comment bytes, a zero byte, the XML tail, and a zero byte. The head is
                /// written first and then rewritten once its sizes are known. Deserialize reads the
                /// same fields in the same order, so the two methods must change together.
                /// </summary>
                internal static (int[], byte[]) Serialize(S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE calDataCore,
                        LSSCalibDataInfoDictionary calibDataInfoDict)
                {
                    // The writer's using block ends only after ToArray, so the byte image is taken
                    // while the writer still wraps the stream.
                    var stream = new MemoryStream();
                    using (var binaryWriter = new BinaryWriter(stream))
                    {
                        // CalDatInfoXXXHeadという名称になっているが、実際には
                        // CalibDataInfoを先頭のデータとしているCalDatInfoのこと。
                        // flatten な２次元配列と考える。
                        const int nLevelMax = 64;
                        // The position table is a flattened 64-by-10 grid, indexed as level × 10 +
                        // repetition. LevelIndex must stay below 64 and RepetitionIndex below 10.
                        // A repetition of 10 or more lands in the next level's slots, and an index
                        // of 640 or more throws IndexOutOfRangeException.
                        const int nIdMax = 10;
                        var calDatInfoHeadPositions = new int[nLevelMax * nIdMax];

                        // Absolute offset in the memory stream where the current record starts.
                        // Records are packed with no gaps, so each one starts where the previous
                        // one ended.
                        var offsetCalDatInfoHead = 0;
                        foreach (var calibDataInfo in calibDataInfoDict.Values)
                        {
                            var levelIndex = calibDataInfo.LevelIndex;
                            var repetitionIndex = calibDataInfo.RepetitionIndex;
                            // The offset is stored plus one, so zero marks an empty slot. For
                            // example, level 2 and repetition 3 at offset 1500 puts 1501 into slot
                            // 23.
                            calDatInfoHeadPositions[levelIndex * nIdMax + repetitionIndex] = offsetCalDatInfoHead + 1;

                            //
                            // Write S_LSS_CAL_DATINFO_ORG
                            //
                            var calDatinfoOrgHead = new S_LSS_CAL_DATINFO_ORG.S_LSS_CAL_DATINFO_ORG_HEAD();
                            calDatinfoOrgHead.nVersion = calibDataInfo.nVersion;

                            // At this point the head carries only nVersion. lSize and lXMLSize are
                            // still zero because the body and the XML are not yet written. Writing
                            // it now reserves its bytes so the body follows at the right place.
                            BinaryConverter.WriteStructure(binaryWriter, calDatinfoOrgHead);

                            calibDataInfo.FileProperty.FilePropTagToStreamInfo(binaryWriter);

                            var sampleInfoOrig = new S_LSS_CAL_DATINFO_ORG.S_LSS_SAMPLE_INFO_ORG();
                            sampleInfoOrig.level = calibDataInfo.SampleInfo.Level;
                            sampleInfoOrig.smpl_type_id = (short)calibDataInfo.SampleInfo.SampleTypeID;
                            sampleInfoOrig.smpl_type_mask = calibDataInfo.SampleInfo.SampleTypeMask;
                            // Text fields become fixed-width byte arrays of 32 or 64 bytes.
                            // Deserialize turns them back with BytesToString, so text longer than
                            // its width does not survive the round trip.
                            sampleInfoOrig.smpl_type = calibDataInfo.SampleInfo.SampleType.StringToBytes(32);
                            sampleInfoOrig.smpl_name = calibDataInfo.SampleInfo.SampleName.StringToBytes(64);
                            sampleInfoOrig.smpl_id = calibDataInfo.SampleInfo.SampleID.StringToBytes(32);
                            sampleInfoOrig.operator_name = calibDataInfo.SampleInfo.OperatorName.StringToBytes(32);
                            // The amounts go into a new array of the source length, so the struct
                            // does not hold a reference to the SampleInfo array.
                            sampleInfoOrig.is_amount = new float[calibDataInfo.SampleInfo.IsAmount.Length];
                            Array.Copy(calibDataInfo.SampleInfo.IsAmount, sampleInfoOrig.is_amount, sampleInfoOrig.is_amount.Length);
                            sampleInfoOrig.smpl_amount = calibDataInfo.SampleInfo.SampleAmount;
                            sampleInfoOrig.dil_factor = calibDataInfo.SampleInfo.DilutionFactor;
                            sampleInfoOrig.inj_vol = calibDataInfo.SampleInfo.InjectionVolume;
                            sampleInfoOrig.multi_inj_num = calibDataInfo.SampleInfo.MultiInjNum;
                            sampleInfoOrig.is_count = calibDataInfo.SampleInfo.IsCount;
                            sampleInfoOrig.barcode = calibDataInfo.SampleInfo.Barcode.StringToBytes(32);

                            // AnalysisDate becomes a FILETIME split into low and high 32-bit
                            // halves. The casts to uint keep the bit patterns, and Deserialize
                            // casts them back to int before converting.
                            int dwLowDateTimeOrg = 0;
                            int dwHighDateTimeOrg = 0;
                            Tool.DateTimeToFileTime(ref dwLowDateTimeOrg, ref dwHighDateTimeOrg, calibDataInfo.SampleInfo.AnalysisDate);
                            sampleInfoOrig.dwLowDateTime = (uint)dwLowDateTimeOrg;
                            sampleInfoOrig.dwHighDateTime = (uint)dwHighDateTimeOrg;

                            sampleInfoOrig.operator_id = calibDataInfo.SampleInfo.OperatorId;
                            sampleInfoOrig.tray_name = calibDataInfo.SampleInfo.TrayName.StringToBytes(32);
                            sampleInfoOrig.is_amount_mode = calibDataInfo.SampleInfo.IsAmountMode;
                            sampleInfoOrig.repeat_inj = calibDataInfo.SampleInfo.RepeatInj;
                            sampleInfoOrig.dwNumOfInj = calibDataInfo.SampleInfo.NumOfInj;
                            sampleInfoOrig.dwTotalInjVol = calibDataInfo.SampleInfo.TotalInjVol;

                            //CalData1 ファイルへの書き込み
                            BinaryConverter.WriteStructure(binaryWriter, sampleInfoOrig);

                            calibDataInfo.SampleInfoFile.SampleInfoFileToStreamInfo(binaryWriter);
                            calibDataInfo.SampleInfoOption.SampleInfoOptionToStreamInfo(binaryWriter);
                            calibDataInfo.DataFileProperty.SampleInfoOptionToStreamInfo(binaryWriter);
                            // The extended info takes exactly 256 bytes, which matches
                            // ReadBytes(256) on the read side. The comment that follows has no
                            // fixed width.
                            binaryWriter.Write(calibDataInfo.szExtendedInfo.StringToBytes(256));
                            binaryWriter.Write(calibDataInfo.szComment.StringToBytes());

                            var comment = (byte)0;
                            // A zero byte ends the comment. It falls inside lSize, so Deserialize
                            // reads it as part of the comment bytes.
                            binaryWriter.Write(comment);

                            // lSize counts from the record start, including the head, to the end
                            // of the binary part. For example, a record at offset 0 whose comment
                            // terminator ends at 1200 gets lSize 1200.
                            var lodOrg = (int)binaryWriter.BaseStream.Position;
                            calDatinfoOrgHead.lSize = lodOrg - offsetCalDatInfoHead;

                            // The XML is written into the same stream right after the binary part.
                            // The end position is read only after this writer is disposed, so its
                            // buffered output is already in the stream.
                            using (XmlWriter xmlWriter = StreamWrapper.CreateXmlWriter(binaryWriter))
                            {
                                var xmlCalDatInfo = new XmlCalDatInfo();
                                // Serialize never sets the vial_num field of the native struct, so
                                // the vial number and the six parameter IDs are kept only in this
                                // XML.
                                xmlCalDatInfo.SampleInfo.szVialNum = calibDataInfo.SampleInfo.VialNumber;
                                xmlCalDatInfo.SampleInfo.szOrgInstumentParamID = calibDataInfo.SampleInfo.OrgInstumentParamID;
                                xmlCalDatInfo.SampleInfo.szOrgAnalysisParamID = calibDataInfo.SampleInfo.OrgAnalysisParamID;
                                xmlCalDatInfo.SampleInfo.szOrgCalCurveParamID = calibDataInfo.SampleInfo.OrgCalCurveParamID;
                                xmlCalDatInfo.SampleInfo.szInstumentParamID = calibDataInfo.SampleInfo.InstumentParamID;
                                xmlCalDatInfo.SampleInfo.szAnalysisParamID = calibDataInfo.SampleInfo.AnalysisParamID;
                                xmlCalDatInfo.SampleInfo.szCalCurveParamID = calibDataInfo.SampleInfo.CalCurveParamID;
                                CalDatInfoConverter.SerializeFrom(xmlWriter, xmlCalDatInfo);
                            }
                            // A zero byte after the XML. It is counted in lXMLSize and so falls
                            // inside the length Deserialize hands to the XML reader.
                            binaryWriter.Write((byte)0);

                            var posEnd = (int)binaryWriter.BaseStream.Position;
                            // For example, if the binary part ends at 1200 and the terminator ends
                            // at 1650, lXMLSize is 450.
                            calDatinfoOrgHead.lXMLSize = posEnd - lodOrg;

                            // The stream seeks back to the record start and overwrites the
                            // placeholder head with the real sizes. The struct size does not
                            // change, so the body bytes after it stay intact.
                            binaryWriter.BaseStream.Seek(offsetCalDatInfoHead, SeekOrigin.Begin);
                            BinaryConverter.WriteStructure(binaryWriter, calDatinfoOrgHead);
                            offsetCalDatInfoHead = posEnd;

                            // The stream returns to the end so the next record is appended, not
                            // written over the head.
                            binaryWriter.BaseStream.Seek(offsetCalDatInfoHead, SeekOrigin.Begin);
                        }
                        // An empty dictionary gives an empty byte array and an all-zero table,
                        // which means every slot is empty.
                        return (calDatInfoHeadPositions, stream.ToArray());
                    }
                }

                /// <summary>
                /// Walks the (level, repetition, offset) entries that CalDataCore reports. For each
                /// one it seeks to the offset in this reader's stream and reads the fields in
                /// exactly the order Serialize writes them. Records are added to the existing
                /// dictionary, which must already exist.
                /// </summary>
                private void Deserialize(BinaryReader binaryReader)
                {
                    foreach (var (levelNo, repeatNo, calDatInfoHead) in
                            Detector._CalibDataFileSerializer.CalDataCore.GetCalibDataInfoStreamPositions())
                    {
                        binaryReader.BaseStream.Seek(calDatInfoHead, SeekOrigin.Begin);

                        var calibDataInfo = new LSSCalibDataInfo(levelNo, repeatNo);

                        var calDatInfoOrgHead = BinaryConverter.ReadStructure<S_LSS_CAL_DATINFO_ORG_HEAD>(binaryReader, false);
                        calibDataInfo.nVersion = calDatInfoOrgHead.nVersion;

                        // These readers consume the same blocks the matching ...ToStreamInfo
                        // writers produce. Any change to their size or order shifts every later
                        // field.
                        calibDataInfo.FileProperty.StreamInfoToFileProp(binaryReader);

                        var sampleInfoOrg = BinaryConverter.ReadStructure<S_LSS_SAMPLE_INFO_ORG>(binaryReader, false);
                        calibDataInfo.SampleInfo.Level = sampleInfoOrg.level;
                        calibDataInfo.SampleInfo.SampleTypeID = (SampleTypeKind)sampleInfoOrg.smpl_type_id;
                        calibDataInfo.SampleInfo.SampleTypeMask = sampleInfoOrg.smpl_type_mask;

                        calibDataInfo.SampleInfo.SampleType = sampleInfoOrg.smpl_type.BytesToString();
                        calibDataInfo.SampleInfo.SampleName = sampleInfoOrg.smpl_name.BytesToString();
                        calibDataInfo.SampleInfo.SampleID = sampleInfoOrg.smpl_id.BytesToString();
                        calibDataInfo.SampleInfo.OperatorName = sampleInfoOrg.operator_name.BytesToString();
                        calibDataInfo.SampleInfo.IsAmount = new float[sampleInfoOrg.is_amount.Length];
                        Array.Copy(sampleInfoOrg.is_amount, calibDataInfo.SampleInfo.IsAmount, calibDataInfo.SampleInfo.IsAmount.Length);
                        calibDataInfo.SampleInfo.SampleAmount = sampleInfoOrg.smpl_amount;
                        calibDataInfo.SampleInfo.DilutionFactor = sampleInfoOrg.dil_factor;
                        calibDataInfo.SampleInfo.InjectionVolume = sampleInfoOrg.inj_vol;
                        calibDataInfo.SampleInfo.MultiInjNum = sampleInfoOrg.multi_inj_num;
                        calibDataInfo.SampleInfo.IsCount = sampleInfoOrg.is_count;
                        calibDataInfo.SampleInfo.Barcode = sampleInfoOrg.barcode.BytesToString();

                        calibDataInfo.SampleInfo.AnalysisDate = Tool.FileTimeToDateTime((int)sampleInfoOrg.dwLowDateTime, (int)sampleInfoOrg.dwHighDateTime);

                        calibDataInfo.SampleInfo.OperatorId = sampleInfoOrg.operator_id;
                        calibDataInfo.SampleInfo.TrayName = sampleInfoOrg.tray_name.BytesToString();
                        calibDataInfo.SampleInfo.IsAmountMode = sampleInfoOrg.is_amount_mode;
                        calibDataInfo.SampleInfo.RepeatInj = sampleInfoOrg.repeat_inj;
                        calibDataInfo.SampleInfo.NumOfInj = sampleInfoOrg.dwNumOfInj;
                        calibDataInfo.SampleInfo.TotalInjVol = sampleInfoOrg.dwTotalInjVol;

                        calibDataInfo.SampleInfoFile.StreamInfoToSampleInfoFile(binaryReader);
                        calibDataInfo.SampleInfoOption.StreamInfoToSampleInfoOption(binaryReader);
                        calibDataInfo.DataFileProperty.StreamInfoToDataFileProperty(binaryReader);
                        calibDataInfo.szExtendedInfo = binaryReader.ReadBytes(256).BytesToString();
                        // The comment length is derived from the record bounds: record start +
                        // lSize − current position. For example, a head at 0 with lSize 1200 and
                        // the reader at 900 gives 300 bytes, including the trailing zero.
                        calibDataInfo.szComment = binaryReader.ReadBytes(
                                calDatInfoHead + calDatInfoOrgHead.lSize - (int)binaryReader.BaseStream.Position).BytesToString();

                        // An lXMLSize of 0 means the record has no XML tail. The vial number is
                        // then taken from the fixed vial_num field, and the six parameter IDs keep
                        // whatever values LSSCalibDataInfo starts with.
                        if (calDatInfoOrgHead.lXMLSize > 0)
                        {
                            // The reader is limited to lXMLSize bytes starting right after the
                            // comment terminator, which is where Serialize placed the XML.
                            using (XmlReader xmlReader = StreamWrapper.CreateXmlReader(binaryReader, calDatInfoOrgHead.lXMLSize))
                            {
                                var xmlCalDatInfo = (XmlCalDatInfo)CalDatInfoConverter.DeserializeTo(xmlReader);
                                calibDataInfo.SampleInfo.VialNumber = xmlCalDatInfo.SampleInfo.szVialNum;
                                calibDataInfo.SampleInfo.OrgInstumentParamID = xmlCalDatInfo.SampleInfo.szOrgInstumentParamID;
                                calibDataInfo.SampleInfo.OrgAnalysisParamID = xmlCalDatInfo.SampleInfo.szOrgAnalysisParamID;
                                calibDataInfo.SampleInfo.OrgCalCurveParamID = xmlCalDatInfo.SampleInfo.szOrgCalCurveParamID;
                                calibDataInfo.SampleInfo.InstumentParamID = xmlCalDatInfo.SampleInfo.szInstumentParamID;
                                calibDataInfo.SampleInfo.AnalysisParamID = xmlCalDatInfo.SampleInfo.szAnalysisParamID;
                                calibDataInfo.SampleInfo.CalCurveParamID = xmlCalDatInfo.SampleInfo.szCalCurveParamID;
                            }
                        }
                        else
                        {
                            calibDataInfo.SampleInfo.VialNumber = sampleInfoOrg.vial_num.BytesToString();
                        }

                        // The key adds one to LevelIndex and RepetitionIndex. Keys are therefore
                        // one higher than the indices Serialize uses for the position table.
                        _calibDataInfoDict.Add(new(calibDataInfo.LevelIndex + 1, calibDataInfo.RepetitionIndex + 1), calibDataInfo);
                    }
                }

                /// <summary>
                /// Replaces the dictionary with a new empty one, dropping any records held so far.
                /// </summary>
                private void InitializeCalibDataInfo()
                {
                    _calibDataInfoDict = new LSSCalibDataInfoDictionary();
                }

                /// <summary>
                /// Describes the XML tail: a CalDatInfo element that holds a SampleInfo element
                /// with seven string fields. Every field starts as an empty string.
                /// </summary>
                [ConversionXmlType("CalDatInfo")]
                private class XmlCalDatInfo
                {
                    [ConversionXmlElement]
                    public XmlSampleInfo SampleInfo { get; } = new XmlSampleInfo();

                    [ConversionXmlType("SampleInfo")]
                    public class XmlSampleInfo
                    {
                        [ConversionXmlElement]
                        public string szVialNum { get; set; } = "";
                        [ConversionXmlElement]
                        public string szOrgInstumentParamID { get; set; } = "";
                        [ConversionXmlElement]
                        public string szOrgAnalysisParamID { get; set; } = "";
                        [ConversionXmlElement]
                        public string szOrgCalCurveParamID { get; set; } = "";
                        [ConversionXmlElement]
                        public string szInstumentParamID { get; set; } = "";
                        [ConversionXmlElement]
                        public string szAnalysisParamID { get; set; } = "";
                        [ConversionXmlElement]
                        public string szCalCurveParamID { get; set; } = "";
                    }
                }
            }

            /// <summary>
            /// Holds a detector's calibration curves as a list of S_LSS_CAL_CURVE records stored
            /// back to back in one binary stream.
            /// </summary>
            private class CalibCurveSerializer : StreamSerializerBase
            {
                /// <summary>
                /// When true, Load skips the remapping of curves by standard ID.
                /// </summary>
                private bool _isGrouping;

                public CalibCurveSerializer(Detector detector, string streamName, bool isGrouping) : base(detector, streamName)
                {
                    _isGrouping = isGrouping;
                    CalibCurves = new List<LSSCalibCurve>();
                }

                public List<LSSCalibCurve> CalibCurves { get; set; }

                public override void Load(bool isSelfDataProc)
                {
                    if (!IsLoaded)
                    {
                        CalibCurves.Clear();
                        using (var streamWrapper = Detector.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                // Integer division, so trailing bytes shorter than one record are
                                // ignored. For example, with a hypothetical 200-byte record a
                                // 1000-byte stream gives 5 curves, and so does a 1100-byte stream.
                                var count = streamWrapper.StreamSize / Marshal.SizeOf(typeof(S_LSS_CAL_CURVE));
                                using (var reader = streamWrapper.CreateBinaryReader())
                                {
                                    // The whole list is replaced. A zero count gives an empty
                                    // list.
                                    CalibCurves = Enumerable.Range(0, count).Select(_ =>
                                            S_LSS_CAL_CURVE.Converter.DeserializeTo(reader, null, true)).ToList();
                                }

                                // Remapping needs both the calibration data file and the compound
                                // table. If either is missing, curves stay in stream order.
                                if (!_isGrouping &&
                                    Detector.CalibDataFile != null && Detector.CompoundTable != null)
                                {
                                    ReconstructByStandardId();
                                }
                            }
                        }
                        // Set even when the stream could not be opened. A missing stream leaves
                        // the list empty, and later calls do not retry.
                        IsLoaded = true;
                    }
                }

                /// <summary>
                /// Writes the curves back to back with no count or header, which is the layout Load
                /// expects when it divides the stream size.
                /// </summary>
                public override void Save()
                {
                    if (!LSSDataProc.IsStreamExist(NewStreamName) || IsStreamModified)
                    {
                        using (var streamWrapper = Detector.OpenStreamForSaving(NewStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                using (var writer = streamWrapper.CreateBinaryWriter())
                                {
                                    foreach (var calibCurve in CalibCurves)
                                        S_LSS_CAL_CURVE.Converter.SerializeFrom(writer, calibCurve);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// For each compound row i below id_max, nStd_id is the one-based number of the
                /// compound whose curve it shares. That curve is cloned and given row i's own
                /// id_no. For example, row 2 with nStd_id 1 replaces curve 2 with a copy of curve 0
                /// that keeps curve 2's id_no. An nStd_id of 0 gives −1 and is skipped.
                /// </summary>
                private void ReconstructByStandardId()
                {
                    for (var i = 0; i < Detector.CalibDataFile.id_max; i++)
                    {
                        if (i < Detector.CompoundTable.Rows.Count)
                        {
                            var compoundNo = Detector.CompoundTable.Rows[i].nStd_id - 1;
                            if (0 <= compoundNo && compoundNo < Detector.CompoundTable.id_max &&
                                compoundNo < CalibCurves.Count)
                            {
                                // Rows are handled in ascending order and read the list as already
                                // updated. A standard whose own row came earlier and was remapped
                                // is therefore copied in its remapped form.
                                var calibCurve = CalibCurves[compoundNo].Clone();
                                calibCurve.id_no = CalibCurves[i].id_no;

                                CalibCurves[i] = calibCurve;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Holds calibration peaks as S_LSS_CAL_PEAK records. The binary stream lays them out
            /// level by level in blocks of id_max peaks.
            /// </summary>
            private class CalibPeakSerializer : StreamSerializerBase
            {
                private bool _isGrouping;

                public CalibPeakSerializer(Detector detector, string streamName, bool isGrouping) : base(detector, streamName)
                {
                    _isGrouping = isGrouping;
                    CalibPeaks = new List<LSSCalibPeak>();
                }

                public List<LSSCalibPeak> CalibPeaks { get; set; }

                public override void Load(bool isSelfDataProc)
                {
                    if (!IsLoaded)
                    {
                        CalibPeaks.Clear();
                        using (var streamWrapper = Detector.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                using (var reader = streamWrapper.CreateBinaryReader())
                                {
                                    var count = streamWrapper.StreamSize / Marshal.SizeOf(typeof(S_LSS_CAL_PEAK));
                                    // An empty stream, like a missing one, still yields one
                                    // default peak, so after the first Load the list is never
                                    // empty.
                                    if (count == 0)
                                        CalibPeaks = new List<LSSCalibPeak>() { new LSSCalibPeak() };
                                    else
                                        CalibPeaks = Enumerable.Range(0, count).Select(_ =>
                                                S_LSS_CAL_PEAK.Converter.DeserializeTo(reader, null, true)).ToList();
                                }

                                // The same preconditions as the curve remapping: grouping off, and
                                // both the calibration data file and the compound table present.
                                if (!_isGrouping &&
                                    Detector.CalibDataFile != null && Detector.CompoundTable != null)
                                    ReconstructByStandardId();
                            }
                            else
                                CalibPeaks.Add(new LSSCalibPeak());
                        }
                        IsLoaded = true;
                    }
                }

                public override void Save()
                {
                    if (!LSSDataProc.IsStreamExist(NewStreamName) || IsStreamModified)
                    {
                        using (var streamWrapper = Detector.OpenStreamForSaving(NewStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                using (var writer = streamWrapper.CreateBinaryWriter())
                                {
                                    foreach (var calibPeak in CalibPeaks)
                                        S_LSS_CAL_PEAK.Converter.SerializeFrom(writer, calibPeak);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Runs only when the list covers the full level_max × id_max grid; a shorter list
                /// is left as read. Within each level block, peak offset + i is replaced by a clone
                /// of peak offset + (nStd_id − 1), keeping its own id_no. For example, with id_max
                /// 4, level 1 row 3 at index 7 with nStd_id 2 gets a copy of index 5.
                /// </summary>
                void ReconstructByStandardId()
                {
                    if (CalibPeaks.Count >= Detector.CalibDataFile.level_max * Detector.CalibDataFile.id_max)
                    {
                        var offset = 0;
                        for (var levelIndex = 0; levelIndex < Detector.CalibDataFile.level_max; levelIndex++)
                        {
                            for (var i = 0; i < Detector.CalibDataFile.id_max; i++)
                            {
                                if (i < Detector.CompoundTable.Rows.Count)
                                {
                                    var compoundNo = Detector.CompoundTable.Rows[i].nStd_id - 1;
                                    // compoundNo is bounded by id_max so the source peak stays
                                    // inside the current level's block.
                                    if (0 <= compoundNo && compoundNo < Detector.CompoundTable.id_max &&
                                        compoundNo < Detector.CalibDataFile.id_max)
                                    {
                                        var calibPeak = CalibPeaks[offset + compoundNo].Clone();
                                        calibPeak.id_no = CalibPeaks[offset + i].id_no;

                                        CalibPeaks[offset + i] = calibPeak;
                                    }
                                }
                            }
                            // Moves to the next level's block, which starts id_max peaks further
                            // on.
                            offset += Detector.CalibDataFile.id_max;
                        }
                    }
                }
            }

            /// <summary>
            /// Holds one ColPerfomParam read from or written to a single binary
            /// S_LSS_COLPERFORM_PARAM record. Zero values read from the stream are replaced with
            /// defaults.
            /// </summary>
            private class ColPerformParamSerializer : StreamSerializerBase
            {
                public ColPerformParamSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                    // Runs before DefaultColumnLength can be set, so ColumnLen starts at 0 here.
                    // The reinitialization in Load, used when the stream is missing, picks up
                    // whatever DefaultColumnLength holds at that time.
                    InitializeColPerformParam();
                }

                public ColPerfomParam ColPerformParam { get; set; }

                public float DefaultColumnLength { get; set; }

                public override void Load(bool isSelfDataProc)
                {
                    if (!IsLoaded)
                    {
                        using (var streamWrapper = Detector.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                using (var reader = streamWrapper.CreateBinaryReader())
                                {
                                    // The current ColPerformParam instance is passed as the target
                                    // and the return value is not used, so Load relies on that
                                    // instance being filled.
                                    S_LSS_COLPERFORM_PARAM.Converter.DeserializeTo(reader, ColPerformParam, true);
                                }

                                // A stored zero for RelativeRtPeakID or USP2ResolutionFactor is
                                // replaced. The factor becomes 2, or 1 when bit 512 of CalcMethod
                                // is set. For example, CalcMethod 512 gives 1 and CalcMethod 0
                                // gives 2. Non-zero stored values are kept as they are.
                                if (ColPerformParam.RelativeRtPeakID == 0)
                                    ColPerformParam.RelativeRtPeakID = 1;

                                if (ColPerformParam.USP2ResolutionFactor == 0)
                                {
                                    ColPerformParam.USP2ResolutionFactor = 2;
                                    if ((ColPerformParam.CalcMethod & 512) != 0)
                                    {
                                        ColPerformParam.USP2ResolutionFactor = 1;
                                    }
                                }
                            }
                            else
                                InitializeColPerformParam();
                        }
                        // Set in both branches, so a missing stream leaves the defaults in place
                        // and later calls do not retry.
                        IsLoaded = true;
                    }
                }

                public override void Save()
                {
                    if (!LSSDataProc.IsStreamExist(NewStreamName) || IsStreamModified)
                    {
                        using (var streamWrapper = Detector.OpenStreamForSaving(NewStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                using (var writer = streamWrapper.CreateBinaryWriter())
                                {
                                    S_LSS_COLPERFORM_PARAM.Converter.SerializeFrom(writer, ColPerformParam);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Builds a new instance with defaults. Any reference to the previous
                /// ColPerformParam no longer sees the object this serializer uses.
                /// </summary>
                private void InitializeColPerformParam()
                {
                    ColPerformParam = new ColPerfomParam();

                    ColPerformParam.CalcMethod = 512;
                    ColPerformParam.ColumnLen = DefaultColumnLength;
                    ColPerformParam.RelativeRtPeakID = 1;
                    ColPerformParam.USP2ResolutionFactor = 2;
                }
            }

            /// <summary>
            /// Holds the compound result table as XML. Unlike the binary serializers, it saves only
            /// when IsStreamModified is set, so an absent stream is not created by Save.
            /// </summary>
            private class CompoundResultsSerializer : StreamSerializerBase
            {
                private static readonly XmlConverter<LSSCompoundResultTable> Converter =
                        new XmlConverter<LSSCompoundResultTable>();

                public CompoundResultsSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                    CompoundResults = new LSSCompoundResultTable();
                }

                public LSSCompoundResultTable CompoundResults { get; set; }

                public override void Load(bool isSelfDataProc)
                {
                    if (!IsLoaded)
                    {
                        // Passes true as the first argument whatever isSelfDataProc is, unlike the
                        // calibration and compound-table loaders.
                        using (var streamWrapper = Detector.OpenStreamForLoading(true, NewStreamName, OldStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                // The reader fills the existing CompoundResults instance created
                                // in the constructor. A stream that cannot be opened leaves that
                                // table unchanged.
                                using (var xmlReader = streamWrapper.CreateXmlReader())
                                    Converter.DeserializeTo(xmlReader, CompoundResults);
                            }
                        }
                        IsLoaded = true;
                    }
                }

                public override void Save()
                {
                    if (IsStreamModified)
                    {
                        using (var streamWrapper = Detector.OpenStreamForSaving(NewStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                using (var xmlWriter = streamWrapper.CreateXmlWriter())
                                    Converter.SerializeFrom(xmlWriter, CompoundResults);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Holds quantitation settings in one binary S_LSS_QUANT record. Defaults depend on
            /// whether the system is GC, and loaded values are normalized afterwards.
            /// </summary>
            private class QuantitationParamSerializer : StreamSerializerBase
            {
                /// <summary>
                /// Numeric codes stored in QuantitationParam.PeakSelect and YaxisType.
                /// </summary>
                private const short LSS_PEAK_SELECT_DEFAULT = 0;
                private const short LSS_PEAK_SELECT_ALL = 1;
                private const short LSS_PEAK_SELECT_RT = 2;
                private const short LSS_PEAK_SELECT_INTENSITY = 3;
                private const short LSS_PEAK_SELECT_SIMILARITY = 4;
                private const short LSS_YAXIS_AREA = 0;
                private const short LSS_YAXIS_CONC = 1;

                #region Constructors

                public QuantitationParamSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                    InitializeQuantitationParam();
                }

                #endregion Constructors

                #region IProperties

                public QuantitationParam QuantitationParam { get; set; }

                #endregion IProperties

                #region Methods

                #region IMethods

                public override void Load(bool isSelfDataProc)
                {
                    if (!IsLoaded)
                    {
                        // The first argument is fixed at true, whatever isSelfDataProc is.
                        using (var streamWrapper = Detector.OpenStreamForLoading(true, NewStreamName, OldStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                // The reader is created with the size of one S_LSS_QUANT record.
                                // The record is then read into the current QuantitationParam
                                // instance.
                                using (var reader = streamWrapper.CreateBinaryReader(Marshal.SizeOf(typeof(S_LSS_QUANT))))
                                {
                                    S_LSS_QUANT.Converter.DeserializeTo(reader, QuantitationParam, false);
                                }
                                // Normalization runs only on loaded data. The defaults used for a
                                // missing stream are left as set.
                                AdjustQuantitationParam();
                            }
                            else
                                InitializeQuantitationParam();
                        }
                        IsLoaded = true;
                    }
                }

                public override void Save()
                {
                    if (!LSSDataProc.IsStreamExist(NewStreamName) || IsStreamModified)
                    {
                        using (var streamWrapper = Detector.OpenStreamForSaving(NewStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                using (var writer = streamWrapper.CreateBinaryWriter())
                                {
                                    S_LSS_QUANT.Converter.SerializeFrom(writer, QuantitationParam);
                                }
                            }
                        }
                    }
                }

                #region Others

                /// <summary>
                /// Replaces the current instance with defaults. GC and non-GC systems differ in
                /// LevelMax (1 or 5), UnitName ("ppm" or "mg/L") and PeakSelect (all peaks or by
                /// retention time).
                /// </summary>
                private void InitializeQuantitationParam()
                {
                    QuantitationParam = new QuantitationParam();
                    QuantitationParam.Method = 4;
                    QuantitationParam.CalcBy = 1;
                    QuantitationParam.LevelMax = (short)(LSSDataProc.IsGCSystem ? 1 : 5);
                    QuantitationParam.Function = 1;
                    QuantitationParam.ZeroThrough = 1;
                    QuantitationParam.WeightedRegression = 1;
                    QuantitationParam.YaxisType = LSS_YAXIS_CONC;
                    QuantitationParam.UnitName = LSSDataProc.IsGCSystem ? "ppm" : "mg/L";
                    QuantitationParam.UseFigure = 0;
                    QuantitationParam.FigureMode = 1;
                    QuantitationParam.SignifFigure = 5;
                    QuantitationParam.GroupingMode = 0;
                    QuantitationParam.UseDilfactor = 1;
                    QuantitationParam.WbFlag = 1;
                    QuantitationParam.TargWindow = 500;
                    QuantitationParam.DefaultBand = 600;
                    QuantitationParam.DefaultArMode = 1;
                    QuantitationParam.PeakSelect = LSSDataProc.IsGCSystem ? LSS_PEAK_SELECT_ALL : LSS_PEAK_SELECT_RT;
                    QuantitationParam.RtReplaceMode = 0;
                    QuantitationParam.IdentifyNdPeaks = 0;
                    QuantitationParam.UseCalibNdPeaks = 0;
                    QuantitationParam.QuantNdPeaks = 0;
                }

                /// <summary>
                /// Maps a stored UseDilfactor of 0 to 2. Any IdentifyNdPeaks other than 1 becomes
                /// 0; for example, a stored 3 becomes 0. Other fields keep their loaded values.
                /// </summary>
                void AdjustQuantitationParam()
                {
                    if (QuantitationParam.UseDilfactor == 0)
                    {
                        QuantitationParam.UseDilfactor = 2;
                    }

                    if (QuantitationParam.IdentifyNdPeaks != 1)
                    {
                        QuantitationParam.IdentifyNdPeaks = 0;
                    }

                }

                #endregion Others

                #endregion IMethods

                #endregion Methods

            }

            /// <summary>
            /// Holds the compound table as XML. Load honours isSelfDataProc, and Save writes only
            /// when IsStreamModified is set.
            /// </summary>
            private class CompoundTableSerializer : StreamSerializerBase
            {
                private static readonly XmlConverter<LSSCompoundTable> Converter =
                        new XmlConverter<LSSCompoundTable>();

                public CompoundTableSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                    CompoundTable = new LSSCompoundTable();
                }

                public LSSCompoundTable CompoundTable { get; set; }

                public override void Load(bool isSelfDataProc)
                {
                    if (!IsLoaded)
                    {
                        using (var streamWrapper = Detector.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                // Fills the table created in the constructor. A stream that cannot
                                // be opened leaves it empty while still marking it loaded.
                                using (var xmlReader = streamWrapper.CreateXmlReader())
                                    Converter.DeserializeTo(xmlReader, CompoundTable);
                            }
                        }
                        IsLoaded = true;
                    }
                }

                public override void Save()
                {
                    if (IsStreamModified)
                    {
                        using (var streamWrapper = Detector.OpenStreamForSaving(NewStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                using (var xmlWriter = streamWrapper.CreateXmlWriter())
                                    Converter.SerializeFrom(xmlWriter, CompoundTable);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Holds the grouping table parameters as XML, with the same load-once and
            /// save-when-modified rules as the other XML serializers.
            /// </summary>
            private class GroupTableSerializer : StreamSerializerBase
            {
                private static readonly XmlConverter<LSSGroupingTableParam> Converter =
                    new();

                public GroupTableSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                    InitializeGroupTableParam();
                }

                public LSSGroupingTableParam GroupingTableParam { get; set; }

                public override void Load(bool isSelfDataProc)
                {
                    if (!IsLoaded)
                    {
                        using (var streamWrapper = Detector.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                // A using declaration, so the reader is disposed at the end of the
                                // enclosing if block, after DeserializeTo returns.
                                using var xmlReader = streamWrapper.CreateXmlReader();
                                Converter.DeserializeTo(xmlReader, GroupingTableParam);
                            }
                        }
                        IsLoaded = true;
                    }
                }

                public override void Save()
                {
                    if (IsStreamModified)
                    {
                        using (var streamWrapper = Detector.OpenStreamForSaving(NewStreamName))
                        {
                            if (streamWrapper.IsOpened)
                            {
                                // Disposed at the end of the if block, which happens before the
                                // stream wrapper itself is disposed.
                                using var xmlWriter = streamWrapper.CreateXmlWriter();
                                Converter.SerializeFrom(xmlWriter, GroupingTableParam);
                            }
                        }
                    }
                }

                /// <summary>
                /// Gives the serializer a non-null target before the first Load, because Load
                /// deserializes into this instance.
                /// </summary>
                private void InitializeGroupTableParam()
                {
                    GroupingTableParam = new LSSGroupingTableParam();
                }

                void AdjustGroupTableParam()
                {
                }
            }

            private partial class GroupResultsSerializer : StreamSerializerBase
            {
                /// <summary>
                /// Starts with an empty result table, so the property is not null before any load.
                /// </summary>
                public GroupResultsSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                    LSSGroupingResultTable = new LSSGroupingResultTable();
                }

                public LSSGroupingResultTable LSSGroupingResultTable { get; set; }
            }
        }
    }
}
