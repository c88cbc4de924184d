/*
 * Reads mass chromatograms (m/z transition, TIC and MIC traces) and scan-navigation data out of a
 * QLM raw-data storage. Each chromatogram getter loads the mass parameters, moves the requested
 * retention times by the delay time, and runs LoadStatus, LoadRetTime, LoadScanIndex and
 * LoadSpecIndex in that order, stopping at the first failure. It then picks a scan group from the
 * start time and event, opens streams through _lssStgObject and hands off to an RT3 reader, or to
 * SetDummyData when no group is found. On success the trace is rescaled, shifted to zero level and
 * shifted back by the delay time. Mass values are divided by 500 before reading, and the
 * navigation helpers walk the segment tables in _qlmStatus.
 */
using System;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices.ComTypes;

using Google.Protobuf;

using stringex = Calvetix.LabSolutions.IO.Generic.Tool;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassRawData.Qlm
{
    partial class QlmRawDataMain
    {
        // --------
        // TPeakPicking - UI_PrgPkPick.h
        // --------
        private struct TPeakPicking {
            /// <summary>
            /// Copying this struct copies the array fields as references, so copies share the same
            /// spectra, profile and flag arrays.
            /// </summary>
            public const int RF_UNITMASS = 30;
            public TQpMsSpectra[] spectra;      /* array of MS spectra */
            public int nMaxNumSpectra;    /* the last spectrum position cache */
            public int[] profile;     /* array of integer */
            public uint dwFirstRF;
            public uint dwStepRF;
            public int nCountOfSpectra;   /* # of spectra */
            public uint dwPeakWidth;
            public int iCWTH;
            public int iPWTH;
            public uint dwMTH;
            public ushort wFlag;
            public ushort wWidth;
            public ushort wPeakStart;
            public ushort wPeakEnd;
            public int iPoint;
            public ushort wPrevPeakStart;
            public uint dwTopHeight;
            public uint dwBottomHeight;
            public int lBaseAve;       /* baseline position */
            public int lBaseSD;        /* baseline deviation                     */
            public int lBaseTh;        /* baseline threshold                     */
            public int nMaxNumProfile;
            public byte[] flag;           /* [nMaxNumSpectra] */
            public bool postrun;         /* post-run */
        };

        /// <summary>
        /// Fills massChrom for one m/z transition between startRT and endRT. Returns E_INVALIDARG
        /// when no mass parameters load, or the first failing loader's code; otherwise it returns
        /// the reader's result.
        /// </summary>
        internal IoModuleResult GetMC(double HComp, int startRT, int endRT,
                                      MzTransition mzTrans, int startMassRange, int endMassRange, MassChromatogramObject massChrom)
        {
            QlmParametersObject massParams = LoadMassParameters();

            if (massParams == null)
                return IoModuleResult.E_INVALIDARG;

            // The range is moved onto the acquisition time axis here, and
            // ShiftChromatowithDelayTime moves the finished trace back at the end.
            SetDelayTime();
            startRT = SubDelayTime(startRT);
            endRT = SubDelayTime(endRT);

            // Each loader runs only if every earlier one succeeded, so the order of these four
            // calls is the order in which they can fail.
            IoModuleResult result = LoadStatus();
            if (stringex.Succeeded(result)) result = LoadRetTime();
            if (stringex.Succeeded(result)) result = LoadScanIndex();
            if (stringex.Succeeded(result)) result = LoadSpecIndex();

            if (stringex.Failed(result)) return result;

            // get the MS method...
            SQlmMsParam qlmMsParam = massParams.GetMsParamRef();

            // The /500 scaling below writes to localMzTrans, so the caller's mzTrans object is not
            // rescaled.
            MzTransition localMzTrans = mzTrans.Clone();
            long massStart = 0;
            if (localMzTrans.StartMass == Int32.MinValue || localMzTrans.StartMass == 0
                || localMzTrans.StartMass == (Int32)(-1)
                || (UInt32)localMzTrans.StartMass <= UInt32.MaxValue && (UInt32)localMzTrans.StartMass >= 0xFFFFFFF2
                || (UInt32)localMzTrans.StartMass <= 0xFFFFFF00 && (UInt32)localMzTrans.StartMass >= 0xFFFFFF7F
                || (UInt32)localMzTrans.StartMass == 0xFFFF0000)
            {
                massStart = localMzTrans.StartMass;
            }
            else
            {
                massStart = localMzTrans.StartMass;
            }

            // The ends and the range bounds are widened to long before the division, so the
            // product-free quotient is taken in 64 bits before narrowing.
            long massEnd = localMzTrans.EndMass;
            long massStartRange = startMassRange;
            long massEndRange = endMassRange;

            // A start mass of 0xFFFF0000 keeps its raw value, while every other start is divided
            // by 500 and narrowed to UInt16 (e.g. 250000 becomes 500). The end mass and both range
            // bounds are always scaled. A quotient above 65535 keeps only its low 16 bits.
            if (0xFFFF0000 != (UInt32)massStart)
            {
                localMzTrans.StartMass = (UInt16)(massStart / 500);
            }
            localMzTrans.EndMass = (UInt16)(massEnd / 500);
            startMassRange = (UInt16)(massStartRange / 500);
            endMassRange = (UInt16)(massEndRange / 500);

            // Any failing loader has already returned, so result is a success code when this check
            // is reached.
            if (stringex.Succeeded(result))
            {
                IStream iRawDataStream;
                result = _lssStgObject.GetStream(STMN_MASSRAWDATA, out iRawDataStream);

                if (stringex.Succeeded(result))
                {
                    // RT3
                    short scanGroup = 0;

                    // The group is chosen from the delay-adjusted start time and the transition's
                    // event. A value of zero or less means no group matched, and SetDummyData then
                    // fills massChrom while result stays a success.
                    scanGroup = GetGroupFromRTEvent(massParams, startRT, localMzTrans.Event);

                    if (scanGroup > 0)
                    {
                        result = this.get_chromato_RT3(massChrom, iRawDataStream, qlmMsParam, localMzTrans,
                            (Int32)startMassRange, (Int32)endMassRange, (int)startRT, (int)endRT, HComp, scanGroup);
                    }
                    else
                    {
                        // when input scan group is invalid... 
                        this.SetDummyData(massChrom, massParams, startRT, localMzTrans.Event);
                    }
                }

                // The stream is closed whether or not the group lookup or the read succeeded.
                _lssStgObject.CloseStream(iRawDataStream);
                iRawDataStream = null;
            }

            if (stringex.Succeeded(result))
            {
                // These run only on success, dummy data included. They run in a fixed order: unit
                // conversion back from the /500 scale, then the zero-level shift, then the
                // delay-time shift.
                ConvertChromtoFrom05To0001(massChrom);

                ShiftChromatoToZeroLevel(massChrom);

                ShiftChromatowithDelayTime(massChrom);
            }

            return result;
        }

        /// <summary>
        /// Fills massChrom with the total ion chromatogram of eventNo over the given time range,
        /// using the same load and post-processing sequence as GetMC.
        /// </summary>
        internal IoModuleResult GetTIC(int startRT, int endRT, MassChromatogramObject massChrom, Int16 eventNo)
        {
            QlmParametersObject massParams = LoadMassParameters();
            if (massParams == null)
                return IoModuleResult.E_INVALIDARG;

            SetDelayTime();
            startRT = SubDelayTime(startRT);
            endRT = SubDelayTime(endRT);
            
            IoModuleResult result = LoadStatus();
            if (stringex.Succeeded(result)) result = LoadRetTime();
            if (stringex.Succeeded(result)) result = LoadScanIndex();
            if (stringex.Succeeded(result)) result = LoadSpecIndex();

            if (stringex.Failed(result)) return result;

            SQlmMsParam qlmMsParam = massParams.GetMsParamRef();

            short scanGroup = 0;

            // The group is checked before any stream is opened, so the dummy-data branch opens no
            // streams.
            scanGroup = GetGroupFromRTEvent(massParams, startRT, eventNo);

            if (scanGroup > 0)
            {
                IStream iTicDataStream = null;
                IStream iRawDataStream;

                result = _lssStgObject.GetStream(STMN_MASSRAWDATA, out iRawDataStream);
                // The TIC stream is opened only if the raw stream opened. iTicDataStream starts as
                // null, so CloseStream below is handed null when it never opened.
                if (stringex.Succeeded(result)) result = _lssStgObject.GetStream(STMN_TICDATA, out iTicDataStream);
                if (stringex.Succeeded(result)) result = GetTICRT3(massChrom, iTicDataStream, iRawDataStream, qlmMsParam,
                    startRT, endRT, scanGroup);

                _lssStgObject.CloseStream(iTicDataStream);
                _lssStgObject.CloseStream(iRawDataStream);
                iTicDataStream = null;
                iRawDataStream = null;
            }
            else
            {
                this.SetDummyData(massChrom, massParams, startRT, eventNo);
            }

            if (stringex.Succeeded(result))
            {
                ConvertChromtoFrom05To0001(massChrom);

                ShiftChromatoToZeroLevel(massChrom);

                ShiftChromatowithDelayTime(massChrom);
            }

            return result;
        }

        /// <summary>
        /// segmentNo is 1-based. A segment of 2 reads _event_in_segment[1]. Zero is returned when
        /// LoadStatus fails or the segment is outside 1.._total_segment.
        /// </summary>
        internal Int16 GetEventCount(Int16 segmentNo)
        {
            Int16 eventCount = 0;

            if (stringex.Succeeded(LoadStatus()))
            {
                if (segmentNo >= 1
                    && segmentNo <= _qlmStatus._total_segment)
                {
                    eventCount = _qlmStatus._event_in_segment[segmentNo - 1];
                }
            }

            return eventCount;
        }

        /// <summary>
        /// Returns zero when LoadStatus fails, so zero cannot be told apart from an empty file.
        /// </summary>
        internal UInt32 GetTotalScanNumber()
        {
            UInt32 totalScanNo = 0;

            if (stringex.Succeeded(LoadStatus()))
            {
                totalScanNo = _qlmStatus._total_scan_no;
            }

            return totalScanNo;
        }

        /// <summary>
        /// Returns the 1-based first scan of the loop before, at or after the loop holding scanNo,
        /// as direction is negative, zero or positive. It returns 0 when scanNo lies before the
        /// first segment start or the segment has no events. Example with segment starts [0, 100],
        /// 3 events and 50 loops in segment 2: scanNo 106 becomes 105, delta 5, and the results are
        /// 107, 104 and 101 for +1, 0 and -1.
        /// </summary>
        internal UInt32 GetNextLoopTopScanNo(UInt32 scanNo, Int16 direction)
        {
            // Status is loaded only when not yet present, and the load result is not checked.
            if (_qlmStatus == null) LoadStatus();

            UInt32 nextScanNo = 0;

            if (scanNo > _qlmStatus._total_scan_no)
                scanNo = _qlmStatus._total_scan_no;

            if (scanNo > 0) scanNo--;   // GetLoopTopと整合するように

            Int16 segmentInd = 1;

            Int32 i;
            // Finds the first segment whose start is above the 0-based scan. That index i is the
            // 1-based number of the segment before it.
            for (i = 0; i < _qlmStatus._total_segment; i++)
            {
                if (scanNo < _qlmStatus._startscan_of_segment[i])
                {
                    segmentInd = (Int16)i;
                    break;
                }
            }
            // No start lay above the scan, so it belongs to the last segment.
            if (i == _qlmStatus._total_segment)
            {
                segmentInd = _qlmStatus._total_segment;
            }

            // segmentInd is 0 when the scan lies before the first segment start, and this block is
            // then skipped, leaving the result at 0.
            if (segmentInd > 0 && segmentInd <= _qlmStatus._total_segment)
            {
                Int32 segmentStartScano = (Int32)_qlmStatus._startscan_of_segment[segmentInd - 1];
                Int16 eventCount = _qlmStatus._event_in_segment[segmentInd - 1];

                if (eventCount > 0)
                {
                    Int32 deltaScanNo = (Int32)(scanNo - segmentStartScano);

                    if (direction > 0)
                    {
                        deltaScanNo += eventCount;
                    }
                    else if (direction < 0)
                    {
                        deltaScanNo -= eventCount;
                    }

                    // Integer division truncates toward zero. Delta 5 with 3 events gives loop 1,
                    // and delta -1 gives 0, not -1.
                    Int32 groupNo = deltaScanNo / eventCount;

                    if (groupNo < 0)
                    {
                        groupNo = 0;
                    }
                    else if (groupNo >= _qlmStatus._roop_in_segment[segmentInd - 1])
                    {
                        // include last incomplete scan block.
                        groupNo = (Int32)_qlmStatus._roop_in_segment[segmentInd - 1] - 1;
                    }

                    // Adding 1 turns the 0-based loop start back into a 1-based scan number.
                    nextScanNo = (UInt32)(segmentStartScano + (groupNo * eventCount) + 1);
                }
            }

            return nextScanNo;
        }

        // PStmn_SpcMethod  lss_common.cpp
        internal IoModuleResult GetSpcForm(out MassSpcForm specForm)
        {
            IoModuleResult ioResult = IoModuleResult.E_FAIL;
            specForm = null;

            // The storage object is looked up by the type's full name. A missing object leaves
            // E_FAIL and a null specForm, and an object of another type makes the cast throw
            // InvalidCastException.
            MassDataLoadFormatObject dataObj = (MassDataLoadFormatObject)this._fileObj.GetLssStgObject(typeof(MassDataLoadFormatObject).ToString());
            if (dataObj != null)
            {
                ioResult = dataObj.GetSpcForm(out specForm);
            }


            return ioResult;
        }

        // RMP560(MRCStmnReadState.cpp)
        //PStmn_ReadMicTable
        internal IoModuleResult GetMICTable(out MassMicTable micTable, Int32 micPageId)
        {
            IoModuleResult ioResult = IoModuleResult.E_FAIL;
            micTable = null;

            // Same lookup as GetSpcForm. The page id is passed straight through to the storage
            // object, and a missing object gives E_FAIL and a null table.
            MassDataLoadFormatObject dataObj = (MassDataLoadFormatObject)this._fileObj.GetLssStgObject(typeof(MassDataLoadFormatObject).ToString());
            if (dataObj != null)
            {
                ioResult = dataObj.GetMicTable(out micTable, micPageId); 
            }


            return ioResult;
        }

        // StmnRead_GetMIC(TStmn_GetChromData *ptStmnData)  -  RMP560 Stmn_ReadState.cpp
        internal IoModuleResult GetMIC(MassChromatogramObject massChrom, MassMicTable micTable,
                                       Int32 startRT, Int32 endRT, Int32 micPageId, double HComp, Int16 eventNo
            , bool firstLoadFlg)
        {
            // Fills massChrom with a MIC (multiple-ion) trace for the table's mass windows. With
            // firstLoadFlg set, the table's masses are first divided by 500.
            IoModuleResult result = IoModuleResult.S_OK;
            QlmParametersObject massParams = LoadMassParameters();
            if (massParams == null)
                return IoModuleResult.E_INVALIDARG;

            SetDelayTime();
            startRT = SubDelayTime(startRT);
            endRT = SubDelayTime(endRT);

            SQlmMsParam qlmMsParam = null;

            // The conversion divides the masses of the caller's own table in place. The same table
            // passed again with the flag set is divided a second time.
            if (firstLoadFlg)
            {
                MassMicTable localMicTable = new MassMicTable();

                ConvertMicTableFrom0001To05(micTable, out localMicTable);

                micTable = localMicTable;
            }

            result = LoadStatus();
            if (stringex.Succeeded(result)) result = LoadRetTime();
            if (stringex.Succeeded(result)) result = LoadScanIndex();
            if (stringex.Succeeded(result)) result = LoadSpecIndex();

            if (stringex.Failed(result)) return result;

            qlmMsParam = massParams.GetMsParamRef();

            // This always holds, because any failing loader has already returned.
            if (stringex.Succeeded(result))
            {
                Int16 scanGroup = 0;
                scanGroup = GetGroupFromRTEvent(massParams, startRT, eventNo);
                if (scanGroup > 0)
                {
                    IStream iTicDataStream = null;
                    IStream iRawDataStream;
                    result = _lssStgObject.GetStream(STMN_MASSRAWDATA, out iRawDataStream);
                    if (stringex.Succeeded(result)) result = _lssStgObject.GetStream(STMN_TICDATA, out iTicDataStream);
                    if (stringex.Succeeded(result)) result = GetMICRT3(massChrom, iRawDataStream, iTicDataStream, qlmMsParam,
                        micTable, startRT, endRT, HComp, scanGroup);
                    // Both streams are closed even when one failed to open or the read failed.
                    _lssStgObject.CloseStream(iRawDataStream); 
                    _lssStgObject.CloseStream(iTicDataStream); 
                }
                else
                {
                    // when input scan group is invalid... 
                    this.SetDummyData(massChrom, massParams, startRT, eventNo);
                }
            }
            if (stringex.Succeeded(result))
            {
                ConvertChromtoFrom05To0001(massChrom);

                ShiftChromatoToZeroLevel(massChrom);

                ShiftChromatowithDelayTime(massChrom);
            }
            return result;
        }

        /// <summary>
        /// Like GetMIC, but rt is also moved by the delay time and GetCorrectStartEndTimeIncludedRT
        /// may rewrite startRT and endRT by reference from it. A failure there is returned without
        /// reading or post-processing.
        /// </summary>
        internal IoModuleResult GetMICbyRT(MassChromatogramObject massChrom, MassMicTable micTable,
            Int32 startRT, Int32 endRT, Int32 rt, Int32 micPageId, double HComp, Int16 eventNo, bool firstLoadFlg)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            QlmParametersObject massParams = LoadMassParameters();
            if (massParams == null)
                return IoModuleResult.E_INVALIDARG;

            SetDelayTime();
            startRT = SubDelayTime(startRT);
            endRT = SubDelayTime(endRT);
            rt = SubDelayTime(rt);

            SQlmMsParam qlmMsParam = null;

            if (firstLoadFlg)
            {
                MassMicTable localMicTable = new MassMicTable();

                ConvertMicTableFrom0001To05(micTable, out localMicTable);

                micTable = localMicTable;
            }

            result = LoadStatus();
            if (stringex.Succeeded(result)) result = LoadRetTime();
            if (stringex.Succeeded(result)) result = LoadScanIndex();
            if (stringex.Succeeded(result)) result = LoadSpecIndex();

            if (stringex.Failed(result)) return result;

            qlmMsParam = massParams.GetMsParamRef();

            result = this.GetCorrectStartEndTimeIncludedRT(massParams, ref startRT, ref endRT, rt);

            if (stringex.Succeeded(result))
            {
                // RT-3
                Int16 scanGroup = 0;

                scanGroup = GetGroupFromRTEvent(massParams, startRT, eventNo);

                if (scanGroup > 0)
                {
                    IStream iTicDataStream = null;
                    IStream iRawDataStream;

                    result = _lssStgObject.GetStream(STMN_MASSRAWDATA, out iRawDataStream);
                    if (stringex.Succeeded(result)) result = _lssStgObject.GetStream(STMN_TICDATA, out iTicDataStream);
                    if (stringex.Succeeded(result)) result = GetMICRT3(massChrom, iRawDataStream, iTicDataStream, qlmMsParam,
                        micTable, startRT, endRT, HComp, scanGroup);
                    _lssStgObject.CloseStream(iRawDataStream);
                    _lssStgObject.CloseStream(iTicDataStream);
                }
                else
                {
                    // when input scan group is invalid... 
                    this.SetDummyData(massChrom, massParams, startRT, eventNo);
                }

                // Unlike in GetMIC, the post-processing sits inside the block that checks the
                // range correction, so it is skipped when that step fails.
                if (stringex.Succeeded(result))
                {
                    ConvertChromtoFrom05To0001(massChrom);

                    ShiftChromatoToZeroLevel(massChrom);

                    ShiftChromatowithDelayTime(massChrom);
                }
            }

            return result;
        }

        // RMP560 Stmn_ReadState.cpp - StmnRead_GetMIC(TStmn_GetChromData *ptStmnData)
        private IoModuleResult GetMICRT3(MassChromatogramObject massChrom, IStream rawDatastream, IStream ticStream,
                                        SQlmMsParam msParam,
                                        MassMicTable micTable, Int32 startRT, Int32 endRT,
                                        double HComp, Int16 scanGroup)
        {
            // Converts the time range to scans and reads either the TIC or the MIC trace. When the
            // table has a subtraction list, a second MIC trace is read and subtracted from the
            // first.
            UInt32 startScanNo = 0, endScanNo = 0;

            // Callers pass a 1-based group. Decrementing makes it 0-based, and a result below zero
            // falls back to the group found from startRT.
            scanGroup--;

            if (scanGroup < 0) scanGroup = GetTopGroupNumberFromRT(startRT);

            IoModuleResult result;
            result = GetScanNo(ref startScanNo, startRT, scanGroup);
            if (stringex.Failed(result)) return result;

            result = GetScanNo(ref endScanNo, endRT, scanGroup);
            if (stringex.Failed(result)) return result;

            // If it is RT designation and the start scan and the last scan correspond to the meanings from speciindex
            if ((startScanNo == 0) && (endScanNo == 0) && (startRT != endRT))
            {
                endScanNo = 1;
            }

            if (micTable.UseTic == 1)
            {
                // A 0,0 pair is passed through unchanged; any other pair is shifted to 1-based,
                // because GetTIC3 and GetMIC3 take 1-based scans.
                if ((startScanNo == 0) && (endScanNo == 0))
                {
                    result = GetTIC3(massChrom, ticStream, rawDatastream, msParam, 0, 0, (Int16)(scanGroup + 1));
                }
                else
                {
                    result = GetTIC3(massChrom, ticStream, rawDatastream, msParam, startScanNo + 1, endScanNo + 1, (Int16)(scanGroup + 1));
                }
                massChrom.ChromType = 1;
                // The start mass is set to a page marker rather than a mass. Pages 0 and 1 give
                // 4294967295 and page 2 gives 4294967294, and these become -1 and -2 after the
                // unchecked Int32 cast.
                massChrom.Transition.StartMass = (Int32)(micTable.MicPageNo == 0 ? 4294967295L :
                    4294967295L - micTable.MicPageNo + 1L);
                //micTable.MicPageNoは4294967295を最低限度に何MIC目かでの逆順(４領域しか無いが超えた場合は減っていく)
                massChrom.Transition.StartMassRaw = massChrom.Transition.StartMass;
                massChrom.Transition.EndMass = 0;
                massChrom.Transition.EndMassRaw = 0;
            }
            else
            {
                if ((startScanNo == 0) && (endScanNo == 0))
                {
                    result = GetMIC3(massChrom, rawDatastream, ticStream, msParam, micTable,
                                     0, 0, HComp, (Int16)(scanGroup + 1));
                }
                else
                {
                    result = GetMIC3(massChrom, rawDatastream, ticStream, msParam, micTable,
                                     startScanNo + 1, endScanNo + 1, HComp, (Int16)(scanGroup + 1));
                }
            }
            // The subtraction pass runs after both the TIC and the MIC branches, and only for 1 to
            // 16 sub windows. It reuses the page number and scan range, and a failure in it
            // replaces result while massChrom keeps the unsubtracted trace.
            if (stringex.Succeeded(result) && micTable.MicMaxSub > 0 && micTable.MicMaxSub <= 16)
            {
                MassMicTable subMicTable = new MassMicTable();
                MassChromatogramObject subMassChrom = new MassChromatogramObject();

                subMicTable.MicMax = micTable.MicMaxSub;
                subMicTable.MicPageNo = micTable.MicPageNo;
                subMicTable.MicList = micTable.MicListSub;
                if ((startScanNo == 0) && (endScanNo == 0))
                {
                    result = GetMIC3(subMassChrom, rawDatastream, ticStream, msParam, subMicTable,
                                     0, 0, HComp, (Int16)(scanGroup + 1));
                }
                else
                {
                    result = GetMIC3(subMassChrom, rawDatastream, ticStream, msParam, subMicTable,
                                     startScanNo + 1, endScanNo + 1, HComp, (Int16)(scanGroup + 1));
                }
                if (stringex.Succeeded(result))
                {
                    result = MassChromatoSubtractObject.SubtractChromato(massChrom, subMassChrom, 1, 0);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads one MIC trace for a 1-based scan range and group. HPMF mode returns E_NOTIMPL, a
        /// table with more than 64 windows is rejected, and in Scan mode HComp must lie in [0.5,
        /// 2.0].
        /// </summary>
        private IoModuleResult GetMIC3(MassChromatogramObject massChrom, IStream rawDatastream, IStream ticStream,
                                       SQlmMsParam msParam,
                                       MassMicTable micTable, UInt32 startScanNo, UInt32 endScanNo,
                                       double HComp, Int16 scanGroup)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            if (msParam.AcqMode == AcqModes.Hpmf)
            {
                return IoModuleResult.E_NOTIMPL;
            }

            // There is one McData slot per possible window, which is why MicMax above 64 is
            // rejected below.
            McData[] mcData = new McData[64];
            for (int n = 0; n < 64; n++)
            {
                mcData[n] = new McData();
            }

            // Nonzero scans go back to 0-based, while 0 stays 0.
            if (startScanNo != 0) startScanNo--;
            if (endScanNo != 0) endScanNo--;

            if (rawDatastream == null || msParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (msParam.AcqMode == AcqModes.Scan)
            {
                if (HComp < 0.5 || 2.0 < HComp)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
            }

            scanGroup--;
            if (scanGroup < 0) scanGroup = GetGroupNumber(startScanNo);

            Int16 micCount = micTable.MicMax;
            if (64 < micCount)
            {
                return IoModuleResult.QLMRAWD_E_RAWDATAERROR;
            }

            // Outside MixScan the file's mode gives the flags: the SIM bit (8) in SIM mode, none in scan mode.
            SQlmEscanParam escanParam = new SQlmEscanParam { ProcessFlag = (AcqModes.SIM == msParam.AcqMode) ? 8u : 0u };
            if (AcqModes.MixScan == msParam.AcqMode)
            {
                escanParam = GetEachParameter(scanGroup, msParam);
                if (escanParam == null)
                {
                    return IoModuleResult.QLMRAWD_E_RAWDATAERROR;
                }
            }

            // In scan, profile or process-flag-16 data each window is widened by 8 below and
            // SV_YNORM above, then scaled by HComp and rounded by adding 0.5 before truncation.
            // For example, StartMass 100 with HComp 1.5 gives (92 * 1.5 + 0.5) = 138. A start of 8
            // or less is pinned to 0, so the lower edge cannot go negative.
            if (msParam.AcqMode == AcqModes.Scan || msParam.AcqMode == AcqModes.Profile || (escanParam.ProcessFlag & 16u) != 0)
            {
                for (int i = 0; i < micCount; i++)
                {
                    if (micTable.MicList[i].StartMass <= 8)
                    {
                        mcData[i].startMass = 0;
                        mcData[i].endMass = (Int64)((micTable.MicList[i].EndMass + SV_YNORM) * HComp + 0.5);
                    }
                    else
                    {
                        mcData[i].startMass = (Int64)((micTable.MicList[i].StartMass - 8) * HComp + 0.5);
                        mcData[i].endMass = (Int64)((micTable.MicList[i].EndMass + SV_YNORM) * HComp + 0.5);
                    }
                }
            }
            else
            {
                // In the other modes the window ends are copied without widening or HComp scaling.
                for (int i = 0; i < micCount; i++)
                {
                    mcData[i].startMass = micTable.MicList[i].StartMass;
                    mcData[i].endMass = micTable.MicList[i].EndMass;
                }
            }

            // CorrectScanNumber rewrites both scans by reference and returns the number of points
            // to allocate.
            UInt32 pointCount = CorrectScanNumber(startScanNo, endScanNo, ref startScanNo, ref endScanNo, scanGroup);
            UInt32 eor = GetEOR(rawDatastream);
            result = massChrom.AllocatePoint((Int32)pointCount);

            // Profile mode or flag 16 uses the profile reader. Otherwise ReadMIC is given readMode
            // 1 when the SIM bit 8 is set (always the case in SIM mode) and 0 otherwise.
            if (AcqModes.Profile == msParam.AcqMode || (escanParam.ProcessFlag & 16u) != 0)
            {
                result = read_MIC_profile(massChrom, rawDatastream, micCount, mcData, startScanNo, endScanNo,
                                          _qlmStatus._total_scan_no, eor, msParam, scanGroup);
            }
            else
            {
                Int32 readMode;
                if ((escanParam.ProcessFlag & 8u) != 0)
                {
                    readMode = 1;
                }
                else
                {
                    readMode = 0;
                }
                result = ReadMIC(massChrom, rawDatastream, micCount, mcData, startScanNo, endScanNo,
                                 _qlmStatus._total_scan_no, eor, readMode, scanGroup);
            }

            if (stringex.Failed(result)) return result;

            Int32 saturateStart = 0;
            Int32 saturateEnd = 0;
            // The saturation span is found over all pointCount points before SetOtherItems3
            // records it, with chromatogram type 1 and the same page marker as the TIC branch.
            SetSaturateFlag(massChrom, ref saturateStart, ref saturateEnd, pointCount);
            SetOtherItems3(massChrom, (Int16)1,
                (Int32)(micTable.MicPageNo == 0 ? 4294967295L : 4294967295L - micTable.MicPageNo + 1L),
                pointCount, startScanNo, endScanNo, saturateStart, saturateEnd, 0);

            return result;
        }

        /// <summary>
        /// Divides every main and sub window of the given table by 500 in place (e.g. 250000
        /// becomes 500) and returns the same table through the out parameter. A null table is
        /// returned as null.
        /// </summary>
        private void ConvertMicTableFrom0001To05(MassMicTable micTable, out MassMicTable micTableSrc)
        {
            micTableSrc = micTable;

            if (micTable != null)
            {
                for (int i = 0; i < micTable.MicMax; i++)
                {
                    micTable.MicList[i].StartMass /= 500;
                    micTable.MicList[i].EndMass /= 500;
                }

                for (int i = 0; i < micTable.MicMaxSub; i++)
                {
                    micTable.MicListSub[i].StartMass /= 500;
                    micTable.MicListSub[i].EndMass /= 500;
                }
            }
        }

        /// <summary>
        /// With eventNo -1 this returns the loop top. Otherwise it adds eventNo - 1 to the loop
        /// top, so a top of 107 with event 2 gives 108. It returns 0 when the segment of the
        /// original scanNo is not found or the event lies outside 1..eventCount.
        /// </summary>
        internal uint GetNextScanNo(uint scanNo, short direction, short eventNo)
        {
            uint loopTopScanNo = GetNextLoopTopScanNo(scanNo, direction);

            if (-1 == eventNo)
            {
                return loopTopScanNo;
            }
            else
            {
                short segmentNo = FindSegmentNo(scanNo);
                if (segmentNo == 0)
                {
                    return 0;
                }
                Int16 eventCount = _qlmStatus._event_in_segment[segmentNo - 1];

                if ((eventNo <= 0) || (eventCount < eventNo))
                {
                    return 0;
                }

                return (loopTopScanNo + (uint)(eventNo - 1));
            }
        }

        // --------------
        // FindSegmentNo
        // --------------
        private Int16 FindSegmentNo(UInt32 fromScanNo)
        {
            // Takes a 1-based scan and returns the index of the first segment whose start is above
            // it, or _total_segment when none is. With starts [0, 100], scan 50 gives 1 and scan
            // 150 gives 2, and scan 0 or one past the total gives 0.
            if ((fromScanNo == 0) || (_qlmStatus._total_scan_no < fromScanNo))
            {
                return 0;
            }

            for (Int16 i = 0; i < _qlmStatus._total_segment; i++)
            {
                if (fromScanNo < _qlmStatus._startscan_of_segment[i])
                {
                    return i;
                }
            }

            return _qlmStatus._total_segment;
        }

        /// <summary>
        /// Needs the status and retention-time tables to be loaded already, since it does not load
        /// them and returns E_FAIL if either is null. The delay subtracted is whatever was last
        /// set, because SetDelayTime is not called here.
        /// </summary>
        internal IoModuleResult GetLoopTop(out uint scanNo, Int32 fromRTime)
        {
            scanNo = 0;

            if (_qlmStatus == null || _qlmRetensiontime == null)
            {
                return IoModuleResult.E_FAIL;
            }

            fromRTime = SubDelayTime(fromRTime);

            Int16 adjustToRtParam = 0;  // not adjust

            return RT_to_scan3(out scanNo, fromRTime, adjustToRtParam);
        }

        /// <summary>
        /// Gives the first and last 1-based scans of one event in a segment and their
        /// delay-adjusted retention times. All four outputs stay 0 on any failure, and an event
        /// outside 1..eventCount gives S_FALSE.
        /// </summary>
        internal IoModuleResult GetStartEndRTScanNo(Int16 segmentNo, Int16 eventNo, out Int32 startRT, out Int32 endRT, out uint startScanNo, out uint endScanNo)
        {
            startRT = 0;
            endRT = 0;
            startScanNo = 0;
            endScanNo = 0;


            IoModuleResult result = LoadStatus();
            if (stringex.Succeeded(result)) result = LoadRetTime();

            if (stringex.Failed(result)) return result;

            if (segmentNo == 0 || _qlmStatus._total_segment < segmentNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            Int16 eventCount = _qlmStatus._event_in_segment[segmentNo - 1];

            if ((eventNo == 0) || (eventCount < eventNo))
            {
                return IoModuleResult.S_FALSE;
            }

            // Example: segment start 100, next start 160, 3 events and event 2 give start scan 102
            // and end scan 160 - 1 = 159.
            startScanNo = _qlmStatus._startscan_of_segment[segmentNo - 1] + 1 + (UInt32)(eventNo - 1);
            // The last segment has no next start, so the total scan count is used as its end.
            if (segmentNo == _qlmStatus._total_segment)
            {
                endScanNo = _qlmStatus._total_scan_no - (UInt32)(eventCount - eventNo);
            }
            else
            {
                endScanNo = _qlmStatus._startscan_of_segment[segmentNo] - (UInt32)(eventCount - eventNo);
            }

            SetDelayTime();

            result = scan_to_RT(out startRT, startScanNo);
            if (stringex.Failed(result)) return result;

            // scan_to_RT gives acquisition time, and adding the delay puts the result on the same
            // axis the callers pass in.
            startRT = AddDelayTime(startRT);

            result = scan_to_RT(out endRT, endScanNo);
            if (stringex.Failed(result)) return result;

            endRT = AddDelayTime(endRT);

            return result;
        }

        // --------------
        // McData - define internal class
        // --------------
        private class McData
        {
            /// <summary>
            /// The lower and upper bound of one MIC window, already in the units the readers
            /// compare against.
            /// </summary>
            public Int64 startMass { get; set; }
            public Int64 endMass { get; set; }
            public MassChromatogramObject massChrom { get; set; }
        };

        /// <summary> 
        /// this is based on GetProfileDataRange method of MstRmpChromatogram.cs (private method)
        /// </summary>
        private IoModuleResult GetProfileDataRange(UInt16 startMass,UInt16 endMass,SQlmEscanParam escanParam,
    Int32 surplusStartMass,UInt16 pointCount,ref UInt32 startNo,ref UInt32 endNo)
        {
            // Maps a /500-scaled mass window to profile point indices. Each end is multiplied back
            // by 500, offset by LowerLimitMass minus surplusStartMass, divided by a span of 10000
            // and scaled to pointCount, then rounded. For example, 100..102 with lower limit
            // 49000, surplus 0 and 20 points gives 2.5 and 4.5, so indices 2 and 4.
            if (escanParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // A window ending below the lower limit maps to points 0..1, and one starting below it
            // is clamped to start at point 0.
            if(endMass * 500 - (escanParam.LowerLimitMass - surplusStartMass) < 0)
            {
                startNo = 0;
                endNo = 1;
            }
            else if(startMass * 500 - (escanParam.LowerLimitMass - surplusStartMass) < 0 )
            {
                startNo = 0;
                endNo = (UInt32)((endMass * 500 - (escanParam.LowerLimitMass - surplusStartMass))/ 10000.0 * pointCount + 0.5);
                
            }
            else
            {
                startNo = (UInt32)((startMass * 500 - (escanParam.LowerLimitMass - surplusStartMass))/ 10000.0 * pointCount + 0.5);
                endNo = (UInt32)((endMass * 500 - (escanParam.LowerLimitMass - surplusStartMass))/ 10000.0 * pointCount + 0.5);
                
            }

            return IoModuleResult.S_OK;
        }
    }

}
