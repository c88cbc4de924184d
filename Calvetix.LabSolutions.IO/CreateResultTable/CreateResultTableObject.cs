/*
 * Builds a per-peak result table for a mass-spectrometry data file and passes it to an XML writer.
 * Both public entry points call SetResultInfoMS. It loads the parameter, raw-data, sample-info and
 * data-processing objects from the file object and counts the rows it will write. It then
 * allocates four field-by-row arrays and fills one column per compound peak and, for GC, one
 * column per multi-channel TIC peak. Each column is filled by SetResultInfoMsSub or
 * SetResultInfoGCMSSub, which write fields in a fixed order with an enable flag each, using small
 * helpers for plate counts, resolution, reference-ion ratio windows and mass-range text. The
 * finished arrays go to CreateResultTableXML.SetResultInfo, which returns the XmlDocument. The
 * storage objects are held in instance fields, and some are reused across calls on one instance.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;
using System.Collections.Generic;
using System.Xml;
using ColPerfomParam = Calvetix.LabSolutions.IO.Generic.Param.ColPerfomParam;

namespace Calvetix.LabSolutions.IO.CreateResultTable
{

    /// <summary>
    /// Builds the per-peak result table for a mass-spectrometry data file. Each table column holds
    /// one peak or compound row of MAX_RESIST_BUFFER_COUNT fields, and each field has a paired
    /// enable flag: 0 means unset, 1 means a value is shown, and 2 means the field is present but
    /// has no value.
    /// </summary>
    public class CreateResultTableObject
    {
        // ----------------------------------------------------------------------
        // 本来型宣言はIHeaderStringGetter.h
        private const int MAX_RESIST_BUFFER_COUNT = 200;

        /// <summary>
        /// Scale of collision energy and of reference-ion tolerances. The collision energy read
        /// from the parameters is divided by it, and a default tolerance given in whole units is
        /// multiplied by it, so a default of 10 becomes 10000 before GetRefIonRatioForMS divides by
        /// 1000 again.
        /// </summary>
        private const int MASSIDENTRATIO_UNIT = 1000;

        /// <summary>
        /// Numerator GetMeterTheoPlateValue divides by a plate count. The constant is an int and
        /// the plate count a double, so the division runs in floating point and keeps fractions.
        /// </summary>
        private const int MASSMETERRATIO_UNIT = 1000000;

        #region 内部定数

        /// <summary>
        /// Same factor as the literal 10000.0d divisor the row builders use for masses, so a stored
        /// StartMass of 1234567 is shown as 123.4567.
        /// </summary>
        private const Int32 MASSNUMBER_UNIT2 = 10000;

        private const Int16 LSS_METHOD_INTENAL_STD = 3;

        #endregion

        #region 内部型定義

        /// <summary>
        /// Names the three enable codes described on the class. The row builders write these codes
        /// as plain ints 0, 1 and 2 into the enable arrays, not through this enum, so the numeric
        /// values must stay as they are.
        /// </summary>
        private enum E_VALID_STATUS
        {
            eInvalid = 0,
            /// <summary>
            /// Implicitly 1, one above eInvalid. This is the code for a field whose value is shown.
            /// </summary>
            eValidValue,
            /// <summary>
            /// Implicitly 2. This is the code for a field that is present in the layout but shows
            /// no value.
            /// </summary>
            eValidNoneValue,
        }
        #endregion

        #region メンバー変数

        /// <summary>
        /// Source of every storage object, each looked up by its full type-name string through
        /// GetLssStgObject. It is set only by the constructor, and the lookups happen when a table
        /// is built.
        /// </summary>
        private FileObject _fileObj = null;
        /// <summary>
        /// Loaded lazily and only while still null, so later calls on the same instance reuse the
        /// raw-data object from the first successful lookup instead of fetching it again.
        /// </summary>
        private MassRawData.MassRawDataObject _massRawDataObj = null;
        /// <summary>
        /// Fetched again at each SetResultInfoMS call. Both row builders read it through this field
        /// for compound and group maxima, peak marks and retention index, so they may only run
        /// after SetResultInfoMS has assigned it.
        /// </summary>
        private MassDataProc.MassDataProcObject _massDataProcObj = null;
        /// <summary>
        /// Fetched at each SetResultInfoMS call. When the file has none, SetResultInfoMS returns
        /// E_FAIL before any row is built. It supplies event counts, acquisition modes and
        /// collision energies.
        /// </summary>
        private MassParameters.MassParametersObject _massParametersObj = null;
        /// <summary>
        /// Assigned only while an MRM peak is processed. The polarity lookup later tests it for
        /// null, so polarity is read only once some MRM row has loaded it, and the object then
        /// stays in place for later rows and later calls.
        /// </summary>
        private MassParameters.TlmParametersObject _tlmParamObj = null;
        /// <summary>
        /// Taken from the file property. When the property exists but holds no sample info, an
        /// empty SampleInfoObject takes its place, so the sample fields of each row then show that
        /// object's defaults.
        /// </summary>
        private FileProperty.SampleInfoObject _sampleInfoObj = null;

        protected DateTime m_dateAcquired;
        /// <summary>
        /// String form of the file's mass type, set at the start of SetResultInfoMS. Every
        /// GC-versus-other choice in this class compares this string, through Tool's GC check or
        /// against MassType.GCMS.ToString().
        /// </summary>
        protected string m_strInstrumentType;
        protected bool withLCdata = false;
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileObj"></param>
        public CreateResultTableObject(FileObject fileObj)
        {
            // Only the file object is kept here. All storage objects are looked up later, when a
            // table is built, so constructing an instance reads nothing from the file.
            _fileObj = fileObj;

        }
        //デストラクター
        ~CreateResultTableObject()
        {
            // 特に後処理はしない
        }
        #endregion

        #region Result field
        //-----------------------------------------------------------------------
        //	サブルーチン名   : CreateResultTable
        //	機能             : 分析情報表の作成 (コレクタから呼ばれて動作)
        //	処理概要         :
        //	注意事項         : None.
        //
        public IoModuleResult CreateResultTable(out XmlDocument resultTblXML, out string[,] psaStrTableValue, out int[,] psaStrTableValueEnable, out double[,] psaDoubleTableValue, out int[,] psaDoubleTableValueEnable, bool bProfile = true)
        {
            IoModuleResult hr = IoModuleResult.S_FALSE;
            // Cleared first because it is an out parameter. SetResultInfoMS also sets it to null
            // before any early return, so a caller sees null whenever no table was produced.
            resultTblXML = null;

            // Runs without an XML path, so the XML writer gets null for the file path here.
            // bProfile is passed on to the compound-result and reference-ion queries.
            hr = SetResultInfoMS(out resultTblXML, out psaStrTableValue, out psaStrTableValueEnable, out psaDoubleTableValue, out psaDoubleTableValueEnable, bProfile);
            // The result counts as success whenever an XML document was produced, even if hr from
            // the builder showed a failure.
            if (resultTblXML != null)
            {
                hr = IoModuleResult.S_OK;
            }

            return hr;
        }
        #endregion

        /// <summary>
        /// Deletes any existing XML file first. The LC results are then written, followed by the MS
        /// results; only the MS result sets hr and resultTblXML.
        /// </summary>
        public IoModuleResult CreateResultTableAll(out XmlDocument resultTblXML, string XMLFullPath)
        {
            IoModuleResult hr = IoModuleResult.S_FALSE;
            resultTblXML = null;
            // A null path, or a path to a missing file, skips the delete. Both writers below still
            // receive the same path argument.
            if (XMLFullPath != null && System.IO.File.Exists(XMLFullPath))
            {
                // The old file is removed first, so the two writers that follow do not start from
                // an earlier table.
                System.IO.File.Delete(XMLFullPath);
            }
            // The cast throws InvalidCastException unless the file object is really a
            // Data.DataObject. Only the LC writer needs that type.
            hr = CreateLCResultTableObject.SetResultInfoLSS((Data.DataObject)_fileObj, out resultTblXML, XMLFullPath);
            // Same builder that CreateResultTable uses, always with bProfile true. The four out
            // arrays are produced but discarded, because only the XML and status matter to this
            // caller.
            hr = SetResultInfoMS(out resultTblXML, out string[,] psaStrTableValue, out int[,] psaStrTableValueEnable, out double[,] psaDoubleTableValue, out int[,] psaDoubleTableValueEnable, true, XMLFullPath);

            if (resultTblXML != null)
            {
                hr = IoModuleResult.S_OK;
            }

            return hr;
        }
        
        #region SetResultInfoMSに関するメソッド

        /// <summary>
        /// Holds the reference-ion check results of the current compound. It has a fixed room of
        /// five entries, and the loops that fill it and the five reference blocks in each row rely
        /// on that count.
        /// </summary>
        private class RefIonInfo
        {
            /// <summary>
            /// Mode used for a reference ion whose ident entry has ArMode 0, and on GC also
            /// whenever this default equals 3. It is copied from QuantitationParam for every
            /// compound.
            /// </summary>
            public short nDefaultArMode;
            /// <summary>
            /// Default absolute tolerance in whole units. GetRefIonRatioForMS multiplies it by
            /// MASSIDENTRATIO_UNIT when an entry's own AbsRi is 0.
            /// </summary>
            public short nDefaultAbsIonRatio;
            /// <summary>
            /// Default relative tolerance in whole percent. It is used the same way when an entry's
            /// own RelRi is 0.
            /// </summary>
            public short nDefaultRelIonRatio;
            /// <summary>
            /// Number of valid entries in the arrays below. The row builders read index k only when
            /// nRefIonNum is greater than k, so stale entries from an earlier compound are never
            /// shown.
            /// </summary>
            public short nRefIonNum;

            public short[] nArMode = new short[5];
            /// <summary>
            /// Measured intensity of each reference ion, copied from the result's Intensity. It is
            /// shown unscaled in the last field of each reference block.
            /// </summary>
            public double[] dActInt = new Double[5];
            /// <summary>
            /// Measured ratio copied from ActRi, stored times 1000. The row builders divide it by
            /// 1000.0 for display.
            /// </summary>
            public long[] lActRatio = new long[5];
            public long[] lSetRatio = new long[5];
            /// <summary>
            /// Copied from the result's Success flag. It becomes the "Pass" or "Fail" text of each
            /// reference block.
            /// </summary>
            public bool[] bSuccess = new bool[5];
            /// <summary>
            /// Set start mass, stored times 10000 like the peak masses, and divided by 10000.0 when
            /// shown.
            /// </summary>
            public long[] lSetMass = new long[5];
            /// <summary>
            /// Set end mass, stored times 10000. The builders apply Math.Abs before dividing, so
            /// its sign never reaches the table.
            /// </summary>
            public long[] lSetEndMass = new long[5];
        }


        //-----------------------------------------------------------------------
        //	サブルーチン名   : SetResultInfoMS
        //	機能             : MSの分析結果パラメータのセット
        //	処理概要         :
        //	注意事項         : None.
        private IoModuleResult SetResultInfoMS(out XmlDocument xmlDoc, out string[,] psaStrTableValue, out int[,] psaStrTableValueEnable, out double[,] psaDoubleTableValue, out int[,] psaDoubleTableValueEnable, bool bProfile, string XMLFullPath = null)
        {
            // Starts as a failure, so every early return below reports E_FAIL unless a step sets
            // another code.
            IoModuleResult hr = IoModuleResult.E_FAIL;
            withLCdata = false;
            // All five out parameters are cleared first, so each early return leaves the caller
            // with nulls and no partial arrays.
            xmlDoc = null;
            psaStrTableValue = null;
            psaStrTableValueEnable = null;
            psaDoubleTableValue = null;
            psaDoubleTableValueEnable = null;

            // Built from the same file object. It is used only at the very end, where
            // SetResultInfo turns the filled arrays into the XmlDocument.
            CreateResultTableXML resultTableXML = new CreateResultTableXML(_fileObj);

            // Fixed for the whole call. Each GC-versus-other choice in this method and in the row
            // builders reads this string.
            m_strInstrumentType = _fileObj.GetMassType().ToString();
            // acqmode lives outside the row loop and changes only for peaks with a positive
            // segment and event. A peak without them inherits the previous peak's mode, and the
            // first such peak gets SIM.
            AcqModes acqmode = AcqModes.SIM;

            // A missing object comes back as null, and casting null succeeds, so the null test
            // that follows is the only guard before returning E_FAIL.
            _massParametersObj = (MassParameters.MassParametersObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
            if (_massParametersObj != null)
            {
                hr = IoModuleResult.S_OK;
            }
            else
            {
                hr = IoModuleResult.E_FAIL;
                return hr;
            }

            // Fetched only when not already cached from an earlier call on this instance.
            if (_massRawDataObj == null && _fileObj != null)
            {
                _massRawDataObj = (MassRawData.MassRawDataObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
            }
            if (_massRawDataObj != null && hr == IoModuleResult.S_OK)
            {
                hr = IoModuleResult.S_OK;
            }
            else
            {
                hr = IoModuleResult.E_FAIL;
                return hr;
            }

            // Segments are counted from 1 up to this maximum when the per-segment event counts are
            // added up.
            Int16 sgmax = _massRawDataObj.GetSegmentMax();
            int eventmax = 0;
            // Segments are numbered from 1, so the upper bound is inclusive.
            for(Int16 i = 1; i <= sgmax; i++)
            {
                eventmax += _massParametersObj.GetEventCount(i);
            }

            // Local to this call, but also needed at the end for the acquisition date. Without it
            // the method stops there with E_FAIL.
            FileProperty.FilePropertyObject _getProperty = (FileProperty.FilePropertyObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject");
            // When this object is missing, _sampleInfoObj keeps the value from an earlier call on
            // this instance. On a first call it is still null, and the check below returns E_FAIL.
            if (_getProperty != null)
            {
                _sampleInfoObj = _getProperty.GetSampleInfoRef();
                if (_sampleInfoObj == null)
                {
                    // Gives the rows an empty sample object instead of null, so sample fields are
                    // written with that object's defaults.
                    _sampleInfoObj = new FileProperty.SampleInfoObject();
                }
            }
            if (_sampleInfoObj != null && hr == IoModuleResult.S_OK)
            {
                hr = IoModuleResult.S_OK;
            }
            else
            {
                hr = IoModuleResult.E_FAIL;
                return hr;
            }

            // All compound, quantitation, group, peak and reference-ion queries below go through
            // this object, and the row builders reach it through the field.
            _massDataProcObj = (MassDataProc.MassDataProcObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");

            Int16 nCompMax = 0;
            // Compounds are numbered 1 to nCompMax. Lists fetched for that range are read with num
            // - 1.
            nCompMax = _massDataProcObj.GetCompoundCount();
            // Fetches compounds 1 through nCompMax, so compTable[num - 1] is compound num. A
            // failure here ends the method with E_FAIL.
            hr = _massDataProcObj.GetCompoundTable(out List<MassCompoundTable> compTable, 1, nCompMax, false);
            if (Tool.Failed(hr))
            {
                hr = IoModuleResult.E_FAIL;
                return hr;
            }
            // hr is assigned again by each of the next calls, so the status carried into the row
            // stage is the one left after the group-table call below.
            hr = _massDataProcObj.GetQuantitativeParameters(out QuantitationParam quant);
            if (Tool.Failed(hr))
            {
                hr = IoModuleResult.E_FAIL;
            }

            // One result per compound in the same order, read later as qurList[num - 1]. The
            // sample info and bProfile are passed so the results match this sample.
            hr = _massDataProcObj.GetCompoundResults(out List<MassCompoundResults> qurList, _sampleInfoObj, 1, nCompMax, bProfile);
            if (Tool.Failed(hr))
            {
                hr = IoModuleResult.E_FAIL;
            }
            // Passed unchanged into every row. The GC builder treats a null value as all
            // column-performance output switched off.
            hr = _massDataProcObj.GetColPerfomParam(out ColPerfomParam colperformParam);
            if (Tool.Failed(hr))
            {
                hr = IoModuleResult.E_FAIL;
            }
            // Fetched once for the whole table. Each compound row picks its group by GroupNo - 1
            // from this list.
            hr = _massDataProcObj.GetGroupTable(out List<MassGroupTable> groupTblParam, 1, -1, false);
            // An empty group table is not treated as an error. A single null entry takes its place
            // so that later group lookups find no group, instead of failing on an empty list.
            if (Tool.Failed(hr) && groupTblParam.Count != 0)
            {
                hr = IoModuleResult.E_FAIL;
            }
            else if (Tool.Failed(hr) && groupTblParam.Count == 0)
            {
                hr = IoModuleResult.S_OK;
                // A fresh list replaces whatever the failed call returned, so the single null
                // entry added next is the only element.
                groupTblParam = new List<MassGroupTable>();
                groupTblParam.Add(null);
            }

            //CE値取得
            double dCE = 0;
            // Also shared across rows. It changes only when _tlmParamObj is loaded, so without it
            // every label keeps None and gets no sign suffix.
            Polarities polarity = Polarities.None;
            // Stays 0 unless the GC TIC search below assigns it. The row loop later casts it into
            // hr.
            long lMinEvStrMass = 0;

            // Number of columns in the result arrays. For example, a non-GC compound with 2 target
            // peaks, 1 peak for reference ion 1 and 2 for reference ion 2 adds 5, while a GC
            // compound with 3 target peaks adds 1.
            ushort idmax = 0;
            // Counts compound rows only when the status is a success and results exist. The row
            // loop checks the same two conditions before giving a compound any slots.
            if (Tool.Succeeded(hr) && qurList != null)
            {
                for (Int16 i = 1; i <= nCompMax; i++)
                {
                    ushort idNum;
                    // Compounds are queried by 1-based number. idNum is the count of target peaks
                    // this compound contributes.
                    hr = _massDataProcObj.GetTargetPeaks(out idNum, i);
                    // For GC rows, a compound contributes at most one row, however many target
                    // peaks it has. For other instruments, every target peak and every peak of
                    // reference ions 1 to 5 adds a row. The per-compound loop below has to count
                    // the same way, or dataCount would move past idmax.
                    if (Tool.IsLabSolutionsGCMS(m_strInstrumentType))
                    {
                        if (Tool.Succeeded(hr) && idNum > 0)
                        {
                            idmax++;
                        }
                    }
                    else
                    {
                        if (Tool.Succeeded(hr))
                        {
                            idmax += idNum;
                        }
                        for (int j = 1; j <= 5 && Tool.Succeeded(hr); j++)
                        {
                            ushort refIdNum;
                            // The status of this call is not kept. The loop continues while the
                            // status from GetTargetPeaks is a success, and refIdNum alone decides
                            // what is added.
                            _massDataProcObj.GetRefIonPeaks(out refIdNum, i, (Int16)j);
                            if (refIdNum != 0)
                            {
                                idmax += refIdNum;
                            }
                        }
                    }
                }
            }


            // Event number shown in the TIC label. It stays 0 when no TIC entry with EventNo 1 is
            // found, so the label then reads "TIC(Ev0)".
            Int16 TICevslNum = 0;
            // Starts empty and is filled only on GC, so for other instruments the TIC stage after
            // the compound rows never runs.
            List<MassPeakTable> peakData = new List<MassPeakTable>();
            MzTransition mz = new MzTransition();
            if (Tool.IsLabSolutionsGCMS(m_strInstrumentType))
            {
                if (_massDataProcObj != null)
                {
                    // The query passes a zero mass range, segment and event -1 and channel 0.
                    // Every entry returned becomes one TIC row.
                    mz.StartMass = 0;
                    mz.EndMass = 0;
                    mz.Segment = -1;
                    mz.Event = -1;
                    mz.Channel = 0;
                    // Replaces the empty list with the multi-channel peak list. Its status becomes
                    // hr for the steps below.
                    hr = _massDataProcObj.GetMCPeakData(out peakData, mz);

                }
                // A failed query leaves hr failed. Nothing below changes hr before the row stage
                // checks it, so then neither TIC nor compound rows are written.
                if (Tool.Succeeded(hr))
                {
                    for (int i = 0; i < peakData.Count; i++)
                    {
                        // StartMass and EndMass of 0 mark a TIC entry. The first such entry with
                        // EventNo 1 sets the event number in the "TIC(Ev..)" label.
                        if (peakData[i].StartMass == 0 && peakData[i].EndMass == 0)
                        {

                            if (1 == peakData[i].EventNo)
                            {
                                lMinEvStrMass = peakData[i].StartMass;
                                long lMinEvEndMass = peakData[i].EndMass;
                                // Only the event number of the match is used later. The other
                                // values read from the entry stay local to this block.
                                TICevslNum = peakData[i].EventNo;
                                long lChannel = peakData[i].Channel;
                                // Stops at the first entry that matches, so a later TIC entry with
                                // EventNo 1 cannot change the label.
                                break;
                            }
                        }
                    }

                }
                if (Tool.Succeeded(hr))
                {
                    // Every MC peak becomes its own TIC row after the compound rows, so all of
                    // them are counted here, not only the TIC entry found above.
                    idmax += (ushort)peakData.Count;
                }
            }


            // One column per expected row. idmax has to cover both compound rows and TIC rows,
            // because dataCount is used as the column index and grows by one per row written.
            psaStrTableValue = new string[MAX_RESIST_BUFFER_COUNT, idmax];
            if (psaStrTableValue == null)
            {
                hr = IoModuleResult.E_OUTOFMEMORY;
                return hr;
            }
            // Enable flags for the string table. A row builder writes most fields into either the
            // string table or the double table, and the other side keeps enable 0 at that index.
            psaStrTableValueEnable = new int[MAX_RESIST_BUFFER_COUNT, idmax];
            if (psaStrTableValueEnable == null)
            {
                hr = IoModuleResult.E_OUTOFMEMORY;
                return hr;
            }
            // Numeric field values, indexed the same way as the string table: field index first,
            // then row index.
            psaDoubleTableValue = new double[MAX_RESIST_BUFFER_COUNT, idmax];
            if (psaDoubleTableValue == null)
            {
                hr = IoModuleResult.E_OUTOFMEMORY;
                return hr;
            }
            psaDoubleTableValueEnable = new int[MAX_RESIST_BUFFER_COUNT, idmax];
            if (psaDoubleTableValueEnable == null)
            {
                hr = IoModuleResult.E_OUTOFMEMORY;
                return hr;
            }

            //文字型データの作成
            string[] aryString = new string[0];

            //数値型データの作成
            int[] pnStrTableValueEnable = new int[0];
            double[] pdDoubleTableValue = new double[0];
            int[] pnDoubleTableValueEnable = new int[0];

            // Placeholder only. The TIC stage assigns the real label before any row reads it.
            string lcName = "\0";

            // A new string array holds nulls, so this pass gives every field that is never filled
            // an empty string. The numeric resets repeat the default 0.
            for (Int32 i = 0; i < idmax; i++)
            {
                for (int j = 0; j < MAX_RESIST_BUFFER_COUNT; j++)
                {
                    psaStrTableValue[j, i] = "";
                    psaStrTableValueEnable[j, i] = 0;
                    psaDoubleTableValue[j, i] = 0;
                    psaDoubleTableValueEnable[j, i] = 0;
                }
            }
            // Column index of the next row. Every slot moves it forward, so it must end no higher
            // than idmax.
            Int32 dataCount = 0; // 準備したデータの数

            if (Tool.Succeeded(hr))
            {
                // One instance serves every compound. nRefIonNum is reset only when the
                // reference-result query succeeds, so after a failed query the previous compound's
                // count and values remain.
                RefIonInfo prm_refIonInfo = new RefIonInfo();

                MassPeakTable peakData_ISTD = null;

                // Compound numbers are 1-based to match the data-processing queries and the num -
                // 1 indexing of the lists.
                for (Int16 num = 1; num <= nCompMax; num++)//comp
                {
                    // Number of row slots for this compound. It stays 0, so no rows, when the
                    // status has failed or no results exist.
                    var nTargetPeakNum = 0;
                    Int16 nRefIonPeakNum = 0;
                    peakData_ISTD = null;
                    // Same guard as the idmax count, so the slots given out here match the columns
                    // counted there.
                    if (Tool.Succeeded(hr) && qurList != null)
                    {
                        // Read again per compound so this loop rebuilds the same per-compound
                        // count that idmax was built from.
                        hr = _massDataProcObj.GetTargetPeaks(out ushort wTargetPeakNum, num);
                        if (Tool.IsLabSolutionsGCMS(m_strInstrumentType))
                        {
                            // Mirrors the idmax count for GC rows: at most one row per compound.
                            if (0 < wTargetPeakNum)
                            {
                                wTargetPeakNum = 1;
                            }
                        }
                        else
                        {
                            for (int j = 1; j <= 5 && Tool.Succeeded(hr); j++)
                            {
                                hr = _massDataProcObj.GetRefIonPeaks(out ushort wRefIonPeakNum, num, (Int16)j);
                                if (Tool.Succeeded(hr))
                                {
                                    // Reference-ion peaks follow the target peaks in the same
                                    // list, so the row count is targets plus all reference peaks.
                                    wTargetPeakNum += wRefIonPeakNum;
                                }
                            }
                        }
                        // Widened to int here and used both to size pPeakData and as the row-loop
                        // bound.
                        nTargetPeakNum = wTargetPeakNum;
                    }


                    // Pre-filled with nTargetPeakNum nulls so the steps below can assign slots by
                    // index. A slot never assigned stays null.
                    List<MassPeakTable> pPeakData = new List<MassPeakTable>();
                    if (Tool.Succeeded(hr))
                    {
                        for (int i = 0; i < nTargetPeakNum; i++)
                        {
                            pPeakData.Add(null);
                        }
                    }

                    // Target-table entries for this compound. Their count, nCount, bounds the copy
                    // into pPeakData.
                    List<MassPeakTable> TargetCompTableRef = new List<MassPeakTable>();
                    Int16 nCount = 0;
                    if (Tool.Succeeded(hr))
                    {
                        // On failure nCount stays 0, so no target entries are copied.
                        hr = _massDataProcObj.GetTargetTableRef(out TargetCompTableRef, num);
                        if (Tool.Succeeded(hr))
                        {
                            nCount = (Int16)TargetCompTableRef.Count;
                        }
                    }

                    if (Tool.Succeeded(hr))
                    {
                        // GCMSlabのみfor分がなり立たず，peakDataに照合付きのピークIDがセットされない
                        if (Tool.IsLabSolutionsGCMS(m_strInstrumentType))
                        {
                            // Bit 1 of this compound's IdError selects taking a peak from the
                            // target table. Otherwise a peak is built from the compound's own mass
                            // range.
                            if (1 == (qurList[num - 1].IdError & 1))
                            {
                                for (Int16 i = 0; i < nCount; i++)
                                {
                                    if (0 < TargetCompTableRef[i].IdNo)
                                    {
                                        // The first entry with a positive IdNo becomes the
                                        // compound's single GC row. When none has one, slot 0
                                        // stays null and the column stays empty.
                                        pPeakData[0] = TargetCompTableRef[i];
                                        // The entry's position in the target table is kept and
                                        // later passed to the GC builder as nPeakIndex, so the
                                        // row's peak number becomes that position plus 1.
                                        nRefIonPeakNum = i;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // With an empty target table nothing is built, and slot 0 stays
                                // null.
                                if (nCount != 0)
                                {
                                    // targetのタブ・同定がない時は，comp.IsParamからピークデータの範囲情報生成
                                    pPeakData[0] = new MassPeakTable();

                                    // Ties the built peak to this compound, so it passes the IdNo
                                    // > 0 tests for name, unit and IS fields.
                                    pPeakData[0].IdNo = num;

                                    int pdwStartMass = 0;
                                    int pdwEndMass = 0;
                                    MassCompoundTable comp = compTable[num - 1];

                                    // Turns the compound's start and end mass and its ppm setting
                                    // into integer start and end masses for the built peak.
                                    Tool.AdjustMzRangeAtPPM(comp.StartMass, comp.EndMass, comp.PpmType, comp.Ppm, out pdwStartMass, out pdwEndMass);
                                    pPeakData[0].StartMass = pdwStartMass;
                                    pPeakData[0].EndMass = pdwEndMass;

                                    // Only IdNo, masses and Conc are set on this peak. Retention
                                    // time, area and the other fields keep the defaults from the
                                    // MassPeakTable constructor.
                                    pPeakData[0].Conc = qurList[num - 1].Conc;
                                }
                                // -1 tells SetResultInfoGCMSSub (as compID) that there is no
                                // matching index in the target table.
                                nRefIonPeakNum = -1;
                            }
                        }
                        else
                        {
                            // Target entries fill the first nCount slots in table order.
                            // Reference-ion peaks are appended after them.
                            for (short j = 0; j < nCount; j++)
                            {
                                pPeakData[j] = TargetCompTableRef[j];
                            }
                            // Next free slot in pPeakData, moved forward by each reference list
                            // that fits.
                            var wActRefPeakNum = nCount;
                            if (num != -1)
                            {
                                List<MassPeakTable> ReferencePeakData;
                                for (int jj = 1; jj <= 5; jj++)
                                {
                                    if (Tool.Succeeded(hr))
                                    {

                                        // Reference ions are queried by 1-based number 1 to 5, in
                                        // the same order the slot count was built.
                                        hr = _massDataProcObj.GetIdentTableRef(out ReferencePeakData, num, (short)jj);
                                        if (Tool.Succeeded(hr))
                                        {
                                            nCount = (Int16)ReferencePeakData.Count;
                                            // Stops before a reference list would overflow the
                                            // slots counted for this compound. Any slots left over
                                            // stay null.
                                            if (wActRefPeakNum + nCount > nTargetPeakNum)
                                            {
                                                break;
                                            }
                                            // Copies the whole reference list into consecutive
                                            // slots after the ones already used.
                                            for (short j = 0; j < nCount; j++)
                                            {
                                                pPeakData[wActRefPeakNum + j] = ReferencePeakData[j];
                                            }
                                            // With 2 target peaks and a reference list of 3, the
                                            // next list starts at slot 5.
                                            wActRefPeakNum += nCount;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // parameter 取得値
                    string casNo = "";
                    // Comments and CAS number stay empty for non-GC rows. Only the GC builder
                    // writes them into the table.
                    string comment1 = "";
                    string comment2 = "";
                    CalibCurve pCalCurve = new CalibCurve();
                    if (Tool.IsLabSolutionsGCMS(m_strInstrumentType))
                    {
                        // Read from the full compound table by num - 1. ToString requires each of
                        // these values to be non-null.
                        casNo = compTable[num - 1].CasNo.ToString();
                        comment1 = compTable[num - 1].Comment1.ToString();
                        comment2 = compTable[num - 1].Comment2.ToString();
                        // Fills pCalCurve in place for this compound. Its status is not kept, and
                        // non-GC rows keep the new, unfilled CalibCurve.
                        _massDataProcObj.GetCalCurve(pCalCurve, num);
                    }

                    // Reads this compound's reference-ion results into prm_refIonInfo. The status
                    // becomes hr for the remaining steps of the compound.
                    hr = _massDataProcObj.GetRefIonResultTable(out List<RefIonResultTable> pRefIonResultTable, num, bProfile);
                    if (Tool.Succeeded(hr))
                    {
                        prm_refIonInfo.nRefIonNum = (Int16)pRefIonResultTable.Count;
                        // Copies every returned entry into the fixed arrays. Masses and ratios
                        // stay in their stored units until the row builders scale them.
                        for (int j = 0; j < prm_refIonInfo.nRefIonNum; j++)
                        {
                            prm_refIonInfo.lSetMass[j] = pRefIonResultTable[j].StartMass;
                            prm_refIonInfo.lSetEndMass[j] = pRefIonResultTable[j].EndMass;
                            prm_refIonInfo.lActRatio[j] = pRefIonResultTable[j].ActRi;
                            prm_refIonInfo.bSuccess[j] = pRefIonResultTable[j].Success;
                            prm_refIonInfo.dActInt[j] = pRefIonResultTable[j].Intensity;
                        }
                    }
                    // Defaults are copied for every compound, even when the reference-result query
                    // failed, so the ratio windows always see the current method defaults.
                    prm_refIonInfo.nDefaultArMode = quant.DefaultRefIonMode;
                    prm_refIonInfo.nDefaultAbsIonRatio = quant.DefaultIonRatio;
                    prm_refIonInfo.nDefaultRelIonRatio = quant.DefaultRelIonRatio;

                    // One-entry lookup for this compound. Its first element supplies the label
                    // name, the IS number and the compTable field of each row.
                    List<MassCompoundTable> cmpTable = null;
                    if (Tool.Succeeded(hr) && compTable != null)
                    {
                        // Fetches compound num, and the code then uses element 0 as this compound.
                        hr = _massDataProcObj.GetCompoundTable(out cmpTable, num, 1, false);
                    }

                    List<MassCompoundTable> cmpTableIS;
                    // The IS compound and its identified peak are read only when this compound
                    // points to an internal standard (IdNoIs > 0). Otherwise a single null entry
                    // keeps cmpTableIS[0] valid to index.
                    if (Tool.Succeeded(hr) && (cmpTable[0].IdNoIs > 0) && compTable != null)
                    {
                        // Fetches the compound that IdNoIs names as this compound's internal
                        // standard.
                        hr = _massDataProcObj.GetCompoundTable(out cmpTableIS, cmpTable[0].IdNoIs, 1, false);
                    }
                    else
                    {
                        cmpTableIS = new List<MassCompoundTable>();
                        cmpTableIS.Add(null);
                    }

                    if (Tool.Succeeded(hr) && (cmpTable[0].IdNoIs > 0) && qurList != null)
                    {
                        // The IS compound's identified peak becomes ISTDPeakData. Its area and
                        // height fill the Ex-ISTD fields of each row of this compound.
                        hr = _massDataProcObj.GetTargetIdentifiedResult(out peakData_ISTD, cmpTable[0].IdNoIs);
                        // An IS peak that was not identified is not an error. The row is written
                        // without IS area and height.
                        if (IoModuleResult.QUANTI_E_NOIDENTIFIED == hr)
                        {
                            hr = IoModuleResult.S_OK;
                        }
                    }

                    // Reset per compound, so a compound whose QC queries are skipped gets no
                    // judgement text.
                    QCCheckParam QCCheck = null;
                    if (Tool.Succeeded(hr) && compTable != null)
                    {
                        hr = _massDataProcObj.GetQCCheckResults(out List<QCCheckResult> QCCheckResult, num);
                        hr = _massDataProcObj.GetQCCheckParam(out QCCheck);
                    }

                    // Identified Compound取得
                    List<MassIdentTable> ident = new List<MassIdentTable>();
                    if (Tool.Succeeded(hr) && compTable != null)
                    {
                        // One entry per reference ion. The row builders read ident[0] to ident[4]
                        // for reference blocks 1 to 5.
                        hr = _massDataProcObj.GetIdentPeakTable(out ident, num);
                    }


                    // One pass per slot. Each slot, whether filled, empty or failed, takes one
                    // column.
                    for (Int16 i = 0; i < nTargetPeakNum; i++)//nowcomp 
                    {

                        // A slot holds a target entry, a reference-ion entry or, on GC, the built
                        // peak.
                        MassPeakTable peakDataTemp = pPeakData[i];
                        if (peakDataTemp == null)
                        {
                            // An empty slot keeps its column at the initial empty values.
                            dataCount++;
                            continue;
                        }
                        // Row label built from mode, polarity and compound name. The GC label
                        // holds only the name.
                        string pszwork = "";

                        if (Tool.Succeeded(hr))
                        {
                            // Acqmode
                            if (peakDataTemp.Segment > 0 && peakDataTemp.EventNo > 0)
                            {
                                // Mode for this peak's segment and event. It stays set for later
                                // peaks that have no segment or event.
                                acqmode = _massParametersObj.GetAcqMode(peakDataTemp.Segment, peakDataTemp.EventNo);
                            }
                            if (AcqModes.PrecursorIonScan == acqmode || AcqModes.NeutralLosScan == acqmode || AcqModes.ProductIonScan == acqmode)
                            {
                                // The collision energy comes back in units of MASSIDENTRATIO_UNIT.
                                // For example, 25000 becomes 25.
                                dCE = _massParametersObj.GetCollisionEnergy(peakDataTemp.Segment, peakDataTemp.EventNo, peakDataTemp.Channel) / MASSIDENTRATIO_UNIT;

                            }
                            else if (AcqModes.MRM == acqmode)
                            {
                                // These arrays are replaced by GetMRMMass through its out
                                // parameters. The 64-entry allocations are not the sizes that end
                                // up being read.
                                long[] pdwStartMass = new long[64];
                                long[] pdwEndMass = new long[64];
                                double[] pdCE = new double[64];
                                short MRMCount = 0;
                                // Fetched for every MRM row and kept in the field, which is also
                                // what lets the polarity lookup below run.
                                _tlmParamObj = (MassParameters.TlmParametersObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.TlmParametersObject");
                                // Returns the start and end masses of each transition of this
                                // segment and event. MRMCount gives how many of them are valid.
                                hr = _tlmParamObj.GetMRMMass(out pdwStartMass, out pdwEndMass, out pdCE, ref MRMCount, peakDataTemp.Segment, peakDataTemp.EventNo);
                                if (Tool.Succeeded(hr))
                                {
                                    int count = 0;
                                    short countPlace = 0;
                                    for (short mrmCnt = 0; mrmCnt < MRMCount; mrmCnt++)
                                    {
                                        // In MRM mode, the CE is taken only when exactly one
                                        // transition matches this peak's start and end mass. A
                                        // duplicate match is ambiguous, so dCE becomes 0 and the
                                        // CE field shows no value. The channel index is the
                                        // 0-based position plus 1.
                                        if (peakDataTemp.StartMass == pdwStartMass[mrmCnt] && Math.Abs(peakDataTemp.EndMass) == pdwEndMass[mrmCnt])
                                        {
                                            count++;
                                            countPlace = mrmCnt;
                                        }
                                    }
                                    if (count == 1)
                                    {
                                        dCE = _massParametersObj.GetCollisionEnergy(peakDataTemp.Segment, peakDataTemp.EventNo, (Int16)(countPlace + 1)) / MASSIDENTRATIO_UNIT;
                                    }
                                    else
                                    {
                                        dCE = 0;
                                    }

                                }
                            }

                            // IsRefTag文字列

                            if (!Tool.IsLabSolutionsGCMS(m_strInstrumentType))
                            {
                                // The label starts with the mode name. For example, an MRM peak in
                                // positive mode for compound X gives "MRM(+)X", with no space. A
                                // mode not listed adds nothing.
                                switch (acqmode)
                                {
                                    case AcqModes.Scan:
                                        pszwork += "Scan";
                                        break;
                                    case AcqModes.SIM:
                                        pszwork += "SIM";
                                        break;
                                    case AcqModes.eScan:
                                        pszwork += "EScan";
                                        break;
                                    case AcqModes.Hpmf:
                                        pszwork += "HPMF";
                                        break;
                                    case AcqModes.Profile:
                                        pszwork += "Profile";
                                        break;
                                    case AcqModes.MixScan:
                                        pszwork += "Mixed Scan";
                                        break;
                                    case AcqModes.Q3Scan:
                                        pszwork += "Q3 Scan";
                                        break;
                                    case AcqModes.Q3Sim:
                                        pszwork += "Q3 SIM";
                                        break;
                                    case AcqModes.Q1Scan:
                                        pszwork += "Q1 Scan";
                                        break;
                                    case AcqModes.Q1Sim:
                                        pszwork += "Q1 SIM";
                                        break;
                                    case AcqModes.ProductIonScan:
                                        pszwork += "Product Ion Scan";
                                        break;
                                    case AcqModes.MRM:
                                        pszwork += "MRM";
                                        break;
                                    case AcqModes.PrecursorIonScan:
                                        pszwork += "Precursor Ion Scan";
                                        break;
                                    case AcqModes.NeutralLosScan:
                                        pszwork += "Neutral Loss Scan";
                                        break;
                                }
                                // Polarity is refreshed only while the MRM parameter object is
                                // loaded. Otherwise the last value is kept, and it starts as None.
                                if (_tlmParamObj != null)
                                {
                                    polarity = _tlmParamObj.GetPolarity(peakDataTemp.Segment, peakDataTemp.EventNo);
                                }
                                if (Polarities.Positive == polarity)
                                {
                                    pszwork += "(+)";
                                }
                                else if (Polarities.Negative == polarity)
                                {
                                    pszwork += "(-)";
                                }
                            }

                            // The compound name comes from the one-entry lookup, so every row of a
                            // compound, reference-ion rows included, shows the same name.
                            pszwork += cmpTable[0].Name;

                            // Cut to 127 characters so that the label fits a 128-character buffer
                            // together with a terminator.
                            if (pszwork.Length > 127)
                            {
                                pszwork = pszwork.Remove(127);
                            }
                        }

                        if (Tool.Succeeded(hr))
                        {
                            // 各行の成分値の取得
                            FuncParam_SetResultInfoMSSub _act = new FuncParam_SetResultInfoMSSub();
                            // A new bundle is made for each row. All rows of a compound share the
                            // same result, sample, reference and QC objects.
                            _act.peakDataTemp = peakDataTemp;
                            // Results are 1-based by compound, so compound num reads entry num -
                            // 1.
                            _act.qurList = qurList[num - 1];
                            _act.sampleInfo = _sampleInfoObj;
                            _act.refIonInfo = prm_refIonInfo;
                            _act.ident = ident;
                            _act.compTable = new MassCompoundTable();
                            // compTable carries the one-entry lookup, and compTblParam below
                            // carries the entry from the full table. The builders read unit, group
                            // and threshold from the latter.
                            _act.compTable = cmpTable[0];
                            _act.colperformParam = colperformParam;
                            _act.QCCheck = QCCheck;
                            _act.quant = quant;
                            // Null when the compound has no internal standard or its IS peak was
                            // not identified. The builders then mark the Ex-ISTD fields as present
                            // with no value.
                            _act.ISTDPeakData = peakData_ISTD;
                            // GroupNo is 1-based, and 0 means the compound has no group.
                            if (compTable[num - 1].GroupNo != 0 && groupTblParam[compTable[num - 1].GroupNo - 1] != null)
                            {
                                // For example, GroupNo 3 picks groupTblParam[2].
                                _act.groupTblParam = groupTblParam[compTable[num - 1].GroupNo - 1];
                            }
                            else
                            {
                                _act.groupTblParam = null;
                            }
                            // Carries the energy computed above, or the one left by an earlier
                            // peak.
                            _act.dCE = dCE;

                            // The label is passed as a char array, and each builder turns it back
                            // into a string for field 0.
                            _act.targetChromatoLabel = pszwork.ToCharArray();
                            _act.compTblParam = compTable[num - 1];
                            _act.casNo = casNo;
                            _act.comment1 = comment1;
                            _act.comment2 = comment2;
                            _act.pCalCurve = pCalCurve;
                            if (Tool.IsLabSolutionsGCMS(m_strInstrumentType))
                            {
                                // nRefIonPeakNum goes in as nPeakIndex, so the GC peak-number
                                // field is that index plus 1. For example, a built peak with -1
                                // gets 0. num goes in as compID.
                                hr = SetResultInfoGCMSSub(out aryString, out pnStrTableValueEnable, out pdDoubleTableValue, out pnDoubleTableValueEnable, nRefIonPeakNum, _act, num);
                            }
                            else
                            {
                                // The slot index goes in as nPeakIndex, so the peak numbers of a
                                // compound run 1, 2, ... across its target peaks and then its
                                // reference peaks.
                                hr = SetResultInfoMsSub(out aryString, out pnStrTableValueEnable, out pdDoubleTableValue, out pnDoubleTableValueEnable, i, _act);
                            }

                            if (Tool.Succeeded(hr))
                            {
                                // Copies field j of the row into field j of column dataCount in
                                // all four tables.
                                for (int j = 0; j < MAX_RESIST_BUFFER_COUNT; j++)
                                {
                                    psaStrTableValue[j, dataCount] = aryString[j];
                                    psaStrTableValueEnable[j, dataCount] = pnStrTableValueEnable[j];
                                    psaDoubleTableValue[j, dataCount] = pdDoubleTableValue[j];
                                    psaDoubleTableValueEnable[j, dataCount] = pnDoubleTableValueEnable[j];
                                }
                            }

                            // dataCount moves forward even when the sub-call fails, so a failed
                            // row leaves its column at the initial empty values. This keeps the
                            // column numbers in step with idmax.
                            dataCount++;
                        }
                        if (Tool.Succeeded(hr))
                        {
                            // lMinEvStrMass is only assigned from entries whose StartMass is 0, so
                            // this sets hr to 0 and keeps the following rows going.
                            hr = (IoModuleResult)lMinEvStrMass;
                        }
                    }

                    // Clears the reference so that the next compound cannot see this compound's
                    // table.
                    if (cmpTable != null) cmpTable[0] = null;
                }
                // The TIC stage runs only on GC, where peakData was filled, and only while the
                // status is still a success after the compound rows.
                if (Tool.Succeeded(hr) && peakData.Count != 0)
                {
                    lcName = "";
                    // All TIC rows share this label. For example, a TIC entry found with EventNo 1
                    // gives "TIC(Ev1)".
                    lcName = "TIC(Ev" + TICevslNum + ")";

                    for (int p = 0; p < peakData.Count; p++)
                    {
                        // QC parameters are fetched again for each TIC row. Only QCCheck is passed
                        // on, and it feeds the judgement text.
                        QCCheckParam QCCheck = null;
                        if (Tool.Succeeded(hr) && compTable != null)
                        {
                            hr = _massDataProcObj.GetQCCheckResults(out List<QCCheckResult> QCCheckResult, (Int16)p);
                            hr = _massDataProcObj.GetQCCheckParam(out QCCheck);
                        }
                        string comment1 = "";
                        string comment2 = "";
                        if (Tool.IsLabSolutionsGCMS(m_strInstrumentType))
                        {
                            // Every TIC row takes its comments from the first compound of the
                            // table, not from a compound tied to the peak.
                            comment1 = compTable[0].Comment1.ToString();
                            comment2 = compTable[0].Comment2.ToString();
                        }

                        // The CAS text comes from the peak itself. The GC builder parses it
                        // without removing dashes for these rows.
                        string casNo = peakData[p].CasNo.ToString();

                        // For TIC rows, the compound-specific parts of the bundle are null, and
                        // refIonInfo is the instance left by the last compound.
                        FuncParam_SetResultInfoMSSub _act = new FuncParam_SetResultInfoMSSub();
                        _act.peakDataTemp = peakData[p];
                        _act.qurList = null;
                        _act.sampleInfo = _sampleInfoObj;
                        _act.refIonInfo = prm_refIonInfo;
                        _act.ident = null;
                        _act.compTable = null;
                        _act.colperformParam = colperformParam;
                        _act.QCCheck = QCCheck;
                        _act.quant = quant;
                        _act.ISTDPeakData = null;
                        _act.groupTblParam = null;
                        _act.dCE = dCE;

                        _act.targetChromatoLabel = lcName.ToCharArray();
                        // IdNo is 1-based into compTable. A peak with no valid compound gets an
                        // empty table entry, so the row code never reads null for it.
                        if (peakData[p].IdNo > 0 && peakData[p].IdNo <= compTable.Count)
                        {
                            // For example, IdNo 2 reads compTable[1]. The GC builder then uses
                            // that entry's name and unit for the TIC row.
                            _act.compTblParam = compTable[peakData[p].IdNo - 1];
                        }
                        else
                        {
                            // The default entry lets the builder read Unit, Name and IdNo without
                            // a null check.
                            _act.compTblParam = new MassCompoundTable();
                        }
                        _act.casNo = casNo;
                        _act.comment1 = comment1;
                        _act.comment2 = comment2;
                        _act.pCalCurve = null;
                        // Passed as compID. It is always 0 for TIC rows.
                        Int16 TICnum = 0;
                        if (Tool.IsLabSolutionsGCMS(m_strInstrumentType))
                        {
                            // Only GC rows are filled here. For other instruments, aryString still
                            // holds the previous row's values when it is copied below.
                            hr = SetResultInfoGCMSSub(out aryString, out pnStrTableValueEnable, out pdDoubleTableValue, out pnDoubleTableValueEnable, (Int16)p, _act, TICnum, true);
                        }

                        if (Tool.Succeeded(hr))
                        {
                            for (int j = 0; j < MAX_RESIST_BUFFER_COUNT; j++)
                            {
                                psaStrTableValue[j, dataCount] = aryString[j];
                                psaStrTableValueEnable[j, dataCount] = pnStrTableValueEnable[j];
                                psaDoubleTableValue[j, dataCount] = pdDoubleTableValue[j];
                                psaDoubleTableValueEnable[j, dataCount] = pnDoubleTableValueEnable[j];
                            }
                        }

                        // Each TIC entry takes one column, matching the peakData.Count added to
                        // idmax.
                        dataCount++;
                    }
                }

                if (Tool.Succeeded(hr))
                {
                    // File name, system name, instrument type and acquisition date form the table
                    // header passed to the XML writer.
                    string fileName = _fileObj.FileName;
                    // The cast and the call assume the file holds a GummInformationObject. A
                    // missing one makes the call fail on null.
                    string systemName = ((GummInformation.GummInformationObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.GummInformationObject")).GetSystemName();
                    // Fixed type text sent to the XML writer. It becomes "GCMS" only when the
                    // instrument check is true.
                    string instrumentType = "LCMSQP";
                    if (Tool.IsLabSolutionsGCMS(m_strInstrumentType))
                    {
                        instrumentType = "GCMS";
                    }
                    // Without a FilePropertyObject there is no acquisition date, so no table is
                    // written.
                    if (_getProperty == null)
                    {
                        hr = IoModuleResult.E_FAIL;
                        return hr;
                    }
                    // The acquisition date comes from the file property's generated date and time.
                    DateTime dateAcquired = _getProperty.GetFilePropTag().GeneratedDateTime;

                    // The writer receives the column count idmax and 200 fields per column,
                    // together with all four tables. Its status becomes the method's result.
                    hr = resultTableXML.SetResultInfo(out xmlDoc, fileName, systemName, instrumentType, dateAcquired, idmax, MAX_RESIST_BUFFER_COUNT, psaStrTableValue,
                                                      psaStrTableValueEnable, psaDoubleTableValue, psaDoubleTableValueEnable, XMLFullPath);
                }
            }

            // The status can come from the writer, from an early return, or from the last step of
            // the row stage.
            return hr;
        }


        /// <summary>
        /// Fills one LC/MS row. The order of fields below is the column layout the XML writer
        /// expects, so inserting or removing a field shifts every field after it.
        /// </summary>
        private IoModuleResult SetResultInfoMsSub(out string[] aryString, out int[] pnStrTableValueEnable,
                                                   out double[] pdDoubleTableValue, out int[] pnDoubleTableValueEnable,
                                                   Int16 nPeakIndex, FuncParam_SetResultInfoMSSub pFuncParam)
        {
            // Every call makes fresh arrays, so nothing from an earlier row can leak into this
            // one.
            aryString = new string[MAX_RESIST_BUFFER_COUNT];
            pnStrTableValueEnable = new int[MAX_RESIST_BUFFER_COUNT];
            pdDoubleTableValue = new Double[MAX_RESIST_BUFFER_COUNT];
            pnDoubleTableValueEnable = new int[MAX_RESIST_BUFFER_COUNT];
            // Strings start empty and every enable flag starts at 0, so a field this builder never
            // reaches stays unset.
            for (int i = 0; i < MAX_RESIST_BUFFER_COUNT; i++)
            {
                aryString[i] = string.Empty;
                pnStrTableValueEnable[i] = 0;
                pdDoubleTableValue[i] = 0;
                pnDoubleTableValueEnable[i] = 0;
            }

            // Starts as success. Only the helper calls change it, and the field writes go on
            // regardless of its value.
            IoModuleResult hr = IoModuleResult.S_OK;
            MassPeakTable peakDataTemp = pFuncParam.peakDataTemp;
            MassCompoundResults qurList = pFuncParam.qurList;
            FileProperty.SampleInfoObject sampleInfo = pFuncParam.sampleInfo;
            RefIonInfo sRefIonInfo = pFuncParam.refIonInfo;
            List<MassIdentTable> ident = pFuncParam.ident;
            MassCompoundTable pCompoundTable = pFuncParam.compTable;

            ColPerfomParam colperformParam = pFuncParam.colperformParam;
            QCCheckParam pQCCheckParam = pFuncParam.QCCheck;
            QuantitationParam quant = pFuncParam.quant;
            MassPeakTable ISTDPeakData = pFuncParam.ISTDPeakData;
            MassGroupTable groupTblParam = pFuncParam.groupTblParam;
            MassCompoundTable compTblParam = pFuncParam.compTblParam;

            // Running field position. Each field moves it by one and it must stay below
            // MAX_RESIST_BUFFER_COUNT, or a write throws IndexOutOfRangeException.
            int index = 0;
            string pszTemp = string.Empty;
            double dData = 0;
            int nEnable = 0;

            if (Tool.Succeeded(hr))
            {
                // Field 0 is the label, in the string table.
                aryString[index] = new string(pFuncParam.targetChromatoLabel);
                pnStrTableValueEnable[index] = 1;
                index++;

                // The peak number in the row is 1-based.
                pdDoubleTableValue[index] = nPeakIndex + 1;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // Starts as present with no value and becomes 1 only for a peak tied to a
                // compound.
                nEnable = 2;
                if (0 < peakDataTemp.IdNo)
                {
                    pdDoubleTableValue[index] = peakDataTemp.IdNo;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;


                // Rt is in milliseconds. Dividing by 60000 gives minutes, for example 90000
                // becomes 1.5.
                pdDoubleTableValue[index] = peakDataTemp.Rt / 60000.0;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.RelativeRt;
                pnDoubleTableValueEnable[index] = 2;
                index++;


                // The concentration is always marked as shown, even for a peak with no compound.
                pdDoubleTableValue[index] = peakDataTemp.Conc;
                pnDoubleTableValueEnable[index] = 1;
                index++;


                pszTemp = "";
                // The unit is shown only for an IdNo from 1 to this maximum. An empty compound
                // unit falls back to the method-wide unit name.
                Int32 nCompMax = _massDataProcObj.GetCompoundMax();
                if (compTblParam != null && 1 <= peakDataTemp.IdNo && peakDataTemp.IdNo <= nCompMax)
                {
                    pszTemp = compTblParam.Unit;
                    if (pszTemp == string.Empty && quant != null)
                    {
                        pszTemp = quant.UnitName;
                    }
                }

                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;


                // Area and height appear here and again further on, because the layout has two
                // positions for each.
                pdDoubleTableValue[index] = peakDataTemp.Area;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.Height;
                pnDoubleTableValueEnable[index] = 1;
                index++;


                // Start time in milliseconds changed to minutes. For example, 30000 becomes 0.5.
                pdDoubleTableValue[index] = peakDataTemp.T1 / 1000.0 / 60.0;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // End time uses the same conversion. 45000 becomes 0.75.
                pdDoubleTableValue[index] = peakDataTemp.T2 / 1000.0 / 60.0;//T2 peak end
                pnDoubleTableValueEnable[index] = 1;
                index++;


                // H1 and H2 are copied unscaled.
                pdDoubleTableValue[index] = peakDataTemp.H1;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.H2;
                pnDoubleTableValueEnable[index] = 1;
                index++;


                // The second area and height positions repeat the same peak values.
                pdDoubleTableValue[index] = peakDataTemp.Area;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.Height;
                pnDoubleTableValueEnable[index] = 1;
                index++;


                // Area and height ratios are copied as stored.
                pdDoubleTableValue[index] = peakDataTemp.AreaRatio;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.HeightRatio;
                pnDoubleTableValueEnable[index] = 1;
                index++;


                // Area and height percentages are copied as stored.
                pdDoubleTableValue[index] = peakDataTemp.AreaPct;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.HeightPct;
                pnDoubleTableValueEnable[index] = 1;
                index++;


                pszTemp = string.Empty;
                uint MarkFlag = peakDataTemp.PeakFlag;
                // Turns the peak's flag bits into mark text. Whatever the call returns is written,
                // even an empty string.
                _massDataProcObj.GetIngMarkFromFlag(out pszTemp, MarkFlag);
                aryString[index] = pszTemp;

                pnStrTableValueEnable[index] = 1;
                index++;


                // 成分名
                pszTemp = string.Empty;
                // A peak with IdNo 0, or a row without a compound entry, gets an empty name.
                if (peakDataTemp.IdNo != 0 && pCompoundTable != null)
                {
                    pszTemp = pCompoundTable.Name;
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // Group No / Group Name
                MassGroupTable pwGroupTable = null;
                Int16 wGroupNo = 0;
                // Upper bound for a valid GroupNo. A GroupNo of 0 or above it leaves the group
                // number at 0 and the name empty.
                Int32 nGroupMax = _massDataProcObj.GetGroupMax();
                List<MassGroupTable> GroupTable = null;
                if (compTblParam != null && 1 <= compTblParam.GroupNo && compTblParam.GroupNo <= nGroupMax)
                {
                    wGroupNo = compTblParam.GroupNo;
                    // The group table is fetched again for every row that has a group, and its
                    // status becomes hr.
                    hr = _massDataProcObj.GetGroupTable(out GroupTable, 1, -1, false);
                    if (GroupTable != null)
                    {
                        // GroupNo is 1-based, so group 2 is read from GroupTable[1].
                        pwGroupTable = GroupTable[wGroupNo - 1];
                    }
                }
                // The group number is marked as shown even when it is 0.
                pdDoubleTableValue[index] = wGroupNo;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                // The name is filled only when a group entry was found.
                if (pwGroupTable != null)
                {
                    pszTemp = pwGroupTable.Name;
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // Range1~Range2 / Range
                pdDoubleTableValue[index] = peakDataTemp.StartMass / 10000.0d;
                double dblStartMass = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // Math.Abs drops any sign of EndMass, so the number and the range text always show
                // a non-negative end mass.
                pdDoubleTableValue[index] = Math.Abs(peakDataTemp.EndMass) / 10000.0d;
                double dblEndMass = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // For example, 123.4567 and 45.1 give "123.46>45.10".
                pszTemp = GetMassRangeText(dblStartMass, dblEndMass);
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // Base-peak mass is scaled like the range masses. Its intensity is copied
                // unscaled.
                pdDoubleTableValue[index] = peakDataTemp.BasePeakMass / 10000.0d;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.BasePeakInt;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null)
                {
                    // RecoveryNew is stored times 100, so 9850 becomes 98.50.
                    pdDoubleTableValue[index] = qurList.RecoveryNew / 100.0;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Event number of the peak, copied as stored.
                pdDoubleTableValue[index] = peakDataTemp.EventNo;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                //IS Amount
                pdDoubleTableValue[index] = 1;
                // The IS amount starts at 1. Amount mode 1 uses the compound's first concentration
                // times its factor K, and otherwise the amount of the compound's IS group is used
                // when it is in range and non-zero. For example, GrNoIs 2 with IsAmount[1] of 0.5
                // gives 0.5.
                if (sampleInfo != null && pCompoundTable != null)
                {
                    // The factor-K product is used in this mode even when it is 0.
                    if (1 == sampleInfo.IsAmountMode)
                    {
                        pdDoubleTableValue[index] = pCompoundTable.Conc[0] * pCompoundTable.FactorK;
                    }
                    else if (1 <= pCompoundTable.GrNoIs && pCompoundTable.GrNoIs <= sampleInfo.IsAmount.Length && 0 != sampleInfo.IsAmount[pCompoundTable.GrNoIs - 1])
                    {
                        pdDoubleTableValue[index] = sampleInfo.IsAmount[pCompoundTable.GrNoIs - 1];
                    }
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // With no sample object, each sample field keeps 0, or an empty string for text,
                // but is still marked as shown.
                if (sampleInfo != null)
                {
                    pdDoubleTableValue[index] = sampleInfo.DilutionFactor;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                if (sampleInfo != null)
                {
                    pdDoubleTableValue[index] = sampleInfo.SampleAmount;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;


                if (sampleInfo != null)
                {
                    pdDoubleTableValue[index] = sampleInfo.Level;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;


                if (sampleInfo != null)
                {
                    // The tray name goes into the string table, not the double table.
                    aryString[index] = sampleInfo.TrayName;
                }
                pnStrTableValueEnable[index] = 1;
                index++;


                int nData = 0;

                if (sampleInfo != null)
                {
                    // A vial number that cannot be parsed as an integer is shown as 0.
                    Int32.TryParse(sampleInfo.VialNumber, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out nData);
                    pdDoubleTableValue[index] = nData;

                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                if (sampleInfo != null)
                {
                    pdDoubleTableValue[index] = sampleInfo.InjectionVolume;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                //CE
                pnDoubleTableValueEnable[index] = 2;
                // A collision energy of exactly 0 cannot be told apart from none, so it is shown
                // as present with no value.
                if (pFuncParam.dCE != 0)
                {
                    pdDoubleTableValue[index] = pFuncParam.dCE;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // Plate counts of types 0, then a placeholder, then 1 to 8 and 15. The same order
                // repeats for height plates, height-equivalent and resolution.
                hr = GetNumberTheoPlateValue(out dData, out nEnable, 0, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // An empty placeholder is kept after type 0 so the column positions match the GC
                // layout, which puts type 9 in this place.
                pdDoubleTableValue[index] = 0;
                pnDoubleTableValueEnable[index] = 2;
                index++;

                // Each helper call replaces hr, but the field is written from dData and nEnable
                // either way.
                hr = GetNumberTheoPlateValue(out dData, out nEnable, 1, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 2, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 3, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 4, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 5, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 6, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 7, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 8, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 15, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Height-based plate counts follow in the same type order, using flag bit 4
                // instead of bit 2.
                hr = GetHeightTheoPlateValue(out dData, out nEnable, 0, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Placeholder for the height group, matching the GC layout's type 9 position.
                pdDoubleTableValue[index] = 0;
                pnDoubleTableValueEnable[index] = 2;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 1, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 2, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 3, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 4, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 5, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 6, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 7, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 8, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 15, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Height-equivalent is computed from the height-based plate counts, so its error
                // test also uses flag bit 4.
                hr = GetMeterTheoPlateValue(out dData, out nEnable, 0, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                pnDoubleTableValueEnable[index] = 2;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 1, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 2, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 3, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 4, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 5, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 6, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 7, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 8, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 15, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Resolution values follow in the same order, tested against flag bit 16.
                hr = GetResolutionValue(out dData, out nEnable, 0, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Placeholder for the resolution group, in the GC layout's type 9 position.
                pdDoubleTableValue[index] = 0;
                pnDoubleTableValueEnable[index] = 2;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 1, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 2, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 3, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 4, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 5, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 6, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 7, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 8, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 15, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Bits of ColchkErrFlag[0] mark column-check failures. When one is set, the value
                // is shown as not available (enable 2) and not as 0.
                if ((peakDataTemp.ColchkErrFlag[0] & 1) > 0)
                {
                    pdDoubleTableValue[index] = 0;
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.KPrime;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // Bit 32 of the type-0 flag word hides the separation factor.
                if ((peakDataTemp.ColchkErrFlag[0] & 32) > 0)
                {
                    pdDoubleTableValue[index] = 0;
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.SeparationFactor;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // Bit 8 of the type-0 flag word hides the tailing factor.
                if ((peakDataTemp.ColchkErrFlag[0] & 8) > 0)
                {
                    pdDoubleTableValue[index] = 0;
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.TailingFactor;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // Bit 64 of the type-0 flag word hides the second tailing factor.
                if ((peakDataTemp.ColchkErrFlag[0] & 64) > 0)
                {
                    pdDoubleTableValue[index] = 0;
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.TailingFactor10;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // The user-defined tailing factor is tested against flag word 15, not word 0,
                // which is the same index the plate helpers use for type 15.
                if ((peakDataTemp.ColchkErrFlag[15] & 8) > 0)
                {
                    pdDoubleTableValue[index] = 0;
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.TailingFactorUser;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // Each width is an end time minus a start time in milliseconds, changed to
                // minutes.
                pdDoubleTableValue[index] = (peakDataTemp.TUsp_e - peakDataTemp.TUsp_s) / 1000.0 / 60.0;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = (peakDataTemp.T5_e - peakDataTemp.T5_s) / 1000.0 / 60.0;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = (peakDataTemp.T10_e - peakDataTemp.T10_s) / 1000.0 / 60.0;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = (peakDataTemp.T50_e - peakDataTemp.T50_s) / 1000.0 / 60.0;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // Time from a start point to the peak apex in minutes. For example, Rt 90000 and
                // T5_s 84000 give 0.1.
                pdDoubleTableValue[index] = (peakDataTemp.Rt - peakDataTemp.T5_s) / 1000.0 / 60.0;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = (peakDataTemp.Rt - peakDataTemp.T10_s) / 1000.0 / 60.0;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = (peakDataTemp.Rt - peakDataTemp.T50_s) / 1000.0 / 60.0;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // Unlike the GC builder, this layout writes these differences even when the start
                // time is 0.
                pdDoubleTableValue[index] = (peakDataTemp.Rt - peakDataTemp.TUserResolution_s) / 1000.0 / 60.0;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // Bit 0x10 of ConcCalcFlag shows the difference value. Without results the field
                // is present with no value.
                if (qurList != null && (qurList.ConcCalcFlag & 0x10) != 0)
                {
                    pdDoubleTableValue[index] = qurList.Diff;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // Bit 0x04 of ConcCalcFlag shows the accuracy value.
                if (qurList != null && (qurList.ConcCalcFlag & 0x04) != 0)
                {
                    pdDoubleTableValue[index] = qurList.Accuracy;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // Bit 0x40 of ConcCalcFlag shows the deviation value.
                if (qurList != null && (qurList.ConcCalcFlag & 0x40) != 0)
                {
                    pdDoubleTableValue[index] = qurList.Deviation;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Bits of CalcFlag show which S/N, noise, DL and QL values were computed. Values
                // not computed are marked unavailable.
                if ((peakDataTemp.CalcFlag & 0x04) != 0)
                {
                    pdDoubleTableValue[index] = peakDataTemp.SnRatio;
                    nEnable = 1;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Bit 0x08 of CalcFlag shows the noise value.
                if ((peakDataTemp.CalcFlag & 0x08) != 0)
                {
                    pdDoubleTableValue[index] = peakDataTemp.Noise;
                    nEnable = 1;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if ((peakDataTemp.CalcFlag & 0x10) != 0)
                {
                    pdDoubleTableValue[index] = peakDataTemp.DetectLimit;
                    nEnable = 1;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if ((peakDataTemp.CalcFlag & 0x20) != 0)
                {
                    pdDoubleTableValue[index] = peakDataTemp.QuantLimit;
                    nEnable = 1;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pszTemp = string.Empty;
                nEnable = 2;
                // Judgement text needs both QC parameters and results. Without them the field is
                // present with no value.
                if (pQCCheckParam != null && qurList != null)
                {
                    Tool.Tool_GetJudgementString(out pszTemp, pQCCheckParam.CheckFlag, qurList.ConcCalcFlag, qurList.QuError, qurList.Conc, peakDataTemp.QuantLimit, peakDataTemp.DetectLimit);
                    nEnable = 1;
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = nEnable;
                index++;

                // Reference Peak
                // SUIMT-82
                double dSetStartMass = 0;
                // Each reference block holds seven fields: set start mass, set end mass, range
                // text, ratio window, actual ratio, pass/fail and intensity. Blocks 1 to 5 read
                // entries 0 to 4.
                if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.lSetMass[0] / 10000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                // Kept so the range text can be built from the values already written.
                dSetStartMass = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                double dSetEndMass = 0;
                if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = Math.Abs(sRefIonInfo.lSetEndMass[0]) / 10000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                dSetEndMass = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                // Range text is built only when the reference exists. Otherwise the field stays
                // empty but marked shown.
                if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                {
                    pszTemp = GetMassRangeText(dSetStartMass, dSetEndMass);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;



                double dRatioStart1 = 0;
                double dRatioEnd1 = 0;
                pszTemp = string.Empty;
                // The reference-ion ratio window uses ident[k] for reference k, but always takes
                // its mode from ident[0]. A mode of 0, or GC with default mode 3, falls back to
                // the method default.
                if (ident != null && 1 <= sRefIonInfo.nRefIonNum)
                {
                    short ArMode = ident[0].ArMode;
                    if (0 == ArMode || (3 == sRefIonInfo.nDefaultArMode && m_strInstrumentType == MassType.GCMS.ToString()))
                    {
                        ArMode = sRefIonInfo.nDefaultArMode;
                    }
                    if (Tool.Succeeded(hr))
                    {
                        // Tolerances from ident entry 0 and the method defaults give the window in
                        // display units.
                        hr = GetRefIonRatioForMS(out dRatioStart1, out dRatioEnd1, ArMode,
                            ident[0].RInt,
                            sRefIonInfo.nDefaultAbsIonRatio,
                            sRefIonInfo.nDefaultRelIonRatio,
                            ident[0].AbsRi,
                            ident[0].RelRi);
                    }
                    // Window text with two decimals. For example, 40 and 60 give "40.00 - 60.00",
                    // and mode None gives "-1.00 - -1.00".
                    pszTemp = String.Format("{0:F2} - {1:F2}",
                       (float)dRatioStart1, (float)dRatioEnd1);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                {
                    // The actual ratio is stored times 1000, so 45500 becomes 45.5.
                    pdDoubleTableValue[index] = sRefIonInfo.lActRatio[0] / 1000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                {
                    // A stored result is always one of the two texts. Only a missing reference
                    // leaves the field empty.
                    if (sRefIonInfo.bSuccess[0])
                    {
                        pszTemp = "Pass";
                    }
                    else
                    {
                        pszTemp = "Fail";
                    }
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;


                if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.dActInt[0];
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                double dSetStartMass2 = 0;
                // Block 2 repeats the pattern for entry 1 and needs at least two reference
                // results.
                if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.lSetMass[1] / 10000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                dSetStartMass2 = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                double dSetEndMass2 = 0;
                if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = Math.Abs(sRefIonInfo.lSetEndMass[1]) / 10000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                dSetEndMass2 = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                {
                    pszTemp = GetMassRangeText(dSetStartMass2, dSetEndMass2);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;


                double dRatioStart2 = 0;
                double dRatioEnd2 = 0;
                pszTemp = string.Empty;
                // The window for reference 2 reads ident[1] for its tolerances, while the mode
                // still comes from ident[0].
                if (ident != null && sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                {
                    short ArMode = ident[0].ArMode;
                    if (0 == ArMode || (3 == sRefIonInfo.nDefaultArMode && m_strInstrumentType == MassType.GCMS.ToString()))
                    {
                        ArMode = sRefIonInfo.nDefaultArMode;
                    }
                    if (Tool.Succeeded(hr))
                    {
                        // An earlier failed status skips this call, so the window stays 0 and the
                        // text shows "0.00 - 0.00".
                        hr = GetRefIonRatioForMS(out dRatioStart2, out dRatioEnd2, ArMode,
                            ident[1].RInt,
                            sRefIonInfo.nDefaultAbsIonRatio,
                            sRefIonInfo.nDefaultRelIonRatio,
                            ident[1].AbsRi,
                            ident[1].RelRi);
                    }
                    pszTemp = String.Format("{0:F2} - {1:F2}",
                       (float)dRatioStart2, (float)dRatioEnd2);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.lActRatio[1] / 1000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                {
                    if (sRefIonInfo.bSuccess[1])
                    {
                        pszTemp = "Pass";
                    }
                    else
                    {
                        pszTemp = "Fail";
                    }
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.dActInt[1];
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                double dSetStartMass3 = 0;
                // Block 3 repeats the pattern for entry 2 and needs at least three reference
                // results.
                if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.lSetMass[2] / 10000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                dSetStartMass3 = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                double dSetEndMass3 = 0;
                if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = Math.Abs(sRefIonInfo.lSetEndMass[2]) / 10000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                dSetEndMass3 = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                {
                    pszTemp = GetMassRangeText(dSetStartMass3, dSetEndMass3);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;


                double dRatioStart3 = 0;
                double dRatioEnd3 = 0;
                pszTemp = string.Empty;
                if (ident != null && sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                {
                    short ArMode = ident[0].ArMode;
                    if (0 == ArMode || (3 == sRefIonInfo.nDefaultArMode && m_strInstrumentType == MassType.GCMS.ToString()))
                    {
                        ArMode = sRefIonInfo.nDefaultArMode;
                    }
                    if (Tool.Succeeded(hr))
                    {
                        // Tolerances from ident[2], with the mode from ident[0].
                        hr = GetRefIonRatioForMS(out dRatioStart3, out dRatioEnd3, ArMode,
                            ident[2].RInt,
                            sRefIonInfo.nDefaultAbsIonRatio,
                            sRefIonInfo.nDefaultRelIonRatio,
                            ident[2].AbsRi,
                            ident[2].RelRi);
                    }
                    pszTemp = String.Format("{0:F2} - {1:F2}",
                       (float)dRatioStart3, (float)dRatioEnd3);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.lActRatio[2] / 1000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                {
                    if (sRefIonInfo.bSuccess[2])
                    {
                        pszTemp = "Pass";
                    }
                    else
                    {
                        pszTemp = "Fail";
                    }
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.dActInt[2];
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                double dSetStartMass4 = 0;
                // Block 4 repeats the pattern for entry 3 and needs at least four reference
                // results.
                if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.lSetMass[3] / 10000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                dSetStartMass4 = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                double dSetEndMass4 = 0;
                if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = Math.Abs(sRefIonInfo.lSetEndMass[3]) / 10000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                dSetEndMass4 = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                {
                    pszTemp = GetMassRangeText(dSetStartMass4, dSetEndMass4);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;


                double dRatioStart4 = 0;
                double dRatioEnd4 = 0;
                pszTemp = string.Empty;
                if (ident != null && sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                {
                    short ArMode = ident[0].ArMode;
                    if (0 == ArMode || (3 == sRefIonInfo.nDefaultArMode && m_strInstrumentType == MassType.GCMS.ToString()))
                    {
                        ArMode = sRefIonInfo.nDefaultArMode;
                    }
                    if (Tool.Succeeded(hr))
                    {
                        // Tolerances from ident[3], with the mode from ident[0].
                        hr = GetRefIonRatioForMS(out dRatioStart4, out dRatioEnd4, ArMode,
                            ident[3].RInt,
                            sRefIonInfo.nDefaultAbsIonRatio,
                            sRefIonInfo.nDefaultRelIonRatio,
                            ident[3].AbsRi,
                            ident[3].RelRi);
                    }
                    pszTemp = String.Format("{0:F2} - {1:F2}",
                       (float)dRatioStart4, (float)dRatioEnd4);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.lActRatio[3] / 1000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                {
                    if (sRefIonInfo.bSuccess[3])
                    {
                        pszTemp = "Pass";
                    }
                    else
                    {
                        pszTemp = "Fail";
                    }
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.dActInt[3];
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                double dSetStartMass5 = 0;
                // Block 5 repeats the pattern for entry 4 and needs all five reference results.
                if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.lSetMass[4] / 10000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                dSetStartMass5 = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                double dSetEndMass5 = 0;
                if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = Math.Abs(sRefIonInfo.lSetEndMass[4]) / 10000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                dSetEndMass5 = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                {
                    pszTemp = GetMassRangeText(dSetStartMass5, dSetEndMass5);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;


                double dRatioStart5 = 0;
                double dRatioEnd5 = 0;
                pszTemp = string.Empty;
                if (ident != null && sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                {
                    short ArMode = ident[0].ArMode;
                    if (0 == ArMode || (3 == sRefIonInfo.nDefaultArMode && m_strInstrumentType == MassType.GCMS.ToString()))
                    {
                        ArMode = sRefIonInfo.nDefaultArMode;
                    }
                    if (Tool.Succeeded(hr))
                    {
                        // Tolerances from ident[4], with the mode from ident[0].
                        hr = GetRefIonRatioForMS(out dRatioStart5, out dRatioEnd5, ArMode,
                            ident[4].RInt,
                            sRefIonInfo.nDefaultAbsIonRatio,
                            sRefIonInfo.nDefaultRelIonRatio,
                            ident[4].AbsRi,
                            ident[4].RelRi);
                    }
                    pszTemp = String.Format("{0:F2} - {1:F2}",
                        (float)dRatioStart5, (float)dRatioEnd5);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.lActRatio[4] / 1000.0d;
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pszTemp = string.Empty;
                if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                {
                    if (sRefIonInfo.bSuccess[4])
                    {
                        pszTemp = "Pass";
                    }
                    else
                    {
                        pszTemp = "Fail";
                    }
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                {
                    pdDoubleTableValue[index] = sRefIonInfo.dActInt[4];
                }
                else
                {
                    pdDoubleTableValue[index] = 0.0d;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;
                // #Ex-ISTD
                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // The IS area is shown only when it is positive. A zero area from the IS peak
                // counts as no value.
                if (peakDataTemp.IdNo > 0 && ISTDPeakData != null)
                {
                    pdDoubleTableValue[index] = ISTDPeakData.Area;
                    if (0 < pdDoubleTableValue[index])
                    {
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Ex-ISTD Height
                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (peakDataTemp.IdNo > 0 && ISTDPeakData != null)
                {
                    pdDoubleTableValue[index] = ISTDPeakData.Height;
                    if (0 < pdDoubleTableValue[index])
                    {
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                //SPLITIS
                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // A StdId of 0 or less is shown as present with no value.
                if (pCompoundTable != null && 0 < pCompoundTable.StdId)
                {
                    pdDoubleTableValue[index] = pCompoundTable.StdId;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                //PEAKCOEFF
                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // The peak coefficient is shown whenever a compound entry exists, even when it is
                // 0.
                if (pCompoundTable != null)
                {
                    pdDoubleTableValue[index] = pCompoundTable.PeakCoeff;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                //FACTORK
                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // Factor K follows the same rule as the peak coefficient.
                if (pCompoundTable != null)
                {
                    pdDoubleTableValue[index] = pCompoundTable.FactorK;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;
                //RELRTPEAK
                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // The relative-Rt peak ID is shown only when relative Rt is on, its reference is a
                // peak ID, and that ID is positive.
                if (colperformParam != null && (int)Calvetix.LabSolutions.IO.Generic.ERelRtFlag.eRelRtFlag_On == colperformParam.RelativeRtFlag &&
                    (int)Calvetix.LabSolutions.IO.Generic.ERelRtRefrtFlag.eRelRtRefrtFlag_PeakID == colperformParam.RelativeRtRefrtFlag &&
                    0 < colperformParam.RelativeRtPeakID)
                {
                    pdDoubleTableValue[index] = colperformParam.RelativeRtPeakID;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;
                //Custom Parameters
                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // Ten custom parameters fill ten fields in order, from CustomParam[0] to
                // CustomParam[9]. Each is shown only when results exist.
                if (qurList != null)
                {
                    pdDoubleTableValue[index] = qurList.CustomParam[0];
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null)
                {
                    pdDoubleTableValue[index] = qurList.CustomParam[1];
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null)
                {
                    pdDoubleTableValue[index] = qurList.CustomParam[2];
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null)
                {
                    pdDoubleTableValue[index] = qurList.CustomParam[3];
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null)
                {
                    pdDoubleTableValue[index] = qurList.CustomParam[4];
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null)
                {
                    pdDoubleTableValue[index] = qurList.CustomParam[5];
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null)
                {
                    pdDoubleTableValue[index] = qurList.CustomParam[6];
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null)
                {
                    pdDoubleTableValue[index] = qurList.CustomParam[7];
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null)
                {
                    pdDoubleTableValue[index] = qurList.CustomParam[8];
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null)
                {
                    pdDoubleTableValue[index] = qurList.CustomParam[9];
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;
            }

            return hr;
        }

        /// <summary>
        /// Returns the theoretical-plate value of type wType, or 0 with enable 2 when bit 2 of its
        /// column-check flag is set, or when all column performance is off. A wType of 16 or more
        /// returns E_INVALIDARG and leaves enable at 0.
        /// </summary>
        private IoModuleResult GetNumberTheoPlateValue(out double pdData, out int pnEnable, ushort wType, FuncParam_SetResultInfoMSSub pFuncParam, ushort[] pwColchkErrFlag, double[] pNumberTheoPlate, bool bColPerformAllOff = false)
        {
            IoModuleResult hr = IoModuleResult.S_OK;
            pdData = 0;
            pnEnable = 0;

            // The flag and value arrays are read by wType, so the type must be below 16. A larger
            // type returns with value 0 and enable 0.
            if (16 <= wType)
            {
                hr = IoModuleResult.E_INVALIDARG;
            }

            if (Tool.Succeeded(hr))
            {
                double d = 0;
                short i = 1;

                // bColPerformAllOff comes only from the GC builder. The LC/MS builder leaves it
                // false.
                if ((pwColchkErrFlag[wType] & 2) > 0 || bColPerformAllOff)
                {
                    // エラーの場合は、0にする
                    d = 0;
                    i = 2;
                }
                else
                {
                    // The plate count is returned as stored, with no scaling.
                    d = pNumberTheoPlate[wType];
                    i = 1;
                }

                pdData = d;
                pnEnable = i;
            }

            return hr;
        }

        /// <summary>
        /// Same as GetNumberTheoPlateValue, but flag bit 4 is tested.
        /// </summary>
        private IoModuleResult GetHeightTheoPlateValue(out double pdData, out int pnEnable, ushort wType, FuncParam_SetResultInfoMSSub pFuncParam, ushort[] pwColchkErrFlag, double[] pHeightTheoPlate, bool bColPerformAllOff = false)
        {
            IoModuleResult hr = IoModuleResult.S_OK;
            pdData = 0;
            pnEnable = 0;

            if (wType >= 16)
            {
                hr = IoModuleResult.E_INVALIDARG;
            }

            if (Tool.Succeeded(hr))
            {
                double d = 0;
                short i = 1;

                // Bit 4 of the type's flag word hides height-based counts, and
                // GetMeterTheoPlateValue uses the same bit.
                if ((pwColchkErrFlag[wType] & 4) > 0 || bColPerformAllOff)
                {
                    // エラーの場合は、0にする
                    d = 0;
                    i = 2;
                }
                else
                {
                    // Height-based plate count is returned as stored.
                    d = pHeightTheoPlate[wType];
                    i = 1;
                }

                pdData = d;
                pnEnable = i;
            }

            return hr;
        }

        //-----------------------------------------------------------------------
        //	サブルーチン名   : SetResultInfoGCMSSub
        //	機能             : GCMSの分析結果パラメータのセット
        //	処理概要         :
        //	注意事項         : None.
        private IoModuleResult SetResultInfoGCMSSub(out string[] aryString,
                                                             out int[] pnStrTableValueEnable,
                                                             out double[] pdDoubleTableValue,
                                                             out int[] pnDoubleTableValueEnable,
                                                             Int16 nPeakIndex, FuncParam_SetResultInfoMSSub pFuncParam, Int16 compID, bool isMCPeakData = false)
        {
            // Fresh arrays for each row, as in the LC/MS builder, so nothing carries over between
            // rows.
            aryString = new string[MAX_RESIST_BUFFER_COUNT];
            pnStrTableValueEnable = new int[MAX_RESIST_BUFFER_COUNT];
            pdDoubleTableValue = new Double[MAX_RESIST_BUFFER_COUNT];
            pnDoubleTableValueEnable = new int[MAX_RESIST_BUFFER_COUNT];

            for (int i = 0; i < MAX_RESIST_BUFFER_COUNT; i++)
            {
                aryString[i] = string.Empty;
                pnStrTableValueEnable[i] = 0;
                pdDoubleTableValue[i] = 0;
                pnDoubleTableValueEnable[i] = 0;
            }

            IoModuleResult hr = IoModuleResult.S_OK;
            MassPeakTable peakDataTemp = pFuncParam.peakDataTemp;
            MassCompoundResults qurList = pFuncParam.qurList;
            FileProperty.SampleInfoObject sampleInfo = pFuncParam.sampleInfo;
            RefIonInfo sRefIonInfo = pFuncParam.refIonInfo;
            List<MassIdentTable> ident = pFuncParam.ident;
            MassCompoundTable pCompoundTable = pFuncParam.compTable;

            ColPerfomParam colperformParam = pFuncParam.colperformParam;
            QCCheckParam pQCCheckParam = pFuncParam.QCCheck;
            QuantitationParam quant = pFuncParam.quant;
            MassPeakTable ISTDPeakData = pFuncParam.ISTDPeakData;
            MassGroupTable groupTblParam = pFuncParam.groupTblParam;
            MassCompoundTable compTblParam = pFuncParam.compTblParam;

            int index = 0;
            string pszTemp = string.Empty;
            double dData = 0;
            int nEnable = 0;

            // A missing column-performance setting turns off every plate and resolution field of
            // the row and the relative Rt.
            bool bColPerformAllOff = false;
            if (colperformParam == null)
            {
                bColPerformAllOff = true;
            }

            bool isIS = false;
            // Copied once and used for the IS area and height fields. The SI rule below also
            // depends on it through isIS.
            Int32 idNo = peakDataTemp.IdNo;

            // isIS is set when identification failed or the retention time overlapped. It decides
            // below whether the computed SI is shown.
            if (qurList != null && idNo > 0)
            {
                if ((qurList.IdError & (int)QuantiError.QUANTI_E_NOIDENTIFIED) != 0 ||
                    (qurList.IdError & (int)QuantiError.QUANTI_E_RETNOVERLAP) != 0)
                {
                    isIS = true;
                }
            }

            if (Tool.Succeeded(hr))
            {
                // Field 0 is the label. The GC label is the compound name, or "TIC(Ev..)" for TIC
                // rows.
                aryString[index] = new string(pFuncParam.targetChromatoLabel);
                pnStrTableValueEnable[index] = 1;
                index++;

                // The peak number is nPeakIndex plus 1, as described at each call.
                pdDoubleTableValue[index] = nPeakIndex + 1;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                nEnable = 2;
                if (0 < peakDataTemp.IdNo)
                {
                    pdDoubleTableValue[index] = peakDataTemp.IdNo;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                /* Component Name */
                pszTemp = string.Empty;
                // For TIC rows the name comes from the compound entry when IdNo is from 1 up to
                // that entry's IdNo. Otherwise the peak's own Name is used.
                if (isMCPeakData)
                {
                    // MC用
                    Int16 peakCompID = peakDataTemp.IdNo;
                    if ((null != compTblParam) && (1 <= peakCompID) && (peakCompID <= compTblParam.IdNo))
                    {
                        // With bit 0x01000000 of PeakFlag set, the compound name is put in
                        // parentheses. For example, X becomes "(X)".
                        if (0x01000000 == (peakDataTemp.PeakFlag & 0x01000000))
                        {
                            pszTemp = "(" + compTblParam.Name + ")";
                        }
                        else
                        {
                            pszTemp = compTblParam.Name;
                        }
                    }
                    else
                    {
                        // A TIC row whose IdNo does not fit takes the name stored on the peak
                        // itself.
                        pszTemp = peakDataTemp.Name;
                    }
                }
                else
                {
                    // Compound rows show the name only for a peak tied to a compound with an
                    // entry.
                    if (peakDataTemp.IdNo != 0 && pCompoundTable != null)
                    {
                        pszTemp = pCompoundTable.Name;
                    }
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;


                // Retention time in milliseconds shown in minutes, so 90000 becomes 1.5.
                pdDoubleTableValue[index] = peakDataTemp.Rt / 60000.0d;
                pnDoubleTableValueEnable[index] = 1;
                index++;


                dData = 0.0d;
                float rI = 0.0f;
                // The float index is promoted to double before rounding. Math.Round rounds halves
                // to even, so 1234.5 becomes 1234 and 1235.5 becomes 1236.
                _massDataProcObj.GetCalculatedRetIndex(peakDataTemp.Rt, out rI);
                // The retention index is rounded to a whole number.
                dData = Math.Round(rI);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                if (isMCPeakData)
                {
                    // TIC rows have no expected retention time, so the field is present with no
                    // value.
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    // Expected retention time of the compound, from milliseconds to minutes.
                    // Without an entry it shows 0.
                    pdDoubleTableValue[index] = (pCompoundTable != null) ? pCompoundTable.Rt / 1000.0d / 60.0d : 0.0d;
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                // Relative Rt
                if ((0x04 != (peakDataTemp.CalcFlag & 0x04)) ||
                    ((0x80 == (peakDataTemp.ColchkErrFlag[0] & 0x80))) || bColPerformAllOff || (0 == colperformParam.RelativeRtFlag))
                {
                    // The || operands are tested left to right, so when the column-performance
                    // setting is null, bColPerformAllOff ends the test before RelativeRtFlag is
                    // read.
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.RelativeRt;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // Conc.
                if (qurList != null && 0x2000 == (qurList.IdError & 0x2000))
                {
                    // エラーの場合、表示しない
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    // TIC rows have no results, so their concentration is always shown.
                    pdDoubleTableValue[index] = peakDataTemp.Conc;
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                // Conc. Unit
                pszTemp = string.Empty;
                // TIC rows take the unit from their compound entry without the IdNo range test.
                Int32 nCompMax = _massDataProcObj.GetCompoundMax();
                if (compTblParam != null)
                {
                    if (((1 <= peakDataTemp.IdNo) && (peakDataTemp.IdNo <= nCompMax)) || isMCPeakData)
                    {
                        pszTemp = compTblParam.Unit;
                        if (pszTemp == string.Empty && quant != null)
                        {
                            pszTemp = quant.UnitName;
                        }
                    }
                }

                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // Range1~Range2
                double dblStartMass = peakDataTemp.StartMass / 10000.0d;
                // Unlike the numeric range fields later, the end mass keeps its sign here before
                // it is formatted.
                double dblEndMass = peakDataTemp.EndMass / 10000.0d;
                // For TIC entries with both masses 0 the text is "TIC", and with only the start
                // mass it is that mass alone.
                pszTemp = GetMassRangeGCMSText(dblStartMass, dblEndMass);
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // Area, height, their percentages and Ah are copied as stored.
                pdDoubleTableValue[index] = peakDataTemp.Area;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.Height;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.AreaPct;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.HeightPct;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // Ah is copied as stored, like the fields before it.
                pdDoubleTableValue[index] = peakDataTemp.Ah;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // 1nd Column
                Int32 nCas = pFuncParam.casNo.Length;
                Int64 lCasNo;
                Int32 index_CasNo;
                {
                    // The CAS text needs more than 3 characters. Shorter text, including an empty
                    // one, gives the fixed zero form.
                    if (isMCPeakData)
                    {
                        if (nCas > 3)
                        {
                            // The CAS number digits are split as number/1000, (number%1000)/10,
                            // and number%10. For example, 50000 gives "50     -0 -0". A string of
                            // 3 characters or fewer gives the all-zero form.
                            Int32.TryParse(pFuncParam.casNo, out index_CasNo);
                            // This parses the text as given. A text with dashes fails to parse and
                            // gives 0, so it shows "0      -0 -0".
                            aryString[index] = String.Format("{0, -7}", (index_CasNo / 1000)) + "-" +
                                String.Format("{0, -2}", (index_CasNo % 1000 / 10)) + "-" +
                                String.Format("{0, -1}", (index_CasNo % 10));
                        }
                        else
                        {
                            aryString[index] = "0      -0 -0";
                        }
                    }
                    else
                    {
                        if (nCas > 3)
                        {
                            // Dashes are removed first. For example, "7732-18-5" becomes 7732185
                            // and is shown as "7732   -18-5".
                            Int64.TryParse(pFuncParam.casNo.Replace("-", ""), out lCasNo);
                            aryString[index] = String.Format("{0, -7}", (lCasNo / 1000)) + "-" +
                                String.Format("{0, -2}", (lCasNo % 1000 / 10)) + "-" +
                                String.Format("{0, -1}", (lCasNo % 10));
                        }
                        else
                        {
                            aryString[index] = "0      -0 -0";
                        }
                    }

                }
                pnStrTableValueEnable[index] = 1;
                index++;

                // 2nd Column
                pszTemp = string.Empty;
                if (!isMCPeakData)
                {
                    if (compTblParam != null && 1 <= peakDataTemp.IdNo)
                    {
                        // The type text comes from the resources. A type not listed falls back to
                        // the target text.
                        switch (compTblParam.Type)
                        {
                            case PeakTypes.Ref:
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_TYPEREFERENCE);
                                break;
                            case PeakTypes.Is:
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_TYPEIS);
                                break;
                            case PeakTypes.Target:
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_TYPETARGET);
                                break;
                            case PeakTypes.IsRef:
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_TYPEISREF);
                                break;
                            case PeakTypes.SurrogateSmc:
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_SURROGATE);
                                break;
                            default:
                                // Shares the target text with the Target case.
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_TYPETARGET);
                                break;
                        }
                    }
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // 3rd Column
                pszTemp = string.Empty;
                if (!isMCPeakData)
                {
                    if (pFuncParam.pCalCurve != null)
                    {
                        // The curve type is shown as text from the resources. A function value not
                        // listed leaves the field empty.
                        switch (pFuncParam.pCalCurve.Function)
                        {
                            case (Int32)MassCalibCurveType.eLinear:        /* 線形 */
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_LINEAR);
                                break;
                            case (Int32)MassCalibCurveType.eMultiLinear:        /* 線形(原点通る) */
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_MULTILINEAR);
                                break;
                            case (Int32)MassCalibCurveType.e2ndOrder:        /* 2次 */
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_2NDORDER);
                                break;
                            case (Int32)MassCalibCurveType.e3rdOrder:        /* 3次 */
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_3RDORDER);
                                break;
                            case (Int32)MassCalibCurveType.eAverRf:        /* Average RF */
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_AVERRF);
                                break;
                            case (Int32)MassCalibCurveType.eExponential:        /* 指数 */
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_EXPONENTIAL);
                                break;
                            case (Int32)MassCalibCurveType.eManualRf:        /* Manual RF */
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_MANUALRF);
                                break;
                            case (Int32)MassCalibCurveType.eManualRfExp:        /* Manual RF exp */
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_MANUALRF_EXP);
                                break;
                            case (Int32)MassCalibCurveType.eManual2ndOrder:        /* Manual 2 Order */
                                pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_MANUAL_2NDORDER);
                                break;
                        }
                    }
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // 4th Column
                pszTemp = string.Empty;
                if (!isMCPeakData)
                {
                    if (qurList != null)
                    {
                        // Bit 0x0200 of IdError is the second source of manual mode. Both sources
                        // give the same manual text.
                        Int16 qumethod = qurList.IdError;
                        UInt32 pPeakFlag = peakDataTemp.PeakFlag;
                        // Manual integration comes either from the peak flag or from the
                        // quantitation error bits. Saturation is added to the text in either mode.
                        if (0x8000 == (pPeakFlag & 0x8000))
                        {
                            pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_MODEMANUAL);
                        }
                        else if (0x0200 == (qumethod & 0x0200))
                        {
                            pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_MODEMANUAL);
                        }
                        else
                        {
                            pszTemp = Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_MODEAUTO);
                        }

                        if ((0x00010000 == (pPeakFlag & 0x00010000)) ||
                            (0x00000040 == (pPeakFlag & 0x00000040)))
                        {
                            pszTemp += "(" + Tool.RCtoSTR(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_MODESATURATION) + ")";
                        }
                    }
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // 5th Column
                aryString[index] = pFuncParam.comment1.ToString();
                // Compound rows fill the comments only on GC, and TIC rows take them from the
                // first compound.
                pnStrTableValueEnable[index] = 1;
                index++;

                // 6th Column
                aryString[index] = pFuncParam.comment2.ToString();
                pnStrTableValueEnable[index] = 1;
                index++;

                // 7th Column
                pszTemp = string.Empty;
                Int32 nGroupMax = _massDataProcObj.GetGroupMax();
                // The group name needs a group entry and a GroupNo from 1 to the maximum.
                // Otherwise the field stays empty.
                if (groupTblParam != null && compTblParam != null && 1 <= compTblParam.GroupNo && compTblParam.GroupNo <= nGroupMax)
                {
                    pszTemp = groupTblParam.Name;
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // 8th Column
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (compTblParam != null && 1 <= peakDataTemp.IdNo)
                    {
                        // This reads pCompoundTable, which has no null check, under a test on
                        // compTblParam.
                        pdDoubleTableValue[index] = pCompoundTable.GrNoIs;
                    }
                    // Marked as shown even when no compound entry fits and the value stays 0.
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                // 9th Column
                pszTemp = string.Empty;
                if (!isMCPeakData)
                {
                    // The IS-method reference name is shown only for Ref or IsRef compounds with a
                    // positive IdNo.
                    if (pCompoundTable != null && (int)EIsMethod.eIsMethod == pCompoundTable.QMethod)
                    {
                        if (PeakTypes.Ref == pCompoundTable.Type ||
                           PeakTypes.IsRef == pCompoundTable.Type)
                        {
                            if (0 < pCompoundTable.IdNo)
                            {
                                pszTemp = pCompoundTable.Name.ToString();
                            }
                        }
                    }
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // 10th Column
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    nEnable = 2;
                    // The retention time is shown under the same conditions as the name, from
                    // milliseconds to minutes.
                    if (pCompoundTable != null && (int)EIsMethod.eIsMethod == pCompoundTable.QMethod)
                    {
                        if (PeakTypes.Ref == pCompoundTable.Type ||
                           PeakTypes.IsRef == pCompoundTable.Type)
                        {
                            if (0 < pCompoundTable.IdNo)
                            {
                                pdDoubleTableValue[index] = peakDataTemp.Rt / 1000.0d / 60.0d;
                                nEnable = 1;
                            }
                        }
                    }
                    pnDoubleTableValueEnable[index] = nEnable;
                }
                index++;

                // 11th Column
                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    // The IS area is shown only when it is positive, matching the LC/MS builder's
                    // rule.
                    if (idNo > 0 && ISTDPeakData != null)
                    {
                        pdDoubleTableValue[index] = ISTDPeakData.Area;
                        if (0 < pdDoubleTableValue[index])
                        {
                            nEnable = 1;
                        }
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // 12th Column
                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    // The IS height follows the same rule as the IS area.
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (idNo > 0 && ISTDPeakData != null)
                    {
                        pdDoubleTableValue[index] = ISTDPeakData.Height;
                        if (0 < pdDoubleTableValue[index])
                        {
                            nEnable = 1;
                        }
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // 13th Column
                pszTemp = string.Empty;
                // Peak marks are computed from PeakFlag for TIC rows too.
                uint MarkFlag = peakDataTemp.PeakFlag;
                _massDataProcObj.GetIngMarkFromFlag(out pszTemp, MarkFlag);
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // 14th Column
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    // The group number is marked shown, and stays 0 without an entry.
                    if (compTblParam != null)
                    {
                        pdDoubleTableValue[index] = compTblParam.GroupNo;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // 15th Column
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        // The recovery is stored times 100, so 9850 becomes 98.5.
                        pdDoubleTableValue[index] = qurList.RecoveryNew / 100.0d;
                        nEnable = 1;
                    }
                    pnDoubleTableValueEnable[index] = nEnable;
                }
                index++;

                // BNCH
                if (0x04 == (peakDataTemp.CalcFlag & 0x04))
                {
                    // Bit 0x04 of CalcFlag shows the S/N ratio, and bit 0x08 shows the noise.
                    pdDoubleTableValue[index] = peakDataTemp.SnRatio;
                    nEnable = 1;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (0x08 == (peakDataTemp.CalcFlag & 0x08))
                {
                    pdDoubleTableValue[index] = peakDataTemp.Noise;
                    nEnable = 1;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Amount
                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    // The IS amount uses the same rule as in the LC/MS builder and defaults to 1.
                    // TIC rows mark it present with no value.
                    dData = 1;
                    if (sampleInfo != null && pCompoundTable != null)
                    {
                        if (1 == sampleInfo.IsAmountMode)
                        {
                            dData = pCompoundTable.Conc[0] * pCompoundTable.FactorK;
                        }
                        else if (1 <= pCompoundTable.GrNoIs && pCompoundTable.GrNoIs <= sampleInfo.IsAmount.Length && 0 != sampleInfo.IsAmount[pCompoundTable.GrNoIs - 1])
                        {
                            dData = sampleInfo.IsAmount[pCompoundTable.GrNoIs - 1];
                        }
                    }
                    pdDoubleTableValue[index] = dData;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Sample fields are written for TIC rows too, since they do not depend on a
                // compound.
                if (sampleInfo != null)
                {
                    pdDoubleTableValue[index] = sampleInfo.DilutionFactor;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                if (sampleInfo != null)
                {
                    pdDoubleTableValue[index] = sampleInfo.SampleAmount;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;


                if (sampleInfo != null)
                {
                    pdDoubleTableValue[index] = sampleInfo.Level;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;


                if (sampleInfo != null)
                {
                    aryString[index] = sampleInfo.TrayName;
                }
                pnStrTableValueEnable[index] = 1;
                index++;

                int nData = 0;

                if (sampleInfo != null)
                {
                    // A vial number that cannot be parsed shows as 0, matching the LC/MS builder.
                    Int32.TryParse(sampleInfo.VialNumber, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out nData);
                    pdDoubleTableValue[index] = nData;

                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                if (sampleInfo != null)
                {
                    pdDoubleTableValue[index] = sampleInfo.InjectionVolume;
                }
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // The GC order puts type 9 right after type 0, where the LC/MS layout has its
                // placeholder.
                hr = GetNumberTheoPlateValue(out dData, out nEnable, 0, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Type 9 is read from the same flag and value arrays, so it is also below the
                // 16-entry limit.
                hr = GetNumberTheoPlateValue(out dData, out nEnable, 9, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 1, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 2, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 3, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 4, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 5, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 6, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 7, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 8, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetNumberTheoPlateValue(out dData, out nEnable, 15, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.NumberTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Height-based plate counts follow in the order 0, 9, then 1 to 8, then 15.
                hr = GetHeightTheoPlateValue(out dData, out nEnable, 0, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 9, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 1, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 2, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 3, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 4, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 5, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 6, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 7, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 8, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetHeightTheoPlateValue(out dData, out nEnable, 15, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;


                // Height-equivalent values follow in the same order, computed from the
                // height-based plate counts.
                hr = GetMeterTheoPlateValue(out dData, out nEnable, 0, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 9, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 1, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 2, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 3, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 4, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 5, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 6, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 7, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 8, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetMeterTheoPlateValue(out dData, out nEnable, 15, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.HeightTheoPlate, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;


                // Resolution values follow in the same order and are hidden by flag bit 16.
                hr = GetResolutionValue(out dData, out nEnable, 0, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 9, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 1, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 2, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 3, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 4, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 5, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 6, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 7, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 8, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                hr = GetResolutionValue(out dData, out nEnable, 15, pFuncParam, peakDataTemp.ColchkErrFlag, peakDataTemp.Resolution, bColPerformAllOff);
                pdDoubleTableValue[index] = dData;
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // The flag-word rules for k', separation and tailing match the LC/MS builder bit
                // for bit.
                if ((peakDataTemp.ColchkErrFlag[0] & 1) > 0)
                {
                    pdDoubleTableValue[index] = 0;
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.KPrime;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                if ((peakDataTemp.ColchkErrFlag[0] & 32) > 0)
                {
                    pdDoubleTableValue[index] = 0;
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.SeparationFactor;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                if ((peakDataTemp.ColchkErrFlag[0] & 8) > 0)
                {
                    pdDoubleTableValue[index] = 0;
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.TailingFactor;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                if ((peakDataTemp.ColchkErrFlag[0] & 64) > 0)
                {
                    pdDoubleTableValue[index] = 0;
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.TailingFactor10;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // The user-defined tailing factor is again tested against flag word 15.
                if ((peakDataTemp.ColchkErrFlag[15] & 8) > 0)
                {
                    pdDoubleTableValue[index] = 0;
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = peakDataTemp.TailingFactorUser;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // A time of 0 means not measured. The width is shown only when both ends exist.
                if (0 == peakDataTemp.TUsp_e || 0 == peakDataTemp.TUsp_s)
                {
                    // A missing end shows no width instead of a negative or misleading number.
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = (peakDataTemp.TUsp_e - peakDataTemp.TUsp_s) / 1000.0d / 60.0d;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                if (0 == peakDataTemp.T5_e || 0 == peakDataTemp.T5_s)
                {
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = (peakDataTemp.T5_e - peakDataTemp.T5_s) / 1000.0d / 60.0d;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                if (0 == peakDataTemp.T10_e || 0 == peakDataTemp.T10_s)
                {
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = (peakDataTemp.T10_e - peakDataTemp.T10_s) / 1000.0d / 60.0d;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                if (0 == peakDataTemp.T50_e || 0 == peakDataTemp.T50_s)
                {
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = (peakDataTemp.T50_e - peakDataTemp.T50_s) / 1000.0d / 60.0d;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                // From here, only the start point is checked, because Rt is always taken as the
                // end.
                if (0 == peakDataTemp.T5_s)
                {
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    // For example, Rt 90000 and T5_s 84000 give 0.1 minutes.
                    pdDoubleTableValue[index] = (peakDataTemp.Rt - peakDataTemp.T5_s) / 1000.0d / 60.0d;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                if (0 == peakDataTemp.T10_s)
                {
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = (peakDataTemp.Rt - peakDataTemp.T10_s) / 1000.0d / 60.0d;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                if (0 == peakDataTemp.T50_s)
                {
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = (peakDataTemp.Rt - peakDataTemp.T50_s) / 1000.0d / 60.0d;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                if (0 == peakDataTemp.TUserResolution_s)
                {
                    pnDoubleTableValueEnable[index] = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = (peakDataTemp.Rt - peakDataTemp.TUserResolution_s) / 1000.0d / 60.0d;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // Difference, accuracy and deviation use the same ConcCalcFlag bits as in the
                // LC/MS builder.
                if (qurList != null && (0x10 & qurList.ConcCalcFlag) != 0)
                {
                    pdDoubleTableValue[index] = qurList.Diff;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null && (0x04 & qurList.ConcCalcFlag) != 0)
                {
                    pdDoubleTableValue[index] = qurList.Accuracy;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                if (qurList != null && (0x40 & qurList.ConcCalcFlag) != 0)
                {
                    pdDoubleTableValue[index] = qurList.Deviation;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Bit 0x10 of CalcFlag shows the detection limit, and bit 0x20 shows the
                // quantitation limit.
                if ((0x10 & peakDataTemp.CalcFlag) != 0)
                {
                    pdDoubleTableValue[index] = peakDataTemp.DetectLimit;
                    nEnable = 1;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if ((0x20 & peakDataTemp.CalcFlag) != 0)
                {
                    pdDoubleTableValue[index] = peakDataTemp.QuantLimit;
                    nEnable = 1;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Judgement
                pszTemp = string.Empty;
                // Unlike the LC/MS builder, the judgement field is marked shown even when the text
                // stays empty.
                if (pQCCheckParam != null && qurList != null)
                {
                    Tool.Tool_GetJudgementString(out pszTemp, pQCCheckParam.CheckFlag, qurList.ConcCalcFlag, qurList.QuError, qurList.Conc, peakDataTemp.QuantLimit, peakDataTemp.DetectLimit);
                }
                aryString[index] = pszTemp;
                pnStrTableValueEnable[index] = 1;
                index++;

                // Reference Peak
                // SUIMT-82
                double dSetStartMass = 0;
                if (isMCPeakData)
                {
                    // For TIC rows, every field of the five reference blocks is skipped with a
                    // double enable of 2. Indexes still advance, so the layout stays aligned.
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.lSetMass[0] / 10000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    dSetStartMass = pdDoubleTableValue[index];
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                double dSetEndMass = 0;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = Math.Abs(sRefIonInfo.lSetEndMass[0]) / 10000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    dSetEndMass = pdDoubleTableValue[index];
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                pszTemp = string.Empty;
                if (isMCPeakData)
                {
                    // This slot holds text in compound rows. For TIC rows only its double enable
                    // is set, and the string side keeps an empty value with enable 0.
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                    {
                        pszTemp = GetMassRangeGCMSText(dSetStartMass, dSetEndMass);
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }


                double dRatioStart1 = 0;
                double dRatioEnd1 = 0;
                pszTemp = string.Empty;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    // Mode and tolerance rules match the LC/MS builder. Block 1 reads ident[0] for
                    // both.
                    if (ident != null && 1 <= sRefIonInfo.nRefIonNum)
                    {
                        short ArMode = ident[0].ArMode;
                        if (0 == ArMode || (3 == sRefIonInfo.nDefaultArMode && m_strInstrumentType == MassType.GCMS.ToString()))
                        {
                            ArMode = sRefIonInfo.nDefaultArMode;
                        }
                        if (Tool.Succeeded(hr))
                        {
                            hr = GetRefIonRatioForMS(out dRatioStart1, out dRatioEnd1, ArMode,
                                ident[0].RInt,
                                sRefIonInfo.nDefaultAbsIonRatio,
                                sRefIonInfo.nDefaultRelIonRatio,
                                ident[0].AbsRi,
                                ident[0].RelRi);
                        }
                        pszTemp = String.Format("{0:F2} - {1:F2}",
                            (float)dRatioStart1, (float)dRatioEnd1);
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.lActRatio[0] / 1000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    pszTemp = string.Empty;
                    if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                    {
                        if (sRefIonInfo.bSuccess[0])
                        {
                            pszTemp = "Pass";
                        }
                        else
                        {
                            pszTemp = "Fail";
                        }
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 1 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.dActInt[0];
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                double dSetStartMass2 = 0;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.lSetMass[1] / 10000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    dSetStartMass2 = pdDoubleTableValue[index];
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                double dSetEndMass2 = 0;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = Math.Abs(sRefIonInfo.lSetEndMass[1]) / 10000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    dSetEndMass2 = pdDoubleTableValue[index];
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                pszTemp = string.Empty;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                    {
                        pszTemp = GetMassRangeGCMSText(dSetStartMass2, dSetEndMass2);
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }


                double dRatioStart2 = 0;
                double dRatioEnd2 = 0;
                pszTemp = string.Empty;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    // Block 2 reads tolerances from ident[1] and the mode from ident[0].
                    if (ident != null && sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                    {
                        short ArMode = ident[0].ArMode;
                        if (0 == ArMode || (3 == sRefIonInfo.nDefaultArMode && m_strInstrumentType == MassType.GCMS.ToString()))
                        {
                            ArMode = sRefIonInfo.nDefaultArMode;
                        }
                        if (Tool.Succeeded(hr))
                        {
                            hr = GetRefIonRatioForMS(out dRatioStart2, out dRatioEnd2, ArMode,
                                ident[1].RInt,
                                sRefIonInfo.nDefaultAbsIonRatio,
                                sRefIonInfo.nDefaultRelIonRatio,
                                ident[1].AbsRi,
                                ident[1].RelRi);
                        }
                        pszTemp = String.Format("{0:F2} - {1:F2}",
                            (float)dRatioStart2, (float)dRatioEnd2);
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.lActRatio[1] / 1000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    pszTemp = string.Empty;
                    if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                    {
                        if (sRefIonInfo.bSuccess[1])
                        {
                            pszTemp = "Pass";
                        }
                        else
                        {
                            pszTemp = "Fail";
                        }
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 2 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.dActInt[1];
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                double dSetStartMass3 = 0;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.lSetMass[2] / 10000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    dSetStartMass3 = pdDoubleTableValue[index];
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                double dSetEndMass3 = 0;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = Math.Abs(sRefIonInfo.lSetEndMass[2]) / 10000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    dSetEndMass3 = pdDoubleTableValue[index];
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                pszTemp = string.Empty;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                    {
                        pszTemp = GetMassRangeGCMSText(dSetStartMass3, dSetEndMass3);
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }


                double dRatioStart3 = 0;
                double dRatioEnd3 = 0;
                pszTemp = string.Empty;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    // Block 3 reads tolerances from ident[2] and the mode from ident[0].
                    if (ident != null && sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                    {
                        short ArMode = ident[0].ArMode;
                        if (0 == ArMode || (3 == sRefIonInfo.nDefaultArMode && m_strInstrumentType == MassType.GCMS.ToString()))
                        {
                            ArMode = sRefIonInfo.nDefaultArMode;
                        }
                        if (Tool.Succeeded(hr))
                        {
                            hr = GetRefIonRatioForMS(out dRatioStart3, out dRatioEnd3, ArMode,
                                ident[2].RInt,
                                sRefIonInfo.nDefaultAbsIonRatio,
                                sRefIonInfo.nDefaultRelIonRatio,
                                ident[2].AbsRi,
                                ident[2].RelRi);
                        }
                        pszTemp = String.Format("{0:F2} - {1:F2}",
                            (float)dRatioStart3, (float)dRatioEnd3);
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.lActRatio[2] / 1000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    pszTemp = string.Empty;
                    if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                    {
                        if (sRefIonInfo.bSuccess[2])
                        {
                            pszTemp = "Pass";
                        }
                        else
                        {
                            pszTemp = "Fail";
                        }
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 3 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.dActInt[2];
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                double dSetStartMass4 = 0;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.lSetMass[3] / 10000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    dSetStartMass4 = pdDoubleTableValue[index];
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                double dSetEndMass4 = 0;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = Math.Abs(sRefIonInfo.lSetEndMass[3]) / 10000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    dSetEndMass4 = pdDoubleTableValue[index];
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                pszTemp = string.Empty;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                    {
                        pszTemp = GetMassRangeGCMSText(dSetStartMass4, dSetEndMass4);
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }


                double dRatioStart4 = 0;
                double dRatioEnd4 = 0;
                pszTemp = string.Empty;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    // Block 4 reads tolerances from ident[3] and the mode from ident[0].
                    if (ident != null && sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                    {
                        short ArMode = ident[0].ArMode;
                        if (0 == ArMode || (3 == sRefIonInfo.nDefaultArMode && m_strInstrumentType == MassType.GCMS.ToString()))
                        {
                            ArMode = sRefIonInfo.nDefaultArMode;
                        }
                        if (Tool.Succeeded(hr))
                        {
                            hr = GetRefIonRatioForMS(out dRatioStart4, out dRatioEnd4, ArMode,
                                ident[3].RInt,
                                sRefIonInfo.nDefaultAbsIonRatio,
                                sRefIonInfo.nDefaultRelIonRatio,
                                ident[3].AbsRi,
                                ident[3].RelRi);
                        }
                        pszTemp = String.Format("{0:F2} - {1:F2}",
                            (float)dRatioStart4, (float)dRatioEnd4);
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.lActRatio[3] / 1000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    pszTemp = string.Empty;
                    if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                    {
                        if (sRefIonInfo.bSuccess[3])
                        {
                            pszTemp = "Pass";
                        }
                        else
                        {
                            pszTemp = "Fail";
                        }
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 4 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.dActInt[3];
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }
                double dSetStartMass5 = 0;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.lSetMass[4] / 10000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    dSetStartMass5 = pdDoubleTableValue[index];
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                double dSetEndMass5 = 0;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = Math.Abs(sRefIonInfo.lSetEndMass[4]) / 10000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    dSetEndMass5 = pdDoubleTableValue[index];
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                pszTemp = string.Empty;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                    {
                        pszTemp = GetMassRangeGCMSText(dSetStartMass5, dSetEndMass5);
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }


                double dRatioStart5 = 0;
                double dRatioEnd5 = 0;
                pszTemp = string.Empty;
                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    // Block 5 reads tolerances from ident[4] and the mode from ident[0].
                    if (ident != null && sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                    {
                        short ArMode = ident[0].ArMode;
                        if (0 == ArMode || (3 == sRefIonInfo.nDefaultArMode && m_strInstrumentType == MassType.GCMS.ToString()))
                        {
                            ArMode = sRefIonInfo.nDefaultArMode;
                        }
                        if (Tool.Succeeded(hr))
                        {
                            hr = GetRefIonRatioForMS(out dRatioStart5, out dRatioEnd5, ArMode,
                                ident[4].RInt,
                                sRefIonInfo.nDefaultAbsIonRatio,
                                sRefIonInfo.nDefaultRelIonRatio,
                                ident[4].AbsRi,
                                ident[4].RelRi);
                        }
                        pszTemp = String.Format("{0:F2} - {1:F2}",
                            (float)dRatioStart5, (float)dRatioEnd5);
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.lActRatio[4] / 1000.0d;
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    pszTemp = string.Empty;
                    if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                    {
                        if (sRefIonInfo.bSuccess[4])
                        {
                            pszTemp = "Pass";
                        }
                        else
                        {
                            pszTemp = "Fail";
                        }
                    }
                    aryString[index] = pszTemp;
                    pnStrTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (sRefIonInfo != null && 5 <= sRefIonInfo.nRefIonNum)
                    {
                        pdDoubleTableValue[index] = sRefIonInfo.dActInt[4];
                    }
                    else
                    {
                        pdDoubleTableValue[index] = 0.0d;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }
                // The numeric start and end masses come after the reference blocks in this layout.
                // Here the end mass is taken as Math.Abs.
                pdDoubleTableValue[index] = peakDataTemp.StartMass / 10000.0d;
                dData = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = Math.Abs(peakDataTemp.EndMass) / 10000.0d;
                dData = pdDoubleTableValue[index];
                pnDoubleTableValueEnable[index] = 1;


                index++;

                // Start and end times in milliseconds shown in minutes, for example 30000 becomes
                // 0.5.
                pdDoubleTableValue[index] = peakDataTemp.T1 / 1000.0d / 60.0d;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.T2 / 1000.0d / 60.0d;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.H1;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.H2;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // Area and height again, followed by their ratios, as in the LC/MS layout.
                pdDoubleTableValue[index] = peakDataTemp.Area;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.Height;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.AreaRatio;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                pdDoubleTableValue[index] = peakDataTemp.HeightRatio;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // Base-peak mass is scaled by 10000, and its intensity is copied unscaled.
                pdDoubleTableValue[index] = peakDataTemp.BasePeakMass / 10000.0d;
                pnDoubleTableValueEnable[index] = 1;
                index++;
                pdDoubleTableValue[index] = peakDataTemp.BasePeakInt;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                // Event number, copied as stored.
                pdDoubleTableValue[index] = peakDataTemp.EventNo;
                pnDoubleTableValueEnable[index] = 1;
                index++;

                //CE
                pnDoubleTableValueEnable[index] = 2;

                // A zero energy is shown as present with no value. TIC rows get the energy left by
                // the last compound row.
                if (pFuncParam.dCE != 0)
                {
                    pdDoubleTableValue[index] = pFuncParam.dCE;
                    pnDoubleTableValueEnable[index] = 1;
                }
                index++;
                // The SI field starts as present with no value, and each branch below may set it
                // to shown.
                nEnable = 2;
                //imterv
                if (isMCPeakData)
                {
                    // SI is stored in 0.1 units, and Tool converts it for display. For MC rows it
                    // is shown only when positive. For others it is shown only when it was
                    // computed and isIS is set.
                    short imterv = Tool.ConvertSI_01UnitToDisplayUnit(peakDataTemp.CalculatedSi);
                    // A converted SI of 0 or less stays present with no value.
                    if (imterv > 0)
                    {
                        pdDoubleTableValue[index] = imterv;
                        nEnable = 1;
                    }
                }
                else if ((peakDataTemp.CalculatedSi != Tool.NotCalculatedSi) && isIS)
                {
                    // For compound rows, SI depends on isIS, which is set from the identification
                    // error bits.
                    pdDoubleTableValue[index] = Tool.ConvertSI_01UnitToDisplayUnit(peakDataTemp.CalculatedSi);
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (compTblParam != null && 1 <= peakDataTemp.IdNo)
                    {
                        // Threshold of the compound entry. It is marked shown even when no entry
                        // fits and the value stays 0.
                        pdDoubleTableValue[index] = compTblParam.Threshold;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (pFuncParam.pCalCurve != null)
                    {
                        // The calibration coefficients are written from F3 down to F0, in four
                        // fields.
                        pdDoubleTableValue[index] = pFuncParam.pCalCurve.F3;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (pFuncParam.pCalCurve != null)
                    {
                        pdDoubleTableValue[index] = pFuncParam.pCalCurve.F2;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (pFuncParam.pCalCurve != null)
                    {
                        pdDoubleTableValue[index] = pFuncParam.pCalCurve.F1;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                if (isMCPeakData)
                {
                    pnDoubleTableValueEnable[index] = 2;
                    index++;
                }
                else
                {
                    if (pFuncParam.pCalCurve != null)
                    {
                        pdDoubleTableValue[index] = pFuncParam.pCalCurve.F0;
                    }
                    pnDoubleTableValueEnable[index] = 1;
                    index++;
                }

                // SPLITIS
                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    // TIC rows leave SPLITIS, PEAKCOEFF and FACTORK present with no value.
                    if (pCompoundTable != null && 0 < pCompoundTable.StdId)
                    {
                        pdDoubleTableValue[index] = pCompoundTable.StdId;
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // PEAKCOEFF
                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (pCompoundTable != null)
                    {
                        pdDoubleTableValue[index] = pCompoundTable.PeakCoeff;
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // FACTORK
                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (pCompoundTable != null)
                    {
                        pdDoubleTableValue[index] = pCompoundTable.FactorK;
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // RELRTPEAK
                pdDoubleTableValue[index] = 0;
                nEnable = 2;
                // The relative-Rt peak ID uses the same three conditions as in the LC/MS builder
                // and applies to TIC rows too.
                if (colperformParam != null && (int)Calvetix.LabSolutions.IO.Generic.ERelRtFlag.eRelRtFlag_On == colperformParam.RelativeRtFlag &&
                    (int)Calvetix.LabSolutions.IO.Generic.ERelRtRefrtFlag.eRelRtRefrtFlag_PeakID == colperformParam.RelativeRtRefrtFlag &&
                    0 < colperformParam.RelativeRtPeakID)
                {
                    pdDoubleTableValue[index] = colperformParam.RelativeRtPeakID;
                    nEnable = 1;
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                // Custom Parameters
                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        // The ten custom parameters follow in index order. TIC rows leave all ten
                        // present with no value.
                        pdDoubleTableValue[index] = qurList.CustomParam[0];
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        pdDoubleTableValue[index] = qurList.CustomParam[1];
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        pdDoubleTableValue[index] = qurList.CustomParam[2];
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        pdDoubleTableValue[index] = qurList.CustomParam[3];
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        pdDoubleTableValue[index] = qurList.CustomParam[4];
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        pdDoubleTableValue[index] = qurList.CustomParam[5];
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        pdDoubleTableValue[index] = qurList.CustomParam[6];
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        pdDoubleTableValue[index] = qurList.CustomParam[7];
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        pdDoubleTableValue[index] = qurList.CustomParam[8];
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;

                if (isMCPeakData)
                {
                    nEnable = 2;
                }
                else
                {
                    pdDoubleTableValue[index] = 0;
                    nEnable = 2;
                    if (qurList != null)
                    {
                        pdDoubleTableValue[index] = qurList.CustomParam[9];
                        nEnable = 1;
                    }
                }
                pnDoubleTableValueEnable[index] = nEnable;
                index++;
            }

            return hr;
        }
        /// <summary>
        /// Returns height-equivalent as MASSMETERRATIO_UNIT divided by the plate count. For
        /// example, 50000 plates gives 20. A plate count of 0 or less gives 0 but is still marked
        /// valid.
        /// </summary>
        private IoModuleResult GetMeterTheoPlateValue(out double pdData, out int pnEnable, ushort wType, FuncParam_SetResultInfoMSSub pFuncParam, ushort[] pwColchkErrFlag, double[] pHeightTheoPlate, bool bColPerformAllOff = false)
        {
            IoModuleResult hr = IoModuleResult.S_OK;
            pdData = 0;
            pnEnable = 0;

            if (wType >= 16)
            {
                hr = IoModuleResult.E_INVALIDARG;
            }

            if (Tool.Succeeded(hr))
            {
                double d = 0;
                short i = 1;

                if ((pwColchkErrFlag[wType] & 4) > 0 || bColPerformAllOff)
                {
                    // エラーの場合は、0にする
                    d = 0;
                    i = 2;
                }
                else
                {
                    MassPeakTable pPeak = pFuncParam.peakDataTemp;


                    d = 0;
                    // Callers pass peakDataTemp.HeightTheoPlate as pHeightTheoPlate, so this test
                    // and the divisor below read the same value.
                    if (0 < pPeak.HeightTheoPlate[wType])
                    {
                        // For example, 200000 plates gives 1000000 / 200000 = 5.
                        d = MASSMETERRATIO_UNIT / pHeightTheoPlate[wType];
                    }
                    i = 1;
                }

                pdData = d;
                pnEnable = i;
            }

            return hr;
        }

        /// <summary>
        /// Returns the resolution of type wType. Flag bit 16 or all-off gives 0 with enable 2.
        /// </summary>
        private IoModuleResult GetResolutionValue(out double pdData, out int pnEnable, ushort wType, FuncParam_SetResultInfoMSSub pFuncParam, ushort[] pwColchkErrFlag, double[] pdResolution, bool bColPerformAllOff = false)
        {
            IoModuleResult hr = IoModuleResult.S_OK;
            pdData = 0;
            pnEnable = 0;

            if (wType >= 16)
            {
                hr = IoModuleResult.E_INVALIDARG;
            }

            if (Tool.Succeeded(hr))
            {
                double d = 0;
                short i = 1;

                if ((pwColchkErrFlag[wType] & 16) > 0 || bColPerformAllOff)
                {
                    // エラーの場合は、0にする
                    d = 0;
                    i = 2;
                }
                else
                {
                    // Resolution is returned as stored, with no scaling.
                    d = pdResolution[wType];
                    i = 1;
                }

                pdData = d;
                pnEnable = i;
            }

            return hr;
        }
        //*********************************************************************	
        // サブルーチン名	：GetRefIonRatioForMS(保護メソッド)
        //	機能			：参照イオンの開始/終了レシオ値の取得
        internal IoModuleResult GetRefIonRatioForMS(out Double pdStartSetRatio, out Double pdEndSetRatio, Int16 nArMode,
            Double lRInt, Int16 nDefaultAbsIonRatio, Int16 nDefaultRelIonRatio, Double lAbsRi, Double lRelRi)
        {
            IoModuleResult hr = IoModuleResult.S_OK;


            pdStartSetRatio = 0;
            pdEndSetRatio = 0;

            // The mode comes from the ident entry or from the defaults, as chosen by the caller.
            switch (nArMode)
            {
                case (Int16)IsRatioIsolationRange.eRRI_AbsRi:
                    {
                        Double lDataAbsRi = lAbsRi;
                        if (lDataAbsRi == 0)
                        {
                            // A tolerance of 0 means the method default is used. The default is in
                            // whole percent, so it is scaled by 1000.
                            lDataAbsRi = nDefaultAbsIonRatio * MASSIDENTRATIO_UNIT;
                        }

                        // Absolute mode uses RInt ± AbsRi. For example, RInt 50000 and AbsRi 10000
                        // give 40 to 60.
                        pdStartSetRatio = (lRInt - lDataAbsRi) / 1000.0d;

                        // A tolerance larger than RInt would give a negative lower end, so it is
                        // clamped to 0. For example, RInt 5000 and AbsRi 10000 give 0 to 15.
                        if (0 > pdStartSetRatio)
                        {
                            pdStartSetRatio = 0;
                        }

                        // The upper end is clamped too, so a negative RInt gives 0 at both ends.
                        pdEndSetRatio = ((Double)lRInt + lDataAbsRi) / 1000.0d;

                        if (0 > pdEndSetRatio)
                        {
                            pdEndSetRatio = 0;
                        }
                        break;
                    }
                case (Int16)IsRatioIsolationRange.eRRI_RelRi:
                    {
                        Double lDataRelRi = lRelRi;
                        if (lDataRelRi == 0)
                        {
                            // A relative default given in whole percent is scaled the same way, so
                            // 20 becomes 20000.
                            lDataRelRi = nDefaultRelIonRatio * MASSIDENTRATIO_UNIT;
                        }

                        Double dRInt = lRInt;

                        // Relative mode uses RInt ± RInt·RelRi%. For example, RInt 50000 and RelRi
                        // 20000 (20%) give 40 to 60.
                        pdStartSetRatio = (dRInt - dRInt * (lDataRelRi / 1000.0d) / 100.0d) / 1000.0d;

                        if (0 > pdStartSetRatio)
                        {
                            pdStartSetRatio = 0;
                        }

                        // Both ends scale with RInt, so a zero RInt gives a 0 to 0 window.
                        pdEndSetRatio = (dRInt + dRInt * (lDataRelRi / 1000.0d) / 100.0d) / 1000.0d;

                        if (0 > pdEndSetRatio)
                        {
                            pdEndSetRatio = 0;
                        }

                        break;
                    }
                case (Int16)IsRatioIsolationRange.eRRI_AbsRelRi:
                    {
                        Double dRInt = lRInt;
                        Double lDataAbsRi = lAbsRi;
                        if (lDataAbsRi == 0)
                        {
                            lDataAbsRi = nDefaultAbsIonRatio * MASSIDENTRATIO_UNIT;
                        }

                        // Upper end of the absolute window, compared below with the upper end of
                        // the relative window.
                        Double dStartAbsRet = (dRInt + lDataAbsRi) / 1000.0d;

                        Double lDataRelRi = lRelRi;
                        if (lDataRelRi == 0)
                        {
                            lDataRelRi = nDefaultRelIonRatio * MASSIDENTRATIO_UNIT;
                        }

                        // For example, RInt 50000 with AbsRi 10000 gives an absolute upper end of
                        // 60. RelRi 30000 gives a relative upper end of 65, so the relative
                        // window, 35 to 65, is kept.
                        Double dStartRelRet = (dRInt + dRInt * (lDataRelRi / 1000.0d) / 100.0d) / 1000.0d;


                        // The combined mode keeps whichever window is wider, comparing by the
                        // upper end.
                        if (dStartRelRet < dStartAbsRet)
                        {
                            pdStartSetRatio = (lRInt - lDataAbsRi) / 1000.0d;
                            pdEndSetRatio = dStartAbsRet;
                        }
                        else
                        {
                            pdStartSetRatio = (dRInt - dRInt * (lDataRelRi / 1000.0d) / 100.0d) / 1000.0d;
                            pdEndSetRatio = dStartRelRet;
                        }

                        if (0 > pdStartSetRatio)
                        {
                            pdStartSetRatio = 0;
                        }
                        if (0 > pdEndSetRatio)
                        {
                            pdEndSetRatio = 0;
                        }
                        break;
                    }
                case (Int16)IsRatioIsolationRange.eRRI_None:
                    // The value -1 at both ends marks the window as not set. The caller prints it
                    // as "-1.00 - -1.00".
                    pdStartSetRatio = -1;
                    pdEndSetRatio = -1;
                    break;
                // Any other mode leaves both ends at 0.
                default:
                    break;
            }

            return hr;
        }
        internal string GetMassRangeText(double startMass, double endMass)
        {
            // The F2 format uses the current culture's decimal separator.
            string StartMass = string.Format("{0:F2}", startMass);
            string EndMass = string.Format("{0:F2}", endMass);
            // The start and end are joined with ">", for example "123.46>45.10".
            return StartMass + ">" + EndMass;
        }
        /// <summary>
        /// When the end mass is 0, only the start mass is shown. When both are 0, the text is
        /// "TIC", the same marker the caller uses for TIC entries.
        /// </summary>
        internal string GetMassRangeGCMSText(double startMass, double endMass)
        {
            string ret = "";
            // The format "0.##" drops trailing zeros, so 69.0 shows "69" and 131.05 shows
            // "131.05".
            string StartMass = string.Format("{0:0.##}", startMass);
            string EndMass = string.Format("{0:0.##}", endMass);

            // A zero end mass selects the single-mass or TIC text below.
            if (endMass != 0)
            {
                ret = StartMass + ">" + EndMass;
            }
            else if (startMass != 0)
            {
                // For example, a start mass of 69 and an end mass of 0 give "69".
                ret = StartMass;
            }
            else
            {
                ret = "TIC";
            }
            return ret;
        }
        #endregion
        #region SafeArray型の添字指定された配列要素数を格納する構造体
        private class SafeArrayBound
        {
            public UInt64 cElements;		//	要素数
            public Int64 lLbound;		//	配列引数の下限値
        }
        #endregion

        #region FuncParam_SetResultInfoMSSub
        /// <summary>
        /// Bundles everything that SetResultInfoMsSub and SetResultInfoGCMSSub need to fill one
        /// row. For TIC rows, qurList, ident, compTable, ISTDPeakData, groupTblParam and pCalCurve
        /// are null, so every reader of these fields has to handle null.
        /// </summary>
        class FuncParam_SetResultInfoMSSub
        {
            /// <summary>
            /// The peak that supplies the row. Both builders read it without a null check.
            /// </summary>
            public MassPeakTable peakDataTemp;
            public MassCompoundResults qurList;
            public FileProperty.SampleInfoObject sampleInfo;
            /// <summary>
            /// The same instance for every row of one compound. TIC rows get the instance left by
            /// the last compound.
            /// </summary>
            public RefIonInfo refIonInfo;
            public List<MassIdentTable> ident;
            public MassCompoundTable compTable;
            public ColPerfomParam colperformParam;
            public QCCheckParam QCCheck;
            public QuantitationParam quant;
            public MassPeakTable ISTDPeakData;
            public MassGroupTable groupTblParam;
            /// <summary>
            /// Energy already divided by MASSIDENTRATIO_UNIT. The value 0 means no energy is shown.
            /// </summary>
            public double dCE;
            /// <summary>
            /// This buffer is always replaced by pszwork.ToCharArray() or lcName.ToCharArray()
            /// before use. Its real length therefore comes from the label, which is cut to 127
            /// characters for compound rows.
            /// </summary>
            public char[] targetChromatoLabel = new char[128];
            /// <summary>
            /// Entry from the full compound table. For TIC rows with an IdNo that does not fit, it
            /// is a default MassCompoundTable.
            /// </summary>
            public MassCompoundTable compTblParam;

            /// <summary>
            /// The GC builder reads its Length and parses it, so it must not be null.
            /// </summary>
            public string casNo;
            /// <summary>
            /// Both comments must be non-null, because the GC builder calls ToString on them.
            /// </summary>
            public string comment1;
            public string comment2;
            /// <summary>
            /// Non-null for compound rows, and unfilled on non-GC. It is null for TIC rows, whose
            /// builder skips it.
            /// </summary>
            public CalibCurve pCalCurve;
        }

        #endregion
    }

}
