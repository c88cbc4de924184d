/*
 * Reads and writes a processing file header, stored as one stream of XML fragments separated by an
 * XML declaration. On first property access, LoadProc creates empty data and method collections
 * and fills them, the two method file paths and the solution type from the MethodFileInfo,
 * CurrentMethodFileInfo, SolutionInfo, DataCollectionInfo and MethodCollectionInfo fragments.
 * SaveProc rereads the stream, rebuilds those five fragments in place or appends them, keeps every
 * other fragment, and writes the joined text back. SaveCompleted then clears the modified flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.IO;

namespace Calvetix.LabSolutions.IO.ProcFile
{
    /// <summary>
    /// Header of a processing file, kept as XML fragments in one stream. Getters load lazily on
    /// first use; setters load first, then mark the header modified, and nothing is written until SaveProc.
    /// </summary>
    internal class ProcFileHeaderObject : LssStgObject
    {
        //ストレージ名
        private const string STGN_PROCFILEHEADER = "Processing File Header";
        //ストリーム名
        private const string STMN_PROCFILEINFO = "Processing File Infomation";
        
        //区切り文字
        private readonly string XML_DELIMITER = "<?xml version=\"1.0\"?>\r\n";
        /// <summary>
        /// Same text as XML_DELIMITER, in the array form String.Split takes. The two must stay
        /// identical, or fragments joined on save would not be split apart again on load.
        /// </summary>
        private readonly string[] XML_DELIMITERARY = { "<?xml version=\"1.0\"?>\r\n" };

        //フィールド
        private string _originalMethodFilePath = string.Empty;//作成時メソッドファイルパス
        private string _currentMethodFilePath = string.Empty;//現在のメソッドファイルパス
        /// <summary>
        /// Both collections stay null until LoadProc runs; their both being non-null is what marks
        /// the header as loaded.
        /// </summary>
        private DataSetCollectionObj _dataSetCollection;
        private MethodSetCollectionObj _methodSetCollection;

        //ヘッダ更新フラグ
        private bool _isModified;

        //システムタイプ
        private SolutionType _solutionType;

        //プロパティ
        internal string OriginalMethodfilePath
        {
            get
            {
                LoadProc();
                return _originalMethodFilePath;
            }
            set
            {
                // Loading before assigning matters: if the stream were first loaded on a later
                // access, LoadProc would overwrite this new value with the stored one.
                LoadProc();
                _originalMethodFilePath = value;
                _isModified = true;
            }
        }

        internal string CurrentMethodfilePath
        {
            get
            {
                LoadProc();
                return _currentMethodFilePath;
            }
            set
            {
                LoadProc();
                _currentMethodFilePath = value;
                _isModified = true;
            }
        }

        internal SolutionType SolutionType
        {
            get
            {
                LoadProc();
                return _solutionType;
            }
            set
            {
                LoadProc();
                _solutionType = value;
                _isModified = true;
            }
        }

        internal DataSetCollectionObj DataSetCollection
        {
            get
            {
                LoadProc();
                return _dataSetCollection;
            }
            set
            {
                LoadProc();
                //データセットコレクションオブジェクト新規作成、初期化
                if (_dataSetCollection != null && !ReferenceEquals(_dataSetCollection, value))
                {
                    // This runs only when a different object is passed in. Clearing empties the
                    // old collection for any caller still holding it from the getter. When the
                    // caller passes back that same object, the clear is skipped so the source is
                    // not emptied before it is copied.
                    _dataSetCollection.RemoveAll();
                    _dataSetCollection = null;
                }
                // Stores a copy, not value itself, so later adds to the caller's object do not
                // reach the header. Value must not be null, because the copy constructor reads its
                // list.
                _dataSetCollection = new DataSetCollectionObj(value);
                _isModified = true;
            }
        }

        internal MethodSetCollectionObj MethodSetCollection
        {
            get
            {
                LoadProc();
                return _methodSetCollection;
            }
            set
            {
                LoadProc();
                //メソッドセットコレクションオブジェクト新規作成、初期化
                if (_methodSetCollection != null && !ReferenceEquals(_methodSetCollection, value))
                {
                    // Same rules as the data collection setter: a different old collection is
                    // emptied, and a copy of value is stored.
                    _methodSetCollection.RemoveAll();
                    _methodSetCollection = null;
                }
                _methodSetCollection = new MethodSetCollectionObj(value);
                _isModified = true;
            }
        }

        // 更新フラグ
        internal override bool IsModified
        {
            get { return _isModified; }
        }
        //コンストラクタ
        public ProcFileHeaderObject()
        {
            _myStorageName = STGN_PROCFILEHEADER;
        }

        #region コンテナの入出力処理
        private IoModuleResult LoadProc()
        {
            if (_dataSetCollection != null && _methodSetCollection != null)
            {
                return IoModuleResult.S_OK;
            }
            // The collections are created before reading, so a missing or unreadable stream is not
            // retried later; the header then keeps empty collections and its initial field values.
            _dataSetCollection = new DataSetCollectionObj();
            _methodSetCollection = new MethodSetCollectionObj();
            // XMLに格納した情報を取得
            return LoadProcFileHeaderXML();
        }

        /// <summary>
        /// Writes the header section each time it is called, whether or not IsModified is set, and
        /// returns the result of SaveProcFileHeaderXML.
        /// </summary>
        internal override IoModuleResult SaveProc()
        {
            //最後に全ストレージ開放
            IStorage strg = _fileObj.GetStorage(_myStorageName, true);
            _fileObj.CloseStorage(strg);
            strg = null;
            //XMLに格納した情報を保存する。
            return SaveProcFileHeaderXML();

        }

        #endregion

        #region XML形式の情報の入出力

        private IoModuleResult LoadProcFileHeaderXML()
        {
            // Always returns S_OK: the five readers' results are not checked, so a missing or
            // malformed section just leaves its field as it was. Each reader searches the same
            // fragment list, so their order does not matter.
            IoModuleResult ret = IoModuleResult.S_OK;
            List<string> infoList;
            LoadStreamContents(out infoList);

            //"<MethodFileInfo>"の読み込み
            ProcFileHeaderMethodDeserializeXML(infoList);  //XMLの参照オリジナルメソッドファイルパス
            //"<CurrentMethodFileInfo>"の読み込み
            ProcFileHeaderCurrentMethodDeserializeXML(infoList);　//XMLの現在のメソッドファイルパス
            //"<SolutionInfo>"の読み込み
            ProcFileSolutionDeserializeXML(infoList);//XMLのシステム情報系
            //"<DataCollectionInfo>"の読み込み
            ProcFileDataCollectionDeserializeXML(infoList);　//XMLのデータコレクション
            //"<MethodCollectionInfo>"の読み込み
            ProcFileMethodCollectionDeserializeXML(infoList);　//XMLのメソッドコレクション
            return ret;
        }

        private IoModuleResult SaveProcFileHeaderXML()
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            List<string> infoList;
            // The stream is read first so that fragments other than these five are written back
            // unchanged. This result is overwritten by GetStreamSave, so a failed read does not
            // stop the save; an empty list then yields a header of just these five sections.
            ret = LoadStreamContents(out infoList);
            if(infoList == null)
            {
                infoList = new List<string>();
            }

            IStream infoStrm;
            //infomationｽﾄﾘｰﾑ取得
            ret = GetStreamSave(STMN_PROCFILEINFO, out infoStrm);
            // If the stream for saving cannot be obtained, nothing is written and that result is
            // returned. The serializers read both collections, so those must already exist; any
            // property access creates them through LoadProc.
            if (ret.Succeeded() && infoStrm != null)
            {
                //"<MethodFileInfo>"の書き込み
                ProcFileHeaderMethodSerializeXML(infoList);
                //"<CurrentMethodFileInfo>"の書き込み
                ProcFileHeaderCurrentMethodSerializeXML(infoList);
                //"<SolutionInfo>"の書き込み
                ProcFileHeaderSolutionSerializeXML(infoList);
                //"<DataCollectionInfo>"の書き込み
                ProcFileDataCollectionSerializeXML(infoList);
                //"<MethodCollectionInfo>"の書き込み
                ProcFileMethodCollectionSerializeXML(infoList);

                // String.Join puts the declaration only between fragments, not before the first:
                // ["<A/>", "<B/>"] becomes "<A/>" + declaration + "<B/>". SplitStreamInfo turns
                // this back into the same two fragments.
                string info = string.Join(XML_DELIMITER, infoList);
                try
                {
                    byte[] buff = Tool.StringToBytes(info);
                    //文字情報をストリームに書き込み
                    using (MemoryStream memoryStream = new MemoryStream())
                    using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
                    {
                        // BinaryWriter.Write(byte[]) writes the bytes with no length prefix, so
                        // the array passed on holds exactly buff.
                        binaryWriter.Write(buff);
                        ret = CompoundFile.WriteStream(infoStrm, memoryStream.ToArray());
                    }
                }
                catch
                {
                    // Any exception while converting or writing is returned as E_FAIL rather than
                    // thrown.
                    ret = IoModuleResult.E_FAIL;
                }
            }

            CloseStream(infoStrm);
            infoStrm = null;

            return ret;
        }

        private IoModuleResult LoadStreamContents(out List<string> infoList)
        {
            // infoList stays null when the stream cannot be opened or reading throws. The returned
            // result is GetStream's, so a read exception after a successful open still reports
            // success with a null list; the section readers then return E_INVALIDARG.
            infoList = null;

            IoModuleResult ret;
            IStream stream;
            ret = GetStream(STMN_PROCFILEINFO, out stream);

            if (ret.Succeeded() && stream != null)
            {
                // ドキュメント情報取得
                try
                {
                    byte[] info = CompoundFile.ReadStream(stream);
                    infoList = SplitStreamInfo(info);
                }
                catch
                {
                }
            }
            CloseStream(stream);
            stream = null;

            return ret;
        }


        private List<string> SplitStreamInfo(byte[] info)
        {
            // Zero-length pieces are dropped, so a leading declaration or two adjacent ones add no
            // empty fragments.
            return Tool.DataToString(info)
                .Split(XML_DELIMITERARY, StringSplitOptions.None)
                .Where(x => x.Length > 0)
                .ToList();
        }

        internal IoModuleResult ProcFileHeaderMethodDeserializeXML(List<string> infoList)
        {
            IoModuleResult ret = IoModuleResult.E_INVALIDARG;
            if (infoList != null)
            {
                try
                {
                    // First throws when no fragment starts with the tag, and XElement.Parse throws
                    // on a malformed fragment; both are caught as E_FAIL and leave the path
                    // unchanged. StartsWith means the fragment must begin exactly with
                    // "<MethodFileInfo>", with no leading whitespace or attributes.
                    string info = infoList.Where(x => x.StartsWith("<MethodFileInfo>")).First();
                    XmlToProcFileMethodFileTag(XElement.Parse(info));
                    ret = IoModuleResult.S_OK;
                }
                catch
                {
                    ret = IoModuleResult.E_FAIL;
                }
            }
            return ret;
        }

        //現メソッドファイル
        internal IoModuleResult ProcFileHeaderCurrentMethodDeserializeXML(List<string> infoList)
        {
            IoModuleResult ret = IoModuleResult.E_INVALIDARG;
            if (infoList != null)
            {
                try
                {
                    // Same lookup and failure handling as the MethodFileInfo reader; on failure
                    // _currentMethodFilePath keeps its value.
                    string info = infoList.Where(x => x.StartsWith("<CurrentMethodFileInfo>")).First();
                    XmlToProcFileCurrentMethodFileTag(XElement.Parse(info));
                    ret = IoModuleResult.S_OK;
                }
                catch
                {
                    ret = IoModuleResult.E_FAIL;
                }
            }
            return ret;
        }

        //ソリューションタイプ
        internal IoModuleResult ProcFileSolutionDeserializeXML(List<string> infoList)
        {
            IoModuleResult ret = IoModuleResult.E_INVALIDARG;
            if (infoList != null)
            {
                try
                {
                    // On failure _solutionType is left as it was, not set to Unknown.
                    string info = infoList.Where(x => x.StartsWith("<SolutionInfo>")).First();
                    XmlToProcFileSolutionTypeTag(XElement.Parse(info));
                    ret = IoModuleResult.S_OK;
                }
                catch
                {
                    ret = IoModuleResult.E_FAIL;
                }
            }
            return ret;
        }

        //参照ﾌｧｲﾙ名
        internal void ProcFileHeaderMethodSerializeXML(List<string> infoList)
        {
            if(infoList == null)
            {
                return;
            }

            //MethodFileInfoﾀｸﾞの検索
            int findIndex = -1;
            for (int i = 0; i < infoList.Count; i++)
            {
                // IndexOf finds the tag anywhere in a fragment, while the readers require it at
                // the start. "<CurrentMethodFileInfo>" does not contain "<MethodFileInfo>" because
                // of the leading "<", so the two sections are not confused. Only the first match
                // is replaced.
                if (infoList[i].IndexOf("<MethodFileInfo>") >= 0)
                {
                    findIndex = i;
                    break;
                }
            }
            if (findIndex >= 0)
            {
                //すでに同じタグが存在する場合
                string info = ProcFileMethodFileTagToXml(XElement.Parse(infoList[findIndex]));
                // The stored fragment is parsed and used as the root, so the element is rebuilt on
                // top of what was saved. A stored fragment that is not well-formed makes
                // XElement.Parse throw, and this method does not catch it.
                infoList[findIndex] = info;
            }
            else
            {
                //新規に追加する場合
                string info = ProcFileMethodFileTagToXml(new XElement("MethodFileInfo"));
                // A new section is appended after all existing fragments, so it lands at the end
                // of the stream.
                infoList.Add(info);
            }
        }

        //現メソッドファイル名
        internal void ProcFileHeaderCurrentMethodSerializeXML(List<string> infoList)
        {
            if (infoList == null)
            {
                return;
            }

            //CurrentMethodFileInfoﾀｸﾞの検索
            int findIndex = -1;
            for (int i = 0; i < infoList.Count; i++)
            {
                if (infoList[i].IndexOf("<CurrentMethodFileInfo>") >= 0)
                {
                    findIndex = i;
                    break;
                }
            }
            if (findIndex >= 0)
            {
                //すでに同じタグが存在する場合
                string info = ProcFileCurrentMethodFileTagToXml(XElement.Parse(infoList[findIndex]));
                infoList[findIndex] = info;
            }
            else
            {
                //新規に追加する場合
                string info = ProcFileCurrentMethodFileTagToXml(new XElement("CurrentMethodFileInfo"));
                infoList.Add(info);
            }
        }

        //ソリューションタイプ保存
        internal void ProcFileHeaderSolutionSerializeXML(List<string> infoList)
        {
            if (infoList == null)
            {
                return;
            }

            //SolutionInfoﾀｸﾞの検索
            int findIndex = -1;
            for (int i = 0; i < infoList.Count; i++)
            {
                if (infoList[i].IndexOf("<SolutionInfo>") >= 0)
                {
                    findIndex = i;
                    break;
                }
            }
            if (findIndex >= 0)
            {
                //すでに同じタグが存在する場合
                string info = ProcFileSolutionTagToXml(XElement.Parse(infoList[findIndex]));
                infoList[findIndex] = info;
            }
            else
            {
                //新規に追加する場合
                string info = ProcFileSolutionTagToXml(new XElement("SolutionInfo"));
                infoList.Add(info);
            }
        }

        internal IoModuleResult ProcFileDataCollectionDeserializeXML(List<string> infoList)
        {
            IoModuleResult ret = IoModuleResult.E_INVALIDARG;
            if (infoList != null)
            {
                try
                {
                    // Entries are appended, not replaced. LoadProc supplies a freshly emptied
                    // collection just before this call.
                    string info = infoList.Where(x => x.StartsWith("<DataCollectionInfo>")).First();
                    XmlToProcFileDataCollectionTag(XElement.Parse(info));
                    ret = IoModuleResult.S_OK;
                }
                catch
                {
                    ret = IoModuleResult.E_FAIL;
                }
            }
            return ret;
        }

        internal void ProcFileDataCollectionSerializeXML(List<string> infoList)
        {
            if (infoList == null)
            {
                return;
            }

            //DataCollectionInfoﾀｸﾞの検索
            int findIndex = -1;
            for (int i = 0; i < infoList.Count; i++)
            {
                if (infoList[i].IndexOf("<DataCollectionInfo>") >= 0)
                {
                    findIndex = i;
                    break;
                }
            }
            if (findIndex >= 0)
            {
                //すでに同じタグが存在する場合
                string info = ProcFileDataCollectionTagToXml(XElement.Parse(infoList[findIndex]));
                infoList[findIndex] = info;
            }
            else
            {
                //新規に追加する場合
                string info = ProcFileDataCollectionTagToXml(new XElement("DataCollectionInfo"));
                infoList.Add(info);
            }
        }

        internal void XmlToProcFileMethodFileTag(XElement xmlDoc)
        {
            short tmplen = 0;
            // The stored byte length is read into a local and discarded; only the path text sets
            // the field.
            ToolConverter.ExchangeXMLText(xmlDoc, "//method_file_length", ref tmplen);
            ToolConverter.ExchangeXMLText(xmlDoc, "//method_file_path", ref _originalMethodFilePath);
        }
        internal void XmlToProcFileCurrentMethodFileTag(XElement xmlDoc)
        {
            short tmplen = 0;
            ToolConverter.ExchangeXMLText(xmlDoc, "//currentmethod_file_length", ref tmplen);
            ToolConverter.ExchangeXMLText(xmlDoc, "//currentmethod_file_path", ref _currentMethodFilePath);
        }

        internal void XmlToProcFileSolutionTypeTag(XElement xmlDoc)
        {
            string tmpStr = null;

            ToolConverter.ExchangeXMLText(xmlDoc, "//solution_type", ref tmpStr);
            // This TryParse overload is case-sensitive and also accepts numeric text.
            // "LabSolutionsGCMS" maps to that value. Lowercase names, null text, and any parsed
            // value other than the three listed, including undefined numbers, all become Unknown.
            if (Enum.TryParse<SolutionType>(tmpStr, out SolutionType result))
            {
                switch (result)
                {
                    case SolutionType.LabSolutionsLCMS:
                        _solutionType = SolutionType.LabSolutionsLCMS;
                        break;
                    case SolutionType.LabSolutionsGCMS:
                        _solutionType = SolutionType.LabSolutionsGCMS;
                        break;
                    case SolutionType.GCMSsolution:
                        _solutionType = SolutionType.GCMSsolution;
                        break;
                    default:
                        _solutionType = SolutionType.Unknown;
                        break;
                }
            }
            else
            {
                _solutionType = SolutionType.Unknown;
            }
        }

        internal string ProcFileMethodFileTagToXml(XElement rootElem)
        {
            //バイト数に変換
            short tmplen = (short)Tool.StringToBytes(_originalMethodFilePath).Length;

            ToolConverter.ExchangeToXML(rootElem, "method_file_length", tmplen);
            ToolConverter.ExchangeToXML(rootElem, "method_file_path", _originalMethodFilePath);

            // XDocument.ToString omits the XML declaration, and DisableFormatting keeps the
            // fragment on one line. The declaration comes back only as the join delimiter.
            XDocument d = new XDocument(rootElem);
            return d.ToString(SaveOptions.DisableFormatting);
        }

        internal string ProcFileCurrentMethodFileTagToXml(XElement rootElem)
        {
            //バイト数に変換
            short tmplen = (short)Tool.StringToBytes(_currentMethodFilePath).Length;

            ToolConverter.ExchangeToXML(rootElem, "currentmethod_file_length", tmplen);
            ToolConverter.ExchangeToXML(rootElem, "currentmethod_file_path", _currentMethodFilePath);

            XDocument d = new XDocument(rootElem);
            return d.ToString(SaveOptions.DisableFormatting);
        }

        internal string ProcFileSolutionTagToXml(XElement rootElem)
        {
            // Writes the enum name, the form XmlToProcFileSolutionTypeTag parses back; a value
            // with no name would be written as its number.
            ToolConverter.ExchangeToXML(rootElem, "solution_type", _solutionType.ToString());

            XDocument d = new XDocument(rootElem);
            return d.ToString(SaveOptions.DisableFormatting);
        }

        internal void XmlToProcFileDataCollectionTag(XElement xmlDoc)
        {
            short collectionItemCount = 0;
            ToolConverter.ExchangeXMLText(xmlDoc, "//collection_item_count", ref collectionItemCount);
            // Items are read by suffix from 1 to collection_item_count, matching the names
            // ProcFileDataCollectionTagToXml writes. For example, a count of 2 reads
            // Management_No1 through Method_file_path_EachData2. Lookups search only this parsed
            // fragment, so the method collection's same-named elements do not interfere.
            for (short i = 1; i <= collectionItemCount; i++)
            {
                short tmpInt1 = 0;
                short tmpInt2 = 0;

                short tmpInt4 = 0;
                string datafilepath = string.Empty;
                int tmpint5 = 0;
                int tmpint7 = 0;

                short tmpint9 = 0;
                string methodfilePath = string.Empty;

                DataSetInfo obj = new DataSetInfo();
                // collection_item_no and Data_file_length are read into locals that are never
                // used; entry order comes from the loop index alone.
                ToolConverter.ExchangeXMLText(xmlDoc, "//collection_item_no" + i, ref tmpInt1);
                ToolConverter.ExchangeXMLText(xmlDoc, "//Management_No" + i, ref tmpInt2);

                ToolConverter.ExchangeXMLText(xmlDoc, "//Data_file_length" + i, ref tmpInt4);
                ToolConverter.ExchangeXMLText(xmlDoc, "//Data_file_path" + i, ref datafilepath);
                ToolConverter.ExchangeXMLText(xmlDoc, "//Mass_Type" + i, ref tmpint5);
                ToolConverter.ExchangeXMLText(xmlDoc, "//Sample_Type" + i, ref tmpint7);

                ToolConverter.ExchangeXMLText(xmlDoc, "//Level_No" + i, ref tmpint9);
                ToolConverter.ExchangeXMLText(xmlDoc, "//Method_file_path_EachData" + i, ref methodfilePath);

                obj.ManagementNo = tmpInt2;
                obj.DatafilePath = datafilepath;
                obj.MassTypeValue = tmpint5;
                obj.SampleTypeValue = tmpint7;

                obj.LevelNo = tmpint9;
                obj.MethodfilePath = methodfilePath;
                _dataSetCollection.Add(obj);
            }
        }

        internal string ProcFileDataCollectionTagToXml(XElement rootElem)
        {
            //レコード数
            ToolConverter.ExchangeToXML(rootElem, "collection_item_count", (short)_dataSetCollection.Count);

            // Suffixes restart at 1 and follow enumeration order, so entries are renumbered
            // densely on each save; three entries give suffixes 1, 2 and 3. Reading stops at
            // collection_item_count, so higher-numbered elements kept from a reused stored
            // fragment are not read back.
            short collectionItemCount = 1;
            foreach (DataSetInfo obj in _dataSetCollection)
            {
                ToolConverter.ExchangeToXML(rootElem, "collection_item_no" + collectionItemCount, collectionItemCount);

                // ManagementNo is an Int32 but is written as a short, matching the short local the
                // reader fills.
                ToolConverter.ExchangeToXML(rootElem, "Management_No" + collectionItemCount, (short)obj.ManagementNo);

                // The length written is the byte count from Tool.StringToBytes, as an int; the
                // reader skips it.
                byte[] tmpStr1 = Tool.StringToBytes(obj.DatafilePath);

                int tmpLen1 = tmpStr1.Length;

                ToolConverter.ExchangeToXML(rootElem, "Data_file_length" + collectionItemCount, tmpLen1);
                ToolConverter.ExchangeToXML(rootElem, "Data_file_path" + collectionItemCount, obj.DatafilePath);
                ToolConverter.ExchangeToXML(rootElem, "Mass_Type" + collectionItemCount, obj.MassTypeValue);
                ToolConverter.ExchangeToXML(rootElem, "Sample_Type" + collectionItemCount, obj.SampleTypeValue);

                ToolConverter.ExchangeToXML(rootElem, "Level_No" + collectionItemCount, obj.LevelNo);
                ToolConverter.ExchangeToXML(rootElem, "Method_file_path_EachData" + collectionItemCount, obj.MethodfilePath);
                collectionItemCount++;
            }

            XDocument d = new XDocument(rootElem);
            return d.ToString(SaveOptions.DisableFormatting);
        }

        #endregion

        #region XML形式の情報の入出力

        #region メソッドコレクションタグの操作

        internal void ProcFileMethodCollectionSerializeXML(List<string> infoList)
        {
            if (infoList == null)
            {
                return;
            }

            //MethodCollectionInfoﾀｸﾞの検索
            int findIndex = -1;
            for (int i = 0; i < infoList.Count; i++)
            {
                if (infoList[i].IndexOf("<MethodCollectionInfo>") >= 0)
                {
                    findIndex = i;
                    break;
                }
            }
            if (findIndex >= 0)
            {
                //すでに同じタグが存在する場合
                string info = ProcFileMethodCollectionTagToXml(XElement.Parse(infoList[findIndex]));
                infoList[findIndex] = info;
            }
            else
            {
                //新規に追加する場合
                string info = ProcFileMethodCollectionTagToXml(new XElement("MethodCollectionInfo"));
                infoList.Add(info);
            }
        }

        internal string ProcFileMethodCollectionTagToXml(XElement rootElem)
        {
            // Same layout as the data collection, but each item has only a number, a management
            // number and a path, under MethodCollectionInfo.
            ToolConverter.ExchangeToXML(rootElem, "collection_item_count", (short)_methodSetCollection.Count);

            short collectionItemCount = 1;
            foreach (var obj in _methodSetCollection)
            {
                ToolConverter.ExchangeToXML(rootElem, "collection_item_no" + collectionItemCount, collectionItemCount);

                ToolConverter.ExchangeToXML(rootElem, "Management_No" + collectionItemCount, (short)obj.ManagementNo);
                ToolConverter.ExchangeToXML(rootElem, "Method_file_path" + collectionItemCount, obj.MethodfilePath);
                collectionItemCount++;
            }

            XDocument d = new XDocument(rootElem);
            return d.ToString(SaveOptions.DisableFormatting);
        }

        internal IoModuleResult ProcFileMethodCollectionDeserializeXML(List<string> infoList)
        {
            IoModuleResult ret = IoModuleResult.E_INVALIDARG;
            if (infoList != null)
            {
                try
                {
                    // Same lookup as the other readers. Because the fragment is parsed alone, its
                    // collection_item_count is not mixed up with DataCollectionInfo's.
                    string info = infoList.Where(x => x.StartsWith("<MethodCollectionInfo>")).First();
                    XmlToProcFileMethodCollectionTag(XElement.Parse(info));
                    ret = IoModuleResult.S_OK;
                }
                catch
                {
                    ret = IoModuleResult.E_FAIL;
                }
            }
            return ret;
        }

        internal void XmlToProcFileMethodCollectionTag(XElement xmlDoc)
        {
            short collectionItemCount = 0;
            ToolConverter.ExchangeXMLText(xmlDoc, "//collection_item_count", ref collectionItemCount);
            // Reads entries 1 to count in order and appends each; a count of 0 leaves the
            // collection empty.
            for (short i = 1; i <= collectionItemCount; i++)
            {
                short tmpInt1 = 0;
                short tmpInt2 = 0;

                string methodfilePath = string.Empty;

                var obj = new MethodSetInfo();
                ToolConverter.ExchangeXMLText(xmlDoc, "//collection_item_no" + i, ref tmpInt1);
                ToolConverter.ExchangeXMLText(xmlDoc, "//Management_No" + i, ref tmpInt2);

                ToolConverter.ExchangeXMLText(xmlDoc, "//Method_file_path" + i, ref methodfilePath);

                obj.ManagementNo = tmpInt2;
                obj.MethodfilePath = methodfilePath;

                _methodSetCollection.Add(obj);
            }
        }
        #endregion

        // 保存処理完了時に実行される関数。
        internal override IoModuleResult SaveCompleted()
        {
            // Only this clears the flag. SaveProc does not, so IsModified stays true after a save
            // until this runs.
            _isModified = false;
            return IoModuleResult.S_OK;
        }

        #endregion
    }
}
