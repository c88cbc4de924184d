/*
 * Exercises an IoModuleObject end to end through its IO, Quantitative and DataCollection members.
 * The tests load method, data, batch, lrdz, processing-method and proc files, recalculate
 * quantitation, read calibration curves, compound tables and results, read audit-trail logs, and
 * save files back. Setup builds a fresh object before each test and TearDown closes its IO
 * afterwards, so nothing one test loads is seen by the next. Most tests follow the same order:
 * load a file, check the result code and the data count, call CalculateAll, then inspect results
 * or save. Several tests write new files beside the test data, and some read them back.
 */
#pragma warning disable CS8618
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NUnit.Framework;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Batch;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.ProcFile;

namespace TestIoModule
{
    /// <summary>
    /// NUnit runs Setup before and TearDown after every test in this fixture.
    /// </summary>
    [TestFixture]
    public class UT_IoModuleObject
    {
        /// <summary>
        /// Assigned in Setup rather than in a constructor, which is why the nullable warning CS8618
        /// is disabled at the top of the file.
        /// </summary>
        private IoModuleObject _ioObj;
        /// <summary>
        /// セットアップです。
        /// </summary>
        [SetUp]
        public void Setup()
        {
            // A new instance for every test, so a method or data set loaded by one test cannot
            // leak into another.
            _ioObj = new IoModuleObject();
        }

        /// <summary>
        /// ティアダウンです。
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            // Closes whatever the test opened. NUnit still runs this after a failed assertion, so
            // files are released even when a test fails.
            _ioObj.IO.Close();
        }

        /// <summary>
        /// The second LoadMethod argument decides whether data objects come with the method. Here
        /// it is false and the collection stays empty; the next test loads the same file with true
        /// and gets 28.
        /// </summary>
        [Test]
        public void IoObj_LoadMethodTest_1()
        {
            //準備
            string methodFile = UTCommon.GetTestData("Steroids in drinking water/calibration method.lcm");

            //実行
            var ret = _ioObj.IO.LoadMethod(methodFile, false);
            //検証
            Assert.AreEqual(IoModuleResult.Success,ret);
            // With false, no data objects are created from the method.
            Assert.AreEqual(0, _ioObj.DataCollection.Count);

            // CalculateAll still returns Success when there is no data to calculate.
            ret = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success,ret);
        }

        /// <summary>
        /// Same method file as the previous test, but loaded with its data objects.
        /// </summary>
        [Test]
        public void IoObj_LoadMethodTest_2()
        {
            //準備
            string methodFile = UTCommon.GetTestData("Steroids in drinking water/calibration method.lcm");

            //実行
            var ret = _ioObj.IO.LoadMethod(methodFile, true);
            //検証
            Assert.AreEqual(IoModuleResult.Success, ret);
            // 28 is the number of data objects this test method file brings in when the second
            // argument is true.
            Assert.AreEqual(28, _ioObj.DataCollection.Count);

            ret = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, ret);
        }

        /// <summary>
        /// Checks that a load alone does not mark the module as modified, even when data objects
        /// are deployed with it.
        /// </summary>
        [Test]
        public void IoObj_IsModifiedTest_1()
        {
            //準備
            string methodFile = UTCommon.GetTestData("8050/Method1.lcm");

            //実行
            var ret = _ioObj.IO.LoadMethod(methodFile, true);
            Assert.AreEqual(IoModuleResult.Success, ret);
            // Right after LoadMethod, IsModified must be false. A change in load that touches the
            // method would make this fail.
            Assert.AreEqual( false,_ioObj.IO.IsModified);
        }

        /// <summary>
        /// Logs in before loading. The user name given here is later expected in every data
        /// object's ModifiedBy after the save.
        /// </summary>
        [Test]
        public void IoObj_SaveAsMethodTest_1()
        {
            //管理者で起動
            var ret = _ioObj.IO.Login("テストUserです", 1);
            //検証
            Assert.AreEqual(IoModuleResult.Success, ret);

            //メソッドファイルを開く
            string methodFile = UTCommon.GetTestData("Steroids in drinking water/calibration method.lcm");
            // Login comes first, so the user is known when the method and its 28 data objects are
            // loaded.
            ret = _ioObj.IO.LoadMethod(methodFile, true);
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreEqual(28, _ioObj.DataCollection.Count);
            ret = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, ret);

            //保存するメソッドファイル
            string savePath = UTCommon.GetTestData("Steroids in drinking water/calibration method2.lcm");

            //実行
            string comment = "";
            // The empty comment string is accepted. The save must create the target file and
            // retarget the loaded data.
            ret = _ioObj.IO.SaveAsMethod(savePath, comment);
            //検証
            Assert.AreEqual(IoModuleResult.Success, ret);
            bool isExist = System.IO.File.Exists(savePath);
            Assert.AreEqual(true, isExist);
            // After SaveAsMethod, every data object's sample info must point at the new method
            // path rather than the file it was loaded from.
            foreach (var dataObj in _ioObj.DataCollection)
            {
                var sampleInfo = dataObj.SampleInfoFile;
                Assert.AreEqual(savePath, sampleInfo.MethodFile); 
                // ModifiedBy takes the logged-in name, while GeneratedBy is expected to be "System
                // Administrator", not the login name.
                Assert.AreEqual("テストUserです", dataObj.FilePropTag.ModifiedBy);
                Assert.AreEqual("System Administrator", dataObj.FilePropTag.GeneratedBy);
            }

        }


        /// <summary>
        /// Saves the same loaded method twice under different names and checks that the data
        /// objects follow each new name in turn.
        /// </summary>
        [Test]
        public void IoObj_SaveAsMethodTest_2()
        {
            //準備
            string methodFile = UTCommon.GetTestData("Steroids in drinking water/calibration method.lcm");
            //実行
            var ret = _ioObj.IO.LoadMethod(methodFile, true);
            //検証
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreEqual(28, _ioObj.DataCollection.Count);


            ////新規保存
            //実行
            string comment = "";
            // No Login here, unlike the previous test; SaveAsMethod still succeeds without one.
            ret = _ioObj.IO.SaveAsMethod(UTCommon.GetTestData("Steroids in drinking water/calibration method2.lcm"), comment);
            //検証
            Assert.AreEqual(IoModuleResult.Success, ret);
            bool isExist = System.IO.File.Exists(UTCommon.GetTestData("Steroids in drinking water/calibration method2.lcm"));
            Assert.AreEqual(true, isExist);
            foreach (var dataObj in _ioObj.DataCollection)
            {
                var sampleInfo = dataObj.SampleInfoFile;
                Assert.AreEqual(UTCommon.GetTestData("Steroids in drinking water/calibration method2.lcm"), sampleInfo.MethodFile);
            }

            ////ファイル名を変えながら保存
            //実行
            ret = _ioObj.IO.SaveAsMethod(UTCommon.GetTestData("Steroids in drinking water/calibration method3.lcm"), comment);
            //検証
            Assert.AreEqual(IoModuleResult.Success, ret);
            // The second save-as must also create its file, and the data objects must now name the
            // third path, not the second.
            isExist = System.IO.File.Exists(UTCommon.GetTestData("Steroids in drinking water/calibration method3.lcm"));
            Assert.AreEqual(true, isExist);
            foreach (var dataObj in _ioObj.DataCollection)
            {
                var sampleInfo = dataObj.SampleInfoFile;
                Assert.AreEqual(UTCommon.GetTestData("Steroids in drinking water/calibration method3.lcm"), sampleInfo.MethodFile);
            }

            // Recalculation still succeeds after two save-as calls have moved the method path.
            ret = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, ret);
        }

        /// <summary>
        /// Reads calibration curves, edits a compound's retention time, recalculates, and checks
        /// that restoring the value restores the curve exactly.
        /// </summary>
        [Test]
        public void IoObj_GetCalCurveTest_1()
        {
            //準備
            string methodFile = UTCommon.GetTestData("8050/Method1.lcm");

            var ret = _ioObj.IO.LoadMethod(methodFile, true);
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreEqual(false, _ioObj.IO.IsModified);

            ret = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, ret);

            MethodObject methodObject = _ioObj.IO.GetMethod();
            Assert.AreNotEqual(methodObject, null);

            //成分1nに対応する検量線を取得
            CalibCurve calibCurve;
            // The second argument selects the compound; 1 and 3 are the indexes the inline
            // comments label 成分1n and 成分1r.
            ret = methodObject.MS.GetCalCurve(out calibCurve, 1);
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreNotEqual(calibCurve, null);
            // Coefficients are compared with exact double equality, so any change in how the curve
            // is fitted, even in rounding order, breaks these checks.
            Assert.AreEqual(calibCurve.F0, -1682.2067894162246);
            Assert.AreEqual(calibCurve.F1, 4312598.47736102);

            //成分1rに対応する検量線を取得
            ret = methodObject.MS.GetCalCurve(out calibCurve, 3);
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreNotEqual(calibCurve, null);
            Assert.AreEqual(calibCurve.F0, -340.3468263009272);
            Assert.AreEqual(calibCurve.F1, 2579725.7278931052);

            //グループ1内の成分1nに対応する定量成分情報を取得
            List<MassCompoundTable> compTables;
            // Arguments are the output list, a group number and a compound number. For group 1,
            // compound 1, exactly one table entry comes back.
            ret = methodObject.MS.GetCompoundTable(out compTables, 1, 1);
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreNotEqual(compTables, null);
            Assert.AreEqual(compTables.Count, 1);

            // The list returned above is edited in place and then written back with
            // SetCompoundTable for group 1.
            compTables[0].Rt = 15000;
            // SetCompoundTable alone does not refresh the curve; CalculateAllData(1) must run
            // before GetCalCurve shows the new coefficients.
            ret = methodObject.MS.SetCompoundTable(compTables, 1);
            Assert.AreEqual(IoModuleResult.Success, ret);

            // Recalculates all data for group 1 so the curve reflects the Rt of 15000.
            ret = _ioObj.Quantitative.CalculateAllData(1);
            Assert.AreEqual(IoModuleResult.Success, ret);

            //成分1nに対応する検量線を取得
            ret = methodObject.MS.GetCalCurve(out calibCurve, 1);
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreNotEqual(calibCurve, null);
            // With Rt 15000, the fit changes to F0 369.117… and F1 -1100.363…, far from the first
            // values.
            Assert.AreEqual(calibCurve.F0, 369.11745057212227);
            Assert.AreEqual(calibCurve.F1, -1100.36340656569);

            // Sets Rt to 40492. The assertions below expect this to bring back the original curve,
            // which shows the curve depends only on the current table, not on the earlier
            // recalculation.
            compTables[0].Rt = 40492;
            ret = methodObject.MS.SetCompoundTable(compTables, 1);
            Assert.AreEqual(IoModuleResult.Success, ret);

            ret = _ioObj.Quantitative.CalculateAllData(1);
            Assert.AreEqual(IoModuleResult.Success, ret);

            //成分1nに対応する検量線を取得
            ret = methodObject.MS.GetCalCurve(out calibCurve, 1);
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreNotEqual(calibCurve, null);
            // Same coefficients as the first read of compound 1, exactly.
            Assert.AreEqual(calibCurve.F0, -1682.2067894162246);
            Assert.AreEqual(calibCurve.F1, 4312598.47736102);
        }

        #region // 監査証跡

        /// <summary>
        /// Checks how audit-trail entries split between the log stored in the file and the log
        /// still held in memory, and whether the culture changes the count.
        /// </summary>
        [Test]
        public void IoObj_MethodGetAuditTrailLog_1()
        {
            //準備
            string methodFile = UTCommon.GetTestData("8050/Method1_2Group_Audit.lcm");
            var ret = _ioObj.IO.LoadMethod(methodFile, true);
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreEqual(4, _ioObj.DataCollection.Count);
            MethodObject methodObject = _ioObj.IO.GetMethod();
            Assert.AreNotEqual(null, methodObject);

            //culture指定は英語
            _ioObj.ModuleCulture = Cultures.English;

            //監査証跡ログを取得
            //ファイルに出力済みのログ
            string strLog;
            // GetAuditTrailLog returns XML text; the number of child elements under its root is
            // the number of entries. This file holds 2.
            ret = methodObject.IO.GetAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Success, ret);
            XElement element = XElement.Parse(strLog);
            // Two entries are already stored in the method file.
            Assert.AreEqual(2, element.Elements().Count());
            //メモリ上のログを取得
            ret = methodObject.IO.GetCurrentAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Success, ret);
            element = XElement.Parse(strLog);
            // Straight after loading, the in-memory log has no entries.
            Assert.AreEqual(0, element.Elements().Count());

            // CalculateAll adds one entry to the in-memory log of the method.
            ret = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, ret);

            //メモリ上のログを取得
            ret = methodObject.IO.GetCurrentAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Success, ret);
            element = XElement.Parse(strLog);
            // One pending entry after a single CalculateAll.
            Assert.AreEqual(1, element.Elements().Count());


            //culture指定は日本語
            _ioObj.ModuleCulture = Cultures.Japanese;
            ret = methodObject.IO.GetCurrentAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Success, ret);
            element = XElement.Parse(strLog);
            // Switching ModuleCulture to Japanese after the English read leaves the entry count at
            // 1; only the text may differ.
            Assert.AreEqual(1, element.Elements().Count());
        }

        /// <summary>
        /// Marked Ignore, so NUnit skips it. It expects SaveMethod to move the pending entry into
        /// the file: 3 stored, 0 in memory.
        /// </summary>
        [Test]
        [Ignore("Ignore a test")]
        public void IoObj_MethodGetAuditTrailLog_2()
        {
            //準備
            string methodFile = UTCommon.GetTestData("8050/Method1_2Group_Audit.lcm");
            var ret = _ioObj.IO.LoadMethod(methodFile, true);
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreEqual(4, _ioObj.DataCollection.Count);
            MethodObject methodObject = _ioObj.IO.GetMethod();
            Assert.AreNotEqual(null, methodObject);


            ret = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, ret);
            // SaveMethod on the method object saves in place, to the path it was loaded from.
            ret = methodObject.IO.SaveMethod();
            Assert.AreEqual(IoModuleResult.Success, ret);
            //監査証跡ログを取得
            //ファイルに出力済みのログ
            string strLog;
            ret = methodObject.IO.GetAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Success, ret);
            XElement element = XElement.Parse(strLog);
            // 2 stored before, plus the 1 entry from CalculateAll.
            Assert.AreEqual(3, element.Elements().Count());

            //メモリ上のログを取得
            ret = methodObject.IO.GetCurrentAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Success, ret);
            element = XElement.Parse(strLog);
            Assert.AreEqual(0, element.Elements().Count());
        }

        /// <summary>
        /// Checks that recalculating and saving a data file adds exactly one stored audit entry and
        /// empties the in-memory log.
        /// </summary>
        [Test]
        public void IoObj_MethodGetAuditTrailLog_3()
        {
            //データファイルを開く
            string datfile = UTCommon.GetTestData("8050/AuditTrail/Std01.lcd");
            var ret = _ioObj.IO.LoadData(datfile);
            Assert.AreEqual(IoModuleResult.Success, ret);

            DataObject dataObj = _ioObj.DataCollection.GetAt(0);

            //監査証跡ログを取得
            //ファイルに出力済みのログ
            string strLog;
            // Keeps the stored count from before the save, so the later check is relative: 63
            // before, 64 after.
            int logCount;
            ret = dataObj.IO.GetAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Success, ret);
            XElement element = XElement.Parse(strLog);
            logCount = element.Elements().Count();
            // The count stored in this data file as loaded.
            Assert.AreEqual(63, logCount);
            //メモリ上のログを取得
            ret = dataObj.IO.GetCurrentAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Success, ret);
            element = XElement.Parse(strLog);
            // Unlike the method test, one entry is already pending in memory right after LoadData.
            Assert.AreEqual(1, element.Elements().Count());

            //再計算
            ret = dataObj.Quantitative.MS.CalculateData(true);
            // CalculateData(true) recalculates this single data object. SaveData then writes it
            // back to its own file.
            Assert.AreEqual(IoModuleResult.Success, ret);
            ret = dataObj.IO.SaveData();
            Assert.AreEqual(IoModuleResult.Success, ret);

            //監査証跡ログを取得
            //ファイルに出力済みのログ
            ret = dataObj.IO.GetAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Success, ret);
            element = XElement.Parse(strLog);
            // After the save, exactly one more stored entry than before.
            Assert.AreEqual(logCount + 1, element.Elements().Count());
            //メモリ上のログを取得
            ret = dataObj.IO.GetCurrentAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Success, ret);
            element = XElement.Parse(strLog);
            // Saving moves the pending entries out of memory, so the in-memory log is empty again.
            Assert.AreEqual(0, element.Elements().Count());
        }

        /// <summary>
        /// For this data file both log reads return Error, before and after a save, while
        /// recalculation and saving still succeed.
        /// </summary>
        [Test]
        public void IoObj_MethodGetAuditTrailLog_4()
        {
            //データファイルを開く
            string datfile = UTCommon.GetTestData("8050/AuditTrail/Std02.lcd");
            var ret = _ioObj.IO.LoadData(datfile);
            Assert.AreEqual(IoModuleResult.Success, ret);

            DataObject dataObj = _ioObj.DataCollection.GetAt(0);

            //監査証跡ログを取得
            string strLog;
            ret = dataObj.IO.GetAuditTrailLog(out strLog);
            // The stored log can't be read for this file, and GetAuditTrailLog reports Error
            // rather than Success.
            Assert.AreEqual(IoModuleResult.Error, ret);
            ret = dataObj.IO.GetCurrentAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Error, ret);

            //再計算
            ret = dataObj.Quantitative.MS.CalculateData(true);
            // A failed log read does not stop recalculation or saving.
            Assert.AreEqual(IoModuleResult.Success, ret);
            ret = dataObj.IO.SaveData();
            Assert.AreEqual(IoModuleResult.Success, ret);

            //監査証跡ログを取得
            //ファイルに出力済みのログ
            ret = dataObj.IO.GetAuditTrailLog(out strLog);
            // Saving does not make the stored log readable; both reads still return Error.
            Assert.AreEqual(IoModuleResult.Error, ret);
            //メモリ上のログを取得
            ret = dataObj.IO.GetCurrentAuditTrailLog(out strLog);
            Assert.AreEqual(IoModuleResult.Error, ret);
        }

        #endregion // 監査証跡

        /// <summary>
        /// Checks rounded quantitation results for compound 1 of the first data object after
        /// CalculateAll.
        /// </summary>
        [Test]
        public void IoObj_CalculateAll_1()
        {
            //準備
            string methodFile = UTCommon.GetTestData("8050/Method1.lcm");
            var ret = _ioObj.IO.LoadMethod(methodFile, true);
            Assert.AreEqual(IoModuleResult.Success, ret);
            Assert.AreEqual(false, _ioObj.IO.IsModified);
            Assert.AreEqual(4, _ioObj.DataCollection.Count);

            //CalculateAll()を実行
            ret = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, ret);

            DataObject dataObject = _ioObj.DataCollection.GetAt(0);
            Assert.AreNotEqual(null, dataObject);
            MassCompoundResults massCompoundResults;

            //Quan Data 1-1
            ret = dataObject.Quantitative.MS.GetCompoundResult(out massCompoundResults, 1, true);
            // Compound 1 of the first data object; the third argument is true as in the other
            // result reads.
            Assert.AreEqual(ret, IoModuleResult.Success);
            // UTCommon.Rounding gives the number of decimals compared: 0 for area and height, 3
            // for concentration.
            Assert.AreEqual(41434, UTCommon.Rounding(massCompoundResults.Area, 0));
            Assert.AreEqual(0.010, UTCommon.Rounding(massCompoundResults.Conc, 3));
            Assert.AreEqual(10887, UTCommon.Rounding(massCompoundResults.Height, 0));
        }

        /// <summary>
        /// Saves a processing method from a method loaded without data, passing null as the second
        /// argument.
        /// </summary>
        [Test]
        public void IoObj_SaveAsProcMethodwoSaveDataTest_1()
        {
            //準備
            string methodFile = UTCommon.GetTestData("Steroids in drinking water/calibration method.lcm");
            var ret = _ioObj.IO.LoadMethod(methodFile, false);
            Assert.AreEqual(IoModuleResult.Success, ret);

            string procMethodFile = UTCommon.GetTestData("Steroids in drinking water/calibration method2.iprom");
            // Saving a processing method works with an empty DataCollection.
            ret = _ioObj.IO.SaveAsProcMethodwoSaveData(procMethodFile, null);
            Assert.AreEqual(IoModuleResult.Success, ret);
            bool isExist = System.IO.File.Exists(procMethodFile);
            Assert.AreEqual(true, isExist);
        }
        /// <summary>
        /// Loading a processing method file brings in no data objects, like LoadMethod with false.
        /// </summary>
        [Test]
        public void IoObj_LoadProcMethodTest_1()
        {
            //準備
            string procMethodFile = UTCommon.GetTestData("Steroids in drinking water/calibration method.iprom");

            //実行
            var ret = _ioObj.IO.LoadProcMethod(procMethodFile);
            //検証
            Assert.AreEqual(IoModuleResult.Success, ret);
            // The collection is empty after LoadProcMethod.
            Assert.AreEqual(0, _ioObj.DataCollection.Count);

            ret = _ioObj.Quantitative.CalculateAll();
            Assert.AreEqual(IoModuleResult.Success, ret);
        }

        /// <summary>
        /// Has no assertion, so it passes as long as the call does not throw.
        /// </summary>
        [Test]
        public void IoObj_SetProcFileAuditTrailProperties()
        {
            // Both flags are fixed here: false, then true.
            _ioObj.IO.SetProcFileAuditTrailProperties(false, true);
        }

        /// <summary>
        /// Round trip through a proc file: load a batch with its data, calculate, save the proc
        /// file, load it back, and redeploy the first data file it lists.
        /// </summary>
        [Test]
        public void IoObj_LoadBatch_LoadProc_LoadAndDeply()
        {
            // Both true flags together yield the 4 data objects that the saved proc file later
            // lists.
            Assert.That(
                _ioObj.IO.LoadBatch(UTCommon.GetTestData("8050/Batch1.lcb"), true, true),
                Is.EqualTo(IoModuleResult.Success)
            );
            Assert.That(
                _ioObj.Quantitative.CalculateAll(),
                Is.EqualTo(IoModuleResult.Success)
            );
            MassCompoundResults results;
            Assert.That(
                _ioObj.DataCollection.GetAt(0).Quantitative.MS.GetCompoundResult(out results, 1, true),
                Is.EqualTo(IoModuleResult.Success)
            );
            // The second argument is the audit-trail comment text; the third is null.
            Assert.That(
                _ioObj.IO.SaveProcFile(UTCommon.GetTestData("8050/sample.iproc"), "audittrail", null),
                Is.EqualTo(IoModuleResult.Success)
            );


            // Loads back the file just saved. GetProcFile then returns what it holds.
            Assert.That(
                _ioObj.IO.LoadProcFile(UTCommon.GetTestData("8050/sample.iproc")),
                Is.EqualTo(IoModuleResult.Success)
            );
            ProcFileObject procFileObj = _ioObj.IO.GetProcFile();
            // 4 entries, one per data object from the batch.
            Assert.That(
                procFileObj.ProcFileDataCollection.Count,
                Is.EqualTo(4)
            );
            string datafpath = procFileObj.ProcFileDataCollection.GetAt(0).DatafilePath;
            Assert.That(
                System.IO.Path.GetFileName(datafpath),
                Is.EqualTo("Std01.lcd"));
            // The path stored in the proc file must still resolve: LoadAndDeployData reopens the
            // listed data file from it.
            Assert.That(
                _ioObj.IO.LoadAndDeployData(datafpath, false),
                Is.EqualTo(IoModuleResult.Success)
            );

        }

        /// <summary>
        /// Same flow as the batch round trip, but data comes from an lrdz file added after a method
        /// loaded with no data.
        /// </summary>
        [Test]
        public void IoObj_LoadLrdz()
        {
            Assert.That(
                _ioObj.IO.LoadMethod(UTCommon.GetTestData("lrdz/Method1.lcm"), false),
                Is.EqualTo(IoModuleResult.Success)
            );
            // The method was loaded with false, so every data object in the collection comes from
            // this lrdz file.
            Assert.That(
                _ioObj.IO.AddAllDataObjectsInLrdzFile(UTCommon.GetTestData("lrdz/Batch1.lrdz")),
                Is.EqualTo(IoModuleResult.Success)
            );
            // 7 data objects from the lrdz file.
            Assert.That(
                _ioObj.DataCollection.Count,
                Is.EqualTo(7)
            );
            Assert.That(
                _ioObj.Quantitative.CalculateAll(),
                Is.EqualTo(IoModuleResult.Success)
            );
            MassCompoundResults results;
            Assert.That(
                _ioObj.DataCollection.GetAt(0).Quantitative.MS.GetCompoundResult(out results, 1, true),
                Is.EqualTo(IoModuleResult.Success)
            );
            // Compared after rounding to 0 decimals for area and height, and to 3 for
            // concentration.
            Assert.That(
                UTCommon.Rounding(results.Area, 0),
                Is.EqualTo(31537)
            );
            Assert.That(
                UTCommon.Rounding(results.Conc, 3),
                Is.EqualTo(0.010)
            );
            Assert.That(
                UTCommon.Rounding(results.Height, 0),
                Is.EqualTo(8557)
            );
            // Writes lrdz/sample.iproc; the filtered test below writes the same path.
            Assert.That(
                _ioObj.IO.SaveProcFile(UTCommon.GetTestData("lrdz/sample.iproc"), "audittrail", null),
                Is.EqualTo(IoModuleResult.Success)
            );


            Assert.That(
                _ioObj.IO.LoadProcFile(UTCommon.GetTestData("lrdz/sample.iproc")),
                Is.EqualTo(IoModuleResult.Success)
            );
            ProcFileObject procFileObj = _ioObj.IO.GetProcFile();
            Assert.That(
                procFileObj.ProcFileDataCollection.Count,
                Is.EqualTo(7)
            );
            string datafpath = procFileObj.ProcFileDataCollection.GetAt(0).DatafilePath;
            Assert.That(
                System.IO.Path.GetFileName(datafpath),
                Is.EqualTo("Std01.lrd"));
            // The first listed data path ends in Std01.lrd and must load again.
            Assert.That(
                _ioObj.IO.LoadAndDeployData(datafpath, false),
                Is.EqualTo(IoModuleResult.Success)
            );
        }

        /// <summary>
        /// Adds only the lrdz entries that pass a predicate, then checks that the proc file holds
        /// just those.
        /// </summary>
        [Test]
        public void IoObj_LoadLrdz_filtered()
        {
            Assert.That(
                _ioObj.IO.LoadMethod(UTCommon.GetTestData("lrdz/Method1.lcm"), false),
                Is.EqualTo(IoModuleResult.Success)
            );
            // Opens the batch through the static accessor. The batch table read next is checked
            // only for a Success code.
            Calvetix.LabSolutions.IO.Batch.BatchObject batch;
            Assert.That(
                IoModuleObject.IoObject.GetBatchObject(UTCommon.GetTestData("lrdz/Batch1.lrdz"), out batch, true),
                Is.EqualTo(IoModuleResult.Success)
            );
            System.Collections.Generic.List<BatchTableLineObject> lines;
            Assert.That(
                batch.IO.GetBatchTable(out lines),
                Is.EqualTo(IoModuleResult.Success)
            );
            // The predicate keeps entries whose LevelNo is 1 or 2; of the 7 in this file, 2 pass.
            Assert.That(
                _ioObj.IO.AddDataObjectsInLrdzFile(UTCommon.GetTestData("lrdz/Batch1.lrdz"), (o) => (o.LevelNo == 1 || o.LevelNo == 2)),
                Is.EqualTo(IoModuleResult.Success)
            );
            Assert.That(
                _ioObj.IO.SaveProcFile(UTCommon.GetTestData("lrdz/sample.iproc"), "audittrail", null),
                Is.EqualTo(IoModuleResult.Success)
            );


            // Called straight after SaveProcFile, with no LoadProcFile in between, and it still
            // reflects what was saved.
            ProcFileObject procFileObj = _ioObj.IO.GetProcFile();
            // 2 entries with the filter, against 7 when all are added.
            Assert.That(
                procFileObj.ProcFileDataCollection.Count,
                Is.EqualTo(2)
            );
            string datafpath = procFileObj.ProcFileDataCollection.GetAt(0).DatafilePath;
            Assert.That(
                System.IO.Path.GetFileName(datafpath),
                Is.EqualTo("Std01.lrd"));
            Assert.That(
                _ioObj.IO.LoadAndDeployData(datafpath, false),
                Is.EqualTo(IoModuleResult.Success)
            );
        }
    }
}
