/*
 * Runs the LC reader checks. One test asserts the chromatogram count of a fixed file directly; the
 * others are data-driven through a shared IOModuleTestHelper built from the LC test-data folder.
 * Each data-driven test checks for recorded data under its key and may register ignore rules and
 * name or value converters. It then loads every recorded file into a new DataObject and passes one
 * LSSData section to RunMethodTest. Only the detector test passes a list of parameter-group names
 * and a non-zero number; the compound-result test passes CompoundResultList and 0.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Calvetix.LabSolutions.IO.Data;
using NUnit.Framework;

namespace TestIoModule
{
    [TestFixture]
    public class UT_IoModule_LC
    {
        /// <summary>
        /// Folder names resolved through UTCommon.GetTestData into the paths given to the helper.
        /// </summary>
        private static readonly string[] TEST_DIRECTORIES = { "LC" };
        /// <summary>
        /// Shared by every test in this fixture and assigned once, in the static one-time setup.
        /// </summary>
        private static IOModuleTestHelper testHelper;

        /// <summary>
        /// Runs once before any test here, so the LC data is located a single time.
        /// </summary>
        [OneTimeSetUp]
        public static void TestClassInitialize()
        {
            // ファイルの所在場所を探す
            testHelper = new IOModuleTestHelper(TEST_DIRECTORIES.Select(UTCommon.GetTestData).ToArray());
            // Adds a console listener for Trace output once per fixture rather than once per test.
            Trace.Listeners.Add(new ConsoleTraceListener());
        }

        /// <summary>
        /// Before each test, turns detailed compare output back on for the shared helper.
        /// </summary>
        [SetUp]
        public void TestInitialize()
        {
            testHelper.ShowCompareDetail = true;
        }

        /// <summary>
        /// NUnit's TestContext, not the helper member of the same name, so the text appears under
        /// the running test.
        /// </summary>
        private void PrintTestMessage(string msg)
        {
            TestContext.WriteLine(msg);
        }

        #region LC

        #region LSSChromatogramCount
        /// <summary>
        /// Count読み取りテスト
        /// </summary>
        [Test]
        public void GetLSSChromatCount()
        {
            //wave1つ
            string testFilePath1 = UTCommon.GetTestData("LC\\Chromatogram\\Demo_Data-001.lcd");
            // This test bypasses the helper and has no skip check. It depends on the single file
            // resolved above being present.
            DataObject dataObj1 = new DataObject();
            dataObj1.IO.LoadData(testFilePath1);
            // GetChromatogramCount reports how many chromatograms the loaded file holds. The file
            // is expected to contain exactly one wave, so any other count fails the assertion.
            int countAct1 = dataObj1.LSSData.LSSChromatogram.GetChromatogramCount();
            Assert.IsTrue(1 == countAct1);
        }
        #endregion

        #region LSSChromatogram
        //波形取得
        [Test]
        public void TestGetLSSChromatogram()
        {
            // Uses the same key and class name, so one string selects the data and names the
            // class.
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
            // Each heading from the recorded data on the left is linked to the property name on
            // the right, for example Interval(msec) to Interval.
            testHelper.RegisterNameConverter(targetMethod, "Interval(msec)", "Interval");
            testHelper.RegisterNameConverter(targetMethod, "Start Time(min)", "StartRT");
            testHelper.RegisterNameConverter(targetMethod, "End Time(min)", "EndRT");
            testHelper.RegisterNameConverter(targetMethod, "Intensity Units", "Unit");
            testHelper.RegisterNameConverter(targetMethod, "Wavelength(nm)", "Wave");
            // Divides an int StartRT by 60000 to get minutes as a double. For example, 120000
            // becomes 2.0, and the 1000.0 literal keeps 45000 at 0.75 instead of truncating to 0.
            testHelper.RegisterValueConverter(targetMethod, "StartRT", new Func<int, double>(o => o / (1000.0 * 60)), typeof(int));
            // EndRT is converted the same way, so 300000 becomes 5.0.
            testHelper.RegisterValueConverter(targetMethod, "EndRT", new Func<int, double>(o => o / (1000.0 * 60)), typeof(int));

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // The LSSChromatogram section is the source, and the 0 below matches the value the
                // GC chromatogram test passes.
                var source = dataObj.LSSData.LSSChromatogram;
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source,
                    0
                    );
            }
        }
        #endregion

        #region LC.DataAcquisitionParameters
        //LCDataAcquisitionParameters取得
        [Test]
        public void GetLCDataAcquisitionParameters()
        {
            // Data acquisition parameters use the plain flow: no converters and no ignore rules.
            const string targetClass = "GetLCDataAcquisitionParameters";
            const string targetMethod = "GetLCDataAcquisitionParameters";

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
                // The LSSParameters section of each freshly loaded file is the compare source.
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

        #region LC.PumpParameters
        //LCPumpParameters取得
        [Test]
        public void GetLCPumpParameters()
        {
            // Pump parameters follow the same flow and read from LSSParameters.
            const string targetClass = "GetLCPumpParameters";
            const string targetMethod = "GetLCPumpParameters";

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
        #endregion

        #region LC.OvenParameters
        [Test]
        public void GetLCOvenParameters()
        {
            // Oven parameters are checked under a key that is also the class name.
            const string targetClass = "GetLCOvenParameters";
            const string targetMethod = "GetLCOvenParameters";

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
        #endregion

        #region LC.SystemControllerParameters
        [Test]
        public void GetLCSystemControllerParameters()
        {
            // System controller parameters are read from the shared parameter section.
            const string targetClass = "GetLCSystemControllerParameters";
            const string targetMethod = "GetLCSystemControllerParameters";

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
        #endregion

        #region LC.AutosamplerParameters
        [Test]
        public void GetLCAutosamplerParameters()
        {
            // Autosampler parameters follow the plain flow. Without recorded data the test returns
            // early and passes.
            const string targetClass = "GetLCAutosamplerParameters";
            const string targetMethod = "GetLCAutosamplerParameters";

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
        #endregion

        #region LC.Detector
        [Test]
        public void GetDetectorParameter()
        {
            // Data lookup, the ignore rule and the converter use GetDetectorParameter, while
            // RunMethodTest receives GetLCDetectorParameters. The GC fixture uses the same key
            // with its own helper and folder.
            const string testedMethod = "GetDetectorParameter";
            const string targetClass = "GetLCDetectorParameters";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(testedMethod))
            {
                PrintTestMessage($"Skipping Test for {testedMethod} as no test data found");
                return;
            }

            // Leaves Type out of the comparison for this key, where the GC detector test leaves
            // out Count instead.
            testHelper.IngoreProperty(testedMethod, "Type");

            //UseCTemp
            testHelper.RegisterNameConverter(testedMethod, "UseCTemp", "CTempSetting");

            // One comparison per recorded entry, each with its own freshly loaded DataObject.
            foreach (var ftr in testHelper.TestContext[testedMethod])
            {
                PrintTestMessage($"Testing method {testedMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                var source = dataObj.LSSData.LSSParameters;

                // The four parameter-group names, UV, RF, RID and CDD, that are handed to
                // RunMethodTest with the parameter section.
                string[] propName = new string[]
                {
                    "UVParameters",
                    "RFParameters",
                    "RIDParameters",
                    "CDDParameters"
                };
                // Passes 1000 where the chromatogram and compound tests pass 0, together with the
                // group names above.
                testHelper.RunMethodTest(
                    ftr,
                    targetClass,
                    dataObj,
                    source,
                    1000,
                    propName
                    );
            }
        }
        #endregion

        #region LC.Compound
        //成分名数
        [Test]
        public void TestGetLSSCompoundResultsCount()
        {
            // The key GetLSSCompoundResultsCount selects the data; RunMethodTest receives
            // GetCompoundResultsCount.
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
                // The count is checked against the LSSCompoundResults section of each file.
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
            // Runs after the loop and clears name converters under this key.
            testHelper.UnregisterNameConverter(targetMethod);
        }

        //成分名・定量値
        [Test]
        public void TestGetLSSCompoundResult()
        {
            // The class name GetCompoundResult differs from the data key GetLSSCompoundResult.
            // Only the key is used for lookup and converter registration.
            const string testedClass = "GetCompoundResult";
            const string targetMethod = "GetLSSCompoundResult";

            //テストクラスにデータがあるかどうかチェック
            if (!testHelper.ContainsTestDataForMethod(targetMethod))
            {
                PrintTestMessage($"Skipping Test for {targetMethod} as no test data found");
                return;
            }

            //ターゲットクラスと実クラスの名前変換
            testHelper.RegisterNameConverter(targetMethod, "PeakType", "Pk_type");
            // Each pair is registered under targetMethod, following the PeakType pair above. For
            // example, IDnumber is linked to Id_no.
            testHelper.RegisterNameConverter(targetMethod, "IDnumber", "Id_no");
            testHelper.RegisterNameConverter(targetMethod, "PeakTableNumberForTargetPeak", "Pk_tblno");
            testHelper.RegisterNameConverter(targetMethod, "PeakTableNumberForIdentPeaks", "Ind_tblno");
            testHelper.RegisterNameConverter(targetMethod, "ActualReferenceIonRatio", "Ind_tblnoratio");
            testHelper.RegisterNameConverter(targetMethod, "ActualSI", "Calculated_si");
            testHelper.RegisterNameConverter(targetMethod, "GroupNumber", "Group_no");
            testHelper.RegisterNameConverter(targetMethod, "ErrorInformationOnIdentification", "Id_error");
            testHelper.RegisterNameConverter(targetMethod, "ErrorInformationOnQuantitation", "Qu_error");
            testHelper.RegisterNameConverter(targetMethod, "EPAReserved", "Recovery");
            // RetentionTime is linked to RT and Concentration to Conc. These names are matched
            // only through these registrations.
            testHelper.RegisterNameConverter(targetMethod, "RetentionTime", "RT");
            testHelper.RegisterNameConverter(targetMethod, "Concentration", "Conc");
            testHelper.RegisterNameConverter(targetMethod, "AreaDataOfTheCompoundPeak", "Area");
            testHelper.RegisterNameConverter(targetMethod, "HeightDataOfTheCompoundPeak", "Height");
            testHelper.RegisterNameConverter(targetMethod, "ChannelID", "Channel");
            testHelper.RegisterNameConverter(targetMethod, "CustomParameter", "Custom_param");
            testHelper.RegisterNameConverter(targetMethod, "Flag", "Conc_calc_flag");

            foreach (var ftr in testHelper.TestContext[targetMethod])
            {
                PrintTestMessage($"Testing method {targetMethod} with data from file {ftr.DataSourcePath}");

                var dataObj = new DataObject();
                dataObj.IO.LoadData(ftr.DataSourcePath);
                // Compound results come from LSSCompoundResults. CompoundResultList below is the
                // only extra name passed in this test.
                var source = dataObj.LSSData.LSSCompoundResults;

                //この関数はターゲットクラスを作っているので、
                //ターゲットクラスの中身をリターンして、調査しておく
                testHelper.RunMethodTest(
                    ftr,
                    testedClass,
                    dataObj,
                    source,
                    0,
                    new[] { "CompoundResultList" }
                    );
            }
            // Clears this key's name converters. It is reached only if every entry ran without
            // throwing, because it sits after the loop.
            testHelper.UnregisterNameConverter(targetMethod);
        }
        #endregion


        #endregion
    }
}
