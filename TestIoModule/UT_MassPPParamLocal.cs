/*
 * Unit tests for MassPPParamLocal that fill its time-program numbers and lists, then call Clone or
 * Compare. Each Compare test reuses one pair of objects, curObj and remoteObj, and changes only a
 * few fields before each call, so every case inherits whatever the previous case left set. The
 * assertions read true as a difference being found between the two objects and false as a match.
 * The SpinEdit cases vary the four AI numbers and TimeProgListAI, and the Precursor cases vary
 * TimeProgForDataListAI.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Data;
using NUnit.Framework;
using System.Collections.Generic;

namespace TestIoModule
{
    /// <summary>
    /// MassPPParamLocalクラス用単体テストクラス
    /// </summary>
    [TestFixture]
    public class UT_MassPPParamLocal
    {
        // JspinEdit対応
        /// <summary>
        /// メソッドのテスト（正常系テスト）
        /// </summary>
        [Test]
        public void MethodObj_Clone01()
        {
            // ==========正常系テスト==========

            // ==========テストケース設定==========
            MassPPParamLocal obj = new MassPPParamLocal();
            // Two time-program entries with distinct Code, Data and Time values, so the list given
            // to the object holds more than one element.
            TimeProg t1 = new TimeProg() { Code = 1500, Data = 1600.0f, Time = 1700};
            TimeProg t2 = new TimeProg() { Code = 1800, Data = 1900.0f, Time = 2000};
            List<TimeProg> wAl = new List<TimeProg>() { t1, t2 };
            // No assertion follows the Clone call, and its return value is discarded, so the test
            // only checks that cloning an object whose TimeProgListAI holds two entries completes
            // without an exception.
            obj.TimeProgListAI = wAl;

            // ==========テスト実施==========
            obj.Clone();
        }

        /// <summary>
        /// メソッドのテスト（正常系テスト）
        /// </summary>
        [Test]
        public void MethodObj_Compare01()
        {
            // ==========正常系テスト==========

            // 正しいパターンを通す

            MassPPParamLocal curObj = new MassPPParamLocal();
            // Both objects start from default construction, and only the four AI numbers below are
            // set before the first comparison.
            MassPPParamLocal remoteObj = new MassPPParamLocal();

            // First case: only TimeProgPosAI differs (10 against 11), while the steps,
            // position-data and steps-data pairs are equal at 20, 30 and 40.
            curObj.TimeProgPosAI = 10;
            remoteObj.TimeProgPosAI = 11;
            curObj.TimeProgStepsAI = 20;
            remoteObj.TimeProgStepsAI = 20;
            curObj.TimeProgPosDataAI = 30;
            remoteObj.TimeProgPosDataAI = 30;
            curObj.TimeProgStepsDataAI = 40;
            remoteObj.TimeProgStepsDataAI = 40;

            bool returnVal = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.SpinEdit);
            Assert.AreEqual(true, returnVal);

            // Second case: the position pair is reset to 10/10 and the difference moves to
            // TimeProgStepsAI (20 against 21). The data pairs keep their 30 and 40 values from the
            // first setup.
            curObj.TimeProgPosAI = 10;
            remoteObj.TimeProgPosAI = 10;
            curObj.TimeProgStepsAI = 20;
            remoteObj.TimeProgStepsAI = 21;
            returnVal = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.SpinEdit);
            Assert.AreEqual(true, returnVal);

            // Third case: steps go back to 20/20, and the difference is now in TimeProgPosDataAI
            // (30 against 31).
            curObj.TimeProgStepsAI = 20;
            remoteObj.TimeProgStepsAI = 20;
            curObj.TimeProgPosDataAI = 30;
            remoteObj.TimeProgPosDataAI = 31;
            returnVal = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.SpinEdit);
            Assert.AreEqual(true, returnVal);

            // Fourth case: the difference moves to TimeProgStepsDataAI (40 against 41). No case
            // here compares a state in which all four pairs are equal.
            curObj.TimeProgPosDataAI = 30;
            remoteObj.TimeProgPosDataAI = 30;
            curObj.TimeProgStepsDataAI = 40;
            remoteObj.TimeProgStepsDataAI = 41;
            returnVal = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.SpinEdit);
            Assert.AreEqual(true, returnVal);
        }

        /// <summary>
        /// メソッドのテスト（正常系テスト）
        /// </summary>
        [Test]
        public void MethodObj_Compare02()
        {
            // ==========正常系テスト==========

            // 正しいパターンを通す

            MassPPParamLocal curObj = new MassPPParamLocal();
            // Throughout this test, only TimeProgListAI changes, and the AI numbers keep their
            // default values on both sides.
            MassPPParamLocal remoteObj = new MassPPParamLocal();

            // t1 and t2 are shared instances, so in the equal-content case the lists on both sides
            // hold the very same objects.
            TimeProg t1 = new TimeProg();
            t1.Code = 1500;
            t1.Data = 1600.0f;
            t1.Time = 1700;
            TimeProg t2 = new TimeProg();
            t2.Code = 1800;
            t2.Data = 1900.0f;
            t2.Time = 2000;

            List<TimeProg> wAl = new List<TimeProg>();
            List<TimeProg> wAl2 = new List<TimeProg>();
            bool returnBool = false;

            // An empty list against null is expected to give true.
            curObj.TimeProgListAI = wAl;
            remoteObj.TimeProgListAI = null;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.SpinEdit);
            Assert.AreEqual(true, returnBool);

            // Null against an empty list is also expected to give true, so neither direction
            // treats null and empty as equal.
            curObj.TimeProgListAI = null;
            remoteObj.TimeProgListAI = wAl2;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.SpinEdit);
            Assert.AreEqual(true, returnBool);

            // Lists of different length, one entry against two with t1 first in both, are expected
            // to give true.
            wAl = new List<TimeProg>();
            wAl2 = new List<TimeProg>();
            wAl.Add(t1);
            wAl2.Add(t1);
            wAl2.Add(t2);
            curObj.TimeProgListAI = wAl;
            remoteObj.TimeProgListAI = wAl2;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.SpinEdit);
            Assert.AreEqual(true, returnBool);

            // Lists of the same length with a different entry, t1 against t2, are expected to give
            // true.
            wAl = new List<TimeProg>();
            wAl2 = new List<TimeProg>();
            wAl.Add(t1);
            wAl2.Add(t2);
            curObj.TimeProgListAI = wAl;
            remoteObj.TimeProgListAI = wAl2;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.SpinEdit);
            Assert.AreEqual(true, returnBool);

            // The same two instances in the same order on both sides are expected to give false.
            wAl = new List<TimeProg>();
            wAl2 = new List<TimeProg>();
            wAl.Add(t1);
            wAl.Add(t2);
            wAl2.Add(t1);
            wAl2.Add(t2);
            curObj.TimeProgListAI = wAl;
            remoteObj.TimeProgListAI = wAl2;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.SpinEdit);
            Assert.AreEqual(false, returnBool);  // ここの結果は常にfalseである

            wAl = new List<TimeProg>();
            wAl2 = new List<TimeProg>();
            // With both sides null, the expected result is false.
            curObj.TimeProgListAI = null;
            remoteObj.TimeProgListAI = null;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.SpinEdit);
            Assert.AreEqual(false, returnBool);  // ここの結果は常にfalseである
        }

        /// <summary>
        /// メソッドのテスト（正常系テスト）
        /// </summary>
        [Test]
        public void MethodObj_Compare03()
        {
            // ==========正常系テスト==========

            // 正しいパターンを通す

            MassPPParamLocal curObj = new MassPPParamLocal();
            // This test follows the same cases as MethodObj_Compare02, with TimeProgForDataListAI
            // and Precursor in place of TimeProgListAI and SpinEdit, and expects the same result
            // in each case.
            MassPPParamLocal remoteObj = new MassPPParamLocal();

            TimeProg t1 = new TimeProg() { Code = 1500, Data = 1600.0f, Time = 1700 };
            TimeProg t2 = new TimeProg() { Code = 1800, Data = 1900.0f, Time = 2000};

            List<TimeProg> wAl = new List<TimeProg>();
            List<TimeProg> wAl2 = new List<TimeProg>();
            bool returnBool = false;

            // An empty list against null, and then the reverse, are each expected to give true.
            curObj.TimeProgForDataListAI = wAl;
            remoteObj.TimeProgForDataListAI = null;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.Precursor);
            Assert.AreEqual(true, returnBool);

            curObj.TimeProgForDataListAI = null;
            remoteObj.TimeProgForDataListAI = wAl2;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.Precursor);
            Assert.AreEqual(true, returnBool);

            // A length mismatch (one entry against two) gives true, as does a single differing
            // entry (t1 against t2).
            wAl = new List<TimeProg>();
            wAl2 = new List<TimeProg>();
            wAl.Add(t1);
            wAl2.Add(t1);
            wAl2.Add(t2);
            curObj.TimeProgForDataListAI = wAl;
            remoteObj.TimeProgForDataListAI = wAl2;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.Precursor);
            Assert.AreEqual(true, returnBool);

            wAl = new List<TimeProg>();
            wAl2 = new List<TimeProg>();
            wAl.Add(t1);
            wAl2.Add(t2);
            curObj.TimeProgForDataListAI = wAl;
            remoteObj.TimeProgForDataListAI = wAl2;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.Precursor);
            Assert.AreEqual(true, returnBool);

            // Identical lists built from the shared t1 and t2 instances are expected to give
            // false.
            wAl = new List<TimeProg>();
            wAl2 = new List<TimeProg>();
            wAl.Add(t1);
            wAl.Add(t2);
            wAl2.Add(t1);
            wAl2.Add(t2);
            curObj.TimeProgForDataListAI = wAl;
            remoteObj.TimeProgForDataListAI = wAl2;         
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.Precursor);
            Assert.AreEqual(false, returnBool);  // ここの結果は常にfalseである

            wAl = new List<TimeProg>();
            wAl2 = new List<TimeProg>();
            // With both sides null, the expected result is false.
            curObj.TimeProgForDataListAI = null;
            remoteObj.TimeProgForDataListAI = null;
            returnBool = curObj.Compare(remoteObj, MassPPParamLocal.CompareTypes.Precursor);
            Assert.AreEqual(false, returnBool);  // ここの結果は常にfalseである
        }
    }
}
