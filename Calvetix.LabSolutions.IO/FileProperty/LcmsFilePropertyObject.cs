/*
 * Keeps an LC/MS file's property data: the file property tag, the data file tag, sample info, the
 * sample info file and the sample info option. All of these are read from one text stream of XML
 * sections, and the comment comes from a separate stream. LoadFileProperty splits the property
 * stream on the XML declaration and lets each manager deserialize its own sections from the list.
 * It takes the code page from the file property tag to decode the sample sections and the comment.
 * Getters and setters load first and then read from, or copy into, the managers' objects.
 * SaveFileProperty reloads the stored sections, lets each modified manager rewrite its part, and
 * joins them with the same delimiter before writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    ///     静的メソッドブロック
    /// </summary>
    public class LcmsFilePropertyObject : FilePropertyObject
    {
        /// <summary>
        ///     ファイルプロパティ設定ストリーム名
        /// </summary>
        private const string STMN_FILEPROPERTY = "File Property";

        /// <summary>
        ///     ファイルコメント設定ストリーム名
        /// </summary>
        private const string STMN_FILECOMMENT = "File Comment";

        /// <summary>
        /// 項目間の区切り文字
        /// </summary>
        private readonly string[] XML_DELIMITERARY = new string[] { "<?xml version=\"1.0\"?>\r\n" };

        /// <summary>
        /// 項目間の区切り文字
        /// </summary>
        private readonly string XML_DELIMITER = "<?xml version=\"1.0\"?>\r\n";

        /// <summary>
        ///     ファイル情報管理クラス
        /// </summary>
        private FilePropTagMng _filePropTagMng;

        /// <summary>
        ///     データファイルプロパティ設定情報管理クラス
        /// </summary>
        private DataFilePropTagMng _dataFilePropTagMng;

        /// <summary>
        ///     サンプル情報管理クラス
        /// </summary>
        private SampleInfoOptionMng _sampleInfoOptionMng;

        /// <summary>
        ///     ファイルから読み込み許可
        /// </summary>
        /// <returns>読み込み許可フラグ</returns>
        internal override bool IsReadable()
        {
            return true;
        }

        /// <summary>
        ///     更新フラグ取得
        /// </summary>
        internal override bool IsModified
        {
            get
            {
                // The object counts as modified when any of the five managers is. This includes
                // the two sample managers, which this class uses but does not declare.
                return this._sampleInfoMng.IsModified || this._sampleInfoFileMng.IsModified || this._filePropTagMng.IsModified || this._dataFilePropTagMng.IsModified || this._sampleInfoOptionMng.IsModified;
            }
        }

        /// <summary>
        ///     Saveメソッド固有の動作
        /// </summary>
        internal override IoModuleResult SaveProc()
        {
            return this.SaveFileProperty();
        }

        /// <summary>
        ///     Saveメソッド終了後に動く処理
        /// </summary>
        internal override IoModuleResult SaveCompleted()
        {
            this._sampleInfoMng.ClearModifiedFlag();
            this._sampleInfoFileMng.ClearModifiedFlag();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        ///     オブジェクトをコピーする
        /// </summary>
        /// <param name="fromObj">ファイルプロパティブロックオブジェクト</param>
        /// <param name="isResetModifiedFlag">コピー後に更新フラグをリセットする場合にtrue</param>
        /// <returns>成功/失敗</returns>
        internal override IoModuleResult CopyObject(LssStgObject fromObj, bool isResetModifiedFlag, bool isNotCopyResult = false)
        {
            // Sections are copied in a fixed order: sample info, sample info file, file property
            // tag, then option. A missing source section returns E_FAIL and a failing setter
            // returns its own result. Either way, sections copied before the failure stay copied.
            if (fromObj == null) return IoModuleResult.E_INVALIDARG;
            // fromObj must be a FilePropertyObject. Any other LssStgObject subtype throws
            // InvalidCastException at this cast.
            var fromProcFilePropertyObject = (FilePropertyObject)fromObj;
            IoModuleResult ret = IoModuleResult.S_OK;


            SampleInfoObject srcSampleInfoInterface = fromProcFilePropertyObject.GetSampleInfoRef();
            if (srcSampleInfoInterface == null)
            {
                return IoModuleResult.E_FAIL;
            }
            ret = SetSampleInfo(srcSampleInfoInterface);
            if (Tool.Failed(ret)) return ret;

            SampleInfoFileObject srcSampleInfoFileInterface = fromProcFilePropertyObject.GetSampleInfoFileRef();
            if (srcSampleInfoFileInterface == null)
            {
                return IoModuleResult.E_FAIL;
            }
            ret = SetSampleInfoFile(srcSampleInfoFileInterface);
            if (Tool.Failed(ret)) return ret;

            FilePropTagObject srcFilePropertyInterface = fromProcFilePropertyObject.GetFilePropTagRef();
            if (srcFilePropertyInterface == null)
            {
                return IoModuleResult.E_FAIL;
            }
            ret = SetFilePropTag(srcFilePropertyInterface);
            if (Tool.Failed(ret)) return ret;

            var srcSampleInfoOptionObject = fromProcFilePropertyObject.GetSampleInfoOptionRef();
            if (srcSampleInfoOptionObject == null)
            {
                return IoModuleResult.E_FAIL;
            }
            ret = SetSampleInfoOption(srcSampleInfoOptionObject);
            if (Tool.Failed(ret)) return ret;


            // The setters flag each copied object modified. Clearing the managers' flags here
            // makes the copied content read as unchanged when the caller asks for it.
            if (isResetModifiedFlag)
            {
                this._sampleInfoMng.ClearModifiedFlag();
                this._sampleInfoFileMng.ClearModifiedFlag();
                this._filePropTagMng.ClearModifiedFlag();
                this._sampleInfoOptionMng.ClearModifiedFlag();
                this._dataFilePropTagMng.ClearModifiedFlag();
            }

            return ret;
        }

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public LcmsFilePropertyObject()
        {
            // All five managers are created here, including the two sample managers this class
            // uses but does not declare. IsModified, the loaders and the save path can therefore
            // dereference them before any stream is read.
            _myStorageName = "";
            this._sampleInfoMng = new SampleInfoMng();
            this._sampleInfoFileMng = new SampleInfoFileMng();
            this._filePropTagMng = new FilePropTagMng();
            this._dataFilePropTagMng = new DataFilePropTagMng();
            this._sampleInfoOptionMng = new SampleInfoOptionMng();
        }

        /// <summary>
        ///     プロセスファイルプロパティ情報ブロックを読み込む
        /// </summary>
        /// <returns>成功/失敗</returns>
        internal override IoModuleResult LoadFileProperty()
        {
            // Returns at once, without reading, when the managers checked here report IsLoading.
            if (this._sampleInfoFileMng.IsLoading && this._sampleInfoFileMng.IsLoading && this._filePropTagMng.IsLoading && this._sampleInfoOptionMng.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            List<string> xml;
            // ファイルプロパティストリームを読込，値に変換
            this.LoadStreamContents(out xml);

            // The file property tag is deserialized first because its CodePage decides how the
            // sample sections and the comment are decoded. The thread culture's ANSI code page is
            // used when no tag is found.
            _filePropTagMng.DeserializeXML(xml);
            _dataFilePropTagMng.DeserializeXML(xml);
            FilePropTagObject filePropTag;
            ret = this._filePropTagMng.GetFilePropTagRef(out filePropTag);
            uint codepage = (uint)Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage;
            if (filePropTag != null)
            {
                codepage = filePropTag.CodePage;
            }

            _sampleInfoMng.DeserializeXML(xml, codepage);
            _sampleInfoFileMng.DeserializeXML(xml, codepage);
            _sampleInfoOptionMng.DeserializeXML(xml, codepage);

            IStream stream;
            // ret is overwritten here, so the method's result comes from opening and reading the
            // comment stream, not from the tag lookup above.
            ret = GetStream(STMN_FILECOMMENT, out stream);
            if (Tool.Succeeded(ret))
            {
                // ファイルコメントを読込
                ret = _filePropTagMng.LoadFileComment(stream, codepage);
            }

            CloseStream(stream);
            stream = null;

            return ret;
        }

        /// <summary>
        ///     ファイル情報をクリアする
        /// </summary>
        internal override void ResetFilePropTagMng()
        {
            this._filePropTagMng.Reset();
        }

        /// <summary>
        ///     ファイルプロパティブロックを保存
        /// </summary>
        /// <returns>成功/失敗</returns>
        private IoModuleResult SaveFileProperty()
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            bool isModifiedPropTagMngFlag = (this._filePropTagMng != null && this._filePropTagMng.IsModified);
            bool isModifiedDataFliePropTagMngFlag = (this._dataFilePropTagMng != null && this._dataFilePropTagMng.IsModified);
            bool isModifiedSampleInfoMng = (this._sampleInfoMng != null && this._sampleInfoMng.IsModified);
            bool isModifiedSampleInfoFileMng = (this._sampleInfoFileMng != null && this._sampleInfoFileMng.IsModified);
            bool isModifiedSniO = (this._sampleInfoOptionMng != null && this._sampleInfoOptionMng.IsModified);

            // The stream is rewritten when any of the file property tag, the data file tag, a
            // sample section or the option section changed.
            if (isModifiedPropTagMngFlag || isModifiedDataFliePropTagMngFlag || isModifiedSampleInfoMng || isModifiedSampleInfoFileMng || isModifiedSniO)
            {
                List<string> contents;
                // Stored sections are read back first, so sections of unmodified managers are
                // written out unchanged. With _isSupportCreate, a missing stream starts from an
                // empty list. Otherwise a null list makes the property step fail with E_FAIL.
                ret = LoadStreamContents(out contents);
                if (this._isSupportCreate && contents == null)
                {
                    contents = new List<string>();
                }

                IStream stream = null;
                ret = contents == null ? IoModuleResult.E_FAIL : GetStreamSave(STMN_FILEPROPERTY, out stream);
                if (Tool.Succeeded(ret))
                {
                    if (isModifiedPropTagMngFlag)
                    {
                        _filePropTagMng.SerializeXML(contents);
                    }

                    if (isModifiedDataFliePropTagMngFlag)
                    {
                        _dataFilePropTagMng.SerializeXML(contents);
                    }

                    // In create mode only the file property and data file tag sections are
                    // written. The three sample sections are serialized only when _isSupportCreate
                    // is false.
                    if (!this._isSupportCreate)
                    {
                        if (isModifiedSampleInfoMng)
                        {
                            _sampleInfoMng.SerializeXML(contents);
                        }

                        if (isModifiedSampleInfoFileMng)
                        {
                            _sampleInfoFileMng.SerializeXML(contents);
                        }
                        if (isModifiedSniO)
                        {
                            _sampleInfoOptionMng.SerializeXML(contents);
                        }
                    }

                    // ストリームへ書き出し
                    var s = string.Join(XML_DELIMITER, contents);
                    try
                    {
                        // Sections are joined with the XML declaration line, the same text
                        // SplitStreamInfo splits on, so a reload yields the same list. For
                        // example, sections A and B join to A, the declaration, then B, which
                        // splits back to A and B.
                        var readData = Tool.StringToBytes(s);

                        using (var memstream = new MemoryStream())
                        using (System.IO.BinaryWriter bw = new BinaryWriter(memstream))
                        {
                            // BinaryWriter.Write with a byte array writes the raw bytes with no
                            // length prefix. The stream therefore holds only the encoded text.
                            bw.Write(readData);
                            ret = CompoundFile.WriteStream(stream, memstream.ToArray());
                        }
                    }
                    catch
                    {
                        ret = IoModuleResult.E_FAIL;
                    }
                }

                CloseStream(stream);
                stream = null;

                // The property result is kept so the comment stream is still written after a
                // property failure. That earlier failure is what the method returns. A successful
                // property write returns the comment step's result instead.
                IoModuleResult propertyRet = ret;
                // ファイルコメントの保存
                ret = GetStreamSave(STMN_FILECOMMENT, out stream);
                if (Tool.Succeeded(ret))
                {
                    ret = _filePropTagMng.SaveFileComment(stream);

                    CloseStream(stream);
                }

                stream = null;
                if (Tool.Failed(propertyRet))
                {
                    ret = propertyRet;
                }
            }


            return ret;
        }

        /// <summary>
        ///     サンプル情報を取得
        /// </summary>
        /// <returns>サンプル情報成功用</returns>
        public override SampleInfoObject GetSampleInfoRef()
        {
            SampleInfoObject ret = null;

            if (Tool.Succeeded(LoadFileProperty()))
            {
                // Returns null when LoadFileProperty fails. Otherwise it returns whatever the
                // sample info manager hands out.
                _sampleInfoMng.GetSampleInfoRef(out ret);
            }

            return ret;
        }

        /// <summary>
        ///     サンプル情報を設定
        /// </summary>
        /// <param name="sampleInfo">サンプル情報</param>
        /// <returns></returns>
        internal IoModuleResult SetSampleInfo(SampleInfoObject sampleInfo)
        {
            // sampleInfo must not be null, because CopyTo is called on it directly. Its values are
            // copied onto the loaded object, which is then flagged modified; the object itself is
            // not replaced.
            IoModuleResult ret = LoadFileProperty();

            if (Tool.Succeeded(ret))
            {
                SampleInfoObject sampleInfoSelf;

                ret = _sampleInfoMng.GetSampleInfoRef(out sampleInfoSelf);

                if (Tool.Succeeded(ret))
                {
                    sampleInfo.CopyTo(sampleInfoSelf);

                    sampleInfoSelf.SetModifiedFlag();
                }
            }

            return ret;
        }

        /// <summary>
        ///     サンプル情報ファイル情報を取得
        /// </summary>
        public override SampleInfoFileObject GetSampleInfoFile()
        {
            SampleInfoFileObject ret = null;
            SampleInfoFileObject sampleInfoFile;
            if (Tool.Succeeded(LoadFileProperty()) &&
                Tool.Succeeded(_sampleInfoFileMng.GetSampleInfoFileRef(out sampleInfoFile)))
            {
                // Returns a Clone() of the sample info file. GetSampleInfoRef, by contrast,
                // returns the manager's object.
                ret = sampleInfoFile.Clone(); // クローン
            }

            return ret;
        }

        /// <summary>
        ///     サンプル情報ファイル情報を設定
        /// </summary>
        /// <param name="infoFile">サンプル情報ファイル情報</param>
        /// <returns>成功/失敗</returns>
        internal override IoModuleResult SetSampleInfoFile(SampleInfoFileObject infoFile)
        {
            IoModuleResult ret = LoadFileProperty();

            if (Tool.Succeeded(ret))
            {
                SampleInfoFileObject sampleInfoFile;

                ret = _sampleInfoFileMng.GetSampleInfoFileRef(out sampleInfoFile);

                if (Tool.Succeeded(ret))
                {
                    // infoFile must not be null. Its values are copied onto the loaded sample info
                    // file object, which is then flagged modified.
                    infoFile.CopyTo(sampleInfoFile);

                    sampleInfoFile.SetModifiedFlag();
                }
            }

            return ret;
        }

        /// <summary>
        ///     ファイル情報を取得
        /// </summary>
        /// <returns>成功/失敗</returns>
        internal override FilePropTagObject GetFilePropTag()
        {
            FilePropTagObject ret = null;
            FilePropTagObject filePropertyTag;
            if (Tool.Succeeded(LoadFileProperty()) &&
                Tool.Succeeded(_filePropTagMng.GetFilePropTagRef(out filePropertyTag)))
            {
                // Returns the manager's own tag object. GetFilePropTagRef below returns a Clone()
                // instead.
                ret = filePropertyTag;
            }

            return ret;
        }

        /// <summary>
        /// データファイルプロパティ設定情報を取得する
        /// </summary>
        /// <returns></returns>
        internal override DataFilePropTagObject GetDataFilePropTag()
        {
            DataFilePropTagObject ret = null;
            if (Tool.Succeeded(LoadFileProperty()))
            {
                // Returns null when loading fails. The manager's lookup result is not checked, so
                // ret is whatever it hands out.
                _dataFilePropTagMng.GetDataFilePropTagRef(out ret);
            }
            return ret;
        }

        /// <summary>
        /// ファイル情報を取得
        /// </summary>
        /// <returns>成功/失敗</returns>
        internal override FilePropTagObject GetFilePropTagRef()
        {
            IoModuleResult ret = LoadFileProperty();

            FilePropTagObject p = null;

            if (Tool.Succeeded(ret))
            {
                this._filePropTagMng.GetFilePropTagRef(out p);
            }

            // Returns a Clone() on success. Returns null when loading fails or no tag exists.
            return p != null ? p.Clone() : null;
        }

        /// <summary>
        ///     ファイル情報を設定
        /// </summary>
        /// <param name="filePropTag">ファイル情報</param>
        /// <returns>成功/失敗</returns>
        internal override IoModuleResult SetFilePropTag(FilePropTagObject filePropTag)
        {
            // A null argument is rejected before anything is loaded. If no stored tag exists,
            // nothing is copied and the lookup's result is returned.
            if (filePropTag == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = LoadFileProperty();

            FilePropTagObject filePropertyTagSelf = null;

            if (Tool.Succeeded(ret))
            {
                ret = this._filePropTagMng.GetFilePropTagRef(out filePropertyTagSelf);
            }

            if (Tool.Succeeded(ret) && filePropertyTagSelf != null)
            {
                filePropTag.CopyTo(filePropertyTagSelf);

                filePropertyTagSelf.SetModifiedFlag();
            }

            return ret;
        }

        /// <summary>
        ///     サンプル情報オプションを取得
        /// </summary>
        public override SampleInfoOptionObject GetSampleInfoOptionRef()
        {
            SampleInfoOptionObject ret = null;

            if (Tool.Succeeded(LoadFileProperty()))
            {
                _sampleInfoOptionMng.GetSampleInfoOptionRef(out ret);
            }

            return ret;
        }

        /// <summary>
        ///     サンプル情報オプションを設定
        /// </summary>
        /// <param name="sampleInfoOption">サンプル情報オプション</param>
        internal override IoModuleResult SetSampleInfoOption(SampleInfoOptionObject sampleInfoOption)
        {
            if (sampleInfoOption == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Same load-then-copy pattern as SetFilePropTag, applied to the option section. A null
            // argument is rejected with E_INVALIDARG.
            IoModuleResult ret = LoadFileProperty();

            SampleInfoOptionObject sampleInfoOptionSelf = null;

            if (Tool.Succeeded(ret))
            {
                ret = _sampleInfoOptionMng.GetSampleInfoOptionRef(out sampleInfoOptionSelf);
            }

            if (Tool.Succeeded(ret) && sampleInfoOptionSelf != null)
            {
                sampleInfoOption.CopyTo(sampleInfoOptionSelf);

                sampleInfoOptionSelf.SetModifiedFlag();
            }

            return ret;
        }

        /// <summary>
        /// ストリームに格納されている情報を区切り子で分割する
        /// </summary>
        /// <param name="info">_FilePropertyストリームの情報</param>
        /// <returns>情報項目</returns>
        private List<string> SplitStreamInfo(byte[] info)
        {
            // Splits on the XML declaration and drops empty pieces, so a leading declaration or
            // two adjacent ones produce no empty section. For example, declaration, A,
            // declaration, B gives the list A, B.
            return Tool.DataToString(info).Split(XML_DELIMITERARY, StringSplitOptions.None).Where(x => x.Length > 0).ToList();
        }

        /// <summary>
        ///     ファイルプロパティストリーム情報を読込
        /// </summary>
        /// <param name="infoList">ストリーム情報</param>
        /// <returns>成功/失敗</returns>
        private IoModuleResult LoadStreamContents(out List<string> infoList)
        {
            // infoList stays null when the stream is missing or the read throws. The exception is
            // caught, so ret reports only whether GetStream succeeded.
            infoList = null;

            IoModuleResult ret;
            IStream stream;
            ret = GetStream(STMN_FILEPROPERTY, out stream);

            if (Tool.Succeeded(ret) && stream != null)
            {
                try
                {
                    var dataContent = CompoundFile.ReadStream(stream);
                    infoList = this.SplitStreamInfo(dataContent);
                }
                catch
                {
                }
            }

            CloseStream(stream);
            stream = null;

            return ret;
        }

        /// <summary>
        ///     監査証跡情報のストリームデータを読込
        /// </summary>
        /// <param name="srcObj">オブジェクト</param>
        /// <param name="sampleInfoMng">サンプル情報管理クラス(読込後の格納先)</param>
        /// <param name="sampleInfoFileMng">サンプル情報ファイル情報管理クラス(読込後の格納先)</param>
        /// <returns>成功/失敗</returns>
        internal override IoModuleResult LoadAuditTrailStreamContents(LssStgObject srcObj, ref SampleInfoMng sampleInfoMng, ref SampleInfoFileMng sampleInfoFileMng)
        {

            List<string> infoList = null;


            // ファイルプロパティストリームの読込

            IStream targetStream;
            // Reads the source object's audit-trail property stream rather than this object's.
            // infoList stays null if that stream is missing or unreadable.
            if (Tool.Succeeded(srcObj.GetStreamAudittrail("File Property", out targetStream)) && targetStream != null)
            {
                try
                {
                    byte[] dataContent = CompoundFile.ReadStream(targetStream);
                    // ストリームを文字列トークンに変換
                    infoList = this.SplitStreamInfo(dataContent);
                }
                catch
                {
                }
            }

            // ストリームを閉じる
            srcObj.CloseStream(targetStream);
            targetStream = null;

            FilePropTagObject filePropTag;
            // The code page comes from this object's current file property tag; LoadFileProperty
            // is not called here. Either target manager may be null to skip it.
            IoModuleResult ret = _filePropTagMng.GetFilePropTagRef(out filePropTag);

            // データの設定

            if (sampleInfoMng != null)
                sampleInfoMng.DeserializeXML(infoList, filePropTag.CodePage);

            if (sampleInfoFileMng != null)
                sampleInfoFileMng.DeserializeXML(infoList, filePropTag.CodePage);

            return ret;
        }

        /// <summary>
        ///     編集用インターフェースの取得
        /// </summary>
        /// <returns>成功/失敗</returns>
        internal override IFileProperty GetFilePropertyInterface()
        {
            // Hands out the manager itself, so edits through IFileProperty act on the loaded state
            // that the save path writes.
            IoModuleResult ret = LoadFileProperty();

            if (Tool.Succeeded(ret))
            {
                return _filePropTagMng;
            }

            return null;
        }

        #region FilePropertyをファイルプロパティのストリームで操作

        /// <summary>
        ///     ファイルプロパティのストリーム情報を転送
        /// </summary>
        /// <param name="filePropertyObj">のロードしたファイル。コピー元。</param>
        /// <returns>
        ///     成功/失敗
        /// </returns>
        internal override IoModuleResult SetFilePropertyStream(FilePropertyObject filePropertyObj)
        {
            // Copies the source's raw property stream over this object's. The result is S_FALSE
            // when the source has no stream, E_FAIL when the destination cannot be opened, and
            // otherwise StreamCopyTo's result. Only whether a stream came back is checked, not the
            // GetStream and GetStreamSave results.
            IoModuleResult ret = IoModuleResult.E_FAIL;

            IStream src;
            filePropertyObj.GetStream("File Property", out src);
            if (src != null)
            {
                IStream dest;
                this.GetStreamSave(STMN_FILEPROPERTY, out dest);
                if (dest != null)
                {
                    ret = CompoundFile.StreamCopyTo(src, dest);
                    CloseStream(dest);
                }

                filePropertyObj.CloseStream(src);
            }
            else
            {
                ret = IoModuleResult.S_FALSE;
            }

            return ret;
        }

        #endregion

        #region AuditTrailの処理

        /// <summary>
        ///     監査証跡情報リスト取得(プロセスファイル用)
        /// </summary>
        /// <param name="auditTrailList">成功/失敗</param>
        internal override IoModuleResult GetFilePropertyAuditTrailListForProcFile(out List<AuditTrailContents> auditTrailList)
        {
            // The out list starts empty and is passed by ref to UpdateAudittrailContentsProc with
            // false as its first argument. That call's result is returned.
            auditTrailList = new List<AuditTrailContents>();

            return this.UpdateAudittrailContentsProc(false, ref auditTrailList);
        }

        #endregion
    }
}
