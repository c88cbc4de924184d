/*
 * NUnit tests that drive IoModuleObject through GCMS method (.qgm) and data (.qgd) files located
 * with UTCommon.GetTestData. Setup gives each test a new IoModuleObject, and TearDown closes its
 * IO afterwards. A typical test loads through IO.LoadMethod or IO.LoadData, checks how many
 * entries landed in DataCollection, and runs a Quantitative calculation. It then reads calibration
 * curves, compound results or audit trail XML from the method or data object, or writes with
 * SaveMethod, SaveAsMethod or SaveData. Every step asserts an IoModuleResult code, and most tests
 * then compare counts or numbers against values expected from the test files.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NUnit.Framework;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace TestIoModule
{
    /// <summary>
    /// Tests share no state through the fixture, because the only field is replaced before every
    /// test and closed after it, so they can run in any order.
    /// </summary>
    [TestFixture]
    public class UT_IoModuleObject_GCMS
    {
        /// <summary>
        /// Object under test, assigned in Setup and closed in TearDown; every test method reads it
        /// only after Setup has run.
        /// </summary>
        private IoModuleObject _ioObj;


        [SetUp]
        public void Setup()
        {
            _ioObj = new IoModuleObject();
        }


        [TearDown]
        public void TearDown()
        {
            // NUnit runs TearDown even when an assertion in the test fails, so Close is reached
            // after every test whose Setup succeeded.
            _ioObj.IO.Close();
        }

        [Test]
        public void IoObjGCMS_LoadMethod_1()
        {
            // The second LoadMethod argument is false here, and DataCollection is expected to stay
            // empty, in contrast with the next test, which loads the same file with true.
            const string FILE = @"GCMS/TQ/Pesticides_MRM_Calibration Curve.qgm";

            var filePath = UTCommon.GetTestData(FILE);
            var result = _ioObj.IO.LoadMethod(filePath, false);

            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreEqual(0, _ioObj.DataCollection.Count);

            // CalculateAll is expected to report Success even with no data entries loaded.
            result = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, result);
        }


        [Test]
        public void IoObjGCMS_LoadMethod_2()
        {
            const string FILE = @"GCMS/TQ/Pesticides_MRM_Calibration Curve.qgm";

            var filePath = UTCommon.GetTestData(FILE);
            // With true, the same file yields four DataCollection entries, while the false case
            // above yields zero.
            var result = _ioObj.IO.LoadMethod(filePath, true);

            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreEqual(4, _ioObj.DataCollection.Count);

            result = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, result);
        }


        [Test]
        public void IoObjGCMS_IsModifiedTest_1()
        {
            const string FILE = @"GCMS/TQ/Pesticides_MRM_Calibration Curve.qgm";

            var filePath = UTCommon.GetTestData(FILE);
            var result = _ioObj.IO.LoadMethod(filePath, true);

            Assert.AreEqual(IoModuleResult.Success, result);

            // Loading alone must not mark the module as modified; IsModified is read right after a
            // successful load, before any calculation.
            var actual = _ioObj.IO.IsModified;
            Assert.AreEqual(false, actual);
        }


        [Test]
        public void IoObjGCMS_SaveAsMethodTest_1()
        {
            // Login comes before the load, so the name given here is what every data entry's
            // ModifiedBy is expected to hold after SaveAsMethod; GeneratedBy is expected to stay
            // "Admin" rather than take the logged-in name.
            var result = _ioObj.IO.Login("Test User", 1);
            Assert.AreEqual(IoModuleResult.Success, result);

            const string SRC_FILE = @"GCMS/TQ/Pesticides_MRM_Calibration Curve-S1.qgm";

            var filePath = UTCommon.GetTestData(SRC_FILE);
            result = _ioObj.IO.LoadMethod(filePath, true);

            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreEqual(4, _ioObj.DataCollection.Count);

            result = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, result);

            const string DEC_FILE = @"GCMS/TQ/Pesticides_MRM_Calibration Curve-S1-2.qgm";

            var filePath2 = UTCommon.GetTestData(DEC_FILE);
            // SaveAsMethod gets a new path in the same test folder; afterwards the file must
            // exist, and each loaded entry's SampleInfoFile.MethodFile must equal that new path.
            result = _ioObj.IO.SaveAsMethod(filePath2, "");

            Assert.AreEqual(IoModuleResult.Success, result);

            var exists = File.Exists(filePath2);
            Assert.AreEqual(true, exists);

            // Every entry in DataCollection is checked, so one entry left pointing at the old
            // method path fails the test.
            foreach (var data in _ioObj.DataCollection)
            {
                var sif = data.SampleInfoFile;

                Assert.AreEqual(filePath2, sif.MethodFile);
                Assert.AreEqual("Test User", data.FilePropTag.ModifiedBy);
                Assert.AreEqual("Admin", data.FilePropTag.GeneratedBy);
            }
        }


        [Test]
        public void IoObjGCMS_SaveAsMethodTest_2()
        {
            // This test does not log in, and it checks only the method paths, not the user tags.
            const string SRC_FILE = @"GCMS/TQ/Pesticides_MRM_Calibration Curve-S2.qgm";

            var filePath = UTCommon.GetTestData(SRC_FILE);
            var result = _ioObj.IO.LoadMethod(filePath, true);

            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreEqual(4, _ioObj.DataCollection.Count);

            const string DEC_FILE = @"GCMS/TQ/Pesticides_MRM_Calibration Curve-S2-2.qgm";

            var filePath2 = UTCommon.GetTestData(DEC_FILE);
            // The first of two successive save-as calls on the same loaded method.
            result = _ioObj.IO.SaveAsMethod(filePath2, "");

            Assert.AreEqual(IoModuleResult.Success, result);

            var exists = File.Exists(filePath2);
            Assert.AreEqual(true, exists);

            foreach (var data in _ioObj.DataCollection)
            {
                var sif = data.SampleInfoFile;

                Assert.AreEqual(filePath2, sif.MethodFile);
            }

            // The second save-as starts from the already renamed method; each call must repoint
            // MethodFile again, so after -S2-2 and then -S2-3 every entry holds the -S2-3 path.
            const string DEC_FILE2 = @"GCMS/TQ/Pesticides_MRM_Calibration Curve-S2-3.qgm";

            var filePath3 = UTCommon.GetTestData(DEC_FILE2);
            result = _ioObj.IO.SaveAsMethod(filePath3, "");

            Assert.AreEqual(IoModuleResult.Success, result);

            exists = File.Exists(filePath3);
            Assert.AreEqual(true, exists);

            foreach (var data in _ioObj.DataCollection)
            {
                var sif = data.SampleInfoFile;

                Assert.AreEqual(filePath3, sif.MethodFile);
            }

            // Calculation runs only after both renames and is still expected to succeed.
            result = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, result);
        }


        [Test]
        [Ignore("Ignore a test")]
        public void IoObjGCMS_GetCalCurveTest_TQ_1()
        {
            const string FILE = @"GCMS/TQ/Pesticides_MRM_Calibration Curve.qgm";

            var filePath = UTCommon.GetTestData(FILE);
            IoModuleResult result = _ioObj.IO.LoadMethod(filePath, true);

            Assert.AreEqual(IoModuleResult.Success, result);

            var actual = _ioObj.IO.IsModified;
            Assert.AreEqual(false, actual);

            result = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, result);

            var method = _ioObj.IO.GetMethod();
            Assert.AreNotEqual(null, method);

            CalibCurve calCurve;

            // Curve coefficients are compared with exact equality here, while the SQ test below
            // compares through UTCommon.IsWithinRange.
            result = method.MS.GetCalCurve(out calCurve, 1);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, calCurve);
            Assert.AreEqual(-2119.67777, calCurve.F0);
            Assert.AreEqual(4735.37401, calCurve.F1);

            result = method.MS.GetCalCurve(out calCurve, 3);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, calCurve);
            Assert.AreEqual(-2593.07304, calCurve.F0);
            Assert.AreEqual(2484.48056, calCurve.F1);

            const short COMP_IDX = 1;
            short perId = 1;

            // GetCompoundTable with COMP_IDX and perId is expected to return a list holding
            // exactly one entry, which is edited and then written back with SetCompoundTable.
            result = method.MS.GetCompoundTable(out var compoundTables, COMP_IDX, perId);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, compoundTables);
            Assert.AreEqual(1, compoundTables.Count);

            // With Rt set to 15000 and the data recalculated, curve 1 is expected to come back
            // with zero coefficients.
            compoundTables[0].Rt = 15000;

            result = method.MS.SetCompoundTable(compoundTables, COMP_IDX);
            Assert.AreEqual(IoModuleResult.Success, result);

            // The curve is read only after CalculateAllData(COMP_IDX), so the assertions depend on
            // the order set table, then recalculate, then read curve.
            result = _ioObj.Quantitative.CalculateAllData(COMP_IDX);
            Assert.AreEqual(IoModuleResult.Success, result);

            result = method.MS.GetCalCurve(out calCurve, 1);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, calCurve);
            Assert.AreEqual(0.0, calCurve.F0);
            Assert.AreEqual(0.0, calCurve.F1);

            // Restoring Rt to 335820 and recalculating is expected to give back the F0 and F1 read
            // after CalculateAll, so the change can be undone through recalculation alone.
            compoundTables[0].Rt = 335820;

            result = method.MS.SetCompoundTable(compoundTables, COMP_IDX);
            Assert.AreEqual(IoModuleResult.Success, result);

            result = _ioObj.Quantitative.CalculateAllData(COMP_IDX);
            Assert.AreEqual(IoModuleResult.Success, result);

            result = method.MS.GetCalCurve(out calCurve, 1);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, calCurve);
            Assert.AreEqual(-2119.67777, calCurve.F0);
            Assert.AreEqual(4735.37401, calCurve.F1);
        }


        [Test]
        public void IoObjGCMS_GetCalCurveTest_SQ_1()
        {
            // The SQ file's curves carry a third coefficient, F2, which is checked along with F0
            // and F1.
            const string FILE = @"GCMS/SQ/SIM.qgm";

            var filePath = UTCommon.GetTestData(FILE);
            var result = _ioObj.IO.LoadMethod(filePath, true);

            Assert.AreEqual(IoModuleResult.Success, result);

            var actual = _ioObj.IO.IsModified;
            Assert.AreEqual(false, actual);

            result = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, result);

            var method = _ioObj.IO.GetMethod();
            Assert.AreNotEqual(null, method);

            result = method.MS.GetCalCurve(out var calCurve, 1);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, calCurve);
            // These coefficients are compared through UTCommon.IsWithinRange rather than exact
            // equality.
            Assert.AreEqual(true, UTCommon.IsWithinRange(-329.88889, 1.0, calCurve.F0, 5));
            Assert.AreEqual(true, UTCommon.IsWithinRange(400.21467, 1.0, calCurve.F1, 5));
            Assert.AreEqual(true, UTCommon.IsWithinRange(0.03334, 1.0, calCurve.F2, 5));

            result = method.MS.GetCalCurve(out calCurve, 3);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, calCurve);
            Assert.AreEqual(true, UTCommon.IsWithinRange(-1790.16667, 1.0, calCurve.F0, 5));
            Assert.AreEqual(true, UTCommon.IsWithinRange(660.8365, 1.0, calCurve.F1, 5));
            Assert.AreEqual(true, UTCommon.IsWithinRange(0.07915, 1.0, calCurve.F2, 5));

            const short COMP_IDX = 1;
            short perId = 1;

            result = method.MS.GetCompoundTable(out var compoundTables, COMP_IDX, perId);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, compoundTables);
            Assert.AreEqual(1, compoundTables.Count);

            // The same Rt value as the TQ test, 15000, is expected to zero all three coefficients
            // after recalculation.
            compoundTables[0].Rt = 15000;

            result = method.MS.SetCompoundTable(compoundTables, COMP_IDX);
            Assert.AreEqual(IoModuleResult.Success, result);

            result = _ioObj.Quantitative.CalculateAllData(COMP_IDX);
            Assert.AreEqual(IoModuleResult.Success, result);

            result = method.MS.GetCalCurve(out calCurve, 1);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, calCurve);
            Assert.AreEqual(0.0, calCurve.F0);
            Assert.AreEqual(0.0, calCurve.F1);
            Assert.AreEqual(0.0, calCurve.F2);

            // The restoring value here is 375000, not the TQ test's 335820; after recalculation,
            // the three coefficients are expected to match those read right after CalculateAll.
            compoundTables[0].Rt = 375000;

            result = method.MS.SetCompoundTable(compoundTables, COMP_IDX);
            Assert.AreEqual(IoModuleResult.Success, result);

            result = _ioObj.Quantitative.CalculateAllData(COMP_IDX);
            Assert.AreEqual(IoModuleResult.Success, result);

            result = method.MS.GetCalCurve(out calCurve, 1);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, calCurve);
            Assert.AreEqual(true, UTCommon.IsWithinRange(-329.88889, 1.0, calCurve.F0, 5));
            Assert.AreEqual(true, UTCommon.IsWithinRange(400.21467, 1.0, calCurve.F1, 5));
            Assert.AreEqual(true, UTCommon.IsWithinRange(0.03334, 1.0, calCurve.F2, 5));
        }


        [Test]
        public void IoObjGCMS_MethodGetAuditTrailLog_1()
        {
            // Each audit trail log comes back as an XML string; XElement.Parse throws on text that
            // is not well-formed, and the count of root child elements is taken as the number of
            // entries.
            const string FILE = @"GCMS/AuditTrail/Pesticides_MRM_Calibration Curve.qgm";

            var filePath = UTCommon.GetTestData(FILE);
            IoModuleResult result = _ioObj.IO.LoadMethod(filePath, true);

            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreEqual(4, _ioObj.DataCollection.Count);

            var method = _ioObj.IO.GetMethod();
            Assert.AreNotEqual(null, method);

            // The culture is switched to Japanese before any log is read; the log must still parse
            // as XML.
            _ioObj.ModuleCulture = Cultures.Japanese;

            result = method.IO.GetAuditTrailLog(out var log);

            Assert.AreEqual(IoModuleResult.Success, result);

            var elem = XElement.Parse(log);
            Assert.AreEqual(3, elem.Elements().Count());

            // Right after loading, the current log is empty while the full log already holds three
            // elements; CalculateAll then adds exactly one current entry.
            result = method.IO.GetCurrentAuditTrailLog(out log);

            Assert.AreEqual(IoModuleResult.Success, result);

            elem = XElement.Parse(log);
            Assert.AreEqual(0, elem.Elements().Count());

            result = _ioObj.Quantitative.CalculateAll();

            Assert.AreEqual(IoModuleResult.Success, result);

            result = method.IO.GetCurrentAuditTrailLog(out log);

            Assert.AreEqual(IoModuleResult.Success, result);

            elem = XElement.Parse(log);
            Assert.AreEqual(1, elem.Elements().Count());

            // Switching back to English still yields one current element, so the culture change
            // alters no entry count.
            _ioObj.ModuleCulture = Cultures.English;

            result = method.IO.GetCurrentAuditTrailLog(out log);

            Assert.AreEqual(IoModuleResult.Success, result);

            elem = XElement.Parse(log);
            Assert.AreEqual(1, elem.Elements().Count());
        }


        [Test]
        public void IoObjGCMS_MethodGetAuditTrailLog_2()
        {
            const string FILE = @"GCMS/AuditTrail/Pesticides_MRM_Calibration Curve-2.qgm";

            var filePath = UTCommon.GetTestData(FILE);
            IoModuleResult result = _ioObj.IO.LoadMethod(filePath, true);

            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreEqual(4, _ioObj.DataCollection.Count);

            var method = _ioObj.IO.GetMethod();
            Assert.AreNotEqual(null, method);

            result = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, result);

            // SaveMethod follows CalculateAll; afterwards the full log holds five elements and the
            // current log is empty again.
            result = method.IO.SaveMethod();
            Assert.AreEqual(IoModuleResult.Success, result);

            result = method.IO.GetAuditTrailLog(out var log);

            Assert.AreEqual(IoModuleResult.Success, result);

            var elem = XElement.Parse(log);
            Assert.AreEqual(5, elem.Elements().Count());

            result = method.IO.GetCurrentAuditTrailLog(out log);

            Assert.AreEqual(IoModuleResult.Success, result);

            elem = XElement.Parse(log);
            Assert.AreEqual(0, elem.Elements().Count());
        }


        [Test]
        public void IoObjGCMS_MethodGetAuditTrailLog_3()
        {
            const string FILE = @"GCMS/AuditTrail/Pesticides_unknown.qgd";

            var filePath = UTCommon.GetTestData(FILE);
            // LoadData loads a single .qgd file, and the test works on its first entry from
            // GetAt(0).
            IoModuleResult result = _ioObj.IO.LoadData(filePath);

            Assert.AreEqual(IoModuleResult.Success, result);

            var data = _ioObj.DataCollection.GetAt(0);

            result = data.IO.GetAuditTrailLog(out var log);

            Assert.AreEqual(IoModuleResult.Success, result);

            var elem = XElement.Parse(log);
            // The starting count is kept so that the later check is relative: two elements here
            // means three are expected after calculating and saving.
            int currCount = elem.Elements().Count();
            Assert.AreEqual(2, currCount);

            result = data.IO.GetCurrentAuditTrailLog(out log);

            Assert.AreEqual(IoModuleResult.Success, result);

            elem = XElement.Parse(log);
            Assert.AreEqual(0, elem.Elements().Count());

            const bool PEAK_PARAM_CHANGED = true;
            // CalculateData gets true through a constant named for changed peak parameters, and
            // SaveData follows it before the logs are read again.
            result = data.Quantitative.MS.CalculateData(PEAK_PARAM_CHANGED);

            Assert.AreEqual(IoModuleResult.Success, result);

            result = data.IO.SaveData();

            Assert.AreEqual(IoModuleResult.Success, result);

            result = data.IO.GetAuditTrailLog(out log);

            Assert.AreEqual(IoModuleResult.Success, result);

            elem = XElement.Parse(log);
            Assert.AreEqual(currCount + 1, elem.Elements().Count());

            result = data.IO.GetCurrentAuditTrailLog(out log);

            Assert.AreEqual(IoModuleResult.Success, result);

            elem = XElement.Parse(log);
            // After SaveData, the current log is expected to be empty again, as it was right after
            // loading.
            Assert.AreEqual(0, elem.Elements().Count());
        }


        [Test]
        public void IoObjGCMS_MethodGetAuditTrailLog_4()
        {
            // For this MRM data file, both log calls are expected to return GetAuditTrailFailure
            // before and after calculating and saving.
            const string FILE = @"GCMS/AuditTrail/MRM.qgd";

            var filePath = UTCommon.GetTestData(FILE);
            IoModuleResult result = _ioObj.IO.LoadData(filePath);

            Assert.AreEqual(IoModuleResult.Success, result);

            var data = _ioObj.DataCollection.GetAt(0);

            result = data.IO.GetAuditTrailLog(out var log);

            Assert.AreEqual(IoModuleResult.GetAuditTrailFailure, result);

            result = data.IO.GetCurrentAuditTrailLog(out log);

            Assert.AreEqual(IoModuleResult.GetAuditTrailFailure, result);

            const bool PEAK_PARAM_CHANGED = true;
            result = data.Quantitative.MS.CalculateData(PEAK_PARAM_CHANGED);

            // Calculation and saving still succeed for this file even though its audit trail
            // cannot be read.
            Assert.AreEqual(IoModuleResult.Success, result);

            result = data.IO.SaveData();

            Assert.AreEqual(IoModuleResult.Success, result);

            result = data.IO.GetAuditTrailLog(out log);

            Assert.AreEqual(IoModuleResult.GetAuditTrailFailure, result);

            result = data.IO.GetCurrentAuditTrailLog(out log);

            Assert.AreEqual(IoModuleResult.GetAuditTrailFailure, result);
        }


        [Test]
        [Ignore("Ignore a test")]
        public void IoObjGCMS_CalculateAll_TQ_1()
        {

            const string FILE = @"GCMS/TQ/Pesticides_MRM_Calibration Curve.qgm";

            var filePath = UTCommon.GetTestData(FILE);
            var result = _ioObj.IO.LoadMethod(filePath, true);

            Assert.AreEqual(IoModuleResult.Success, result);

            var actual = _ioObj.IO.IsModified;
            Assert.AreEqual(false, actual);
            Assert.AreEqual(4, _ioObj.DataCollection.Count);

            result = _ioObj.Quantitative.CalculateAll();

            Assert.AreEqual(IoModuleResult.Success, result);

            var data = _ioObj.DataCollection.GetAt(0);
            Assert.AreNotEqual(null, data);

            // GetCompoundResult reads the result for the first data entry after CalculateAll; its
            // values are compared after UTCommon.Rounding, Area and Height with 0 and Conc with 3.
            result = data.Quantitative.MS.GetCompoundResult(out var compResult, 1, true);

            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreEqual(23204, UTCommon.Rounding(compResult.Area, 0));
            Assert.AreEqual(5.348, UTCommon.Rounding(compResult.Conc, 3));
            Assert.AreEqual(15027, UTCommon.Rounding(compResult.Height, 0));
        }


        [Test]
        public void IoObjGCMS_CalculateAll_SQ_1()
        {

            const string FILE = @"GCMS/SQ/SIM.qgm";

            var filePath = UTCommon.GetTestData(FILE);
            var result = _ioObj.IO.LoadMethod(filePath, true);

            Assert.AreEqual(IoModuleResult.Success, result);

            var actual = _ioObj.IO.IsModified;
            Assert.AreEqual(false, actual);
            // SIM.qgm loads three data entries, where the TQ method files in this fixture load
            // four.
            Assert.AreEqual(3, _ioObj.DataCollection.Count);

            result = _ioObj.Quantitative.CalculateAll();

            Assert.AreEqual(IoModuleResult.Success, result);

            var data = _ioObj.DataCollection.GetAt(0);
            Assert.AreNotEqual(null, data);

            result = data.Quantitative.MS.GetCompoundResult(out var compResult, 1, true);

            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreEqual(40025, UTCommon.Rounding(compResult.Area, 0));
            Assert.AreEqual(100.0, UTCommon.Rounding(compResult.Conc, 3));
            // Height is checked through UTCommon.IsWithinRange, while Area and Conc go through
            // UTCommon.Rounding.
            Assert.AreEqual(true, UTCommon.IsWithinRange(33964.0, 1.0, compResult.Height, 0));
        }
    }
}
