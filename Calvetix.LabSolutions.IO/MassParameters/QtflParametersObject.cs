/*
 * Reads a mass-spectrometer parameter block made of a 64-byte header followed by a protobuf
 * QTFLParameters message, and answers segment, event, channel, mass and timing queries about it.
 * DeserializeMassParameters parses the message and builds segments by grouping events that share
 * analysis start and end times. It then upgrades data from older file versions in
 * AdjustQTFLParameters and records the largest end m/z. Most queries map an event number to a
 * KeyID through IdTable and then look up EventParam entries; several entries that share one KeyID
 * and carry a nonempty ChID act as the channels of one event. Masses are stored in LLMZ and
 * returned in LMZ (LLMZ divided by 100000, rounded), and writing parameters back returns
 * E_NOTIMPL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Google.Protobuf;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.GummInformation;
using QTFL;


namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Read-only view over one parsed QTFLParameters message. IsReadable and GetMaxEvents check
    /// _qtflParameters for null; the other members dereference it directly, so they need a prior
    /// DeserializeMassParameters and must not be called after DisconnectFileObj.
    /// </summary>
    class QtflParametersObject : MassParametersObject
    {
        #region 変数
        private const int MASSCLS_CLASSNAME_LENGTH = 64;
        private const int CONTROLMODEFLAG_INDEX_CC_BIAS = 17;
        /// <summary>
        /// NOTUSE_CIDGAS keeps the default value 0. Together with USE_CIDGAS (1) and
        /// USE_TUNING_CIDGAS (2) it forms the three possible results of IsUseCIDGas.
        /// </summary>
        private readonly int NOTUSE_CIDGAS;
        private readonly int USE_CIDGAS = 1;
        private readonly int USE_TUNING_CIDGAS = 2;
        private const int MAX_EVENT_SIZE = 64;
        /// <summary>
        /// Number of zero XicMz entries that the version-5 upgrade appends to each of the four
        /// analog output channels of every event.
        /// </summary>
        private const int MAX_ANALOGOUT_XIC = 32;
        /// <summary>
        /// Newest parameter version that AdjustQTFLParameters knows how to upgrade to. A parsed
        /// Version above this value makes AdjustQTFLParameters return without changing anything.
        /// </summary>
        private const int FILE_VERSION = 6;
        /// <summary>
        /// Copied from the parsed message in DeserializeMassParameters before AdjustQTFLParameters
        /// runs, which needs it to pick the detector voltage range.
        /// </summary>
        protected DeviceIds _deviceID;
        protected IonizationType _mainInterfaceType = IonizationType.None;
        /// <summary>
        /// Parsed parameter message. It is null until DeserializeMassParameters runs and is null
        /// again after DisconnectFileObj; CreateSegmentInfo replaces its SegmentArray.
        /// </summary>
        internal QTFLParameters _qtflParameters;
        /// <summary>
        /// Largest EndMz over all events in raw LLMZ units, set by SetMaxMz after the upgrade step.
        /// It is not converted to LMZ.
        /// </summary>
        private long _maxMz;
        /// <summary>
        /// Divisor that turns nmz values into m/z in GetQTransmissionMzWidth.
        /// </summary>
        private long _nmzToMz = 1000000000;
        public override DeviceIds DeviceID { get { return this._deviceID; } }

        #endregion

        #region 非公開関数

        /// <summary>
        /// LMZをLLMZに変換する。
        /// </summary>
        /// <param name="mzL"></param>
        /// <returns></returns>
        internal long LMZ2LLMZ(int mzL)
        {
            // The multiplication is done in long, so large LMZ values do not overflow int.
            // Example: 1235 becomes 123500000.
            return (long)mzL * 100000;
        }

        /// <summary>
        /// LLMZをLMZに変換する。
        /// </summary>
        /// <param name="mzLL"></param>
        /// <returns></returns>
        internal int LLMZ2LMZ(long mzLL)
        {
            // Adding half the divisor before the integer division rounds to the nearest LMZ.
            // Example: 123456789 + 50000 = 123506789, and dividing by 100000 gives 1235; 123449999
            // gives 1234.
            return (int)((mzLL + 50000) / 100000);
        }


        /// <summary>
        /// 変更チェック。
        /// </summary>
        internal override bool IsModified { get { return false; } }

        /// <summary>
        /// パラメータが読み込まれている場合にtrueを返す
        /// </summary>
        internal override bool IsReadable()
        {
            // Parameters exist only between a successful DeserializeMassParameters and
            // DisconnectFileObj.
            if (this._qtflParameters == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Polarityを取得する
        /// </summary>
        public override Polarities GetPolarity(short segmentNo, short eventNo)
        {
            // When no event matches, -1 is cast to Polarities, so callers receive a value that is
            // neither Positive nor Negative.
            short result = -1;

            EventParam e = this.FindEvent(eventNo);
            if (e != null)
            {
                // The segment number plays no part in the lookup; only eventNo is resolved,
                // through FindEvent.
                result = (e.PolarityPositive) ? (short)Polarities.Positive : (short)Polarities.Negative;
            }

            return (Polarities)result;
        }
        /// <summary>
        /// 分析開始時刻/分析終了時刻を取得する
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <returns></returns>
        public override IoModuleResult GetAnalysisTime(out int startTime, out int endTime, short segmentNo)
        {
            startTime = 0;
            endTime = 0;
            IoModuleResult result = IoModuleResult.S_OK;
            // パラメータが存在するかどうかチェックしています
            if (!(this.IsExistEvent(segmentNo, 1)))
            {
                // Event number 1 is used as the existence check whatever segmentNo is given, so a
                // parameter set without event 1 gives S_FALSE for every segment.
                return IoModuleResult.S_FALSE;
            }
            SegmentArray sa = _qtflParameters.SegmentArray;

            // Segment 0 covers the whole run: the range comes from every event in IdTable except
            // DDA child events, not from the segment table.
            if (segmentNo == 0)
            {
                // DDAの子イベントを除く、すべてのイベント
                List<EventParam> eventList = GetEventParamFromKeyIdWithoutDDA();
                foreach (EventParam e in eventList)
                {
                    // Both bounds start at zero; the loop lowers startTime below that start value
                    // and raises endTime to the largest AnalysisEndTime it finds.
                    if (startTime > e.AnalysisStartTime)
                    {
                        startTime = (int)e.AnalysisStartTime;
                    }
                    if (endTime < e.AnalysisEndTime)
                    {
                        endTime = (int)e.AnalysisEndTime;
                    }
                }
            }
            else
            {
                // segmentNo is 1-based, so segment N reads index N-1. A number past the last
                // segment leaves both times at 0 and returns S_FALSE.
                if (sa.SegmentArray_.Count >= segmentNo)
                {
                    startTime = (int)sa.SegmentArray_[segmentNo - 1].StartTime;
                    endTime = (int)sa.SegmentArray_[segmentNo - 1].EndTime;
                }
                else
                {
                    result = IoModuleResult.S_FALSE;
                }
            }
            return result;
        }

        /// <summary>
        /// 最大スキャン範囲
        /// </summary>
        /// <returns></returns>
        public long GetMaxMz()
        {
            return this._maxMz;
        }
        /// <summary>
        /// Parameters ファイル読み込んだパラメータを補正する
        /// </summary>
        /// <param name="parameters"></param>
        private void AdjustQTFLParameters(QTFLParameters parameters)
        {
            // Data written by a newer format version is left as it is, and this also skips the
            // detector voltage correction at the end.
            if (FILE_VERSION < parameters.Version)
            {
                return;
            }
            // The version blocks below are cumulative. A file at version 2, for example, passes
            // the checks for versions below 3, 4, 5 and 6 and is upgraded step by step to the
            // current layout.
            if(parameters.Version != FILE_VERSION) {
                if (parameters.Version < 1)
                {
                    // NoiseExclusionModeの追加
                    // 旧バージョンのパラメータ作成の際にMainApp側でパラメータ作成の処理と同じ処理を実施
                    Dictionary<ACQ_MODE_QTFL, NOISE_EXCLUSION_MODE> mapAcqModeNoiseExclusionMode = new Dictionary<ACQ_MODE_QTFL, NOISE_EXCLUSION_MODE>();
                    // Events whose noise-exclusion oneof is unset get the default mode for their
                    // acquisition mode. The default is computed once per AcqMode by initializing a
                    // throwaway EventParam and then cached in the dictionary.
                    foreach (EventParam eventParam in parameters.EventArray.EventArray_)
                    {
                        if (eventParam.NoiseExclusionCase == EventParam.NoiseExclusionOneofCase.None)
                        {
                            if (!mapAcqModeNoiseExclusionMode.ContainsKey(eventParam.AcqMode))
                            {
                                EventParam eOther = new EventParam();
                                // InitializeParam fills eOther with the defaults for this AcqMode;
                                // only its NoiseExclusionMode is used.
                                InitEventParamCreator.InitializeParam(ref eOther, eventParam.AcqMode);
                                mapAcqModeNoiseExclusionMode[eventParam.AcqMode] = eOther.NoiseExclusionMode;
                                eventParam.NoiseExclusionMode = eOther.NoiseExclusionMode;
                            }
                            else
                            {
                                eventParam.NoiseExclusionMode = mapAcqModeNoiseExclusionMode[eventParam.AcqMode];
                            }
                        }
                    }

                    // SimPrecursorMzPpmの追加
                    // 旧バージョンのパラメータ作成の際にMainApp側でパラメータ作成の処理と同じ処理を実施
                    parameters.InstParam.SimPrecursorMzPpm = QTFLParameterRange.SIM_Precursor_MZ_ppm.Default();
                }

                // Files below version 2 gain CenterPrecursorMz, which is set to false.
                if (parameters.Version < 2)
                {
                    // CenterPrecursorMzの追加
                    // 旧バージョンのパラメータ作成の際にMainApp側でパラメータ作成の処理と同じ処理を実施
                    parameters.InstParam.CenterPrecursorMz = false;
                }

                // For files below version 3, every event that has a DDA configuration gets the
                // default exclude tolerance, and its excluded ions switch from ppm to width mode
                // with a zero width.
                if (parameters.Version < 3)
                {
                    // DDAのパラメータをデフォルトに変更
                    foreach (EventParam eventParam in parameters.EventArray.EventArray_)
                    {
                        if (eventParam.DdaConfig != null)
                        {
                            eventParam.DdaConfig.MzTolerancePpmExclude = QTFLParameterRange.DDA_Exclude_MzTolerance.Default();
                            foreach (var excludeTargetIon in eventParam.DdaConfig.ExcludeIon)
                            {
                                // ppm指定から幅指定の値にデフォルト化
                                excludeTargetIon.UsePpm = false;
                                excludeTargetIon.ExcludeMzNmz = 0;
                            }
                        }
                    }
                }

                // Files below version 4 gain NoiseThresholdCoef with its range default.
                if (parameters.Version < 4)
                {
                    // NoiseThresholdCoefの追加
                    // 旧バージョンのパラメータ作成の際にMainApp側でパラメータ作成の処理と同じ処理を実施
                    parameters.InstParam.NoiseThresholdCoef = QTFLParameterRange.NoiseThresholdCoef.Default();
                }

                // IsAnalogUse() reads this._qtflParameters, which is the same object that
                // DeserializeMassParameters passes in here, so the flag keeps its stored value.
                if (parameters.Version < 5)
                {
                    parameters.IsAnalogUse = IsAnalogUse();
                    parameters.InstParam.AnalogoutFilter = ANALOGOUT_FILTER.None;
                    parameters.InstParam.AnalogoutIntLevel = ANALOGOUT_INT_LEVEL.One;

                    // Analog channel defaults are filled only when analog output is in use. Each
                    // channel kind becomes None and receives MAX_ANALOGOUT_XIC zero XicMz entries.
                    if(IsAnalogUse())
                    {
                        foreach (EventParam eventParam in parameters.EventArray.EventArray_)
                        {
                            // アナログ出力情報
                            eventParam.AnalogoutCh1.Kind = ANALOGOUT_KIND.None;
                            eventParam.AnalogoutCh2.Kind = ANALOGOUT_KIND.None;
                            eventParam.AnalogoutCh3.Kind = ANALOGOUT_KIND.None;
                            eventParam.AnalogoutCh4.Kind = ANALOGOUT_KIND.None;

                            for (int i = 0; i < MAX_ANALOGOUT_XIC; i++)
                            {
                                // XicMz追加
                                eventParam.AnalogoutCh1.XicMz.Add(0);
                                eventParam.AnalogoutCh2.XicMz.Add(0);
                                eventParam.AnalogoutCh3.XicMz.Add(0);
                                eventParam.AnalogoutCh4.XicMz.Add(0);
                            }
                        }
                    }
                }

                // Files below version 6 get new DDA defaults for charge-state detection and
                // collision energy on every event that has a DDA configuration.
                if (parameters.Version < 6)
                {
                    // DDAのパラメータをデフォルトに変更
                    foreach (EventParam eventParam in parameters.EventArray.EventArray_)
                    {
                        if (eventParam.DdaConfig != null)
                        {
                            // 親イベント間でRTが異なる生成イオンを許容
                            eventParam.DdaConfig.ExclusionForSurveysWithDifferentRetentionTime = true;
                            // チャージ状態のアップレンジ上限
                            eventParam.DdaConfig.IsotopicClusterUpperChargeState = 8;
                            // 生成イオンの電荷状態判定に用いる許容誤差
                            eventParam.DdaConfig.IsotopicClusterAllowableTolerancePpm = 5;
                            // 強度
                            eventParam.DdaConfig.IsotopicClusterLowerIntensity001Pct = 100;
                            // CEモード
                            eventParam.DdaConfig.DdaCeMode = DDA_CE_MODE.Calc;
                            // Quadratic factor
                            eventParam.DdaConfig.CeQuadraticFactorMv = QTFLParameterRange.DDA_QuadraticFactor.Default();
                            // Linear factor
                            eventParam.DdaConfig.CeLinearFactorMv = QTFLParameterRange.DDA_LinearFactor.Default();
                            // Offset factor
                            eventParam.DdaConfig.CeOffsetFactorMv = QTFLParameterRange.DDA_OffsetFactor.Default();
                            // CE Spread Sign
                            eventParam.DdaConfig.CeSpreadSign = CE_SPREAD.Plus;
                            // CE Fixed(mV) SPREAD(mV)
                            if (0 < eventParam.DDAChildrenKeyID.Count)
                            {
                                // Only the first DDA child is consulted. Its EventParam is found
                                // by a linear search on KeyID, because array order does not follow
                                // KeyID.
                                uint childEventKeyID = eventParam.DDAChildrenKeyID[0];
                                EventArray eventArray = parameters.EventArray;
                                EventParam childEventParam = null;
                                for (int childEventIndex = 0; childEventIndex < eventArray.EventArray_.Count; childEventIndex++)
                                {
                                    if (eventArray.EventArray_[childEventIndex].KeyID == childEventKeyID)
                                    {
                                        childEventParam = eventArray.EventArray_[childEventIndex];
                                        break;
                                    }
                                }

                                // 初期値設定
                                int fixedVal = (childEventParam.CollisionEnergy.Minimum + childEventParam.CollisionEnergy.Maximum) / 2;
                                // The fixed CE is the midpoint of the child's CE range and the
                                // spread is the distance from it to the maximum. Example: minimum
                                // 10000 and maximum 30001 give fixedVal 20000 after integer
                                // division and spreadVal 10001.
                                int spreadVal = (childEventParam.CollisionEnergy.Maximum - fixedVal);
                                eventParam.DdaConfig.CeFixedMv = fixedVal;
                                eventParam.DdaConfig.CeSpreadMv = spreadVal;
                            }
                        }
                    }
                }
            }

            // DetectorVoltageAbsoluteの補正
            QTFLParameterRange<int> range = QTFLParameterRange.GetDetectorHV(this._mainInterfaceType, this._deviceID);
            // A stored absolute detector voltage above the maximum for this interface type and
            // device is replaced by the range default, not by the maximum. Values at or below the
            // maximum are kept.
            if (parameters.InstParam.DetectorVoltageAbsolute > range.Max())
            {
                parameters.InstParam.DetectorVoltageAbsolute = range.Default();
            }
        }
        /// <summary>
        /// パラメータをロードする
        /// </summary>
        internal override IoModuleResult DeserializeMassParameters(byte[] massParamBuf)
        {
            IoModuleResult result = IoModuleResult.E_UNSUPPORTEDFILE;

            result = IoModuleResult.S_OK;

            // 先頭の64バイトはファイルバージョン識別子とバージョン番号。
            byte[] buffer = new byte[massParamBuf.Length - 64];
            // The first 64 bytes are the file identifier and version header; only the remainder is
            // the protobuf payload.
            Array.Copy(massParamBuf, 64, buffer, 0, massParamBuf.Length - 64);

            using (Stream stream = new MemoryStream(buffer))
            {
                this._qtflParameters = new QTFLParameters();
                // MergeFrom parses the protobuf stream into the fresh message, so nothing from
                // earlier parameters carries over.
                this._qtflParameters.MergeFrom(stream);
                // Segments are built from the parsed analysis times before the upgrade.
                // AdjustQTFLParameters does not change event times, so the grouping stays valid
                // afterwards.
                this.CreateSegmentInfo();
            }
            // Device ID and interface type must be set before AdjustQTFLParameters, which uses
            // them to choose the detector voltage range.
            this._deviceID = (DeviceIds)this._qtflParameters.DeviceID;
            this._mainInterfaceType = (IonizationType)this._qtflParameters.MainInterfaceType;
            AdjustQTFLParameters(this._qtflParameters);
            // SetMaxMz runs last, so it sees the upgraded event list.
            this.SetMaxMz();
            return result;
        }

        internal override IoModuleResult SerializeMassParameters(out byte[] massParamBuf)
        {
            // データ保存は非対応
            massParamBuf = null;
            // Writing parameters back is not implemented, and the output buffer stays null.
            return IoModuleResult.E_NOTIMPL;
        }

        protected void ClearSegmentInfo()
        {
        }

        protected void CreateSegmentInfo()
        {
            // Rebuilds the segment table from scratch on every call and replaces SegmentArray.
            // Only events whose KeyID appears in IdTable are grouped.
            SegmentArray segments = new SegmentArray();
            List<uint> idTableKeys = new List<uint>();
            for (int i = 0; i < this._qtflParameters.IdTable.IdTable.Count; i++)
            {
                idTableKeys.Add(this._qtflParameters.IdTable.IdTable[i].KeyID);
            }
            // セグメント情報作成
            // Qtflにはもともとセグメント情報が存在しない
            // GC/MSに合わせるためにLabSolutionsでセグメント情報を作成する
            Dictionary<string, SegmentParam> segmentMap = new Dictionary<string, SegmentParam>();
            EventArray es = this._qtflParameters.EventArray;
            for (int i = 0; i < es.EventArray_.Count; i++)
            {
                EventParam e = es.EventArray_[i];
                if (idTableKeys.Contains(e.KeyID))
                {
                    // キー作成
                    string key = e.AnalysisEndTime.ToString("X08") + e.AnalysisStartTime.ToString("X08");
                    // The key puts end and start times side by side as eight-digit hex each, so
                    // events with identical ranges share a segment. Example: end 600000 and start
                    // 0 give "000927C000000000". Channel entries that share a KeyID add that KeyID
                    // repeatedly; readers remove the duplicates with Distinct.
                    SegmentParam s = null;

                    if (segmentMap.ContainsKey(key))
                    {
                        s = segmentMap[key];
                        s.KeyIDArray.Add(e.KeyID);
                    }
                    else
                    {
                        s = new SegmentParam();
                        s.StartTime = e.AnalysisStartTime;
                        s.EndTime = e.AnalysisEndTime;

                        s.KeyIDArray.Add(e.KeyID);

                        segmentMap[key] = s;
                    }
                }
            }
            List<SegmentParam> sortSegmentList = new List<SegmentParam>();

            // Dictionary enumeration order is not relied on, because the list is sorted
            // afterwards.
            foreach (KeyValuePair<string, SegmentParam> kvp in segmentMap)
            {
                // 保持されているMapコレクションからを取り出して
                // ソート用Listに登録
                sortSegmentList.Add(kvp.Value);
            }

            // ソート用Listを2段階ソート
            // ①分析終了時間の昇順にソート
            sortSegmentList.Sort(CompareByEndTime);
            // ②分析開始時間の昇順に再度ソート
            sortSegmentList.Sort(CompareByStartTime);

            // _qtflParameters.SegmentArrayにリストを設定する
            segments.SegmentArray_.AddRange(sortSegmentList);
            // The final order is ascending start time, because the second sort decides it. Segment
            // numbers used everywhere else are positions in this list plus one.
            this._qtflParameters.SegmentArray = segments;
        }

        /// <summary>
        /// Finds the EventParam for a 1-based event number through IdTable, since the storage
        /// position does not have to match the event number. Returns null for numbers below 1 or
        /// when no entry maps back to eventNo. When several entries share the KeyID, the first one
        /// in array order is returned.
        /// </summary>
        internal EventParam FindEvent(short eventNo)
        {
            if (eventNo < 1)
            {
                return null;
            }

            EventParam findEvent = null;

            //　1. データ格納位置は必ずしもID/eventNoと一致しない
            if (eventNo - 1 < _qtflParameters.EventArray.EventArray_.Count)  // EventArray_の番号が1からなので、-1して配列と同期させる
            {
                // 番号指定でデータを取り出し、その番号を確認
                EventParam tempEvent = null;
                // An eventNo missing from IdTable gives KeyID 0, which matches only an event whose
                // KeyID is 0.
                short keyId = this.GetKeyIdFromEventNo(eventNo);

                for (int index = 0; index < _qtflParameters.EventArray.EventArray_.Count; index++)
                {
                    if (keyId == _qtflParameters.EventArray.EventArray_[index].KeyID)
                    {
                        tempEvent = _qtflParameters.EventArray.EventArray_[index];
                        break;
                    }
                }

                if (tempEvent != null)
                {
                    // The match is accepted only when the found KeyID maps back to the same event
                    // number through IdTable.
                    short tempNo = this.GetEventNoFromKeyId((short)tempEvent.KeyID);
                    if (eventNo == tempNo)
                    {
                        findEvent = tempEvent;
                    }
                }
            }

            // 2. 位置指定で見つからないのならばループで検索して探す
            if (findEvent == null)
            {
                // Fallback: scan every event and take the first one whose KeyID maps back to
                // eventNo.
                foreach (EventParam e in _qtflParameters.EventArray.EventArray_)
                {
                    if (e != null)
                    {
                        uint key = e.KeyID;
                        short no = this.GetEventNoFromKeyId((short)e.KeyID);
                        if (eventNo == no)
                        {
                            findEvent = e;
                            break;
                        }
                    }
                }
            }
            return findEvent;
        }

        /// <summary>
        /// LSSで使用するイベントNOからqtflで使用するeventNoに変換する
        /// </summary>
        internal EventParam FindEvent(short eventNo, short channelNo)
        {
            // qtflのイベント情報のみ変換
            if (eventNo <= 0 || eventNo > _qtflParameters.EventArray.EventArray_.Count || channelNo < 0)
            {
                // eventNo is also bounded by the number of EventParam entries, which counts every
                // channel entry, not by the number of IdTable rows.
                return null;
            }

            // base
            short targetKey = GetKeyIdFromEventNo(eventNo);

            // Entries with this event's KeyID and a nonempty ChID are the event's channels,
            // numbered 1, 2, … in array order. channelNo 0 returns the first such entry. Example:
            // entries with KeyID 5 and ChIDs [empty, A, B] give channel 1 = A and channel 2 = B.
            // ByteString comparison is by content.
            short currentChCount = 0;
            for (int index = 0; index < _qtflParameters.EventArray.EventArray_.Count; index++)
            {
                // 親キーが使用するキーが異なる場合、子イベント
                if (targetKey != _qtflParameters.EventArray.EventArray_[index].KeyID)
                {
                    continue;
                }
                // チャンネルIDを持つイベントのみ対象とする
                if (Google.Protobuf.ByteString.Empty != _qtflParameters.EventArray.EventArray_[index].ChID)
                {
                    currentChCount++;
                    if (currentChCount == channelNo || 0 == channelNo)
                    {
                        return _qtflParameters.EventArray.EventArray_[index];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// セグメント数の取得
        /// </summary>
        public short GetSegmentMax()
        {
            // Rebuilds the segment table before counting, so the count reflects the current
            // events.
            this.CreateSegmentInfo();
            return (short)_qtflParameters.SegmentArray.SegmentArray_.Count;
        }
        /// <summary>
        /// セグメント番号、イベント順序からイベント番号を取得する
        /// </summary>
        /// <param name="segmentNo">セグメント番号。１オリジン。</param>
        /// <param name="eventOrder">整列順序。１オリジン。</param>
        /// <returns>イベント番号。1以上のときOK</returns>
        public short GetEventNo(short segmentNo, short eventOrder)
        {
            // 入力値のチェック
            if (segmentNo <= 0 || segmentNo > _qtflParameters.SegmentArray.SegmentArray_.Count || eventOrder <= 0)
            {
                // Out-of-range segment numbers and non-positive orders give 0, which is not a
                // valid event number.
                return 0;
            }

            // MRMもスキャンもイベント
            uint[] eventArray = _qtflParameters.SegmentArray.SegmentArray_[segmentNo - 1].KeyIDArray.ToArray().Distinct().ToArray();

            // eventOrder indexes the distinct KeyIDs in the segment in first-appearance order.
            // Example: KeyIDArray [4, 4, 7] gives order 1 → KeyID 4 and order 2 → KeyID 7, each
            // converted back to an event number.
            if (eventOrder <= eventArray.Count())
            {
                return this.GetEventNoFromKeyId((short)eventArray[eventOrder - 1]);
            }
            return 0;
        }


        /// <summary>
        /// 取得方法
        /// </summary>
        public override AcqModes GetAcqMode(short segmentNo, short eventNo)
        {
            // -1 stays as the result when the event is missing or its mode is not one of the four
            // listed, and is cast to AcqModes.
            short result = -1;
            EventParam e = this.FindEvent(eventNo);

            if (e != null)
            {
                switch (e.AcqMode)
                {
                    case ACQ_MODE_QTFL.AtypeMs:
                        result = (short)AcqModes.QtflMs;
                        break;
                    case ACQ_MODE_QTFL.AtypeMsms:
                        result = (short)AcqModes.QtflMsMs;
                        break;
                    case ACQ_MODE_QTFL.AtypeMrm:
                        result = (short)AcqModes.QtflMRM;
                        break;
                    case ACQ_MODE_QTFL.AtypeSim:
                        result = (short)AcqModes.QtflSIM;
                        break;
                }
            }

            return (AcqModes)result;
        }

        /// <summary>
        /// Returns S_OK in every case. A missing event or a non-MRM event gives single-element zero
        /// arrays and number 0, so callers should loop over number rather than over the array
        /// length.
        /// </summary>
        private IoModuleResult GetMRMMass(out long[] precursorMass,
                                           out long[] productMass,
                                           out double[] collisionEnergy,
                                           ref short number, short segmentNo, short eventNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            EventParam e = this.FindEvent(eventNo);

            if (e == null)
            {
                precursorMass = new long[1];
                productMass = new long[1];
                collisionEnergy = new double[1];
                number = 0;
                return result;
            }

            // QtflMRM のみ対応
            if (AcqModes.QtflMRM == this.GetAcqMode(segmentNo, eventNo))
            {
                // Arrays are sized by the number of ChID-bearing entries for this event, and
                // channel index+1 selects the matching entry through FindEvent(eventNo, channel).
                int channelCount = this.GetChannelCount(eventNo);
                precursorMass = new long[channelCount];
                productMass = new long[channelCount];
                collisionEnergy = new double[channelCount];
                number = (short)channelCount;

                for (int index = 0; index < channelCount; index++)
                {
                    // Precursor and product masses are returned in LMZ; the collision energy is
                    // the channel's raw CollisionEnergy.Minimum.
                    var qtflEvent = this.FindEvent(eventNo, (short)(index + 1));
                    // 内部精度の精度で返す
                    precursorMass[index] = LLMZ2LMZ(qtflEvent.PrecursorMz);
                    productMass[index] = LLMZ2LMZ(qtflEvent.ProductMz);
                    collisionEnergy[index] = this.GetCollisionEnergy(segmentNo, eventNo, (short)(index + 1));
                }

                result = IoModuleResult.S_OK;
            }
            else
            {
                precursorMass = new long[1];
                productMass = new long[1];
                collisionEnergy = new double[1];
                number = 0;
                result = IoModuleResult.S_OK;
            }

            return result;
        }

        private IoModuleResult GetMRMMass_InstPrecision(out long[] precursorMass,
                                                         out long[] productMass,
                                                         out double[] collisionEnergy,
                                                         ref short number, short segmentNo, short eventNo)
        {
            IoModuleResult rc = IoModuleResult.S_OK;

            // Converts only the first number entries with Tool.ConvertToInstPrecisionMass; the
            // arrays keep the LMZ values from GetMRMMass until then.
            rc = this.GetMRMMass(out precursorMass, out productMass, out collisionEnergy, ref number, segmentNo, eventNo);

            if (rc == IoModuleResult.S_OK)
            {
                for (int i = 0; i < number; i++)
                {
                    precursorMass[i] = Tool.ConvertToInstPrecisionMass(precursorMass[i]);
                    productMass[i] = Tool.ConvertToInstPrecisionMass(productMass[i]);
                }
            }

            return rc;
        }
        /// <summary>
        /// スキャン時間を取得する
        /// </summary>
        /// <returns>スキャン時間(msec)</returns>
        internal override int GetPeriod(short segmentNo, short eventNo)
        {
            int result = 0;

            EventParam e = this.FindEvent(eventNo);

            if (e != null)
            {
                // EventTime is returned as it is stored; 0 means the event was not found.
                result = (int)e.EventTime;
            }

            return result;
        }
        /// <summary>
        /// イベントがスキャンイベントかをチェック
        /// </summary>
        /// <param name="acqmode">取得方式</param>
        /// <returns>True:スキャンイベント/False:MRMイベント</returns>
        protected bool IsScanEvent(AcqModes acqmode)
        {
            // LCNM なのでスキャンのみ
            // AcqAnalog は 実際には左記の値では返ってこない（アナログ検知器を使用する取得方式の場合は「GetChannelCount()」より「AcqModes.Scan」)
            if (AcqModes.QtflMRM == acqmode)
            {
                // Every mode except QtflMRM, including SIM, counts as a scan event.
                return false;
            }
            return true;
        }
        /// <summary>
        /// GC/MSからの移植
        /// 指定したファンクションコードがサポートされているかどうかを返す
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        public override bool IsSupported(UInt16 funcCode)
        {
            // ret starts false and both branches set it to false again, so every funcCode gives
            // false.
            bool ret = false;

            // 立上げ功程・調整工程の機能はファイルオープンしない
            if ((funcCode & 0x0001) != 0)
            {
                ret = false;
            }
            else
            {
                // LCNM からの移植なので Upper Bound は考慮していない
                if ((funcCode & 0x0002) != 0)
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// セグメント番号を取得
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>セグメント番号。存在しない時は０</returns>
        internal override short GetSegmentNo(short eventNo)
        {
            // Goes from event number to KeyID to the first segment whose KeyIDArray holds it. An
            // unknown event gives KeyID 0 and usually segment 0.
            short keyId = this.GetKeyIdFromEventNo(eventNo);

            return this.GetSegmentNoFromKeyId(keyId);
        }
        /// <summary>
        /// イベントの存在チェック
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>True/False：存在する/存在しない。</returns>
        internal override bool IsExistEvent(short segmentNo, short eventNo)
        {
            // The segment number is ignored; only the event number is checked.
            EventParam e = this.FindEvent(eventNo);
            if (e != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// セグメントとイベントが存在するかチェック
        /// </summary>
        /// <param name="segmentNo">セグメント番号(1オリジン)</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns></returns>
        internal override bool IsExistSegmentEvent(short segmentNo, short eventNo)
        {
            // セグメントが存在し　かつ　イベントが存在する
            if ((0 < segmentNo && segmentNo <= this.GetSegmentMax()) && this.IsExistEvent(segmentNo, eventNo))
            {
                // GetSegmentMax rebuilds the segment table before the range check, and the event
                // check does not test whether the event lies in that segment.
                return true;
            }
            return false;
        }
        /// <summary>
        /// 指定のＲＴとそのＲＴを含むＳｅｇｍｅｎｔのイベントが存在するかチェック
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public override bool IsExistRtEvent(int rt, short eventNo)
        {
            List<short> segmentList = new List<short>();

            // ConvertSegmentFromRTime always returns S_OK, and an RT in a gap between segments
            // gives an empty list and therefore false.
            IoModuleResult rc = this.ConvertSegmentFromRTime(out segmentList, rt);

            if (rc == IoModuleResult.S_OK)
            {
                foreach (short segmentId in segmentList)
                {
                    // True as soon as any candidate segment passes, and that test only needs the
                    // event to exist.
                    if (this.IsExistSegmentEvent(segmentId, eventNo))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 質量範囲を取得
        /// </summary>
        /// <param name="startMz">取得開始質量</param>
        /// <param name="endMz">取得終了質量</param>
        /// <param name="segmentNo">セグメント番号</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>取得結果</returns>
        internal override IoModuleResult GetMassRange(ref int startMz, ref int endMz, short segmentNo, short eventNo)
        {
            int temp1 = 0, temp2 = 0;
            // The raw-range outputs go to throwaway locals; only startMz and endMz reach the
            // caller.
            return this.GetMassRange(ref startMz, ref endMz, ref temp1, ref temp2, segmentNo, eventNo);
        }
        public override IoModuleResult GetMassRawRange(ref int startMzRaw, ref int endMzRaw, short segmentNo, short eventNo)
        {
            int temp1 = 0, temp2 = 0;
            // The mirror of the wrapper above; here only the raw outputs reach the caller. Both
            // paths fill the two pairs with the same LMZ values.
            return this.GetMassRange(ref temp1, ref temp2, ref startMzRaw, ref endMzRaw, segmentNo, eventNo);
        }
        private IoModuleResult GetMassRange(ref int startMz, ref int endMz, ref int startMzRaw, ref int endMzRaw, short segmentNo, short eventNo)
        {
            // E_INVALIDARG remains when the event is not found. MRM and SIM events give E_FAIL,
            // and only MS and MS/MS events fill the outputs.
            IoModuleResult result = IoModuleResult.E_INVALIDARG;

            #region uint32_t startMz; から parameterをコピー(EventParamResource::GetScanEvent、GetMRMEventと同じ処理)
            EventParam e = this.FindEvent(eventNo);
            if (e != null)
            {
                if (ACQ_MODE_QTFL.AtypeMs == e.AcqMode || ACQ_MODE_QTFL.AtypeMsms == e.AcqMode)
                {
                    // Stored LLMZ values are rounded to LMZ; raw and plain values are identical
                    // here.
                    startMz = LLMZ2LMZ(e.StartMz);
                    startMzRaw= LLMZ2LMZ(e.StartMz);
                    endMz = LLMZ2LMZ(e.EndMz);
                    endMzRaw = LLMZ2LMZ(e.EndMz);
                    result = IoModuleResult.S_OK;
                }
                else
                {
                    result = IoModuleResult.E_FAIL;
                }
            }
            #endregion

            return result;
        }
        /// <summary>
        /// 指定時刻を含むセグメントを取得
        /// </summary>
        /// <param name="segmentList">取得したセグメントのリスト</param>
        /// <param name="rt">指定時刻</param>
        /// <returns>取得結果</returns>
        internal override IoModuleResult ConvertSegmentFromRTime(out List<short> segmentList, int rt)
        {
            segmentList = null;

            // 入力値のチェック
            short maxSegmentID = this.GetSegmentMax();

            segmentList = new List<short>();

            SegmentArray sa = this._qtflParameters.SegmentArray;

            // セグメントが無い
            if (sa.SegmentArray_.Count == 0)
            {
                // No segments gives S_OK with an empty list instead of an error.
                return IoModuleResult.S_OK; // 例外スローはしない
            }

            // ﾌｧｲﾙの先頭の分析時刻より小さい
            if (sa.SegmentArray_[0].StartTime > rt)
            {
                // An RT before the first segment's start is assigned to segment 1.
                segmentList.Add(1);
            }
            // ﾌｧｲﾙの終わりの分析終了時刻より大きい
            else if (sa.SegmentArray_[maxSegmentID - 1].EndTime < rt)
            {
                // An RT past the end time of the last segment in sorted order is assigned to that
                // segment.
                segmentList.Add(maxSegmentID);
            }
            // あとは見つける
            else
            {
                for (int i = 0; i < sa.SegmentArray_.Count; i++)
                {
                    SegmentParam s = sa.SegmentArray_[i];
                    // Bounds are inclusive and overlapping segments all match. Example: segments
                    // [0, 300000] and [200000, 600000] with rt 250000 give {1, 2}.
                    if (rt >= s.StartTime && rt <= s.EndTime)
                    {
                        // イテレータ処理
                        segmentList.Add((short)(i + 1));
                    }
                }
            }

            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// 取得可能な最大イベント数を取得する
        /// </summary>
        /// <returns></returns>
        internal override UInt16 GetMaxEvents()
        {
            // Counts every EventParam entry, so MRM channel entries that share one KeyID each add
            // to the total.
            if (this._qtflParameters == null)
            {
                return 0;
            }
            return (UInt16)_qtflParameters.EventArray.EventArray_.Count;
        }

        public override IoModuleResult GetParameters(out string xmlInfo, MassParams paramId)
        {
            xmlInfo = "";
            // E_INVALIDARG only when neither the IsMs bit nor the IsInterface bit is set in
            // paramId.
            if ((int)MassParams.IsMs != ((int)paramId & (int)MassParams.IsMs)
                && (int)MassParams.IsInterface != ((int)paramId & (int)MassParams.IsInterface))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            StringBuilder sb = new StringBuilder();

            // Builds an MSParameter document with one Segment element per segment and one Event
            // element per distinct event in it, in GetEventNo order.
            if ((int)MassParams.IsMs == ((int)paramId & (int)MassParams.IsMs))
            {
                // MS用のパラメータを取得
                XElement root = new XElement("MSParameter", new XAttribute("Version", "1.0"));

                // MainInterfaceType
                // 現状、Interface用のxmlが出力されないので、消さない。
                IonizationType mainInterfaceType = ((GummInformationObject)this._fileObj.GetLssStgObject(typeof(GummInformationObject).FullName)).GetIonizationType();

                // GetSegmentMax rebuilds segments first, so GetEventCount and GetEventNo below
                // read the fresh table.
                short segmentCount = this.GetSegmentMax();
                foreach (short segmentNo in (new RangeAtoB(1, segmentCount)).AsEnumerable())
                {
                    // セグメント情報
                    XElement segmentRoot = new XElement("Segment");
                    segmentRoot.SetAttributeValue("no", segmentNo);

                    short eventCount = this.GetEventCount(segmentNo);
                    foreach (short order in (new RangeAtoB(1, eventCount)).AsEnumerable())
                    {
                        // イベント番号を取得
                        short eventNo = this.GetEventNo(segmentNo, order);
                        // qtflEvent is dereferenced only in the scan branch below.
                        EventParam qtflEvent = this.FindEvent(eventNo);

                        // イベント情報
                        XElement eventRoot = new XElement("Event");
                        eventRoot.SetAttributeValue("no", eventNo);
                        AcqModes acqMode = GetAcqMode(segmentNo, eventNo);
                        eventRoot.Add(new XElement("AcqMode", acqMode.ToString()));
                        eventRoot.Add(new XElement("Polarity", this.GetPolarity(segmentNo, eventNo).ToString()));
                        eventRoot.Add(new XElement("ParentEvent", this.GetParentEventNo(segmentNo, eventNo).ToString()));
                        // 名称
                        eventRoot.Add(new XElement("CompoundName", this.GetCompoundName(segmentNo, eventNo)));

                        // DetectorVoltage
                        if (this._qtflParameters.InstParam.DetectorVoltageMode == DETECTOR_VOLTAGE_MODE.DetectorVoltageAbsolute)
                        {
                            eventRoot.Add(new XElement("DetectorVoltageMode", "Absolute"));
                            // Detector voltage is written in stored units divided by 1000, for
                            // example 1500 becomes 1.5. The same instrument-wide value is repeated
                            // in every event.
                            eventRoot.Add(new XElement("AbsDetectorVoltage", (this._qtflParameters.InstParam.DetectorVoltageAbsolute / 1000.0)));
                        }
                        else
                        {
                            eventRoot.Add(new XElement("DetectorVoltageMode", "Relative"));
                            eventRoot.Add(new XElement("RelDetectorVoltage", (this._qtflParameters.InstParam.DetectorVoltageRelative / 1000.0)));
                        }

                        // Only QtflMRM takes the channel branch; SIM events fall through to the
                        // scan branch and write their StartMz and EndMz.
                        if (AcqModes.QtflMRM == acqMode)
                        {
                            // MRM情報 (SRMと同じ方式)
                            short mrmCount = 0;
                            long[] precursorMass;
                            long[] productMass;
                            double[] collisionEnergy;
                            // GetMRMMass always succeeds, and a non-MRM event would only give
                            // mrmCount 0 and no channels.
                            if (Tool.Succeeded(this.GetMRMMass(
                                                    out precursorMass, out productMass, out collisionEnergy, ref mrmCount,
                                                    segmentNo, eventNo)))
                            {
                                foreach (var ch in (new RangeAtoB(1, mrmCount)).AsEnumerable())
                                {
                                    XElement channelRoot = new XElement("Channel");
                                    channelRoot.SetAttributeValue("no", ch);

                                    // Example: an LMZ of 5000 is written as 0.5. Scan values
                                    // are converted from LLMZ to LMZ first, so both branches
                                    // use the same scale.
                                    channelRoot.Add(new XElement("StartMz", precursorMass[ch - 1] / 10000.0));
                                    channelRoot.Add(new XElement("EndMz", productMass[ch - 1] / 10000.0));
                                    channelRoot.Add(new XElement("CE", collisionEnergy[ch - 1] / 1000.0));

                                    eventRoot.Add(channelRoot);
                                }
                            }
                        }
                        else
                        {
                            // スキャン情報 (無理やり、Channel チャンネルを作って入れておく)
                            XElement channelRoot = new XElement("Channel");
                            // Scan events get one synthetic Channel numbered 0, so readers can
                            // treat scan and MRM events alike.
                            channelRoot.SetAttributeValue("no", 0);

                            channelRoot.Add(new XElement("StartMz", LLMZ2LMZ(qtflEvent.StartMz) / 10000.0));
                            channelRoot.Add(new XElement("EndMz", LLMZ2LMZ(qtflEvent.EndMz) / 10000.0));
                            if (AcqModes.QtflMsMs == acqMode)
                            {
                                // AcqModeMz carries the precursor m/z and is written only for
                                // MS/MS events.
                                channelRoot.Add(new XElement("AcqModeMz", LLMZ2LMZ(qtflEvent.PrecursorMz) / 10000.0));
                            }
                            // Scan channels report a collision energy of 0.0 whatever the event
                            // stores.
                            channelRoot.Add(new XElement("CE", 0.0));

                            eventRoot.Add(channelRoot);
                        }
                        segmentRoot.Add(eventRoot);
                    }
                    root.Add(segmentRoot);
                }

                XDocument doc = new XDocument(root);
                sb.Append(doc.ToString());
            }

            // The interface document is built separately and appended after the MS document,
            // separated by a newline when both are requested.
            if ((int)MassParams.IsInterface == ((int)paramId & (int)MassParams.IsInterface))
            {
                // Interface用のパラメータを取得
                XElement root = null;
                root = GetQtflInterface();
                XDocument doc = new XDocument(root);
                if (0 < sb.Length)
                {
                    sb.Append(Environment.NewLine);
                }
                sb.Append(doc.ToString());
            }

            xmlInfo = sb.ToString();

            return result;
        }

        public override IoModuleResult SetParameters(string xmlInfo, MassParams paramId)
        {
            // Applying parameters from XML is not supported for this format.
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        private XElement GetQtflInterface()
        {
            // Interface settings come from the GummInformationObject of the connected file, not
            // from the QTFL message.
            QtflDualProbeInterface intfObj = ((GummInformationObject)this._fileObj.GetLssStgObject(typeof(GummInformationObject).FullName)).GetMassInterfaceObj()as QtflDualProbeInterface;

            // MS用のパラメータを取得
            XElement root = new XElement("MSInterface", new XAttribute("Version", "1.0"));

            // MainInterfaceType
            IonizationType mainInterfaceType = (IonizationType)intfObj.MainInterfaceType;
            // Flows are written divided by 1000, and the CDL and heat block temperatures divided
            // by 100 further down.
            root.Add(new XElement("Interface", mainInterfaceType.ToString()));

            // NebulizingGasFlow
            root.Add(new XElement("NebulizingGasFlow", intfObj.NebulizeFlow / 1000.0));

            // 旧データ互換変換用
            // HeatingGasFlow
            var heatingGasFlow = new XElement("HeatingGasFlow", intfObj.HeatingGasFlow / 1000.0);
            heatingGasFlow.SetAttributeValue("useParameter", (intfObj.UseHeatingGas) ? "Yes" : "No");
            root.Add(heatingGasFlow);

            // InterfaceTemperature is written only when MainInterfaceType is not 1.
            if (1 != intfObj.MainInterfaceType)
            {
                // InterfaceTemperature
                var interfaceTemperature = new XElement("InterfaceTemperature", intfObj.InterfaceTemp);
                interfaceTemperature.SetAttributeValue("useParameter", (intfObj.UseInterfaceTemp) ? "Yes" : "No");
                root.Add(interfaceTemperature);
            }

            // DesolvationTemperature
            root.Add(new XElement("DesolvationTemp", intfObj.CdlTemp / 100.0));

            // HeatBlockTemperature
            root.Add(new XElement("HeatBlockTemparature", intfObj.HeatblockTemp / 100.0));

            // DryingGasFlow
            var valueDryingGasFlow = new XElement("DryingGasFlow", intfObj.DryingGasFlow / 1000.0);
            // The useParameter attribute records the matching Use flag as "Yes" or "No", as for
            // the heating gas above.
            valueDryingGasFlow.SetAttributeValue("useParameter", (intfObj.UseDryingGas) ? "Yes" : "No");
            root.Add(valueDryingGasFlow);

            // SubInterfaceType
            IonizationType subInterfaceType = (IonizationType)intfObj.SubInterfaceType;
            root.Add(new XElement("SubInterfaceType", subInterfaceType.ToString()));
            // The DUIS mode is cast through the private DuisIonMode enum, so its member name is
            // what ends up in the XML.
            if (IonizationType.DUIS == subInterfaceType)
            {
                DuisIonMode eDuis = (DuisIonMode)intfObj.DuisIonMode;
                root.Add(new XElement("DuisIonMode", eDuis.ToString()));
            }
            // The sub-probe nebulizing gas flow is written only when a sub interface is
            // configured.
            if (IonizationType.None != subInterfaceType)
            {
                // SubNebulizingGasFlow
                var valueSubNebulizingGasFlow = new XElement("SubNebulizingGasFlow", intfObj.SubNebulizeFlow / 1000.0);
                valueSubNebulizingGasFlow.SetAttributeValue("useParameter", (intfObj.UseSubNebulizeFlow) ? "Yes" : "No");
                root.Add(valueSubNebulizingGasFlow);
            }

            // SubProbeHV (Interfaceダイアログでの設定ではusePramater可能かどうか判断できないので属性は付けない)
            root.Add(new XElement("SubProbeHVPositive", intfObj.SubProbeHVPositive));
            root.Add(new XElement("SubProbeHVNegative", intfObj.SubProbeHVNegative));

            //InterfaceValvePosition
            root.Add(new XElement("BeginValvePosition", intfObj.BeginValvePosition));
            root.Add(new XElement("EndValvePosition", intfObj.EndValvePosition));
            root.Add(new XElement("CDSSampleBottlePosition", intfObj.CdsSampleBottlePosition));

            return root;
        }

        internal override short GetEventCount(short segmentNo)
        {
            // 入力値のチェック
            if (segmentNo <= 0 || segmentNo > this._qtflParameters.SegmentArray.SegmentArray_.Count)
            {
                // Segment numbers are 1-based; 0 is returned for anything outside 1..segment
                // count.
                return 0;
            }

            // MRMもスキャンもイベント
            return (short)this._qtflParameters.SegmentArray.SegmentArray_[segmentNo - 1].KeyIDArray.ToArray().Distinct().ToArray().Count();
        }

        /// <summary>
        /// Returns -1 when the event does not exist. Otherwise returns the event number of its DDA
        /// parent, which is 0 when DDAParentKeyID has no IdTable row.
        /// </summary>
        internal override short GetParentEventNo(short segmentNo, short eventNo)
        {
            short result = 0;

            if (!this.IsExistEvent(segmentNo, eventNo))
            {
                return -1;
            }

            EventParam targetEvent = this.FindEvent(eventNo);
            if (targetEvent != null)
            {
                // DDAParentKeyID is 0 for non-child events, and GetEventNoFromKeyId then usually
                // gives 0 as well.
                short parentEventNo = (short)targetEvent.DDAParentKeyID;
                result = this.GetEventNoFromKeyId(parentEventNo);
            }


            return result;
        }

        internal string GetCompoundName(short segmentNo, short eventNo)
        {
            EventParam e = this.FindEvent(eventNo);
            // CompoundName bytes are decoded as UTF-8.
            return e.CompoundName.ToStringUtf8();
        }

        /// <summary>
        /// Fills one MzTransition per MRM channel, or a single channel-0 entry for any other mode.
        /// A missing event gives an empty list with S_OK.
        /// </summary>
        internal override IoModuleResult GetTransition(out List<MzTransition> transList, short segmentNo, short eventNo)
        {
            transList = new List<MzTransition>();

            EventParam e = this.FindEvent(eventNo);
            if (e == null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            if (AcqModes.QtflMRM == this.GetAcqMode(segmentNo, eventNo))
            {
                // Channels are counted and fetched with the same KeyID and ChID rules, so ch
                // 1..mrmCount each find an entry.
                short mrmCount = this.GetChannelCount(eventNo);
                for (short ch = 1; ch <= mrmCount; ch++)
                {
                    e = this.FindEvent(eventNo, ch);

                    // 内部精度の精度で返す
                    MzTransition transition = new MzTransition();

                    transition.Channel = ch;
                    transition.Segment = segmentNo;
                    transition.Event = eventNo;
                    transition.StartMass = this.LLMZ2LMZ(e.PrecursorMz);
                    transition.StartMassRaw = transition.StartMass;
                    // Raw精度は采配外　、View側で切り捨てを行っているため、符号分を足しこむと質量として不正になる。
                    transition.EndMass = -this.LLMZ2LMZ(e.ProductMz);
                    transition.EndMassRaw = transition.EndMass;

                    // GetCollisionEnergy returns the raw minimum CE, and dividing by 1000 turns,
                    // for example, 25000 into 25.0.
                    transition.CE = this.GetCollisionEnergy(segmentNo, eventNo, ch) / 1000.0;

                    transList.Add(transition);
                }
            }
            else
            {
                MzTransition transition = new MzTransition();
                transition.Channel = 0;
                transition.Segment = segmentNo;
                transition.Event = eventNo;
                transition.StartMass = this.LLMZ2LMZ(e.StartMz);
                transition.StartMassRaw = transition.StartMass;
                // The scan end mass is stored negated in the same way as the MRM product mass. For
                // example, EndMz 100000000 gives LMZ 1000 and EndMass -1000.
                transition.EndMass = -this.LLMZ2LMZ(e.EndMz);
                transition.EndMassRaw = transition.EndMass;
                // Channel 0 makes GetCollisionEnergy take the first ChID-bearing entry; it returns
                // 0 when there is none or when the mode is MS.
                transition.CE = this.GetCollisionEnergy(segmentNo, eventNo, 0) / 1000.0;

                transList.Add(transition);
            }

            return result;
        }

        /// <summary>
        /// MassEventInfoクラスに必要な値、規定イベント数分セットし、 MassEventInfoのリストを返す
        /// </summary>
        /// <param name="eventList">規定イベント数分のMassEventInfoのリスト</param>
        public override IoModuleResult GetEventInfo(out List<MassEventInfo> eventList)
        {
            // MS and MS/MS events add one entry with channel 0; MRM and SIM events add one entry
            // per channel, numbered from 1.
            eventList = new List<MassEventInfo>(); // 添字は0から
            IoModuleResult result = IoModuleResult.S_OK;

            EventArray eventArray = new EventArray();
            // GetSegmentMax rebuilds the segment table once; the loops below read that table.
            short segmentCount = this.GetSegmentMax();

            for (short segmentNo = 1; segmentNo <= segmentCount; segmentNo++)
            {
                short localEventNo;
                short eventMax = this.GetEventCount(segmentNo);

                for (short index = 1; index <= eventMax; index++) // イベント数分ループする
                {
                    localEventNo = this.GetEventNo(segmentNo, index);
                    EventParam e = this.FindEvent(localEventNo);
                    if (e != null)
                    {
                        AcqModes acqMode = this.GetAcqMode(segmentNo, localEventNo);
                        Polarities polarity = this.GetPolarity(segmentNo, localEventNo);
                        // Scan-type events take their mass range from StartMz and EndMz and their
                        // CE from the event itself.
                        if (AcqModes.QtflMsMs == acqMode || AcqModes.QtflMs == acqMode)
                        {
                            MassEventInfo m = new MassEventInfo(); // スキャンイベント

                            m.Segment = segmentNo;
                            m.Event = localEventNo;
                            m.Channel = 0;
                            m.AnalysisMode = acqMode;
                            m.ParentEvent = this.GetParentEventNo(segmentNo, localEventNo);
                            m.StartRt = (int)e.AnalysisStartTime;
                            m.EndRt = (int)e.AnalysisEndTime;
                            // MS events carry no precursor or collision energy, so those fields
                            // are zeroed.
                            if (AcqModes.QtflMs == acqMode)
                            {
                                m.StartMz = this.LLMZ2LMZ(e.StartMz);
                                m.EndMz = this.LLMZ2LMZ(e.EndMz);
                                m.StartMzRaw = this.LLMZ2LMZ(e.StartMz);
                                m.EndMzRaw = this.LLMZ2LMZ(e.EndMz);
                                m.AcqModeMz = 0;
                                m.CE = 0;
                                m.MinCE = 0;
                                m.MaxCE = 0;
                            }
                            else // MS/MSイベント
                            {
                                m.StartMz = this.LLMZ2LMZ(e.StartMz);
                                m.EndMz = this.LLMZ2LMZ(e.EndMz);
                                m.StartMzRaw = this.LLMZ2LMZ(e.StartMz);
                                m.EndMzRaw = this.LLMZ2LMZ(e.EndMz);
                                m.AcqModeMz = this.LLMZ2LMZ(e.PrecursorMz);
                                // CE and MinCE both take the range minimum, and all CE values are
                                // stored values divided by 1000.
                                m.CE = e.CollisionEnergy.Minimum / 1000.0;
                                m.MinCE = e.CollisionEnergy.Minimum / 1000.0;
                                m.MaxCE = e.CollisionEnergy.Maximum / 1000.0;
                            }
                            m.Polarity = polarity;
                            m.Q1Resolution = (Q1Resolutions)e.Q1Resolution;
                            m.QTransmissionMzWidthNmzManual = e.QTransmissionMzWidthNmzManual;
                            eventList.Add(m);
                        }
                        else if (AcqModes.QtflMRM == acqMode || AcqModes.QtflSIM == acqMode)
                        {
                            // For MRM and SIM the mass pair is precursor to product, and AcqModeMz
                            // repeats the precursor only for SIM.
                            short channelCount = this.GetChannelCount(localEventNo);
                            for (int ch = 0; ch < channelCount; ch++)
                            {
                                // e is replaced by the channel's own entry, so RT, CE and
                                // resolution are read per channel; polarity is still the
                                // event-level value from above.
                                e = this.FindEvent(localEventNo, (short)(ch + 1));

                                MassEventInfo m = new MassEventInfo();
                                m.Segment = segmentNo;
                                m.Event = localEventNo;
                                m.Channel = (short)(ch + 1);
                                m.AnalysisMode = acqMode;
                                m.AcqModeMz = (AcqModes.QtflSIM == acqMode) ? this.LLMZ2LMZ(e.PrecursorMz) : 0;
                                m.ParentEvent = this.GetParentEventNo(segmentNo, localEventNo);
                                m.StartMz = this.LLMZ2LMZ(e.PrecursorMz);
                                m.EndMz = this.LLMZ2LMZ(e.ProductMz);
                                m.StartMzRaw = this.LLMZ2LMZ(e.PrecursorMz);
                                m.EndMzRaw = this.LLMZ2LMZ(e.ProductMz);
                                m.CE = e.CollisionEnergy.Minimum / 1000.0;
                                m.MinCE = e.CollisionEnergy.Minimum / 1000.0;
                                m.MaxCE = e.CollisionEnergy.Maximum / 1000.0;
                                m.StartRt = (int)e.AnalysisStartTime;
                                m.EndRt = (int)e.AnalysisEndTime;
                                m.Polarity = polarity;
                                m.Q1Resolution = (Q1Resolutions)e.Q1Resolution;
                                m.QTransmissionMzWidthNmzManual = e.QTransmissionMzWidthNmzManual;
                                eventList.Add(m);
                            }
                        }
                    }
                }
            }
            return result;
        }


        public override IoModuleResult GetQTransmissionMzWidth(out int qTransmissionMzWidth)
        {
            // The nmz width is scaled to m/z and then multiplied by 10 before truncation. Example:
            // 1500000000 nmz gives 1.5, reported as 15.
            qTransmissionMzWidth = (int)((_qtflParameters.InstParam.QTransmissionMzWidthNmz / (double)this._nmzToMz) * 10.0);
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetCenterPrecursorMz(out bool isCenterPrecursorMz)
        {
            // Version-1 files and older get false here from the upgrade step.
            isCenterPrecursorMz = this._qtflParameters.InstParam.CenterPrecursorMz;
            return IoModuleResult.S_OK;
        }

        internal int IsUseCIDGas()
        {
            // 0 when CID gas is off, 1 when it is on with its own value, 2 when it is on and the
            // value comes from the tuning file.
            return (this._qtflParameters.InstParam.UseCIDGas == false) ? NOTUSE_CIDGAS :
                   ((this._qtflParameters.InstParam.UseTuningfileForCIDvalue == false) ? USE_CIDGAS : USE_TUNING_CIDGAS);
        }

        internal ANALOGOUT_FILTER AnalogOutFilter()
        {
            return this._qtflParameters.InstParam.AnalogoutFilter;
        }

        internal ANALOGOUT_INT_LEVEL AnalogOutIntLevel()
        {
            return this._qtflParameters.InstParam.AnalogoutIntLevel;
        }

        internal bool IsAnalogUse()
        {
            // Version-4 files and older return the value kept by AdjustQTFLParameters.
            return this._qtflParameters.IsAnalogUse;
        }

        internal bool IsIonAccumulate(EventNo eventNo)
        {
            // An unmapped event number gives KeyID 0, which matches only an event whose KeyID is
            // 0.
            short keyId = this.GetKeyIdFromEventNo(eventNo.Get());
            // Looks up the event by KeyID, because the array order does not follow event
            // numbers. An event that is not found gives false.
            EventParam e = this._qtflParameters.EventArray.EventArray_.FirstOrDefault(ev => ev.KeyID == keyId);
            return e != null && e.UseIonAccumulate;
        }

        internal IoModuleResult GetSpectrumExtendedData(short eventNo, out QtflSpectrumExtendData extendData)
        {
            int result = 0;

            extendData = new QtflSpectrumExtendData();

            // Segment 0 is passed because GetPolarity only looks at the event number.
            QtflPolarity polarity = extendData.ConvertPolarity(this.GetPolarity(0, eventNo));
            // The pushing rate is fixed at 8 kHz and is not read from the parameters.
            QtflPushingRate pushingRate = QtflPushingRate.PushingRate_8kHz;

            // CID gas counts as used in both the direct and the tuning-file modes.
            extendData.SetData(this.IsUseCIDGas() != NOTUSE_CIDGAS,
                                this.IsIonAccumulate(new EventNo(eventNo)),
                                polarity, pushingRate);

            // Zero is cast to IoModuleResult, so every call reports the same result.
            return(IoModuleResult)result;
        }

        /// <summary>
        /// Returns the raw CollisionEnergy.Minimum; callers divide by 1000. channel 0 selects the
        /// first ChID-bearing entry of the event.
        /// </summary>
        internal override int GetCollisionEnergy(short SegmentNo, short EventNo, short channel = 0)
        {
            int result = 0;

            // The lookup needs an entry with a nonempty ChID, so an event without channel entries
            // gives 0.
            EventParam e = this.FindEvent(EventNo, channel);

            if (e != null)
            {
                ACQ_MODE_QTFL mode = e.AcqMode;

                // MS events report 0, since they have no collision energy.
                if (mode != ACQ_MODE_QTFL.AtypeMs)
                {
                    result = e.CollisionEnergy.Minimum;
                }
            }

            return result;
        }

        internal override short GetAutoMSType(short segmentNo, short eventNo)
        {
            // A missing event is reported as plain MS rather than as an error.
            if (IsExistEvent(segmentNo, eventNo) == false)
            {
                return (short)AutoMSTypes.MS;
            }

            EventParam e = this.FindEvent(eventNo);

            short result = (short)AutoMSTypes.MS;

            short acqMode = (short)this.GetAcqMode(segmentNo, eventNo);
            switch (acqMode)
            {
                case (short)AcqModes.QtflMs:
                    // An MS event with DDA children is the survey scan of a DDA set.
                    if (e.DDAChildrenKeyID.Count > 0)
                    {
                        result = (short)AutoMSTypes.DDA;
                    }
                    else
                    {
                        result = (short)AutoMSTypes.MS;
                    }
                    break;
                case (short)AcqModes.QtflMsMs:
                    // An MS/MS event counts as a DDA product scan only when it has a parent;
                    // otherwise it, like MRM and SIM, reports MS.
                    if (e.DDAParentKeyID != 0)
                    {
                        result = (short)AutoMSTypes.MSMS;
                    }
                    else
                    {
                        result = (short)AutoMSTypes.MS;
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// ファイルオブジェクトの破棄をする
        /// </summary>
        public override void DisconnectFileObj()
        {
            // Clearing the parameters first makes IsReadable false while the base class
            // disconnects.
            this._qtflParameters = null;
            base.DisconnectFileObj();
        }

        /// <summary>
        /// ファイルオブジェクトを読込をする
        /// </summary>
        /// <param name="fileObj">FileObject</param>
        public override void ConnectFileObj(FileObject fileObj)
        {
            // Adds nothing to the base class; parameters arrive later through
            // DeserializeMassParameters.
            base.ConnectFileObj(fileObj);
        }
        /// <summary>
        /// endTimeの昇順、startTimeの昇順でSortするメソッド
        /// </summary>
        private static int CompareByEndTime(QTFL.SegmentParam a, QTFL.SegmentParam b)
        {
            // Orders by end time through the difference cast to int; negative means a ends first.
            return (int)(a.EndTime - b.EndTime);
        }

        private static int CompareByStartTime(QTFL.SegmentParam a, QTFL.SegmentParam b)
        {
            // Runs after CompareByEndTime in CreateSegmentInfo and sets the final ascending
            // start-time order.
            return (int)(a.StartTime - b.StartTime);
        }
        /// <summary>
        /// イベント番号からKeyIdを取得する
        /// </summary>
        /// <param name="eventNo"></param>
        /// <returns>KeyId</returns>
        private short GetKeyIdFromEventNo(short eventNo)
        {
            // Returns the first IdTable match, cast to short; 0 when the event number is not
            // listed.
            for (int i = 0; i < _qtflParameters.IdTable.IdTable.Count; i++)
            {
                if (eventNo == _qtflParameters.IdTable.IdTable[i].EventNo)
                {
                    return (short)_qtflParameters.IdTable.IdTable[i].KeyID;
                }
            }

            return 0;
        }

        private List<EventParam> GetEventParamFromKeyIdWithoutDDA()
        {
            List<EventParam> eventList = new List<EventParam>();

            // Output follows IdTable order with at most one event per row, namely the first
            // EventParam with that KeyID.
            for (int i = 0; i < _qtflParameters.IdTable.IdTable.Count; i++)
            {
                UInt32 eventKey = _qtflParameters.IdTable.IdTable[i].KeyID;
                for (int j = 0; j < this._qtflParameters.EventArray.EventArray_.Count; j++)
                {
                    EventParam eventParam = _qtflParameters.EventArray.EventArray_[j];
                    if (eventParam.KeyID == eventKey)
                    {
                        // もしDDAの子イベントの場合は処理を飛ばして、概要に含まない
                        if (eventParam.DDAParentKeyID != 0)
                        {
                            // A DDA child (nonzero parent KeyID) ends the search for this row
                            // without being added.
                            break;
                        }
                        eventList.Add(eventParam);
                        break;
                    }
                }
            }
            return eventList;
        }
        /// <summary>
        /// KeyIdからEventNoを取得する
        /// </summary>
        /// <param name="keyId"></param>
        /// <returns>EventNo</returns>
        private short GetEventNoFromKeyId(short keyId)
        {
            // Inverse of GetKeyIdFromEventNo; gives 0 when no IdTable row holds the KeyID.
            foreach (QTFL.IDTable.Types.ID idElement in _qtflParameters.IdTable.IdTable)
            {
                if (keyId == idElement.KeyID)
                {
                    return (short)idElement.EventNo;
                }
            }

            return 0;
        }

        private short GetSegmentNoFromKeyId(short keyId)
        {            
            // Segment numbers are the 1-based positions in the sorted segment list, and the first
            // segment that holds the KeyID wins.
            for (int i = 0; i < _qtflParameters.SegmentArray.SegmentArray_.Count; i++)
            {
                SegmentParam eTemp = _qtflParameters.SegmentArray.SegmentArray_[i];

                for (int j = 0; j < eTemp.KeyIDArray.Count; j++)
                {
                    if (keyId == eTemp.KeyIDArray[j])
                    {
                        return (short)(i + 1);
                    }
                }
            }

            // セグメント番号は必ず１以上「０」を返したら完全に想定外
            return 0;
        }

        /// <summary>
        /// Gets the max MZ from the EventArray list.       
        /// Sets this._maxMZ to that value
        /// </summary>        
        private void SetMaxMz()
        {
            long Max = 0;

            for (int i = 0; i < _qtflParameters.EventArray.EventArray_.Count; i++)
            {
                // Keeps the largest EndMz seen. An empty list, or one with no positive EndMz,
                // leaves 0.
                if (_qtflParameters.EventArray.EventArray_[i].EndMz - Max > 0)
                {
                    Max = _qtflParameters.EventArray.EventArray_[i].EndMz;
                }
            }
            this._maxMz = Max;
        }  

        /// <summary>
        /// 指定EventNoで取得可得なチャネル数
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>取得可能なチャネル数</returns>
        private short GetChannelCount(short eventNo)
        {
            // Counts the ChID-bearing entries that share the event's KeyID, using the same rule as
            // FindEvent(eventNo, channelNo), so channel numbers 1..count can be fetched.
            if (eventNo <= 0)
            {
                return 0;
            }

            short channelCount = 0;

            short keyId = GetKeyIdFromEventNo(eventNo);

            for (int index = 0; index < _qtflParameters.EventArray.EventArray_.Count; index++)
            {
                // 親キーが使用するキーが異なる場合、子イベント
                if (keyId != _qtflParameters.EventArray.EventArray_[index].KeyID)
                {
                    continue;
                }
                // チャンネルIDを持つイベントのみ数える
                if (Google.Protobuf.ByteString.Empty != _qtflParameters.EventArray.EventArray_[index].ChID)
                {
                    channelCount++;
                }
            }

            return channelCount;
        }

        /// <summary>
        /// 指定イベントのKeyIDを取得
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="eventNo"></param>
        /// <returns>取得結果</returns>
        public override IoModuleResult GetCompoundKeyIdFromEventNo(out uint keyId, short eventNo)
        {
            IoModuleResult rc = IoModuleResult.S_OK;

            keyId = (uint)this.GetKeyIdFromEventNo(eventNo);

            // KeyID 0 is treated as the not-found value, so an event whose KeyID really is 0 also
            // gives E_INVALIDARG.
            if (keyId == 0)
            {
                rc = IoModuleResult.E_INVALIDARG;
            }

            return rc;
        }

        public override int GetMaxLoopTime()
        {
            // No loop time is provided for this format, and 0 is returned.
            return 0;
        }

        public override IoModuleResult GetDwellTime(out int minDwellTime, out int maxDwellTime)
        {
            minDwellTime = 0;
            maxDwellTime = 0;
            // Dwell times are not provided; both outputs are 0 and E_NOTIMPL is returned.
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult CalculateDwellTime(out CalculateResult calcResult, int targetLoopTime, bool isCorrected)
        {
            calcResult = CalculateResult.Success;
            // calcResult is set to Success although the result is E_NOTIMPL, so callers should
            // check the return code first.
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        ///   質量数の有効桁数を 取得する
        /// </summary>
        /// <returns>MzDisplayAccuracy.Integer: 整数部同桁(0.25)  MzDisplayAccuracy.Fraction: 小数点以下同桁(0.2500)</returns>
        public override MzDisplayAccuracy GetMzDisplayAccuracy()
        {
            // The display accuracy is not decided here and is reported as Unknown.
            return MzDisplayAccuracy.Unknown;
        }

        public override IoModuleResult GetConnectChromatogramEventInfo(short segmentNo, short eventNo,
                                                                        int startSegmentNo, short endSegmentNo, int endScanRT,
                                                                        ref short[] aryEvent)
        {
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetNewEventNo(int oldRT, int newRT, short oldEventNo,out short newEventNo)
        {
            newEventNo = -1;
            // newEventNo is -1 together with E_NOTIMPL.
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetParentQtflDdaConfig(out QtflDdaConfig parentQtflDdaConfig, short segmentNo, short eventNo)
        {
            // Copies the CE settings of the DDA parent's configuration. E_FAIL is returned when
            // there is no parent, the parent event cannot be found, or it has no DDA
            // configuration.
            parentQtflDdaConfig = new QtflDdaConfig();
            IoModuleResult result = IoModuleResult.S_OK;

            // GetParentEventNo gives -1 for a missing event and 0 for a non-child, and both lead
            // to E_FAIL.
            short parentEventNo = GetParentEventNo(segmentNo, eventNo);
            if(0 < parentEventNo)
            {
                // 親イベント情報を取得
                EventParam parentEvent = FindEvent(parentEventNo);
                if(null != parentEvent)
                {
                    // 親イベントDDA設定情報
                    DDAConfig ddaConfig = parentEvent.DdaConfig;
                    if (null != ddaConfig)
                    {
                        // Enum values are converted by their numeric value, so both enums must
                        // keep the same numbering.
                        parentQtflDdaConfig.DdaCeMode = (QtflDdaConfig.QtflDdaCeMode)ddaConfig.DdaCeMode;
                        parentQtflDdaConfig.CeQuadraticFactormV = ddaConfig.CeQuadraticFactorMv;
                        parentQtflDdaConfig.CeLinearFactormV = ddaConfig.CeLinearFactorMv;
                        parentQtflDdaConfig.CeOffsetFactormV = ddaConfig.CeOffsetFactorMv;
                        parentQtflDdaConfig.CeFixedmV = ddaConfig.CeFixedMv;
                        parentQtflDdaConfig.CeSpreadmV = ddaConfig.CeSpreadMv;
                        parentQtflDdaConfig.CeSpreadSign = (QtflDdaConfig.QtflCeSpread)ddaConfig.CeSpreadSign;
                    }
                    else
                    {
                        // 親イベントのDDA設定が取得できない。
                        return IoModuleResult.E_FAIL;
                    }
                }
                else
                {
                    // 親イベントが取得できない。
                    return IoModuleResult.E_FAIL;
                }
            }
            else
            {
                // 親イベント番号が取得できない場合。
                return IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// Used only to turn the stored DUIS mode number into a name in the interface XML.
        /// </summary>
        private enum DuisIonMode : int
        {
            None = 0,
            ESI = 1,
            APCI = 2,
            DUIS = 3,
        }

        #endregion
    } // class
} // namespace
