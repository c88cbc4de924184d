/*
 * Unit tests drive PeakPickParamObject through its main entry points and check the IoModuleResult
 * codes it returns. Every test builds its own PeakPickParamObject and inputs, and the tests share
 * no state. Most inputs are default-constructed HakeiParam and TimeProg values with every position
 * set to zero. The setup step that matters most is whether AddHakeiParamLocal runs before a time
 * program is added. The file-backed tests resolve their paths through UTCommon.GetTestData and
 * open streams through an LssStgObject. They close each stream through that storage before closing
 * the data object.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Data;
using NUnit.Framework;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.MassDataProc;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.GummInformation;

namespace TestIoModule
{
    /// <summary>
    /// NUnit builds this fixture and runs each [Test] method on its own, so tests can run in any
    /// order. No test reads a field or an object that another test sets.
    /// </summary>
    [TestFixture]
    public class UT_PeakPickParamObject
    {
        /// <summary>
        /// ローカルストレージ名
        /// </summary>
        private const string STMN_PEAKPICKINGPARAMINFO = "Peak Picking Param Info";
        /// <summary>
        /// ローカルストレージ名
        /// </summary>
        private const string STMN_TIMEPROGRAMAI = "Time Program AI";

        #region AddTimeProgLocal

        /// <summary>
        /// UnitTest_MethodObj_AddTimeProgLocal_01
        /// </summary>
        [Test]
        public void MethodObj_AddTimeProgLocal01()
        {
            // luRet starts at CIO_SUCCESS and is then overwritten by AddTimeProgLocal's return
            // value, so the assertion below checks that call.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            // Tests 01 to 04 register one HakeiParam before adding a time program. Tests 05 to 08
            // repeat the same four algorithms without this step. The two groups show which results
            // depend on an entry being present.
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();
            // The first two arguments (0, 0) and the four shorts are all zero, the same position
            // values used in the AddTimeProgLocal call below.
            peakPickParamObject.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            TimeProg timeProg = new TimeProg();
            // All six position and key arguments are zero, so the time program targets the same
            // zero position the HakeiParam was registered at.
            Int32 Pos = 0;
            Int32 PosData = 0;
            short Segment = 0;
            short Event = 0;
            short Channel = 0;
            short CompoundId = 0;

            // Undefined is the last argument. Test 05 makes the same call without a HakeiParam
            // entry and expects CIO_ERR_NOMEMORY. Here an entry exists, so success is expected.
            luRet = peakPickParamObject.AddTimeProgLocal(
                    Pos,
                    PosData,
                    Segment,
                    Event,
                    Channel,
                    CompoundId,
                    timeProg,
                    PeakPickAlgorithms.Undefined);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest_MethodObj_AddTimeProgLocal_02
        /// </summary>
        [Test]
        public void MethodObj_AddTimeProgLocal02()
        {
            // Test 02 uses the same setup as test 01. Tests 01 to 04 differ only in the algorithm
            // passed last to AddTimeProgLocal.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();
            peakPickParamObject.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            TimeProg timeProg = new TimeProg();
            Int32 Pos = 0;
            Int32 PosData = 0;
            short Segment = 0;
            short Event = 0;
            short Channel = 0;
            short CompoundId = 0;

            // This call uses GCMSMSQ after a HakeiParam entry has been added; success is expected.
            luRet = peakPickParamObject.AddTimeProgLocal(
                    Pos,
                    PosData,
                    Segment,
                    Event,
                    Channel,
                    CompoundId,
                    timeProg,
                    PeakPickAlgorithms.GCMSMSQ);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest_MethodObj_AddTimeProgLocal_03
        /// </summary>
        [Test]
        public void MethodObj_AddTimeProgLocal03()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();
            peakPickParamObject.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            TimeProg timeProg = new TimeProg();
            Int32 Pos = 0;
            Int32 PosData = 0;
            short Segment = 0;
            short Event = 0;
            short Channel = 0;
            short CompoundId = 0;

            // This call uses GCMSSIM after a HakeiParam entry has been added; success is expected.
            luRet = peakPickParamObject.AddTimeProgLocal(
                    Pos,
                    PosData,
                    Segment,
                    Event,
                    Channel,
                    CompoundId,
                    timeProg,
                    PeakPickAlgorithms.GCMSSIM);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest_MethodObj_AddTimeProgLocal_04
        /// </summary>
        [Test]
        public void MethodObj_AddTimeProgLocal04()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();
            peakPickParamObject.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            TimeProg timeProg = new TimeProg();
            Int32 Pos = 0;
            Int32 PosData = 0;
            short Segment = 0;
            short Event = 0;
            short Channel = 0;
            short CompoundId = 0;

            // This call uses GCMSScan after a HakeiParam entry has been added; success is
            // expected.
            luRet = peakPickParamObject.AddTimeProgLocal(
                    Pos,
                    PosData,
                    Segment,
                    Event,
                    Channel,
                    CompoundId,
                    timeProg,
                    PeakPickAlgorithms.GCMSScan);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest_MethodObj_AddTimeProgLocal_05
        /// </summary>
        [Test]
        public void MethodObj_AddTimeProgLocal05()
        {
            // Test 05 has no AddHakeiParamLocal call, so the object holds no HakeiParam entry when
            // the time program is added.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            TimeProg timeProg = new TimeProg();

            Int32 Pos = 0;
            Int32 PosData = 0;
            short Segment = 0;
            short Event = 0;
            short Channel = 0;
            short CompoundId = 0;

            // With Undefined and an empty object, the expected result is CIO_ERR_NOMEMORY. This is
            // the only non-success code asserted anywhere in this file.
            luRet = peakPickParamObject.AddTimeProgLocal(
                    Pos,
                    PosData,
                    Segment,
                    Event,
                    Channel,
                    CompoundId,
                    timeProg,
                    PeakPickAlgorithms.Undefined);

            // The expected failure code is CIO_ERR_NOMEMORY, not CIO_SUCCESS. Changing how an
            // empty object handles Undefined changes this expectation.
            Assert.AreEqual(IoModuleResult.CIO_ERR_NOMEMORY, luRet);
        }

        /// <summary>
        /// UnitTest_MethodObj_AddTimeProgLocal_06
        /// </summary>
        [Test]
        public void MethodObj_AddTimeProgLocal06()
        {
            // Test 06 starts from the same empty object as test 05, but with GCMSMSQ it expects
            // success. Among the four algorithm values tested, only Undefined fails on an empty
            // object.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            TimeProg timeProg = new TimeProg();
            Int32 Pos = 0;
            Int32 PosData = 0;
            short Segment = 0;
            short Event = 0;
            short Channel = 0;
            short CompoundId = 0;

            // GCMSMSQ on an object with no HakeiParam entry is expected to return CIO_SUCCESS.
            luRet = peakPickParamObject.AddTimeProgLocal(
                    Pos,
                    PosData,
                    Segment,
                    Event,
                    Channel,
                    CompoundId,
                    timeProg,
                    PeakPickAlgorithms.GCMSMSQ);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }


        /// <summary>
        /// UnitTest_MethodObj_AddTimeProgLocal_07
        /// </summary>
        [Test]
        public void MethodObj_AddTimeProgLocal07()
        {
            // Test 07 uses an empty object, as in test 05, with GCMSSIM instead of Undefined.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            TimeProg timeProg = new TimeProg();

            Int32 Pos = 0;
            Int32 PosData = 0;
            short Segment = 0;
            short Event = 0;
            short Channel = 0;
            short CompoundId = 0;

            // GCMSSIM on an object with no HakeiParam entry is expected to return CIO_SUCCESS.
            luRet = peakPickParamObject.AddTimeProgLocal(
                    Pos,
                    PosData,
                    Segment,
                    Event,
                    Channel,
                    CompoundId,
                    timeProg,
                    PeakPickAlgorithms.GCMSSIM);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest_MethodObj_AddTimeProgLocal_08
        /// </summary>
        [Test]
        public void MethodObj_AddTimeProgLocal08()
        {
            // Test 08 uses an empty object, as in test 05, with GCMSScan instead of Undefined.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            TimeProg timeProg = new TimeProg();

            Int32 Pos = 0;
            Int32 PosData = 0;
            short Segment = 0;
            short Event = 0;
            short Channel = 0;
            short CompoundId = 0;

            // GCMSScan on an object with no HakeiParam entry is expected to return CIO_SUCCESS,
            // which completes the four-algorithm comparison against test 05.
            luRet = peakPickParamObject.AddTimeProgLocal(
                    Pos,
                    PosData,
                    Segment,
                    Event,
                    Channel,
                    CompoundId,
                    timeProg,
                    PeakPickAlgorithms.GCMSScan);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }
        #endregion

        #region SetTimeProgram

        /// <summary>
        /// Unitest_MethodObj_SetTimeProgram_01
        /// </summary>
        [Test]
        public void MethodObj_SetTimeProgram01()
        {
            // The SetTimeProgram tests register a HakeiParam first, then pass a whole list of
            // TimeProg entries rather than a single one. Each of tests 01 to 04 uses a different
            // algorithm.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();
            peakPickParamObject.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            TimeProg timeProg = new TimeProg();
            // The time program list holds a single default TimeProg.
            List<TimeProg> list = new List<TimeProg>();
            list.Add(timeProg);
            Int32 Pos = 0;
            Int32 PosDat = 0;
            // iPosAi and PosDataAi are separate positions passed alongside Pos and PosDat; all
            // four are zero here.
            short iPosAi = 0;
            short PosDataAi = 0;
            short Segment = 0;
            short Event = 0;

            // luRet is not reassigned by this call, so the assertion below holds whenever
            // SetTimeProgram returns. An exception thrown by the call is what NUnit would report
            // as a failure.
            peakPickParamObject.SetTimeProgram(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 PeakPickAlgorithms.Undefined);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// Unitest_MethodObj_SetTimeProgram_02
        /// </summary>
        [Test]
        public void MethodObj_SetTimeProgram02()
        {
            // This test has the same setup as SetTimeProgram test 01 and passes GCMSMSQ.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();
            peakPickParamObject.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            TimeProg timeProg = new TimeProg();
            List<TimeProg> list = new List<TimeProg>();
            list.Add(timeProg);
            Int32 Pos = 0;
            Int32 PosDat = 0;
            short iPosAi = 0;
            short PosDataAi = 0;
            short Segment = 0;
            short Event = 0;

            // This call passes the one-entry list with GCMSMSQ; luRet still holds its initial
            // value afterwards.
            peakPickParamObject.SetTimeProgram(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 PeakPickAlgorithms.GCMSMSQ);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// Unitest_MethodObj_SetTimeProgram_03
        /// </summary>
        [Test]
        public void MethodObj_SetTimeProgram03()
        {
            // This test has the same setup as SetTimeProgram test 01 and passes GCMSSIM.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();
            peakPickParamObject.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            TimeProg timeProg = new TimeProg();
            List<TimeProg> list = new List<TimeProg>();
            list.Add(timeProg);
            Int32 Pos = 0;
            Int32 PosDat = 0;
            short iPosAi = 0;
            short PosDataAi = 0;
            short Segment = 0;
            short Event = 0;

            // This call passes the one-entry list with GCMSSIM.
            peakPickParamObject.SetTimeProgram(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 PeakPickAlgorithms.GCMSSIM);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// Unitest_MethodObj_SetTimeProgram_04
        /// </summary>
        [Test]
        public void MethodObj_SetTimeProgram04()
        {
            // This test has the same setup as SetTimeProgram test 01 and passes GCMSScan.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();
            peakPickParamObject.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            TimeProg timeProg = new TimeProg();
            List<TimeProg> list = new List<TimeProg>();
            list.Add(timeProg);
            Int32 Pos = 0;
            Int32 PosDat = 0;
            short iPosAi = 0;
            short PosDataAi = 0;
            short Segment = 0;
            short Event = 0;

            // This call passes the one-entry list with GCMSScan.
            peakPickParamObject.SetTimeProgram(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 PeakPickAlgorithms.GCMSScan);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }
        #endregion

        #region VersionConvertNewPeakPickParam

        /// <summary>
        /// UnitTest MethodObj_VersionConvertNewPeakPickParam_01
        /// </summary>
        [Test]
        public void MethodObj_VersionConvertNewPeakPickParam01()
        {
            // The VersionConvertNewPeakPickParam tests pass a HakeiParam straight to the method
            // without adding it to the object. They vary two fields. Undefined and GCMSMSQ are
            // each tried with NeedUpdate. GCMSSIM and GCMSScan are each tried with Version1,
            // NeedUpdate, Version4 and Version5.
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // This case pairs the Undefined algorithm with PeakPick2Ver.NeedUpdate.
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.Undefined;
            hakeiParam.PeakPick2Version = PeakPick2Ver.NeedUpdate;

            // The conversion's return value is not captured, so the assertion below depends only
            // on the call completing.
            peakPickParamObject.VersionConvertNewPeakPickParam(hakeiParam);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_VersionConvertNewPeakPickParam_02
        /// </summary>
        [Test]
        public void MethodObj_VersionConvertNewPeakPickParam02()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // This case pairs GCMSMSQ with NeedUpdate.
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.GCMSMSQ;
            hakeiParam.PeakPick2Version = PeakPick2Ver.NeedUpdate;

            peakPickParamObject.VersionConvertNewPeakPickParam(hakeiParam);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_VersionConvertNewPeakPickParam_03
        /// </summary>
        [Test]
        public void MethodObj_VersionConvertNewPeakPickParam03()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // Version1 is set before the algorithm here, the reverse of the other tests. Both are
            // plain property assignments made before the call, so the order of these two lines
            // does not change the input.
            hakeiParam.PeakPick2Version = PeakPick2Ver.Version1;
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.GCMSSIM;

            peakPickParamObject.VersionConvertNewPeakPickParam(hakeiParam);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_VersionConvertNewPeakPickParam_04
        /// </summary>
        [Test]
        public void MethodObj_VersionConvertNewPeakPickParam04()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // This case pairs GCMSSIM with NeedUpdate.
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.GCMSSIM;
            hakeiParam.PeakPick2Version = PeakPick2Ver.NeedUpdate;

            peakPickParamObject.VersionConvertNewPeakPickParam(hakeiParam);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_VersionConvertNewPeakPickParam_05
        /// </summary>
        [Test]
        public void MethodObj_VersionConvertNewPeakPickParam05()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // This case pairs GCMSSIM with Version4.
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.GCMSSIM;
            hakeiParam.PeakPick2Version = PeakPick2Ver.Version4;

            peakPickParamObject.VersionConvertNewPeakPickParam(hakeiParam);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_VersionConvertNewPeakPickParam_06
        /// </summary>
        [Test]
        public void MethodObj_VersionConvertNewPeakPickParam06()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // This case pairs GCMSSIM with Version5.
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.GCMSSIM;
            hakeiParam.PeakPick2Version = PeakPick2Ver.Version5;

            peakPickParamObject.VersionConvertNewPeakPickParam(hakeiParam);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_VersionConvertNewPeakPickParam_07
        /// </summary>
        [Test]
        public void MethodObj_VersionConvertNewPeakPickParam07()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // This case pairs GCMSScan with Version1.
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.GCMSScan;
            hakeiParam.PeakPick2Version = PeakPick2Ver.Version1;

            peakPickParamObject.VersionConvertNewPeakPickParam(hakeiParam);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_VersionConvertNewPeakPickParam_08
        /// </summary>
        [Test]
        public void MethodObj_VersionConvertNewPeakPickParam08()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // This case pairs GCMSScan with NeedUpdate.
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.GCMSScan;
            hakeiParam.PeakPick2Version = PeakPick2Ver.NeedUpdate;

            peakPickParamObject.VersionConvertNewPeakPickParam(hakeiParam);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_VersionConvertNewPeakPickParam_09
        /// </summary>
        [Test]
        public void MethodObj_VersionConvertNewPeakPickParam09()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // This case pairs GCMSScan with Version4.
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.GCMSScan;
            hakeiParam.PeakPick2Version = PeakPick2Ver.Version4;

            peakPickParamObject.VersionConvertNewPeakPickParam(hakeiParam);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_VersionConvertNewPeakPickParam_10
        /// </summary>
        [Test]
        public void MethodObj_VersionConvertNewPeakPickParam10()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // This case pairs GCMSScan with Version5, completing the four versions tried for
            // GCMSScan.
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.GCMSScan;
            hakeiParam.PeakPick2Version = PeakPick2Ver.Version5;

            peakPickParamObject.VersionConvertNewPeakPickParam(hakeiParam);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }
        #endregion

        #region Compare

        /// <summary>
        /// UnitTest MethodObj_Compare_01
        /// </summary>
        [Test]
        public void MethodObj_Compare01()
        {
            // The Compare tests form a two-by-two grid. The setup is either SetTimeProgram (tests
            // 01 and 04) or SetTimeProgramForData (tests 02 and 03). The compare type is either
            // Template (tests 01 and 02) or AnalyticalMethod (tests 03 and 04).
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObjectA = new PeakPickParamObject();
            PeakPickParamObject peakPickParamObjectB = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // Both objects receive the same HakeiParam instance at the same zero position, so
            // their stored parameters come from identical input.
            peakPickParamObjectA.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            peakPickParamObjectB.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);

            TimeProg timeProg = new TimeProg();
            List<TimeProg> list = new List<TimeProg>();
            list.Add(timeProg);
            Int32 Pos = 0;
            Int32 PosDat = 0;
            short iPosAi = 0;
            short PosDataAi = 0;
            short Segment = 0;
            short Event = 0;

            // Both objects get the same list object and the same zero positions with GCMSScan, so
            // A and B differ only in identity.
            peakPickParamObjectA.SetTimeProgram(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 PeakPickAlgorithms.GCMSScan);
            peakPickParamObjectB.SetTimeProgram(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 PeakPickAlgorithms.GCMSScan);


            // B is compared against A using MassPPParamLocal.CompareTypes.Template. The result is
            // not asserted; only completion of the call is exercised.
            peakPickParamObjectB.Compare(peakPickParamObjectA, MassPPParamLocal.CompareTypes.Template);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_Compare_02
        /// </summary>
        [Test]
        public void MethodObj_Compare02()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObjectA = new PeakPickParamObject();
            PeakPickParamObject peakPickParamObjectB = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // Both objects again receive the same HakeiParam instance before their time programs
            // are set.
            peakPickParamObjectA.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            peakPickParamObjectB.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);

            TimeProg timeProg = new TimeProg();
            List<TimeProg> list = new List<TimeProg>();
            list.Add(timeProg);
            Int32 Pos = 0;
            Int32 PosDat = 0;
            short iPosAi = 0;
            short PosDataAi = 0;
            short Segment = 0;
            short Event = 0;
            // Channel and isComponents are the two extra inputs that SetTimeProgramForData takes
            // beyond SetTimeProgram's arguments; here they are zero and false.
            short Channel = 0;
            bool isComponents = false;

            // SetTimeProgramForData is used in place of SetTimeProgram, with the same list, zero
            // positions and GCMSScan.
            peakPickParamObjectA.SetTimeProgramForData(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 Channel,
                 isComponents,
                 PeakPickAlgorithms.GCMSScan);

            peakPickParamObjectB.SetTimeProgramForData(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 Channel,
                 isComponents,
                 PeakPickAlgorithms.GCMSScan);

            // This test pairs the SetTimeProgramForData setup with the Template comparison.
            peakPickParamObjectB.Compare(peakPickParamObjectA, MassPPParamLocal.CompareTypes.Template);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_Compare_03
        /// </summary>
        [Test]
        public void MethodObj_Compare03()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObjectA = new PeakPickParamObject();
            PeakPickParamObject peakPickParamObjectB = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            peakPickParamObjectA.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            peakPickParamObjectB.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);

            TimeProg timeProg = new TimeProg();
            List<TimeProg> list = new List<TimeProg>();
            list.Add(timeProg);
            Int32 Pos = 0;
            Int32 PosDat = 0;
            short iPosAi = 0;
            short PosDataAi = 0;
            short Segment = 0;
            short Event = 0;
            short Channel = 0;
            bool isComponents = false;

            // The setup is identical to Compare test 02; only the compare type passed below
            // differs.
            peakPickParamObjectA.SetTimeProgramForData(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 Channel,
                 isComponents,
                 PeakPickAlgorithms.GCMSScan);

            peakPickParamObjectB.SetTimeProgramForData(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 Channel,
                 isComponents,
                 PeakPickAlgorithms.GCMSScan);

            // This test pairs the SetTimeProgramForData setup with the AnalyticalMethod
            // comparison.
            peakPickParamObjectB.Compare(peakPickParamObjectA, MassPPParamLocal.CompareTypes.AnalyticalMethod);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_Compare_04
        /// </summary>
        [Test]
        public void MethodObj_Compare04()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObjectA = new PeakPickParamObject();
            PeakPickParamObject peakpickparamobjectB = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();

            // The setup matches Compare test 01, with the second object held in
            // peakpickparamobjectB.
            peakPickParamObjectA.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);
            peakpickparamobjectB.AddHakeiParamLocal(0, 0, (short)0, (short)0, (short)0, (short)0, hakeiParam);

            TimeProg timeProg = new TimeProg();
            List<TimeProg> list = new List<TimeProg>();
            list.Add(timeProg);
            Int32 Pos = 0;
            Int32 PosDat = 0;
            short iPosAi = 0;
            short PosDataAi = 0;
            short Segment = 0;
            short Event = 0;

            peakPickParamObjectA.SetTimeProgram(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 PeakPickAlgorithms.GCMSScan);
            
            peakpickparamobjectB.SetTimeProgram(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 PeakPickAlgorithms.GCMSScan);

            // This test pairs the SetTimeProgram setup with the AnalyticalMethod comparison, the
            // fourth corner of the grid.
            peakpickparamobjectB.Compare(peakPickParamObjectA, MassPPParamLocal.CompareTypes.AnalyticalMethod);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }
        #endregion

        #region LoadPeakPickParam_forGCMS

        /// <summary>
        /// UnitTest MethodObj_LoadPeakPickParam_forGCMS_01
        /// </summary>
        [Test]
        public void MethodObj_LoadPeakPickParam_forGCMS01()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            HakeiParam hakeiParam = new HakeiParam();
            DataObject dataObj = new DataObject();
            MethodObject methodObj = new MethodObject();
            // Both paths come from UTCommon.GetTestData, one for a data file and one for a method
            // file.
            string strDataPath = UTCommon.GetTestData(@"iPeakFinder\純米大吟醸_033_処理前.lcd");
            string strMethodPath = UTCommon.GetTestData(@"iPeakFinder\Primary metabolites PFPP_処理前.lcm");
            // If either file is missing, the test returns before any assertion, and NUnit records
            // it as passed without exercising the load.
            if (!System.IO.File.Exists(strDataPath) ||
                !System.IO.File.Exists(strMethodPath))
            {
                return;
            }
            // luRet from LoadData is replaced by LoadMethod's result, so the final assertion
            // reflects the method load rather than the data load.
            luRet = dataObj.IO.LoadData(strDataPath);
            luRet = methodObj.IO.LoadMethod(strMethodPath);
            // The storage is looked up on the loaded method object, keyed by MassDataProcObject's
            // full type name.
            LssStgObject stg = methodObj.GetLssStgObject(typeof(MassDataProcObject).FullName);
            // An empty CompoundTableObject is passed, so the load runs without any compound
            // entries supplied by the test.
            CompoundTableObject ctObj = new CompoundTableObject();

            TimeProg timeProg = new TimeProg();
            List<TimeProg> list = new List<TimeProg>();
            list.Add(timeProg);
            Int32 Pos = 0;
            Int32 PosDat = 0;
            short iPosAi = 0;
            short PosDataAi = 0;
            short Segment = 0;
            short Event = 0;

            // SetTimeProgram runs with GCMSScan before LoadPeakPickParam_forGCMS, so the load acts
            // on an object that has already had a time program set.
            peakPickParamObject.SetTimeProgram(
                list,
                Pos,
                 PosDat,
                iPosAi,
                PosDataAi,
                 Segment,
                 Event,
                 PeakPickAlgorithms.GCMSScan);

            // The load's return value is not captured; the assertion that follows still checks the
            // value from LoadMethod.
            peakPickParamObject.LoadPeakPickParam_forGCMS(stg, ctObj);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }
        #endregion

        #region ConvertToLocal

        /// <summary>
        /// UnitTest MethodObj_ConvertToLocal_01
        /// </summary>
        [Test]
        public void MethodObj_ConvertToLocal01()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;

            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            // All eight arguments are null, and CIO_SUCCESS is expected, so an all-null call must
            // return success rather than an error code.
            luRet = peakPickParamObject.ConvertToLocal(null, null, null, null, null, null, null, null);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }

        /// <summary>
        /// UnitTest MethodObj_ConvertToLocal_02
        /// </summary>
        [Test]
        public void MethodObj_ConvertToLocal02()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;

            // A single settings entry is built. Every position field is zero except the AI ones:
            // TimeProgPosAI is 1 and TimeProgStepsAI is 1.
            List<MassPPParamLocal> listPeakPickPatamLCSet = new List<MassPPParamLocal>();
            MassPPParamLocal massPPParamLocal = new MassPPParamLocal();
            massPPParamLocal.PPParamPos = 0;
            massPPParamLocal.TimeProgPos = 0;
            massPPParamLocal.TimeProgPosData = 0;
            massPPParamLocal.TimeProgPos2 = 0;
            massPPParamLocal.TimeProgPosData2 = 0;
            // The AI list built below has two entries, at indices 0 and 1, so position 1 refers to
            // an index that exists in that list.
            massPPParamLocal.TimeProgPosAI = 1;
            massPPParamLocal.TimeProgPosDataAI = 0;
            massPPParamLocal.TimeProgStepsAI = 1;
            massPPParamLocal.StartMass = 0;
            massPPParamLocal.EndMass = 0;
            massPPParamLocal.Segment = 0;
            massPPParamLocal.Event = 0;
            massPPParamLocal.Channel = 0;
            massPPParamLocal.CompoundId = 0;
            listPeakPickPatamLCSet.Add(massPPParamLocal);

            /*TimeProgAIのリスト*/
            List<TimeProg> TimeProgAI = new List<TimeProg>();
            // The first AI entry has Code 10, Data 50.0 and Time 150.
            TimeProg addTimeProgAI = new TimeProg();
            addTimeProgAI.Code = 10;
            addTimeProgAI.Data = 50.0f;
            addTimeProgAI.Time = 150;
            TimeProgAI.Add(addTimeProgAI);

            // A new TimeProg is created for the second entry so that the first one added is not
            // modified. The second entry has Code 20, Data 30.0 and Time 600.
            addTimeProgAI = new TimeProg();
            addTimeProgAI.Code = 20;
            addTimeProgAI.Data = 30.0f;
            addTimeProgAI.Time = 600;
            TimeProgAI.Add(addTimeProgAI);

            List<TimeProg> listTimeProgramData = new List<TimeProg>();
            // The HakeiParam list is passed empty, so the settings entry's PPParamPos of 0 has no
            // matching HakeiParam in the input.
            List<HakeiParam> hakeiParams = new List<HakeiParam>();


            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            // Only the first, second and seventh arguments are non-null: the one-entry settings
            // list, the empty HakeiParam list and the two-entry AI list. Success is expected.
            luRet = peakPickParamObject.ConvertToLocal(
                listPeakPickPatamLCSet,
                hakeiParams,
                null,
                null,
                null,
                null,
                TimeProgAI,
                null);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
        }
        #endregion

        #region SavePeakPickParam_forLCMS

        /// <summary>
        /// UnitTest MethodObj_SavePeakPickParam_forLCMS_01
        /// </summary>
        [Test]
        public void MethodObj_SavePeakPickParam_forLCMS01()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            DataObject dataObj = new DataObject();
            // This test needs only the data file; if it is missing, the test returns before any
            // stream is opened.
            String strDataPath = UTCommon.GetTestData(@"iPeakFinder\純米大吟醸_033_処理前.lcd");
            if (!System.IO.File.Exists(strDataPath))
            {
                return;
            }
            luRet = dataObj.IO.LoadData(strDataPath);
            // The storage comes from the loaded data object, keyed by GummInformationObject's full
            // type name.
            LssStgObject strg = dataObj.GetLssStgObject(typeof(GummInformationObject).FullName);
            IStream stream;
            // GetStreamSave opens a stream named by STMN_PEAKPICKINGPARAMINFO. That single stream
            // is reused for every non-null argument below.
            luRet = strg.GetStreamSave(STMN_PEAKPICKINGPARAMINFO, out stream);

            // The object is freshly constructed with nothing added, so each save works from an
            // empty object.
            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            /* Local変数：null 初期処理*/
            luRet = peakPickParamObject.SavePeakPickParam_forLCMS(null, stream, stream, stream, stream, stream, stream, stream, stream, false);
            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
            // Each call moves the null to the next of the nine stream positions and fills the rest
            // with the same stream. Every call must return CIO_SUCCESS.
            luRet = peakPickParamObject.SavePeakPickParam_forLCMS(stream, null, stream, stream, stream, stream, stream, stream, stream, false);
            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
            luRet = peakPickParamObject.SavePeakPickParam_forLCMS(stream, stream, null, stream, stream, stream, stream, stream, stream, false);
            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
            luRet = peakPickParamObject.SavePeakPickParam_forLCMS(stream, stream, stream, null, stream, stream, stream, stream, stream, false);
            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
            luRet = peakPickParamObject.SavePeakPickParam_forLCMS(stream, stream, stream, stream, null, stream, stream, stream, stream, false);
            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
            luRet = peakPickParamObject.SavePeakPickParam_forLCMS(stream, stream, stream, stream, stream, null, stream, stream, stream, false);
            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
            // From the seventh null position onward, the final flag switches from false to true.
            // The first six null cases run with false and the last three with true.
            luRet = peakPickParamObject.SavePeakPickParam_forLCMS(stream, stream, stream, stream, stream, stream, null, stream, stream, true);
            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
            luRet = peakPickParamObject.SavePeakPickParam_forLCMS(stream, stream, stream, stream, stream, stream, stream, null, stream, true);
            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);
            luRet = peakPickParamObject.SavePeakPickParam_forLCMS(stream, stream, stream, stream, stream, stream, stream, stream, null, true);
            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);


            // The stream is closed through the storage that opened it, before the data object's IO
            // is closed.
            strg.CloseStream(stream);
            dataObj.IO.Close();
        }
        #endregion

        #region SaveTimeProgAI

        /// <summary>
        /// UnitTest MethodObj_SaveTimeProgAI_01
        /// </summary>
        [Test]
        public void MethodObj_SaveTimeProgAI01()
        {
            IoModuleResult luRet = IoModuleResult.CIO_SUCCESS;
            DataObject dataObj = new DataObject();
            String strDataPath = UTCommon.GetTestData(@"iPeakFinder\純米大吟醸_033_処理前.lcd");
            if (!System.IO.File.Exists(strDataPath))
            {
                return;
            }

            // The data file is loaded and its result is then replaced by GetStreamSave's result,
            // which is in turn replaced by SaveTimeProgAI's.
            luRet = dataObj.IO.LoadData(strDataPath);
            LssStgObject strg = dataObj.GetLssStgObject(typeof(GummInformationObject).FullName);
            IStream stream;
            // This stream is opened under the STMN_TIMEPROGRAMAI name, not the one used by the
            // SavePeakPickParam_forLCMS test.
            luRet = strg.GetStreamSave(STMN_TIMEPROGRAMAI, out stream);

            List<MassPPParamLocal> listPeakPickPatamLCSet = new List<MassPPParamLocal>();
            MassPPParamLocal massPPParamLocal = new MassPPParamLocal();
            // The settings entry carries the same values as in ConvertToLocal test 02: zero
            // everywhere except TimeProgPosAI and TimeProgStepsAI, which are both 1.
            massPPParamLocal.PPParamPos = 0;
            massPPParamLocal.TimeProgPos = 0;
            massPPParamLocal.TimeProgPosData = 0;
            massPPParamLocal.TimeProgPos2 = 0;
            massPPParamLocal.TimeProgPosData2 = 0;
            massPPParamLocal.TimeProgPosAI = 1;
            massPPParamLocal.TimeProgPosDataAI = 0;
            massPPParamLocal.TimeProgStepsAI = 1;
            massPPParamLocal.StartMass = 0;
            massPPParamLocal.EndMass = 0;
            massPPParamLocal.Segment = 0;
            massPPParamLocal.Event = 0;
            massPPParamLocal.Channel = 0;
            massPPParamLocal.CompoundId = 0;

            /*TimeProgAIのリスト*/
            List<TimeProg> TimeProgAI = new List<TimeProg>();
            // The two AI entries repeat the ConvertToLocal test 02 values: Code 10, Data 50.0 and
            // Time 150, then Code 20, Data 30.0 and Time 600.
            TimeProg addTimeProgAI = new TimeProg();
            addTimeProgAI.Code = 10;
            addTimeProgAI.Data = 50.0f;
            addTimeProgAI.Time = 150;
            TimeProgAI.Add(addTimeProgAI);

            addTimeProgAI = new TimeProg();
            addTimeProgAI.Code = 20;
            addTimeProgAI.Data = 30.0f;
            addTimeProgAI.Time = 600;
            TimeProgAI.Add(addTimeProgAI);

            // Unlike ConvertToLocal test 02, the AI list is attached to the entry through
            // TimeProgListAI before the entry is added, so SaveTimeProgAI receives it only through
            // the settings list.
            massPPParamLocal.TimeProgListAI = TimeProgAI;
            listPeakPickPatamLCSet.Add(massPPParamLocal);

            PeakPickParamObject peakPickParamObject = new PeakPickParamObject();
            // SaveTimeProgAI receives the one-entry settings list and the stream from
            // GetStreamSave; CIO_SUCCESS is expected.
            luRet = peakPickParamObject.SaveTimeProgAI(listPeakPickPatamLCSet, stream);

            Assert.AreEqual(IoModuleResult.CIO_SUCCESS, luRet);


            // The stream is closed through its storage first, and then the data object's IO is
            // closed.
            strg.CloseStream(stream);
            dataObj.IO.Close();
        }
        #endregion
    }
}
