/*
 * Computes column performance for a detector's channels and manages how this data-processing
 * object connects to, loads from and saves to its storage. ColumnPerformance copies each channel's
 * peak table and runs the column performance calculation on each copy. It then derives relative
 * retention times across all channels with GetRelativeRT and writes the results back to the
 * channels. ConnectFileObj picks a storage from UsedLineNo, loads the 2D data item and builds the
 * detector list, and LSSDataProc_Load registers the stream serializers and initializes each
 * detector. Saving, audit-trail collection and IsModified all work over the shared _detectors,
 * _streamSerializers and _streamSerializersDictionary collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// LSS Data Processing object implementation.
    /// </summary>
    public partial class LSSDataProcObject : LssStgObject
    {
        /// <summary>
        /// Calculates column performance.
        /// </summary>
        /// <param name="detector">Detector instance to use in column performance calculation.</param>
        /// <param name="columnLength">Effective column length to use in column performance calculation.</param>
        /// <returns>Returns the result of the method.</returns>
        public IoModuleResult ColumnPerformance(Detector detector, float columnLength)
        {
            // Starts at S_FALSE, which is a success code in the HRESULT convention, so the loops
            // guarded by Succeeded() run until a calculation returns a failure.
            IoModuleResult result = IoModuleResult.S_FALSE;

            if (detector == null)
            {
                IoModuleLogger.Error("Invalid argument. detector is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            if (detector.ColPerformParam == null)
            {
                IoModuleLogger.Error("Invalid argument. ColPerformParam is null.");
                return IoModuleResult.E_UNEXPECTED;
            }

            short num_ch = 0;
            List<short> change_ch = new List<short>();

            // Builds the list of channel numbers to process. A non-PDA detector uses 1..Count, so
            // three channels give [1, 2, 3]. A PDA detector uses the multi-chromatogram channels
            // that GetMultiChromChannel returns in ExcludeChrom mode.
            if (!detector.IsPDA)
            {
                num_ch = (short)detector.Channels.Count();
                for (int i = 0; i < num_ch; i++)
                {
                    change_ch.Add((short)(i + 1));
                }
            }
            else
            {
                change_ch = GetMultiChromChannel(PDAMultiCRTable.GetMultiChromatoChannelMode.ExcludeChrom);
                num_ch = (short)change_ch.Count();
            }

            int totalPeaks = 0;
            // Totals the peaks over all listed channels and stops at the first channel number the
            // detector cannot resolve.
            for (int ch = 0; ch < num_ch && result.Succeeded(); ch++)
            {
                Channel channelItem = detector.GetChannel(change_ch[ch]);

                if (channelItem == null)
                {
                    break;
                }
                else if (!detector.IsPDA)
                {
                    totalPeaks += channelItem.LSSPeakTable.Table.Count;
                }
                else
                {
                    // A PDA channel with no PDA peak table adds zero peaks.
                    totalPeaks += channelItem.PDAPeakTable?.Table.Count ?? 0;
                }
            }

            if (result.Failed())
            {
                IoModuleLogger.Error("Not peak detect. total peaks are 0.");
                return result;
            }
            else if (totalPeaks == 0)
            {
                IoModuleLogger.Error("Not peak detect. total peaks are 0.");
                return IoModuleResult.QUANTI_E_NOTPEAKDETECT;
            }

            List<LSSPeakTable> tempPdaPeakTables = null;
            // For PDA, each channel's peak_data entries are cloned into a new LSSPeakTable with
            // the same delay time, which is the table type Calc_ColumnPerformance takes. A channel
            // without a PDA table still gets an empty table, so index i keeps matching
            // change_ch[i].
            if (detector.IsPDA)
            {
                tempPdaPeakTables = new List<LSSPeakTable>();
                for (int i = 0; result.Succeeded() && i < num_ch; i++)
                {
                    Channel channelItem = detector.GetChannel(change_ch[i]);
                    LSSPeakTable lssPeakTable = new LSSPeakTable();

                    if (channelItem.PDAPeakTable != null)
                    {
                        lssPeakTable.DelayTime = channelItem.PDAPeakTable.DelayTime;
                        for (int j = 0; j < channelItem.PDAPeakTable.Table.Count; j++)
                        {
                            lssPeakTable.Table.Add(channelItem.PDAPeakTable.Table[j].peak_data.Clone());
                        }
                    }
                    tempPdaPeakTables.Add(lssPeakTable);
                }
            }

            // There are 20 result slots, and slot ch holds the calculated table for the channel at
            // position ch of change_ch.
            List<LSSPeakTable> peakTables = new List<LSSPeakTable>();
            for (int i = 0; i < 20; i++)
            {
                peakTables.Add(new LSSPeakTable());
            }

            // A column length of zero or less falls back to the length stored in the column
            // performance parameters.
            if (columnLength <= 0.0f)
            {
                columnLength = detector.ColPerformParam.ColumnLen;
            }

            // Channels are calculated one by one. Each call replaces result, so the first failing
            // channel stops the loop and its code is what the method returns. Each output is
            // cloned into its slot.
            for (int ch = 0; result.Succeeded() && ch < num_ch; ch++)
            {
                if (!detector.IsPDA)
                {
                    Channel channelItem = detector.GetChannel(change_ch[ch]);
                    if (channelItem == null)
                    {
                        break;
                    }

                    LSSPeakTable inPdPeakTables = null;
                    result = CalcFuncWrapper.Calc_ColumnPerformance(detector.ColPerformParam, columnLength, channelItem.LSSPeakTable,
                                                                     out inPdPeakTables);

                    peakTables[ch] = inPdPeakTables.Clone();
                }
                else
                {
                    LSSPeakTable inPdPeakTables = null;
                    result = CalcFuncWrapper.Calc_ColumnPerformance(detector.ColPerformParam, columnLength, tempPdaPeakTables[ch],
                                                                     out inPdPeakTables);

                    peakTables[ch] = inPdPeakTables.Clone();
                }
            }


            if (!detector.IsPDA)
            {
                // Relative retention times are computed only after every channel has results,
                // because the reference peak may be found in any channel. All 20 slots are passed,
                // including unused empty ones.
                if (result.Succeeded() &&
                    peakTables != null && detector.ColPerformParam != null)
                {
                    result = GetRelativeRT(detector.ColPerformParam, ref peakTables);
                }
            }
            else
            {
                if (result.Succeeded() &&
                    peakTables != null && detector.ColPerformParam != null)
                {
                    result = GetRelativeRT(detector.ColPerformParam, ref peakTables);
                }
            }

            // Writes results back. For non-PDA the slot index change_ch[ch] - 1 equals ch because
            // the channel numbers run 1..n.
            for (int ch = 0; result.Succeeded() && ch < num_ch; ch++)
            {
                if (!detector.IsPDA)
                {
                    if (peakTables[change_ch[ch] - 1] != null)
                    {
                        detector.GetChannel(change_ch[ch]).PeakTable = peakTables[change_ch[ch] - 1].Clone();
                    }
                }
                else
                {
                    if (peakTables[ch] != null)
                    {
                        Channel channelItem = detector.GetChannel(change_ch[ch]);
                        PDAPeakTable pdaPeakTable = new PDAPeakTable();
                        // When the calculated table has as many entries as the existing PDA table,
                        // that table is cloned so its other fields are kept, and only each entry's
                        // peak_data is replaced. Otherwise a newly constructed PDAPeakTable
                        // replaces it, and only the entries it already has receive results.
                        if (channelItem.PDAPeakTable != null &&
                            peakTables[ch].Table.Count == channelItem.PDAPeakTable.Table.Count)
                        {
                            pdaPeakTable = channelItem.PDAPeakTable.Clone();
                        }
                        for (int i = 0; i < pdaPeakTable.Table.Count; i++)
                        {
                            pdaPeakTable.Table[i].peak_data = peakTables[ch].Table[i].Clone();
                        }
                        if (channelItem.PDAPeakTable != null)
                        {
                            channelItem.PDAPeakTable = null;
                        }
                        channelItem.PDAPeakTable = pdaPeakTable;
                    }
                }
            }

            for (int i = 0; i < 20; i++)
            {
                if (peakTables[i] != null)
                {
                    peakTables[i] = null;
                }
            }
            if (detector.IsPDA && tempPdaPeakTables != null)
            {
                tempPdaPeakTables = null;
            }
            return result;
        }

        /// <summary>
        /// Gets relative RT.
        /// </summary>
        /// <param name="colPerfomParam">ColPerfomParam instance to extract parameters.</param>
        /// <param name="lssPeakTable">List of LSSPeakTable instance to extract peak information.</param>
        /// <returns>Returns the result of the method.</returns>
        internal static IoModuleResult GetRelativeRT(ColPerfomParam colPerfomParam,
                                                     ref List<LSSPeakTable> lssPeakTable)
        {
            // A null list gives zero channels, but the null check below returns E_INVALIDARG
            // before that count is used.
            int num_ch = lssPeakTable?.Count ?? 0;
            IoModuleResult result = IoModuleResult.S_OK;
            double t0_total = 0;
            double t0_ch = 0;
            double rt_ref = 0;

            if (colPerfomParam == null)
            {
                IoModuleLogger.Error("Invalid argument. ColPerformParam is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            if (lssPeakTable == null)
            {
                IoModuleLogger.Error("Invalid argument. LSSPeakTables are null.");
                return IoModuleResult.E_INVALIDARG;
            }

            // With the relative RT flag off nothing is computed and S_OK is returned.
            if (colPerfomParam.RelativeRtFlag == 0)
            {
                return result;
            }

            // With RelativeRtRefrtFlag 0, the reference time is the rt of the first peak whose
            // id_no equals RelativeRtPeakID, searched channel by channel. The search stops at the
            // first channel that yields a non-zero rt; if no peak matches, rt_ref stays 0.
            if (colPerfomParam.RelativeRtRefrtFlag == 0)
            {
                for (int ch = 0; ch < num_ch; ch++)
                {
                    LSSPeakTable table = lssPeakTable[ch];
                    if (table != null)
                    {
                        for (int i = 0; i < table.Table.Count; i++)
                        {
                            if (table.Table[i].id_no == colPerfomParam.RelativeRtPeakID)
                            {
                                rt_ref = table.Table[i].rt;
                                break;
                            }
                        }

                        if (rt_ref != 0)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                // Otherwise the stored reference time is scaled by 60000 and truncated to a whole
                // number, so 2.5 becomes 150000.
                rt_ref = (long)(colPerfomParam.RelativeRtRefrt * 60 * 1000);
            }

            for (int ch = 0; ch < num_ch; ch++)
            {
                LSSPeakTable table = lssPeakTable[ch];
                if (table != null)
                {
                    // The unretained time t0 is chosen per channel. It is 0 when that flag is off.
                    // With KDeadFlag 0 it is the smallest rt in this channel's table, and with
                    // KDeadFlag 1 it is KDeadTime scaled by 60000 and truncated.
                    if (colPerfomParam.RelativeRtUnretainedpeaktimeFlag == 0)
                    {
                        t0_total = 0;
                    }
                    else if (colPerfomParam.KDeadFlag == 0)
                    {
                        double time = 0;
                        if (0 < table.Table.Count)
                        {
                            time = table.Table[0].rt;
                        }

                        for (int i = 1; i < table.Table.Count; i++)
                        {
                            if (time > table.Table[i].rt)
                            {
                                time = table.Table[i].rt;
                            }
                        }
                        t0_total = time;
                    }
                    else if (colPerfomParam.KDeadFlag == 1)
                    {
                        t0_total = (long)(colPerfomParam.KDeadTime * 60 * 1000);
                    }
                    else
                    {
                        // Any other KDeadFlag returns E_FAIL at once, and channels processed
                        // before this one keep their updated values.
                        IoModuleLogger.Error("Invalid argument. ColPerformParam.KDeadFlag is invalid.");
                        return IoModuleResult.E_FAIL;
                    }

                    for (int i = 0; i < table.Table.Count; i++)
                    {
                        // When t0 equals the reference time, or no reference was found, the
                        // formula's denominator would be zero. Instead, bit 128 is set in all 16
                        // colchk_err_flag entries of the peak.
                        if (t0_total == rt_ref || 0 == rt_ref)
                        {
                            for (int j = 0; j < 16; j++)
                            {
                                table.Table[i].colchk_err_flag[j] |= 128;
                            }
                        }
                        else
                        {
                            t0_ch = table.Table[i].rt;
                            // Example: rt 300000, t0 60000 and rt_ref 180000 give (300000 - 60000)
                            // / (180000 - 60000) = 2.0.
                            table.Table[i].relative_rt = (t0_ch - t0_total) / (rt_ref - t0_total);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets collections of detector instance to this data process file.
        /// </summary>
        public IEnumerable<Detector> Detectors { get { return _detectors; } }


        internal override bool IsModified
        {
            get
            {
                // True as soon as any registered serializer reports its stream as modified.
                return _streamSerializersDictionary.Values.Any(serializer => serializer.IsStreamModified);
            }
        }

        internal NativeStructures.SolutionType SolutionType { get; private set; }

        internal bool IsGCSystem
        {
            get
            {
                // True for both GC and GCMS solution types.
                return SolutionType == NativeStructures.SolutionType.GC || SolutionType == NativeStructures.SolutionType.GCMS;
            }
        }

        internal short UsedLineNo { get; private set; }

        public IoModuleResult SetUseLine(short line)
        {
            if (line < 0 || line > 2)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            this.UsedLineNo = line;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Connects with IPersistFile interface object derived from FileObjet class.
        /// </summary>
        /// <param name="fileObject">File process object that will read write file through IPersist File interface.</param>
        public override void ConnectFileObj(FileObject fileObject)
        {
            // The base connection comes first, then all state from any earlier connection is
            // cleared before loading again.
            base.ConnectFileObj(fileObject);

            SolutionType = NativeStructures.SolutionType.None;

            _detectors?.Clear();
            _streamSerializersDictionary.Clear();
            _streamSerializers.Clear();
            switch (UsedLineNo)
            {
                case 1:
                    _myStorageName = STGN_LSSDATAPROCESSING1;
                    break;
                case 2:
                    _myStorageName = STGN_LSSDATAPROCESSING2;
                    break;
                default:
                    _myStorageName = STGN_LSSDATAPROCESSING1;
                    if (!IsExistMyStorage())
                    {
                        _myStorageName = STGN_LSSDATAPROCESSING;
                    }
                    break;
            }
            LoadGUD2DDataItem();

            // The multi-chromatogram table serializer is registered here. LSSDataProc_Load clears
            // and registers it again, so when no detector info is found it is the only registered
            // serializer.
            InitializePDAMultiCRTableSerializer();

            GetLSSDetChInfo(out var detChInfo);
            // Without a detector/channel info table, the solution type stays None, the cleared
            // detector list stays empty and nothing else is loaded.
            if (detChInfo?.Table != null)
            {
                SolutionType = (NativeStructures.SolutionType)detChInfo.SolutionType;
                // Only LC and PDA entries become detectors. Each one keeps its index in the full
                // info table, so a detector's index still points at its row when other detector
                // types are skipped.
                _detectors = detChInfo.Table
                    .Select((data, index) => new { data, index })
                    .Where(obj => obj.data.DetType == (int)Generic.DetectorType.LC || obj.data.DetType == (int)Generic.DetectorType.PDA)
                    .Select(obj => new Detector(this, obj.index, obj.data))
                    .ToList();

                LSSDataProc_Load();
            }
        }

        /// <summary>
        /// Sets the line before connecting, so one call selects the storage that ConnectFileObj
        /// opens.
        /// </summary>
        public void ConnectFileObj(FileObject fileObject, short lineNo)
        {
            UsedLineNo = lineNo;
            ConnectFileObj(fileObject);
        }

        /// <summary>
        /// Saves contents of this LSSDataProcObject instance.
        /// </summary>
        /// <returns>Returns the result of the method.</returns>
        internal override IoModuleResult SaveProc()
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // When a source processing object is set, its parameters are copied first. A failed
            // copy skips the save and returns the copy's result. Exceptions from CopyParameter are
            // not caught here, because it runs outside the try block.
            if (_fromLSSDataProc != null)
            {
                result = CopyParameter(_fromLSSDataProc);
            }

            try
            {
                if (result.Succeeded())
                {
                    LSSDataProc_Save();
                }
            }
            catch (Exception)
            {
                // Any exception while saving is reported as E_FAIL instead of being thrown.
                result = IoModuleResult.E_FAIL;
            }
            return result;
        }


        /// <summary>
        /// Get a detector by number.
        /// </summary>
        /// <param name="detectorNo">Detector number to search a detector.</param>
        /// <returns>Returns a detector.</returns>
        public Detector GetDetector(int detectorNo = 0)
        {
            // A detector number of zero or less returns the first detector. Otherwise the result
            // is the first detector whose No matches, or null when none does.
            return _detectors.FirstOrDefault(detector => detectorNo <= 0 || detector.No == detectorNo);
        }

        /// <summary>
        /// Get a data detector by ParameterID.DetectorNumber.
        /// </summary>
        /// <param name="detectorNumber">Detector number to search a detector.</param>
        /// <returns>Returns a detector.</returns>
        public Detector GetDetector(DetectorNumber detectorNumber)
        {
            return _detectors.FirstOrDefault(detector => detector.ParameterId.DetectorNumber == detectorNumber);
        }


        /// <summary>
        /// Get a channel.
        /// </summary>
        /// <param name="detectorNo">Detector number to search a channel.</param>
        /// <param name="detectorChannelNo">Detector Channel number to search a channel.</param>
        /// <returns>Returns a channel.</returns>
        public Channel GetDetectorChannel(int detectorNo = 0, int detectorChannelNo = 0)
        {
            // A missing detector yields null instead of throwing.
            return GetDetector(detectorNo)?.GetChannel(detectorChannelNo);
        }

        /// <summary>
        /// Try to get instance of detector of method that correspond to given instance of detector of data.
        /// </summary>
        /// <param name="dataDetectorNo">Detector number of data to search the corresponding detector of method instance.</param>
        /// <returns>Returns null when no corresponding detector is found.</returns>
        public Detector TryGetMethodDetector(int dataDetectorNo)
        {
            // Returns null both when the data detector is missing and when GetDetectorProc returns
            // null.
            return GetDetector(dataDetectorNo)?.GetDetectorProc();
        }

        /// <summary>
        /// Try to get instance of detector of data that is correspond to the given instance of detector of method.
        /// </summary>
        /// <param name="methodDetector">Detector instance of method to search the corresponding instance.</param>
        /// <returns>Returns null when no corresponding detector is found.</returns>
        public Detector TryGetDataDetector(Detector methodDetector)
        {
            return Detectors.FirstOrDefault(d => d.IsCorrespondingTo(methodDetector));
        }

        internal bool IsStreamModified(string streamName)
        {
            // Stream names with no registered serializer count as unmodified.
            if (!(_streamSerializersDictionary?.ContainsKey(streamName) ?? false))
            {
                return false;
            }
            return _streamSerializersDictionary[streamName].IsStreamModified;
        }

        internal void SetStreamModified(string streamName, bool isModified)
        {
            // Stream names with no registered serializer are ignored.
            if (_streamSerializersDictionary?.ContainsKey(streamName) ?? false)
            {
                _streamSerializersDictionary[streamName].IsStreamModified = isModified;
            }
        }

        internal StreamWrapper OpenStreamForLoading(bool isSelfDataProc, string streamName, string oldStreamName = null)
        {
            // When not reading from itself, the stream is read from ParamProc's storage.
            LSSDataProcObject paramProcObj = isSelfDataProc ? this : ParamProc;

            // A failure to open the storage is only logged. The stream wrapper is still created
            // and returned, so callers check IsOpened.
            IoModuleResult ret = paramProcObj.OpenStorage();
            if (ret.Failed())
            {
                IoModuleLogger.Error(string.Format("Failed to decompress storage. result = {0}", ret));
            }

            StreamWrapper stream = new StreamWrapper(paramProcObj);
            stream.OpenForLoading(streamName, oldStreamName);
            return stream;
        }

        internal StreamWrapper OpenStreamForSaving(string streamName)
        {
            StreamWrapper stream = new StreamWrapper(this);
            stream.OpenForSaving(streamName);
            return stream;
        }



        private void LoadGUD2DDataItem()
        {
            this._gud2DDataItem = new GUD2DDataItem();

            // The default empty item is replaced only when the stream opens, is non-empty and
            // deserializes successfully. Otherwise the empty item remains.
            using (var stream = OpenStreamForLoading(true, STMN_LSS_2DDATAITEM))
            {
                if (stream.IsOpened)
                {
                    bool isOldStream = stream.IsOldStream;
                    byte[] contents = stream.ReadBytes();
                    if (contents.Length > 0)
                    {
                        // Encoding.Default is the system ANSI code page on .NET Framework and
                        // UTF-8 on .NET Core, so how these bytes decode depends on the runtime.
                        string xmlContents = Encoding.Default.GetString(contents);

                        GUD2DDataItem newItem = new GUD2DDataItem();
                        if (newItem.Deserialize(xmlContents))
                        {
                            this._gud2DDataItem = newItem;
                        }
                    }
                }
            }
        }

        private GUD2DDataItemInfo GetGUD2DDataItemInfo(int detectorNo, int detectorChannelNo)
        {
            // The detector number goes in the upper 16 bits and the channel number in the lower
            // bits. Detector 2, channel 3 gives (2 << 16) | 3 = 131075.
            int linkId = (detectorNo << 16) | detectorChannelNo;
            return _gud2DDataItem?.GetGUD2DDataItemInfoList().FirstOrDefault(info => info.LinkID == linkId);
        }

        private void LSSDataProc_Initialize()
        {
            this._gud2DDataItem = new GUD2DDataItem();

            this._detectors = new List<Detector>();
            this._streamSerializersDictionary = new Dictionary<string, StreamSerializerBase>();
            this._streamSerializers = new List<StreamSerializerBase>();
        }

        /// <summary>
        /// Serializers are registered in this fixed order, and LSSDataProc_Save later saves them in
        /// the same order. Detectors are initialized only after all serializers are registered.
        /// </summary>
        private void LSSDataProc_Load()
        {
            _streamSerializersDictionary.Clear();
            _streamSerializers.Clear();

            InitializePDASpectrumParamSerializer();
            InitializePDAPurityParamSerializer();
            InitializePDANoiseSpecParamSerializer();
            InitializePDASpectrumTableSerializer();
            InitializePDAMultiCRTableSerializer();
            InitializePDALibSearchParamSerializer();

            InitializeUVSearchLibrariesSerializer();
            InitializeAIPeakPickModelSerializer();

            foreach (Detector detector in _detectors)
            {
                detector.Initialize();
            }
        }

        /// <summary>
        /// All stream serializers are saved before any detector.
        /// </summary>
        private void LSSDataProc_Save()
        {
            foreach (StreamSerializerBase streamSerializer in _streamSerializers)
            {
                streamSerializer.Save();
            }

            foreach (Detector detector in _detectors)
            {
                detector.Save();
            }
        }

        internal override IoModuleResult UpdateAudittrailContents(ref List<AuditTrailContents> auditTrailList, bool useHR = false)
        {
            var result = IoModuleResult.S_OK;

            // Audit entries are collected only when some stream is modified. The three passes over
            // the detectors group the entries by kind, so all peak-pick entries come before all
            // time-program entries.
            if (this.IsModified)
            {
                foreach (Detector detector in _detectors)
                {
                    detector.GetAuditTrailContentsPeakPickParam(ref auditTrailList);
                }

                foreach (Detector detector in _detectors)
                {
                    detector.GetAudittrailContentsTimeProgram(ref auditTrailList);
                }

                foreach (Detector detector in _detectors)
                {
                    detector.GetAudittrailContentsTimeProgramForData(ref auditTrailList);
                }

                // When the spectrum parameter stream is modified, a new serializer loads that
                // stream into now. GetSpectrumParameter supplies old, and the two are compared
                // into audit entries.
                if (this._streamSerializers.First(rec => rec.StreamName == STMN_PDASPECPARAM).IsModified)
                {
                    var now = new PDASpectrumParamSerializer(this, STMN_PDASPECPARAM);
                    now.Load(false);

                    GetSpectrumParameter(out var old);
                    GetAudittrailContentsSpecParam(auditTrailList, now.PDASpectrumParam, old);
                }
            }
            return result;
        }


        private bool RegisterStreamSerializer(StreamSerializerBase streamSerializer)
        {
            bool isAdded = false;
            // Serializers are keyed by NewStreamName. A duplicate name is not registered and false
            // is returned, so the dictionary and the list always hold the same serializers.
            if (!_streamSerializersDictionary.ContainsKey(streamSerializer.NewStreamName))
            {
                _streamSerializersDictionary.Add(streamSerializer.NewStreamName, streamSerializer);
                _streamSerializers.Add(streamSerializer);
                isAdded = true;
            }
            return isAdded;
        }

        /// <summary>
        /// Check if there is at least one itg manipulation procedure among all detectors.
        /// </summary>
        public bool IsExistItgManipulationProcAll()
        {
            // Stops at the first detector that has a manipulation procedure. With no detectors the
            // result is false.
            var ret = false;
            foreach (var detc in Detectors)
            {
                ret = detc.IsExistItgManipulationProc();
                if (ret)
                {
                    break;
                }
            }
            return ret;
        }

    }
}
