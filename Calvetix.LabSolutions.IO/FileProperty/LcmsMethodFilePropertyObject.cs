/*
 * Stores the method-file property data as XML fragments in one storage stream, and keeps a
 * separate file-comment stream next to it. Two managers share the fragment list read from that
 * stream: _filePropTagMng and _methodFilePropTagMng. LoadMethodFileProperty fills them on first
 * need. It is reached through the getters and the NewGuid methods, and it returns early once both
 * managers report IsLoading. A save re-reads the stream and lets each modified manager replace or
 * append its own fragment, then writes the joined text back; SaveCompleted then clears the flags.
 * SwitchTargetStream chooses the stream names for all later reads, writes and copies, but it does
 * not reload managers that are already loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// メソッドファイルのファイルプロパティを保持するクラス
    /// </summary>
    public class LcmsMethodFilePropertyObject : MethodFilePropertyObject
    {
        #region 定数
        /// <summary>
        /// The first pair of stream names is used by default; the second pair replaces it after
        /// SwitchTargetStream(true).
        /// </summary>
        private const String STMN_FILEPROPERTY = "File Property";
        private const String STMN_FILECOMMENT = "File Comment";
        private const String STMN_METHODFILEPROPERTY = "Method File Property";
        private const String STMN_METHODFILECOMMENT = "Method File Comment";
        #endregion
        #region 変数
        /// <summary>
        /// Both managers are created in the constructor and are not reassigned in this class, so
        /// later code calls them without a null check.
        /// </summary>
        private FilePropTagMng _filePropTagMng;
        private MethodFilePropTagMng _methodFilePropTagMng;
        #endregion

        #region プロパティ

        /// <summary>
        /// 読込可能かどうかを取得する
        /// </summary>
        /// <returns>すでに読み込まれている、または 新規作成されたファイルであれば読込可能</returns>
        internal override Boolean IsReadable()
        {
            // Reports readable before anything is read, because loading happens lazily on first
            // access.
            return true;
        }

        /// <summary>
        /// 変更があったかどうかを示す値を取得する
        /// </summary>
        /// <returns>変更がある場合 True、変更がない場合 Falseを返す</returns>
        internal override Boolean IsModified
        {
            get
            {
                // The method manager reports false while it holds no tag, so nothing counts as
                // modified before the first load.
                return _filePropTagMng.IsModified || _methodFilePropTagMng.IsModified;
            }
        }

        /// <summary>
        /// 各種保持情報の保存を行う
        /// </summary>
        /// <returns>保存できた場合 S_OKを返す</returns>
        internal override IoModuleResult SaveProc()
        {
            // Writes to storage only when a manager is modified; the modified flags stay set until
            // SaveCompleted runs.
            return SaveMethodFileProperty();
        }

        /// <summary>
        /// 保存の終了を行う
        /// </summary>
        /// <returns>終了処理が完了していれば S_OKを返す</returns>
        internal override IoModuleResult SaveCompleted()
        {
            // Flags are cleared here and not in SaveProc, so IsModified keeps reporting the
            // pending changes until this is called.
            this._filePropTagMng.ClearModifiedFlag();
            this._methodFilePropTagMng.ClearModifiedFlag();

            return IoModuleResult.S_OK;
        }
        #endregion

        #region メソッドファイルプロパティストリーム情報

        #region 文字列の区切り
        /// <summary>
        /// The XML declaration line is placed between fragments on save; the array form below is
        /// the shape String.Split needs to split on a string.
        /// </summary>
        private readonly String XML_DELIMITER = "<?xml version=\"1.0\"?>\r\n";
        private readonly String[] XML_DELIMITERARY = new String[] { "<?xml version=\"1.0\"?>\r\n" };
        #endregion

        /// <summary>
        /// These start on the method-file stream names, and SwitchTargetStream reassigns them.
        /// </summary>
        private String _modifiable_STMN_FILEPROPERTY = STMN_FILEPROPERTY;
        private String _modifiable_STMN_FILECOMMENT = STMN_FILECOMMENT;
        
        /// <summary>
        /// "メソッドファイルプロパティ"ストリームを読み込みます
        /// </summary>
        private IoModuleResult LoadMethodFileProperty()
        {
            // すでにインスタンスが生成されていたら処理終了
            if (_filePropTagMng.IsLoading && _methodFilePropTagMng.IsLoading)
            {
                return IoModuleResult.S_OK;
            }


            IoModuleResult retFunc = IoModuleResult.S_OK;

            // 情報を格納するストリームを取得する
            List<string> infoList;
            // A missing or unreadable stream leaves infoList null. DeserializeXML still gives the
            // method manager a fresh default tag, so its IsLoading becomes true.
            LoadStreamContents(out infoList);
            // プロパティに書き出し
            _filePropTagMng.DeserializeXML(infoList);
            // Both managers read from the same list, and each picks out its own fragment; the
            // method manager takes the first entry starting with "<MethodFileProperty>".
            _methodFilePropTagMng.DeserializeXML(infoList);


            // ファイルプロパティ管理を取得
            FilePropTagObject filePropTagRef;
            retFunc = _filePropTagMng.GetFilePropTagRef(out filePropTagRef);
            // デフォルトの ANSI コードページを取得
            uint codePage = (uint)System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage;
            // When no tag is held, the current thread culture's ANSI code page is used to decode
            // the comment, for example 1252 under en-US.
            if (filePropTagRef != null)
            {
                // 保存されているコードページを取得
                codePage = filePropTagRef.CodePage;
            }

            // "メソッドファイルコメント"ストリームを取得
            IStream com;
            // If the comment stream cannot be opened, that failure becomes this method's result.
            // Callers such as GetMethodFilePropTagRef then treat the whole load as failed, even
            // though the fragments were deserialized.
            retFunc = GetStream(_modifiable_STMN_FILECOMMENT, out com);
            if (Tool.Succeeded(retFunc))
            {
                // ファイルコメントの読込(パラメータのコードページで SetAnsiString を行う)
                retFunc = _filePropTagMng.LoadFileComment(com, codePage);
            }
            // The stream is closed on both the success and failure paths before returning.
            CloseStream(com); com = null;

            return retFunc;
        }

        /// <summary>
        /// メソッドファイルプロパティ情報の保存を行います
        /// </summary>
        private IoModuleResult SaveMethodFileProperty()
        {
            IoModuleResult retFunc = IoModuleResult.S_OK;
            Boolean isFilePropModified = (_filePropTagMng != null && _filePropTagMng.IsModified) ? true : false;
            Boolean isMethodFilePropModified = (_methodFilePropTagMng != null && _methodFilePropTagMng.IsModified) ? true : false;
            if (isFilePropModified || isMethodFilePropModified)
            {
                //保存先ストリームの取得
                List<string> infoList;
                // The stream is re-read so that fragments not owned by either manager survive the
                // rewrite unchanged.
                retFunc = LoadStreamContents(out infoList);
                // A missing stream is treated as an empty list. A stream that exists but could not
                // be read stops the save. Otherwise the result code from the load is overwritten below.
                if (infoList == null)
                {
                    IStream existing = GetFilePropertyStream();
                    if (existing != null)
                    {
                        CloseStream(existing); existing = null;
                        return IoModuleResult.E_FAIL;
                    }
                    infoList = new List<string>();
                }

                IStream com;
                // Opening the stream for writing replaces the load result, so the method's result
                // from here on depends only on this call and the write.
                retFunc = GetStreamSave(_modifiable_STMN_FILEPROPERTY, out com);
                if (Tool.Succeeded(retFunc))
                {
                    //ストリームデータ(構造体)を文字配列にコンバート
                    if (isFilePropModified) _filePropTagMng.SerializeXML(infoList);
                    // Only a modified manager rewrites its fragment. The list is then joined with
                    // the delimiter, so ["A","B"] becomes "A", the declaration line, then "B".
                    if (isMethodFilePropModified) _methodFilePropTagMng.SerializeXML(infoList);

                    //リストを区切り文字で結合する
                    String info = String.Join(XML_DELIMITER, infoList);


                    // Exceptions while converting or writing make the save fail.
                    try
                    {
                        byte[] infoBin = Tool.StringToBytes(info);
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                        {
                            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms))
                            {
                                // Write(byte[]) adds no length prefix, so the storage stream
                                // receives exactly the converted bytes.
                                writer.Write(infoBin);
                                retFunc = CompoundFile.WriteStream(com, ms.ToArray());
                            }
                        }

                    }
                    catch
                    {
                        retFunc = IoModuleResult.E_FAIL;
                    }
                }
                // The write stream is closed whether or not the write succeeded.
                CloseStream(com); com = null;
            }
            // When neither manager is modified, S_OK is returned without touching storage.
            return retFunc;
        }

        /// <summary>
        /// メソッドファイルプロパティ情報オブジェクトを取得する
        /// </summary>
        /// <returns>メソッドファイルプロパティ情報オブジェクト</returns>
        private MethodFilePropTagObject GetMethodFilePropTagRef()
        {
            // The live tag object is returned, not a copy, so NewGuid changes go straight into
            // what the next save serializes; the result is null when loading fails.
            MethodFilePropTagObject methodFilePropTag = null;

            MethodFilePropTagObject methodFilePropTagRef;
            if (Tool.Succeeded(this.LoadMethodFileProperty()) &&
                Tool.Succeeded(this._methodFilePropTagMng.GetMethodFilePropTagRef(out methodFilePropTagRef)))
            {
                methodFilePropTag = methodFilePropTagRef;
            }

            return methodFilePropTag;
        }
        #region 文字列読込
        /// <summary>
        /// ストリーム中の情報を分割
        /// </summary>
        /// <param name="info">文字列を含むバイト配列</param>
        /// <returns>ストリームデータ(構造体)を文字配列にコンバート</returns>
        private List<string> SplitStreamInfo(byte[] info)
        {
            // Empty pieces are dropped. A leading delimiter followed by "A" splits into ["", "A"]
            // and leaves ["A"], while "A", the delimiter, then "B" gives ["A","B"].
            return Tool.DataToString(info).Split(XML_DELIMITERARY, StringSplitOptions.None).Where(x => x.Length > 0).ToList();
        }

        /// <summary>
        /// ストリーム中の文字列を取得
        /// </summary>
        /// <param name="infoList">文字列リストを取得</param>
        /// <returns>HRESULT</returns>
        private IoModuleResult LoadStreamContents(out List<String> infoList)
        {
            // infoList stays null unless the read and the split both succeed.
            infoList = null;
            IoModuleResult retFunc;

            // ストリームを取得
            IStream com;
            // retFunc reflects only the opening of the stream. A read or split exception is caught
            // and still returns this code with a null list, a case SaveMethodFileProperty detects
            // by probing the stream again.
            retFunc = GetStream(_modifiable_STMN_FILEPROPERTY, out com);
            if (Tool.Succeeded(retFunc) && com != null)
            {
                try
                {
                    // モードの読込
                    byte[] infoData = CompoundFile.ReadStream(com);
                    infoList = SplitStreamInfo(infoData);
                }
                catch { }
            }
            CloseStream(com); com = null;
            return retFunc;
        }

        internal override IoModuleResult NewGuidInstumentParamUpdateID()
        {
            IoModuleResult retFunc = IoModuleResult.S_OK;
            // Loads lazily if needed, then replaces one ID with a fresh GUID and marks the tag
            // modified so the next save rewrites its fragment. Returns E_FAIL when no tag can be
            // obtained.
            MethodFilePropTagObject methodFilePropTag = GetMethodFilePropTagRef();

            if (methodFilePropTag != null)
            {
                methodFilePropTag.InstumentParamUpdateID = Guid.NewGuid();
                methodFilePropTag.SetModifiedFlag();
            }
            else
            {
                retFunc = IoModuleResult.E_FAIL;
            }
            return retFunc;
        }

        internal override IoModuleResult NewGuidAnalysisParamUpdateID()
        {
            IoModuleResult retFunc = IoModuleResult.S_OK;
            // Same pattern as NewGuidInstumentParamUpdateID, but it changes only the analysis
            // parameter ID.
            MethodFilePropTagObject methodFilePropTag = GetMethodFilePropTagRef();

            if (methodFilePropTag != null)
            {
                methodFilePropTag.AnalysisParamUpdateID = Guid.NewGuid();
                methodFilePropTag.SetModifiedFlag();
            }
            else
            {
                retFunc = IoModuleResult.E_FAIL;
            }
            return retFunc;
        }

        internal override IoModuleResult NewGuidCalCurveParamUpdateID()
        {
            IoModuleResult retFunc = IoModuleResult.S_OK;
            // Same pattern as NewGuidInstumentParamUpdateID, but it changes only the calibration
            // curve ID.
            MethodFilePropTagObject methodFilePropTag = GetMethodFilePropTagRef();

            if (methodFilePropTag != null)
            {
                methodFilePropTag.CalCurveParamUpdateID = Guid.NewGuid();
                methodFilePropTag.SetModifiedFlag();
            }
            else
            {
                retFunc = IoModuleResult.E_FAIL;
            }
            return retFunc;
        }

        internal override Calvetix.LabSolutions.IO.FileProperty.IFileProperty GetFilePropertyInterface()
        {
            // Returns the manager itself, not a copy, or null when the load fails, including when
            // the comment stream cannot be opened.
            if (Tool.Succeeded(this.LoadMethodFileProperty()))
            {
                return this._filePropTagMng;
            }

            return null;
        }

        internal override void SwitchTargetStream(bool isDataFile)
        {
            // Only the names change here; data already loaded into the managers is kept, while
            // later saves and copies use the new streams.
            if (isDataFile)
            {
                _modifiable_STMN_FILEPROPERTY = STMN_METHODFILEPROPERTY;
                _modifiable_STMN_FILECOMMENT = STMN_METHODFILECOMMENT;
            }
            else
            {
                _modifiable_STMN_FILEPROPERTY = STMN_FILEPROPERTY;
                _modifiable_STMN_FILECOMMENT = STMN_FILECOMMENT;
            }
        }

        internal override FilePropTagObject GetMethodFilePropTag()
        {
            FilePropTagObject filePropRef = null;

            FilePropTagObject filePropRef2;
            // Returns a Clone() of the tag held by _filePropTagMng rather than the live object;
            // the result is null when the load or the lookup fails.
            if (Tool.Succeeded(LoadMethodFileProperty()) &&
                Tool.Succeeded(this._filePropTagMng.GetFilePropTagRef(out filePropRef2)))
            {
                // クローンを返す
                filePropRef = filePropRef2.Clone();
            }

            return filePropRef;
        }

        internal override IStream GetFilePropertyStream()
        {
            IStream filePropertyStream;
            // The open result is not checked, so null means the stream could not be opened.
            // Callers close the returned stream through CloseStream on this object.
            GetStream(_modifiable_STMN_FILEPROPERTY, out filePropertyStream);

            return filePropertyStream;
        }

        internal override IoModuleResult SetFilePropertyStream(MethodFilePropertyObject methodFilePropertyObj, Boolean isNeededFileComment)
        {
            IoModuleResult retFunc = IoModuleResult.S_OK;
            IStream to = null;

            // The copy goes directly from stream to stream and bypasses this object's managers, so
            // tags already loaded here keep their old values.
            IStream from = methodFilePropertyObj.GetFilePropertyStream();
            if (from != null)
			{
                GetStreamSave(_modifiable_STMN_FILEPROPERTY, out to);
                if (to != null)
                {
                    retFunc = CompoundFile.StreamCopyTo(from, to);
                    CloseStream(to); to = null;
                }
                else
                    retFunc = IoModuleResult.E_FAIL;

                methodFilePropertyObj.CloseStream(from); from = null;
            }
            else
                retFunc = IoModuleResult.S_FALSE;


            // A failed property copy returns before the comment stream is touched.
            if (Tool.Failed(retFunc))
                return retFunc;


            if (isNeededFileComment)
            {
                // This opens the comment stream on methodFilePropertyObj, which also closes it below.
                LcmsMethodFilePropertyObject source = methodFilePropertyObj as LcmsMethodFilePropertyObject;
                // The source's comment stream is opened under the source's own current name. A
                // source switched to data-file names can therefore be copied into a target that
                // uses method-file names.
                from = (source != null) ? source.GetFileCommentStream() : null;
                if (from != null)
                {
                    GetStreamSave(_modifiable_STMN_FILECOMMENT, out to);
                    if (to != null)
                    {
                        retFunc = CompoundFile.StreamCopyTo(from, to);
                        CloseStream(to); to = null;
                    }
                    else
                        retFunc = IoModuleResult.E_FAIL;

                    methodFilePropertyObj.CloseStream(from); from = null;

                }
            }


            return retFunc;
        }

        /// <summary>
        /// This method is private, but SetFilePropertyStream can still call it on the source
        /// instance because C# applies private access per type.
        /// </summary>
        private IStream GetFileCommentStream()
        {
            IStream fileCommentStream;
            GetStream(_modifiable_STMN_FILECOMMENT, out fileCommentStream);

            return fileCommentStream;
        }

        #endregion

        #region 初期化メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LcmsMethodFilePropertyObject()
        {
            this._myStorageName = "";
            // Neither manager holds a tag yet; their tags are created at the first lazy load.
            this._filePropTagMng = new FilePropTagMng();
            this._methodFilePropTagMng = new MethodFilePropTagMng();
        }
        #endregion
        #endregion
    }
}
