/*
 * Exercises DataObject against recorded .lcd files. Each test resolves a file through
 * UTCommon.GetTestData, loads it with IO.LoadData, and then reads either the MS event parameters
 * or spectra, comparing the results with fixed expected values. A fresh DataObject is built before
 * every test and its IO is closed after it, so no loaded file carries over from one test to the
 * next. Every later read depends on LoadData succeeding first. Each call's IoModuleResult is
 * asserted before its out value is examined. The expected counts, masses, channels and intensities
 * are tied to the contents of these specific data files, so changing a file or the parsing behind
 * it means updating the numbers here.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace TestIoModule
{
    /// <summary>
    /// NUnit runs Setup before and TearDown after each [Test] method here, so the only thing tests
    /// share is the _dataObject field, never its loaded content.
    /// </summary>
    [TestFixture]
    public class UT_DataObject
    {
        /// <summary>
        /// Reassigned in Setup for every test, so a test must load its own file and must not rely
        /// on data loaded by another test.
        /// </summary>
        private DataObject _dataObject;

        /// <summary>
        /// Builds an empty DataObject before each test. Every test then calls IO.LoadData itself
        /// before touching MS.Parameters or MS.Spectrum.
        /// </summary>
        [SetUp]
        public void Setup()
        {
            _dataObject = new DataObject();
        }

        /// <summary>
        /// Runs after each test whose Setup succeeded, including tests that failed on an assertion
        /// after loading, so the IO handle opened by LoadData is closed before the next test
        /// creates a new object.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            _dataObject.IO.Close();
        }

        /// <summary>
        /// The smallest end-to-end check. Loading must report Success, and MS.Parameters must be
        /// populated as a result, which every later test relies on.
        /// </summary>
        [Test]
        public void DataObj_LoadDataTest_1()
        {
            var filename = UTCommon.GetTestData("8050/ALLS2E16.lcd");
            var ret = _dataObject.IO.LoadData(filename);
            Assert.AreEqual(IoModuleResult.Success, ret);

            // AreNotEqual against null is how this file expresses a not-null check. The same
            // pattern is used on the event lists below.
            Assert.AreNotEqual(null, _dataObject.MS.Parameters);
        }

        /// <summary>
        /// Loads the same file as the previous test and asks for its event table. It checks only
        /// the entry count and the first entry's acquisition mode.
        /// </summary>
        [Test]
        public void DataObj_GetEventInfoTest_1()
        {
            var filename = UTCommon.GetTestData("8050/ALLS2E16.lcd");
            var ret = _dataObject.IO.LoadData(filename);
            Assert.AreEqual(IoModuleResult.Success, ret);

            List<MassEventInfo> msEventInfo;
            // GetEventInfo reports status through its return value and delivers the list through
            // the out parameter. The list is only inspected after the status has been asserted as
            // Success.
            ret = _dataObject.MS.Parameters.GetEventInfo(out msEventInfo);
            Assert.AreEqual(IoModuleResult.Success, ret);

            Assert.AreNotEqual(null, msEventInfo);
            // 28 is the number of event entries this particular file yields. It changes if the
            // file or the way events are expanded into entries changes.
            Assert.AreEqual(28, msEventInfo.Count);

            Assert.AreEqual(AcqModes.Q3Scan, msEventInfo[0].AnalysisMode);
        }

        /// <summary>
        /// A SIM-only file with many segments. Checks the first entry and the last two entries
        /// field by field, which pins down both the total count and the order of the list.
        /// </summary>
        [Test]
        public void DataObj_GetEventInfoTest2020_1()
        {
            var filename = UTCommon.GetTestData("2020/Seg11Ev1_AllSIM.lcd");
            var ret = _dataObject.IO.LoadData(filename);
            Assert.AreEqual(IoModuleResult.Success, ret);

            List<MassEventInfo> msEventInfo;
            ret = _dataObject.MS.Parameters.GetEventInfo(out msEventInfo);
            Assert.AreEqual(IoModuleResult.Success, ret);

            Assert.AreNotEqual(null, msEventInfo);
            // The assertions expect the list to begin with segment 1, event 1 and to end with
            // segment 11, event 2 as channel 1 then channel 2. Reordering the output would break
            // these checks even if the same entries were present.
            Assert.AreEqual(161, msEventInfo.Count);

            Assert.AreEqual(AcqModes.Sim, msEventInfo[0].AnalysisMode);
            Assert.AreEqual(1419500, msEventInfo[0].StartMz);
            // For SIM entries the test expects only StartMz to carry a value, with EndMz reported
            // as 0.
            Assert.AreEqual(0, msEventInfo[0].EndMz);
            Assert.AreEqual(1, msEventInfo[0].Channel);
            Assert.AreEqual(1, msEventInfo[0].Event);
            Assert.AreEqual(1, msEventInfo[0].Segment);
            Assert.AreEqual(Polarities.Positive, msEventInfo[0].Polarity);

            // Index 159 is the second-to-last of the 161 entries. Together with index 160, it
            // shows two channels under the same segment and event, distinguished only by Channel
            // and StartMz.
            Assert.AreEqual(AcqModes.Sim, msEventInfo[159].AnalysisMode);
            Assert.AreEqual(4070500, msEventInfo[159].StartMz);
            Assert.AreEqual(0, msEventInfo[159].EndMz);
            Assert.AreEqual(1, msEventInfo[159].Channel);
            Assert.AreEqual(2, msEventInfo[159].Event);
            Assert.AreEqual(11, msEventInfo[159].Segment);
            // Polarity is reported per entry. Segment 1 here is Positive while segment 11 is
            // Negative, so a reader must not assume one polarity for the whole file.
            Assert.AreEqual(Polarities.Negative, msEventInfo[159].Polarity);

            Assert.AreEqual(AcqModes.Sim, msEventInfo[160].AnalysisMode);
            Assert.AreEqual(4080500, msEventInfo[160].StartMz);
            Assert.AreEqual(0, msEventInfo[160].EndMz);
            Assert.AreEqual(2, msEventInfo[160].Channel);
            Assert.AreEqual(2, msEventInfo[160].Event);
            Assert.AreEqual(11, msEventInfo[160].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[160].Polarity);
        }

        /// <summary>
        /// A two-entry file with a single segment. A ProfileScan event and a Scan event share the
        /// same mass range and polarity, and differ only in mode and event number.
        /// </summary>
        [Test]
        public void DataObj_GetEventInfoTest2020_2()
        {
            var filename = UTCommon.GetTestData("2020/ProfileScan.lcd");
            var ret = _dataObject.IO.LoadData(filename);
            Assert.AreEqual(IoModuleResult.Success, ret);

            List<MassEventInfo> msEventInfo;
            ret = _dataObject.MS.Parameters.GetEventInfo(out msEventInfo);
            Assert.AreEqual(IoModuleResult.Success, ret);

            Assert.AreNotEqual(null, msEventInfo);
            Assert.AreEqual(2, msEventInfo.Count);

            Assert.AreEqual(AcqModes.ProfileScan, msEventInfo[0].AnalysisMode);
            Assert.AreEqual(1000000, msEventInfo[0].StartMz);
            Assert.AreEqual(5000000, msEventInfo[0].EndMz);
            // Both scan entries in this file report Channel 0, whereas the SIM entries in the
            // previous test start numbering channels at 1.
            Assert.AreEqual(0, msEventInfo[0].Channel);
            Assert.AreEqual(1, msEventInfo[0].Event);
            Assert.AreEqual(1, msEventInfo[0].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[0].Polarity);

            Assert.AreEqual(AcqModes.Scan, msEventInfo[1].AnalysisMode);
            Assert.AreEqual(1000000, msEventInfo[1].StartMz);
            Assert.AreEqual(5000000, msEventInfo[1].EndMz);
            Assert.AreEqual(0, msEventInfo[1].Channel);
            Assert.AreEqual(2, msEventInfo[1].Event);
            Assert.AreEqual(1, msEventInfo[1].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[1].Polarity);
        }

        /// <summary>
        /// A file with two segments, positive then negative. It covers most acquisition modes, so
        /// this test is the broadest check of how modes, channels, segments and polarity map onto
        /// event entries.
        /// </summary>
        [Test]
        public void DataObj_GetEventInfoTest8050_1()
        {
            var filename = UTCommon.GetTestData("8050/PosiNegaS2E16ALL_0.lcd");
            var ret = _dataObject.IO.LoadData(filename);
            Assert.AreEqual(IoModuleResult.Success, ret);

            List<MassEventInfo> msEventInfo;
            ret = _dataObject.MS.Parameters.GetEventInfo(out msEventInfo);
            Assert.AreEqual(IoModuleResult.Success, ret);

            Assert.AreNotEqual(null, msEventInfo);
            // Event numbers run from 1 to 16 and keep counting across the segment boundary
            // (segment 2 starts at event 9). Entries for events with several channels are listed
            // separately, so there are 23 rows for 16 events. For example, event 1 appears at
            // indices 0 and 1 with channels 1 and 2.
            Assert.AreEqual(23, msEventInfo.Count);

            Assert.AreEqual(AcqModes.Q3Scan, msEventInfo[0].AnalysisMode);
            Assert.AreEqual(1100000, msEventInfo[0].StartMz);
            Assert.AreEqual(1200000, msEventInfo[0].EndMz);
            Assert.AreEqual(1, msEventInfo[0].Channel);
            Assert.AreEqual(1, msEventInfo[0].Event);
            Assert.AreEqual(1, msEventInfo[0].Segment);
            Assert.AreEqual(Polarities.Positive, msEventInfo[0].Polarity);

            Assert.AreEqual(AcqModes.Q3Scan, msEventInfo[1].AnalysisMode);
            Assert.AreEqual(1200000, msEventInfo[1].StartMz);
            Assert.AreEqual(2200000, msEventInfo[1].EndMz);
            Assert.AreEqual(2, msEventInfo[1].Channel);
            Assert.AreEqual(1, msEventInfo[1].Event);
            Assert.AreEqual(1, msEventInfo[1].Segment);
            Assert.AreEqual(Polarities.Positive, msEventInfo[1].Polarity);

            // Q3Sim, MSSim, MRM, Neutral5Da and Precursor entries in this file are expected with
            // Channel 0. Q3Scan and the mDa neutral-loss entries are expected with channel numbers
            // starting at 1.
            Assert.AreEqual(AcqModes.Q3Sim, msEventInfo[2].AnalysisMode);
            Assert.AreEqual(2000000, msEventInfo[2].StartMz);
            Assert.AreEqual(5000000, msEventInfo[2].EndMz);
            Assert.AreEqual(0, msEventInfo[2].Channel);
            Assert.AreEqual(2, msEventInfo[2].Event);
            Assert.AreEqual(1, msEventInfo[2].Segment);
            Assert.AreEqual(Polarities.Positive, msEventInfo[2].Polarity);

            Assert.AreEqual(AcqModes.MSSim, msEventInfo[3].AnalysisMode);
            Assert.AreEqual(3100000, msEventInfo[3].StartMz);
            Assert.AreEqual(5100000, msEventInfo[3].EndMz);
            Assert.AreEqual(0, msEventInfo[3].Channel);
            Assert.AreEqual(3, msEventInfo[3].Event);
            Assert.AreEqual(1, msEventInfo[3].Segment);
            Assert.AreEqual(Polarities.Positive, msEventInfo[3].Polarity);

            Assert.AreEqual(AcqModes.MRM, msEventInfo[4].AnalysisMode);
            Assert.AreEqual(4100000, msEventInfo[4].StartMz);
            Assert.AreEqual(6100000, msEventInfo[4].EndMz);
            Assert.AreEqual(0, msEventInfo[4].Channel);
            Assert.AreEqual(4, msEventInfo[4].Event);
            Assert.AreEqual(1, msEventInfo[4].Segment);
            Assert.AreEqual(Polarities.Positive, msEventInfo[4].Polarity);

            // Like SIM entries in the 2020 file, Neutral10mDa and Neutral200mDa entries are
            // expected to report EndMz as 0 and carry only StartMz.
            Assert.AreEqual(AcqModes.Neutral10mDa, msEventInfo[5].AnalysisMode);
            Assert.AreEqual(5100000, msEventInfo[5].StartMz);
            Assert.AreEqual(0, msEventInfo[5].EndMz);
            Assert.AreEqual(1, msEventInfo[5].Channel);
            Assert.AreEqual(5, msEventInfo[5].Event);
            Assert.AreEqual(1, msEventInfo[5].Segment);
            Assert.AreEqual(Polarities.Positive, msEventInfo[5].Polarity);

            // Jumps from index 5 to 8. The entries at indices 6 and 7 are not checked, but they
            // must exist for event 6 to land at index 8.
            Assert.AreEqual(AcqModes.Neutral200mDa, msEventInfo[8].AnalysisMode);
            Assert.AreEqual(6100000, msEventInfo[8].StartMz);
            Assert.AreEqual(0, msEventInfo[8].EndMz);
            Assert.AreEqual(1, msEventInfo[8].Channel);
            Assert.AreEqual(6, msEventInfo[8].Event);
            Assert.AreEqual(1, msEventInfo[8].Segment);
            Assert.AreEqual(Polarities.Positive, msEventInfo[8].Polarity);

            // Unlike the mDa neutral modes, Neutral5Da is expected with both StartMz and EndMz set
            // and Channel 0.
            Assert.AreEqual(AcqModes.Neutral5Da, msEventInfo[10].AnalysisMode);
            Assert.AreEqual(7100000, msEventInfo[10].StartMz);
            Assert.AreEqual(9100000, msEventInfo[10].EndMz);
            Assert.AreEqual(0, msEventInfo[10].Channel);
            Assert.AreEqual(7, msEventInfo[10].Event);
            Assert.AreEqual(1, msEventInfo[10].Segment);
            Assert.AreEqual(Polarities.Positive, msEventInfo[10].Polarity);

            Assert.AreEqual(AcqModes.Precursor, msEventInfo[11].AnalysisMode);
            Assert.AreEqual(8100000, msEventInfo[11].StartMz);
            Assert.AreEqual(9100000, msEventInfo[11].EndMz);
            Assert.AreEqual(0, msEventInfo[11].Channel);
            Assert.AreEqual(8, msEventInfo[11].Event);
            Assert.AreEqual(1, msEventInfo[11].Segment);
            Assert.AreEqual(Polarities.Positive, msEventInfo[11].Polarity);

            // Index 12 is the first entry of segment 2. Polarity switches to Negative here, while
            // the event number continues at 9 rather than restarting at 1.
            Assert.AreEqual(AcqModes.Q3Scan, msEventInfo[12].AnalysisMode);
            Assert.AreEqual(9100000, msEventInfo[12].StartMz);
            Assert.AreEqual(9200000, msEventInfo[12].EndMz);
            Assert.AreEqual(1, msEventInfo[12].Channel);
            Assert.AreEqual(9, msEventInfo[12].Event);
            Assert.AreEqual(2, msEventInfo[12].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[12].Polarity);

            Assert.AreEqual(AcqModes.Q3Sim, msEventInfo[13].AnalysisMode);
            Assert.AreEqual(10100000, msEventInfo[13].StartMz);
            Assert.AreEqual(11100000, msEventInfo[13].EndMz);
            Assert.AreEqual(0, msEventInfo[13].Channel);
            Assert.AreEqual(10, msEventInfo[13].Event);
            Assert.AreEqual(2, msEventInfo[13].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[13].Polarity);

            Assert.AreEqual(AcqModes.MSSim, msEventInfo[14].AnalysisMode);
            Assert.AreEqual(11100000, msEventInfo[14].StartMz);
            Assert.AreEqual(12100000, msEventInfo[14].EndMz);
            Assert.AreEqual(0, msEventInfo[14].Channel);
            Assert.AreEqual(11, msEventInfo[14].Event);
            Assert.AreEqual(2, msEventInfo[14].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[14].Polarity);

            Assert.AreEqual(AcqModes.MRM, msEventInfo[15].AnalysisMode);
            Assert.AreEqual(12100000, msEventInfo[15].StartMz);
            Assert.AreEqual(15100000, msEventInfo[15].EndMz);
            Assert.AreEqual(0, msEventInfo[15].Channel);
            Assert.AreEqual(12, msEventInfo[15].Event);
            Assert.AreEqual(2, msEventInfo[15].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[15].Polarity);

            Assert.AreEqual(AcqModes.Neutral10mDa, msEventInfo[16].AnalysisMode);
            Assert.AreEqual(13100000, msEventInfo[16].StartMz);
            Assert.AreEqual(0, msEventInfo[16].EndMz);
            Assert.AreEqual(1, msEventInfo[16].Channel);
            Assert.AreEqual(13, msEventInfo[16].Event);
            Assert.AreEqual(2, msEventInfo[16].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[16].Polarity);

            // Same segment and event as index 16 but channel 2, with its own StartMz. Two channels
            // of one event are therefore adjacent entries with distinct masses.
            Assert.AreEqual(AcqModes.Neutral10mDa, msEventInfo[17].AnalysisMode);
            Assert.AreEqual(13200000, msEventInfo[17].StartMz);
            Assert.AreEqual(0, msEventInfo[17].EndMz);
            Assert.AreEqual(2, msEventInfo[17].Channel);
            Assert.AreEqual(13, msEventInfo[17].Event);
            Assert.AreEqual(2, msEventInfo[17].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[17].Polarity);

            Assert.AreEqual(AcqModes.Neutral200mDa, msEventInfo[18].AnalysisMode);
            Assert.AreEqual(14100000, msEventInfo[18].StartMz);
            Assert.AreEqual(0, msEventInfo[18].EndMz);
            Assert.AreEqual(1, msEventInfo[18].Channel);
            Assert.AreEqual(14, msEventInfo[18].Event);
            Assert.AreEqual(2, msEventInfo[18].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[18].Polarity);

            // Only Channel is checked for these two rows. The test expects channels 2 and 3 right
            // after the channel-1 Neutral200mDa row at index 18 and before event 15 at index 21.
            Assert.AreEqual(2, msEventInfo[19].Channel);
            Assert.AreEqual(3, msEventInfo[20].Channel);

            Assert.AreEqual(AcqModes.Neutral5Da, msEventInfo[21].AnalysisMode);
            Assert.AreEqual(15100000, msEventInfo[21].StartMz);
            Assert.AreEqual(17200000, msEventInfo[21].EndMz);
            Assert.AreEqual(0, msEventInfo[21].Channel);
            Assert.AreEqual(15, msEventInfo[21].Event);
            Assert.AreEqual(2, msEventInfo[21].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[21].Polarity);

            Assert.AreEqual(AcqModes.Precursor, msEventInfo[22].AnalysisMode);
            Assert.AreEqual(16100000, msEventInfo[22].StartMz);
            Assert.AreEqual(19100000, msEventInfo[22].EndMz);
            Assert.AreEqual(0, msEventInfo[22].Channel);
            Assert.AreEqual(16, msEventInfo[22].Event);
            Assert.AreEqual(2, msEventInfo[22].Segment);
            Assert.AreEqual(Polarities.Negative, msEventInfo[22].Polarity);
        }

        [Test]
        [Ignore("Ignore a test")]
        public void DataObj_MlbSimilaritySearch8050_1()
        {
        }


        [Test]
        [Ignore("Ignore a test")]
        public void DataObj_MlbSimilaritySearchWithParent8050_1()
        {
        }


        /// <summary>
        /// Reads a single scan, number 10, from the file and checks every centroid's intensity,
        /// mass and Q1Mass, so any change in peak picking or in the values reported shows up here.
        /// </summary>
        [Test]
        public void DataObj_GetMSSpectrumByScan_1()
        {
            var filename = UTCommon.GetTestData("8050/Aflatoxin NLScan_Mlb.lcd");
            var ret = _dataObject.IO.LoadData(filename);
            Assert.AreEqual(IoModuleResult.Success, ret);

            MassSpectrumObject spec;
            ret = _dataObject.MS.Spectrum.GetMSSpectrumByScan(out spec, 10, true);
            Assert.AreEqual(IoModuleResult.Success, ret);

            // The 30 masses asserted below rise strictly from index 0 to 29, so the centroid list
            // is expected in ascending mass order. The intensities are not sorted; the largest,
            // 4632, sits at index 16.
            Assert.AreEqual(30, spec.CentroidList.Count);

            // Values are compared exactly, without tolerance, so even a one-count difference in a
            // centroid's intensity fails the test.
            Assert.AreEqual(999, spec.CentroidList[0].Intensity);
            Assert.AreEqual(264, spec.CentroidList[1].Intensity);
            Assert.AreEqual(264, spec.CentroidList[2].Intensity);
            Assert.AreEqual(1517, spec.CentroidList[3].Intensity);
            Assert.AreEqual(1851, spec.CentroidList[4].Intensity);
            Assert.AreEqual(462, spec.CentroidList[5].Intensity);
            Assert.AreEqual(925, spec.CentroidList[6].Intensity);
            Assert.AreEqual(964, spec.CentroidList[7].Intensity);
            Assert.AreEqual(790, spec.CentroidList[8].Intensity);
            Assert.AreEqual(524, spec.CentroidList[9].Intensity);
            Assert.AreEqual(264, spec.CentroidList[10].Intensity);
            Assert.AreEqual(528, spec.CentroidList[11].Intensity);
            Assert.AreEqual(264, spec.CentroidList[12].Intensity);
            Assert.AreEqual(1685, spec.CentroidList[13].Intensity);
            Assert.AreEqual(528, spec.CentroidList[14].Intensity);
            Assert.AreEqual(1863, spec.CentroidList[15].Intensity);
            Assert.AreEqual(4632, spec.CentroidList[16].Intensity);
            Assert.AreEqual(925, spec.CentroidList[17].Intensity);
            Assert.AreEqual(264, spec.CentroidList[18].Intensity);
            Assert.AreEqual(528, spec.CentroidList[19].Intensity);
            Assert.AreEqual(528, spec.CentroidList[20].Intensity);
            Assert.AreEqual(528, spec.CentroidList[21].Intensity);
            Assert.AreEqual(528, spec.CentroidList[22].Intensity);
            Assert.AreEqual(2314, spec.CentroidList[23].Intensity);
            Assert.AreEqual(1057, spec.CentroidList[24].Intensity);
            Assert.AreEqual(1057, spec.CentroidList[25].Intensity);
            Assert.AreEqual(925, spec.CentroidList[26].Intensity);
            Assert.AreEqual(528, spec.CentroidList[27].Intensity);
            Assert.AreEqual(528, spec.CentroidList[28].Intensity);
            Assert.AreEqual(264, spec.CentroidList[29].Intensity);

            // Each mass is paired by index with the intensity asserted above, for example index 16
            // holds mass 1931000 with intensity 4632, so a shift in list order would fail both
            // blocks.
            Assert.AreEqual(1009500, spec.CentroidList[0].Mass);
            Assert.AreEqual(1040000, spec.CentroidList[1].Mass);
            Assert.AreEqual(1114000, spec.CentroidList[2].Mass);
            Assert.AreEqual(1268000, spec.CentroidList[3].Mass);
            Assert.AreEqual(1358000, spec.CentroidList[4].Mass);
            Assert.AreEqual(1370000, spec.CentroidList[5].Mass);
            Assert.AreEqual(1393000, spec.CentroidList[6].Mass);
            Assert.AreEqual(1412000, spec.CentroidList[7].Mass);
            Assert.AreEqual(1428000, spec.CentroidList[8].Mass);
            Assert.AreEqual(1434000, spec.CentroidList[9].Mass);
            Assert.AreEqual(1524000, spec.CentroidList[10].Mass);
            Assert.AreEqual(1571000, spec.CentroidList[11].Mass);
            Assert.AreEqual(1739000, spec.CentroidList[12].Mass);
            Assert.AreEqual(1771500, spec.CentroidList[13].Mass);
            Assert.AreEqual(1791000, spec.CentroidList[14].Mass);
            Assert.AreEqual(1849000, spec.CentroidList[15].Mass);
            Assert.AreEqual(1931000, spec.CentroidList[16].Mass);
            Assert.AreEqual(1972000, spec.CentroidList[17].Mass);
            Assert.AreEqual(2005000, spec.CentroidList[18].Mass);
            Assert.AreEqual(2071000, spec.CentroidList[19].Mass);
            Assert.AreEqual(2323000, spec.CentroidList[20].Mass);
            Assert.AreEqual(2393000, spec.CentroidList[21].Mass);
            Assert.AreEqual(2514000, spec.CentroidList[22].Mass);
            Assert.AreEqual(2812000, spec.CentroidList[23].Mass);
            Assert.AreEqual(3148000, spec.CentroidList[24].Mass);
            Assert.AreEqual(3289000, spec.CentroidList[25].Mass);
            Assert.AreEqual(4408000, spec.CentroidList[26].Mass);
            Assert.AreEqual(4607000, spec.CentroidList[27].Mass);
            Assert.AreEqual(4768000, spec.CentroidList[28].Mass);
            Assert.AreEqual(4802000, spec.CentroidList[29].Mass);

            // Every centroid of this single scan is expected to report Q1Mass as 0.
            Assert.AreEqual(0, spec.CentroidList[0].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[1].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[2].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[3].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[4].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[5].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[6].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[7].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[8].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[9].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[10].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[11].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[12].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[13].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[14].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[15].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[16].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[17].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[18].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[19].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[20].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[21].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[22].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[23].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[24].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[25].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[26].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[27].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[28].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[29].Q1Mass);
        }

        /// <summary>
        /// Averages three scans from a different file into one spectrum, then checks the resulting
        /// centroids the same way as the single-scan test.
        /// </summary>
        [Test]
        public void DataObj_GetMSAveragedSpectrum_1()
        {
            var filename = UTCommon.GetTestData("8050/AutoMSMS2_pn08_LibrarySearch.lcd");
            var ret = _dataObject.IO.LoadData(filename);
            Assert.AreEqual(IoModuleResult.Success, ret);

            // The scans are 852, 856 and 860, four apart. GetMSAveragedSpectrum receives the list
            // and returns one combined MassSpectrumObject rather than one per scan.
            List<uint> scanList = new List<uint>();
            scanList.Add(852);
            scanList.Add(856);
            scanList.Add(860);

            MassSpectrumObject spec;
            ret = _dataObject.MS.Spectrum.GetMSAveragedSpectrum(out spec, scanList, true, true);
            Assert.AreEqual(IoModuleResult.Success, ret);

            // The averaged result has 8 centroids. Several intensities repeat exactly (3497 three
            // times, 1747 twice), and any change in how the averaging sums or rounds values would
            // alter these exact comparisons.
            Assert.AreEqual(8, spec.CentroidList.Count);
            Assert.AreEqual(3497, spec.CentroidList[0].Intensity);
            Assert.AreEqual(3497, spec.CentroidList[1].Intensity);
            Assert.AreEqual(3497, spec.CentroidList[2].Intensity);
            Assert.AreEqual(1747, spec.CentroidList[3].Intensity);
            Assert.AreEqual(1747, spec.CentroidList[4].Intensity);
            Assert.AreEqual(9702, spec.CentroidList[5].Intensity);
            Assert.AreEqual(19322, spec.CentroidList[6].Intensity);
            Assert.AreEqual(7002, spec.CentroidList[7].Intensity);
            
            // These masses also rise strictly from index 0 to 7, matching the ascending order
            // expected of the single-scan spectrum above.
            Assert.AreEqual(432000, spec.CentroidList[0].Mass);
            Assert.AreEqual(464000, spec.CentroidList[1].Mass);
            Assert.AreEqual(575000, spec.CentroidList[2].Mass);
            Assert.AreEqual(1019000, spec.CentroidList[3].Mass);
            Assert.AreEqual(1173000, spec.CentroidList[4].Mass);
            Assert.AreEqual(1580000, spec.CentroidList[5].Mass);
            Assert.AreEqual(2331000, spec.CentroidList[6].Mass);
            Assert.AreEqual(2832000, spec.CentroidList[7].Mass);

            // As with the single-scan spectrum, every averaged centroid is expected to report
            // Q1Mass as 0.
            Assert.AreEqual(0, spec.CentroidList[0].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[1].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[2].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[3].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[4].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[5].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[6].Q1Mass);
            Assert.AreEqual(0, spec.CentroidList[7].Q1Mass);
        }
    }
}
