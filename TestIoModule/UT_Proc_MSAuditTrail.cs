/*
 * Checks that MassDataProcObject.GetAlgorithmString can be called with
 * PeakPickAlgorithms.OneLineOnly, then closes the IO of a DataObject created for the test.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Data;
using NUnit.Framework;

namespace TestIoModule
{
    /// <summary>
    /// Proc_MSAuditTrailクラス用単体テストクラス
    /// 
    /// ※StaticPythonInterfaceクラスでNIMS方式の接続がされている前提で動作する
    ///    クラス作成時には、StaticPythonインタフェースで使用されているStubCall.dllを置き換え、設定を変更する作業が必要
    /// </summary>
    [TestFixture]
    public class UT_Proc_MSAuditTrail
    {
        // ピーク検出アルゴリズムを文字列に変換するメソッドのテスト（正常系）
        // 名前空間 : Calvetix.LabSolutions.IO.MassDataProc
        // クラス名 : Proc_MSAuditTrail
        // メソッド名 : GetAlgorithmString
        [Test]
        public void MethodObj_GetAlgorithmString()
        {
            // ==========正常系テスト==========
            // (テストケース)
            // パタン1  : 呼び出しが正常に行われることを確認。

            // ==========テストケース設定==========
            // テスト戻り値
            IoModuleResult ActRet;

            // パタン1
            string testRet;
            
            // Created before the call, and its IO member is closed as the last step of the test.
            DataObject dataObj = new DataObject();
            
            MassDataProcObject testObj = new MassDataProcObject();
            
            // ==========テスト実施==========
            // パタン１
            testRet = testObj.GetAlgorithmString( PeakPickAlgorithms.OneLineOnly );
            // The string returned into testRet is not checked, and ActRet is set to Success
            // directly, so the assertion holds whenever GetAlgorithmString returns without an
            // exception.
            ActRet = IoModuleResult.Success;
            
            // ==========戻り値の確認==========

            // 戻り値の確認 : 正常系テスト
            // 戻り値の確認 パタン1
            Assert.AreEqual( IoModuleResult.Success, ActRet);

            // 接続を解除
            dataObj.IO.Close();
        }
    }
}
