/*
 * Runs NUnit checks over the accessors of one loaded data object, once for each of the two
 * TestFixture argument sets, which each supply a data file, method file, batch file and iProc file
 * from the 8050 and 9030 folders. The constructor turns each relative name into a test-data path
 * through UTCommon.GetTestData. Before every test, SetUp builds a fresh IoModuleObject, loads the
 * method and then the data, runs the full quantitative calculation and keeps the first data
 * object; TearDown closes the module afterwards. Each test then calls one IO, MS, Quantitative or
 * data-processing member on that object and checks its result code and, in places, a returned
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.FileProperty;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using static Calvetix.LabSolutions.IO.Generic.IoModuleResult;
using CustomParam = Calvetix.LabSolutions.IO.Generic.Param.CustomParam;

namespace TestIoModule
{
    /// <summary> テストコードです </summary>
    [TestFixture("8050/Std01.lcd", "8050/Method1.lcm", "8050/Batch1.lcb", "8050/iProc.iproc")]
    [TestFixture("9030/MS__Standard 1_001.lcd", "9030/Quant_set_1_MS.lcm", "9030/Batch_Quant_set_1_MS.lcb", "9030/iProc.iproc")]
    public class UT_DataObject_CheckAllMethods
    {
        /// <summary>
        /// Module holding the loaded method and data. It is rebuilt in SetUp for every test and
        /// closed in TearDown, so a test that deletes results or rejects peaks leaves nothing
        /// behind for the next test.
        /// </summary>
        private IoModuleObject _ioModule;
        /// <summary>
        /// First entry of the module's data collection after loading and calculation; every test
        /// reads from or changes this object.
        /// </summary>
        private DataObject _dataObject;

        /// <summary>
        /// Resolved full paths of the four fixture files, set once per fixture instance by the
        /// constructor and read by SetUp before each test.
        /// </summary>
        private string _dataFileName;
        private string _methodFileName;
        private string _batchFileName;
        private string _iProcFileName;

        /// <summary>
        /// コンストラクタ（TestFixtureから呼ばれる）検出器ごとに実行する！
        /// 前準備処理を記載します。
        /// </summary>
        /// <param name="datafile"></param>
        /// <param name="methodfile"></param>
        /// <param name="iprocfile"></param>
        public UT_DataObject_CheckAllMethods(string datafile, string methodfile, string batchfile, string iprocfile)
        {
            // Test data
            _dataFileName    = UTCommon.GetTestData(datafile);
            // Each fixture argument set creates its own instance, so these paths differ between
            // the two runs while the test bodies stay the same.
            _methodFileName  = UTCommon.GetTestData(methodfile);
            _batchFileName   = UTCommon.GetTestData(batchfile);
            _iProcFileName   = UTCommon.GetTestData(iprocfile);
        }

        /// <summary>
        /// テストメソッドの実行前の条件設定を作る
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            // A new module per test keeps changes made by the quantitative and peak-editing tests
            // away from later tests.
            _ioModule = new IoModuleObject();
            // The method file is loaded before the data file; its return value is not asserted,
            // unlike the two calls that follow.
            _ioModule.IO.LoadMethod(_methodFileName);
            Assert.That(_ioModule.IO.LoadData(_dataFileName), Is.EqualTo(IoModuleResult.NoError));
            // Every test starts from data that has already been through the full calculation; any
            // code other than NoError stops the test here, before its body runs.
            Assert.That(_ioModule.Quantitative.CalculateAll(), Is.EqualTo(IoModuleResult.NoError));
            // First() throws InvalidOperationException when the collection is empty, which fails
            // the test during setup.
            _dataObject = _ioModule.DataCollection.First();
        }

        /// <summary>
        /// テストメソッドの実行後の条件を作る
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            // Closes the module opened in SetUp; NUnit runs this after each test whose SetUp
            // succeeded, even when the test's assertions failed.
            _ioModule.IO.Close();
        }

        [Test]
        public void DataIsReadable()
        {
            Assert.That(_dataObject.IO.IsReadable, Is.True);
        }

        [Test]
        public void DataIsModified()
        {
            // SetUp has already run CalculateAll on the loaded data, and the flag is expected to
            // be set by the time any test body runs.
            Assert.That(_dataObject.IO.IsModified, Is.True);
        }

        [Test]
        public void DataIsAuditTrailLog()
        {
            // The loaded data is expected to report no audit trail log, which agrees with the two
            // audit-trail tests below that expect ErrorAuditTrailNotExist.
            Assert.That(_dataObject.IO.IsAuditTrailLog, Is.False);
        }

        [Test]
        public void DataIsInputReason()
        {
            Assert.That(_dataObject.IO.IsInputReason, Is.True);
        }

        [Test]
        public void DataSampleInfo()
        {
            var sampleinfo = _dataObject.SampleInfo;
            Assert.That(sampleinfo, Is.Not.Null);
            // The loaded sample has no sample ID; IsNullOrEmpty accepts both null and an empty
            // value.
            Assert.That(string.IsNullOrEmpty(sampleinfo.SampleID), Is.True);
        }

        [Test]
        public void DataSampleInfoFile()
        {
            var sampleinfofile = _dataObject.SampleInfoFile;
            Assert.That(sampleinfofile, Is.Not.Null);
            // OrgMethodFile must hold a non-empty value for both fixture data sets.
            Assert.That(string.IsNullOrEmpty(sampleinfofile.OrgMethodFile), Is.False);
        }

        [Test]
        public void DataFileProperty()
        {
            var filePropTag = _dataObject.FilePropTag;
            Assert.That(filePropTag, Is.Not.Null);
            // The check works on the string form of CreateFileID, so it fails only when that text
            // is null or empty.
            Assert.That(string.IsNullOrEmpty(filePropTag.CreateFileID.ToString()), Is.False);
        }

        [Test]
        public void MethodFileProperty()
        {
            var methodFilePropTag = _dataObject.MethodFilePropTag;
            Assert.That(methodFilePropTag, Is.Not.Null);
            // Same check as DataFileProperty, applied to the method file's property tag.
            Assert.That(string.IsNullOrEmpty(methodFilePropTag.CreateFileID.ToString()), Is.False);
        }

        [Test]
        public void DataSampleInfoOption()
        {
            Assert.That(_dataObject.SampleInfoOption, Is.Not.Null);
        }

        [Test]
        [Ignore("Ignore a test")]
        public void DataLoadData()
        {
        }

        [Test]
        [Ignore("Ignore a test")]
        public void DataSaveData()
        {
        }

        [Test]
        [Ignore("Ignore a test")]
        public void DataClose()
        {
        }


        [Test]
        public void GetAuditTrailLog()
        {
            string AuditTrailLogString;
            // The call reports that no audit trail exists, yet the out string must still be
            // assigned a non-null value, so callers can read it even when this error code is
            // returned.
            Assert.That(_dataObject.IO.GetAuditTrailLog(out AuditTrailLogString), Is.EqualTo(IoModuleResult.ErrorAuditTrailNotExist));
            Assert.That(AuditTrailLogString, Is.Not.Null);
        }

        [Test]
        public void GetCurrentAuditTrailLog()
        {
            string AuditTrailLogString;
            // The current-log variant is held to the same contract as GetAuditTrailLog: the same
            // error code and a non-null out string.
            Assert.That(_dataObject.IO.GetCurrentAuditTrailLog(out AuditTrailLogString), Is.EqualTo(IoModuleResult.ErrorAuditTrailNotExist));
            Assert.That(AuditTrailLogString, Is.Not.Null);
        }

        [Test]
        public void CreateResultTable()
        {
            System.Xml.XmlDocument xRet;
            string[,] listData;
            int[,] tableColor;
            double[,] dBackColor;
            int[,] stringColor;
            DataObject objData = _dataObject;
            // Only the return code is checked; the XML document and the four arrays are not
            // inspected.
            Assert.AreEqual(IoModuleResult.NoError, objData.IO.CreateResultTable(out xRet, out listData, out tableColor, out dBackColor, out stringColor));
        }

        [Test]
        public void GetSystemName()
        {
            // SystemName must return a non-empty string for both fixture data sets.
            Assert.That(String.IsNullOrEmpty(_dataObject.IO.SystemName()), Is.False);
        }

        [Test]
        public void SegmentCount()
        {
            // Is.Positive means greater than zero, so a data file with no segments fails here.
            Assert.That(_dataObject.MS.Chromatogram.SegmentCount, Is.Positive);
        }

        [Test]
        public void EventCount()
        {
            // EventCount takes 1 as its argument, and the count it returns must be at least one.
            Assert.That(_dataObject.MS.Chromatogram.EventCount(1), Is.Positive);
        }

        [Test]
        public void GetEventNo()
        {
            // GetEventNo(1, 1) must return an event number greater than zero.
            Assert.That(_dataObject.MS.Chromatogram.GetEventNo(1, 1), Is.Positive);
        }

        //Chromatram
        [Test]
        public void GetIDChromatogram()
        {
            MassChromatogramObject pChromatogramObj;
            // The chromatogram for argument 1 with the flag set to false must have a positive
            // maximum intensity and at least one point. Both properties are read without a null
            // check, so a null out value fails the test with an exception rather than an assertion
            // message.
            Assert.That(_dataObject.MS.Chromatogram.GetIDChromatogram(out pChromatogramObj, 1, false), Is.EqualTo(IoModuleResult.NoError));
            Assert.That(pChromatogramObj.MaxInt, Is.Positive);
            Assert.That(pChromatogramObj.TotalPoints, Is.Positive);
        }

        [Test]
        public void GetRefIonChromatogram()
        {
            MassChromatogramObject pChromatogramObj;
            // Only the return code is checked; the out chromatogram is not inspected.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.MS.Chromatogram.GetRefIonChromatogram(out pChromatogramObj, 1, 0, false));
        }

        [Test]
        public void GetTICChromatogram()
        {
            MassChromatogramObject pChromatogramObj;
            // Unlike the reference-ion test, this one checks the TIC result for null before
            // reading TotalPoints, so a null out value is reported as an assertion failure rather
            // than as an exception.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.MS.Chromatogram.GetTICChromatogram(out pChromatogramObj, 1, 1));
            Assert.That(pChromatogramObj, Is.Not.Null);
            Assert.That(pChromatogramObj.TotalPoints, Is.Positive);
        }

        [Test]
        [Ignore("QTOFでは例外になってしまう")]
        public void GetChromatogrambyEvent()
        {
            MassChromatogramObject pChromatogramObj;
            _dataObject.MS.Chromatogram.GetChromatogrambyEvent(out pChromatogramObj, new MzTransition());
            Assert.That(pChromatogramObj.MaxInt,             Is.Zero);
            Assert.That(pChromatogramObj.TotalPoints, Is.Zero);
        }

        [Test]
        public void GetMassIonChromatogram()
        {
            MassChromatogramObject pChromatogramObj;
            // The return code is discarded. The test relies on pChromatogramObj being non-null and
            // holding points; otherwise reading TotalPoints throws or the assertion fails.
            _dataObject.MS.Chromatogram.GetMassIonChromatogram(out pChromatogramObj, 1, 1, 1);
            Assert.That(pChromatogramObj.TotalPoints, Is.Positive);
        }

        [Test]
        public void GetMultipleIonChromatogram()
        {
            // A single default-constructed MzTransition is passed as the only transition.
            List<MzTransition> lstMZT = new List <MzTransition>();
            lstMZT.Add(new MzTransition());
            List<MassChromatogramObject> lstLCMS = new List<MassChromatogramObject>();
            // There is no assertion, so the test passes whenever the call returns without
            // throwing.
            _dataObject.MS.Chromatogram.GetMultipleIonChromatogram(out lstLCMS, 1, 0, 100000, lstMZT, 1);
        }

        //PeakData
        [Test]
        public void GetIDPeakData()
        {
            List<MassPeakTable> lstMPT;
            // Argument 1 must yield at least one peak, and the retention time Rt of the first peak
            // must be positive.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.MS.PeakData.GetIDPeakData(out lstMPT, 1));
            Assert.That(lstMPT.Count, Is.Positive);
            Assert.That(lstMPT[0].Rt, Is.Positive);
        }

        [Test]
        public void GetRefIonPeakData()
        {
            List<MassPeakTable> lstMPT;
            // Only the return code is checked; the reference-ion peak list is not inspected.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.MS.PeakData.GetRefIonPeakData(out lstMPT, 1, 1));
        }

        [Test]
        public void GetIdentRefIonPeakData()
        {
            MassPeakTable pMPT;
            // The identified reference-ion lookup is expected to find nothing and return
            // NoPeaksFound; pMPT is not read.
            Assert.AreEqual(IoModuleResult.NoPeaksFound, _dataObject.MS.PeakData.GetIdentRefIonPeakData(out pMPT, 1, 1, true));
        }

        [Test]
        public void ClearIDPeakData()
        {
            Assert.That(_dataObject.MS.PeakData.ClearIDPeakData(-1), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void GetIDPeakNumber()
        {
            short sCount;
            // The count comes back as a short and must be positive, which matches GetIDPeakData
            // returning a non-empty list for the same argument.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.MS.PeakData.GetIDPeakNumber(out sCount, 1));
            Assert.That(sCount, Is.Positive);
        }


        //Params
        [Test]
        public void GetParameters()
        {
            string strRet;
            // Requests the LCMSMethod parameter block as a string. The test requires only NoError
            // and a non-null string, not any particular content.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.MS.Parameters.GetParameters(out strRet, MassParams.LCMSMethod));
            Assert.That(strRet, Is.Not.Null);
        }

        //Library
        [Test]
        [Ignore("TQとQTOFで戻り値が違う？")]
        public void MlbSimilaritySearch()
        {
            List<MassMlbSIList> pResult;
            Assert.AreEqual(IoModuleResult.xerr_AGX10_Internal_Error, _dataObject.MS.Library.MlbSimilaritySearch(out pResult, new MassSpectrumObject()));
        }

        [Test]
        [Ignore("Ignore a test")]
        public void MlbSimilaritySearchByCompoundID()
        {
            Assert.AreEqual((IoModuleResult)(-99983),
                            _dataObject.MS.Library.MlbSimilaritySearchByCompoundID(1));
        }

        //Quantitative
        [Test]
        public void DataCalculateData()
        {
            // CalculateData runs again here, after SetUp's CalculateAll, and then CalculateDataId
            // runs for argument 1 alone; both calls must succeed on data that is already
            // calculated.
            Assert.That(_dataObject.Quantitative.MS.CalculateData(true), Is.EqualTo(IoModuleResult.NoError));
            Assert.That(_dataObject.Quantitative.MS.CalculateDataId(1, true), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataCalculateConcData()
        {
            Assert.That(_dataObject.Quantitative.MS.CalculateConcData(), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataDeleteResult()
        {
            // Deletes result 1. The deletion affects only this test's module instance, because
            // SetUp reloads everything before the next test.
            Assert.That(_dataObject.Quantitative.MS.DeleteResult(1), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void ClearIdentifiedPeak()
        {
            // As with DataDeleteResult, clearing the identified peak on a freshly loaded module
            // does not affect other tests.
            Assert.That(_dataObject.Quantitative.MS.ClearIdentifiedPeak(1, true), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataGetCompoundResult()
        {
            MassCompoundResults pComResult;
            Assert.That(_dataObject.Quantitative.MS.GetCompoundResult(out pComResult, 1, true),
                Is.EqualTo(IoModuleResult.NoError));
            // Is.InRange is inclusive at both ends, so Mz values of exactly 100000 or 20000000
            // pass. pComResult is read without a null check.
            Assert.That(pComResult.Mz, Is.InRange(100000, 20000000));
        }

        [Test]
        public void DataGetMlbHitList()
        {
            List<MassMlbSIList> ppMlbList;
            short psCount;
            // Only the return code is checked; the hit list and the count are not examined.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.Quantitative.MS.GetMlbHitList(out ppMlbList, 1, out psCount));
        }

        [Test]
        public void DataSelectMlbHitTargetNo()
        {
            string ppOpenFileName;
            // Selecting hit target 1 for argument 1 must fail with
            // xerr_DATACHK_NOT_SPECIFIED_SEARCH_METHOD rather than return NoError; the out file
            // name is not read.
            Assert.AreEqual(IoModuleResult.xerr_DATACHK_NOT_SPECIFIED_SEARCH_METHOD, _dataObject.Quantitative.MS.SelectMlbHitTargetNo(out ppOpenFileName, 1, 1));
        }

        [Test]
        [Ignore("Ignore a test")]
        public void DataGetGroupingResult()
        {
            MassGroupResults pGroupResult;
            Assert.That(_dataObject.Quantitative.MS.GetGroupingResult(out pGroupResult, 1),
                Is.EqualTo(IoModuleResult.NoError));
        }


        [Test]
        public void DataClearManualIntegrationCommand()
        {

            // Both arguments are 1. Like the peak-editing calls below, this call changes only the
            // module that SetUp loaded for this test.
            Assert.That(_dataObject.Quantitative.MS.ClearManualIntegrationCommand(1, 1), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataMoveDetectionPoint()
        {
            // Every numeric argument is 1 and the final flag is true; the result must be NoError.
            Assert.That(_dataObject.Quantitative.MS.MoveDetectionPoint(1, 1, 1, 1, true),
                Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataClearAndInsertPeakLP()
        {
            // ClearAndInsertPeakLP, ClearAndInsertPeakH and ClearAndInsertPeakNewBL take four,
            // five and six numeric arguments before the flag. Each test sets all of them to 1 and
            // expects NoError.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.Quantitative.MS.ClearAndInsertPeakLP(1, 1, 1, 1, true));
        }

        [Test]
        public void DataClearAndInsertPeakH()
        {
            Assert.That(_dataObject.Quantitative.MS.ClearAndInsertPeakH(1, 1, 1, 1, 1, true),
                Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataClearAndInsertPeakNewBL()
        {
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.Quantitative.MS.ClearAndInsertPeakNewBL(1, 1, 1, 1, 1, 1, true));
        }

        [Test]
        public void DataRejectAllPeaks()
        {
            // Rejecting all peaks for arguments 1 and 1 must succeed; the rejection is discarded
            // when TearDown closes the module.
            Assert.That(_dataObject.Quantitative.MS.RejectAllPeaks(1, 1, true), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataManualIdentify()
        {
            // Manual identification with both arguments set to 1 must return NoError.
            Assert.That(_dataObject.Quantitative.MS.ManualIdentify(1, 1), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataSetSampleTypeAndLevel()
        {
            // Sets the sample type to Unknown with the arguments 1 and 0. The change stays within
            // this test's module.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.Quantitative.MS.SetSampleTypeAndLevel(SampleTypeKind.Unknown, 1, 0));
        }

        [Test]
        public void DataGetReferenceIonResult()
        {
            List<RefIonResultTable> pRefIonResult;
            Assert.That(_dataObject.Quantitative.MS.GetRefIonResult(out pRefIonResult, 1, true),
                Is.EqualTo(IoModuleResult.NoError));
            // The call succeeds but returns an empty list for argument 1 on both data sets.
            Assert.That(pRefIonResult.Count,        Is.Zero);
        }


        [Test]
        public void GetEventInfo()
        {
            List<MassEventInfo> plstEventInfo;
            Assert.That(_dataObject.MS.Parameters.GetEventInfo(out plstEventInfo), Is.EqualTo(IoModuleResult.NoError));
            // The event info list must hold at least one entry.
            Assert.That(plstEventInfo.Count, Is.Positive);
        }

        [Test]
        [Ignore("QTOFで動かない")]
        public void GetCompoundTableAndResult()
        {
            List<MassEventInfo> plstEventInfo;
            _dataObject.MS.Parameters.GetEventInfo(out plstEventInfo);
            Assert.That(plstEventInfo.Count, Is.Positive);
            MassCompoundResults pComResult;
            Assert.That(_dataObject.Quantitative.MS.GetCompoundTableAndResult(out pComResult,
                plstEventInfo[0]), Is.EqualTo(IoModuleResult.NoError).Or.EqualTo(IoModuleResult.xerr_DATACHK_NOT_EXIST_COMPOUND_TABLE));
            Assert.That(pComResult.Mz, Is.Positive);
        }

        [Test]
        public void GetIdentPeakTable()
        {
            List<MassIdentTable> lstMassIdentTable;
            // The ident peak table for argument 1 must be retrieved without error and must be
            // empty.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.MS.IdentPeak.GetIdentPeakTable(out lstMassIdentTable, 1));
            Assert.That(lstMassIdentTable.Count, Is.Zero);
        }

        [Test]
        public void GetQCCheckResults()
        {
            List<QCCheckResult> lstQCCheckResult;
            Assert.That(_dataObject.Quantitative.MS.GetQCCheckResults(out lstQCCheckResult, 1), Is.EqualTo(IoModuleResult.NoError));
            // The QC check results for argument 1 must be retrieved without error and must be
            // empty.
            Assert.That(lstQCCheckResult.Count, Is.Zero);
        }

        //MassDataProc

        [Test]
        public void DataGetCalCurve()
        {
            // Each data-processing test below fetches its own object through GetDataProcObject and
            // asserts that it is non-null before calling any of its methods.
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            CalibCurve pCalibCurve;
            // Only the return code is checked; pCalibCurve is not read.
            Assert.That(objMassDataProcObject.GetCalCurve(out pCalibCurve, 1), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataGetCalibData()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            Dictionary<short, List<String>> pCalibData;
            // The calibration data comes back as lists of strings keyed by a short; only the
            // return code is asserted.
            Assert.That(objMassDataProcObject.GetCalibData(out pCalibData), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataGetCalibPoint()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            Dictionary<short, CalibPointInfo> pCalibPointInfo;
            // The calibration point info for argument 1 is keyed by a short; only the return code
            // is asserted.
            Assert.That(objMassDataProcObject.GetCalibPoint(out pCalibPointInfo, 1), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataGetCalCurveGroup()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
        }
        [Test]
        public void DataGetCalibDataGroup()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            Dictionary<short, List<String>> pCalibData;
            // This group variant returns the same dictionary shape as GetCalibData and is likewise
            // checked only for NoError.
            Assert.That(objMassDataProcObject.GetCalibDataGroup(out pCalibData), Is.EqualTo(IoModuleResult.NoError));

        }

        [Test]
        [Ignore("Ignore a test")]
        public void DataGetCalibPointGroup()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            Dictionary<short, CalibPointInfo> pCalibPointInfo;
            Assert.That(objMassDataProcObject.GetCalibPointGroup(out pCalibPointInfo, 1), Is.EqualTo(IoModuleResult.xerr_Compound_Group_NotEnabled));
        }
        [Test]
        public void DataGetCompoundTable()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            List<MassCompoundTable> lstCompoundTable;
            // The compound table is read with the arguments 1, 1 and false; only NoError is
            // required.
            Assert.That(objMassDataProcObject.GetCompoundTable(out lstCompoundTable, 1, 1, false), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void DataGetCompoundCount()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            // GetCompoundCount must return more than zero for both data sets.
            Assert.That(objMassDataProcObject.GetCompoundCount(), Is.Positive);
        }
        [Test]
        public void DataGetGroupTable()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
        }
        [Test]
        public void DataGetGroupCount()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
        }
        [Test]
        public void DataGetCompoundTableRefIon()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            List<MassIdentTable> lstMassIdentTable;
            Assert.That(objMassDataProcObject.GetCompoundTableRefIon(out lstMassIdentTable, 1), Is.EqualTo(IoModuleResult.NoError));
            // The reference-ion compound table for argument 1 must be retrieved without error and
            // must have no rows.
            Assert.That(lstMassIdentTable.Count, Is.Zero);
        }
        [Test]
        public void DataGetQuantitativeParameters()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            QuantitationParam pHakeiParam;
            Assert.That(objMassDataProcObject.GetQuantitativeParameters(out pHakeiParam), Is.EqualTo(IoModuleResult.NoError));
            // LevelMax must lie between 1 and 64 inclusive.
            Assert.That(pHakeiParam.LevelMax, Is.InRange(1, 64));
        }
        [Test]
        public void DataGetIntegrationParameters()
        {

            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            HakeiParam pHakeiParam;
            Assert.That(objMassDataProcObject.GetIntegrationParameters(out pHakeiParam, 1), Is.EqualTo(IoModuleResult.NoError));
            // The integration parameters for argument 1 must use the Region noise method and have
            // a positive Tdbl, on both fixture data sets.
            Assert.That(pHakeiParam.CalcMethod, Is.EqualTo(ENoiseMethod.Region));
            Assert.That(pHakeiParam.Tdbl, Is.Positive);

        }
        [Test]
        public void DataIsIndividual()
        {
            MassDataProcObject objMassDataProcObject = _dataObject.Quantitative.MS.GetDataProcObject();
            Assert.That(objMassDataProcObject, Is.Not.Null);
            // IsIndividual(1) must return false for both data sets.
            Assert.That(objMassDataProcObject.IsIndividual(1), Is.EqualTo(false));
        }

        //MassCompoundMng

        [Test]
        public void GetCalibPointOnOffByCompoundID()
        {
            StateSwitch pOn = default(StateSwitch);
            // An empty string is passed as the last argument. The out parameter replaces the
            // default value of pOn, and the result for argument 1 must be ON.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.Quantitative.MS.GetCalibPointOnOffByCompoundID(out pOn, 1, string.Empty));
            Assert.That(pOn, Is.EqualTo(StateSwitch.ON));
        }

        //GetQAQCParam
        [Test]
        public void GetQAQCParam()
        {
            QCCheckParam qcCheckParam;
            Assert.That(_dataObject.Quantitative.MS.GetQCCheckParam(out qcCheckParam), Is.EqualTo(IoModuleResult.NoError));
            // Both accuracy limits under Standard must be strictly above zero; a value of zero
            // fails.
            Assert.That(qcCheckParam.Standard.AccuracyUpLimit, Is.Positive);
            Assert.That(qcCheckParam.Standard.AccuracyDownLimit, Is.Positive);

        }

        //GetMethodCustomParam


        [Test]
        public void GetMethodCustomParam()
        {
            List<CustomParam> lstCustomParam;
            // Only the return code is checked; the custom parameter list is not inspected.
            Assert.That(_dataObject.Quantitative.MS.GetMethodCustomParam(out lstCustomParam), Is.EqualTo(IoModuleResult.NoError));
        }

        //MassBatchParamInput

        //IBatchReader

        [Test]
        [Ignore("QTOFのテストでなぜか例外になってしまう")]
        public void GetBatchCustomParam()
        {
            List<List<CustomParam>> lstListCustomParam;
            Assert.That(_dataObject.Quantitative.MS.GetBatchCustomParam(out lstListCustomParam, 1), Is.EqualTo(IoModuleResult.NoError));
            Assert.That(lstListCustomParam.Count, Is.Positive);
        }

        //MassParameterMng

        //IMethodReader

        [Test]
        public void GetTimeProgram()
        {
            List<TimeProgramForOutput> lstPumpA;
            List<TimeProgramForOutput> lstPumpB;
            List<TimeProgramForOutput> lstPumpC;
            List<TimeProgramForOutput> lstPumpD;
            // Four out lists, one each for pumps A to D, are filled for argument 1. Each must be
            // non-null, though any of them may be empty.
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.Quantitative.MS.GetTimeProgram(out lstPumpA, out lstPumpB, out lstPumpC, out lstPumpD, 1));
            Assert.That(lstPumpA, Is.Not.Null);
            Assert.That(lstPumpB, Is.Not.Null);
            Assert.That(lstPumpC, Is.Not.Null);
            Assert.That(lstPumpD, Is.Not.Null);
        }

        [Test]
        public void GetTuningResults()
        {
            string ppOutput;
            // Either NoError or xerr_DATACHK_NOT_EXIST_COMPOUND_TABLE passes, so the test holds
            // for either outcome across the two data sets.
            Assert.That(_dataObject.Quantitative.MS.GetLCMSTuningResults(out ppOutput, 0), Is.EqualTo(IoModuleResult.NoError).Or.EqualTo(IoModuleResult.xerr_DATACHK_NOT_EXIST_COMPOUND_TABLE));
            // Positive.Or.Zero accepts every possible length, so this line in effect requires only
            // that ppOutput is non-null, because reading Length on null throws.
            Assert.That(ppOutput.Length, Is.Positive.Or.Zero);
        }

        [Test]
        public void GetQTransmissionMzWidth()
        {
            int pQTransmission;
            // Either NoError or FileContentsInvalid passes; the out width is not read.
            Assert.That(_dataObject.MS.Parameters.GetQTransmissionMzWidth(out pQTransmission), Is.EqualTo(IoModuleResult.NoError).Or.EqualTo(IoModuleResult.FileContentsInvalid));
        }

        //IMassPeakAccessor
        [Test]
        public void GetPeakData()
        {
            // Segment 1 and event 1 are used, with StartMass set and EndMass and Channel left at
            // zero. The lookup must succeed and return no peaks.
            MzTransition mzt = new MzTransition { Segment = 1, Event = 1, StartMass = 2622000, EndMass = 0, Channel = 0 };
            List<MassPeakTable> lstMPT;

            Assert.That(_dataObject.MS.PeakData.GetPeakData(out lstMPT, mzt), Is.EqualTo(IoModuleResult.NoError));
            Assert.That(lstMPT.Count, Is.Zero);
        }

        [Test]
        public void GetChromatogramByPpm()
        {
            MassChromatogramObject pChromatogramObj;
            // There is no assertion and the return code is discarded; the test passes if the call
            // returns without throwing.
            _dataObject.MS.Chromatogram.GetChromatogrambyPpm(out pChromatogramObj, 1, 1, 1881500, 1, 1, 1);
        }

        [Test]
        public void IntegrationChromatogram()
        {
            // StartMass and EndMass are equal and Channel is 1. Integration must succeed and
            // produce a non-null peak list, which may be empty.
            MzTransition mzt = new MzTransition { Segment = 1, Event = 1, StartMass = 10000, EndMass = 10000, Channel = 1 };
            List<MassPeakTable> lstMPT;
            Assert.AreEqual(IoModuleResult.NoError, _dataObject.MS.PeakData.IntegrationChromatogram(mzt, out lstMPT, true));
            Assert.That(lstMPT, Is.Not.Null);
        }

        // IMsSpectrumMng
        [Test]
        public void GetMSSpectrumInfo()
        {
            int rt, ce, ber;
            uint iScanNo;
            Polarities polarity;
            int precMz, productMz;

            // Reads scan 1's info into seven out values; only the return code is asserted.
            Assert.That(_dataObject.MS.Spectrum.GetMSSpectrumInfo(1, out rt, out ce, out ber, out iScanNo, out polarity, out precMz, out productMz), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void GetMSSpectrumByScan()
        {
            MassSpectrumObject pSpectrumObj;
            // Scan 1 with the flag set to true must succeed; the spectrum itself is not inspected.
            Assert.That(_dataObject.MS.Spectrum.GetMSSpectrumByScan(out pSpectrumObj, 1, true), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void GetMSSpectrum()
        {
            MassSpectrumObject pSpectrumObj;
            // The arguments are 0, 1 and true; only the return code is asserted.
            Assert.That(_dataObject.MS.Spectrum.GetMSSpectrum(out pSpectrumObj, 0, 1, true), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void GetMSAveragedSpectrum()
        {
            // Scans 1 through 5 are averaged into a single spectrum, with both flags set to true.
            List<uint> lstScanNo = new List<uint> { 1, 2, 3, 4, 5 };
            MassSpectrumObject pASpectrumObj;
            Assert.That(_dataObject.MS.Spectrum.GetMSAveragedSpectrum(out pASpectrumObj, lstScanNo, true, true), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void ScanToRetTime()
        {
            int iRetTime;
            // Converts scan 1 to a retention time; only the return code is asserted.
            Assert.That(_dataObject.MS.Spectrum.ScanToRetTime(out iRetTime, 1), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void RetTimeToScan()
        {
            uint iScanNo;
            // Converts retention time 0, with the argument 1, to a scan number; only the return
            // code is asserted.
            Assert.That(_dataObject.MS.Spectrum.RetTimeToScan(out iScanNo, 0, 1), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void LoadSpectrumProcessTable()
        {
            MassSpectrumObject pSpectrumObj;
            // Loading process table 1 is expected to fail with FileContentsInvalid on both data
            // sets.
            Assert.That(_dataObject.MS.Spectrum.LoadSpectrumProcessTable(out pSpectrumObj, 1), Is.EqualTo(IoModuleResult.FileContentsInvalid));
        }

        [Test]
        public void Normalize()
        {
            MassSpectrumObject pMassSpectrum;
            // A spectrum from scan 1 is fetched first, so Normalize has a loaded object to work
            // on.
            Assert.That(_dataObject.MS.Spectrum.GetMSSpectrumByScan(out pMassSpectrum, 1, true), Is.EqualTo(IoModuleResult.NoError));
        
            // Normalizing that spectrum with 100 as the argument must return NoError.
            Assert.That(pMassSpectrum.Normalize(100), Is.EqualTo(IoModuleResult.NoError));
        }


        [Test]
        [Ignore("Ignore a test")]
        public void LoadSpecPeakData()
        {
        }

        [Test]
        public void GetMSSpectrumQuantResultByCompoundID()
        {
            MassSpectrumObject pMassSpectrum;
            // The quantitation-result spectrum for compound argument 1 must be retrieved with
            // NoError; its content is not checked.
            Assert.That(_dataObject.MS.Spectrum.GetMSSpectrumQuantResultByCompoundID(out pMassSpectrum, 1, true), Is.EqualTo(IoModuleResult.NoError));
        }

        [Test]
        public void GetMSSpectrumDependentbyCompoundID()
        {
            MassSpectrumObject pMassSpectrum;
            // The dependent spectrum for argument 1 is expected to fail with the
            // negative-polarity-library error on both data sets.
            Assert.That(_dataObject.MS.Spectrum.GetMSSpectrumDependentbyCompoundID(out pMassSpectrum, 1, true), Is.EqualTo(IoModuleResult.xerr_DATACHK_NOT_SET_NEGATIVE_POLARITY_LIBRARY));
        }

        [Test]
        public void GetMSMergedBaseSpectrum()
        {

            MassSpectrumObject pMassSpectrum;
            // The spectrum from scan 1 is the base input to GetMSMergedBaseSpectrum, which returns
            // its output as a list of spectra.
            Assert.That(_dataObject.MS.Spectrum.GetMSSpectrumByScan(out pMassSpectrum, 1, true), Is.EqualTo(IoModuleResult.NoError));
            List<MassSpectrumObject> pMSSpectrum;
            Assert.That(_dataObject.MS.Spectrum.GetMSMergedBaseSpectrum(out pMSSpectrum, pMassSpectrum, true), Is.EqualTo(IoModuleResult.NoError));

        }

        //IMsSearcher

        [Test]
        [Ignore("Ignore a test")]
        public void GetPrecursorList()
        {
        }

        [Test]
        public void GetAverageSubtractMSSpectrum()
        {
            MassSpectrumMng spectrum = _dataObject.MS.Spectrum;
            // In this call eventNo is passed before segmentNo; both are 1.
            short eventNo = 1;
            short segmentNo = 1;
            // Scans 1 to 5 are the scans that get averaged.
            List<uint> lstScanNo = new List<uint>();
            lstScanNo.Add(1);
            lstScanNo.Add(2);
            lstScanNo.Add(3);
            lstScanNo.Add(4);
            lstScanNo.Add(5);
            MassSpectrumObject pMassSpectrum;
            List<uint[]> lstScanNoSub = new List<uint[]>();
            // The subtraction list holds one single-element array whose entry keeps the default
            // value 0.
            lstScanNoSub.Add(new uint[1]);
            Assert.That(spectrum.GetAverageSubtractMSSpectrum(out pMassSpectrum, eventNo, segmentNo, lstScanNo, lstScanNoSub),
                        Is.EqualTo(IoModuleResult.NoError));

        }

        [Test]
        public void GetPreNextScanNoInSameEvent()
        {
            uint iScanNo;
            // There is no assertion; the test passes if the call returns without throwing.
            _dataObject.MS.Spectrum.GetPreNextScanNoInSameEvent(out iScanNo, 1);
        }
    }
}
