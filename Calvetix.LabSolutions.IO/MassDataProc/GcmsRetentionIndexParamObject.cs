/*
 * Reads the GCMS retention index parameter stream into the `_retentionIndexParam` field inherited
 * from `RetentionIndexParamObject`; saving and building from a data file both do nothing and
 * return S_FALSE. `LoadRetentionIndexParam` first checks for a null stream and for an object that
 * is already loaded. It then creates an empty `RetentionIndexParam` and has
 * `GetRetentionIndexParamFromStream` fill it in place. The stream is a little-endian binary block:
 * a 16-bit entry count, 2 padding bytes, a 260-byte alkane file path, 128 padding bytes, then one
 * fixed-size record per entry.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class GcmsRetentionIndexParamObject : RetentionIndexParamObject
    {
        /// <summary>
        /// RetentionIndexパラメータを読み込み
        /// </summary>
        /// <param name="stmRetentionIndexParam">RetentionIndexパラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        internal override IoModuleResult LoadRetentionIndexParam(IStream stmRetentionIndexParam)
        {
            // RetentionIndexパラメータストリーム存在しない場合は読み込みできない
            if (stmRetentionIndexParam == null)
            {
                // A null stream returns S_OK without creating the object, so `IsLoading` stays
                // false and a later `SetRetentionIndexParam` call gets E_FAIL.
                return IoModuleResult.S_OK;
            }

            // RetentionIndexパラメータオブジェクトが既に読み込まれていたらOKで返す
            if (_retentionIndexParam != null)
            {
                return IoModuleResult.S_OK;
            }

            // The object is created before reading. An empty stream or a failed read therefore
            // still leaves a non-null parameter, and a later call stops at the already-loaded
            // check without reading again.
            _retentionIndexParam = new RetentionIndexParam();

            // ストリームから読み込む
            IoModuleResult ioRet = GetRetentionIndexParamFromStream(stmRetentionIndexParam);
            // An empty stream is not an error: the empty object created above stays loaded and the
            // caller sees S_OK. E_INVALIDARG and E_FAIL pass through unchanged.
            if (ioRet == IoModuleResult.S_FALSE)
            {
                // ストリームがない場合 S_OK(S_FALSE => S_OK)
                ioRet = IoModuleResult.S_OK;
            }
            return ioRet;
        }

        /// <summary>
        /// ストリームからRetentionIndexパラメータを取得する。
        /// </summary>
        /// <param name="stmRetentionIndexParam">RetentionIndexパラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        private IoModuleResult GetRetentionIndexParamFromStream(IStream stmRetentionIndexParam)
        {
            // 引数チェック
            if (stmRetentionIndexParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ioRet = IoModuleResult.S_OK;
            try
            {
                // The whole stream is read into a byte array first; `BinaryReader` then decodes it
                // in little-endian order.
                byte[] bytesRetIndexParam = CompoundFile.ReadStream(stmRetentionIndexParam);

                // バイトサイズ確認
                if (bytesRetIndexParam.Length > 0)
                {
                    using (BinaryReader br = new BinaryReader(new MemoryStream(bytesRetIndexParam)))
                    {
                        // 格納数読み込み
                        _retentionIndexParam.RetentionIndexMax = br.ReadInt16();

                        // パディング
                        br.ReadBytes(2);

                        // アルカン(保持指標データファイルパス)
                        _retentionIndexParam.AlkaneDataFilePath = Tool.BytesToString(br.ReadBytes(260));

                        // パディング
                        br.ReadBytes(128);

                        // '保持指標構体最大数分取得
                        foreach (var index in new RangeAtoB(1, this._retentionIndexParam.RetentionIndexMax))
                        {
                            // Each record is 264 bytes: a 4-byte retention time, a 4-byte float
                            // index, a 128-byte compound name and 128 padding bytes. A count of 2
                            // therefore needs 392 + 2 × 264 = 920 bytes.
                            RetentionIndexInfo retentionIndex = new RetentionIndexInfo();

                            retentionIndex.RetentionTime = br.ReadInt32();  // 保持時間

                            retentionIndex.RetentionIndex = br.ReadSingle();  // 保持指標

                            retentionIndex.CompoundName = Tool.BytesToString(br.ReadBytes(128));  // 物質名

                            // パディング
                            br.ReadBytes(128);

                            // 保持指標リストに追加
                            _retentionIndexParam.RetentionIndexList.Add(retentionIndex);
                        }
                    }
                }
                else
                {
                    // バイトサイズ確認 サイズなしはなかった
                    ioRet = IoModuleResult.S_FALSE;
                }
            }
            catch (Exception ex)
            {
                // Any exception returns E_FAIL, including reading past the end of the buffer when
                // the count is larger than the records present. Entries added before the exception
                // stay in the list.
                ioRet = IoModuleResult.E_FAIL;
            }

            return ioRet;
        }

        /// <summary>
        /// RetentionIndexパラメータを変更しない
        /// </summary>
        /// <param name="stmRetentionIndexParam">RetentionIndexパラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        internal override IoModuleResult SaveRetentionIndexParam(IStream stmRetentionIndexParam)
        {
            // This type does not write; S_FALSE reports that nothing was written, and the stream
            // is left untouched.
            return IoModuleResult.S_FALSE;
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
            return IoModuleResult.S_FALSE;
        }
    }
}
