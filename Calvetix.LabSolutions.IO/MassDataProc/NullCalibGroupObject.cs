using Calvetix.LabSolutions.IO.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// 空のCalibGroupObjectクラス
    /// </summary>
    internal class NullCalibGroupObject : CalibGroupObject
    {
        /// <summary>
        /// キャリブレーション情報のメンバ情報をストリームから取得する
        /// </summary>
        /// <param name="stmCurveInfo">検量線情報</param>
        /// <param name="stmPeakInfo">ピーク情報</param>
        /// <param name="stmDataFile">定量計算の各ファイル名</param>
        /// <returns>ヘルパー処理の結果</returns>
        internal override IoModuleResult LoadCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
        {
            // Reports success without reading so files lacking calibration data load normally.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// キャリブレーション情報のメンバ情報をストリームに設定する
        /// </summary>
        /// <param name="stmCurveInfo">検量線情報</param>
        /// <param name="stmPeakInfo">ピーク情報</param>
        /// <param name="stmDataFile">定量計算の各ファイル名</param>
        /// <returns>ヘルパー処理の結果</returns>
        internal override IoModuleResult SaveCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
        {
            // Reports success without writing, leaving the given streams untouched.
            return IoModuleResult.S_OK;
        }
    }
}
