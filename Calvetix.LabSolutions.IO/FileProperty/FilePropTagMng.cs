/*
 * Holds one FilePropTagObject and controls when it exists: the object is null until a deserialize
 * method or MakeEmptyFilePropTag creates a fresh one, and Reset drops it again. The load and save
 * methods move that object to and from an XML string list, a binary reader or writer, and a
 * separate user-comment stream. LoadFileComment and SerializeXML use the object without checking
 * for null, so one of the creating methods must have run first. The explicit IFileProperty methods
 * each change one field and set the object's modified flag. While nothing is loaded they return
 * E_FAIL, and IsModified and ClearModifiedFlag pass straight through to the object.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    class FilePropTagMng : IFileProperty
    {
        #region Class members

        /// <summary>
        /// Null means nothing has been loaded. IsLoading reports this state, and every
        /// IFileProperty update returns E_FAIL while it holds.
        /// </summary>
        private FilePropTagObject _filePropTag;

        #endregion

        #region Property

        /// <summary>
        /// Becomes true as soon as a deserialize method has created the object, even when that call
        /// then returned E_FAIL, because the object is created before any parsing starts.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                if (_filePropTag == null)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Once the object is dropped, IsLoading turns false, so a caller that checks it will read
        /// the data again.
        /// </summary>
        internal void Reset()
        {
            _filePropTag = null;
        }

        public bool IsModified
        {
            get
            {
                // With nothing loaded there is nothing to save, so the manager reports no changes.
                if (_filePropTag == null)
                    return false;

                return _filePropTag.IsModified;
            }
        }

        internal void ClearModifiedFlag()
        {
            if (_filePropTag != null)
            {
                _filePropTag.ClearModifiedFlag();
            }
        }

        #endregion

        #region Member Method

        /// <summary>
        /// FilePropTagの内容をXMLから構築する
        /// </summary>
        /// <param name="infoList">XML文字列のリスト</param>
        /// <returns>【S_OK】成功<para/>
        /// 【E_FAIL】失敗</returns>
        internal IoModuleResult DeserializeXML(List<string> infoList)
        {
            // A new object replaces any previous one before parsing. A null list or a parse
            // failure therefore leaves default values, not stale ones.
            _filePropTag = new FilePropTagObject();
            IoModuleResult hr = IoModuleResult.S_OK;
            // A null list skips parsing and returns S_OK with a default object.
            // GcmsFilePropertyObject relies on this to set up an empty header.
            if (infoList != null)
            {
                try
                {
                    // Only the first entry that starts exactly with "<FileProperty>" is used. If
                    // no entry matches, First throws, and the catch turns that into E_FAIL;
                    // malformed XML fails the same way.
                    string strStmInfo = infoList.Where(x => x.StartsWith("<FileProperty>")).First();
                    _filePropTag.XmlToFilePropTag(XElement.Parse(strStmInfo));
                }
                catch
                {
                    hr = IoModuleResult.E_FAIL;
                }
            }
            return hr;
        }

        /// <summary>
        /// FilePropTagの内容をXMLにする
        /// </summary>
        /// <param name="infoList">XML文字列のリスト</param>
        internal void SerializeXML(List<string> infoList)
        {
            //一致する項目位置
            int index = -1;

            // IndexOf matches the tag anywhere in an entry, while DeserializeXML needs it at the
            // start. Only the first matching entry is updated.
            for (int i = 0; i < infoList.Count; i++)
            {
                if (infoList[i].IndexOf("<FileProperty>") >= 0)
                {
                    index = i;
                    break;
                }
            }

            string strStmInfo;
            //項目が存在したら、内容をアプデする
            if (index >= 0)
            {
                // The existing element is parsed and passed in for FilePropTagToXml to fill. The
                // resulting string replaces the entry at the same index, so list order is kept.
                strStmInfo = _filePropTag.FilePropTagToXml(XElement.Parse(infoList[index]));
                infoList[index] = strStmInfo;
            }
            //項目が存在しないなら、新規項目記入する
            else
            {
                // With no matching entry, a new empty FileProperty element is filled and appended
                // at the end of the list.
                XElement newXml = new XElement("FileProperty");
                strStmInfo = _filePropTag.FilePropTagToXml(newXml);
                infoList.Add(strStmInfo);
            }
        }

        /// <summary>
        /// ユーザーコメント情報のロード
        /// </summary>
        /// <param name="stream">読み込むStreamオブジェクト</param>
        /// <returns>【S_OK】成功<para/>
        /// 【E_FAIL】失敗</returns>
        internal IoModuleResult LoadFileComment(IStream stream, uint codepage = 0)
        {
            IoModuleResult hr = IoModuleResult.S_OK;
            // A null stream reads nothing and still returns S_OK, leaving the current comment
            // unchanged.
            if (stream != null)
            {
                try
                {
                    byte[] readData = CompoundFile.ReadStream(stream);
                    // The bytes are decoded with the given code page. GcmsFilePropertyObject
                    // passes the header's code page here.
                    _filePropTag.UserComment = Tool.BytesToString(readData, codepage);
                    hr = IoModuleResult.S_OK;
                }
                catch
                {
                    hr = IoModuleResult.E_FAIL;
                }
            }
            return hr;
        }

        /// <summary>
        /// ユーザーコメント情報のセーブ
        /// </summary>
        /// <param name="stream">書き込むStreamオブジェクト</param>
        /// <returns>【S_OK】成功<para/>
        /// 【E_FAIL】失敗</returns>
        internal IoModuleResult SaveFileComment(IStream stream)
        {

            IoModuleResult hr = IoModuleResult.S_OK;

            if (stream != null)
            {
                try
                {
                    //終端文字列
                    byte[] writeData = Tool.StringToBytes(_filePropTag.UserComment + '\0');
                    // The WriteStream result becomes the return value, and any exception from
                    // encoding or writing is turned into E_FAIL.
                    hr = CompoundFile.WriteStream(stream, writeData);
                }
                catch
                {
                    hr = IoModuleResult.E_FAIL;
                }
            }
            return hr;
        }

        /// <summary>
        /// _filePropTag
        /// パラメータの参照を取得
        /// </summary>
        /// <param name="filePropTagRef"></param>
        /// <returns></returns>
        internal IoModuleResult GetFilePropTagRef(out FilePropTagObject filePropTagRef)
        {
            // Hands out the live object, not a copy, so edits through it are what later gets
            // saved. While nothing is loaded this yields null but still returns S_OK.
            filePropTagRef = _filePropTag;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// バイナリパラメータからデシリアライズする
        /// </summary>
        /// <param name="reader">読み込むBinaryReaderオブジェクト</param>
        /// <param name="readData">読み込むバイナリデータ</param>
        /// <returns>【S_OK】成功<para/>
        /// 【E_FAIL】失敗</returns>
        internal IoModuleResult DeserializeBinary(BinaryReader reader, byte[] readData)
        {
            // The object is created even when readData is null, so a missing stream still leaves a
            // default header and IsLoading true.
            _filePropTag = new FilePropTagObject();

            IoModuleResult hr = IoModuleResult.S_OK;
            if (readData != null)
            {
                try
                {
                    // Reads from the shared reader's current position. Where it stops is where the
                    // next section starts, and GcmsFilePropertyObject hands the same reader on to
                    // the next manager.
                    _filePropTag.StreamInfoToFilePropTag(reader, readData);
                }
                catch (Exception)
                {
                    hr = IoModuleResult.E_FAIL;
                }
            }
            return hr;
        }

        /// <summary>
        /// Writes this object's section at the writer's current position. Returns E_FAIL if nothing
        /// is loaded or the write throws.
        /// </summary>
        internal IoModuleResult SerializeBinary(BinaryWriter writer)
        {
            if (_filePropTag == null)
                return IoModuleResult.E_FAIL;

            IoModuleResult hr = IoModuleResult.S_OK;
            try
            {
                _filePropTag.FilePropTagToStreamInfo(writer);
            }
            catch (Exception)
            {
                hr = IoModuleResult.E_FAIL;
            }
            return hr;
        }

        /// <summary>
        /// Writes only the user-comment part, which the caller stores in its own separate stream.
        /// </summary>
        internal IoModuleResult SerializeFileComment(BinaryWriter writer)
        {
            if (_filePropTag == null)
                return IoModuleResult.E_FAIL;

            IoModuleResult hr = IoModuleResult.S_OK;
            try
            {
                _filePropTag.FileCommentToStreamInfo(writer);
            }
            catch (Exception)
            {
                hr = IoModuleResult.E_FAIL;
            }
            return hr;
        }

        /// <summary>
        /// Creates a default object without reading anything, which makes IsLoading true.
        /// </summary>
        internal void MakeEmptyFilePropTag()
        {
            _filePropTag = new FilePropTagObject();
        }

        #endregion

        #region IFileProperty メンバ

        /// <summary>
        /// Every update below follows the same pattern: fail when nothing is loaded, change one
        /// field, then set the modified flag so IsModified turns true and the next save writes the
        /// header.
        /// </summary>
        IoModuleResult IFileProperty.NewGuidUpdateFileID()
        {
            if (_filePropTag == null)
                return IoModuleResult.E_FAIL;

            _filePropTag.UpdateFileID = Guid.NewGuid();
            _filePropTag.SetModifiedFlag();
            return IoModuleResult.S_OK;
        }

        IoModuleResult IFileProperty.CountUpModifiedCount()
        {
            if (_filePropTag == null)
                return IoModuleResult.E_FAIL;

            _filePropTag.ModifiedCount++;
            _filePropTag.SetModifiedFlag();
            return IoModuleResult.S_OK;
        }

        IoModuleResult IFileProperty.UpdateModifiedDateTime(DateTime dt)
        {
            if (_filePropTag == null)
                return IoModuleResult.E_FAIL;

            _filePropTag.ModifiedDateTime = dt;
            _filePropTag.SetModifiedFlag();
            return IoModuleResult.S_OK;
        }

        IoModuleResult IFileProperty.UpdateGeneratedDateTime(DateTime dt)
        {
            if (_filePropTag == null)
                return IoModuleResult.E_FAIL;

            _filePropTag.GeneratedDateTime = dt;
            _filePropTag.SetModifiedFlag();
            return IoModuleResult.S_OK;
        }

        IoModuleResult IFileProperty.UpdateGeneratedBy(string userName)
        {
            if (_filePropTag == null)
                return IoModuleResult.E_FAIL;

            _filePropTag.GeneratedBy = userName;
            _filePropTag.SetModifiedFlag();
            return IoModuleResult.S_OK;
        }

        IoModuleResult IFileProperty.UpdateModifiedBy(string userName)
        {
            if (_filePropTag == null)
                return IoModuleResult.E_FAIL;

            _filePropTag.ModifiedBy = userName;
            _filePropTag.SetModifiedFlag();
            return IoModuleResult.S_OK;
        }

        IoModuleResult IFileProperty.SetDummyConfig(uint dummyConfig)
        {
            if (_filePropTag == null)
                return IoModuleResult.E_FAIL;

            _filePropTag.DummyConfig = dummyConfig;
            _filePropTag.SetModifiedFlag();
            return IoModuleResult.S_OK;
        }
        #endregion
    }
}
