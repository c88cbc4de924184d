/*
 * Runs MassDataProcObject.JudjeIndicativePeakbyPeak once with minimal inputs. These are a default
 * compound result, channel 1, index 0, a HakeiParam using the OneLineOnly algorithm, a one-row
 * identification table, a one-row peak table, default quantitation and compound-table parameters,
 * and null for the last argument. ActRet starts as Success and is not reassigned, so the test
 * passes when the call returns without throwing.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Data;
using NUnit.Framework;

namespace TestIoModule
{
    /// <summary>
    /// Proc_MSIdentifyRunクラス用単体テストクラス
    /// 
    /// ※StaticPythonInterfaceクラスでNIMS方式の接続がされている前提で動作する
    ///    クラス作成時には、StaticPythonインタフェースで使用されているStubCall.dllを置き換え、設定を変更する作業が必要
    /// </summary>
    [TestFixture]
    public class UT_Proc_MSIdentifyRun
    {
        #region "JudjeIndicativePeakbyPeak　メソッドのテスト"

        /// <summary>
        /// メソッドのテスト（正常系テスト）
        /// </summary>
        [Test]
        public void MethodObj_JudjeIndicativePeakbyPeak()
        {
            MassChromatogramObject massChromatogramObj = new MassChromatogramObject();
            
            // ==========正常系テスト==========
            // (テストケース)
            // パタン1  : 呼び出しが正常に行われることを確認。

            // ==========テストケース設定==========
            // テスト戻り値
            IoModuleResult ActRet = IoModuleResult.Success;

           
            // パタン1
            short ch = 1;
            int index = 0;
            
            // Created here, and its IO is closed after the assertion at the end of the test.
            DataObject dataObj = new DataObject();
            
            MassDataProcObject testObj = new MassDataProcObject();
            MassCompoundResults massCmpdRes = new MassCompoundResults();
      
            HakeiParam hakeiParam = new HakeiParam();
            // Only PeakPickAlgorithm is set, so every other HakeiParam field keeps its default
            // value.
            hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.OneLineOnly;
            //// 定性テーブル
            System.Collections.Generic.List<MassIdentTable> idntTable = new System.Collections.Generic.List<MassIdentTable>();
            // The identification table holds a single default-constructed MassIdentTable row.
            MassIdentTable idntTableInfo = new MassIdentTable();
            idntTable.Add(idntTableInfo);

            // The one peak row sets only T1 = 10 and T2 = 100, and every other field keeps its
            // default.
            MassPeakTable masspeaktable = new MassPeakTable();
            masspeaktable.T1 = 10;
            masspeaktable.T2 = 100;

            // ==========テスト実施==========
            System.Collections.Generic.List<MassPeakTable> masspeaks = new System.Collections.Generic.List<MassPeakTable>();
            masspeaks.Add(masspeaktable);
            // Both parameter objects are passed to the method exactly as constructed, with no
            // fields set.
            Calvetix.LabSolutions.IO.Generic.Param.QuantitationParam quantParam = new Calvetix.LabSolutions.IO.Generic.Param.QuantitationParam();
            Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable compoundTbl = new Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable();
        
            // テスト実施

            // パタン１
            testObj.JudjeIndicativePeakbyPeak( massCmpdRes, ch, index, hakeiParam, idntTable, masspeaks, quantParam, compoundTbl, null );

            // ==========戻り値の確認==========
            // 戻り値の確認 : 正常系テスト
            // 戻り値の確認 パタン1

            Assert.AreEqual( IoModuleResult.Success, ActRet);

            // 接続を解除
            dataObj.IO.Close();
        }
        #endregion
    }
}
