/*
 * Nested Detector class of LSSDataProcObject: one detector of a data-processing file, holding its
 * channels and the stream serializers for its detector-level parameters and results. The
 * constructor builds the channel list and a five-segment ParameterId. Initialize must then create
 * and register the serializers with the owning LSSDataProc, and only after that can Load and Save
 * pass through those serializers and then every channel. Other members report whether
 * identification and quantitation results exist, copy tables into the data file, page through
 * grouping results, recompute area/height percentages, and resolve per-detector stream names and
 * the matching detector in the ParamProc copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{

    public partial class LSSDataProcObject : LssStgObject
    {
        public partial class Detector : StreamWrapper.IStreamNameResolver
        {
            #region quantitation

            /// <summary>
            /// Returns true when there is nothing to check: the compound table has no rows, or the
            /// displayed channels have no peaks and IdentifyNdPeaks is not 1. Otherwise it returns
            /// true only if some displayed peak has a positive id_no. For example, with compounds
            /// defined, zero peaks and IdentifyNdPeaks == 1, the second loop finds nothing and the
            /// result is false.
            /// </summary>
            public bool IsExistIdentifyResult()
            {
                //定性の条件を定義
                if(CompoundTable.Rows.Count == 0)
                {
                    return true;
                }
                
                // Counts peaks only over displayed channels (Channels filters by IsDisplay),
                // reading the PDA or the 2D peak table according to the detector type.
                int nPeakCnt = 0;

                foreach(Channel ch in Channels)
                {
                    if(IsPDA == false)
                    {
                        nPeakCnt = nPeakCnt + ch.LSSPeakTable.Table.Count;
                    }
                    else
                    {
                        nPeakCnt = nPeakCnt + ch.PDAPeakTable.Table.Count;
                    }
                }

                // With IdentifyNdPeaks == 1, an empty peak list is not treated as a result and
                // falls through to the id_no scan, which then returns false.
                if((nPeakCnt == 0) && (QuantitationParam.IdentifyNdPeaks != 1))
                {
                    return true;
                }

                // Any single peak with id_no > 0 on any displayed channel is enough to report an
                // identification result.
                foreach (Channel ch in Channels)
                {
                    if(IsPDA == false)
                    {
                        foreach(LSSPeakData data in ch.LSSPeakTable.Table)
                        {
                            if(data.id_no > 0)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        foreach(PDAPeakTableData data in ch.PDAPeakTable.Table)
                        {
                            if(data.peak_data.id_no > 0)
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }

            public IoModuleResult UpdateCompoundTableCodePage()
            {
                if (CompoundTable == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    return IoModuleResult.E_UNEXPECTED;
                }

                // Stamps the compound table with the ANSI code page of the current thread culture,
                // so the stored code page follows the culture at call time.
                CompoundTable.CodePage = (uint)System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Same as UpdateCompoundTableCodePage but for the grouping table; returns E_UNEXPECTED
            /// when no grouping table is available.
            /// </summary>
            public IoModuleResult UpdateGroupTableCodePage()
            {
                if (GroupingTableParam == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    return IoModuleResult.E_UNEXPECTED;
                }

                GroupingTableParam.CodePage = (uint)System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// An empty compound table (id_max == 0) counts as "result present". When compounds
            /// exist, id_max == 0 in CompoundResults means quantitation has not produced results.
            /// </summary>
            private bool IsExistQuantitateResultSub_Comp()
            {
                if (CompoundTable.id_max == 0)
                {
                    return true;
                }
                else if (CompoundResults.id_max == 0)
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// An empty grouping table counts as "result present". Otherwise both a non-zero
            /// group_max and a non-zero nVersion in the grouping result table are needed.
            /// </summary>
            private  bool IsExistQuantitateResultSub_Group()
            {
                if (GroupingTableParam.gr_max == 0)
                {
                    return true;
                }
                else if (GroupingResultTable.group_max == 0 ||
                         GroupingResultTable.nVersion == 0)
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// True only when both the compound check and the grouping check pass, so a detector
            /// without compounds or groups always reports true.
            /// </summary>
            public bool IsExistQuantitateResult()
            {
                if(IsExistQuantitateResultSub_Comp() == false)
                {
                    return false;
                }
                
                if(IsExistQuantitateResultSub_Group() == false)
                {
                    return false;
                }

                return true;
            }

            #endregion

            /// <summary>
            /// Loads the compound table serializer first, then stores a clone of compTbl and marks
            /// the stream modified only when Equals reports a difference. Keeping a clone means
            /// later edits to the caller's object do not reach the serializer.
            /// </summary>
            internal void SetComptblParamToDataFile(LSSCompoundTable compTbl)
            {
                _compoundTableSerializer.Load(true);

                if (!_compoundTableSerializer.CompoundTable.Equals(compTbl))
                {
                    _compoundTableSerializer.CompoundTable = compTbl.Clone();
                    _compoundTableSerializer.IsModified = true;
                }
            }

            /// <summary>
            /// The clone is stored and the stream marked modified when
            /// GroupingTableParam.Compare(groupTbl) returns true. Saving then writes the table out
            /// through the registered serializer.
            /// </summary>
            internal void SetGrouptblParamToDataFile(LSSGroupingTableParam groupTbl)
            {
                _groupTableSerializer.Load(true);

                if (_groupTableSerializer.GroupingTableParam.Compare(groupTbl))
                {
                    _groupTableSerializer.GroupingTableParam = groupTbl.Clone();
                    _groupTableSerializer.IsModified = true;
                }
            }

            /// <summary>
            /// Follows the same load, compare and clone pattern as SetGrouptblParamToDataFile,
            /// branching on QuantitationParam.Compare.
            /// </summary>
            internal void SetQuantParamToDataFile(QuantitationParam quantParam)
            {
                _quantitationParamSerializer.Load(true);

                if (_quantitationParamSerializer.QuantitationParam.Compare(quantParam))
                {
                    _quantitationParamSerializer.QuantitationParam = quantParam.Clone();
                    _quantitationParamSerializer.IsModified = true;
                }
            }

            #region genparam

            #region Data Processing

            /// <summary>
            /// _detChInfoData must be assigned before IsPDA is read, because IsPDA is derived from
            /// its DetType.
            /// </summary>
            public Detector(LSSDataProcObject lssDataProc, int detectorIndex, LSSDetChInfoData detChInfoData)
            {
                LSSDataProc = lssDataProc;

                Index = detectorIndex;

                _detChInfoData = detChInfoData;

                IEnumerable<int> channelIndexes = null;

                // A PDA detector gets one channel per row of the parent's whole multi-chromatogram
                // table; other detectors get ChNum channels. In both cases the channel indexes are
                // 0-based and consecutive.
                if (IsPDA)
                {
                    PDAMultiCRTable pdaMultiCRTable;

                    LSSDataProc.GetWholeMultiCRTable(out pdaMultiCRTable);

                    // The indexed Select overload discards each row and keeps only its position,
                    // so three rows give indexes 0, 1, 2.
                    channelIndexes = pdaMultiCRTable.Table.Select<PDAMultiCRTableData, int>((data, index) => index);
                }
                else
                {
                    channelIndexes = Enumerable.Range(0, _detChInfoData.ChNum);
                }

                // ToList materialises the channels once, so Channels and AllChannels always
                // enumerate the same Channel instances.
                _channels = channelIndexes.Select(index => new Channel(this, index, 0)).ToList();

                var firstChannel = _channels.FirstOrDefault();

                string parameterId = null;

                // When there are no channels, or the first one has no ParameterId, a
                // detector-level id is built with channelNo and chromIndex both 0.
                if (firstChannel?.ParameterId == null)
                {
                    parameterId = BuildChannelParameterId();
                }
                else
                {
                    parameterId = firstChannel.ParameterId;
                }

                var splitId = parameterId.Split(new[] { '.' });

                // Keeps at most the first five dot-separated segments. For example,
                // "a.b.c.d.e.f.g" becomes "a.b.c.d.e", while an id with five or fewer segments is
                // kept whole.
                var joinedId = string.Join(new string('.', 1), splitId.Take(5));

                ParameterId = new ParameterId(joinedId);


                // Starts empty; Initialize fills it through RegisterStreamSerializer, so Load and
                // Save on a detector that was never initialized touch only the channels.
                _streamSerializers = new List<StreamSerializerBase>();
            }

            public LSSDataProcObject LSSDataProc { get; }

            /// <summary>
            /// The detector index of LSSDataProc's detector list, ZERO-Based.
            /// </summary>
            public int Index { get; }

            /// <summary>
            /// Serial number of this object. (First == 1)
            /// </summary>
            public int No { get { return Index + 1; } }

            public ParameterId ParameterId { get; }

            public int CorrespondingID { get { return _detChInfoData.DetectorCorrespondingID; } }

            public int DetectorType { get { return _detChInfoData.DetType; } }

            /// <summary>
            /// Detector type 0 is treated as 2D and type 1 as PDA; any other type is neither, and
            /// IsCorrespondingTo then never matches it.
            /// </summary>
            public bool Is2D { get { return _detChInfoData.DetType == 0; } }

            public bool IsPDA { get { return _detChInfoData.DetType == 1; } }

            /// <summary>
            /// Filtered lazily, so each enumeration re-reads every channel's IsDisplay. Positions
            /// in this sequence can differ from positions in AllChannels when some channels are
            /// hidden.
            /// </summary>
            public IEnumerable<Channel> Channels
            {
                get { return _channels.Where(c => c.IsDisplay); }
            }

            public IEnumerable<Channel> AllChannels
            {
                get { return _channels; }
            }

            /// <summary>
            /// For a key found in NewStreamNames, returns "name-suffix". With isOldNameUsing the
            /// original key is kept and the suffix is the 1-based No, e.g. key "X" on Index 1 gives
            /// "X-2". Otherwise the mapped new name is used with the ParameterId string as suffix.
            /// Unknown keys yield null.
            /// </summary>
            public string ResolveName(string streamName, bool isOldNameUsing)
            {
                if (NewStreamNames.ContainsKey(streamName))
                {
                    if (!isOldNameUsing)
                    {
                        streamName = NewStreamNames[streamName];
                    }

                    StringBuilder sb = new StringBuilder();

                    sb.Append(streamName);

                    sb.Append('-');

                    if (isOldNameUsing)
                    {
                        sb.Append(No);
                    }
                    else
                    {
                        sb.Append(ParameterId.ToString());
                    }

                    streamName = sb.ToString();
                }
                else
                {
                    streamName = null;
                }

                return streamName;
            }

            /// <summary>
            /// With the default channelNo of 0, returns the first displayed channel.
            /// </summary>
            public Channel GetChannel(int channelNo = 0)
            {
                return GetChannel(channelNo, true);
            }

            public Channel GetChannel(int channelNo, bool onlyDisplayed)
            {
                // A channelNo of zero or less matches the first channel in the chosen sequence; a
                // positive value must equal Channel.No exactly. Returns null when nothing matches.
                return (onlyDisplayed ? Channels : AllChannels).FirstOrDefault(channel => channelNo <= 0 || channel.No == channelNo);
            }

            /// <summary>
            /// Exact No match over all channels, hidden ones included, with no fallback for
            /// channelNo &lt;= 0.
            /// </summary>
            internal Channel GetChannelRegardlessOfDisplay(int channelNo)
            {
                return _channels.FirstOrDefault(ch => ch.No == channelNo);
            }


            /// <summary>
            /// Clearing first lets Initialize be called again without registering duplicates in the
            /// local list. Each Initialize*Serializer is expected to create its serializer and pass
            /// it to RegisterStreamSerializer, as InitializeGroupResultsSerializer does.
            /// </summary>
            internal void Initialize()
            {
                _streamSerializers.Clear();

                InitializeQuantitationParamSerializer();

                InitializeCompoundTableSerializer();

                InitializeGroupTableSerializer();

                InitializeCompoundResultsSerializer();

                InitializeGroupResultsSerializer();

                InitializeColPerformParamSerializer();

                InitializeCalibDataFileSerializer();

                InitializeCalibDataInfoSerializer();

                InitializeCalibCurveSerializer();

                InitializeCalibPeakSerializer();

                InitializeGroupCalibCurveSerializer();

                InitializeGroupCalibPeakSerializer();

                InitializeRetentionIndexParamSerializer();

                // The standard spectrum and deconvolution table streams exist only for PDA
                // detectors.
                if (IsPDA)
                {
                    InitializePDAStandardSpectrumSerializer();

                    InitializePDADeconvolutionTableSerializer();
                }


                // All channels are initialized, hidden ones included.
                foreach (var channel in _channels)
                {
                    channel.Initialize();
                }
            }

            /// <summary>
            /// Detector-level serializers load before the channels, each with Load(false), and then
            /// every channel, hidden ones included, loads its own streams.
            /// </summary>
            public void Load()
            {
                foreach (var ss in _streamSerializers)
                {
                    ss.Load(false);
                }

                foreach (var channel in _channels)
                {
                    channel.Load();
                }
            }

            /// <summary>
            /// Writes the detector-level streams first and then every channel, in the same order as
            /// Load.
            /// </summary>
            public void Save()
            {
                foreach (var ss in _streamSerializers)
                {
                    ss.Save();
                }

                foreach (var channel in _channels)
                {
                    channel.Save();
                }
            }

            /// <summary>
            /// Walks every channel, hidden ones included, letting each append to the shared list.
            /// It logs and returns at the first failure, so entries added before the failure remain
            /// in the list. Otherwise it returns the last channel's result, or S_OK when there are
            /// no channels.
            /// </summary>
            internal IoModuleResult GetAuditTrailContentsPeakPickParam(
                ref List<AuditTrailContents> auditTrailList)
            {

                IoModuleResult result = IoModuleResult.S_OK;

                foreach (var channel in _channels)
                {
                    result = channel.GetAuditTrailContentsPeakPickParam(ref auditTrailList);

                    result.IfFailedLogError(
                        "Failed to get audit trail contents of peak picking parameter. " +
                        $"Detector:{No}, Channel:{channel.No}");

                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                }

                return result;
            }

            /// <summary>
            /// Same first-failure-stops pattern as GetAuditTrailContentsPeakPickParam, collecting
            /// time program entries per channel.
            /// </summary>
            internal IoModuleResult GetAudittrailContentsTimeProgram(
                ref List<AuditTrailContents> auditTrailList)
            {

                IoModuleResult result = IoModuleResult.S_OK;

                foreach (var channel in this._channels)
                {
                    result = channel.GetAudittrailContentsTimeProgram(ref auditTrailList);
                    result.IfFailedLogError(
                        "Failed to get audit trail contents of time program. " +
                        $"Detector:{No}, Channel:{channel.No}");

                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                }

                return result;
            }

            /// <summary>
            /// Same pattern again, for the per-data time program entries.
            /// </summary>
            internal IoModuleResult GetAudittrailContentsTimeProgramForData(
                ref List<AuditTrailContents> auditTrailList)
            {

                IoModuleResult result = IoModuleResult.S_OK;

                foreach (var channel in this._channels)
                {
                    result = channel.GetAudittrailContentsTimeProgramForData(ref auditTrailList);
                    result.IfFailedLogError(
                        "Failed to get audit trail contents of time program for data. " +
                        $"Detector:{No}, Channel:{channel.No}");

                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                }

                return result;
            }

            #endregion

            /// <summary>
            /// Stream access is delegated to the owning LSSDataProc; the detector only supplies the
            /// names.
            /// </summary>
            internal StreamWrapper OpenStreamForLoading(bool isSelfDataProc, string streamName, string oldStreamName = null)
            {
                return this.LSSDataProc.OpenStreamForLoading(isSelfDataProc, streamName, oldStreamName);
            }

            internal StreamWrapper OpenStreamForSaving(string streamName)
            {
                return this.LSSDataProc.OpenStreamForSaving(streamName);
            }

            /// <summary>
            /// Uses the format registered for this DetectorType, or the default one, with arguments
            /// {0} = detector No, {1} = channelNo and {2} = chromIndex.
            /// </summary>
            internal string BuildChannelParameterId(int channelNo = 0, int chromIndex = 0)
            {
                return string.Format(
                    ChannelParameterIdFormats.ContainsKey(DetectorType) ?
                        ChannelParameterIdFormats[DetectorType] :
                        DefaultChannelParameterIdFormat,
                        No, channelNo, chromIndex);
            }

            /// <summary>
            /// A serializer is tracked for Load and Save only when the parent accepts the
            /// registration; otherwise it is dropped from this detector's list.
            /// </summary>
            private void RegisterStreamSerializer(StreamSerializerBase streamSerializer)
            {
                if (LSSDataProc.RegisterStreamSerializer(streamSerializer))
                {
                    _streamSerializers.Add(streamSerializer);
                }
            }
            #endregion

            #region PDA Operation

            /// <summary>
            /// Runs the two-argument Quantitate and continues with ConcCalc only when that
            /// succeeds. The first failing result is returned unchanged.
            /// </summary>
            public IoModuleResult Quantitate(SampleInfoObject sampleInfo, long quantMode = 0, LSSSampleInfoOption sampleInfoOption = null)
            {
                IoModuleResult result = Quantitate(sampleInfo, quantMode);

                if (Tool.Succeeded(result))
                {
                    result = ConcCalc(sampleInfo);
                }

                Tool.Succeeded(result);

                return result;
            }

            /// <summary>
            /// True as soon as any displayed channel reports an integration manipulation process,
            /// and false when there are no displayed channels.
            /// </summary>
            public bool IsExistItgManipulationProc()
            {
                bool result = false;
                foreach (Channel ch in Channels)
                {
                    result = ch.IsExistItgManipulationProc();
                    // 複数chによる差を特に踏まえていないが、chにシフト対象が存在するならtrueを返す
                    if (result)
                    {
                        break;
                    }
                }
                return result;
            }
            #endregion

            #region corresponding detector helper

            /// <summary>
            /// Find out corresponding detector from LSSDataProc.Detectors.
            /// </summary>
            /// <returns>corresponding detector or null if not found.</returns>
            internal Detector GetDetectorProc()
            {
                // Returns null when there is no owner or the owner has no ParamProc copy.
                LSSDataProcObject lssDataProcCopy = LSSDataProc?.ParamProc;

                if (lssDataProcCopy == null)
                {
                    return null;
                }

                // Picks the first detector in the ParamProc copy that IsCorrespondingTo accepts,
                // so if there are several PDA detectors the first one wins.
                return lssDataProcCopy.Detectors.FirstOrDefault(d => this.IsCorrespondingTo(d));
            }

            /// <summary>
            /// A PDA detector matches any other PDA detector whatever their numbers. A 2D detector
            /// matches only a 2D detector with the same No, e.g. 2D No 2 matches 2D No 2 but not 2D
            /// No 3.
            /// </summary>
            public bool IsCorrespondingTo(Detector other)
            {
                if (other == null) return false;

                if (this.IsPDA && other.IsPDA)
                {
                    return true;
                }
                if (this.Is2D && other.Is2D && this.No == other.No)
                {
                    return true;
                }
                return false;
            }
            #endregion
            #region Grouping result table
            /// <summary>
            /// Each read calls Load(true) on the serializer and returns its table. The property is
            /// null until Initialize has created the serializer.
            /// </summary>
            public LSSGroupingResultTable GroupingResultTable
            {
                get
                {
                    LSSGroupingResultTable GroupingResultTable = null;

                    if (_groupResultsSerializer != null)
                    {
                        _groupResultsSerializer.Load(true);
                        GroupingResultTable = _groupResultsSerializer.LSSGroupingResultTable;
                    }

                    return GroupingResultTable;
                }

                // The setter loads with Load(false), replaces the table and marks the stream for
                // the next Save. It has no effect when the serializer has not been created yet.
                set
                {
                    if (_groupResultsSerializer != null)
                    {
                        _groupResultsSerializer.Load(false);
                        _groupResultsSerializer.LSSGroupingResultTable = value;
                        _groupResultsSerializer.IsModified = true;
                    }
                }
            }

            #endregion
            #region Grouping result table Serializer

            /// <summary>
            /// Creates the grouping-results serializer under the STMN_LSS_GROUPINGRESULTS stream
            /// name and registers it.
            /// </summary>
            private void InitializeGroupResultsSerializer()
            {
                _groupResultsSerializer =
                    new GroupResultsSerializer(this, STMN_LSS_GROUPINGRESULTS);
                RegisterStreamSerializer(_groupResultsSerializer);
            }

            #endregion

            #region Grouping result table operation

            /// <summary>
            /// returns the grouping results that specified.
            /// </summary>
            /// <param name="lssGrrList">grouping results</param>
            /// <param name="grpId">id of grouping results</param>
            /// <param name="grpNum">number of grouping results</param>
            /// <returns>S_OK,S_FALSE</returns>
            public IoModuleResult GetGroupResults(
                out List<LSSGroupingResultTable.Row> lssGrrList, short grpId, short grpNum)
            {
                // Every GroupingResultTable access below goes through the property getter, which
                // calls Load(true) on each read.
                IoModuleResult result = IoModuleResult.S_OK;

                lssGrrList = null;

                // An empty result table gives S_FALSE with a null list.
                if (GroupingResultTable.group_max == 0)
                {
                    return IoModuleResult.S_FALSE;
                }
                // grpId is 1-based and must lie within 1..group_max. A grpId of zero or less falls
                // through to S_OK with a null list.
                if (0 < grpId && grpId <= GroupingResultTable.group_max)
                {
                    // Converts to a 0-based row index for the arithmetic and copying below.
                    grpId--;

                    // grpNum == -1 means every row from grpId to the end; a larger count is
                    // clipped to the end. For example, with group_max 5, grpId 4 and grpNum 3, the
                    // index becomes 3 and the count becomes 2, so Rows[3] and Rows[4] are
                    // returned.
                    if (grpNum == -1)
                    {
                        grpNum = (short)(GroupingResultTable.group_max - grpId);
                    }
                    else if ((grpId + grpNum) > GroupingResultTable.group_max)
                    {
                        grpNum = (short)(GroupingResultTable.group_max - grpId);

                    }

                    lssGrrList = new List<LSSGroupingResultTable.Row>();

                    // Rows are cloned, so edits to the returned list do not change the stored
                    // table. A negative grpNum other than -1 returns an empty list.
                    for (int i = 0; i < grpNum; i++)
                    {
                        lssGrrList.Add(GroupingResultTable.Rows[i + grpId].Clone());
                    }
                }
                else if (grpId > GroupingResultTable.group_max)
                {
                    // Ids beyond group_max are rejected; ids of zero or less are not treated as
                    // errors.
                    return IoModuleResult.E_INVALIDARG;
                }

                return result;
            }

            /// <summary>
            /// set an empty value in grouping results.
            /// </summary>
            /// <returns>S_OK</returns>
            public IoModuleResult ClearGroupResultsContents()
            {

                // A null table means the serializer does not exist yet, and the setter below would
                // then be ignored.
                if (GroupingResultTable == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    return IoModuleResult.E_FAIL;
                }

                // Assigning through the property loads the stream, replaces its table with an
                // empty one and marks it modified, so the cleared table is written on the next
                // Save.
                GroupingResultTable = new LSSGroupingResultTable();

                return IoModuleResult.S_OK;
            }
            #endregion

            #region Calculations

            /// <summary>
            /// Validates its inputs, then copies each displayed channel's peaks into LSSPeakTable
            /// form. It passes them to CalcFuncWrapper.Calc_AreaHeightPercent and writes the
            /// returned tables back to the channels by position. It fails with E_UNEXPECTED before
            /// calculating if any displayed channel lacks the peak table of its type.
            /// </summary>
            internal IoModuleResult AreaHeightPercent(SampleInfoObject sampleInfo)
            {
                if (sampleInfo == null)
                {
                    IoModuleLogger.Error("Invalid argument.[SampleInfo]");

                    return IoModuleResult.E_INVALIDARG;
                }

                if (QuantitationParam == null)
                {
                    IoModuleLogger.Error("Invalid state.[QuantitationParam]");

                    return IoModuleResult.E_UNEXPECTED;
                }

                var channels = LSSDataProc.GetMultiChromChannel(
                                PDAMultiCRTable.GetMultiChromatoChannelMode.All);


                if (IsPDA)
                {
                    foreach(var channel in Channels)
                    {
                        if (channel.PDAPeakTable == null)
                        {
                            IoModuleLogger.Error("Invalid state.[PDAPeakTable]");
                            return IoModuleResult.E_UNEXPECTED;
                        }
                    }
                }
                else
                {
                    foreach (var channel in Channels)
                    {
                        if (channel.LSSPeakTable == null)
                        {
                            IoModuleLogger.Error("Invalid state.[LSSPeakTable]");
                            return IoModuleResult.E_UNEXPECTED;
                        }
                    }
                }

                // pkTblList has one entry per displayed channel, in Channels order, which is also
                // the order used to write results back.
                List<LSSPeakTable> pkTblList = new List<LSSPeakTable>();

                List<LSSPeakTable> pkTblListRet = null;

                IoModuleResult result;

                if (IsPDA == false)
                {
                    // Looks channels up by No = i + 1, so this relies on the displayed channels
                    // being numbered 1..Count.
                    for (int i = 0; i < Channels.Count(); i++)
                    {
                        pkTblList.Add(GetChannel(i + 1).LSSPeakTable);
                    }
                }
                else
                {
                    // For PDA, each row's peak_data is collected into a fresh LSSPeakTable, so the
                    // calculation sees plain peak rows. The PDA tables themselves are changed only
                    // in the write-back below.
                    foreach (var ch in Channels.Select())
                    {
                        Channel chObj = ch.Item1;

                        LSSPeakTable peakTbl = new LSSPeakTable();
                        for (int i = 0; i < chObj.PDAPeakTable.Table.Count; i++)
                        {
                            peakTbl.Table.Add(chObj.PDAPeakTable.Table[i].peak_data);
                        }
                        pkTblList.Add(peakTbl);
                    }
                }


                // 面積％と高さ%

                result = CalcFuncWrapper.Calc_AreaHeightPercent(
                    sampleInfo, QuantitationParam,
                    Channels.Count(), pkTblList, out pkTblListRet);

                // On failure the returned entries are set to null and the error is returned, so no
                // channel table is touched.
                if (Tool.Failed(result))
                {
                    for (int i = 0; i < Channels.Count(); i++)
                    {
                        if (pkTblListRet[i] != null)
                        {
                            pkTblListRet[i] = null;
                        }
                    }

                    return result;
                }

                #region 新クラス型に対応した面積％、高さ%情報を対象ピークのデータセットに更新する。
                // 2D channels receive a clone of the recalculated table outright. PDA channels
                // keep their PDA rows, and only each row's peak_data is replaced.
                for (int i = 0; i < Channels.Count(); i++)
                {
                    if (IsPDA == false)
                    {
                        GetChannel(i + 1).LSSPeakTable = pkTblListRet[i].Clone();
                    }
                    else
                    {
                        // The channel's PDA table is cloned and updated, then reassigned, so the
                        // channel's table is changed in one assignment.
                        PDAPeakTable pdaPeakTable = Channels.ElementAt(i).PDAPeakTable.Clone();

                        if (pkTblListRet != null)
                        {
                            // Result row j updates PDA row j by position; a null PDA row is first
                            // appended as a new PDAPeakTableData.
                            for (int j = 0; j < pkTblListRet[i].Table.Count(); j++)
                            {
                                if (pdaPeakTable.Table[j] != null)
                                {
                                    pdaPeakTable.Table[j].peak_data = pkTblListRet[i].Table[j].Clone();
                                }
                                else
                                {
                                    pdaPeakTable.Table.Add(new PDAPeakTableData());
                                    pdaPeakTable.Table[j].peak_data = pkTblListRet[i].Table[j].Clone();
                                }
                            }

                            Channels.ElementAt(i).PDAPeakTable = pdaPeakTable.Clone();
                        }
                    }

                }
                #endregion

                return result;
            }

            /// <summary>
            /// Calculate the lamda when results were saved.
            /// </summary>
            /// <returns></returns>
            public IoModuleResult CalcLambdaAll()
            {
                // Walks the multi-chromatogram channel numbers the parent reports for mode All,
                // running CalcLambdaByCh on each channel's PDA peak table. The loop condition
                // stops at the first failure, whose result is returned.
                IoModuleResult result = IoModuleResult.S_OK;

                var channels = LSSDataProc.GetMultiChromChannel(
                                PDAMultiCRTable.GetMultiChromatoChannelMode.All);

                for (int i = 0; Tool.Succeeded(result) && i < channels.Count; i++)
                {
                    // Looks up displayed channels only. A number with no displayed channel is
                    // skipped, and a number of zero or less resolves to the first displayed
                    // channel.
                    Channel channel = GetChannel(channels[i]);
                    if (channel != null)
                    {
                        result = channel.CalcLambdaByCh(channel.PDAPeakTable);
                    }
                }

                return result;
            }

            #endregion
        }
    }
}
