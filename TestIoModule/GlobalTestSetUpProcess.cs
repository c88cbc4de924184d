/*
 * Runs once before the tests in the TestIoModule namespace: copies the TestData folder found
 * relative to the build output into a new folder stamped with the current time, so each run gets
 * its own copy.
 */
using System;
using System.IO;
using NUnit.Framework;
using NUnit.Framework.Interfaces;
using Calvetix.LabSolutions.IO.Generic;

namespace TestIoModule
{
    [SetUpFixture]
    public class GlobalTestSetUpProcess
    {
        [OneTimeSetUp]
        public void RunBeforeAnyTests()
        {
            // テスト用データがあるフォルダの設定
            string companyPath = System.IO.Path.Combine(TestContext.CurrentContext.TestDirectory, "../UnitTest/TestIoModule/TestData");
            // 変更用テストデータを保存するフォルダの設定
            string workingPath = System.IO.Path.Combine(TestContext.CurrentContext.TestDirectory,
                $"TestDataForRunning_{DateTime.Now:yyyy-MM-dd_HH_mm_ss}");
            UTCommon.CopyDirectory(companyPath, workingPath);
            // Set only after the copy has finished; teardown leaves the folder in place.
            UTCommon.TestDataWorkingFolder = workingPath;
        }

        [OneTimeTearDown]
        public void RunAfterAnyTests()
        {
        }
    }
}
