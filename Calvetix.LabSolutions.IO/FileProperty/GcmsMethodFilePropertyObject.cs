/*
 * Keeps a GC/MS method's file property tag and method file property tag. It loads them from
 * compound-file streams when first needed and writes them back on save. Loading reads one property
 * stream as binary: the file property tag comes out first, then the method tag from the same
 * reader. The comment stream is then decoded with the code page stored in that tag. Accessors call
 * the loader before touching either manager. The stream names used for both load and save are the
 * pair chosen by the latest SwitchTargetStream call. SaveProc writes the modified data and
 * SaveCompleted clears both modified flags afterwards.
 */
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// GC/MSファイルブロック
    /// </summary>
    public class GcmsMethodFilePropertyObject : MethodFilePropertyObject
    {
        /// <summary>
        /// ファイルプロパティ設定ストリーム名
        /// </summary>
        private const string STMN_FILEPROPERTY = "File Property";
        /// <summary>
        /// ファイルコメント設定ストリーム名
        /// </summary>
        private const string STMN_FILECOMMENT = "File Comment";

        /// <summary>
        /// ファイル情報の編集対象ストリーム(メソッド側)
        /// </summary>
        private static readonly string StmnMethodFileProperty = "Method File Property";
        /// <summary>
        /// ファイルコメントの編集対象ストリーム(メソッド側)
        /// </summary>
        private static readonly string StmnMethodFileComment = "Method File Comment";
        /// <summary>
        /// ファイル情報管理クラス
        /// </summary>
        private FilePropTagMng _filePropTagMng;
        /// <summary>
        /// メソッドファイブルプロパティ設定情報管理クラス
        /// </summary>
        private MethodFilePropTagMng _methodFilePropTagMng;

        /// <summary>
        /// ファイルから読み込み許可
        /// </summary>
        /// <returns>読み込み許可フラグ</returns>
        internal override bool IsReadable()
        {
            return true;
        }

        /// <summary>
        /// 更新フラグ取得
        /// </summary>
        internal override bool IsModified
        {
            // True when either manager reports a change. SaveMethodFileProperty tests the same two
            // flags to decide which streams to rewrite.
            get { return ((_filePropTagMng.IsModified) || (_methodFilePropTagMng.IsModified)); }
        }

        /// <summary>
        /// 編集対象のストリーム名(データファイル)
        /// </summary>
        private string _modifiableStmnFileProperty = STMN_FILEPROPERTY;
        /// <summary>
        /// 編集対象のストリーム名(データファイル)
        /// </summary>
        private string _modifiableStmnFileComment = STMN_FILECOMMENT;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GcmsMethodFilePropertyObject()
        {
            // Both managers are created up front, so IsModified and the loader can dereference
            // them before any stream has been read.
            _myStorageName = "";
            _filePropTagMng = new FilePropTagMng();
            _methodFilePropTagMng = new MethodFilePropTagMng();
        }

        /// <summary>
        /// GC/MSメソッドファイルプロパティを読み込む
        /// </summary>
        /// <returns></returns>
        private IoModuleResult LoadMethodFileProperty()
        {
            // When both managers already report IsLoading, the method returns S_OK without
            // reading. Repeated accessor calls therefore reuse the deserialized state and do not
            // reopen the streams.
            if (_filePropTagMng.IsLoading && _methodFilePropTagMng.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            // This is the fallback code page for decoding the comment stream. It is replaced by
            // the stored tag's CodePage when a tag is deserialized below.
            uint codepage = (uint)Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage;

            IoModuleResult ret;
            IStream stream;
            ret = GetStream(this._modifiableStmnFileProperty, out stream);
            byte[] dataContent = null;

            // A missing stream leaves stream null and ret successful. dataContent then stays null,
            // which selects the empty-tag branch below rather than failing the load.
            if (Tool.Succeeded(ret) && stream != null)
            {
                ret = LoadStreamFileProperty(out dataContent, stream);
            }

            // When there is no property data, both managers get empty tags. Later accessors then
            // still find an object to return instead of failing.
            if (Tool.Succeeded(ret))
            {
                // ファイルプロパティ読込

                if (dataContent == null)
                {
                    // ストリームがなかった場合
                    _filePropTagMng.MakeEmptyFilePropTag();
                    _methodFilePropTagMng.MakeEmptyMethodFilePropTag();
                }
                else
                {
                    // Both managers read from one BinaryReader in sequence, the file property tag
                    // first and then the method tag. This order must match the write order in
                    // SaveMethodFileProperty, or the method tag would be read from the wrong
                    // bytes.
                    using (BinaryReader br = new BinaryReader(new MemoryStream(dataContent)))
                    {
                        _filePropTagMng.DeserializeBinary(br, dataContent);

                        // コードページ取得
                        FilePropTagObject filePropTag;
                        // ret now holds GetFilePropTagRef's result. This value decides whether the
                        // comment stream is opened below.
                        ret = _filePropTagMng.GetFilePropTagRef(out filePropTag);
                        if (filePropTag != null)
                        {
                            codepage = filePropTag.CodePage;
                        }

                        // メソッドファイルプロパティ設定情報
                        _methodFilePropTagMng.DeserializeBinary(br, dataContent);
                    }
                }
            }

            // ファイルコメント
            CloseStream(stream);
            stream = null;

            // The comment stream is opened only if every earlier step succeeded. It is decoded
            // with the code page picked above, either the stored one or the thread culture's.
            if (Tool.Succeeded(ret))
            {
                ret = GetStream(_modifiableStmnFileComment, out stream);
            }
            // A missing comment stream is not an error. LoadFileComment's own result is not stored
            // in ret, so the method's result reflects opening the streams.
            if (Tool.Succeeded(ret) && stream != null)
            {
                _filePropTagMng.LoadFileComment(stream, codepage);
            }

            CloseStream(stream);
            stream = null;

            return ret;
        }

        /// <summary>
        /// ストリームからファイルプロパティを読み込む
        /// </summary>
        /// <param name="readData">ファイルプロパティ情報</param>
        /// <param name="stream">ストリームオブジェクトのポインタ</param>
        /// <returns>成功/失敗</returns>
        private IoModuleResult LoadStreamFileProperty(out byte[] readData, IStream stream)
        {
            // readData is null on every failing path. A null stream gives E_INVALIDARG, and any
            // exception from the read is turned into E_FAIL.
            readData = null;

            if (stream == null)
            {
                return IoModuleResult.E_INVALIDARG;              // 引数エラー
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                readData = CompoundFile.ReadStream(stream);
            }
            catch (System.Exception)
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// Saveメソッド固有の動作
        /// </summary>
        internal override IoModuleResult SaveProc()
        {
            return SaveMethodFileProperty();
        }

        /// <summary>
        /// メソッドファイルプロパティを保存
        /// </summary>
        /// <returns></returns>
        private IoModuleResult SaveMethodFileProperty()
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // Both flags are captured once, so the comment step below tests the same state the
            // property step saw. A null manager counts as unmodified.
            bool isModifiedPropTagMngFlag = (this._filePropTagMng != null && this._filePropTagMng.IsModified);
            bool isModifiedMethodPropTagMngFlag = (_methodFilePropTagMng != null && _methodFilePropTagMng.IsModified);
            if (isModifiedPropTagMngFlag || isModifiedMethodPropTagMngFlag)
            {
                IStream stream;
                // Saving writes the same stream names that SwitchTargetStream selected for loading.
                ret = GetStreamSave(this._modifiableStmnFileProperty, out stream);
                if (Tool.Succeeded(ret))
                {
                    try
                    {
                        // The file property tag and then the method tag are serialized into one
                        // buffer, mirroring the load order. The whole buffer replaces the stream
                        // contents.
                        using (var memstream = new MemoryStream())
                        using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(memstream))
                        {
                            _filePropTagMng.SerializeBinary(bw);
                            _methodFilePropTagMng.SerializeBinary(bw);
                            ret = CompoundFile.WriteStream(stream, memstream.ToArray());
                        }
                    }
                    catch (System.Exception)
                    {
                        ret = IoModuleResult.E_FAIL;
                    }
                }
                CloseStream(stream);
                stream = null;
            }

            #region ファイルコメント

            // Only the file property manager owns the comment, so a change limited to the method
            // tag leaves the comment stream untouched. The step is also skipped once the property
            // write has failed.
            if (isModifiedPropTagMngFlag && Tool.Succeeded(ret))
            {
                IStream stream;
                ret = GetStreamSave(_modifiableStmnFileComment, out stream);
                if (Tool.Succeeded(ret))
                {
                    try
                    {
                        using (var memstream = new MemoryStream())
                        using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(memstream))
                        {
                            // ret takes the serialize result, then the WriteStream result.
                            ret = _filePropTagMng.SerializeFileComment(bw);
                            if (Tool.Succeeded(ret))
                            {
                                ret = CompoundFile.WriteStream(stream, memstream.ToArray());
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        ret = IoModuleResult.E_FAIL;
                    }
                }
                CloseStream(stream);
                stream = null;
            }

            #endregion

            // The comment step runs only after a successful property write, so the first failure
            // is the result returned.
            return ret;
        }

        /// <summary>
        /// Saveメソッド終了後に動く処理
        /// </summary>
        internal override IoModuleResult SaveCompleted()
        {
            // This runs after a completed save. Clearing both flags makes IsModified false until
            // the next edit.
            _filePropTagMng.ClearModifiedFlag();
            _methodFilePropTagMng.ClearModifiedFlag();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// メソッドファイルプロパティ設定情報管理クラスのインスタンスを取得する
        /// </summary>
        /// <returns>取得成功の場合、<c>MethodFilePropTagObject</c>インスタンスを返す。取得エラーの場合、nullを返す。</returns>
        private MethodFilePropTagObject GetMethodFilePropTagRef()
        {
            // Returns the manager's own tag object, so the GUID assigners below change the loaded
            // state. Returns null when either the load or the lookup fails.
            MethodFilePropTagObject ret = null;
            MethodFilePropTagObject methodFilePropTag;
            if (Tool.Succeeded(LoadMethodFileProperty()) &&
                Tool.Succeeded(_methodFilePropTagMng.GetMethodFilePropTagRef(out methodFilePropTag)))
            {
                ret = methodFilePropTag;
            }

            return ret;
        }

        /// <summary>
        /// 機器条件更新IDにGUIDを割当て
        /// </summary>
        /// <returns>
        /// 成功/失敗
        /// </returns>
        internal override IoModuleResult NewGuidInstumentParamUpdateID()
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            MethodFilePropTagObject methodFilePropTag = GetMethodFilePropTagRef();

            if (methodFilePropTag != null)
            {
                // Each call assigns a fresh random GUID and flags the tag modified. If the tag
                // cannot be loaded or found, the result is E_FAIL.
                methodFilePropTag.InstumentParamUpdateID = System.Guid.NewGuid();
                methodFilePropTag.SetModifiedFlag();
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// 解析条件更新IDにGUIDを割当て
        /// </summary>
        /// <returns>
        /// 成功/失敗
        /// </returns>
        internal override IoModuleResult NewGuidAnalysisParamUpdateID()
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            MethodFilePropTagObject methodFilePropTag = GetMethodFilePropTagRef();

            if (methodFilePropTag != null)
            {
                // Same pattern as the instrument-parameter ID, applied to the analysis-parameter
                // ID.
                methodFilePropTag.AnalysisParamUpdateID = System.Guid.NewGuid();
                methodFilePropTag.SetModifiedFlag();
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// 検量線更新IDにGUIDを割当て
        /// </summary>
        /// <returns>
        /// 成功/失敗
        /// </returns>
        internal override IoModuleResult NewGuidCalCurveParamUpdateID()
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            MethodFilePropTagObject methodFilePropTag = GetMethodFilePropTagRef();

            if (methodFilePropTag != null)
            {
                // Same pattern again, for the calibration-curve ID.
                methodFilePropTag.CalCurveParamUpdateID = System.Guid.NewGuid();
                methodFilePropTag.SetModifiedFlag();
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// 編集用インターフェースの取得
        /// </summary>
        /// <returns>
        /// IFilePropertyインターフェースのインスタンス
        /// NULL:取得失敗
        /// </returns>
        internal override IFileProperty GetFilePropertyInterface()
        {
            // Hands out the manager object itself. Edits made through IFileProperty therefore land
            // in the state that IsModified and the save path read.
            if (Tool.Succeeded(LoadMethodFileProperty()))
            {
                return _filePropTagMng;
            }

            return null;
        }

        /// <summary>
        /// 編集対象ストリーム名を入れ替え
        /// </summary>
        internal override void SwitchTargetStream(bool isDataFile)
        {
            // true selects the method-side stream names and false selects the plain names. Both
            // the loader and the saver read these fields. Switching after a load therefore changes
            // only where the next save writes, as long as the managers still report IsLoading.
            if (isDataFile)
            {
                this._modifiableStmnFileProperty = StmnMethodFileProperty;
                this._modifiableStmnFileComment = StmnMethodFileComment;
            }
            else
            {
                this._modifiableStmnFileProperty = STMN_FILEPROPERTY;
                this._modifiableStmnFileComment = STMN_FILECOMMENT;
            }
        }

        /// <summary>
        /// GC/MS静的メソッドファイルプロパティ設定情報管理用クラスのインスタンスを取得する
        /// </summary>
        /// <returns>静的メソッドファイルプロパティ設定情報管理配下のメソッドファイルプロパティ設定情報ファイルインスタンス</returns>
        internal override FilePropTagObject GetMethodFilePropTag()
        {
            FilePropTagObject ret = null;
            FilePropTagObject methodFilePropTag;
            if (Tool.Succeeded(LoadMethodFileProperty()) &&
                Tool.Succeeded(_filePropTagMng.GetFilePropTagRef(out methodFilePropTag)))
            {
                // Returns the tag's Clone() rather than the manager's object that
                // GetFilePropertyInterface exposes. Returns null on a load or lookup failure.
                ret = methodFilePropTag.Clone();
            }

            return ret;
        }

        /// <summary>
        /// ファイルプロパティ ストリームデータ設定
        /// </summary>
        /// <param name="methodFilePropertyObj">設定ファイル</param>
        /// <param name="isNeededFileComment">ファイルコメントを転送するかどうかのフラグ</param>
        /// <returns></returns>
        internal override IoModuleResult SetFilePropertyStream(MethodFilePropertyObject methodFilePropertyObj, bool isNeededFileComment)
        {
            // Reports success without reading either argument or transferring any stream.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ファイルプロパティ ストリームデータ取得
        /// </summary>
        /// <returns>
        /// IStreamインターフェース
        /// NULL:取得失敗
        /// </returns>
        internal override IStream GetFilePropertyStream()
        {
            // Provides no stream; every caller receives null.
            return null;
        }

    }
}
