/*
 * Reads, writes and builds the LabSolutions GCMS retention index parameter, which is kept in the
 * `_retentionIndexParam` field inherited from `RetentionIndexParamObject`.
 * `LoadRetentionIndexParam` creates the object and fills it from a binary stream, and
 * `SaveRetentionIndexParam` serializes it back with the same layout.
 * `GetRetentionIndexParamFromDataFile` builds a separate parameter from the identified compounds
 * of an opened data file. The layout is a 16-bit count, 2 padding bytes, a 260-byte alkane path
 * and 128 padding bytes, followed by 140-byte records, so the reader and writer must change
 * together field by field. Unlike the base class, `GetRetentionIndexParam` here never reports that
 * nothing is loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class LabSolutionsGCMSRetentionIndexParamObject : RetentionIndexParamObject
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
                // false until something else creates it.
                return IoModuleResult.S_OK;
            }

            // RetentionIndexパラメータオブジェクトが既に読み込まれていたらOKで返す
            if (_retentionIndexParam != null)
            {
                return IoModuleResult.S_OK;
            }

            // Created before the read, so an empty or failed read still leaves a non-null
            // parameter, and later calls return at the already-loaded check without reading again.
            _retentionIndexParam = new RetentionIndexParam();

            // ストリームから読み込む
            IoModuleResult ioRet = GetRetentionIndexParamFromStream(stmRetentionIndexParam);
            // An empty stream is accepted, and the empty object created above stays loaded.
            // E_INVALIDARG and E_FAIL pass through unchanged.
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
                // The whole stream is read into memory, then decoded in little-endian order by
                // `BinaryReader`.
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
                            // Each record is 140 bytes: a 4-byte retention time, a 4-byte float
                            // index, a 128-byte name and 4 padding bytes. Three entries therefore
                            // take 392 + 3 × 140 = 812 bytes.
                            RetentionIndexInfo retentionIndex = new RetentionIndexInfo();

                            retentionIndex.RetentionTime = br.ReadInt32();  // 保持時間
                            retentionIndex.RetentionIndex = br.ReadSingle();  // 保持指標
                            retentionIndex.CompoundName = Tool.BytesToString(br.ReadBytes(128));  // 物質名

                            // パディング
                            br.ReadBytes(4);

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
                // Any exception, such as a count larger than the records actually present, returns
                // E_FAIL; entries already added stay in the list.
                ioRet = IoModuleResult.E_FAIL;
            }

            return ioRet;
        }

        /// <summary>
        /// When nothing is loaded, this creates an empty object so the base method returns S_OK
        /// with a clone instead of S_FALSE and null. The effect lasts: afterwards `IsLoading` is
        /// true, and `SaveRetentionIndexParam` and `SetRetentionIndexParam` no longer return
        /// E_FAIL.
        /// </summary>
        internal override IoModuleResult GetRetentionIndexParam(out RetentionIndexParam retentionIndexParam)
        {
            // RetentionIndexParamが未取得場合は空のオブジェクトを生成
            if (_retentionIndexParam == null)
            {
                _retentionIndexParam = new RetentionIndexParam();
            }
            return base.GetRetentionIndexParam(out retentionIndexParam);
        }

        /// <summary>
        /// RetentionIndexパラメータを変更する
        /// </summary>
        /// <param name="stmRetentionIndexParam">RetentionIndexパラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        internal override IoModuleResult SaveRetentionIndexParam(IStream stmRetentionIndexParam)
        {
            // 引数チェック
            if (stmRetentionIndexParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // RetentionIndexパラメータオブジェクトが未ロードかダミー？
            if (this._retentionIndexParam == null)
            {
                // There is nothing to write until `LoadRetentionIndexParam`,
                // `GetRetentionIndexParam` or `CopyFrom` has created the object.
                return IoModuleResult.E_FAIL;
            }

            // 保持指標パラメータをストリームに設定
            return SetRetentionIndexParamToStream(stmRetentionIndexParam);
        }

        /// <summary>
        /// 保持指標パラメータをストリームに設定する
        /// </summary>
        /// <param name="stmRetentionIndexParam">RetentionIndexパラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        private IoModuleResult SetRetentionIndexParamToStream(IStream stmRetentionIndexParam)
        {
            // 引数チェック
            if (stmRetentionIndexParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // データ存在チェック
            if (this._retentionIndexParam == null)
            {
                return IoModuleResult.E_FAIL;
            }

            IoModuleResult ioRet = IoModuleResult.S_OK;
            try
            {
                // The bytes are built in memory and handed to `CompoundFile.WriteStream` in one
                // call, whose result becomes the return value.
                using (MemoryStream ms = new MemoryStream())
                {
                    // The count comes from `RetentionIndexMax`, but the records come from
                    // `RetentionIndexList`, so the two must agree. `LoadRetentionIndexParam` reads
                    // back exactly `RetentionIndexMax` records.
                    using (BinaryWriter bwter = new BinaryWriter(ms))
                    {
                        // 格納数
                        bwter.Write(this._retentionIndexParam.RetentionIndexMax);

                        // パディング
                        bwter.Write(new byte[2] { 0x00, 0x00 });

                        // アルカンファイルパス
                        bwter.Write(Tool.StringToBytes(this._retentionIndexParam.AlkaneDataFilePath, 260));

                        // パディング
                        bwter.Write(new byte[128]);

                        // Each record is written in the order the reader expects: time, index, the
                        // name at the 128-byte length, then 4 zero bytes.
                        foreach (RetentionIndexInfo retentionIndex in this._retentionIndexParam.RetentionIndexList)
                        {
                            // 保持時間
                            bwter.Write(retentionIndex.RetentionTime);

                            // 保持指標
                            bwter.Write(retentionIndex.RetentionIndex);

                            // 物質名
                            bwter.Write(Tool.StringToBytes(retentionIndex.CompoundName, 128));

                            // パディング
                            bwter.Write(new byte[4] { 0x00, 0x00, 0x00, 0x00 });
                        }

                        // ストリーム直接書き込み
                        ioRet = CompoundFile.WriteStream(stmRetentionIndexParam, ms.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception during serialization or the write returns E_FAIL.
                ioRet = IoModuleResult.E_FAIL;
            }

            return ioRet;
        }

        /// <summary>
        /// データファイルから保持指標パラメータを取得する
        /// </summary>
        /// <param name="dataFilePath">データファイルパス</param>
        /// <param name="retentionIndexParam">保持指標パラメータオブジェクト</param>
        /// <returns>IOモジュール戻り値</returns>
        internal override IoModuleResult GetRetentionIndexParamFromDataFile(string dataFilePath, out RetentionIndexParam retentionIndexParam)
        {
            // New演算子によるインスタンス生成は行わない
            retentionIndexParam = null;
            // An empty path is rejected before any file is opened, and `retentionIndexParam` stays
            // null.
            if (String.IsNullOrEmpty(dataFilePath))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ioRet = IoModuleResult.E_FAIL;

            // データファイルを開く
            DataObject dataObject = new DataObject(); // データオブジェクト
            // A separate `DataObject` is opened for the given file; this object's own
            // `_retentionIndexParam` is neither read nor changed by this method.
            ioRet = dataObject.IO.LoadData(dataFilePath);
            // On a load failure the method returns at once, before the `Close` call below is
            // reached.
            if (ioRet.Failed())
            {
                // データファイルを開くのに失敗
                return ioRet;
            }

            // 取得したデータに対して、定性結果を保持指標とみなしてコンバートを実施する。
            List<MassCompoundResults> list; // 定性結果一覧

            // 抽出方向は指定なしで、ピークが認定されているものから抽出
            ioRet = dataObject.Quantitative.MS.GetCompoundResults(out list, 1, -1, true);
            // If `GetCompoundResults` fails, its code is returned unchanged with
            // `retentionIndexParam` still null; the file is still closed.
            if (ioRet.Succeeded())
            {
                if (list != null)
                {
                    List<RetentionIndexInfo> indexList = new List<RetentionIndexInfo>(list.Count);

                    foreach (var v in list)
                    {
                        // Each identified compound becomes one entry: its `Rt` is the time, its
                        // name is kept, and the index is derived from the name. A compound named
                        // "C12" gets 1200, and any other name gets 0.
                        RetentionIndexInfo index = new RetentionIndexInfo();
                        index.RetentionTime = v.Rt;
                        index.CompoundName = v.Name;
                        index.RetentionIndex = RetentionIndexParamObject.GetRetentionIndexBasedOnCompoundName(v.Name);

                        indexList.Add(index);
                    }

                    retentionIndexParam = new RetentionIndexParam();
                    // The count is narrowed to short to fit the 16-bit count field of the stream
                    // layout.
                    retentionIndexParam.RetentionIndexMax = (short)indexList.Count;
                    // The data file's own path is stored as the alkane file path of the new
                    // parameter.
                    retentionIndexParam.AlkaneDataFilePath = dataFilePath;
                    retentionIndexParam.RetentionIndexList = indexList;
                }
                else
                {
                    // 取得結果nullは、定性結果未取得エラー

                    ioRet = IoModuleResult.COMMON_E_IDENTIFIEDPEAKNOTEXIST;
                }
            }

            // データファイルを閉じる
            dataObject.IO.Close();

            return ioRet;
        }
    }
}
