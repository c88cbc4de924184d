using Calvetix.LabSolutions.IO.Generic;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Batch
{
    public partial class BatchObject
    {
        /// <summary>
        /// Public facade over the owning BatchObject. It hands out clones of the row and setting
        /// data, so outside edits take effect only through the Set methods.
        /// </summary>
        public class IoObject
        {
            BatchObject _batchObj;

            /// <summary>
            /// Gets a value indicating whether this instance is modified.
            /// </summary>
            /// <value>
            /// <c>true</c> if this instance is modified; otherwise, <c>false</c>.
            /// </value>
            public bool IsModified
            {
                get { return _batchObj.IsModified; }
            }
            /// <summary>
            /// Gets a value indicating whether this instance is readable(true:readable,false:unreadable).
            /// </summary>
            /// <value>
            ///   <c>true</c> if this instance is readable; otherwise, <c>false</c>.
            /// </value>
            public bool IsReadable
            {
                get { return _batchObj.IsReadable; }
            }

            /// <summary>
            /// Gets a value indicating whether this file is audit trail log.
            /// </summary>
            /// <value>
            ///   <c>true</c>if this file is audit trail log; otherwise, <c>false</c>.
            /// </value>
            public bool IsAuditTrailLog
            {
                get { return _batchObj.IsAuditTrailLog; }
            }

            internal IoObject(BatchObject batchObject)
            {
                _batchObj = batchObject;
            }
            /// <summary>
            /// Loads the specified batch file.
            /// </summary>
            /// <param name="filePath">The batch file path.</param>
            /// <param name="autoConvertDataFileLogicalToPhysicalPaths">If True, data file paths are directly replaced with physical path</param>
            /// <returns>Return value may be determined outside request by using a predefined macro function.
            /// S_OK        Success
            /// E_ALREADYCONNECTED  Already connected
            /// E_REPAIRREQUIRED    Damaged file
            /// E_CANNOTOPENFILE    FIle cannot be opened
            /// E_UNSUPPORTEDFILE   The compound file is incompatible
            /// E_ACCESSDENIED      File access denied
            /// E_NOTBATCHFILE      You have specified some other file type.
            /// </returns>
            public IoModuleResult LoadBatch(string filePath, bool autoConvertDataFileLogicalToPhysicalPaths = true)
            {
                // The result is recorded so that GetLastError can report it later.
                return _batchObj.SetLastError(_batchObj.LoadBatch(filePath, autoConvertDataFileLogicalToPhysicalPaths));
            }
            /// <summary>
            /// Load batch file from lrdz file.
            /// </summary>
            /// <param name="dataStorage">The lrdz file IStorage.</param>
            /// <param name="entryname">The entryname.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK or Failed
            /// </returns>
            public IoModuleResult LoadBatchFromLrdzFile(IStorage dataStorage, string entryname)
            {
                // Unlike LoadBatch, this result is not passed to SetLastError, so GetLastError
                // does not reflect it.
                return _batchObj.LoadBatchFromLrdzFile(dataStorage, entryname);
            }

            /// <summary>
            /// Saves the batch to the opened file.
            /// </summary>
            /// <returns>Return value may be determined outside request by using a predefined macro function.
            /// S_OK        Success
            /// Other value in IoModuleResult   Success
            /// </returns>
            public IoModuleResult SaveBatch()
            {
                // true saves back to the same file the batch was loaded from.
                return _batchObj.SetLastError(_batchObj.SaveFile(true));
            }

            /// <summary>
            /// Saves the batch as another file.
            /// </summary>
            /// <param name="filePath">The batch file path.</param>
            /// <returns>Return value may be determined outside request by using a predefined macro function.
            /// S_OK            Success
            /// Other value in IoModuleResult   Success
            /// </returns>
            public IoModuleResult SaveAsBatch(string filePath)
            {
                IoModuleLogger.Verbose($"Info:MethodObject.IO.SaveAsBatch({filePath})");
                var ret = _batchObj.SetLastError(_batchObj.SaveAsFile(filePath));
                IoModuleLogger.Verbose($"Info:MethodObject.IO.SaveAsBatch()=>{ret}");
                return ret;
            }
            /// <summary>
            /// Close this instance.
            /// </summary>
            public void Close()
            {
                _batchObj.Close();
            }

            /// <summary>
            /// Gets the last error.
            /// </summary>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK        Success
            /// Other value in IoModuleResult   Success
            /// </returns>
            public IoModuleResult GetLastError()
            {
                return _batchObj.GetLastError();
            }

            /// <summary>
            /// Gets the Audit Trail's XML log.
            /// </summary>
            /// <param name="xmlLog">The XML which is a history of audit tratil.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK             Success
            /// <remarks>
            /// File that has been link audit trail specify.
            /// </remarks>
            /// </returns>
            public IoModuleResult GetAuditTrailLog(out string xmlLog)
            {
                xmlLog = string.Empty;
                // The out value is set to empty first, so callers have a defined value even if the
                // inner call leaves it unset.
                return _batchObj.GetAuditTrailLog(out xmlLog);
            }

            /// <summary>
            /// Outputs to the current audit trail.
            /// </summary>
            /// <param name="xmlLog">The audit trail string.</param>
            /// <returns>Return value may be determined outside request by using a predefined macro function.
            /// S_OK             Success
            /// </returns>
            public IoModuleResult GetCurrentAuditTrailLog(out string xmlLog)
            {
                // Always reports success with an empty log.
                xmlLog = string.Empty;
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Adds a row to the Batch file.
            /// </summary>
            /// <param name="rowNum">The row number which is inserted.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK: Add line is succeeded.
            /// Other value in IoModuleResult: Success
            /// </returns>
            public IoModuleResult AddRow(int rowNum)
            {
                // Returns E_INVALIDARG unless 0 <= rowNum < current row count.
                return _batchObj.AddRow(rowNum);
            }

            /// <summary>
            /// Adds the row.
            /// </summary>
            /// <param name="rowNum">The row number.</param>
            /// <param name="batchLine">The batch line.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK: Add line is succeeded.
            /// Other value in IoModuleResult: Success
            /// </returns>
            public IoModuleResult AddRow(int rowNum, BatchTableLineObject batchLine)
            {
                // The row object is inserted without being cloned.
                return _batchObj.AddRow(rowNum, batchLine);
            }

            /// <summary>
            /// Removes the row from the Batch file.
            /// </summary>
            /// <param name="rowNum">The row number.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK: Remove line is succeeded.
            /// Other value in IoModuleResult  Success
            /// </returns>
            public IoModuleResult RemoveRow(int rowNum)
            {
                // Removing the only row of a table leaves a single blank row.
                return _batchObj.RemoveRow(rowNum);
            }

            /// <summary>
            /// Removes all rows from the Batch file.
            /// </summary>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK: Remove line is succeeded.
            /// </returns>
            public IoModuleResult RemoveAllRow()
            {
                return _batchObj.RemoveAllRow();
            }

            /// <summary>
            /// Gets the extended title.
            /// </summary>
            /// <returns>
            /// The string list of the batch extended column title.
            /// </returns>
            public List<string> GetExtendTitle()
            {
                // Returns the live list, not a copy, so changes made by the caller alter the
                // batch's column titles.
                return _batchObj.GetExtendedTitle();
            }

            /// <summary>
            /// Gets the max extend.
            /// </summary>
            /// <returns>
            /// The maximum number of extended columns used in batch file.
            /// </returns>
            public int GetMaxExtended()
            {
                return _batchObj.GetMaxExtended();
            }

            /// <summary>
            /// Initialises the extended.
            /// </summary>
            /// <param name="exColumnNumber">The ex column number.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK: Initialise is succeeded.
            /// Other value in IoModuleResult  Success
            /// </returns>
            public IoModuleResult InitialiseExtended(int exColumnNumber)
            {
                // All rows lose their extended column data, not only the given column.
                return _batchObj.InitialiseExtended(exColumnNumber);
            }
            /// <summary>
            /// Gets the batch setting.
            /// </summary>
            /// <param name="batchsetting">The batch setting data.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK found the batch file and gets to the analytical data.
            /// Other value in IoModuleResult  Success
            /// </returns>
            public IoModuleResult GetBatchSetting(out BatchSettingObject batchsetting)
            {
                var ret = IoModuleResult.E_FAIL;
                // The out value is assigned before the clone, so the caller gets an empty setting
                // rather than null if cloning throws.
                batchsetting = new BatchSettingObject(); //構造体のみのデータなので、new 条件は無しで
                try
                {
                    // A clone is returned, so changes to it have no effect until SetBatchSetting
                    // is called.
                    batchsetting = _batchObj._batchSetting.Clone();
                    ret = IoModuleResult.S_OK;
                }
                catch { }
                return ret;
            }

            /// <summary>
            /// Sets the batch setting.
            /// </summary>
            /// <param name="batchsetting">The batch setting.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK found the batch file and gets to the analytical data.
            /// Other value in IoModuleResult  Success
            /// </returns>
            public IoModuleResult SetBatchSetting(BatchSettingObject batchsetting)
            {
                var ret = IoModuleResult.E_FAIL;
                try
                {
                    // The stored setting is replaced as a whole. BatchCount comes from this
                    // object, so it must match the row table or row access goes out of range.
                    _batchObj._batchSetting = batchsetting.Clone();
                    ret = IoModuleResult.S_OK;
                }
                catch { }
                return ret;
            }

            /// <summary>
            /// Gets the batch table line.
            /// </summary>
            /// <param name="batchLine">The batch line.</param>
            /// <param name="lineNumber">The line number.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK found the batch file and gets to the analytical data.
            /// Other value in IoModuleResult  Success
            /// </returns>
            public IoModuleResult GetBatchTableLine(out BatchTableLineObject batchLine, int lineNumber)
            {
                var ret = IoModuleResult.E_FAIL;
                batchLine = new BatchTableLineObject(); //構造体のみのデータなので、new 条件は無しで
                // The range check is against BatchCount in the settings, not the list length. The
                // two can differ after SetBatchSetting or SetBatchTable.
                if (lineNumber < 0 || lineNumber >= _batchObj._batchSetting.BatchCount)
                {
                    return IoModuleResult.E_INVALIDARG; // lineNumber >= batchSetting.BatchCount ( || x<0 because lineNumber=unsigned)
                }
                try
                {
                    batchLine = _batchObj._batchTableLineList[lineNumber].Clone();
                    ret = IoModuleResult.S_OK;
                }
                catch { }
                return ret;
            }

            /// <summary>
            /// Sets the batch table line.
            /// </summary>
            /// <param name="batchLine">The batch line.</param>
            /// <param name="lineNumber">The line number.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK found the batch file and gets to the analytical data.
            /// Other value in IoModuleResult  Success
            /// </returns>
            public IoModuleResult SetBatchTableLine(BatchTableLineObject batchLine, int lineNumber)
            {
                var ret = IoModuleResult.E_FAIL;
                try
                {
                    if (lineNumber < 0 || lineNumber >= _batchObj._batchSetting.BatchCount)
                    {
                        return IoModuleResult.E_INVALIDARG; // lineNumber >= batchSetting.BatchCount ( || x<0 because lineNumber=unsigned)
                    }
                    _batchObj._batchTableLineList[lineNumber] = batchLine.Clone();
                    ret = IoModuleResult.S_OK;
                }
                catch { }
                return ret;
            }

            /// <summary>
            /// Gets the batch table.
            /// </summary>
            /// <param name="batchTable">The batch table list.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK found the batch file and gets to the analytical data.
            /// Other value in IoModuleResult  Success
            /// </returns>
            public IoModuleResult GetBatchTable(out List<BatchTableLineObject> batchTable)
            {
                var ret = IoModuleResult.E_FAIL;
                batchTable = new List<BatchTableLineObject>();
                try
                {
                    foreach (var line in _batchObj._batchTableLineList)
                    {
                        batchTable.Add(line.Clone());
                    }
                    ret = IoModuleResult.S_OK;
                }
                catch { }
                // An exception partway through leaves a partial list and returns E_FAIL.
                return ret;
            }

            /// <summary>
            /// Sets the batch table.
            /// </summary>
            /// <param name="batchTable">The batch table list.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK found the batch file and gets to the analytical data.
            /// Other value in IoModuleResult  Success
            /// </returns>
            public IoModuleResult SetBatchTable(List<BatchTableLineObject> batchTable)
            {
                var ret = IoModuleResult.E_FAIL;
                // The old rows are dropped before copying. If the copy throws, the batch is left
                // with a partial table. BatchCount is not updated here, so callers must set it to
                // match.
                _batchObj._batchTableLineList = new List<BatchTableLineObject>();
                try
                {
                    foreach (var line in batchTable)
                    {
                        _batchObj._batchTableLineList.Add(line.Clone());
                    }
                    ret = IoModuleResult.S_OK;
                }
                catch { }
                return ret;
            }

            /// <summary>
            /// Sets the batch properties.
            /// </summary>
            /// <param name="batchPropTag">The batch property tag.</param>
            /// <param name="varObj">The variable object.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK found the batch file and gets to the analytical data.
            /// Other value in IoModuleResult  Success
            /// </returns>
            public IoModuleResult SetBatchProperties(string batchPropTag, object varObj)
            {
                var ret = IoModuleResult.E_FAIL;
                try
                {
                    var xmlDocument = new XmlDocument();
                    // BatchProperties must hold well-formed XML with a root element. Otherwise the
                    // parse throws and E_FAIL is returned.
                    xmlDocument.LoadXml(_batchObj.BatchProperties);
                    XmlNodeList nodeColumnList = xmlDocument.DocumentElement.GetElementsByTagName(batchPropTag);
                    if (nodeColumnList != null)
                    {
                        // Only the first matching element is used. If no element matches, nothing
                        // is written, yet S_OK is still returned.
                        var tagNode = nodeColumnList.Item(0);
                        if (tagNode != null)
                        {
                            // A null varObj throws here, which gives E_FAIL.
                            tagNode.InnerText = varObj.ToString();
                        }
                        _batchObj.BatchProperties = xmlDocument.InnerXml;
                    }
                    ret = IoModuleResult.S_OK;
                }
                catch { }
                return ret;
            }

            /// <summary>
            /// Gets the batch properties.
            /// </summary>
            /// <param name="batchPropTag">The batch property tag.</param>
            /// <param name="varObj">The variable object.</param>
            /// <returns>
            /// Return value may be determined outside request by using a predefined macro function.
            /// S_OK found the batch file and gets to the analytical data.
            /// Other value in IoModuleResult  Success
            /// </returns>
            public IoModuleResult GetBatchProperties(string batchPropTag, ref object varObj)
            {
                var ret = IoModuleResult.E_FAIL;
                try
                {
                    var xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(_batchObj.BatchProperties);
                    XmlNodeList nodeColumnList = xmlDocument.DocumentElement.GetElementsByTagName(batchPropTag);
                    if (nodeColumnList != null)
                    {
                        var tagNode = nodeColumnList.Item(0);
                        if (tagNode != null)
                        {
                            // If the tag is missing, varObj keeps the value the caller passed in,
                            // and S_OK is still returned.
                            varObj = tagNode.InnerText;
                        }
                    }
                    ret = IoModuleResult.S_OK;
                }
                catch { }
                return ret;
            }

            internal IoModuleResult GetOriginalDataFileList(out List<string> dataFileList)
            {
                dataFileList = null;
                return _batchObj.GetOriginalDataFileList(out dataFileList);
            }
        }


    }
}
