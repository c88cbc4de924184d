/*
 * Keeps one SampleInfoObject and moves it between a list of XML text lines, where the record is
 * the line holding a SampleInfo element, and a binary stream. Each Deserialize call replaces the
 * held object before parsing, so IsLoading is true even after a failed parse, and SerializeXML and
 * GetSampleInfoRef need a prior load.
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
    /// サンプル情報設定情報管理クラス
    /// </summary>
    public class SampleInfoMng
    {
        private SampleInfoObject _sampleInfo;

        /// <summary>
        /// ファイルをロードしているかフラグ
        /// </summary>
        public bool IsLoading {
            get {
                if (_sampleInfo == null) {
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
                if (_sampleInfo == null) {
                    return false;
                }
                return  _sampleInfo.IsModified;
            }
        }

        internal void ClearModifiedFlag()
        {
            if (_sampleInfo != null) {
                _sampleInfo.ClearModifiedFlag();
            }
        }

        internal IoModuleResult DeserializeXML(List<String> infoList, uint codepage)
        {
            // Created before the null check, so a null list gives S_OK with a fresh object.
            _sampleInfo = new SampleInfoObject();
            IoModuleResult ioModuleResult = IoModuleResult.S_OK;

            if (infoList != null) {
                // No matching line makes First throw, and bad XML makes XElement.Parse throw; both
                // become E_FAIL. The tag must open the line.
                try {
                    // Enumerable.Whereで所望の文字列要素だけを抽出した後、
                    // Enumerable.Firstで条件にマッチする最初の要素を取得する
                    String line = infoList.Where(x => x.StartsWith("<SampleInfo>")).First();
                    _sampleInfo.XmlToSampleInfo(XElement.Parse(line), codepage);
                } catch {
                    ioModuleResult = IoModuleResult.E_FAIL;
                }
            }

            return ioModuleResult;
        }

        internal void SerializeXML(List<string> infoList)
        {
            // Matched anywhere in the line here, while DeserializeXML needs it at the start.
            int removeIndex = -1;
            for (int i = 0; i < infoList.Count; i++) {
                if (infoList[i].IndexOf("<SampleInfo>") >= 0) {
                    removeIndex = i;
                    break;
                }
            }

            // Unlike SampleInfoFileMng, the line is rebuilt only from the held object, so the old
            // line's content is not carried over; the first matching line is replaced, or the new
            // line is appended.
            string sampleInfoLine = _sampleInfo.SampleInfoToXml();
            if (removeIndex >= 0) {
                infoList[removeIndex] = sampleInfoLine;
            } else {
                infoList.Add(sampleInfoLine);
            }
        }

        internal IoModuleResult GetSampleInfoRef(out SampleInfoObject sampleInfoRef)
        {
            // The held instance itself is returned, null if nothing is loaded, always with S_OK.
            sampleInfoRef = _sampleInfo;
            return IoModuleResult.S_OK;
        }

        internal IoModuleResult DeserializeBinary(BinaryReader reader, byte[] readData, uint codepage)
        {
            _sampleInfo = new SampleInfoObject();
            IoModuleResult ioModuleResult = IoModuleResult.S_OK;

            // With null readData the reader is not advanced and the result is S_OK.
            if (readData != null) {
                try {
                    _sampleInfo.StreamInfoToSampleInfo(reader, readData, codepage);

                } catch (Exception) {
                    ioModuleResult = IoModuleResult.E_FAIL;
                }
            }

            return ioModuleResult;
        }

        internal IoModuleResult SerializeBinary(BinaryWriter writer)
        {
            if (_sampleInfo == null) {
                return IoModuleResult.E_FAIL;
            }

            IoModuleResult ioModuleResult = IoModuleResult.S_OK;

            try {
                _sampleInfo.SampleInfoToStreamInfo(writer);
            } catch (Exception) {
                ioModuleResult = IoModuleResult.E_FAIL;
            }

            return ioModuleResult;
        }

    }
}
