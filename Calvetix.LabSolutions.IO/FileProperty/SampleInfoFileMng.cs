/*
 * Keeps one SampleInfoFileObject and converts it to and from two forms: a list of XML text lines,
 * where the record is the line holding a SampleInfoFile element, and a fixed-width binary stream.
 * Each Deserialize call replaces the held object before parsing, so IsLoading turns true even when
 * parsing fails. SerializeXML and GetSampleInfoFileRef use that object, so a Deserialize call must
 * come first, while SerializeBinary checks for it and returns E_FAIL.
 */
using Calvetix.LabSolutions.IO.Generic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// サンプル情報ファイル設定情報管理クラス
    /// </summary>
    public class SampleInfoFileMng
    {
        /// <summary>
        /// Null until the first Deserialize call; each later Deserialize call assigns a new
        /// instance.
        /// </summary>
        private SampleInfoFileObject _sampleInfoFile;

        /// <summary>
        /// ファイルをロードしているかフラグ
        /// </summary>
        public bool IsLoading {
            get {
                if (_sampleInfoFile == null) {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 変更フラグ
        /// </summary>
        public bool IsModified {
            get {
                // With nothing loaded the manager reports unmodified, so callers can poll before
                // any load.
                if (_sampleInfoFile == null) {
                    return false;
                }
                return _sampleInfoFile.IsModified;
            }
        }

        internal void ClearModifiedFlag()
        {
            if (_sampleInfoFile != null) {
                _sampleInfoFile.ClearModifiedFlag();
            }
        }

        internal IoModuleResult DeserializeXML(List <String> infoList, uint codepage)
        {
            // Assigned before the null check, so a null list gives S_OK with a default-valued
            // object, and a failed parse keeps whatever fields were filled before the exception.
            _sampleInfoFile = new SampleInfoFileObject();
            IoModuleResult ioModuleResult = IoModuleResult.S_OK;

            if (infoList != null) {
                // First throws when no line starts with the tag, and XElement.Parse throws on
                // malformed XML; the catch maps both to E_FAIL. Only the first matching line is
                // read.
                try {
                    // Enumerable.Whereで所望の文字列要素だけを抽出した後、
                    // Enumerable.Firstで条件にマッチする最初の要素を取得する
                    String line = infoList.Where(x => x.StartsWith("<SampleInfoFile>")).First();
                    _sampleInfoFile.XmlToSampleInfoFile(XElement.Parse(line), codepage);
                } catch {
                    ioModuleResult = IoModuleResult.E_FAIL;
                }
            }

            return ioModuleResult;
        }

        internal void SerializeXML(List<string> infoList)
        {
            // Unlike DeserializeXML, this search matches the tag anywhere in a line and stops at
            // the first hit.
            int removeIndex = -1;
            for (int i = 0; i < infoList.Count; i++) {
                if (infoList[i].IndexOf("<SampleInfoFile>") >= 0) {
                    removeIndex = i;
                    break;
                }
            }

            // A found line is reparsed and passed as the root, so the rewrite starts from that
            // element; otherwise an empty SampleInfoFile element is filled and appended.
            // _sampleInfoFile is used without a null check, so a load must come first.
            if (removeIndex >= 0) {
                string line = _sampleInfoFile.FilePropTagToXml(XElement.Parse(infoList[removeIndex]));
                infoList[removeIndex] = line;
            } else {
                string line = _sampleInfoFile.FilePropTagToXml(new XElement("SampleInfoFile"));
                infoList.Add(line);
            }
        }

        internal IoModuleResult GetSampleInfoFileRef(out SampleInfoFileObject sampleInfoFileRef)
        {
            // Returns the held instance, not a copy, so edits through it reach later Serialize
            // calls; S_OK is returned even when the reference is null.
            sampleInfoFileRef = _sampleInfoFile;
            return IoModuleResult.S_OK;
        }

        internal IoModuleResult DeserializeBinary(BinaryReader reader, byte[] readData, uint codepage)
        {
            _sampleInfoFile = new SampleInfoFileObject();
            IoModuleResult ioModuleResult = IoModuleResult.S_OK;

            // readData is only tested for null; with null the reader is not advanced and the
            // result is S_OK.
            if (readData != null) {
                try {
                    _sampleInfoFile.StreamInfoToSampleInfoFile(reader, readData, codepage);

                } catch (Exception) {
                    ioModuleResult = IoModuleResult.E_FAIL;
                }
            }

            return ioModuleResult;
        }

        internal IoModuleResult SerializeBinary(BinaryWriter writer)
        {
            if (_sampleInfoFile == null) {
                return IoModuleResult.E_FAIL;
            }

            IoModuleResult ioModuleResult = IoModuleResult.S_OK;

            // Bytes written before an exception stay in the stream; the caller only sees E_FAIL.
            try {
                _sampleInfoFile.SampleInfoFileToStreamInfo(writer);
            } catch (Exception) {
                ioModuleResult = IoModuleResult.E_FAIL;
            }

            return ioModuleResult;
        }

    }
}
