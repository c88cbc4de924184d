/*
 * Checks with NUnit that a DataObject opens mass spectrometry data files and returns their event
 * tables, centroid spectra and chromatograms with known contents. Each test loads one file through
 * IO.LoadData and asserts success. It then queries MS.Parameters, MS.Spectrum or MS.Chromatogram
 * and compares the result's count and selected entries with fixed expected values. Setup builds a
 * new DataObject before every test and TearDown closes its IO afterwards, so every query must
 * follow a LoadData in the same test. Entries are sampled in blocks of consecutive items rather
 * than compared in full, and every test's last sampled block ends on the final entry, so a change
 * in length or ordering shows up.
 */
using System.Collections.Generic;
using NUnit.Framework;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace TestIoModule
{
    /// <summary>
    /// Test Data Object of GCMS
    /// </summary>
    [TestFixture]
    public class UT_DataObject_GCMS
    {
        /// <summary>
        /// The only state in the fixture. It stays null until Setup runs and is replaced before
        /// every test, so no test can see a file loaded by another.
        /// </summary>
        private DataObject _dataObject = null;

        /// <summary>
        /// TestSetup
        /// </summary>
        [SetUp]
        public void Setup()
        {
            // NUnit runs this before each [Test], so every test starts from a DataObject with
            // nothing loaded, and test order does not matter.
            _dataObject = new DataObject();
        }

        /// <summary>
        /// TestTearDown
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            // NUnit runs TearDown after each test even when an assertion in it failed, so the file
            // opened by LoadData is closed before the next test builds its own DataObject.
            _dataObject.IO.Close();
        }

        /// <summary>
        /// Test DataObjGCMS_LoadDataTest_TQ_1
        /// </summary>
        [Test]
        public void DataObjGCMS_LoadDataTest_TQ_1()
        {
            // UTCommon.GetTestData turns the relative test-data path into the path that LoadData
            // receives. The TQ and SQ folders hold files with the same name, and the SQ load test
            // below opens the other one through the same call.
            string fileName = UTCommon.GetTestData("GCMS/TQ/AART_30m.qgd");

            // Action
            IoModuleResult result = _dataObject.IO.LoadData(fileName);

            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            // Only checks that Parameters exists after a successful load. Its contents are checked
            // by the GetEventInfo tests further down.
            Assert.AreNotEqual(null, _dataObject.MS.Parameters);
        }

        /// <summary>
        ///  Test DataObjGCMS_LoadDataTest_SQ_1
        /// </summary>
        [Test]
        public void DataObjGCMS_LoadDataTest_SQ_1()
        {
            // Same file name as the TQ test but from the SQ folder, so both folders are shown to
            // load through one unchanged LoadData call.
            string fileName = UTCommon.GetTestData("GCMS/SQ/AART_30m.qgd");

            // Action
            IoModuleResult result = _dataObject.IO.LoadData(fileName);

            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            // Parameters is expected to be present after loading from either folder. The result
            // code alone is not taken as proof of a filled object.
            Assert.AreNotEqual(null, _dataObject.MS.Parameters);
        }

        /// <summary>
        /// Test Function DataObjGCMS_GetEventInfoTest_TQ_1
        /// </summary>
        [Test]
        public void DataObjGCMS_GetEventInfoTest_TQ_1()
        {
            // DataTest
            string fileName = UTCommon.GetTestData("GCMS/TQ/CE45V_TargetComp_ProductIonScan.qgd");

            // Success is asserted right after loading, before Parameters is touched. A failed load
            // is then reported here as a failed assertion rather than as a null reference at the
            // GetEventInfo call.
            IoModuleResult result = _dataObject.IO.LoadData(fileName);
            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);

            // Action
            List<MassEventInfo> eventList;
            // The list comes back through an out parameter and the status as the return value.
            // Both are checked, because a Success code with a null or short list would still be
            // wrong.
            result = _dataObject.MS.Parameters.GetEventInfo(out eventList);
            
            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            // Checked before Count and indexing, so a null list stops the test with a clear
            // assertion instead of an exception.
            Assert.AreNotEqual(null, eventList);
            // Fixes the length at 26. The last sampled index below, 25, is therefore the final
            // entry (26 − 1), and an added or dropped event changes either this count or the
            // values at 25.
            Assert.AreEqual(26, eventList.Count);

            // cnt is the index being checked. The braces only group the asserts, and cnt is
            // reassigned to the sampled positions 0, 12 and 25.
            int cnt = 0;
            {
                Assert.AreEqual(AcqModes.EpiQuan, eventList[cnt].AnalysisMode);
                Assert.AreEqual(500000, eventList[cnt].StartMz);
                Assert.AreEqual(1240000, eventList[cnt].EndMz);
                Assert.AreEqual(0, eventList[cnt].Channel);
                // Event and Segment are cast to int before being compared with int literals, so
                // the check is on their numeric values.
                Assert.AreEqual(1, (int)eventList[cnt].Event);
                Assert.AreEqual(1, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ///////
                cnt = 12;
                // Index 12 has the same mode, StartMz, channel and Event as index 0 but Segment 5
                // and a larger EndMz (2190000 against 1240000). The sample shows segments changing
                // along the list while the event number stays 1.
                Assert.AreEqual(AcqModes.EpiQuan, eventList[cnt].AnalysisMode);
                Assert.AreEqual(500000, eventList[cnt].StartMz);
                Assert.AreEqual(2190000, eventList[cnt].EndMz);
                Assert.AreEqual(0, eventList[cnt].Channel);
                Assert.AreEqual(1, (int)eventList[cnt].Event);
                Assert.AreEqual(5, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ///////
                cnt = 25;
                // The final entry has Event 2 in Segment 11. The list is therefore expected to
                // include events other than the first one in a segment, not one entry per segment.
                Assert.AreEqual(AcqModes.EpiQuan, eventList[cnt].AnalysisMode);
                Assert.AreEqual(500000, eventList[cnt].StartMz);
                Assert.AreEqual(1840000, eventList[cnt].EndMz);
                Assert.AreEqual(0, eventList[cnt].Channel);
                Assert.AreEqual(2, (int)eventList[cnt].Event);
                Assert.AreEqual(11, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
            }
        }

        /// <summary>
        /// Test Function DataObjGCMS_GetEventInfoTest_TQ_2
        /// </summary>
        [Test]
        public void DataObjGCMS_GetEventInfoTest_TQ_2()
        {
            // Data Test
            string path = UTCommon.GetTestData("GCMS/TQ/Pesticides_ScanMRM.qgd");

            // Action
            IoModuleResult result = _dataObject.IO.LoadData(path);
            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);

            // Action
            List<MassEventInfo> eventList;
            // Same call on a file whose expected events mix FullScan and EpiScanMRM modes. It
            // tests that both kinds come back in one list.
            result = _dataObject.MS.Parameters.GetEventInfo(out eventList);
            
            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, eventList);
            // 54 entries are expected. The samples at 0, 9, 20, 31, 42 and 53 spread over the
            // whole list, and 53 is the last index.
            Assert.AreEqual(54, eventList.Count);

            // Same block pattern as the first event test: cnt is set to each sampled index in turn
            // and one entry's seven fields are checked.
            int cnt = 0;
            {
                Assert.AreEqual(AcqModes.FullScan, eventList[cnt].AnalysisMode);
                Assert.AreEqual(450000, eventList[cnt].StartMz);
                Assert.AreEqual(3500000, eventList[cnt].EndMz);
                Assert.AreEqual(0, eventList[cnt].Channel);
                Assert.AreEqual(1, (int)eventList[cnt].Event);
                Assert.AreEqual(1, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ///////
                cnt = 9;
                // For EpiScanMRM entries the test expects StartMz above EndMz (2010000 against
                // 1731000). Code that sorted or swapped the pair into ascending order would fail
                // here and at indices 20 and 53.
                Assert.AreEqual(AcqModes.EpiScanMRM, eventList[cnt].AnalysisMode);
                Assert.AreEqual(2010000, eventList[cnt].StartMz);
                Assert.AreEqual(1731000, eventList[cnt].EndMz);
                Assert.AreEqual(1, eventList[cnt].Channel);
                Assert.AreEqual(2, (int)eventList[cnt].Event);
                Assert.AreEqual(3, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ///////
                cnt = 20;
                Assert.AreEqual(AcqModes.EpiScanMRM, eventList[cnt].AnalysisMode);
                Assert.AreEqual(2660000, eventList[cnt].StartMz);
                Assert.AreEqual(1700000, eventList[cnt].EndMz);
                // Index 20 is Channel 3, Event 5 in Segment 3, while index 9 is Channel 1, Event 2
                // in the same segment. One segment is expected to hold several events and
                // channels.
                Assert.AreEqual(3, eventList[cnt].Channel);
                Assert.AreEqual(5, (int)eventList[cnt].Event);
                Assert.AreEqual(3, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ///////
                cnt = 31;
                // FullScan entries at indices 0, 31 and 42 keep Channel 0, Event 1 and the same
                // 450000 to 3500000 range. Only the segment changes (1, 5, 7).
                Assert.AreEqual(AcqModes.FullScan, eventList[cnt].AnalysisMode);
                Assert.AreEqual(450000, eventList[cnt].StartMz);
                Assert.AreEqual(3500000, eventList[cnt].EndMz);
                Assert.AreEqual(0, eventList[cnt].Channel);
                Assert.AreEqual(1, (int)eventList[cnt].Event);
                Assert.AreEqual(5, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ///////
                cnt = 42;
                Assert.AreEqual(AcqModes.FullScan, eventList[cnt].AnalysisMode);
                Assert.AreEqual(450000, eventList[cnt].StartMz);
                Assert.AreEqual(3500000, eventList[cnt].EndMz);
                Assert.AreEqual(0, eventList[cnt].Channel);
                Assert.AreEqual(1, (int)eventList[cnt].Event);
                Assert.AreEqual(7, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ///////
                cnt = 53;
                // The last entry, in Segment 9, is again EpiScanMRM with StartMz 1570000 above
                // EndMz 771000, so the list is expected to end on that mode.
                Assert.AreEqual(AcqModes.EpiScanMRM, eventList[cnt].AnalysisMode);
                Assert.AreEqual(1570000, eventList[cnt].StartMz);
                Assert.AreEqual(771000, eventList[cnt].EndMz);
                Assert.AreEqual(3, eventList[cnt].Channel);
                Assert.AreEqual(2, (int)eventList[cnt].Event);
                Assert.AreEqual(9, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
            }
        }

        /// <summary>
        /// Test Function DataObjGCMS_GetEventInfoTest_SQ_1
        /// </summary>
        [Test]
        public void DataObjGCMS_GetEventInfoTest_SQ_1()
        {
            // Data Test
            string path = UTCommon.GetTestData("GCMS/SQ/FASST.qgd");

            // Action
            IoModuleResult result = _dataObject.IO.LoadData(path);

            // Assert 
            Assert.AreEqual(IoModuleResult.Success, result);
            // Action
            List<MassEventInfo> eventList;
            // Loads an SQ file whose expected events are one ScanMS entry followed by MIM entries.
            // It checks GetEventInfo on the other folder's format.
            result = _dataObject.MS.Parameters.GetEventInfo(out eventList);

            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, eventList);
            // 32 entries, so the final sample at 31 is the last one.
            Assert.AreEqual(32, eventList.Count);

            int cnt = 0;
            {
                // Index 0 is the only ScanMS sample. It has a range from 500000 to 3500000 with
                // Channel 0, Event 1 and Segment 1.
                Assert.AreEqual(AcqModes.ScanMS, eventList[cnt].AnalysisMode);
                Assert.AreEqual(500000, eventList[cnt].StartMz);
                Assert.AreEqual(3500000, eventList[cnt].EndMz);
                Assert.AreEqual(0, eventList[cnt].Channel);
                Assert.AreEqual(1, (int)eventList[cnt].Event);
                Assert.AreEqual(1, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ////////
                cnt = 8;
                Assert.AreEqual(AcqModes.MIM, eventList[cnt].AnalysisMode);
                Assert.AreEqual(1860000, eventList[cnt].StartMz);
                // Every sampled MIM entry (indices 8, 16, 24, 31) expects EndMz 0, with only
                // StartMz carrying a value. A change that filled EndMz for this mode would fail
                // these asserts.
                Assert.AreEqual(0, eventList[cnt].EndMz);
                Assert.AreEqual(2, eventList[cnt].Channel);
                Assert.AreEqual(2, (int)eventList[cnt].Event);
                Assert.AreEqual(3, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ////////
                cnt = 16;
                Assert.AreEqual(AcqModes.MIM, eventList[cnt].AnalysisMode);
                Assert.AreEqual(910000, eventList[cnt].StartMz);
                Assert.AreEqual(0, eventList[cnt].EndMz);
                // Index 16 is Channel 10 with the same Event 2 and Segment 3 as index 8, which is
                // Channel 2. So channel numbers within one event are expected to reach at least
                // 10.
                Assert.AreEqual(10, eventList[cnt].Channel);
                Assert.AreEqual(2, (int)eventList[cnt].Event);
                Assert.AreEqual(3, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ////////
                cnt = 24;
                Assert.AreEqual(AcqModes.MIM, eventList[cnt].AnalysisMode);
                Assert.AreEqual(1620000, eventList[cnt].StartMz);
                Assert.AreEqual(0, eventList[cnt].EndMz);
                // Channel 2 recurs here in Segment 5 and again at index 31 in Segment 6. Channel
                // numbers are expected to restart per segment rather than count across the whole
                // list.
                Assert.AreEqual(2, eventList[cnt].Channel);
                Assert.AreEqual(2, (int)eventList[cnt].Event);
                Assert.AreEqual(5, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
                ////////
                cnt = 31;
                Assert.AreEqual(AcqModes.MIM, eventList[cnt].AnalysisMode);
                Assert.AreEqual(1690000, eventList[cnt].StartMz);
                Assert.AreEqual(0, eventList[cnt].EndMz);
                Assert.AreEqual(2, eventList[cnt].Channel);
                Assert.AreEqual(2, (int)eventList[cnt].Event);
                Assert.AreEqual(6, (int)eventList[cnt].Segment);
                Assert.AreEqual(Polarities.Positive, eventList[cnt].Polarity);
            }
        }
        
        /// <summary>
        /// Test Function DataObjGCMS_GetMSSpectrumByScan_TQ_1
        /// </summary>
        [Test]
        public void DataObjGCMS_GetMSSpectrumByScan_TQ_1()
        {
            // DataTest
            string fileName = UTCommon.GetTestData("GCMS/TQ/AART_30m.qgd");

            // Action
            IoModuleResult result = _dataObject.IO.LoadData(fileName);

            // Assert 
            Assert.AreEqual(IoModuleResult.Success, result);

            // Declared without a value because GetMSSpectrumByScan assigns it through its out
            // parameter.
            MassSpectrumObject targetSpec;

            // Requests scan 1560 of the TQ file with the boolean argument true. The asserts below
            // fix only the resulting centroid list for this pair of arguments.
            result = _dataObject.MS.Spectrum.GetMSSpectrumByScan(out targetSpec, 1560, true);

            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            // 406 centroids are expected. The blocks start at 0, 97, 221, 348 and 401, and the
            // last block ends at 405, the final index (401 + 4).
            Assert.AreEqual(406, targetSpec.CentroidList.Count);

            // Index 0
            int cnt = 0;
            {
                // Each centroid is checked on Intensity, Mass and Q1Mass. Q1Mass is expected to be
                // 0 in every sampled entry of this spectrum.
                Assert.AreEqual(794, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(500000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                // cnt++ moves to the next entry, so each block checks five neighbouring centroids
                // rather than isolated points.
                cnt++;
                /////////
                Assert.AreEqual(1279, targetSpec.CentroidList[cnt].Intensity);
                // Mass spacing in the first block is uneven: 500000, 511000, 523000, 533000,
                // 540000 gives steps of 11000, 12000, 10000 and 7000. The test therefore fixes
                // each value instead of a fixed step.
                Assert.AreEqual(511000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(190, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(523000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(1226, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(533000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(887, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(540000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
            }
            // Index 97
            cnt = 97;
            {
                // Masses keep rising from block to block (540000 at index 4, 1470000 at index 97),
                // so the list is expected in ascending mass. In this block the step is a steady
                // 10000.
                Assert.AreEqual(5439, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(1470000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(297, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(1480000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(202, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(1490000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(455, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(1500000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(52, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(1510000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
            }
            // Index 221
            cnt = 221;
            {
                // Masses run in steps of 10000 from 2709000 here, and intensities in this part of
                // the spectrum are two-digit values.
                Assert.AreEqual(24, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2709000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(29, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2719000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(41, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2729000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(47, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2739000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(27, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2749000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
            }
            // Index 348
            cnt = 348;
            {
                // Entries 348 to 352 continue the same 10000 spacing from 4008000 to 4048000.
                Assert.AreEqual(68, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(4008000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(34, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(4018000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(10, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(4028000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(18, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(4038000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(19, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(4048000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
            }
            // Index 401
            cnt = 401;
            {
                // Indices 401 to 405 are the final five centroids. The highest expected mass is
                // 4598000 at the last index.
                Assert.AreEqual(33, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(4558000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(21, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(4568000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(54, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(4578000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(29, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(4588000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(29, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(4598000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
            }
        }

        /// <summary>
        /// Test Function DataObjGCMS_GetMSSpectrumByScan_SQ_1
        /// </summary>
        [Test]
        public void DataObjGCMS_GetMSSpectrumByScan_SQ_1()
        {
            // DataTest
            string fileName = UTCommon.GetTestData("GCMS/SQ/AART_30m.qgd");

            // Action
            IoModuleResult result = _dataObject.IO.LoadData(fileName);

            // Assert 
            Assert.AreEqual(IoModuleResult.Success, result);

            // Assigned by the out parameter of the call below, like the TQ spectrum test.
            MassSpectrumObject targetSpec;

            // Asks for scan 701 of the SQ file with the same boolean argument true used for the TQ
            // spectrum.
            result = _dataObject.MS.Spectrum.GetMSSpectrumByScan(out targetSpec, 701, true);
            
            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            // 295 centroids are expected. The blocks start at 0, 62, 147, 204 and 290, and the
            // last block ends at 294, the final index (290 + 4).
            Assert.AreEqual(295, targetSpec.CentroidList.Count);

            // Index 0
            int cnt = 0;
            {
                // As in the TQ spectrum, Q1Mass is expected to be 0 for every sampled centroid of
                // this SQ spectrum.
                Assert.AreEqual(434, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(500000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(659, targetSpec.CentroidList[cnt].Intensity);
                // In the first block the steps alternate: 500000, 510500, 520000, 530500, 540000
                // gives 10500, 9500, 10500, 9500. The expected masses are therefore not on a fixed
                // grid.
                Assert.AreEqual(510500, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(3054, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(520000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(1773, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(530500, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(9622, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(540000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
            }
            // Index 62
            cnt = 62;
            {
                // Steps are 10000 until the last pair, where 1170000 to 1181000 is 11000. The
                // values are fixed one by one for that reason.
                Assert.AreEqual(1718, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(1140000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(1278, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(1150000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(374, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(1160000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(391, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(1170000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(446, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(1181000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
            }
            // Index 147
            cnt = 147;
            {
                // 2011000 to 2031000 steps by 10000, then 2040000 follows after 9000, another
                // uneven step the test pins down.
                Assert.AreEqual(873, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2011000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(257, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2021000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(145, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2031000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(241, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2040000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(943, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2050000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
            }
            // Index 204
            cnt = 204;
            {
                // A high-intensity region: 8697 and 5258 fall to 87 within five entries. Index 206
                // has the half-step mass 2620500.
                Assert.AreEqual(8697, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2601000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(5258, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2611000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(872, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2620500, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(342, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2630000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(87, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(2640000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
            }
            // Index 290
            cnt = 290;
            {
                // Indices 290 to 294 are the final five centroids, spaced 10000 apart up to
                // 3501000.
                Assert.AreEqual(34, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(3461000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(38, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(3471000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(47, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(3481000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(19, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(3491000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
                cnt++;
                /////////
                Assert.AreEqual(39, targetSpec.CentroidList[cnt].Intensity);
                Assert.AreEqual(3501000, targetSpec.CentroidList[cnt].Mass);
                Assert.AreEqual(0, targetSpec.CentroidList[cnt].Q1Mass);
            }
        }

        /// <summary>
        /// Test Function DataObjGCMS_GetIDChromatogram_1
        /// </summary>
        [Test]
        public void DataObjGCMS_GetIDChromatogram_1()
        {
            // DataTest
            string fileName = UTCommon.GetTestData("GCMS/ConnectedChromato/Sample_Demo1.qgd");

            // Action
            IoModuleResult result = _dataObject.IO.LoadData(fileName);

            // Assert 
            Assert.AreEqual(IoModuleResult.Success, result);

            // Assigned by GetIDChromatogram through its out parameter.
            MassChromatogramObject chrom;
            // The ID is a short. The next test uses the same file and ID 9 with the flag flipped,
            // so the two tests isolate the effect of the boolean argument.
            short IDNumber = 9;
            bool skipMS2Chrom = false;
            // The third argument is false here and true in the following test. Comparing the two
            // tests' expected values shows what the flag changes.
            result = _dataObject.MS.Chromatogram.GetIDChromatogram(out chrom, IDNumber, skipMS2Chrom);
            
            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            // 147 points are expected with the flag false. The literal is written as uint,
            // matching how TotalPoints is compared throughout.
            Assert.AreEqual((uint)147, chrom.TotalPoints);
            // Both per-point arrays must have exactly TotalPoints entries. The indexed checks up
            // to 146 rely on this, and a mismatch is caught here before any index goes out of
            // range.
            Assert.AreEqual(chrom.TotalPoints, chrom.ChromIntList.Length);
            Assert.AreEqual(chrom.TotalPoints, chrom.SaturateList.Length);
            // The Transition keeps a positive StartMass (910000) and a negative EndMass (-650000).
            // The test fixes the sign as well as the size of the stored value.
            Assert.AreEqual(910000, chrom.Transition.StartMass);
            Assert.AreEqual(-650000, chrom.Transition.EndMass);
            // This test checks MinInterval as a uint, while the tests for other files check
            // Interval as an int.
            Assert.AreEqual((uint)400, chrom.MinInterval);
            // The span 216776 − 158301 = 58475 is not a whole multiple of MinInterval 400. The
            // point count cannot be derived from span and step here, unlike the later tests, so it
            // is asserted directly.
            Assert.AreEqual(158301, chrom.StartRT);
            Assert.AreEqual(216776, chrom.EndRT);

            
            // Index 0
            int cnt = 0;
            {
                // Every sampled point in all four chromatogram tests expects a SaturateList value
                // of 0, including peak points such as index 71 here (11470).
                Assert.AreEqual(775, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(856, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(880, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(874, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(921, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 47
            cnt = 47;
            {
                // The five values at 47 to 51 (858, 781, 755, 753, 778) are the same as those at
                // 73 to 77 in the next test. The offset of 26 matches the extra points that test
                // expects.
                Assert.AreEqual(858, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(781, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(755, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(753, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                ////////
                Assert.AreEqual(778, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 69
            cnt = 69;
            {
                // Indices 69 to 73 cover a peak: intensity rises from 9710 to 11470 at 71, then
                // falls to 7951.
                Assert.AreEqual(9710, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(11072, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(11470, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(10123, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(7951, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 142
            cnt = 142;
            {
                // Indices 142 to 146 are the final five points (147 − 5 = 142), and they equal
                // indices 168 to 172 of the flag-true test.
                Assert.AreEqual(839, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(882, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(948, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(995, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(978, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
        }

        /// <summary>
        /// Test Function DataObjGCMS_GetIDChromatogram_2
        /// </summary>
        [Test]
        public void DataObjGCMS_GetIDChromatogram_2()
        {
            // DataTest
            string fileName = UTCommon.GetTestData("GCMS/ConnectedChromato/Sample_Demo1.qgd");

            // Action
            IoModuleResult result = _dataObject.IO.LoadData(fileName);

            // Assert 
            Assert.AreEqual(IoModuleResult.Success, result);

            MassChromatogramObject chrom;
            short IDNumber = 9;
            // Same file and ID as the previous test with the flag set to true. The expected
            // StartRT, point count and leading values all change, while the trailing values stay
            // the same.
            bool skipMS2Chrom = true;
            result = _dataObject.MS.Chromatogram.GetIDChromatogram(out chrom, IDNumber, skipMS2Chrom);

            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            // 173 points against 147 with the flag false, 26 more. EndRT stays 216776 while
            // StartRT moves earlier from 158301 to 147901, so the extra points are expected at the
            // start of the trace.
            Assert.AreEqual((uint)173, chrom.TotalPoints);
            Assert.AreEqual(chrom.TotalPoints, chrom.ChromIntList.Length);
            Assert.AreEqual(chrom.TotalPoints, chrom.SaturateList.Length);
            Assert.AreEqual(910000, chrom.Transition.StartMass);
            Assert.AreEqual(-650000, chrom.Transition.EndMass);
            // MinInterval stays 400 and the Transition is unchanged with the flag true. Only the
            // time range and the points differ between the two tests.
            Assert.AreEqual((uint)400, chrom.MinInterval);
            Assert.AreEqual(147901, chrom.StartRT);
            Assert.AreEqual(216776, chrom.EndRT);

            
            // Index 0
            int cnt = 0;
            {
                // The leading values (698, 773, 836, 819, 728) have no counterpart in the
                // flag-false test, because they fall in the 26 extra points before its StartRT.
                Assert.AreEqual(698, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(773, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(836, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(819, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(728, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 73
            cnt = 73;
            {
                // Index 73 in this trace matches index 47 of the flag-false trace. Worked example:
                // 73 − 26 = 47, with the same values 858, 781, 755, 753 and 778.
                Assert.AreEqual(858, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(781, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(755, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(753, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                ////////
                Assert.AreEqual(778, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 127
            cnt = 127;
            {
                // Indices 127 to 131 hold values around 1100. Mapped back by 26, they fall in the
                // flag-false trace's unsampled range between 101 and 105.
                Assert.AreEqual(1141, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(1051, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(1042, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(1076, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(1101, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 168
            cnt = 168;
            {
                // Indices 168 to 172 are the last five points (173 − 5), identical to 142 to 146
                // of the flag-false trace.
                Assert.AreEqual(839, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(882, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(948, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(995, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(978, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
        }

        /// <summary>
        /// Test Function DataObjGCMS_GetIDChromatogram_3
        /// </summary>
        [Test]
        public void DataObjGCMS_GetIDChromatogram_3()
        {
            // DataTest
            string fileName = UTCommon.GetTestData("GCMS/SQ/AART_30m.qgd");

            // Action
            IoModuleResult result = _dataObject.IO.LoadData(fileName);

            // Assert 
            Assert.AreEqual(IoModuleResult.Success, result);

            MassChromatogramObject chrom;
            short IDNumber = 1;
            bool skipSIMChrom = false;
            // The boolean passed as the third argument is named skipSIMChrom here but fills the
            // same parameter that the earlier tests called skipMS2Chrom.
            result = _dataObject.MS.Chromatogram.GetIDChromatogram(out chrom, IDNumber, skipSIMChrom);

            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            // 113 points follow from the time range and step checked below. Worked example:
            // (416000 − 360000) / 500 = 112 steps, plus the first point, gives 113.
            Assert.AreEqual((uint)113, chrom.TotalPoints);
            Assert.AreEqual(chrom.TotalPoints, chrom.ChromIntList.Length);
            Assert.AreEqual(chrom.TotalPoints, chrom.SaturateList.Length);
            Assert.AreEqual(1850000, chrom.Transition.StartMass);
            // EndMass is expected to be 0 for this SQ file, unlike the negative EndMass in the
            // TQ-based chromatogram tests.
            Assert.AreEqual(0, chrom.Transition.EndMass);
            // Interval is compared with a plain int literal, with no uint cast as used for
            // MinInterval above.
            Assert.AreEqual(500, chrom.Interval);
            Assert.AreEqual(360000, chrom.StartRT);
            Assert.AreEqual(416000, chrom.EndRT);


            // Index 0
            int cnt = 0;
            {
                // The trace starts low (106 falling to 48) before the peak sampled at index 50.
                Assert.AreEqual(106, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(93, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(72, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(53, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(48, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 50
            cnt = 50;
            {
                // Peak region: 12769 rises to 57129 at index 52 and falls to 24071 by 54.
                // SaturateList is still expected to be 0 at the maximum.
                Assert.AreEqual(12769, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(37472, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(57129, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(48496, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(24071, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 82
            cnt = 82;
            {
                // Indices 82 to 86 show a small second rise to 150 at 85, after the main peak has
                // passed.
                Assert.AreEqual(92, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(122, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(149, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(150, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                ////////
                Assert.AreEqual(127, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 108
            cnt = 108;
            {
                // Indices 108 to 112 are the final five points (113 − 5), with values easing from
                // 100 to 78.
                Assert.AreEqual(100, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(90, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(82, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(82, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                ////////
                Assert.AreEqual(78, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
        }

        /// <summary>
        /// Test Function DataObjGCMS_GetIDChromatogram_4
        /// </summary>
        [Test]
        public void DataObjGCMS_GetIDChromatogram_4()
        {
            // DataTest
            string fileName = UTCommon.GetTestData("GCMS/TQ/Pesticides_STD01.qgd");

            // Action
            IoModuleResult result = _dataObject.IO.LoadData(fileName);

            // Assert 
            Assert.AreEqual(IoModuleResult.Success, result);

            MassChromatogramObject chrom;
            short IDNumber = 13;
            bool skipSIMChrom = false;
            // ID 13 on a TQ file with the flag false. It is the last case of the same
            // GetIDChromatogram call against a third data file.
            result = _dataObject.MS.Chromatogram.GetIDChromatogram(out chrom, IDNumber, skipSIMChrom);

            // Assert
            Assert.AreEqual(IoModuleResult.Success, result);
            // 160 points. Worked example: (1199100 − 1151400) / 300 = 159 steps, plus the first
            // point, gives 160.
            Assert.AreEqual((uint)160, chrom.TotalPoints);
            Assert.AreEqual(chrom.TotalPoints, chrom.ChromIntList.Length);
            Assert.AreEqual(chrom.TotalPoints, chrom.SaturateList.Length);
            Assert.AreEqual(1690000, chrom.Transition.StartMass);
            // StartMass 1690000 with EndMass −1411000 repeats the positive-start, negative-end
            // pattern of the first two chromatogram tests.
            Assert.AreEqual(-1411000, chrom.Transition.EndMass);
            Assert.AreEqual(300, chrom.Interval);
            // The retention times here are compared as uint literals, while the earlier
            // chromatogram tests compare StartRT and EndRT with plain int literals.
            Assert.AreEqual((uint)1151400, chrom.StartRT);
            Assert.AreEqual((uint)1199100, chrom.EndRT);
            
            // Index 0
            int cnt = 0;
            {
                // Intensities in this trace stay in the tens, so these checks fix low-level values
                // rather than a large peak.
                Assert.AreEqual(43, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(44, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(41, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(29, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(23, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 86
            cnt = 86;
            {
                Assert.AreEqual(34, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(44, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(36, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(28, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(30, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 137
            cnt = 137;
            {
                // Indices 137 to 141 show the largest sampled values of this trace, up to 68 at
                // index 140.
                Assert.AreEqual(39, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(40, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(59, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(68, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(50, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
            // Index 155
            cnt = 155;
            {
                // Indices 155 to 159 are the final five points (160 − 5). This is the last check
                // in the fixture.
                Assert.AreEqual(34, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(27, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(30, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(38, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
                cnt++;
                //////////
                Assert.AreEqual(38, chrom.ChromIntList[cnt]);
                Assert.AreEqual(0, chrom.SaturateList[cnt]);
            }
        }
    }
}
