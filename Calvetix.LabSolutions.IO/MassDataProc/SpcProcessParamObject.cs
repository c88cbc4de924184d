/*
 * Keeps the SPC processing parameter of mass data in memory and moves it to and from a storage
 * stream as a small little-endian binary block. The private `_massSpcProcessParam` field is null
 * until `LoadSpcProcessParam` or `CopyFrom` sets it. `IsLoading` reports that state, and
 * `GetSpcProcessParam`, `SetSpcProcessParam` and `SaveSpcProcessParam` need it set. Parameters are
 * handed in and out as clones, so callers never hold the stored instance. `IsModified` is a
 * separate flag that changes only through `SetModifiedFlag` and `ClearModifiedFlag`.
 */
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class SpcProcessParamObject
    {
        /// <summary>
        /// データを変更したか
        /// </summary>
        internal bool IsModified { get; private set; } = false;

        /// <summary>
        /// Reports the same state that `GetSpcProcessParam` and `SetSpcProcessParam` test before
        /// doing anything.
        /// </summary>
        internal bool IsLoading
        {
            get
            {
                if( this._massSpcProcessParam == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// SPC処理パラメータを保持するオブジェクト
        /// </summary>
        private MassSpcProcessParam _massSpcProcessParam = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SpcProcessParamObject()
        {
        }

        /// <summary>
        /// データExISTフラグ
        /// </summary>
        /// <returns>常にTRUE</returns>
        internal bool IsReadable()
        {
            // GUIDチェックが不要のため、常にTRUEで返す
            return true;
        }

        /// <summary>
        /// データ変更フラグをON
        /// </summary>
        internal void SetModifiedFlag()
        {
            this.IsModified = true;
        }

        /// <summary>
        /// データ変更フラグをOFF
        /// </summary>
        internal void ClearModifiedFlag()
        {
            this.IsModified = false;
        }

        /// <summary>
        /// パラメータを読み込む
        /// </summary>
        /// <param name="stream">SPC処理パラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        internal IoModuleResult LoadSpcProcessParam(IStream stream = null)
        {
            // 読み込み済みなら何もしない
            if (this._massSpcProcessParam != null)
            {
                // A second call keeps the values already loaded and does not read the stream
                // again.
                return IoModuleResult.S_OK;
            }

            // SPC処理パラメータオブジェクトの生成
            IoModuleResult ioRet = IoModuleResult.S_OK;
            // The object is created before the stream is checked, so a null stream still leaves a
            // newly constructed parameter, and `IsLoading` becomes true.
            this._massSpcProcessParam = new MassSpcProcessParam();

            if (stream != null)
            {
                try
                {
                    // Read in order: two 16-bit spectrum counts, two 32-bit times, two 16-bit
                    // point counts and 8 padding bytes, 2 + 2 + 4 + 4 + 2 + 2 + 8 = 24 bytes. Any
                    // bytes after these are not read.
                    using (BinaryReader br = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        this._massSpcProcessParam.RawSpec = br.ReadInt16();                     // 測定スペクトル数
                        this._massSpcProcessParam.BgSpec = br.ReadInt16();                      // 平均化スペクトル数
                        this._massSpcProcessParam.AvStart = br.ReadInt32();                     // 平均化開始時間
                        this._massSpcProcessParam.AvEnd = br.ReadInt32();                       // 平均化終了時間
                        this._massSpcProcessParam.RawavePoints = br.ReadInt16();                // 総和化点数            
                        this._massSpcProcessParam.SubavePoints = br.ReadInt16();                // 指定点数による複数時間のデータ平均化
                        br.ReadBytes(8);
                    }
                    ioRet = IoModuleResult.S_OK;
                }
                catch { }
            }

            return ioRet;
        }

        /// <summary>
        /// パラメータを保存する
        /// </summary>
        /// <param name="stream">SPC処理パラメータのストリーム</param>
        /// <returns>IOモジュール戻り値</returns>
        internal IoModuleResult SaveSpcProcessParam(IStream stream)
        {
            if (stream == null)
            {
                // A null stream gives E_FAIL here, not E_INVALIDARG.
                return IoModuleResult.E_FAIL;
            }

            // E_FAIL is the default, so an exception caught below, such as saving before anything
            // was loaded, leaves the failure code.
            IoModuleResult ioRet = IoModuleResult.E_FAIL;

            // SPC処理パラメータをストリームに設定
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bwter = new BinaryWriter(ms))
                    {
                        // Fields are written in the order `LoadSpcProcessParam` reads them, and
                        // each width follows the property's type. These widths must match the
                        // reader for the block to round-trip.
                        bwter.Write(this._massSpcProcessParam.RawSpec);                         // 測定スペクトル数
                        bwter.Write(this._massSpcProcessParam.BgSpec);                          // 平均化スペクトル数
                        bwter.Write(this._massSpcProcessParam.AvStart);                         // 平均化開始時間
                        bwter.Write(this._massSpcProcessParam.AvEnd);                           // 平均化終了時間
                        bwter.Write(this._massSpcProcessParam.RawavePoints);                    // 総和化点数  
                        bwter.Write(this._massSpcProcessParam.SubavePoints);                    // 指定点数による複数時間のデータ平均化
                        // These 8 zero bytes fill the padding that `LoadSpcProcessParam` skips.
                        bwter.Write(new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

                        // ストリーム直接書き込み
                        ioRet = CompoundFile.WriteStream(stream, ms.ToArray());
                    }
                }
            }
            catch { }

            return ioRet;
        }

        /// <summary>
        /// SPC処理パラメータを取得する
        /// </summary>
        /// <param name="spcProcParam">SPC処理パラメータ</param>
        /// <returns>IOモジュール戻り値</returns>
        internal IoModuleResult GetSpcProcessParam(out MassSpcProcessParam spcProcParam)
        {
            if (this._massSpcProcessParam == null)
            {
                spcProcParam = null;
                // Unlike the retention index getter, an unloaded parameter is an error here.
                return IoModuleResult.E_FAIL;
            }

            // SPC処理パラメータオブジェクトのコピーを取得
            spcProcParam = this._massSpcProcessParam.Clone();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// SPC処理パラメータを設定する
        /// </summary>
        /// <param name="spcProcParam">SPC処理パラメータ</param>
        /// <returns>IOモジュール戻り値</returns>
        internal IoModuleResult SetSpcProcessParam(MassSpcProcessParam spcProcParam)
        {
            if (this._massSpcProcessParam == null)
            {
                // Set only replaces a parameter that is already loaded; `spcProcParam` must not be
                // null, because `Clone` is called on it.
                return IoModuleResult.E_FAIL;
            }

            // SPC処理パラメータオブジェクトのコピー
            this._massSpcProcessParam = spcProcParam.Clone();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="srcObj">比較元オブジェクト</param>
        /// <returns>比較結果(True相違なし，False相違あり)</returns>
        internal bool Compare(SpcProcessParamObject srcObj)
        {
            if (srcObj._massSpcProcessParam == null && this._massSpcProcessParam == null)
            {
                return false;
            }
            else if (srcObj._massSpcProcessParam == null || this._massSpcProcessParam == null)
            {
                return true;
            }

            // When both sides are loaded, the answer comes from `MassSpcProcessParam.Compare`.
            return this._massSpcProcessParam.Compare(srcObj._massSpcProcessParam);
        }

        /// <summary>
        /// オブジェクトのコピー
        /// </summary>
        /// <param name="fromObj">コピー元オブジェクト</param>
        /// <returns>IOモジュール戻り値</returns>
        internal IoModuleResult CopyFrom(SpcProcessParamObject fromObj)
        {
            // SPC処理パラメータオブジェクトをコピー
            this._massSpcProcessParam = fromObj._massSpcProcessParam.Clone();

            // `fromObj` and its parameter must be non-null, because `Clone` is called on the
            // parameter; `IsModified` is left as it was.
            return IoModuleResult.S_OK;
        }
    }
}
