/*
 * An NUnit fixture that drives one IoModuleObject member per test against a fixed set of test
 * files. NUnit builds the fixture from the four relative paths in the attribute, and the
 * constructor resolves each one once. Before every test, Setup creates a new module, loads the
 * method and then the data, and runs a full quantitative calculation. TearDown closes the module's
 * IO after every test. Each test therefore starts from a module with data loaded and results
 * computed, and most tests assert a single IoModuleResult code.
 */
using System;
using System.Linq;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using NUnit.Framework;

namespace TestIoModule
{
    /// <summary>
    /// NUnit passes these four arguments to the constructor by position, in the order data, method,
    /// batch, iproc.
    /// </summary>
    [TestFixture("8050/Std01.lcd", "8050/Method1.lcm", "8050/Batch1.lcb", "8050/iProc.iproc")]
    public class UT_IoModuleObject_CheckAllMethods
    {
        #region Fields

        /// <summary>
        /// Replaced by a new instance in every Setup, so no test sees state left by another. Closed
        /// again in TearDown.
        /// </summary>
        private IoModuleObject _ioModule;

        /// <summary>
        /// The resolved paths are set once in the constructor and shared read-only by all tests.
        /// The save tests also use them to build output names.
        /// </summary>
        private string _dataFileName;
        private string _methodFileName;
        private string _batchFileName;
        private string _iProcFileName;

        #endregion

        #region Constructors

        public UT_IoModuleObject_CheckAllMethods(string datafile, string methodfile, string batchfile, string iprocfile)
        {
            // Each relative path is turned into the path the tests open through
            // UTCommon.GetTestData. The results are kept rather than resolved again for each test.
            _dataFileName = UTCommon.GetTestData(datafile);
            _methodFileName = UTCommon.GetTestData(methodfile);
            _batchFileName = UTCommon.GetTestData(batchfile);
            _iProcFileName = UTCommon.GetTestData(iprocfile);
        }

        #endregion

        #region Test setup and teardown methods

        /// <summary>
        /// The method is loaded before the data, and CalculateAll runs only after both, so every
        /// test begins with computed results. If any of these three steps does not return IO_OK,
        /// the assertion fails inside Setup and the test never runs.
        /// </summary>
        [SetUp]
        public void Setup()
        {
            _ioModule = new IoModuleObject();

            // Load Method
            Assert.That(_ioModule.IO.LoadMethod(_methodFileName, false), Is.EqualTo(IoModuleResult.IO_OK));
            // Load Data
            Assert.That(_ioModule.IO.LoadData(_dataFileName), Is.EqualTo(IoModuleResult.IO_OK));

            Assert.That(_ioModule.Quantitative.CalculateAll(), Is.EqualTo(IoModuleResult.IO_OK));
            // The handler is attached after Setup's own CalculateAll, so it prints progress only
            // for calculations that a test starts itself. Because a new module is built for each
            // test, handlers never pile up on one instance.
            _ioModule.Quantitative.MS.CalculateEvent += delegate (object sender, CaluculateEventArgs e)
            {
                Console.WriteLine(e.Progress);
            };
        }

        /// <summary>
        /// This also runs after the Close test, so in that test Close is called twice.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            _ioModule.IO.Close();
        }

        #endregion

        #region Test cases

        #region IOのテスト項目

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void ModuleCulture()
        {
            // Assigns English and then Current. The test only checks that neither assignment
            // throws, and it leaves the module on Current.
            _ioModule.ModuleCulture = Cultures.English;
            _ioModule.ModuleCulture = Cultures.Current;
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void IsModified()
        {
            // The load and calculation in Setup are expected to leave the module flagged as
            // modified.
            Assert.That(_ioModule.IO.IsModified, Is.True);
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void Login()
        {
            Assert.That(_ioModule.IO.Login(string.Empty, 0), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void LoadData()
        {
            // Setup has already loaded this same data file. Loading it again is expected to return
            // IO_ERR_DataRenewing rather than IO_OK.
            Assert.That(_ioModule.IO.LoadData(_dataFileName), Is.EqualTo(IoModuleResult.IO_ERR_DataRenewing));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void GetMethod()
        {
            Assert.That(_ioModule.IO.GetMethod(), Is.Not.Null);
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void LoadBatch()
        {
            // Loads the batch on top of the method and data that Setup already loaded.
            Assert.That(_ioModule.IO.LoadBatch(_batchFileName, true, false), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void SaveData()
        {
            // An empty name is expected to give IO_OK here. In contrast,
            // SaveAsProcMethodwoSaveData rejects an empty name.
            Assert.That(_ioModule.IO.SaveData(string.Empty), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void SaveMethod()
        {
            Assert.That(_ioModule.IO.SaveMethod(string.Empty, null), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void SaveAsMethod()
        {
            // The output name is the resolved method path plus a suffix. For example, Method1.lcm
            // gives Method1.lcm_SaveAsMethod.lcm beside the input file.
            Assert.That(_ioModule.IO.SaveAsMethod(_methodFileName + "_SaveAsMethod.lcm", string.Empty), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void SaveAsMethodwoSaveData()
        {
            // Uses the same naming pattern as SaveAsMethod but with its own suffix, so the two
            // tests write different files.
            Assert.That(_ioModule.IO.SaveAsMethodwoSaveData(_methodFileName + "_SaveAsMethodwoSaveData.lcm", null), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void ClearMemory()
        {
            // First() throws InvalidOperationException on an empty collection. The test therefore
            // relies on Setup's LoadData having added at least one entry.
            _ioModule.DataCollection.First().IO.ClearMemory();
        }

        #endregion

        #region Calculatorのテスト項目

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void CalculateAll()
        {
            // Setup has already run CalculateAll, so this checks that a second full pass still
            // returns IO_OK. The progress handler is attached this time, so progress is printed.
            Assert.That(_ioModule.Quantitative.CalculateAll(), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void CalculateId()
        {
            Assert.That(_ioModule.Quantitative.CalculateId(0, 1), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void CalculateAllId()
        {
            Assert.That(_ioModule.Quantitative.CalculateAllId(0), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void CalculateAllData()
        {
            Assert.That(_ioModule.Quantitative.CalculateAllData(1), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void CalculateConcAll()
        {
            Assert.That(_ioModule.Quantitative.CalculateConcAll(), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void CalculateConcId()
        {
            // Recalculates concentration for the single argument 1 only, not the whole set as
            // CalculateConcAll does.
            Assert.That(_ioModule.Quantitative.CalculateConcId(1), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void AddStandardData()
        {
            Assert.That(_ioModule.Quantitative.AddStandardData(), Is.EqualTo(IoModuleResult.IO_OK));
        }

        #endregion

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void MakeCalibrationCurve()
        {
            Assert.That(_ioModule.Quantitative.MakeCalibrationCurve(), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void EnableCalibPoint()
        {
            Assert.That(_ioModule.Quantitative.EnableCalibPoint(1, 1, 0, true), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void EnableCalibPointGroup()
        {
            // Uses the same arguments as EnableCalibPoint, but addressed through the group
            // variant.
            Assert.That(_ioModule.Quantitative.EnableCalibPointGroup(1, 1, 0, true), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void GetCompoundResult()
        {
            MassCompoundResults o;
            Assert.That(_ioModule.Quantitative.GetCompoundResult(out o, 1, 0), Is.EqualTo(IoModuleResult.IO_OK));
            // NUnit's InRange is inclusive, so an Mz of exactly 100000 or 20000000 passes. The out
            // value is read only after the call has returned IO_OK.
            Assert.That(o.Mz, Is.InRange(100000, 20000000));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void ClearManualIntegrationCommand()
        {
            // The second argument is passed as -1 as it stands, together with 0 as the first.
            Assert.That(_ioModule.Quantitative.ClearManualIntegrationCommand(0, -1), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void Add()
        {
            _ioModule.DataCollection.Add(new DataObject());
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void RemoveAt()
        {
            // Index 0 is the entry that Setup loaded. The call is expected to return 0.
            Assert.That(_ioModule.DataCollection.RemoveAt(0), Is.EqualTo(0));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void RemoveAll()
        {
            // No result is asserted; the test passes if clearing the collection does not throw.
            _ioModule.DataCollection.RemoveAll();
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void GetAt()
        {
            // Relies on Setup having filled index 0. The test fails if loading left the collection
            // empty.
            Assert.That(_ioModule.DataCollection.GetAt(0), Is.Not.Null);
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void LoadProcFile()
        {
            Assert.That(_ioModule.IO.LoadProcFile(_iProcFileName), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void SaveProcFile()
        {
            // The output name is the resolved iProc path plus a suffix. The file is written even
            // though Setup never loads a proc file.
            Assert.That(_ioModule.IO.SaveProcFile(_iProcFileName + "_SaveProcFile.iproc", string.Empty, null), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void CloseProcFile()
        {
            // Setup loads no proc file, so this checks that CloseProcFile does not throw when no
            // proc file is open.
            _ioModule.IO.CloseProcFile();
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void LoadAndDeployData()
        {
            Assert.That(_ioModule.IO.LoadAndDeployData(string.Empty, false), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void GetProcFileCurrentAuditTrailLog()
        {
            string s;
            Assert.That(_ioModule.IO.GetProcFileCurrentAuditTrailLog(out s, false), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void GetInsightObject()
        {
            // Only checks that a non-null object is returned after Setup's load and calculation.
            Assert.That(_ioModule.IO.GetInsightObject(), Is.Not.Null);
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void LoadFlagsFromProcFile()
        {
            Assert.That(_ioModule.IO.LoadFlagsFromProcFile(string.Empty, false), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void LoadProcFileMethodFromProcFile()
        {
            Assert.That(_ioModule.IO.LoadProcFileMethodFromProcFile(string.Empty), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void LoadProcFileMethodFromMethodFile()
        {
            Assert.That(_ioModule.IO.LoadProcFileMethodFromMethodFile(string.Empty), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void SetProcFileAuditTrailProperties()
        {
            _ioModule.IO.SetProcFileAuditTrailProperties(false, false);
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void SetDataFilesToDataNumberMappingInformation()
        {
            _ioModule.IO.SetDataFilesToDataNumberMappingInformation(new System.Collections.Generic.Dictionary<string, string>(), new System.Collections.Generic.Dictionary<string, string>());
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void LoadProcMethod()
        {
            Assert.That(_ioModule.IO.LoadProcMethod(string.Empty), Is.EqualTo(IoModuleResult.IO_OK));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        [Ignore("Ignore a test")]
        public void LoadProcFileMethodFromProcMethod()
        {
            Assert.That(_ioModule.IO.LoadProcFileMethodFromProcMethod(string.Empty), Is.EqualTo(IoModuleResult.IO_OK));
        }

        /// <summary>
        /// The empty name fails with IO_ERR_InvalidName. By contrast, SaveMethod accepts an empty
        /// name with IO_OK.
        /// </summary>
        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void SaveAsProcMethodwoSaveData()
        {
            // The file name is invalid.
            Assert.That(_ioModule.IO.SaveAsProcMethodwoSaveData(string.Empty, null), Is.EqualTo(IoModuleResult.IO_ERR_InvalidName));
        }

        [Test]
        #region 顧客要求仕様
        //顧客要求仕様
        #endregion
        public void Close()
        {
            // TearDown calls Close again after this test. An exception from that second call would
            // make NUnit report this test as an error.
            _ioModule.IO.Close();
        }

        #endregion
    }
}
