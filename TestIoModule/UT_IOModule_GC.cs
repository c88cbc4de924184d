/*
 * Runs data-driven checks of the GC readers for parameters, chromatograms and compound results
 * against recorded files from the GC test-data folder. One static IOModuleTestHelper is built once
 * for the fixture and shared by every test. It holds the recorded data keyed by method name, along
 * with name converters, value converters, ignore rules and compare settings. Each data-driven test
 * returns early when its key has no data, registers any rules under that key, and then handles
 * every recorded entry. For each entry it loads the file into a fresh DataObject and passes one
 * LSSData section to RunMethodTest. Tests that register converters unregister them by key after
 * the loop.
 */
using Calvetix.LabSolutions.IO.Data;
using System;
using System.Diagnostics;
using System.Linq;
using NUnit.Framework;

namespace TestIoModule
{
    [TestFixture]
    public class UT_IOModule_GC
    {
        /// <summary>
        /// Folder names under the test-data root. The one-time setup turns each one into a path
        /// through UTCommon.GetTestData and passes the resulting array to the helper, so adding a
        /// name here adds one more path.
        /// </summary>
        private static readonly string[] TEST_DIRECTORIES = { "GC" };
        /// <summary>
        /// Static because the one-time setup that assigns it is static. Every test in the fixture
        /// uses this same object, so anything one test registers or sets on it is there when the
        /// next test runs.
        /// </summary>
        private static IOModuleTestHelper testHelper;

        /// <summary>
        /// Runs once before any test in the fixture, so test data is located a single time and not
        /// once per test.
        /// </summary>
        [OneTimeSetUp]
        public static void TestClassInitialize()
        {
            // ファイルの所在場所を探す
            testHelper = new IOModuleTestHelper(TEST_DIRECTORIES.Select(UTCommon.GetTestData).ToArray());
            // Adds a console listener so Trace output produced during the run also reaches the
            // console. It is added once here and not in the per-test setup, so it is not added
            // again for every test.
            Trace.Listeners.Add(new ConsoleTraceListener());
        }

        /// <summary>
        /// Runs before every test. Setting ShowCompareDetail here means each test starts with
        /// detailed compare output, whatever an earlier test did to the shared helper's flag.
        /// </summary>
        [SetUp]
        public void TestInitialize()
        {
            testHelper.ShowCompareDetail = true;
        }

        /// <summary>
        /// TestContext here is NUnit's class, not the helper's TestContext member used below to
        /// look up data. The message therefore lands in the output of the test that is currently
        /// running.
        /// </summary>
        private void PrintTestMessage(string msg)
        {
            TestContext.WriteLine(msg);
        }

        #region GC

        #region GCAutosamplerParameters

        /// <summary>
        /// The data key and the class name are the same string here. One name both selects the
        /// recorded entries and is passed to RunMethodTest.
        /// </summary>
        [Test]
        public void TestGetGCAutosamplerParameters()
        {
            const string targetClass = "GetGCAutosamplerParameters";
            const string targetMethod = "GetGCAutosamplerParameters";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                // Returning without an assertion makes NUnit report the test as passed. Missing
                // data therefore shows up only as this message, never as a failure.
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            // One iteration per recorded entry for this key. Each entry supplies the path of the
            // file to load and is itself handed to RunMethodTest together with the loaded data.
            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                // Uses a new DataObject for every entry, so values loaded from one file cannot
                // carry over into the next comparison.
                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // This reader takes the parameter section of LSSData. The compound-result tests
                // use LSSCompoundResults instead, and the chromatogram test uses LSSChromatogram.
                var source = dataObj.LSSData.LSSParameters;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source
                    );
            }
        }
        #endregion

        #region GC.LSSCompoundResults
        /// <summary>
        /// The data key GetLSSCompoundResult differs from the class name GetCompoundResult. Data
        /// lookup and converter registration use the key, while the class name is used only as an
        /// argument to RunMethodTest.
        /// </summary>
        [Test]
        public void TestGetLSSCompoundResult()
        {
            const string targetClass = "GetCompoundResult";
            const string targetMethod = "GetLSSCompoundResult";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            //ターゲットクラスと実クラスの名前変換
            testHelper.RegisterNameConverter(targetMethod, "PeakType", "Pk_type");
            // Like the PeakType pair above, each pair is registered under targetMethod and links a
            // target-class name on the left to an actual-class name on the right. For example,
            // IDnumber is matched to Id_no.
            testHelper.RegisterNameConverter(targetMethod, "IDnumber", "Id_no");
            testHelper.RegisterNameConverter(targetMethod, "PeakTableNumberForTargetPeak", "Pk_tblno");
            testHelper.RegisterNameConverter(targetMethod, "PeakTableNumberForIdentPeaks", "Ind_tblno");
            testHelper.RegisterNameConverter(targetMethod, "ActualReferenceIonRatio", "Ind_tblnoratio");
            testHelper.RegisterNameConverter(targetMethod, "ActualSI", "Calculated_si");
            testHelper.RegisterNameConverter(targetMethod, "GroupNumber", "Group_no");
            testHelper.RegisterNameConverter(targetMethod, "ErrorInformationOnIdentification", "Id_error");
            testHelper.RegisterNameConverter(targetMethod, "ErrorInformationOnQuantitation", "Qu_error");
            // The two names in a pair need not resemble each other. EPAReserved is linked to
            // Recovery, and Flag to Conc_calc_flag, purely by these registrations.
            testHelper.RegisterNameConverter(targetMethod, "EPAReserved", "Recovery");
            testHelper.RegisterNameConverter(targetMethod, "RetentionTime", "RT");
            testHelper.RegisterNameConverter(targetMethod, "Concentration", "Conc");
            testHelper.RegisterNameConverter(targetMethod, "AreaDataOfTheCompoundPeak", "Area");
            testHelper.RegisterNameConverter(targetMethod, "HeightDataOfTheCompoundPeak", "Height");
            testHelper.RegisterNameConverter(targetMethod, "ChannelID", "Channel");
            testHelper.RegisterNameConverter(targetMethod, "CustomParameter", "Custom_param");
            // This is the last pair; all seventeen are in place before the first file is loaded,
            // so every entry is compared under the same mapping.
            testHelper.RegisterNameConverter(targetMethod, "Flag", "Conc_calc_flag");

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // Compound results are read from the LSSCompoundResults section, not
                // LSSParameters. The extra 0 and the CompoundResultList name below are passed only
                // in this test and in the LC compound-result test.
                var source = dataObj.LSSData.LSSCompoundResults;

                //この関数はターゲットクラスを作っているので、
                //ターゲットクラスの中身をリターンして、調査しておく
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source,
                    0,
                    new[] { "CompoundResultList" }
                    );
            }
            // Removes this key's name converters once every entry has run. The call is reached
            // only if no entry threw, because it sits after the loop and not in a finally block.
            testHelper.UnregisterNameConverter(targetMethod);
        }
        #endregion

        #region ColumnOvenParameters
        /// <summary>
        /// Same flow as the autosampler test, reading from LSSParameters. Only the key and the
        /// class name differ.
        /// </summary>
        [Test]
        public void TestGetGCColumnOvenParameters()
        {
            const string targetClass = "GetGCColumnOvenParameters";
            const string targetMethod = "GetGCColumnOvenParameters";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // The parameter section is shared by all GC parameter tests; which values get
                // compared is chosen by the class name passed below.
                var source = dataObj.LSSData.LSSParameters;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source
                    );
            }
        }
        #endregion

        #region Detector
        /// <summary>
        /// Data lookup, the ignore rule and the converters all use the key GetDetectorParameter,
        /// while RunMethodTest receives GetGCDetectorParameters. The LC fixture uses the same key,
        /// but each fixture's helper is built from its own folder.
        /// </summary>
        [Test]
        public void TestGetDetectorParameter()
        {
            const string testedMethod = "GetDetectorParameter";
            const string targetClass = "GetGCDetectorParameters";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(testedMethod))
            {
                PrintTestMessage($"Skipping Test for {testedMethod} as no test data found");
                return;
            }

            // Leaves the Count property out of the comparison for this key.
            testHelper.IngoreProperty(testedMethod, "Count");

            //ターゲットクラスと実クラスの名前変換
            testHelper.RegisterNameConverter(testedMethod, "DataAcquisitionMode", "DataAcqMode");
            // Keys are used exactly as written, so N2Fow is paired with N2Flow, and O2Fow and
            // O3Fow are paired the same way.
            testHelper.RegisterNameConverter(testedMethod, "N2Fow", "N2Flow");
            testHelper.RegisterNameConverter(testedMethod, "O2Fow", "O2Flow");
            testHelper.RegisterNameConverter(testedMethod, "O3Fow", "O3Flow");

            foreach (var ftr in testHelper.TestContext[testedMethod])
            {
                PrintTestMessage($"Testing method {testedMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                var source = dataObj.LSSData.LSSParameters;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source
                    );
            }
            // Clears the name converters registered under this key once every entry has run
            // without throwing.
            testHelper.UnregisterNameConverter(testedMethod);
        }
        #endregion

        #region Chromatogram
        /// <summary>
        /// Maps the chromatogram headings to property names and converts two integer values before
        /// comparing them.
        /// </summary>
        [Test]
        public void TestGetLSSChromatogram()
        {
            const string targetClass = "GetLSSChromatogram";
            const string targetMethod = "GetLSSChromatogram";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            //ターゲットクラスと実クラスの名前変換
            testHelper.RegisterNameConverter(targetMethod, "# of Points", "TotalPoints");
            // Recorded headings that contain spaces, units or symbols, such as # of Points or
            // Interval(msec), are linked to plain property names such as TotalPoints and Interval.
            testHelper.RegisterNameConverter(targetMethod, "Interval(msec)", "Interval");
            testHelper.RegisterNameConverter(targetMethod, "Start Time(min)", "StartRT");
            testHelper.RegisterNameConverter(targetMethod, "End Time(min)", "EndRT");
            testHelper.RegisterNameConverter(targetMethod, "Intensity Units", "Unit");
            testHelper.RegisterNameConverter(targetMethod, "Wavelength(nm)", "Wave");
            // Value converter for StartRT that takes an int and returns a double divided by 60000
            // (1000 * 60). This turns a millisecond count into minutes: 90000 becomes 1.5 and 0
            // stays 0.0. The 1000.0 literal makes the division floating-point, so 30000 gives 0.5
            // rather than 0.
            testHelper.RegisterValueConverter(targetMethod, "StartRT", new Func<int, double>(o => o / (1000.0 * 60)), typeof(int));
            // EndRT uses the same conversion; for example, 600000 becomes 10.0. typeof(int) names
            // the input type, which matches the Func's int parameter.
            testHelper.RegisterValueConverter(targetMethod, "EndRT", new Func<int, double>(o => o / (1000.0 * 60)), typeof(int));

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // Chromatogram data comes from the LSSChromatogram section. The extra 0 below is
                // also passed by the compound-result test.
                var source = dataObj.LSSData.LSSChromatogram;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source,
                    0
                    );
            }
            // Clears the name converters registered under this key after the loop finishes.
            testHelper.UnregisterNameConverter(targetMethod);
        }
        #endregion

        #region SystemControllerParameters
        /// <summary>
        /// Takes the same path as the other parameter tests: no ignore rules or converters are
        /// registered before the loop.
        /// </summary>
        [Test]
        public void TestGetGCSystemControllerParameters()
        {
            const string targetClass = "GetGCSystemControllerParameters";
            const string targetMethod = "GetGCSystemControllerParameters";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // Reads the system-controller values out of the shared parameter section.
                var source = dataObj.LSSData.LSSParameters;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source
                    );
            }
            testHelper.UnregisterNameConverter(targetMethod);
        }
        #endregion

        #region AdditionalHeaterParameters
        /// <summary>
        /// Additional heater parameters are checked with the plain flow: key check, load, then
        /// compare against LSSParameters.
        /// </summary>
        [Test]
        public void TestGetGCAdditionalHeaterParameters()
        {
            const string targetClass = "GetGCAdditionalHeaterParameters";
            const string targetMethod = "GetGCAdditionalHeaterParameters";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // LSSParameters again serves as the source; only the class name tells the helper
                // which reader to check.
                var source = dataObj.LSSData.LSSParameters;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source
                    );
            }
            testHelper.UnregisterNameConverter(targetMethod);
        }
        #endregion

        #region GC.CompoundCount
        /// <summary>
        /// Uses the same LSSCompoundResults source as TestGetLSSCompoundResult, but passes no extra
        /// arguments and registers no converters of its own.
        /// </summary>
        [Test]
        public void TestGetLSSCompoundResultsCount()
        {
            const string targetClass = "GetCompoundResultsCount";
            const string targetMethod = "GetLSSCompoundResultsCount";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // Each file's compound section is compared under the GetCompoundResultsCount class
                // name.
                var source = dataObj.LSSData.LSSCompoundResults;

                //この関数はターゲットクラスを作っているので、
                //ターゲットクラスの中身をリターンして、調査しておく
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source
                    );
            }
            testHelper.UnregisterNameConverter(targetMethod);
        }
        #endregion

        /// <summary>
        /// The HS10 and HS20 tests differ only in their key, so each runs only when recorded data
        /// exists under its own name.
        /// </summary>
        [Test]
        public void TestGetGCHS10Parameters()
        {
            const string targetClass = "GetGCHS10Parameters";
            const string targetMethod = "GetGCHS10Parameters";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // The HS10 values are read from the parameter section like the other GC parameter
                // groups.
                var source = dataObj.LSSData.LSSParameters;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source
                    );
            }
        }

        /// <summary>
        /// Same path as the HS10 test, under the GetGCHS20Parameters key.
        /// </summary>
        [Test]
        public void TestGetGCHS20Parameters()
        {
            const string targetClass = "GetGCHS20Parameters";
            const string targetMethod = "GetGCHS20Parameters";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                var source = dataObj.LSSData.LSSParameters;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source
                    );
            }
        }

        /// <summary>
        /// Injection port parameters follow the plain flow with no converters or ignore rules.
        /// </summary>
        [Test]
        public void TestGetGCInjectionPortParameters()
        {
            const string targetClass = "GetGCInjectionPortParameters";
            const string targetMethod = "GetGCInjectionPortParameters";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                var source = dataObj.LSSData.LSSParameters;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source
                    );
            }
        }

        /// <summary>
        /// Additional flow parameters follow the plain flow; a missing key skips the test without
        /// failing it.
        /// </summary>
        [Test]
        public void TestGetGCAdditionalFlowParameters()
        {
            const string targetClass = "GetGCAdditionalFlowParameters";
            const string targetMethod = "GetGCAdditionalFlowParameters";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // Each recorded file is loaded fresh, and its parameter section becomes the
                // compare source.
                var source = dataObj.LSSData.LSSParameters;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source
                    );
            }
        }

        #endregion
    }
}
