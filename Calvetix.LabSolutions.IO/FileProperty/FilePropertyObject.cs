/*
 * An abstract file-property object built on LssStgObject that keeps a sample-information manager
 * and a sample-information-file manager and leaves loading, stream copying and tag access to
 * subclasses. Its main concrete work is audit-trail generation. UpdateAudittrailContentsProc loads
 * a second, unmodified copy of each modified manager through the subclass's
 * LoadAuditTrailStreamContents. It then compares that stored copy field by field with the live
 * manager and appends an "old -> new" entry to the caller's list for each difference.
 * GetSampleInfoFileRef and SetFileVersion depend on LoadFileProperty and GetFilePropTagRef to
 * supply their data.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Properties;
using static Calvetix.LabSolutions.IO.Insight.InsightParam;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// FilePropertyオブジェクトの抽象クラス
    /// </summary>
    public abstract class FilePropertyObject : LssStgObject
    {
        /// <summary>
        /// サンプル情報管理クラス
        /// </summary>
        protected SampleInfoMng _sampleInfoMng;

        /// <summary>
        /// サンプル情報ファイル管理クラス
        /// </summary>
        protected SampleInfoFileMng _sampleInfoFileMng;

        /// <summary>
        /// 作成するか後で作成するか管理するフラグ
        /// </summary>
        protected bool _isSupportCreate;

        /// <summary>
        /// SampleInfoObjectクラスのインスタンスを取得する
        /// </summary>
        /// <returns>SampleInfoObjectクラスのインスタンス</returns>
        public abstract SampleInfoObject GetSampleInfoRef();

        /// <summary>
        /// SampleInfoFileObjectを取得する
        /// </summary>
        /// <returns>SampleInfoFileオブジェクト</returns>
        public abstract SampleInfoFileObject GetSampleInfoFile();

        /// <summary>
        /// 指定されたSampleInfoFileオブジェクトをセットする
        /// </summary>
        /// <param name="infoFile">設定SampleInfoFileオブジェクト</param>
        /// <returns>設定成功なら S_OK 失敗なら S_OK以外</returns>
        internal abstract IoModuleResult SetSampleInfoFile(SampleInfoFileObject infoFile);
        /// <summary>
        /// 指定された SampleInfoOption オブジェクトを、オブジェクト内にセットする。
        /// </summary>
        /// <param name="sampleInfoOption">設定する SampleInfoOption オブジェクト</param>
        /// <returns>設定成功なら S_OK, 失敗なら S_OK 以外</returns>
        internal abstract IoModuleResult SetSampleInfoOption(SampleInfoOptionObject sampleInfoOption);
        /// <summary>
        /// FilePropTagオブジェクトのインスタンスを取得する。
        /// </summary>
        /// <returns>取得成功なら FilePropTag オブジェクトのインスタンス, 失敗なら NULL。</returns>
        internal abstract FilePropTagObject GetFilePropTag();

        /// <summary>
        /// DataFilePropTagオブジェクトのインスタンスを取得する。
        /// </summary>
        /// <returns>取得成功なら DataFilePropTag オブジェクトのインスタンス, 失敗なら NULL。</returns>
        internal abstract DataFilePropTagObject GetDataFilePropTag();

        /// <summary>
        /// SampleInfoOptionオブジェクトのインスタンスを取得する
        /// </summary>
        /// <returns>SampleInfoOptionオブジェクト</returns>
        public abstract SampleInfoOptionObject GetSampleInfoOptionRef();

        /// <summary>
        /// 監査証跡用ファイルストリームを読み込む
        /// </summary>
        /// <param name="srcObj">ファイルストリーム</param>
        /// <param name="sampleInfoMng">サンプル情報管理オブジェクト</param>
        /// <param name="sampleInfoFileMng">サンプル情報ファイル管理オブジェクト</param>
        /// <returns>取得成功なら S_OK, 失敗なら S_OK 以外</returns>
        internal abstract IoModuleResult LoadAuditTrailStreamContents(LssStgObject srcObj, ref SampleInfoMng sampleInfoMng, ref SampleInfoFileMng sampleInfoFileMng);

        /// <summary>
        /// IFilePropertyインターフェイスを取得する
        /// </summary>
        /// <returns>IFPを返す</returns>
        internal abstract IFileProperty GetFilePropertyInterface();

        /// <summary>
        /// ファイルプロパティを取得する
        /// </summary>
        /// <returns>FilePropTagオブジェクトを返す</returns>
        internal abstract FilePropTagObject GetFilePropTagRef();

        /// <summary>
        /// ファイルプロパティを書き込む
        /// </summary>
        /// <param name="filePropTag">ファイルプロパティ</param>
        /// <returns>取得成功なら S_OK, 失敗なら S_OK 以外</returns>
        internal abstract IoModuleResult SetFilePropTag(FilePropTagObject filePropTag);

        /// <summary>
        /// ファイルプロパティを読み込む
        /// </summary>
        /// <returns>取得成功なら S_OK, 失敗なら S_OK 以外</returns>
        internal abstract IoModuleResult LoadFileProperty();

        /// <summary>
        /// ファイルプロパティマネージャーをリセットする
        /// </summary>
        internal abstract void ResetFilePropTagMng();

        /// <summary>
        /// 指定されたファイルプロパティオブジェクトのストリームをセットする
        /// </summary>
        /// <returns>設定成功なら S_OK, 失敗なら S_OK 以外</returns>
        internal abstract IoModuleResult SetFilePropertyStream(FilePropertyObject filePropertyObj);

        /// <summary>
        /// プロセシングファイル用の監査証跡リストを取得する
        /// </summary>
        /// <returns>取得成功なら S_OK, 失敗なら S_OK 以外</returns>
        internal abstract IoModuleResult GetFilePropertyAuditTrailListForProcFile(out List<AuditTrailContents> auditTrailList);

        /// <summary>
        /// 作成モードをセットする
        /// </summary>
        /// <param name="isSupportCreate">作成するか後で作成するか管理するフラグ</param>
        internal void SetCreateMode(bool isSupportCreate)
        {
            // This class only stores the flag. The code shown here never reads it, so any effect
            // it has is left to subclasses.
            this._isSupportCreate = isSupportCreate;
        }

        /// <summary>
        /// 監査証跡列挙クラスのリストをセットする
        /// </summary>
        /// <param name="auditTrailList">変更点を設定するリスト</param>
        /// <param name="useHR">使用しない</param>
        /// <returns>取得成功なら S_OK, 失敗なら S_OK 以外</returns>
        internal override IoModuleResult UpdateAudittrailContents(ref List<AuditTrailContents> auditTrailList, bool useHR = false)
        {
            // The useHR argument is ignored. The call always passes isAll as true, so the
            // comparison reads the stored copy from this object and also checks the
            // sample-info-file names.
            return this.UpdateAudittrailContentsProc(true, ref auditTrailList);
        }

        /// <summary>
        /// 監査証跡列挙クラスのリストをセットする
        /// </summary>
        /// <param name="isAll">ファイルがSampleInfoFileオブジェクトかSampleInfoオブジェクトかを判断するフラグ
        /// 　真   : SampleInfoFileオブジェクト
        /// 　　　　isAllがtrueの時にサンプル情報ファイルのファイル名に変更点があった場合
        /// 　　　　ロギングテキストに保存するファイル名が「変更前 -> 変更後」となる
        /// 　偽   : SampleInfoオブジェクト
        /// </param>
        /// <param name="auditTrailList">変更点を設定するリスト</param>
        /// <returns>取得成功なら S_OK, 失敗なら S_OK 以外</returns>
        internal IoModuleResult UpdateAudittrailContentsProc(bool isAll, ref List<AuditTrailContents> auditTrailList)
        {
            // copyResult carries one status through the whole method. Once any load or lookup
            // fails, every later step guarded by Tool.Succeeded is skipped, and that failure code
            // is returned unchanged.
            var copyResult = IoModuleResult.S_OK;
            SampleInfoMng compareSmpInfMng = null;
            SampleInfoFileMng compareSmpInfFileMng = null;

            // A null manager is treated as unmodified, so the method never dereferences it. If
            // neither manager is null nor modified, nothing is loaded or compared and the method
            // returns S_OK without touching the list.
            var isSampleInfoFileMngModified = _sampleInfoFileMng == null ? false : _sampleInfoFileMng.IsModified;
            var isSampleInfoMngModified = _sampleInfoMng == null ? false : _sampleInfoMng.IsModified;

            // Empty comparison managers are created only for the sides that changed. A null
            // reference passed to LoadAuditTrailStreamContents therefore marks a side that does
            // not need loading.
            if (isSampleInfoFileMngModified)
            {
                compareSmpInfFileMng = new SampleInfoFileMng();
            }

            if (isSampleInfoMngModified)
            {
                compareSmpInfMng = new SampleInfoMng();
            }

            if (compareSmpInfMng != null || compareSmpInfFileMng != null)
            {
                // With isAll true, the previous values are read back from this object's own
                // streams. Otherwise they come from AudittrailSourceObj, which LssStgObject
                // supplies.
                var srcLssObj = isAll ? this : AudittrailSourceObj;

                // The subclass fills the comparison managers through the ref parameters with the
                // values as last stored. These are the "before" values in every entry built below.
                copyResult = LoadAuditTrailStreamContents(srcLssObj, ref compareSmpInfMng, ref compareSmpInfFileMng);
            }

            // The file-name comparison runs only when isAll is true. If isAll is false and only
            // the file manager changed, its stored copy is still loaded above but is never
            // compared, so no file-name entries are produced.
            if (isSampleInfoFileMngModified && isAll)
            {
                SampleInfoFileObject oldSampleInfoFileObj = null;
                // Both managers must return their SampleInfoFile objects successfully before any
                // comparison is made. A failed lookup leaves copyResult failed and also skips the
                // sample-info section below.
                if (Tool.Succeeded(copyResult))
                {
                    copyResult = compareSmpInfFileMng.GetSampleInfoFileRef(out oldSampleInfoFileObj);
                }

                SampleInfoFileObject newSampleInfoFileObj = null;
                if (Tool.Succeeded(copyResult))
                {
                    copyResult = _sampleInfoFileMng.GetSampleInfoFileRef(out newSampleInfoFileObj);
                }

                if (Tool.Succeeded(copyResult))
                {
                    // File names are compared with ignoreCase true. For example, "a.lcd" against
                    // "A.LCD" gives 0 and adds no entry, while "a.lcd" against "b.lcd" adds the
                    // entry "a.lcd -> b.lcd".
                    if (string.Compare(oldSampleInfoFileObj.DataFile, newSampleInfoFileObj.DataFile, true) != 0)
                    {
                        var dataStr = string.Format("{0} -> {1}", oldSampleInfoFileObj.DataFile, newSampleInfoFileObj.DataFile);
                        // Each file-name entry uses the RAW category and three resource IDs
                        // converted by Tool.RCtoID: the property group, the file-information group
                        // and the specific field. The fixed 0 comes before the formatted text.
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.RAW, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF_DATA), 0, dataStr));
                    }

                    if (string.Compare(oldSampleInfoFileObj.MethodFile, newSampleInfoFileObj.MethodFile, true) != 0)
                    {
                        var methodStr = string.Format("{0} -> {1}", oldSampleInfoFileObj.MethodFile, newSampleInfoFileObj.MethodFile);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.RAW, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF_METHOD), 0, methodStr));
                    }

                    if (string.Compare(oldSampleInfoFileObj.TuneFile, newSampleInfoFileObj.TuneFile, true) != 0)
                    {
                        var tuneStr = string.Format("{0} -> {1}", oldSampleInfoFileObj.TuneFile, newSampleInfoFileObj.TuneFile);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.RAW, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF_TUNING), 0, tuneStr));
                    }

                    if (string.Compare(oldSampleInfoFileObj.RepFmtFile, newSampleInfoFileObj.RepFmtFile, true) != 0)
                    {
                        var repFmtStr = string.Format("{0} -> {1}", oldSampleInfoFileObj.RepFmtFile, newSampleInfoFileObj.RepFmtFile);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.RAW, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF_REPORT), 0, repFmtStr));
                    }

                    // The entries are appended in a fixed order: data, method, tuning, report
                    // format, batch, then background file. The caller's list is never cleared, so
                    // these entries follow whatever the list already held.
                    if (string.Compare(oldSampleInfoFileObj.BatchFile, newSampleInfoFileObj.BatchFile, true) != 0)
                    {
                        var batchStr = string.Format("{0} -> {1}", oldSampleInfoFileObj.BatchFile, newSampleInfoFileObj.BatchFile);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.RAW, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF_BATCH), 0, batchStr));
                    }

                    if (string.Compare(oldSampleInfoFileObj.BackFile, newSampleInfoFileObj.BackFile, true) != 0)
                    {
                        var backStr = string.Format("{0} -> {1}", oldSampleInfoFileObj.BackFile, newSampleInfoFileObj.BackFile);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.RAW, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF), Tool.RCtoID(Resources.IDS_GLB_PROP_FILEINF_BACKGRD), 0, backStr));
                    }
                }
            }

            // The sample-info section runs whether isAll is true or false. It is still skipped if
            // the file-name section left copyResult failed.
            if (isSampleInfoMngModified)
            {
                SampleInfoObject oldSampleInfoObj = null;
                if (Tool.Succeeded(copyResult))
                {
                    // If the loaded comparison manager cannot supply its SampleInfo object, the
                    // newer object is never fetched and no sample entries are added.
                    copyResult = compareSmpInfMng.GetSampleInfoRef(out oldSampleInfoObj);
                }

                SampleInfoObject newSampleInfoObj = null;
                if (Tool.Succeeded(copyResult))
                {
                    copyResult = _sampleInfoMng.GetSampleInfoRef(out newSampleInfoObj);
                }

                if (Tool.Succeeded(copyResult))
                {
                    // Sample types are compared as SampleTypeKind values. In the text they are
                    // shown as display strings from ConvertSampleTypeIDToString, so a kind that
                    // method does not handle appears as an empty string on its side of the arrow.
                    if (oldSampleInfoObj.SampleTypeID != newSampleInfoObj.SampleTypeID)
                    {
                        var typeStr = string.Format("{0} -> {1}", ConvertSampleTypeIDToString(oldSampleInfoObj.SampleTypeID), ConvertSampleTypeIDToString(newSampleInfoObj.SampleTypeID));
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.SAMPLE, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF_TYPE), 0, typeStr));
                    }

                    // Level is formatted directly with string.Format. For example, a level
                    // changing from 1 to 2 is recorded as "1 -> 2" under the SAMPLE category.
                    if (oldSampleInfoObj.Level != newSampleInfoObj.Level)
                    {
                        var levelStr = string.Format("{0} -> {1}", oldSampleInfoObj.Level, newSampleInfoObj.Level);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.SAMPLE, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF_LEVEL), 0, levelStr));
                    }

                    // Sample name and sample ID use the string != operator, which is an ordinal,
                    // case-sensitive comparison. Unlike the file names above, "abc" against "ABC"
                    // therefore produces an entry.
                    if (oldSampleInfoObj.SampleName != newSampleInfoObj.SampleName)
                    {
                        var nameStr = string.Format("{0} -> {1}", oldSampleInfoObj.SampleName, newSampleInfoObj.SampleName);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.SAMPLE, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF_SMPLNAME), 0, nameStr));
                    }

                    if (oldSampleInfoObj.SampleID != newSampleInfoObj.SampleID)
                    {
                        var idStr = string.Format("{0} -> {1}", oldSampleInfoObj.SampleID, newSampleInfoObj.SampleID);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.SAMPLE, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF_SMPLID), 0, idStr));
                    }

                    // Sample amount and dilution factor are compared with != on their own types
                    // and written with default string.Format formatting, so the logged text
                    // matches what ToString produces for those values.
                    if (oldSampleInfoObj.SampleAmount != newSampleInfoObj.SampleAmount)
                    {
                        var amountStr = string.Format("{0} -> {1}", oldSampleInfoObj.SampleAmount, newSampleInfoObj.SampleAmount);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.SAMPLE, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF_SMPLAMNT), 0, amountStr));
                    }

                    if (oldSampleInfoObj.DilutionFactor != newSampleInfoObj.DilutionFactor)
                    {
                        var dilStr = string.Format("{0} -> {1}", oldSampleInfoObj.DilutionFactor, newSampleInfoObj.DilutionFactor);
                        auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.SAMPLE, Tool.RCtoID(Resources.IDS_GLB_PROP), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF), Tool.RCtoID(Resources.IDS_GLB_PROP_SMPLINF_DIL), 0, dilStr));
                    }
                }
            }

            // This is S_OK when nothing failed, including the case where nothing was modified.
            // Otherwise it is the first failure met, and any entries appended before that failure
            // stay in the list.
            return copyResult;
        }

        /// <summary>
        /// サンプル種類の数値を文字列に変換する
        /// </summary>
        /// <param name="sampleTypeID">サンプル種類:列挙型SampleTypeKind</param>
        /// <returns>説明文字列</returns>
        protected string ConvertSampleTypeIDToString(SampleTypeKind sampleTypeID)
        {
            // Each kind maps to one localised display string. This method only produces display
            // text for audit entries and does not alter any state.
            string tmpString = string.Empty;

            switch (sampleTypeID)
            {
                // The first seven kinds take their text from this library's Resources through
                // Tool.RCtoSTR.
                case SampleTypeKind.Unknown:
                    tmpString = Tool.RCtoSTR(Resources.IDS_GLB_SAMPLETYPE_UNKNOWN);
                    break;
                case SampleTypeKind.Standard:
                    tmpString = Tool.RCtoSTR(Resources.IDS_GLB_SAMPLETYPE_STANDARD);
                    break;
                case SampleTypeKind.Control:
                    tmpString = Tool.RCtoSTR(Resources.IDS_GLB_SAMPLETYPE_CONTROL);
                    break;
                case SampleTypeKind.Unspiked:
                    tmpString = Tool.RCtoSTR(Resources.IDS_GLB_SAMPLETYPE_UNSPIKED);
                    break;
                case SampleTypeKind.Spiked:
                    tmpString = Tool.RCtoSTR(Resources.IDS_GLB_SAMPLETYPE_SPIKED);
                    break;
                case SampleTypeKind.Recoverystd:
                    tmpString = Tool.RCtoSTR(Resources.IDS_GLB_SAMPLETYPE_RECOVERYSTD);
                    break;
                case SampleTypeKind.UnknownSystem:
                    tmpString = Tool.RCtoSTR(Resources.IDS_GLB_SAMPLETYPE_UNKNOWN_SYSTEM);
                    break;
                // These four kinds read their text directly from InsightResource properties, which
                // the static import of InsightParam brings into scope, instead of going through
                // Tool.RCtoSTR.
                case SampleTypeKind.CC:
                    tmpString = InsightResource.SampleTypeCCContentString;
                    break;
                case SampleTypeKind.MatrixSpike:
                    tmpString = InsightResource.SampleTypeMatrixSpikeContentString;
                    break;
                case SampleTypeKind.MatrixSpikeDup:
                    tmpString = InsightResource.SampleTypeMatrixSpikeDupContentString;
                    break;
                case SampleTypeKind.MatrixBlank:
                    tmpString = InsightResource.SampleTypeMatrixBlankContentString;
                    break;
                // Any value not listed above yields an empty string rather than an exception, so
                // callers always get a non-null string.
                default:
                    tmpString = string.Empty;
                    break;
            }

            return tmpString;
        }

        /// <summary>
        /// SampleInfoFileオブジェクトのインスタンスを取得する
        /// </summary>
        /// <returns>取得成功なら SampleInfoFileオブジェクトのインスタンス, 失敗なら NULL。</returns>
        public SampleInfoFileObject GetSampleInfoFileRef()
        {
            // The file property is loaded first so that _sampleInfoFileMng holds current data. If
            // that load fails, the method returns null without reading the manager.
            var ret = LoadFileProperty();
            SampleInfoFileObject infoFile = null;

            if (Tool.Succeeded(ret))
            {
                // The status returned by the manager is not checked. The returned reference is
                // whatever the out parameter holds after the call, which is null if the manager
                // leaves it unset.
                _sampleInfoFileMng.GetSampleInfoFileRef(out infoFile);
            }

            return infoFile;
        }

        /// <summary>
        /// ファイルバージョンをセットする
        /// </summary>
        /// <param name="fileVersion">ファイルバージョン</param>
        /// <returns>取得成功なら S_OK, 失敗なら S_OK 以外</returns>
        internal IoModuleResult SetFileVersion(string fileVersion)
        {
            // A null or empty version string is rejected before any tag is fetched, so the stored
            // version is never blanked through this method.
            if (string.IsNullOrEmpty(fileVersion))
            {
                return IoModuleResult.E_FAIL;
            }

            // GetFilePropTagRef is implemented by the subclass. A null result means there is no
            // tag to write to, and E_FAIL is returned with nothing changed.
            var filePropTag = GetFilePropTagRef();
            if (filePropTag == null)
            {
                return IoModuleResult.E_FAIL;
            }

            filePropTag.Version = fileVersion;
            // Setting the modified flag after writing the version marks the tag as changed, so
            // code that checks this flag will treat the new version as pending.
            filePropTag.SetModifiedFlag();

            return IoModuleResult.S_OK;
        }
    }
}
