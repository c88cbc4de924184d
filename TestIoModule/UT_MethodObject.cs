/*
 * Tests MethodObject through its IO and MS members: loading a method file, reading quantitation
 * parameters and setting them back before saving, and registering AI peak integration models by
 * index. Setup gives each test a new MethodObject and TearDown closes it through IO, so no state
 * carries from one test to the next. The save test loads a file first, because the quantitation
 * parameters it sets back are the ones that load produced.
 */
using System;
using NUnit.Framework;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Method;

namespace TestIoModule
{
    [TestFixture]
    public class UT_MethodObject
    {
        /// <summary>
        /// Recreated before every test, so each test starts from an object that has not loaded any
        /// file.
        /// </summary>
        private MethodObject _methodObj = null;

        [SetUp]
        public void Setup()
        {
            _methodObj = new MethodObject();
        }

        [TearDown]
        public void TearDown()
        {
            // Runs after every test, including the AI model test, which loads no file.
            _methodObj.IO.Close();
        }


        [Test]
        public void MethodObj_LoadMethodTest_1()
        {
            string path = UTCommon.GetTestData(@"8050/Method1.lcm");

            var result = _methodObj.IO.LoadMethod(path);
            // A non-Success result stops the test here, before Parameters is checked.
            Assert.AreEqual(IoModuleResult.Success, result);

            Assert.AreNotEqual(null, _methodObj.MS.Parameters);
        }

        [Test]
        public void MethodObj_SaveTest_1()
        {
            string path = UTCommon.GetTestData(@"8050/Method1.lcm");

            var result = _methodObj.IO.LoadMethod(path);
            Assert.AreEqual(IoModuleResult.Success, result);

            Assert.AreNotEqual(null, _methodObj.MS.Parameters);

            Calvetix.LabSolutions.IO.Generic.Param.QuantitationParam quantParam;
            // Reading the parameters and setting the same object back checks that the setter
            // accepts the getter's output as it is.
            result = _methodObj.MS.GetQuantitativeParameters(out quantParam);
            Assert.AreEqual(IoModuleResult.Success, result);
            Assert.AreNotEqual(null, quantParam);
            result = _methodObj.MS.SetQuantitativeParameters(quantParam);
            Assert.AreEqual(IoModuleResult.Success, result);

            // SaveMethod is given no path; this test calls it only after a successful LoadMethod.
            result = _methodObj.IO.SaveMethod();
            Assert.AreEqual(IoModuleResult.Success, result);
        }

        [Test]
        public void MethodObj_AIPeakIntegrationMethodTest()
        {
            // テストデータを用意
            (Guid id, string modelName)[] data =
            {
                new (Guid.NewGuid(), "model1"),
                new (Guid.NewGuid(), "model2"),
            };

            // GetOrCreateAIPeakIntegrationModelIndexがIndex指定して作成しているかどうかを確認
            for (int i = 0; i < data.Length; i++)
            {
                var (id, modelName) = data[i];
                // On a fresh object, indices are expected to start at 1 and rise by one for each
                // new model: data[0] gets 1 and data[1] gets 2.
                var result = _methodObj.MS.GetOrCreateAIPeakIntegrationModelIndex(id, modelName, out var outIndex);
                Assert.AreEqual(IoModuleResult.Success, result);
                Assert.AreEqual(i + 1, outIndex);
            }

            // Indexを指定して生成済みのデータを取得できるかを確認
            for (int i = 0; i < data.Length; i++)
            {
                var expectedIndex = i + 1;
                var (expectedId, expectedModelName) = data[i];
                // Each index assigned above must return the exact Guid and name that created it,
                // so index order follows creation order.
                var result = _methodObj.MS.GetAIPeakIntegrationModelByIndex(expectedIndex, out var id, out var modelName);
                Assert.AreEqual(IoModuleResult.Success, result);
                Assert.AreEqual(expectedId, id);
                Assert.AreEqual(expectedModelName, modelName);
            }

            // 全AIピーク積分モデル情報を取得できるかどうかを確認（ModelFileSaveがTrue＝Indexあり）
            {
                // The dictionary is keyed by model Guid, and each value pairs the model name with
                // true; with two models registered, Count must be 2.
                var result = _methodObj.MS.GetAIPeakIntegrationModels(out var dic);
                Assert.AreEqual(IoModuleResult.Success, result);
                Assert.AreEqual(data.Length, dic.Count);
                foreach (var item in data)
                {
                    Assert.AreEqual(Tuple.Create(item.modelName, true), dic[item.id]);
                }
            }
        }
    }
}
