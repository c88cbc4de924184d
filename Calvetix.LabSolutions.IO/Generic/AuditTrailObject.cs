/*
 * Reads and writes the audit-trail part of a compound file through a manager object, which is
 * picked by the file's mass type or batch kind. ConnectFileObj must run first, because it creates
 * the manager that almost every other member calls. The property record (file ID plus the
 * data-file and other-file mode words) is loaded on demand from its own stream and exposed as bit
 * flags. SaveProc writes the trail streams and then the property stream, and only when the manager
 * reports changes. CopyObject and SetAuditTrailStream carry properties and raw streams over from
 * another instance of this class.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 監査証跡情報を管理するクラスです。
    /// </summary>
    class AuditTrailObject : LssStgObject
    {

        #region 定数

        // 子構成エレメントの名前
        private const string STGN_AUDITTRAIL              = "Audit Trail";              //[Storage:]
        /// <summary>
        /// Holds the property record: the file ID and the two mode words that IsAuditTrailLog and
        /// IsInputReason read and change. It is loaded and saved apart from the other streams, and
        /// ClearAuditTrailContents leaves it in place.
        /// </summary>
        private const string STMN_AUDITTRAILPROPERTY      = "Audit Trail Property";     //[Stream] 
        /// <summary>
        /// Same text as the storage name above. LoadAuditTrail and SaveProc open this stream by
        /// passing STGN_AUDITTRAIL, so the two constants are interchangeable in practice.
        /// </summary>
        private const string STMN_AUDITTRAIL              = "Audit Trail";              //[Stream] 
        /// <summary>
        /// Read together with the comment stream to build the XML log in GetAuditTrailLog, and
        /// written alongside it in SaveProc.
        /// </summary>
        private const string STMN_AUDITTRAILCONTENTS      = "Audit Trail Contents";     //[Stream] 
        private const string STMN_AUDITTRAILCOMMENT       = "Audit Trail Comment";      //[Stream] 

        #endregion

        /// <summary>
        /// Created by ConnectFileObj and replaced on each call to it. It holds the loaded trail and
        /// property data, the loading flags that LoadAuditTrail and LoadAuditTrailProperty check,
        /// and the modified state reported by IsModified.
        /// </summary>
        AuditTrailMng _auditTrailMng;
        /// <summary>
        /// Set through SetCreateMode. When true, a missing property stream still gives default
        /// property data, and SaveProc creates the storage before it opens write streams.
        /// </summary>
        bool _isSupportCreate;



        /// <summary>
        /// Any access to this property assumes ConnectFileObj has already created _auditTrailMng.
        /// </summary>
        internal override bool IsModified
        {
            get
            {
                // Reports only what the manager tracks. SaveProc checks the same value to decide
                // whether to write anything.
                return _auditTrailMng.IsModified;
            }

        }

        /// <summary>
        /// 監査証跡を記録するかどうか
        /// </summary>
        public bool IsAuditTrailLog
        {
            get
            {
                // Loading the property may read the stream on first use. If the load fails, the
                // reference is null and the getter returns false. Example: with DataFileMode
                // 0x0005 on a data file, 0x0005 & 0x0001 is 1, so the result is true.
                AuditTrailProrpety targetObj = GetAuditTrailPropertyRef();
                bool bRetVal = false;
                if (targetObj != null)
                {
                    // The null case applies to objects beneath Information, such as AU and ED.
                    // These use the data-file mode. Bit 0x0001 in either mode word turns recording
                    // on.
                    if (_fileObj == null && _parentStorage!=null)
                    {
                        // _fileObjがnullのとき：AU、EDなどのInformation以下のObject
                        if ((targetObj.DataFileMode & 0x0001) != 0)
                        {
                            bRetVal = true;
                        }
                    }
                    else if (FileKinds.Data == _fileObj.FileKind)
                    {
                        if ((targetObj.DataFileMode & 0x0001) != 0)
                        {
                            bRetVal = true;
                        }
                    }
                    else if (FileKinds.None != _fileObj.FileKind)
                    {
                        if ((targetObj.OtherFileMode & 0x0001) != 0)
                        {
                            bRetVal = true;
                        }
                    }
                }

                // A file whose kind is None falls through every branch, so the result stays false.
                return bRetVal;
            }
            set
            {
                // When the property cannot be loaded, the setter does nothing and raises no error.
                AuditTrailProrpety targetObj = GetAuditTrailPropertyRef();
                if (targetObj != null)
                {
                    // With _fileObj null and _parentStorage null, this branch is still entered and
                    // dereferences _fileObj.
                    if (_fileObj != null || _parentStorage == null)
                    {
                        // _fileObjがnullでない場合
                        if (FileKinds.Data == _fileObj.FileKind)
                        {
                            // データファイルの場合
                            ushort tmp = targetObj.DataFileMode;
                            if (value)
                            {
                                // The word is read into tmp first so that only bit 0x0001 changes.
                                // The cast is needed because C# widens ushort to int for the
                                // bitwise operators.
                                targetObj.DataFileMode = (ushort)(tmp | 0x0001);
                            }
                            else
                            {
                                // Example: tmp 0x0005 gives 0x0005 & ~0x0001 = 0x0004, so the
                                // reason-input bit survives.
                                targetObj.DataFileMode = (ushort)(tmp & ~0x0001);
                            }
                            // Marks the property record as changed after the mode word is written.
                            targetObj.SetModifiedFlag();
                        }
                        else if (FileKinds.None != _fileObj.FileKind)
                        {
                            // メソッドファイル・バッチファイルの場合
                            ushort tmp = targetObj.OtherFileMode;
                            if (value)
                            {
                                // The other-file word covers method and batch files and is kept
                                // apart from the data-file word, so changing one never affects the
                                // other.
                                targetObj.OtherFileMode = (ushort)(tmp | 0x0001);
                            }
                            else
                            {
                                targetObj.OtherFileMode = (ushort)(tmp & ~0x0001);
                            }
                            targetObj.SetModifiedFlag();
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 監査証跡の登録コメントがあった時、理由入力するかどうか
        /// </summary>
        public bool IsInputReason
        {
            get
            {
                // Follows the same branch order as IsAuditTrailLog but tests bit 0x0004. Example:
                // a mode of 0x0001 means recording is on with no reason required, so this getter
                // returns false.
                AuditTrailProrpety targetObj = GetAuditTrailPropertyRef();
                bool bRetVal = false;
                if (targetObj != null)
                {
                    if (_fileObj == null && _parentStorage != null)
                    {
                        // _fileObjがnullのとき：AU、EDなどのInformation以下のObject
                        if ((targetObj.DataFileMode & 0x0004) != 0)
                        {
                            bRetVal = true;
                        }
                    }
                    else if (FileKinds.Data == _fileObj.FileKind)
                    {
                        // Bit 0x0004 in the mode word requires a reason to be entered. This is
                        // separate from bit 0x0001, the recording flag.
                        if ((targetObj.DataFileMode & 0x0004) != 0)
                        {
                            bRetVal = true;
                        }
                    }
                    else if (FileKinds.None != _fileObj.FileKind)
                    {
                        if ((targetObj.OtherFileMode & 0x0004) != 0)
                        {
                            bRetVal = true;
                        }
                    }
                }

                // False when the property is missing or when the file kind is None.
                return bRetVal;
            }
            set
            {
                // An early return keeps the mode words unchanged when the property record cannot
                // be loaded.
                AuditTrailProrpety targetObj = GetAuditTrailPropertyRef();
                if (targetObj == null)
                {
                    return;
                }

                // This setter does not check _fileObj for null.
                if (FileKinds.Data == _fileObj.FileKind)
                {
                    // データファイルの場合
                    ushort tmp = targetObj.DataFileMode;
                    if (value)
                    {
                        // Example: DataFileMode 0x0001 becomes 0x0005. Recording (bit 0x0001)
                        // stays as it was.
                        targetObj.DataFileMode = (ushort)(tmp | 0x0004);
                    }
                    else
                    {
                        targetObj.DataFileMode = (ushort)(tmp & ~0x0004);
                    }
                    targetObj.SetModifiedFlag();
                }
                else if (FileKinds.None != _fileObj.FileKind)
                {
                    // メソッドファイル・バッチファイルの場合
                    ushort tmp = targetObj.OtherFileMode;
                    if (value)
                    {
                        targetObj.OtherFileMode = (ushort)(tmp | 0x0004);
                    }
                    else
                    {
                        // Example: OtherFileMode 0x0005 becomes 0x0001.
                        targetObj.OtherFileMode = (ushort)(tmp & ~0x0004);
                    }
                    targetObj.SetModifiedFlag();
                }
            }
        }

        /// <summary>
        /// オブジェクトが読み込める状態にあるかを取得します。
        /// </summary>
        /// <remarks></remarks>
        internal override bool IsReadable()
        {
            // No condition is checked, so this object reports itself readable whatever its load
            // state.
            return true;
        }

        /// <summary>
        /// オブジェクトの配列を初期化します。
        /// </summary>
        /// <remarks></remarks>
        public AuditTrailObject()
        {
            // SaveProc passes this name to GetStorage when it creates the storage in create mode.
            _myStorageName = STGN_AUDITTRAIL;
        }

        /// <summary>
        ///  ファイルオブジェクトを設定します。
        /// </summary>
        /// <param name="fileObj"></param>
        public override void ConnectFileObj(FileObject fileObj)
        {
            // The base call comes first because the mass-type check below reads _fileObj.
            base.ConnectFileObj(fileObj);
            // GCMS files get a manager tied to the file name. Every other mass type uses the LCMS
            // manager.
            if (_fileObj.GetMassType() == MassType.GCMS)
            {
                // The GCMS manager receives the file name at construction. The LCMS manager is
                // built without arguments.
                _auditTrailMng = new GcmsAuditTrailMng(_fileObj.FileName);
            }
            else
            {
                // Any earlier manager, with its loaded data and flags, is dropped here.
                // Reconnecting therefore makes the next property or trail access read from the
                // streams again.
                _auditTrailMng = new LcmsAuditTrailMng();
            }
        }

        /// <summary>
        /// オブジェクトのバージョンを取得します。
        /// </summary>
        /// <returns>オブジェクトのバージョン</returns>
        public int GetCurrentVersion()
        {
            // A missing or unreadable audit trail is reported as version 1, not as an error.
            int retVar = -1;

            // The trail stream is read at most once per manager, since LoadAuditTrail returns at
            // once after the first successful load.
            if (LoadAuditTrail().Succeeded())
            {
                // The starting value of -1 is overwritten in both branches, so the caller gets
                // either the manager's version or 1.
                retVar = _auditTrailMng.CurrentVersion;
            }
            else
            {
                // [監査証跡が存在しないときは、Ver.1扱い]
                retVar = 1;
            }

            return retVar;
        }
        /// <summary>
        /// 最新のバージョン番号を更新します。
        /// </summary>
        /// <remarks>
        ///     監査証跡のコンテンツを更新した時に行なってください。
        /// </remarks>
        public void UpdateCurrentVersion()
        {
            // Delegates to the manager. SaveProc calls this only after every stream write has
            // succeeded.
            _auditTrailMng.UpdateCurrentVersion();
        }



        /// <summary>
        /// 監査証跡情報を読み込みます。
        /// </summary>
        /// <returns>エラーコード</returns>
        private IoModuleResult LoadAuditTrail()
        {
            // The manager's loading flag acts as a cache, so repeated calls do not reopen the
            // stream.
            if (_auditTrailMng.IsLoading == true)
            {
                // [既に読み込んでいる]
                return IoModuleResult.S_OK;
            }
            IoModuleResult retVar;

            System.Runtime.InteropServices.ComTypes.IStream trailSt;


            // [StreamOpen:Audit Trail]
            retVar = GetStream(STGN_AUDITTRAIL, out trailSt);
            if (retVar.Succeeded())
            {
                // [格納ストリームから格納データの読み込み]
                retVar = _auditTrailMng.LoadAuditTrail(trailSt);
            }

            // The stream is closed whether or not the open and the read succeeded.
            CloseStream(trailSt);
            trailSt = null;
            return retVar;
        }

        /// <summary>
        /// 監査証跡の付帯情報を読み込みます。 
        /// </summary>
        /// <returns>エラーコード</returns>
        private IoModuleResult LoadAuditTrailProperty()
        {
            // Cached the same way as LoadAuditTrail, but with a separate flag, so the property and
            // trail loads are independent.
            if (_auditTrailMng.IsLoadingProperty == true)
            {
                // [既に読み込んでいる]
                return IoModuleResult.S_OK;
            }
            IoModuleResult retVar;

            System.Runtime.InteropServices.ComTypes.IStream proptySt;

            // Any failure code here is passed straight back when create mode is off.
            // GetAuditTrailPropertyRef then returns null.
            retVar = GetStream(STMN_AUDITTRAILPROPERTY, out proptySt);
            if (retVar.Succeeded())
            {
                // [格納ストリームから格納データの読み込み]
                retVar = _auditTrailMng.LoadAuditTrailProperty(proptySt);
            }
            else if (true == this._isSupportCreate)
            {

                //* CreateはGetのI/Fが共有のためCreate相当の場合はデフォルト値をセットする。
                retVar = _auditTrailMng.LoadAuditTrailProperty(proptySt);

            }
            // Closed on every path, including the create-mode path where the open failed.
            CloseStream(proptySt);
            proptySt = null;

            return retVar;
        }

        /// <summary>
        /// 監査証跡の付帯情報の参照を取得します。
        /// </summary>
        /// <returns>監査証跡の付帯情報の参照、読み込みに失敗すればnull</returns>
        private AuditTrailProrpety GetAuditTrailPropertyRef()
        {
            AuditTrailProrpety retVar = null;

            // This is the single entry point through which the flag properties, GenerateFileID and
            // CopyObject reach the property record.
            if (!LoadAuditTrailProperty().Succeeded())
            {
                // [監査証跡が存在しない]
                return null;
            }
            // Returns the manager's own object, so changes made by callers act on the data that
            // SaveProc later writes.
            retVar = _auditTrailMng.GetAuditTrailPropertyRef();

            return retVar;
        }

        /// <summary>
        /// 監査証跡情報のコンテンツを追加します。
        /// </summary>
        /// <param name="auditTrailList">追加するコンテンツリスト</param>
        /// <returns>エラーコード</returns>
        internal IoModuleResult AddContents(List<AuditTrailContents> auditTrailList)
        {
            // Only the manager's in-memory data changes here. Nothing reaches the file until
            // SaveProc runs.
            return _auditTrailMng.AddContents(auditTrailList);
        }

        /// <summary>
        /// 保存メソッドです。
        /// </summary>
        /// <returns></returns>
        internal override IoModuleResult SaveProc()
        {
            IoModuleResult retVar = IoModuleResult.S_OK;

            // When nothing is modified, S_OK is returned and no stream is opened.
            if (_auditTrailMng.IsModified)
            {
                if (_isSupportCreate)
                {
                    //*Writeストリームをオープンさせる前に、Audit Trailストレージを作成しておかないと、
                    //*Writeストリームのオープンに失敗するため、とりあえず作っておく。
                    IStorage auditTrailStorage = _fileObj.GetStorage(_myStorageName, true);
                    // The storage is only needed to exist. It is closed at once, and the streams
                    // below are opened by name.
                    _fileObj.CloseStorage(auditTrailStorage);
                    auditTrailStorage = null;
                }

                // The three trail streams start as null so they can be closed safely even when an
                // earlier open failed.
                System.Runtime.InteropServices.ComTypes.IStream trailSt = null, trailCtSt = null, trailCommentSt = null, proptySt;


                // The three streams are opened in order, and each step runs only if the previous
                // ones succeeded. A failure skips the rest, but every stream is still closed.
                retVar = GetStreamAddSave(STGN_AUDITTRAIL, out trailSt);
                if (retVar.Succeeded())
                {
                    retVar = GetStreamAddSave(STMN_AUDITTRAILCONTENTS, out trailCtSt);
                }
                if (retVar.Succeeded())
                {
                    retVar = GetStreamAddSave(STMN_AUDITTRAILCOMMENT, out trailCommentSt);
                }
                if (retVar.Succeeded())
                {
                    // The manager writes the trail, its contents and the comments in one call, so
                    // all three streams must be open.
                    retVar = _auditTrailMng.SaveAuditTrail(trailSt, trailCtSt, trailCommentSt);
                }

                CloseStream(trailSt);
                CloseStream(trailCtSt);
                CloseStream(trailCommentSt);

                trailSt = null;
                trailCtSt = null;
                trailCommentSt = null;

                proptySt = null;
                // The property stream is written only after the trail streams have been saved
                // successfully.
                if (retVar.Succeeded())
                {
                    retVar = GetStreamAddSave(STMN_AUDITTRAILPROPERTY, out proptySt);
                }
                if (retVar.Succeeded())
                {
                    // If this write fails, the trail streams have already been written. Only the
                    // version update is skipped.
                    retVar = _auditTrailMng.SaveAuditTrailProperty(proptySt);
                }
                CloseStream(proptySt);
                proptySt = null;

                // The version number advances only when every write has succeeded.
                if (retVar.Succeeded())
                {
                    UpdateCurrentVersion();
                }
            }
            return retVar;
        }

        internal override IoModuleResult SaveCompleted()
        {
            // Passed straight to the manager after the file has been saved.
            return _auditTrailMng.SaveCompleted();
        }

        /// <summary>
        /// 監査証跡のログを取得する
        /// </summary>
        /// <returns>XML形式の監査証跡ログ</returns>
        internal IoModuleResult GetAuditTrailLog(out string xmlLog)
        {
            // The trail is loaded first so the manager has the data it needs before the contents
            // and comment streams are read.
            IoModuleResult retVar = LoadAuditTrail();
            System.Runtime.InteropServices.ComTypes.IStream ctStream = null;
            System.Runtime.InteropServices.ComTypes.IStream commentStream = null;
            if (retVar.Succeeded())
            {
                retVar = GetStream(STMN_AUDITTRAILCONTENTS, out ctStream);
            }
            if (retVar.Succeeded())
            {
                retVar = GetStream(STMN_AUDITTRAILCOMMENT, out commentStream);
            }

            if (retVar.Succeeded())
            {
                // The manager assigns xmlLog on this path.
                retVar = _auditTrailMng.GetAuditTrailLog(ctStream, commentStream, out xmlLog);
            }
            else
            {
                // Needed because an out parameter must be set on every path. Callers get an empty
                // string together with the failure code.
                xmlLog = string.Empty;
            }
            CloseStream(ctStream);
            CloseStream(commentStream);
            ctStream = null;
            commentStream = null;

            return retVar;
        }

        /// <summary>
        /// 監査証跡のログを取得する
        /// </summary>
        /// <returns>XML形式の監査証跡ログ</returns>
        internal IoModuleResult AuditTrailListToXml(List<AuditTrailContents> auditTrailList, int curver, out string xmlLog)
        {
            // Builds the XML from the list and version the caller passes in. No stream is opened,
            // and nothing is loaded into the manager.
            return _auditTrailMng.GetAuditTrailLog(auditTrailList, curver, out xmlLog);
        }

        /// <summary>
        /// FileIDに使用するGUIDを生成する。
        /// </summary>
        /// <returns></returns>
        internal IoModuleResult GenerateFileID()
        {
            IoModuleResult retVar = IoModuleResult.S_OK;

            AuditTrailProrpety targetObj = GetAuditTrailPropertyRef();
            if (targetObj != null)
            {
                // Guid.ToString() with no format gives the 36-character hyphenated form, e.g.
                // 8-4-4-4-12 hex digits. A new value replaces any earlier ID.
                targetObj.FileId = Guid.NewGuid().ToString();
                targetObj.SetModifiedFlag();
            }
            else
            {
                // Returned when the property record cannot be loaded, for example when the stream
                // is missing and create mode is off.
                retVar = IoModuleResult.E_FAIL;
            }
            return retVar;
        }

        /// <summary>
        /// オブジェクトをコピーする。
        /// </summary>
        /// <param name="fromObj"></param>
        /// <param name="isResetModifiedFlag"></param>
        /// <returns></returns>
        internal override IoModuleResult CopyObject(LssStgObject fromObj, bool isResetModifiedFlag,bool isNotCopyResult = false)
        {
            // A null source is rejected before either property record is loaded.
            if (fromObj == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult ioRetVal = IoModuleResult.S_OK;

            // A direct cast: passing any other LssStgObject type throws InvalidCastException.
            AuditTrailObject  targetObj = (AuditTrailObject)fromObj;
            // Both records are loaded here, so a source that has never been read loads its own
            // property stream as a side effect.
            AuditTrailProrpety thisProp = GetAuditTrailPropertyRef();
            AuditTrailProrpety targetProp = targetObj.GetAuditTrailPropertyRef();
            if (thisProp == null || targetProp == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // Properties are copied from fromObj into this object. The modified flag is set so
            // that the copy is saved, unless the caller asks for it to be reset below.
            targetProp.CopyTo(thisProp);
            thisProp.SetModifiedFlag();

            //最終結果のストリームは消して、１から作り直し
            if(!isNotCopyResult)
            { 
                // The manager's loaded table is emptied before the raw streams are copied in, so
                // the stale in-memory trail is not mixed with the copied streams.
                _auditTrailMng.ClearAuditTrailTable();
                // Copies the three trail streams, not the property stream. The result of this copy
                // is what CopyObject returns, even though the properties were already copied.
                ioRetVal = SetAuditTrailStream(targetObj);
            }

            // Only the property flag is cleared. Any contents copied above are still written as
            // streams and are not covered by this flag.
            if (isResetModifiedFlag)
            {
                thisProp.ClearModifiedFlag();
            }
            return ioRetVal;
        }


        /// <summary>
        /// Createの場合の作成フラグを設定する。
        /// </summary>
        /// <param name="isSupportCreate"></param>
        internal void SetCreateMode(bool isSupportCreate)
        {
            // Only LoadAuditTrailProperty and SaveProc read this flag, so it affects only loads
            // and saves that happen after this call.
            _isSupportCreate = isSupportCreate;
        }

        /// <summary>
        /// 監査証跡に記載されている（ファイル情報以外の）内容を削除する。
        /// </summary>
        internal IoModuleResult ClearAuditTrailContents()
        {
            // The property stream is deliberately kept, so the file ID and mode settings survive
            // the removal of the contents.
            string[] delName = {STGN_AUDITTRAIL ,STMN_AUDITTRAILCONTENTS ,STMN_AUDITTRAILCOMMENT };
            // Works on the streams only. The manager's data in memory is not touched by this call.
            return RemoveStreams(delName);
        }

        /// <summary>
        /// 監査証跡情報を更新する。
        /// </summary>
        /// <param name="auditTrailList"></param>
        /// <returns></returns>
        internal override IoModuleResult UpdateAudittrailContents(ref List<AuditTrailContents> auditTrailList, bool useHR = false)
        {

            //自身
            AuditTrailProrpety thisProp = GetAuditTrailPropertyRef();

            // 比較するもともとの情報を取得
            AuditTrailProrpety sourceProp = null;
            IoModuleResult ioRetVal;
            System.Runtime.InteropServices.ComTypes.IStream strm;
            // A second read of the stored property stream, kept apart from this object's cached
            // record so the two can be compared.
            ioRetVal = GetStreamAudittrail(STMN_AUDITTRAILPROPERTY, out strm);
            if (ioRetVal == IoModuleResult.S_OK)
            {
                // A temporary manager holds the stored values, so loading them does not overwrite
                // the cached record in _auditTrailMng.
                AuditTrailMng auditTrailMng = null;
                FileKinds fileKind;
                FileKindDetails fileKindDetail;
                Tool.GetFileKindDetail(_fileObj, out fileKind, out fileKindDetail);
                // A batch file chooses its manager by batch kind. Every other file chooses by mass
                // type, and a mass type that is not listed is rejected as an invalid argument.
                if (fileKind == FileKinds.Batch)
                {
                    switch(fileKindDetail)
                    {
                        case FileKindDetails.LcmsBatch:
                            auditTrailMng = new LcmsAuditTrailMng();
                            break;
                        case FileKindDetails.GcmsBatch:
                            auditTrailMng = new GcmsAuditTrailMng(_fileObj.FileName);
                            break;
                        default:
                            // This code is returned to the caller, and no entry is added.
                            ioRetVal = IoModuleResult.E_UNSUPPORTEDFILE;
                            break;
                    }
                }
                else
                {
                    switch (_fileObj.GetMassType())
                    {
                        case MassType.LCMS2020:
                        case MassType.LCMS80XX:
                        case MassType.LCMS8080:
                        case MassType.LCMSQTOF:
                        case MassType.LabSolGCMSSQ:
                        case MassType.LCMSCompact:
                        case MassType.LabSolGCMSTQ:
                        case MassType.LabSolGCMSNTSQ:
                            auditTrailMng = new LcmsAuditTrailMng();
                            break;
                        case MassType.GCMS:
                            auditTrailMng = new GcmsAuditTrailMng(_fileObj.FileName);
                            break;
                        case MassType.None:
                            // MassType.None gets its own manager here, whereas ConnectFileObj uses
                            // the LCMS manager for it.
                            auditTrailMng = new LSSAuditTrailMng();
                            break;
                        default:
                            ioRetVal = IoModuleResult.E_INVALIDARG;
                            break;
                    }
                }
                if (ioRetVal.Succeeded())
                {
                    ioRetVal = auditTrailMng.LoadAuditTrailProperty(strm);
                }
                if (ioRetVal.Succeeded())
                {
                    sourceProp = auditTrailMng.GetAuditTrailPropertyRef();
                }
            }
            CloseStream(strm);
            strm = null;

            // Only an exact S_OK counts here, not just any success code. If the stored properties
            // cannot be read, no entry is added.
            if (ioRetVal == IoModuleResult.S_OK && thisProp != null && sourceProp != null)
            {
                ushort thisval;
                ushort sourceval;
                if (FileKinds.Data == _fileObj.FileKind)
                {
                    // データファイルの場合
                    thisval = thisProp.DataFileMode;
                    sourceval = sourceProp.DataFileMode;
                }
                else if (FileKinds.None != _fileObj.FileKind)
                {
                    // メソッドファイル・バッチファイルの場合
                    thisval = thisProp.OtherFileMode;
                    sourceval = sourceProp.OtherFileMode;
                }
                else
                {
                    // Returned when the file kind is None, and the list is left unchanged.
                    return IoModuleResult.E_FAIL;
                }

                // Only the reason-input bit is compared. A change to the recording bit 0x0001
                // alone adds no entry.
                bool thisvalcomment = (thisval & 0x0004) != 0;
                bool sourcecomment = (sourceval & 0x0004) != 0;

                string syncHistoryKey = "";
                string oldvstr = "";

                // 分析理由記入の設定に差異がある場合
                if (sourcecomment != thisvalcomment)
                {
                    ModuleResourceMng mng = ModuleResourceMng.GetInstance();

                    string newvstr = "";
                    oldvstr = sourcecomment ? mng.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_PROP_AUDITTRAIL_SAVE_COMMENT_ON)) : mng.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_PROP_AUDITTRAIL_SAVE_COMMENT_OFF));
                    newvstr = thisvalcomment ? mng.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_PROP_AUDITTRAIL_SAVE_COMMENT_ON)) : mng.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_PROP_AUDITTRAIL_SAVE_COMMENT_OFF));
                    // Example: stored mode 0x0005 and current mode 0x0001 give sourcecomment true
                    // and thisvalcomment false, so the value is the ON text, then " -> ", then the
                    // OFF text.
                    syncHistoryKey = string.Format("{0} -> {1}", oldvstr, newvstr);

                    // A single entry is appended to the caller's list. This method writes nothing
                    // to the file.
                    auditTrailList.Add(new AuditTrailContents(
                    AuditTrailContents.Categoy.CONSTRUCT, // カテゴリ 変更前・変更後
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROP_AUDITTRAIL_TITLE), // Set 1 ソース名称
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROP_AUDITTRAIL_SAVE_CHANGE_HISTORY), // サブ機能
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROP_AUDITTRAIL_REASON), // 理由
                    0, // インデックス
                    syncHistoryKey // 値
                    ));
                }
            }

            return ioRetVal;
        }

        /// <summary>
        /// データストリームを取得する。
        /// </summary>
        internal System.Runtime.InteropServices.ComTypes.IStream GetAuditTrailStream(string streamName)
        {
            System.Runtime.InteropServices.ComTypes.IStream targetSt;
            // The result code is ignored, and the caller gets whatever the out parameter holds.
            // The caller owns the returned stream and must close it on this object.
            GetStream(streamName, out targetSt);
            return targetSt;
        }
        /// <summary>
        /// 監査証跡のストリームをセットする。
        /// </summary>
        internal IoModuleResult SetAuditTrailStream(AuditTrailObject auditTrailObj,bool isProrpetyCopy = false)
        {
            IoModuleResult ioRetVal = IoModuleResult.S_OK;
            List<string> saveStreamNames = new List<string>();
            // The default copies the three trail streams. When the flag is true, only the property
            // stream is copied.
            if (!isProrpetyCopy)
            {
                saveStreamNames.Add(STGN_AUDITTRAIL);
                saveStreamNames.Add(STMN_AUDITTRAILCONTENTS);
                saveStreamNames.Add(STMN_AUDITTRAILCOMMENT);
            }
            else
            {
                saveStreamNames.Add(STMN_AUDITTRAILPROPERTY); // AuditTrailProrperty
            }
            foreach (string streamName in saveStreamNames)
            {
                System.Runtime.InteropServices.ComTypes.IStream targetStm = auditTrailObj.GetAuditTrailStream(streamName);
                // A stream that is missing in the source is skipped and does not count as an
                // error. The first copy that fails stops the loop.
                if (targetStm != null)
                {
                    System.Runtime.InteropServices.ComTypes.IStream thisStm = null;
                    // Each destination stream is opened for writing under the same name as its
                    // source stream.
                    GetStreamSave(streamName, out thisStm);
                    if (thisStm != null)
                    {
                        ioRetVal = CompoundFile.StreamCopyTo(targetStm, thisStm);
                        CloseStream(thisStm);
                    }
                    else
                    {
                        ioRetVal = IoModuleResult.E_FAIL;
                    }

                    // The source stream is closed on its owning object after every attempt,
                    // whether the copy succeeded or not.
                    auditTrailObj.CloseStream(targetStm);
                    if (ioRetVal.Failed())
                    {
                        break;
                    }
                }
            }

            // Example: a source that lacks the comment stream copies the other two streams and
            // returns S_OK. If every stream is missing, the result is still S_OK.
            return ioRetVal;
        }

    }
}
