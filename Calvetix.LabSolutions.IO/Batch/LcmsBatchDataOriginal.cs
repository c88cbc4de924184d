/*
 * Reads one batch storage of a compound file into the BatchData members this class inherits, one
 * named stream at a time. LoadBatchData is the entry point. For each stream it opens the stream
 * through GetStream, passes it to a matching Load…FromStream parser, closes it, and records the
 * parser's result with SetLastError. A step runs only while the previous result succeeds. The row
 * count and the per-row size fields that the Batch Table parser stores decide how the action,
 * comment, custom parameter and system check streams are divided. SplitBytesToArray is the shared
 * splitter for the delimiter-separated text blocks.
 */
using Calvetix.LabSolutions.IO.Generic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace Calvetix.LabSolutions.IO.Batch
{
    /// <summary>
    /// Declares no fields of its own. Every parsed value is stored in members inherited from
    /// BatchData, and the stream helpers (GetStream, CloseStream, BytesToStructure) come from the
    /// base as well.
    /// </summary>
    public class LcmsBatchDataOriginal : BatchData
    {
        /// <summary>
        /// Name of the storage that holds every stream read below. The constructor stores it in
        /// _myStorageName, and OpenStorage passes it to DecompressStorage.
        /// </summary>
        private const string STGN_BATCH_ORIGINAL = "LSS Batch Table Original";

        /// <summary>
        /// Names of streams inside that storage. LoadBatchData passes the ones it reads to
        /// GetStream by these exact names.
        /// </summary>
        private const string STMN_BATCHACTION = "Action";
        private const string STMN_BATCHTABLE = "Batch Table";
        private const string STMN_BATCHTABLEEX = "Batch Table Ex";
        private const string STMN_BATCHCUSTOMPARAMETER = "Custom Parameter";
        private const string STMN_BATCHDATACOMMENT = "Data Comment";
        private const string STMN_BATCHEXTENDCOLUMNPROGID = "Extended Column ProgID";
        private const string STMN_BATCHEXTENDCOLUMNTITLE = "Extended Column Title";
        private const string STMN_BATCHEXTENDCOLUMN = "Extended Column";
        private const string STMN_BATCHRUNROWS = "Run Rows";
        private const string STMN_BATCHSYSTEMCHECK = "System Check";
        private const string STMN_BATCHTABLESTYLE = "Table Style";
        private const string STMN_BATCHPROPERTIES = "Properties";

        //LSS Structure delimiter code
        private const int DELIMITER_0x0A = 0x0A;
        /// <summary>
        /// 0x00 ends the tab-separated data-file-name block in the table stream and separates
        /// per-row chunks in the custom parameter stream. 0x0A, declared above, separates the
        /// fields inside each custom parameter chunk.
        /// </summary>
        private const int DELIMITER_0x00 = 0x00;
        /// <summary>
        /// 0x09 separates data file names in the table stream and titles in the extended column
        /// title stream.
        /// </summary>
        private const int DELIMITER_0x09 = 0x09;

        /// <summary>
        /// Stores the storage name in the base field, so the instance targets the original batch
        /// table storage.
        /// </summary>
        public LcmsBatchDataOriginal()
            : base()
        {
            this._myStorageName = LcmsBatchDataOriginal.STGN_BATCH_ORIGINAL;
        }

        /// <summary>
        /// Returns the result of the last step that ran. Once a step fails, none of the later
        /// streams are opened, and the members they would fill keep whatever values they had
        /// before.
        /// </summary>
        internal override IoModuleResult LoadBatchData(out BatchData batchData)
        {
            IoModuleResult tmpResult = IoModuleResult.S_OK;
            IStream targetStream;

            //Load Batch Table
            tmpResult = GetStream(STMN_BATCHTABLE, out targetStream);

            // A failure here stops the later steps; this step must come first because it sets
            // BatchSetting1, the row list and _batchLineNumber that all later steps read.
            if (Tool.Succeeded(tmpResult))
            {
                tmpResult = this.LoadBatchTableFromStream(targetStream);
            }

            CloseStream(targetStream);
            // SetLastError is called after every step, so the file object ends up holding the
            // result of the last step that ran.
            this._fileObj.SetLastError(tmpResult);

            if (Tool.Succeeded(tmpResult))
            {
                //Load Batch Table Extended
                tmpResult = GetStream(STMN_BATCHTABLEEX, out targetStream);
                // From this step on, the parser's result replaces the result GetStream returned.
                // So whether the next step runs depends on what the parser returns.
                tmpResult = this.LoadBatchTableExFromStream(targetStream);

                CloseStream(targetStream);
                this._fileObj.SetLastError(tmpResult);
            }

            if (Tool.Succeeded(tmpResult))
            {
                //Load Batch Action
                tmpResult = GetStream(STMN_BATCHACTION, out targetStream);
                tmpResult = this.LoadBatchActionFromStream(targetStream);

                CloseStream(targetStream);
                this._fileObj.SetLastError(tmpResult);
            }

            if (Tool.Succeeded(tmpResult))
            {
                //Load Batch Customer Parameter
                tmpResult = GetStream(STMN_BATCHCUSTOMPARAMETER, out targetStream);
                tmpResult = this.LoadBatchCustomParameterFormStream(targetStream);

                CloseStream(targetStream);
                this._fileObj.SetLastError(tmpResult);
            }

            if (Tool.Succeeded(tmpResult))
            {
                //Load Batch Data Comment
                tmpResult = GetStream(STMN_BATCHDATACOMMENT, out targetStream);
                tmpResult = this.LoadBatchDataCommentFromStream(targetStream);

                CloseStream(targetStream);
                this._fileObj.SetLastError(tmpResult);
            }

            if (Tool.Succeeded(tmpResult))
            {
                //Load Batch ExColumn Title
                tmpResult = GetStream(STMN_BATCHEXTENDCOLUMNTITLE, out targetStream);
                tmpResult = this.LoadBatchExColumnTitleFromStream(targetStream);

                CloseStream(targetStream);
                this._fileObj.SetLastError(tmpResult);
            }

            if (Tool.Succeeded(tmpResult))
            {
                //Load Extended contents
                var max_tableexcolumn = BatchSetting1.max_tableexcolumn;
                // Column streams are numbered from 1. With max_tableexcolumn = 3, the loop opens
                // "Extended Column-1", "Extended Column-2" and "Extended Column-3". It does not
                // stop when one column fails; only the last column's result reaches the checks
                // below.
                for (int i = 1; i < max_tableexcolumn +1; i++)
                {
                    tmpResult = GetStream("Extended Column-" + i.ToString(), out targetStream);
                    tmpResult = this.LoadBatchExColumnFromStream(targetStream);

                    CloseStream(targetStream);
                    this._fileObj.SetLastError(tmpResult);
                }

            }
            if (Tool.Succeeded(tmpResult))
            {
                //Load Batch System Check
                tmpResult = GetStream(STMN_BATCHSYSTEMCHECK, out targetStream);
                tmpResult = this.LoadBatchSystemCheckFromStream(targetStream);

                CloseStream(targetStream);
                this._fileObj.SetLastError(tmpResult);
            }

            if (Tool.Succeeded(tmpResult))
            {
                //Load Batch Properties
                tmpResult = GetStream(STMN_BATCHPROPERTIES, out targetStream);
                tmpResult = this.LoadBatchPropertiesFromStream(targetStream);

                CloseStream(targetStream);
                this._fileObj.SetLastError(tmpResult);
            }

            targetStream = null;

            // The out value is this instance whether or not every step succeeded, so callers have
            // to check the returned result before trusting the data.
            batchData = this;

            return tmpResult;
        }

        internal IoModuleResult OpenStorage()
        {
            // Returns the file object's DecompressStorage result unchanged for this class's
            // storage name.
            return _fileObj.DecompressStorage(LcmsBatchDataOriginal.STGN_BATCH_ORIGINAL);
        }

        /// <summary>
        /// convert byte array to Batch Table structure array
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal IoModuleResult LoadBatchTableFromStream(IStream stream)
        {
            // Starts at S_OK, so a null stream returns success with nothing loaded. Any exception
            // while parsing, including a short stream or too few names, becomes E_FAIL.
            var tmpResult = IoModuleResult.S_OK;

            if (stream != null)
            {
                try
                {
                    // Copies the whole stream into memory and reads it in this fixed order: a
                    // BatchStructure header, max_rows fixed-size row records, the tab-separated
                    // data file names ended by 0x00, max_tablefiles fixed-width file names, and
                    // then max_tableoptions option strings of 51 bytes each.
                    using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        BatchSetting1 = new BatchSetting(BytesToStructure<BatchStructure>(reader));

                        // Later parsers use _batchLineNumber as the row count, so it has to be set
                        // before any of them runs. Here it equals max_rows.
                        _batchLineNumber = BatchSetting1.max_rows;
                        BatchTableLineList = new List<BatchTableLine>();
                        for (int i = 0; i < _batchLineNumber; i++)
                        {
                            BatchTableLine info = new BatchTableLine(BytesToStructure<BatchTableLineStructure>(reader));
                            BatchTableLineList.Add(info);
                        }

                        //sample name 
                        // variable array 
                        var bodyData = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));

                        var dataFileNameBytes = bodyData.TakeWhile(n => n != DELIMITER_0x00);
                        GetDataFileName(dataFileNameBytes);

                        // After the process is complete,advance 1byte (delimiter 0x00)                        
                        var dataSampleCountByte = bodyData.SkipWhile(a => a != DELIMITER_0x00).ToArray();
                        // Moves the reader just past the terminator. Example: the remaining body
                        // is 100 bytes and its first 0x00 is at body index 30. SkipWhile leaves 70
                        // bytes, so the position becomes Length - 70 + 1, which is body index 31.
                        reader.BaseStream.Position = reader.BaseStream.Length - dataSampleCountByte.Length + 1;

                        // File names have to be read before options, because both are fixed-width
                        // records laid out back to back with no delimiter between the two groups.
                        GetOtherFileNameListFromBytes(reader);

                        GetBatchOptionsFromBytes(reader);
                    }
                }
                catch
                {
                    tmpResult = IoModuleResult.E_FAIL;
                }
            }

            return tmpResult;
        }

        /// <summary>
        /// Each option takes exactly 51 bytes. The text stops at the first zero byte and is decoded
        /// with Encoding.Default, while the reader still advances a full 51 bytes per option, so a
        /// short name does not shift the next one.
        /// </summary>
        private void GetBatchOptionsFromBytes(BinaryReader reader)
        {
            this.BatchOptionList = new List<string>();
            for (int i = 0; i < BatchSetting1.max_tableoptions; i++)
            {
                byte[] readDataFileNameBytes = reader.ReadBytes(51).TakeWhile(a => a != 0).ToArray();
                BatchOptionList.Add(Encoding.Default.GetString(readDataFileNameBytes));
            }
        }

        /// <summary>
        /// Same fixed-width scheme as the options, with a record width of LSS_MAX_LOGICAL_PATH
        /// bytes. The count comes from max_tablefiles in the header.
        /// </summary>
        private void GetOtherFileNameListFromBytes(BinaryReader reader)
        {
            this.OtherFileNameList = new List<string>();
            for (int i = 0; i < BatchSetting1.max_tablefiles; i++)
            {
                byte[] readDataFileNameBytes = reader.ReadBytes(LSS_MAX_LOGICAL_PATH).TakeWhile(a => a != 0).ToArray();
                OtherFileNameList.Add(Encoding.Default.GetString(readDataFileNameBytes));
            }
        }

        /// <summary>
        /// Splits the name block on tabs and keeps one name per table row, in row order. Fields
        /// beyond the row count are ignored. Fewer fields than rows makes the indexer throw, and
        /// the caller's catch turns that into E_FAIL. Example: "s1\ts2" with two rows gives "s1"
        /// and "s2".
        /// </summary>
        private void GetDataFileName(IEnumerable<byte> fileNameBytes)
        {

            DataFileNameList = new List<string>();

            List<byte[]> readDataFileNameList = SplitBytesToArray(fileNameBytes.ToArray(),DELIMITER_0x09).ToList();

            for (int i = 0; i < _batchLineNumber; i++)
            {
                this.DataFileNameList.Add(Encoding.Default.GetString(readDataFileNameList[i]));
            }
        }

        /// <summary>
        /// convert byte array to Batch CustomParameter structure array
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal IoModuleResult LoadBatchCustomParameterFormStream(IStream stream)
        {
            // Depends on _batchLineNumber from the Batch Table step. A null stream gives S_FALSE,
            // and a row with too few fields makes ElementAt throw, which returns E_FAIL.
            IoModuleResult tmpResult = IoModuleResult.E_FAIL;

            if (stream != null)
            {
                try
                {
                    var lineData = CompoundFile.ReadStream(stream);
                    using (var reader = new BinaryReader(new MemoryStream(lineData)))
                    {
                        reader.ReadBytes(lineData.Length);

                        this.BatchCustomParameterList = new List<BatchCustomParameter>();

                        // split into lines, each holding 5 parameter blocks
                        var lineDataSplitList = SplitBytesToArray(lineData, DELIMITER_0x00);

                        // Row i uses the i-th 0x00-separated chunk. Chunks beyond the row count
                        // are ignored, and too few chunks throws.
                        for (int i = 0; i < _batchLineNumber; i++)
                        {
                            // Inside a row, the fields are 0x0A-separated and read in the fixed
                            // order name, Formula, A, B, C for each of the 5 blocks. A row
                            // therefore needs at least 25 fields, and elementCounter runs from 0
                            // to 24 across the blocks.
                            var custumeParameterDataList = SplitBytesToArray(lineDataSplitList.ElementAt(i), DELIMITER_0x0A);
                            int elementCounter = 0;

                            var BatchCustomParameter = new BatchCustomParameter();

                            for (int line = 0; line < 5; line++)
                            {
                                var detailCustomParameter = new BatchCustomParameterLine();
                                detailCustomParameter.name = (Encoding.Default.GetString(custumeParameterDataList.ElementAt(elementCounter++)));
                                detailCustomParameter.Formula = (Encoding.Default.GetString(custumeParameterDataList.ElementAt(elementCounter++)));
                                detailCustomParameter.A = (Encoding.Default.GetString(custumeParameterDataList.ElementAt(elementCounter++)));
                                detailCustomParameter.B = (Encoding.Default.GetString(custumeParameterDataList.ElementAt(elementCounter++)));
                                detailCustomParameter.C = (Encoding.Default.GetString(custumeParameterDataList.ElementAt(elementCounter++)));

                                BatchCustomParameter.parameter5Lines[line] = detailCustomParameter;
                            }
                            this.BatchCustomParameterList.Add(BatchCustomParameter);
                        }
                    }

                    tmpResult = IoModuleResult.S_OK;
                }
                catch
                {
                    tmpResult = IoModuleResult.E_FAIL;
                }
            }
            else
            {
                tmpResult = IoModuleResult.S_FALSE;
            }

            return tmpResult;
        }

        /// <summary>
        /// Splits on every occurrence of split and keeps empty fields; the delimiter bytes are
        /// never kept. Examples with split = 0x09: "a\tb" gives [a],[b]; "a\t\tb" gives [a],[],[b];
        /// "\ta" gives [],[a]; "a\t" gives [a],[]; empty input gives no fields at all.
        /// </summary>
        private static IEnumerable<byte[]> SplitBytesToArray(byte[] lineData, byte split)
        {
            return lineData.Aggregate(new List<List<byte>>(), (container, x) =>
            {
                // A leading delimiter has to create both the empty first field and the field that
                // follows it. Otherwise "\ta" would come out as [a] instead of [],[a].
                if (container.Count == 0 && x == split)
                {
                    container.Add(new List<byte>());
                    container.Add(new List<byte>());
                }
                else if (container.Count == 0 || x == split)
                {
                    // A new field starts at the very first byte and at each delimiter. A delimiter
                    // only opens the field and is not added to it.
                    container.Add(new List<byte>());
                    if (x != split)
                    {
                        container.Last().Add(x);
                    }
                }
                else
                {
                    container.Last().Add(x);
                }
                return container;
            })
            .Select(
                lst => lst.ToArray()
            );
        }

        /// <summary>
        /// SaveBatchTable
        /// </summary>
        /// <param name="batchData"></param>
        /// <returns></returns>
        internal override IoModuleResult SaveBatchData(ref BatchData batchData)
        {
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// convert byte array to Batch TableEx structure array
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal IoModuleResult LoadBatchTableExFromStream(IStream stream)
        {
            // A null stream gives S_FALSE, and a stream shorter than the two structures throws,
            // which gives E_FAIL.
            IoModuleResult tmpResult = IoModuleResult.E_FAIL;

            if (stream != null)
            {
                try
                {
                    using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        // The start-up structure is read first and the shut-down structure
                        // directly after it, so their order in the stream is fixed.
                        BatchExStartUp1 = new BatchExStartUp(BytesToStructure<BatchExStartUpStructure>(reader));

                        BatchExShutDown1 = new BatchExShutDown(BytesToStructure<BatchExShutDownStructure>(reader));

                        tmpResult = IoModuleResult.S_OK;
                    }
                }
                catch
                {
                    tmpResult = IoModuleResult.E_FAIL;
                }
            }
            else
            {
                tmpResult = IoModuleResult.S_FALSE;
            }

            return tmpResult;
        }

        /// <summary>
        /// convert byte array to Batch Action structure array
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal IoModuleResult LoadBatchActionFromStream(IStream stream)
        {
            IoModuleResult tmpResult = IoModuleResult.E_FAIL;

            // The list is filled here and passed to GetActionParameter even when reading fails, so
            // rows still get action lists, which may be empty.
            List<BatchAction> ActionList = new List<BatchAction>();
            if (stream != null)
            {

                try
                {
                    byte[] lineData = CompoundFile.ReadStream(stream);

                    if (lineData.Length > 1)
                    {
                        using (var reader = new BinaryReader(new MemoryStream(lineData)))
                        {


                            if (_batchLineNumber > 0)
                            {
                                // The record count is the stream length divided by the record size
                                // using integer division, so a partial tail is ignored. Example:
                                // 250 bytes with a 100-byte structure reads 2 records.
                                for (int i = 0; i < lineData.Length / Marshal.SizeOf(typeof(BatchActionStructure)); i++)
                                {
                                    BatchAction parameters = new BatchAction(BytesToStructure<BatchActionStructure>(reader));
                                    ActionList.Add(parameters);
                                }

                                tmpResult = IoModuleResult.S_OK;
                            }
                        }
                    }
                    else
                    {
                        // A stream of zero or one byte is treated as holding no actions.
                        tmpResult = IoModuleResult.S_FALSE;
                    }
                }
                catch
                {
                    tmpResult = IoModuleResult.E_FAIL;
                }
            }
            else
            {
                tmpResult = IoModuleResult.S_FALSE;
            }
            GetActionParameter(this, ActionList);

            return tmpResult;
        }

        /// <summary>
        /// Hands out the flat action list to rows in order, giving each row as many actions as its
        /// action_num. Example: action_num values 2, 0, 1 with actions A0 to A2 give row 0 [A0,
        /// A1], row 1 [], row 2 [A2]. If the actions run out, later rows get shorter or empty
        /// lists. Each processed row adds exactly one list to BatchActionList.
        /// </summary>
        private void GetActionParameter(BatchData batchStructure, List<BatchAction> ActionList)
        {
            if (batchStructure.BatchTableLineList == null)
            {
                return;
            }

            // Bounding by both max_rows and the parsed row count keeps a short row list from being
            // indexed past its end.
            int max_rows = Math.Min(batchStructure.BatchSetting1.max_rows, batchStructure.BatchTableLineList.Count);
            int actionIndex = 0;
            for (int rowIndexCounter = 0; rowIndexCounter < max_rows; rowIndexCounter++)
            {
                short action_num = batchStructure.BatchTableLineList[rowIndexCounter].action_num;
                var ret = new List<BatchAction>();

                for (int actionCounter = 0; actionCounter < action_num && actionIndex < ActionList.Count; actionCounter++)
                {
                    ret.Add(ActionList[actionIndex]);
                    actionIndex++;
                }

                this.BatchActionList.Add(ret);
            }
        }

        /// <summary>
        /// convert byte array to DATA COMMENT structure array
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal IoModuleResult LoadBatchDataCommentFromStream(IStream stream)
        {
            IoModuleResult tmpResult = IoModuleResult.E_FAIL;

            if (stream != null)
            {
                try
                {
                    var lineData = CompoundFile.ReadStream(stream);
                    this.BatchDataCommentList = new List<string>(_batchLineNumber);
                    // Comments are stored back to back with no separators, and each row's byte
                    // length comes from data_comment_size in its table row. Example: sizes 4, 0, 6
                    // take bytes 0–3, then nothing, then bytes 4–9. Take past the end returns
                    // fewer bytes rather than throwing. An empty stream gives one empty comment
                    // per row.
                    if (lineData.Length != 0)
                    {
                        for (int row = 0; row < this.BatchSetting1.max_rows; row++)
                        {
                            var readBytes = lineData.Take((int)this.BatchTableLineList[row].data_comment_size).ToArray();
                            this.BatchDataCommentList.Add(Tool.BytesToString(readBytes));
                            lineData = lineData.Skip((int)this.BatchTableLineList[row].data_comment_size).ToArray();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < _batchLineNumber; i++)
                        {
                            this.BatchDataCommentList.Add("");
                        }
                    }

                    tmpResult = IoModuleResult.S_OK;
                }
                catch
                {
                    tmpResult = IoModuleResult.E_FAIL;
                }
            }
            else
            {
                tmpResult = IoModuleResult.S_FALSE;
            }
            return tmpResult;
        }

        /// <summary>
        /// convert byte array to Ex Column Title information
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal IoModuleResult LoadBatchExColumnTitleFromStream(IStream stream)
        {
            IoModuleResult tmpResult = IoModuleResult.E_FAIL;

            if (stream != null)
            {
                try
                {
                    var lineData = CompoundFile.ReadStream(stream);

                    // The last split field is always dropped. When the stream ends with a tab,
                    // that field is the empty one after it: "T1\tT2\t" splits into [T1],[T2],[]
                    // and gives T1 and T2. An empty stream splits into nothing and gives an empty
                    // list.
                    var StrBytes = SplitBytesToArray(lineData, DELIMITER_0x09).ToList();
                    if (StrBytes.Count() > 0)
                        StrBytes.RemoveAt(StrBytes.Count() - 1);

                    this.ExColumnTitleList = new List<string>();
                    foreach (var bytes in StrBytes)
                    {
                        this.ExColumnTitleList.Add(Tool.BytesToString(bytes));
                    }

                    tmpResult = IoModuleResult.S_OK;
                }
                catch
                {
                    tmpResult = IoModuleResult.E_FAIL;
                }
            }
            else
            {
                tmpResult = IoModuleResult.S_FALSE;
            }
            return tmpResult;
        }
        /// <summary>
        /// convert byte array to ExColumn structure array
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal IoModuleResult LoadBatchExColumnFromStream(IStream stream)
        {
            IoModuleResult tmpResult = IoModuleResult.E_FAIL;

            if (stream != null)
            {
                try
                {
                    var lineData = CompoundFile.ReadStream(stream);
                    // Decodes the whole stream as one string and appends it. The list is not
                    // created here; LoadBatchData's loop fills it one column per call, in column
                    // order.
                    ExColumnContentList.Add(Tool.BytesToString(lineData));

                    tmpResult = IoModuleResult.S_OK;
                }
                catch
                {
                    tmpResult = IoModuleResult.E_FAIL;
                }
            }
            else
            {
                tmpResult = IoModuleResult.S_FALSE;
            }
            // Appends one empty entry when no content was read, so every call adds exactly one
            // entry and column indexes stay aligned.
            if (tmpResult != IoModuleResult.S_OK)
            {
                ExColumnContentList.Add("");
            }
            return tmpResult;
        }

        /// <summary>
        /// convert byte array to System Check imformation
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal IoModuleResult LoadBatchSystemCheckFromStream(IStream stream)
        {
            IoModuleResult tmpResult = IoModuleResult.E_FAIL;

            if (stream != null)
            {
                try
                {
                    var lineData = CompoundFile.ReadStream(stream);

                    // Uses the same layout as the data comments, cut by each row's
                    // system_check_size. There is no empty-stream branch: Take on exhausted data
                    // just gives empty strings, so the list still ends with one entry per row.
                    SystemCheckList = new List<string>(BatchSetting1.max_rows);

                    for (int i = 0; i < BatchSetting1.max_rows; i++)
                    {
                        var readBytes = lineData.Take((int)BatchTableLineList[i].system_check_size).ToArray();
                        SystemCheckList.Add(Tool.BytesToString(readBytes));
                        lineData = lineData.Skip((int)BatchTableLineList[i].system_check_size).ToArray();
                    }

                    tmpResult = IoModuleResult.S_OK;
                }
                catch
                {
                    tmpResult = IoModuleResult.E_FAIL;
                }
            }
            else
            {
                tmpResult = IoModuleResult.S_FALSE;
            }

            return tmpResult;
        }

        /// <summary>
        /// convert byte array to BatchProperties
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal IoModuleResult LoadBatchPropertiesFromStream(IStream stream)
        {
            IoModuleResult tmpResult = IoModuleResult.E_FAIL;

            if (stream != null)
            {
                try
                {
                    var lineData = CompoundFile.ReadStream(stream);
                    // Decodes the whole stream as UTF-16 little-endian text through
                    // Encoding.Unicode into a single string, with no terminator stripped.
                    this.BatchProperties = Encoding.Unicode.GetString(lineData);

                    tmpResult = IoModuleResult.S_OK;
                }
                catch
                {
                    tmpResult = IoModuleResult.E_FAIL;
                }
            }
            else
            {
                tmpResult = IoModuleResult.S_FALSE;
            }
            return tmpResult;
        }
    }
}
