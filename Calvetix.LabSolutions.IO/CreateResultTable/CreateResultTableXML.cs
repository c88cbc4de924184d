/*
 * Writes analysis result tables into an XML file, either DataFolderList.xml in the folder of the
 * file held by the FileObject or a path the caller gives. SetResultInfo is the entry point. It
 * maps the table name to a numeric type ID and makes sure the file exists, creating a skeleton
 * through CreateTempResultTableXML if it does not. It then calls UpdateTempAllResultTableXML,
 * which loads the file, appends row elements under the ResultTableType element for that ID and
 * saves it back. The working folder is shared through the _mWorkPath field, which must be set
 * before the update reads it. Numbers are stored as hex text: times as tick counts and doubles as
 * their raw eight bytes.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.CreateResultTable
{
    /// <summary>
    /// DataFolderList.xmlにリザルトテーブル情報を書き込むクラス
    /// </summary>
    public class CreateResultTableXML
    {
        #region private定数

        ///<summary>自動登録</summary>
        private const string REGISTRATION_METHOD_AUTO = "0";

        ///<summary>ファイルロック</summary>
        private const string MANAGEFLAG_FILE_LOCK = "1";
        ///<summary>メール送信</summary>
        private const string MANAGEFLAG_MAIL = "2";
        ///<summary>転送承認済み</summary>
        private const string MANAGEFLAG_TRANSMISSION = "3";
        ///<summary>Web公開</summary>
        private const string MANAGEFLAG_WEB = "4";
        ///<summary>登録済み</summary>
        private const string MANAGEFLAG_REGISTRATION = "5";
        ///<summary>分析種別</summary>
        private const string MANAGEFLAG_ANALYSIS_TYPE = "6";

        ///<summary>1:データ</summary>
        private const string FILE_TYPE_DATA = "1";

        /// <summary>サムネイル</summary>
        private const string RESULTSETFILETYPE_THUMBNAIL = "1";
        /// <summary>PDF</summary>
        private const string RESULTSETFILETYPE_PDF = "2";
        /// <summary>サムネイル・PDF以外</summary>
        private const string RESULTSETFILETYPE_OTHER = "3";

        /// <summary>DataSet種別</summary>
        private const int DATASET_TYPE_NONE = 0;
        /// <summary>
        /// Batch and calibration-curve data set kinds, numbered after DATASET_TYPE_NONE as 1 and 2.
        /// </summary>
        private const int DATASET_TYPE_BATCH = 1;
        private const int DATASET_TYPE_CALIBCRV = 2;

        /// <summary>ディレクトリ名：DataSet</summary>
        private const string DIR_DATASET = "DataSet";
        /// <summary>ディレクトリ名：DataFile</summary>
        private const string DIR_DATAFILE = "DataFile";
        /// <summary>ディレクトリ名：Batch</summary>
        private const string DIR_BATCH = "Batch";
        /// <summary>ディレクトリ名：CalibCrv</summary>
        private const string DIR_CALIBCRV = "CalibCrv";
        /// <summary>ディレクトリ名：DataSetMetaFile</summary>
        private const string DIR_DATASETMETAFILE = "DataSetMetaFile";
        /// <summary>ディレクトリ名：ResultSet</summary>
        private const string DIR_RESULTSET = "ResultSet";

        /// <summary>ファイル名：CopyFileInfo.xml</summary>
        private const string COPYFILEINFO_XML = "CopyFileInfo.xml";

        /// <summary>タグ名：CopyFileInfo</summary>
        private const string TAG_COPYFILEINFO = "CopyFileInfo";
        /// <summary>タグ名：GeneralFile</summary>
        private const string TAG_GENERALFILE = "GeneralFile";
        /// <summary>タグ名：DataFile</summary>
        private const string TAG_DATAFILE = "DataFile";
        /// <summary>タグ名：SampleInfo</summary>
        private const string TAG_SAMPLEINFO = "SampleInfo";
        /// <summary>タグ名：ResultSet</summary>
        private const string TAG_RESULTSET = "ResultSet";
        /// <summary>タグ名：ResultSetFile</summary>
        private const string TAG_RESULTSETFILE = "ResultSetFile";
        /// <summary>タグ名：DataSet</summary>
        private const string TAG_DATASET = "DataSet";

        /// <summary>タグ名：RegistrationDate</summary>
        private const string TAG_REGISTRATION_DATE = "RegistrationDate";
        /// <summary>タグ名：RegistrationType</summary>
        private const string TAG_REGISTRATION_TYPE = "RegistrationType";
        /// <summary>タグ名：Registrant</summary>
        private const string TAG_REGISTRANT = "Registrant";
        /// <summary>タグ名：UserName</summary>
        private const string TAG_USERNAME = "UserName";

        /// <summary>タグ名：InstrumentType</summary>
        private const string TAG_INSTRMENT_TYPE = "InstrumentType";
        /// <summary>タグ名：InstrumentName</summary>
        private const string TAG_INSTRMENT_NAME = "InstrumentName";

        /// <summary>タグ名：DataSetRecord</summary>
        private const string TAG_DATASET_RECORD = "DataSetRecord";
        /// <summary>タグ名：DataSetID</summary>
        private const string TAG_DATASET_ID = "DataSetID";
        /// <summary>タグ名：DataSetType</summary>
        private const string TAG_DATASET_TYPE = "DataSetType";

        /// <summary>タグ名：FileMngId</summary>
        private const string TAG_FILEMNGID = "FileMngId";
        /// <summary>タグ名：FileName</summary>
        private const string TAG_FILENAME = "FileName";
        /// <summary>タグ名：FileType</summary>
        private const string TAG_FILETYPE = "FileType";
        /// <summary>タグ名：FileID</summary>
        private const string TAG_FILEID = "FileID";
        /// <summary>タグ名：FileInfo</summary>
        private const string TAG_FILEINFO  = "FileInfo";
        /// <summary>タグ名：FileInfoID</summary>
        private const string TAG_FILEINFO_ID  = "FileInfoID";
        /// <summary>タグ名：FileInfoData</summary>
        private const string TAG_FILEINFO_DATA = "FileInfoData";

        /// <summary>タグ名：OperationDate</summary>
        private const string TAG_OPERATION_DATE = "OperationDate";
        /// <summary>タグ名：DataSetMetaFile</summary>
        private const string TAG_DATASET_METAFILE = "DataSetMetaFile";
        /// <summary>タグ名：Operator</summary>
        private const string TAG_OPERATOR = "Operator";
        /// <summary>タグ名：ModifiedDate</summary>
        private const string TAG_MODIFIED_DATE = "ModifiedDate";
        /// <summary>タグ名：Modifier</summary>
        private const string TAG_MODIFIER = "Modifier";
        /// <summary>タグ名：PCName</summary>
        private const string TAG_PCNAME = "PCName";
        /// <summary>タグ名：Software</summary>
        private const string TAG_SOFTWARE = "Software";

        /// <summary>タグ名：SampleName</summary>
        private const string TAG_SAMPLE_NAME = "SampleName";
        /// <summary>タグ名：SampleID</summary>
        private const string TAG_SAMPLE_ID = "SampleID";
        /// <summary>タグ名：SampleType</summary>
        private const string TAG_SAMPLE_TYPE = "SampleType";

        /// <summary>タグ名：ManageFlag</summary>
        private const string TAG_MANAGE_FLAG = "ManageFlag";
        /// <summary>タグ名：ManageFlagID</summary>
        private const string TAG_MANAGE_FLAG_ID = "ManageFlagID";
        /// <summary>タグ名：ManageFlagData</summary>
        private const string TAG_MANAGE_FLAG_DATA = "ManageFlagData";

        /// <summary>タグ名：Tag</summary>
        private const string TAG_TAG = "Tag";
        /// <summary>タグ名：TagID</summary>
        private const string TAG_TAG_ID = "TagID";
        /// <summary>タグ名：TagData</summary>
        private const string TAG_TAG_DATA = "TagData";

        /// <summary>タグ名：TagNum</summary>
        private const string TAG_TAG_NUM = "TagNum";
        /// <summary>タグ名：TagNumID</summary>
        private const string TAG_TAG_NUM_ID = "TagNumID";
        /// <summary>タグ名：TagNumData</summary>
        private const string TAG_TAG_NUM_DATA = "TagNumData";

        /// <summary>タグ名：DataComment</summary>
        private const string TAG_DATA_COMMENT = "DataComment";
        /// <summary>タグ名：Comment</summary>
        private const string TAG_COMMENT = "Comment";
        /// <summary>タグ名：ResultSetFileType</summary>
        private const string TAG_RESULTSET_FILE_TYPE  = "ResultSetFileType";
        /// <summary>タグ名：Detector</summary>
        private const string TAG_DETECTOR = "Detector";
        /// <summary>タグ名：RegistrationSequence</summary>
        private const string TAG_REGISTRATIONSEQUENCE = "RegistrationSequence";

        /// <summary>タグ名：ResultTable</summary>
        private const string TAG_RESULT_TABLE = "ResultTable";

        /// <summary>ファイル名：ResultTable.xml</summary>
        private const string RESULTTABLE_XML = "ResultTable.xml";
        /// <summary>タグ名：ResultTable</summary>
        private const string TAG_RESULTTABLE = "ResultTable";
        /// <summary>タグ名：ResultTableType</summary>
        private const string TAG_RESULTTABLETYPE = "ResultTableType";
        /// <summary>タグ名：ResultTableName</summary>
        private const string TAG_RESULTTABLENAME = "ResultTableName";
        /// <summary>タグ名：row</summary>
        private const string TAG_ROW = "row";
        /// <summary>タグ名：str</summary>
        private const string TAG_STR = "str";
        /// <summary>タグ名：dble</summary>
        private const string TAG_DBLE = "dble";

        /// <summary>分析種類：LC</summary>
        private const string LC = "LC";
        /// <summary>分析種類：GC</summary>
        private const string GC = "GC";
        /// <summary>分析種類：LCMSQP</summary>
        private const string LCMSQP = "LCMSQP";
        /// <summary>分析種類：LCMSITTOF</summary>
        private const string LCMSITTOF = "LCMSITTOF";
        /// <summary>分析種類：GCMS</summary>
        private const string GCMS = "GCMS";
        /// <summary>分析種類：GPC</summary>
        private const string GPC = "GPC";

        /// <summary>分析種類ID：0x0001	LC</summary>
        private const int LC_ID = 0x0001;
        /// <summary>分析種類ID：0x0002	GPC</summary>
        private const int GPC_ID = 0x0002;
        /// <summary>分析種類ID：0x000B	GC</summary>
        private const int GC_ID = 0x000B;
        /// <summary>分析種類ID：0x0015	LCMSQP</summary>
        private const int LCMSQP_ID = 0x0015;
        /// <summary>分析種類ID：0x001f	LCMSITTOF</summary>
        private const int LCMSITTOF_ID = 0x001f;
        /// <summary>分析種類ID：0x0029	GCMS</summary>
        private const int GCMS_ID = 0x0029;

        /// <summary>XMLファイル名</summary>
        private const string DATAFOLDERLIST_XML = "DataFolderList.xml";

        /// <summary>作成状態</summary>
        private const int Newentry = 0x0001;

        #endregion

        #region ローカル変数
        /// <summary>
        /// Its FileName gives the folder used for DataFolderList.xml whenever no explicit XML path
        /// is passed in.
        /// </summary>
        FileObject _fileObj;
        #endregion

        /// <summary>
        /// Folder of the target XML file. SetResultInfo and CreateTempResultTableXML assign it, and
        /// UpdateTempAllResultTableXML reads it when XMLFullPath is empty, so the update must run
        /// only after one of them has set it.
        /// </summary>
        string _mWorkPath;
        /// <summary>
        /// DataFolderList.xmlにリザルトテーブル情報を書き込むクラス
        /// </summary>
        public CreateResultTableXML(FileObject fileObj)
        {
            // Only the reference is stored; its FileName is first read when a method runs with an
            // empty XML path.
            _fileObj = fileObj;
        }

        /// <summary>
        /// DataFolderList.xmlの作成
        /// </summary>
        /// <param name="resultTblXML">DataFolderList.xml</param>
        /// <param name="datafileName">保存するdataファイルのURI</param>
        /// <param name="acquired">acquired</param>
        /// <param name="XMLFullPath">XMLファイルのフルパス</param>
        /// <returns>
        /// IoModuleResult.S_OK:作成正常終了
        /// IoModuleResult.E_FAIL:作成異常終了
        /// </returns>
        public IoModuleResult CreateTempResultTableXML(out XmlDocument resultTblXML, string datafileName, string instrument, DateTime acquired, string XMLFullPath)
        {
            // Stays E_FAIL unless the file is found on disk after writing, so a null data file
            // name returns E_FAIL without writing anything.
            IoModuleResult ctlRet = IoModuleResult.E_FAIL;
            // The out document stays a new empty XmlDocument: the elements below are written
            // straight to the file through the writer and never loaded into this object.
            resultTblXML = new XmlDocument();

            //Tickで登録
            string opDateString = DateTimeToHexString(acquired.ToUniversalTime());

            //datafileNameはパスを含まないはずだが、念のためにパスを解析して
            // ファイル名を取り出し、Modelの作業フォルダを利用して
            // DataFolderList.xmlを作成する
            // 外部アプリケーションに渡す情報の場合はXMLFullPathを利用して
            // その場所にDataFolderList.xmlを作成する

            string fullPath = null;

            // GetFileName drops any directory part, so "run\a.qgd" and "a.qgd" both give "a.qgd";
            // it returns null only when datafileName is null.
            var fileName = System.IO.Path.GetFileName(datafileName);

            // A null name skips all file work, and the method returns E_FAIL.
            if (fileName != null)
            {
                    resultTblXML = new XmlDocument();


                    // With an empty or null XMLFullPath, the file goes next to the FileObject's
                    // file under the fixed name DataFolderList.xml. Otherwise the given path is
                    // used as it is, whatever its file name.
                    if (string.IsNullOrEmpty(XMLFullPath))
                    {
                        //Modelの作業フォルダのパスを取り出す
                        _mWorkPath = Path.GetDirectoryName(_fileObj.FileName);
                        //Modelの作業フォルダに作成するDataFolderList.xmlのフルパスを生成する
                        fullPath = Path.Combine(_mWorkPath, DATAFOLDERLIST_XML);
                    }
                    else
                    {
                        // The folder is recorded in the shared field in both branches, so
                        // whichever path is chosen, the field and the written file stay in the
                        // same folder.
                        _mWorkPath = Path.GetDirectoryName(XMLFullPath);

                        fullPath = XMLFullPath;
                    }
                    if (fullPath != null)
                    {
                        //XMLファイルに対する操作できるTextWriterを作成
                        XmlTextWriter writer = new XmlTextWriter(fullPath, Encoding.Default) { Formatting = Formatting.Indented };

                        //XML宣言を書き込む
                        writer.WriteStartDocument();

                        //start 0 <ResultTable>
                        writer.WriteStartElement(TAG_RESULT_TABLE);

                        //start 40 <FileName>09_0_1_F.qgd</FileName>
                        writer.WriteStartElement(TAG_FILENAME);
                        // Only the bare file name extracted above is written, never the directory
                        // part of datafileName.
                        writer.WriteString(fileName);
                        writer.WriteEndElement();
                        //end 40

                        writer.WriteStartElement(TAG_INSTRMENT_NAME);
                        // The instrument text is written as given; XmlTextWriter escapes
                        // characters such as & and < so the file stays well-formed.
                        writer.WriteString(instrument);
                        writer.WriteEndElement();


                        //start 45 <OperationDate>01cc4e72eb52b804</OperationDate>
                        writer.WriteStartElement(TAG_OPERATION_DATE);
                        // The time was converted to UTC before the tick conversion, so the same
                        // instant gives the same hex string whatever the machine's time zone.
                        writer.WriteString(opDateString);
                        writer.WriteEndElement();
                        //end 45

                        writer.WriteEndElement();
                        //</ResultTable> //end 0
                        writer.WriteEndDocument();

                        // Closing flushes and releases the file. It must come before the existence
                        // check and before UpdateTempAllResultTableXML loads the same path.
                        writer.Close();

                        // Success is judged only by the file being present afterwards, not by its
                        // content.
                        if (File.Exists(fullPath))
                        {
                            ctlRet = IoModuleResult.S_OK;
                        }
                    }
            }

            return ctlRet;
        }

        /// <summary>
        /// リザルトテーブル情報をXMLファイルに書き込むメソッド
        /// </summary>
        /// <param name="xmlDoc">作成されたDataFolderList.xmlを返す</param>
        /// <param name="ldatafileName">dataファイル名</param>
        /// <param name="instrumentName">装置名</param>
        /// <param name="resultTable">リザルトテーブル名(LC:LC, GPC:GPC, GC:GC, LCMSQP:LCMSQP, LCMSITTOF:LCMSITTOF, GCMS:GCMS)</param>
        /// <param name="acquired">収集された時間</param>
        /// <param name="rowCount">リザルトテーブルの行数</param>
        /// <param name="valueCount">リザルトテーブルの列数</param>
        /// <param name="strtablevalue">リザルトテーブルの文字名</param>
        /// <param name="strtablevalueEnable">リザルトテーブルの文字名有効無効サイン(0:無効、1:有効)</param>
        /// <param name="doubletablevalue">リザルトテーブルの値</param>
        /// <param name="doubletablevalueEnable">リザルトテーブルの値有効無効サイン(0:無効、1:有効、2:空値)</param>
        /// <param name="XMLFullPath">XMLファイルのフルパス</param>
        ///<returns>
        ///IoModuleResult.S_OK:書き込みに成功した
        ///IoModuleResult.E_FAIL:書き込みに失敗した
        ///</returns>
        public IoModuleResult SetResultInfo(out XmlDocument xmlDoc, string ldatafileName, string instrumentName, string resultTable, DateTime acquired,
                                        int rowCount, int valueCount, string[,] strtablevalue, int[,] strtablevalueEnable,
                                        double[,] doubletablevalue, int[,] doubletablevalueEnable, string XMLFullPath)
        {
            // Stays E_FAIL when the working folder cannot be found; otherwise it takes the result
            // of the create and update steps.
            IoModuleResult rc = IoModuleResult.E_FAIL;

            String datafileName = ldatafileName;
            // Unknown table names map to ID 0, which is still written as a table type with value
            // "0".
            int intResultTableID = GetResultTableID(resultTable);

            // The folder is chosen the same way as the file path below. It must be stored here
            // because UpdateTempAllResultTableXML reads _mWorkPath rather than recomputing it.
            if (string.IsNullOrEmpty(XMLFullPath))
            {
                //Modelの作業フォルダのパスを取り出す
                _mWorkPath = Path.GetDirectoryName(_fileObj.FileName);
            }
            else
            {
                _mWorkPath = Path.GetDirectoryName(XMLFullPath);
            }

            // Stays null if no folder can be found, and the method then returns E_FAIL.
            xmlDoc = null;

            // Path.GetDirectoryName returns null for a null path or a root such as "C:\", which
            // ends the call with E_FAIL.
            if (_mWorkPath != null)
            {
                //Modelが作成したDataFolderList.xmlのフルパスを生成する
                string fullPath = string.Empty;

                if (string.IsNullOrEmpty(XMLFullPath))
                {
                    fullPath = Path.Combine(_mWorkPath, DATAFOLDERLIST_XML);
                }
                else
                {
                    fullPath = XMLFullPath;
                }

                // An existing file is reused with its contents kept, and new rows are appended to
                // it.
                if (File.Exists(fullPath))
                {
                    rc = IoModuleResult.S_OK;
                }

                //Modelが作成するDataFolderList.xmlが存在しない場合
                //作成する
                else
                {
                    // Creates the skeleton file with root ResultTable. The document returned here
                    // is replaced by the update step's out parameter when that step runs.
                    rc = CreateTempResultTableXML(out xmlDoc, datafileName, instrumentName, acquired, XMLFullPath);
                }

                // The update runs only if the file existed or was just created. A failed creation
                // returns E_FAIL, and xmlDoc keeps the empty document from the create call.
                if (Tool.Succeeded(rc))
                {
                    //ResultTable情報が追記されたDataFolderList.xmlを作る
                    rc =
                        UpdateTempAllResultTableXML(
                            out xmlDoc, resultTable, intResultTableID, rowCount, valueCount, strtablevalue,
                            strtablevalueEnable, doubletablevalue, doubletablevalueEnable, XMLFullPath);
                }
            }
            return rc;
        }

        /// <summary>
        /// DataFolderList.xmlにResultTable情報を追記する
        /// </summary>
        /// <param name="document">追記された後のXmlDocument</param>
        /// <param name="resultTable">リザルトテーブル名(LC:LC, GPC:GPC, GC:GC, LCMSQP:LCMSQP, LCMSITTOF:LCMSITTOF, GCMS:GCMS)</param>
        /// <param name="intResultTableID">リザルトテーブルID</param>
        /// <param name="rowCount">リザルトテーブルの行数</param>
        /// <param name="valueCount">リザルトテーブルの列数</param>
        /// <param name="strtablevalue">リザルトテーブルの文字名</param>
        /// <param name="strtablevalueEnable">リザルトテーブルの文字名有効無効サイン(0:無効、1:有効)</param>
        /// <param name="doubletablevalue">リザルトテーブルの値</param>
        /// <param name="doubletablevalueEnable">リザルトテーブルの値有効無効サイン(0:無効、1:有効、2:空値)</param>
        /// <param name="XMLFullPath">XMLファイルのフルパス</param>
        ///<returns>
        ///IoModuleResult.S_OK:追記に成功した
        ///IoModuleResult.E_FAIL:追記に失敗した
        ///</returns>
        private IoModuleResult UpdateTempAllResultTableXML(out XmlDocument document, string resultTable, int intResultTableID, 
                                                            int rowCount, int valueCount, string[,] strtablevalue, int[,] strtablevalueEnable,
                                         double[,] doubletablevalue, int[,] doubletablevalueEnable, string XMLFullPath)
        {
            // Stays E_FAIL until the saved file is found on disk.
            IoModuleResult rb = IoModuleResult.E_FAIL;

            // Set to 1 when no ResultTableType with this ID exists, which selects the branch that
            // creates a new table element.
            int isNew = 0;

            //intResultTableIDが存在しない時isNew = 1;存在する時isNew = 0;判定用
            string resultTableID = Convert.ToString(intResultTableID);

            //DataFolderList.xmlのフルパスを作る
            string fullPath = string.Empty;

            if (string.IsNullOrEmpty(XMLFullPath))
            {
                // Relies on _mWorkPath set by the caller; SetResultInfo sets it just before
                // calling here.
                fullPath = Path.Combine(_mWorkPath, DATAFOLDERLIST_XML);
            }
            else
            {
                fullPath = XMLFullPath;
            }

            document = new XmlDocument();
            // Load and Save errors, such as a missing or malformed file, throw out of this method
            // instead of producing E_FAIL.
            document.Load(fullPath);
            // Root element, ResultTable for files made by CreateTempResultTableXML. New
            // ResultTableType elements are appended under it.
            XmlElement reSultTable = document.DocumentElement; //datafilelist.xmlを読み込む

            //XPathでResultTableType intResultTableIDが存在しない時isNew = 1存在する時isNew = 0
            XPathNavigator Navigator = document.CreateNavigator();

            // First checks whether any ResultTableType exists anywhere in the document; no table
            // at all and no matching table both lead to creating a new one.
            XPathNodeIterator iterato1 = Navigator.Select("//ResultTableType");

            if (0 < iterato1.Count)
            {
                // Matches the value attribute holding the decimal ID. For example, "GC" gives
                // 0x000B, which is 11, and the query //ResultTableType[@value='11'].
                XPathNodeIterator iterator = Navigator.Select("//ResultTableType[@value='" + resultTableID + "']");

                if (0 < iterator.Count)
                {
                    //存在する時の処理
                    iterator.MoveNext();

                    // Only the first match in document order gets the rows. The ResultTableName
                    // already under it is kept and not rewritten.
                    XmlNode cur = ((IHasXmlNode)iterator.Current).GetNode();

                    //行を増やす
                    for (int rowNum = 0; rowNum < rowCount; rowNum++)
                    {
                        //Rowのエレメント
                        XmlElement rowTag = document.CreateElement(TAG_ROW);

                        // Each call appends new row elements after the existing children, so
                        // calling twice with the same data writes the rows twice.
                        cur.AppendChild(rowTag);

                        //列を増やす
                        for (int values = 0; values < valueCount; values++)
                        {
                            //String
                            if (strtablevalueEnable != null && values < strtablevalueEnable.GetLength(0) && 1 == strtablevalueEnable[values, rowNum])
                            {
                                //Stringのエレメント
                                XmlElement strTag = document.CreateElement(TAG_STR);
                                //テキストを追記
                                strTag.InnerText = string.Empty;
                                		
                                // Arrays are indexed [column, row], and only the column index is
                                // checked against GetLength(0), so each array's second dimension
                                // must be at least rowCount or the indexing throws. If the string
                                // flag is 1 but the text array is null or too narrow, an empty str
                                // element is still written.
                                if (strtablevalue != null && values < strtablevalue.GetLength(0))
                                {
                                    strTag.InnerText = strtablevalue[values, rowNum];
                                }

                                rowTag.AppendChild(strTag);

                            }
                            //Double
                            else if (doubletablevalueEnable != null && values < doubletablevalueEnable.GetLength(0))
                            {
                                // A column whose string flag is not 1 falls through to the double
                                // flags. Flag 1 writes the value, flag 2 writes an empty dble, and
                                // any other flag, or a column beyond the double flag array, writes
                                // nothing, so that row has fewer children than valueCount.
                                if (1 == doubletablevalueEnable[values, rowNum])
                                {
                                    //Doubleのエレメント
                                    XmlElement dbTag = document.CreateElement(TAG_DBLE);
                                    //テキストを追記
                                    dbTag.InnerText = string.Empty;

                                    if (doubletablevalue != null && values < doubletablevalue.GetLength(0))
                                    {
                                        // Stored as hex of the raw bytes rather than decimal text,
                                        // so the exact bit pattern, including NaN or infinities,
                                        // survives.
                                        dbTag.InnerText = ConvertFromDoubleToString(doubletablevalue[values, rowNum]);
                                    }

                                    rowTag.AppendChild(dbTag);

                                }
                                else if (2 == doubletablevalueEnable[values, rowNum])
                                {
                                    //Doubleのエレメント
                                    XmlElement dbTag = document.CreateElement(TAG_DBLE);
                                    //テキストを追記
                                    dbTag.InnerText = string.Empty;
                                    // Flag 2 marks an empty value: the dble element is present but
                                    // has no text, which keeps the column position in the row.
                                    rowTag.AppendChild(dbTag);

                                }
                            }
                        }
                    }
                }
                else
                {
                    //存在しない時の処理
                    isNew = 1;
                }
            }
            else
            {
                //存在しない時の処理
                isNew = 1;
            }

            // New-table branch. It applies the same cell rules as above, but under a freshly
            // created ResultTableType element.
            if (isNew == 1)
            {
                //ResultTableTypeのエレメント
                XmlElement resultTableType = document.CreateElement(TAG_RESULTTABLETYPE);
                //属性value属性作る
                resultTableType.SetAttribute("value", resultTableID);

                if (reSultTable != null)
                {
                    // Appended after the existing children of the root, so table types appear in
                    // the order they were first written.
                    reSultTable.AppendChild(resultTableType);

                    //ResultTableNameのエレメント
                    XmlElement resultTableName = document.CreateElement(TAG_RESULTTABLENAME);

                    //テキストを追記
                    resultTableName.InnerText = resultTable;

                    // The name element comes before any row and is written only when the table
                    // type is first created.
                    resultTableType.AppendChild(resultTableName);

                    //行を増やす
                    for (int rowNum = 0; rowNum < rowCount; rowNum++)
                    {
                        //Rowのエレメント
                        XmlElement rowTag = document.CreateElement(TAG_ROW);

                        // Rows follow the name element in index order, from row 0 up to rowCount
                        // minus 1.
                        resultTableType.AppendChild(rowTag);

                        //列を増やす
                        for (int values = 0; values < valueCount; values++)
                        {
                            //String
                            if (strtablevalueEnable != null && values < strtablevalueEnable.GetLength(0) && 1 == strtablevalueEnable[values, rowNum])
                            {
                                //Stringのエレメント
                                XmlElement strTag = document.CreateElement(TAG_STR);

                                //テキストを追記
                                strTag.InnerText = string.Empty;

                                // As in the existing-table branch, a null or too narrow text array
                                // leaves the str element empty.
                                if (strtablevalue != null && values < strtablevalue.GetLength(0))
                                {
                                    strTag.InnerText = strtablevalue[values, rowNum];
                                }

                                rowTag.AppendChild(strTag);

                            }
                            //Double
                            else if (doubletablevalueEnable != null && values < doubletablevalueEnable.GetLength(0))
                            {
                                if (1 == doubletablevalueEnable[values, rowNum])
                                {
                                    //Doubleのエレメント
                                    XmlElement dbTag = document.CreateElement(TAG_DBLE);

                                    //テキストを追記
                                    dbTag.InnerText = string.Empty;

                                    // A null or too narrow value array leaves the dble element
                                    // empty even though its flag is 1.
                                    if (doubletablevalue != null && values < doubletablevalue.GetLength(0))
                                    {
                                        //バイト列の16進数文字列に変換
                                        dbTag.InnerText = ConvertFromDoubleToString(doubletablevalue[values, rowNum]);
                                    }

                                    // Cells are appended in column order, but skipped columns
                                    // leave no placeholder.
                                    rowTag.AppendChild(dbTag);
                                }
                                else if (2 == doubletablevalueEnable[values, rowNum])
                                {
                                    //Doubleのエレメント
                                    XmlElement dbTag = document.CreateElement(TAG_DBLE);

                                    //空値を設定
                                    dbTag.InnerText = string.Empty;
                                    // An empty dble element keeps the column's place in the row
                                    // for flag 2.
                                    rowTag.AppendChild(dbTag);

                                }
                            }
                        }
                    }
                }
            }

            //作成したデータをXMLファイルに適用させる
            document.Save(fullPath);

            // Success means only that the file exists after Save; a failing Save throws before
            // this point.
            if (File.Exists(fullPath))
            {
                rb = IoModuleResult.S_OK;
            }

            // On S_OK the out document holds the updated tree, identical to what was saved.
            return rb;
        }

        /// <summary>
        /// Dateを16進数のStringに変換する
        /// </summary>
        /// <param name="value">変換するDate</param>
        /// <returns>Date16進数のString</returns>
        private static string DateTimeToHexString(DateTime value)
        {
            // Lowercase hex, zero-padded to 16 digits. Ticks count 100-nanosecond units from the
            // start of DateTime's range, so 255 ticks gives "00000000000000ff".
            return value.Ticks.ToString("x16");
        }

        /// <summary>
        /// Doubleの値の8バイトを16進数のStringに変換する
        /// </summary>
        /// <param name="doubleValue">変換するDoubleの値</param>
        /// <returns>Doubleの値の8バイトの16進数のString</returns>
        private static string ConvertFromDoubleToString(double doubleValue)
        {
            // Built by string concatenation, eight appends for the eight bytes.
            string convert8Str = "";
            // BitConverter returns the bytes in the machine's byte order. On little-endian
            // hardware, 1.0 (bits 0x3FF0000000000000) becomes "000000000000F03F", least
            // significant byte first.
            byte[] convert8Byte = BitConverter.GetBytes(doubleValue);

            for (int i = 0; i < convert8Byte.Length; i++)
            {
                // Each byte becomes two uppercase hex digits, so the result is always 16
                // characters long.
                convert8Str += convert8Byte[i].ToString("X2");
            }

            return convert8Str;
        }

        /// <summary>
        /// xmlに書き込むresulttableのidを取得する
        /// </summary>
        /// <param name="resultTable">書き込みたいテーブルの名前</param>
        /// <returns>書き込みたいテーブルのid</returns>
        private static int GetResultTableID(string resultTable)
        {
            // Stays 0 for any name not listed, including null and case mismatches such as "lc",
            // because the switch has no default and matches exactly.
            int intResultTableID = 0;

            //テーブルによってテーブルのidが違うので、取得する
            switch (resultTable)
            {
                // Each case maps one name to its ID. For example, "LCMSQP" gives 0x0015, which is
                // 21, and that is written as the attribute text "21".
                case LC:
                    intResultTableID = LC_ID;
                    break;
                case GPC:
                    intResultTableID = GPC_ID;
                    break;
                case GC:
                    intResultTableID = GC_ID;
                    break;
                case LCMSQP:
                    intResultTableID = LCMSQP_ID;
                    break;
                case LCMSITTOF:
                    intResultTableID = LCMSITTOF_ID;
                    break;
                case GCMS:
                    intResultTableID = GCMS_ID;
                    break;
            }

            return intResultTableID;
        }
    }
}
