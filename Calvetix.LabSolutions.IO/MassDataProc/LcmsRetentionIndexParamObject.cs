/*
 * Supplies the LCMS variant of `RetentionIndexParamObject`, which does not handle retention index
 * parameters. Loading, the data file conversion and both private stream helpers return E_NOTIMPL,
 * and saving returns S_FALSE without touching the stream. `LoadRetentionIndexParam` never creates
 * the inherited `_retentionIndexParam`, so `IsLoading` stays false unless `CopyFrom` fills it.
 * Until then the base `GetRetentionIndexParam` returns S_FALSE with null.
 */
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class LcmsRetentionIndexParamObject : RetentionIndexParamObject
    {
        /// <summary>
        /// RetentionIndexパラメータを読み込み
        /// </summary>
        /// <param name="stmRetentionIndexParam">RetentionIndexパラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        internal override IoModuleResult LoadRetentionIndexParam(IStream stmRetentionIndexParam)
        {
            // No object is created here. Unless `CopyFrom` has filled it, `SetRetentionIndexParam`
            // on this type returns E_FAIL and `GetCalculatedRetIndex` returns S_FALSE with 0.
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// ストリームからRetentionIndexパラメータを取得する。
        /// </summary>
        /// <param name="stmRetentionIndexParam">RetentionIndexパラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        private IoModuleResult GetRetentionIndexParamFromStream(IStream stmRetentionIndexParam)
        {
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// RetentionIndexパラメータを変更しない
        /// </summary>
        /// <param name="stmRetentionIndexParam">RetentionIndexパラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        internal override IoModuleResult SaveRetentionIndexParam(IStream stmRetentionIndexParam)
        {
            // Returns S_FALSE like the GCMS variant, leaving the stream unchanged.
            return IoModuleResult.S_FALSE;
        }

        /// <summary>
        /// 保持指標パラメータをストリームに設定する
        /// </summary>
        /// <param name="stmRetentionIndexParam">RetentionIndexパラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        private IoModuleResult SetRetentionIndexParamToStream(IStream stmRetentionIndexParam)
        {
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// データファイルから保持指標パラメータを取得する
        /// </summary>
        /// <param name="dataFilePath">データファイルパス</param>
        /// <param name="retentionIndexParam">保持指標パラメータオブジェクト</param>
        /// <returns>IOモジュール戻り値</returns>
        /// <remarks>未接続処理</remarks>
        internal override IoModuleResult GetRetentionIndexParamFromDataFile(string dataFilePath, out RetentionIndexParam retentionIndexParam)
        {
            // New演算子によるインスタンス生成は行わない
            retentionIndexParam = null;

            // 未接続で終了
            return IoModuleResult.E_NOTIMPL;
        }
    }
}
