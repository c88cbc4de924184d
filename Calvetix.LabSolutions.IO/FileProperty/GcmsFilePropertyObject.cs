/*
 * Gives access to file-property metadata kept in two streams of a compound file. The binary "File
 * Property" stream holds five sections in fixed order: header tag, data tag, sample info,
 * sample-info file and sample-info option. The "File Comment" stream holds the user comment.
 * Loading is lazy: each getter and setter first calls LoadFileProperty, which returns early once
 * the managers report loaded data. Saving rewrites the property stream whenever a checked manager
 * is modified, but rewrites the comment stream only when the header manager is. SaveCompleted then
 * clears the flags. The Ref getters hand out live objects, so edits through them are saved, while
 * GetSampleInfoFile returns a clone.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using System.Windows;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// このクラスは、GCMSのファイルプロパティ情報へのアクセス提供を目的とするクラスです。
    /// ファイルプロパティにアクセスするクラスは、このクラスを作成して使用します。
    /// </summary>
    public class GcmsFilePropertyObject : FilePropertyObject
    {
        #region // Constant variable definition
        /// <summary>
        /// メタデータのストリーム名
        /// </summary>
        private const string STMN_FILEPROPERTY = "File Property";

        /// <summary>
        /// ユーザーコメントのストリーム名
        /// </summary>
        private const string STMN_FILECOMMENT = "File Comment";
        #endregion

        #region // Private variable definition
        /// <summary>
        /// Owns the header tag and the user comment. GetFilePropertyInterface also exposes it as
        /// IFileProperty.
        /// </summary>
        private FilePropTagMng _filePropTagMng;

        /// <summary>
        /// Holds the data-tag section, which sits between the header and sample info in the binary
        /// stream. IsModified, CopyObject and SaveCompleted do not include it.
        /// </summary>
        private DataFilePropTagMng _dataFilePropTagMng;

        /// <summary>
        /// Holds the option section. On load, its Option1 is copied into the sample info's
        /// TrayName.
        /// </summary>
        private SampleInfoOptionMng _sampleInfoOptionMng;

        #endregion

        #region //Public methods definition
        internal override bool IsReadable()
        {
            return true;
        }
        #endregion

        #region //Property
        internal override bool IsModified
        {
            get
            {
                // True when any of the four managers has unsaved changes. SaveFileProperty uses
                // the same flags to decide whether to write the property stream.
                return _sampleInfoMng.IsModified || _sampleInfoFileMng.IsModified || _sampleInfoOptionMng.IsModified || _filePropTagMng.IsModified;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// このクラスのコンストラクタ
        /// </summary>
        public GcmsFilePropertyObject()
        {
            _myStorageName = "";
            // _sampleInfoMng and _sampleInfoFileMng are inherited fields. Each manager is created
            // once here and kept for the object's lifetime.
            _sampleInfoMng = new SampleInfoMng();
            _sampleInfoFileMng = new SampleInfoFileMng();
            _filePropTagMng = new FilePropTagMng();
            _dataFilePropTagMng = new DataFilePropTagMng();
            _sampleInfoOptionMng = new SampleInfoOptionMng();
        }
        #endregion

        #region // Internal methods definition
        #region// Implementation of method defined in base class

        /// <summary>
        /// Copies four sections by value from the source into this object's own instances, using
        /// the Set methods in order. It stops at the first missing section or failed set, leaving
        /// earlier sections already copied. The data-tag section is not copied.
        /// </summary>
        internal override IoModuleResult CopyObject(LssStgObject fromObj, bool isResetModifiedFlag, bool isNotCopyResult = false)
        {
            IoModuleResult hr;

            if (fromObj == null)
                return IoModuleResult.E_INVALIDARG;

            FilePropertyObject source = (FilePropertyObject)fromObj; // since there's only one usage, it's faster than GetLssStgObject("Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject")

            IoModuleResult ret = IoModuleResult.S_OK;
            SampleInfoObject sampleInfo = source.GetSampleInfoRef();
            if (sampleInfo == null)
                return IoModuleResult.E_FAIL;
            ret = SetSampleInfo(sampleInfo);
            if (Tool.Failed(ret))
                return ret;

            SampleInfoFileObject sampleInfoFile = source.GetSampleInfoFileRef();
            if (sampleInfoFile == null)
                return IoModuleResult.E_FAIL;
            ret = SetSampleInfoFile(sampleInfoFile);
            if (Tool.Failed(ret))
                return ret;

            FilePropTagObject filePropTag = source.GetFilePropTagRef();
            if (filePropTag == null)
                return IoModuleResult.E_FAIL;
            ret = SetFilePropTag(filePropTag);
            if (Tool.Failed(ret))
                return ret;

            SampleInfoOptionObject infoOption = source.GetSampleInfoOptionRef();
            if (infoOption == null)
                return IoModuleResult.E_FAIL;
            ret = SetSampleInfoOption(infoOption);
            if (Tool.Failed(ret))
                return ret;

            // The setters mark each copy as modified. Clearing the flags makes the copy look
            // unchanged, so a later save skips writing it.
            if (isResetModifiedFlag)
            {
                this._sampleInfoMng.ClearModifiedFlag();
                this._sampleInfoFileMng.ClearModifiedFlag();
                this._filePropTagMng.ClearModifiedFlag();
                this._sampleInfoOptionMng.ClearModifiedFlag();
            }
            return (hr = ret);
        }

        /// <summary>
        /// メタデータを読み込む
        /// </summary>
        /// <returns>処理結果</returns>
        internal override IoModuleResult LoadFileProperty()
        {
            // Returning early keeps unsaved edits made through live references. Deserializing
            // again would replace those objects with freshly read ones.
            if (this._sampleInfoFileMng.IsLoading
                && this._sampleInfoFileMng.IsLoading
                && this._filePropTagMng.IsLoading
                && this._sampleInfoOptionMng.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            // Starting value only. It is replaced by the header's CodePage whenever the header
            // object exists after deserializing.
            uint codePage = (uint)Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage;                 //言語のコードページを取得する

            IoModuleResult hr;
            byte[] readData = null;
            IStream stream;

            // A failed GetStream leaves hr failed and skips all loading. A successful call that
            // yields no stream leads to the empty defaults below.
            hr = GetStream(GcmsFilePropertyObject.STMN_FILEPROPERTY, out stream);
            if (Tool.Succeeded(hr) && stream != null)
            {
                // readData stays null when the stream is null, which selects the empty-default
                // branch.
                hr = LoadStreamFileProperty(out readData, stream);
            }

            if (Tool.Succeeded(hr))
            {
                if (readData != null)
                {
                    // One reader is shared by every deserializer, and each reads its section from
                    // the current position. This call order must match the write order in
                    // SaveFileProperty.
                    using (BinaryReader binReader = new BinaryReader(new MemoryStream(readData)))
                    {
                        // The header is read first because its CodePage is needed to decode the
                        // sample info and sample-info file sections.
                        this._filePropTagMng.DeserializeBinary(binReader, readData);
                        FilePropTagObject filePropTag;
                        hr = this._filePropTagMng.GetFilePropTagRef(out filePropTag);
                        if (filePropTag != null)
                        {
                            codePage = filePropTag.CodePage;
                        }
                        this._dataFilePropTagMng.DeserializeBinary(binReader, readData);
                        this._sampleInfoMng.DeserializeBinary(binReader, readData, codePage);
                        this._sampleInfoFileMng.DeserializeBinary(binReader, readData, codePage);
                        this._sampleInfoOptionMng.DeserializeBinary(binReader, readData);

                        SampleInfoObject sampleInfoObj; SampleInfoOptionObject sampleInfoOptionObj;
                        // TrayName is set only when both references come back successfully.
                        if (Tool.Succeeded(this._sampleInfoMng.GetSampleInfoRef(out sampleInfoObj))
                            && Tool.Succeeded(this._sampleInfoOptionMng.GetSampleInfoOptionRef(out sampleInfoOptionObj)))
                        {
                            sampleInfoObj.TrayName = sampleInfoOptionObj.Option1;
                        }
                    }
                }
                else
                {
                    // With no stored data, every section gets defaults so that IsLoading turns
                    // true and later calls do not try to load again.
                    this._filePropTagMng.DeserializeXML(null);      // Set Empty Header.
                    FilePropTagObject filePropTag;
                    hr = this._filePropTagMng.GetFilePropTagRef(out filePropTag);
                    if (filePropTag != null)
                    {
                        codePage = filePropTag.CodePage;
                    }
                    this._dataFilePropTagMng.DeserializeBinary(null, null);
                    this._sampleInfoMng.DeserializeXML(null, codePage);      // Set Empty Header.
                    this._sampleInfoFileMng.DeserializeXML(null, codePage);      // Set Empty Header.
                    this._sampleInfoOptionMng.DeserializeXML(null, codePage);      // Set Empty Header.
                }
            }
            // The property stream is closed before the comment stream is opened.
            CloseStream(stream);
            stream = null;

            if (Tool.Succeeded(hr))
            {
                hr = GetStream(GcmsFilePropertyObject.STMN_FILECOMMENT, out stream);
            }

            // The comment is decoded with the same code page as the sample info. Its result is not
            // checked, so a comment read failure does not change hr.
            if (Tool.Succeeded(hr) && stream != null)
            {
                this._filePropTagMng.LoadFileComment(stream, codePage);
            }

            CloseStream(stream);
            stream = null;
            return hr;
        }

        /// <summary>
        /// Because LoadFileProperty returns early only when the header manager also reports loaded,
        /// dropping the header makes the next call reload every section.
        /// </summary>
        internal override void ResetFilePropTagMng()
        {
            this._filePropTagMng.Reset();
        }

        /// <summary>
        /// Reads the whole stream into memory. Any exception becomes E_FAIL, with readData left
        /// null.
        /// </summary>
        private IoModuleResult LoadStreamFileProperty(out byte[] readData, IStream stream)
        {
            readData = null;
            if (stream == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult hr = IoModuleResult.S_OK;
            try
            {
                readData = CompoundFile.ReadStream(stream);
            }
            catch (Exception)
            {
                hr = IoModuleResult.E_FAIL;
            }

            return hr;
        }

        internal override IoModuleResult SaveProc()
        {
            return SaveFileProperty();
        }

        private IoModuleResult SaveFileProperty()
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            // The header flag is captured before writing because it also decides whether the
            // comment stream is rewritten.
            bool isChangedCommentData = _filePropTagMng != null ? _filePropTagMng.IsModified : false;
            bool isChangedMetadata = _sampleInfoMng != null ? _sampleInfoMng.IsModified : false;
            bool isChangedFileMetadata = _sampleInfoFileMng != null ? _sampleInfoFileMng.IsModified : false;
            bool isChangedOptionMetadata = _sampleInfoOptionMng != null ? _sampleInfoOptionMng.IsModified : false;
            // Any single change rewrites the whole property stream, with all five sections in the
            // order LoadFileProperty reads them.
            if (isChangedMetadata | isChangedFileMetadata | isChangedOptionMetadata | isChangedCommentData)
            {
                IStream stream;
                hr = GetStreamSave(GcmsFilePropertyObject.STMN_FILEPROPERTY, out stream);
                if (Tool.Succeeded(hr))
                {
                    try
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            using (var writer = new BinaryWriter(memoryStream))
                            {
                                // The results of the individual serializers are not checked; only
                                // the WriteStream result ends up in hr.
                                this._filePropTagMng.SerializeBinary(writer);
                                this._dataFilePropTagMng.SerializeBinary(writer);
                                this._sampleInfoMng.SerializeBinary(writer);
                                this._sampleInfoFileMng.SerializeBinary(writer);
                                this._sampleInfoOptionMng.SerializeBinary(writer);
                                hr = CompoundFile.WriteStream(stream, memoryStream.ToArray());
                            }
                        }

                    }
                    catch (Exception)
                    {
                        hr = IoModuleResult.E_FAIL;
                    }
                }
                // The stream is closed whether or not the write succeeded.
                CloseStream(stream);
                stream = null;
            }
            
            // Runs only when the header manager is modified and the property save succeeded. A
            // change to any header field, not only the comment, rewrites the comment stream.
            if (isChangedCommentData && Tool.Succeeded(hr))
            {
                IStream stream;
                hr = GetStreamSave(GcmsFilePropertyObject.STMN_FILECOMMENT, out stream);
                if (Tool.Succeeded(hr))
                {
                    try
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            using (var writer = new BinaryWriter(memoryStream))
                            {
                                // The bytes are written to the stream only if the comment
                                // serialized without error.
                                hr = this._filePropTagMng.SerializeFileComment(writer);
                                if (Tool.Succeeded(hr))
                                {
                                    hr = CompoundFile.WriteStream(stream, memoryStream.ToArray());
                                }
                            }
                        }

                    }
                    catch (Exception)
                    {
                        hr = IoModuleResult.E_FAIL;
                    }
                }
                CloseStream(stream);
                stream = null;
            }

            return hr;

        }

        /// <summary>
        /// Clears the four flags after a finished save so IsModified turns false. The data-tag
        /// manager's flag is not cleared here.
        /// </summary>
        internal override IoModuleResult SaveCompleted()
        {
            this._filePropTagMng.ClearModifiedFlag();
            this._sampleInfoMng.ClearModifiedFlag();
            this._sampleInfoFileMng.ClearModifiedFlag();
            this._sampleInfoOptionMng.ClearModifiedFlag();

            return IoModuleResult.S_OK;
        }
        #endregion// Implementation of method defined in base class
        #endregion// Internal methods definition

        #region// Public methods definition
        //GCMS独自メソッド定義

        /// <summary>
        /// 測定情報クラスの参照ポインタを取得する
        /// </summary>
        /// この参照ポインタを介して行われるクラス内パラメータに対する操作は、
        /// 本クラス内に保持されるパラメータを直接操作するものである。
        /// なお、本クラスのパラメータを外部から直接的に操作することは
        /// このメソッドを除き不可能である。
        /// <returns>SampleInfoクラスの参照ポインタ</returns>
        public override SampleInfoObject GetSampleInfoRef()
        {
            // Returns the live object, or null when loading fails.
            SampleInfoObject sampleInfo = null;
            if (Tool.Succeeded(LoadFileProperty()))
            {
                this._sampleInfoMng.GetSampleInfoRef(out sampleInfo);
            }
            return sampleInfo;
        }

        /// <summary>
        /// Copies the given values into the held object instead of storing the reference. Setting
        /// the modified flag then makes the next save write them.
        /// </summary>
        internal IoModuleResult SetSampleInfo(SampleInfoObject sampleInfo)
        {
            IoModuleResult hr = LoadFileProperty();
            if (Tool.Succeeded(hr))
            {
                SampleInfoObject sampleInfoObj;
                hr = this._sampleInfoMng.GetSampleInfoRef(out sampleInfoObj);
                if (Tool.Succeeded(hr))
                {
                    sampleInfo.CopyTo(sampleInfoObj);
                    sampleInfoObj.SetModifiedFlag();
                }
            }

            return hr;
        }

        /// <summary>
        /// ファイル情報クラスのコピーを取得する
        /// </summary>
        /// <returns>SampleInfoFileクラスのコピー</returns>
        public override SampleInfoFileObject GetSampleInfoFile()
        {
            SampleInfoFileObject sampleInfoFile = null;

            SampleInfoFileObject tempSampleInfoFile;
            if (Tool.Succeeded(LoadFileProperty())
                && Tool.Succeeded(this._sampleInfoFileMng.GetSampleInfoFileRef(out tempSampleInfoFile)))
            {
                // A clone is returned, so changes by the caller affect neither the stored data nor
                // its modified state.
                sampleInfoFile = tempSampleInfoFile.Clone();
            }
            return sampleInfoFile;
        }

        internal override IoModuleResult SetSampleInfoFile(SampleInfoFileObject infoFile)
        {
            IoModuleResult hr = LoadFileProperty();
            if (Tool.Succeeded(hr))
            {
                SampleInfoFileObject sampleInfoFileObj;
                hr = this._sampleInfoFileMng.GetSampleInfoFileRef(out sampleInfoFileObj);
                if (Tool.Succeeded(hr))
                {
                    infoFile.CopyTo(sampleInfoFileObj);
                    sampleInfoFileObj.SetModifiedFlag();
                }
            }
            return hr;
        }

        /// <summary>
        /// ファイル属性タグクラスの参照ポインタを取得する
        /// </summary>
        /// この参照ポインタを介して行われるクラス内パラメータに対する操作は、
        /// 本クラス内に保持されるパラメータを直接操作するものである。
        /// <returns>FilePropTagクラスの参照ポインタ</returns>
        internal override FilePropTagObject GetFilePropTag()
        {
            // Returns the held object itself, the same as GetFilePropTagRef.
            FilePropTagObject filePropTag = null;

            FilePropTagObject tempFilePropTag;
            if (Tool.Succeeded(LoadFileProperty())
                && Tool.Succeeded(this._filePropTagMng.GetFilePropTagRef(out tempFilePropTag)))
            {
                filePropTag = tempFilePropTag;
            }

            return filePropTag;
        }

        internal override DataFilePropTagObject GetDataFilePropTag()
        {
            DataFilePropTagObject dataFilePropTag = null;
            if (Tool.Succeeded(LoadFileProperty()))
            {
                this._dataFilePropTagMng.GetDataFilePropTagRef(out dataFilePropTag);
            }
            return dataFilePropTag;
        }

        internal override FilePropTagObject GetFilePropTagRef()
        {
            FilePropTagObject filePropTag = null;

            FilePropTagObject tempFilePropTag;
            if (Tool.Succeeded(LoadFileProperty())
                && Tool.Succeeded(this._filePropTagMng.GetFilePropTagRef(out tempFilePropTag)))
            {
                filePropTag = tempFilePropTag;
            }

            return filePropTag;
        }

        internal override IoModuleResult SetFilePropTag(FilePropTagObject filePropTag)
        {
            // A null argument is rejected before any loading happens.
            if (filePropTag == null)
                return IoModuleResult.E_INVALIDARG;

            IoModuleResult hr = LoadFileProperty();
            FilePropTagObject filePropTagTarget = null;
            if (Tool.Succeeded(hr))
            {
                hr = this._filePropTagMng.GetFilePropTagRef(out filePropTagTarget);
            }

            // The copy happens only when a target object exists.
            if (Tool.Succeeded(hr) && filePropTagTarget != null)
            {
                filePropTag.CopyTo(filePropTagTarget);
                filePropTagTarget.SetModifiedFlag();
            }
            return hr;
        }

        public override SampleInfoOptionObject GetSampleInfoOptionRef()
        {
            SampleInfoOptionObject sampleInfoOption = null;
            if (Tool.Succeeded(LoadFileProperty()))
            {
                this._sampleInfoOptionMng.GetSampleInfoOptionRef(out sampleInfoOption);
            }
            return sampleInfoOption;
        }

        internal override IoModuleResult SetSampleInfoOption(SampleInfoOptionObject sampleInfoOption)
        {
            if (sampleInfoOption == null)
                return IoModuleResult.E_INVALIDARG;

            IoModuleResult hr = LoadFileProperty();
            SampleInfoOptionObject sampleInfoOptionTarget = null;
            if (Tool.Succeeded(hr))
            {
                hr = this._sampleInfoOptionMng.GetSampleInfoOptionRef(out sampleInfoOptionTarget);
            }

            if (Tool.Succeeded(hr) && sampleInfoOptionTarget != null)
            {
                sampleInfoOption.CopyTo(sampleInfoOptionTarget);
                sampleInfoOptionTarget.SetModifiedFlag();
            }

            return hr;
        }

        /// <summary>
        /// Returns the header manager itself, so IFileProperty updates act on the loaded header.
        /// Returns null when loading fails.
        /// </summary>
        internal override IFileProperty GetFilePropertyInterface()
        {
            IoModuleResult hr = LoadFileProperty();
            if (Tool.Succeeded(hr))
            {
                return this._filePropTagMng;
            }
            return null;
        }

        /// <summary>
        /// Copies the raw property-stream bytes from another object without parsing them. Returns
        /// S_FALSE when the source has no stream and E_FAIL when the destination stream cannot be
        /// opened. GetStream results are judged only by whether a stream came back.
        /// </summary>
        internal override IoModuleResult SetFilePropertyStream(FilePropertyObject filePropertyObj)
        {
            IoModuleResult hr = IoModuleResult.E_FAIL;
            IStream srcStream;
            filePropertyObj.GetStream(GcmsFilePropertyObject.STMN_FILEPROPERTY, out srcStream);
            if (srcStream != null)
            {
                IStream dstStream;
                GetStreamSave(GcmsFilePropertyObject.STMN_FILEPROPERTY, out dstStream);
                if (dstStream != null)
                {
                    hr = CompoundFile.StreamCopyTo(srcStream, dstStream);
                    CloseStream(dstStream);
                }
                filePropertyObj.CloseStream(srcStream);
            }
            else
            {
                hr = IoModuleResult.S_FALSE;
            }

            return hr;
        }
        
        internal override IoModuleResult GetFilePropertyAuditTrailListForProcFile(out List<AuditTrailContents> auditTrailList)
        {
            // A fresh list is created for each call and filled by UpdateAudittrailContentsProc.
            auditTrailList = new List<AuditTrailContents>();
            return UpdateAudittrailContentsProc(false, ref auditTrailList);
        }

        /// <summary>
        /// Reads another storage object's property stream into temporary or caller-supplied
        /// managers, leaving this object's own managers untouched.
        /// </summary>
        internal override IoModuleResult LoadAuditTrailStreamContents(LssStgObject srcObj, ref SampleInfoMng sampleInfoMng, ref SampleInfoFileMng sampleInfoFileMng)
        {
            IoModuleResult rc;
            IStream srcStream;

            rc = srcObj.GetStreamAudittrail(GcmsFilePropertyObject.STMN_FILEPROPERTY, out srcStream);
            // On failure the stream is closed and the error returned. A success that yields no
            // stream returns E_FAIL.
            if (Tool.Failed(rc))
            {
                srcObj.CloseStream(srcStream);
                srcStream = null;
                return rc;
            }
            if (srcStream == null)
            {
                return IoModuleResult.E_FAIL;
            }
            // IStream が共有されているため位置を戻す
            srcStream.Seek(0, (int)System.IO.SeekOrigin.Begin, System.IntPtr.Zero);

            byte[] readData;
            rc = LoadStreamFileProperty(out readData, srcStream);

            if (Tool.Succeeded(rc))
            {
                using (var binReader = new BinaryReader(new MemoryStream(readData)))
                {
                    // The header and data-tag sections are read only to move the reader to the
                    // start of the sample-info section; their contents are discarded.
                    FilePropTagMng filePropTagMng = new FilePropTagMng();
                    filePropTagMng.DeserializeBinary(binReader, readData);
                    DataFilePropTagMng dataFilePropTagMng = new DataFilePropTagMng();
                    dataFilePropTagMng.DeserializeBinary(binReader, readData);

                    // The code page comes from the file's own FilePropertyObject through Tool, not
                    // from the header just read.
                    uint codePage = Tool.CodePageFromFilePropertyObject((FilePropertyObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject"));
                    // A manager passed in by the caller is filled in place. For a null argument a
                    // temporary manager is used and thrown away, and the argument stays null
                    // because it is never reassigned.
                    SampleInfoMng tmpSampleInfoMng = sampleInfoMng == null ? new SampleInfoMng() : sampleInfoMng;
                    tmpSampleInfoMng.DeserializeBinary(binReader, readData, codePage);
                    SampleInfoFileMng tmpSampleInfoFileMng = sampleInfoFileMng == null ? new SampleInfoFileMng() : sampleInfoFileMng;
                    tmpSampleInfoFileMng.DeserializeBinary(binReader, readData, codePage);
                }
            }
            srcObj.CloseStream(srcStream);
            srcStream = null;
            return rc;
        }

        #endregion // !// Public methods definition




    }
}
