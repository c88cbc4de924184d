/*
 * Holds one sample-info option object and moves it to and from two forms: an XML string kept among
 * a list of info strings, or a binary stream. Each Deserialize method first replaces the held
 * object with a new one, so IsLoading turns true even when the read then fails. Both save methods
 * need that object to exist, so a Deserialize call must come first. Errors from the object's own
 * conversion methods come back as E_FAIL instead of being thrown.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// サンプル情報オプションクラスマネージャ
    /// </summary>
    internal class SampleInfoOptionMng
    {
        /// <summary>
        /// Null until a Deserialize method runs; while it is null, IsLoading and IsModified both
        /// report false.
        /// </summary>
        private SampleInfoOptionObject _sampleInfoOption;

        /// <summary>
        /// ロードのフラグ
        /// </summary>
        public bool IsLoading
        {
            get
            {
                if (_sampleInfoOption == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 変更のフラグ
        /// </summary>
        public bool IsModified
        {
            get
            {
                if (_sampleInfoOption == null)
                {
                    return false;
                }
                return _sampleInfoOption.IsModified;
            }
        }


        /// <summary>
        /// 内容変更の有無のクリア
        /// </summary>
        internal void ClearModifiedFlag()
        {
            if (_sampleInfoOption != null)
            {
                _sampleInfoOption.ClearModifiedFlag();
            }
        }

        /// <summary>
        /// XML文字列からロードする
        /// </summary>
        /// <param name="infoList">情報リスト</param>
        /// <param name="codepage">コードページ</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult DeserializeXML(List<string> infoList, uint codepage)
        {
            // Replaced even when infoList is null, in which case callers get a freshly constructed
            // object and S_OK.
            this._sampleInfoOption = new SampleInfoOptionObject();

            IoModuleResult result = IoModuleResult.S_OK;

            if (infoList != null)
            {
                try
                {
                    // First throws when no entry starts with the tag, and the catch turns that
                    // into E_FAIL, as it does for any parse error; for the list ["<A/>",
                    // "<SampleInfoOption>…"] the second entry is parsed.
                    string text = infoList.Where(x => x.StartsWith("<SampleInfoOption>")).First();
                    _sampleInfoOption.XmlToSampleInfoOption(XElement.Parse(text), codepage);
                }
                catch
                {
                    result = IoModuleResult.E_FAIL;
                }
            }
            return result;
        }

        /// <summary>
        /// XML文字列にシリアライズ
        /// </summary>
        /// <param name="infoList">情報リスト</param>
        internal void SerializeXML(List<string> infoList)
        {
            int inx = -1;

            for (int i = 0; i < infoList.Count; i++)
            {
                // Matches the tag anywhere in an entry, not only at its start as the loader
                // requires; only the first matching entry is used.
                if (infoList[i].IndexOf("<SampleInfoOption>") >= 0)
                {
                    inx = i;
                    break;
                }
            }

            // Relies on a prior Deserialize call, since the held object is used here without a
            // null test.
            string excelSetting = _sampleInfoOption.SampleInfoOptionToXml();
            if (inx >= 0)
            {
                infoList[inx] = excelSetting;
            }
            else
            {
                // When no entry contains the tag, the list grows by one entry at its end.
                infoList.Add(excelSetting);
            }
        }

        /// <summary>
        /// サンプル情報オプションへの参照の取得
        /// </summary>
        /// <param name="sampleInfoOption">サンプル情報オプションへの参照渡す変数</param>
        internal IoModuleResult GetSampleInfoOptionRef(out SampleInfoOptionObject sampleInfoOption)
        {
            // Gives out the held instance itself, so edits made by the caller are what later
            // Serialize calls write; it is null if nothing was loaded.
            sampleInfoOption = this._sampleInfoOption;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ストリームからロードする
        /// </summary>
        /// <param name="reader">バイナリリーダ</param>
        /// <param name="readData">既に読み取っているデータ</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult DeserializeBinary(BinaryReader reader, byte[] readData)
        {
            this._sampleInfoOption = new SampleInfoOptionObject();

            IoModuleResult result = IoModuleResult.S_OK;

            // With null readData the reader is never used, the new default object is kept and S_OK
            // is returned.
            if (readData != null)
            {
                try
                {
                    _sampleInfoOption.StreamInfoToSampleInfoOption(reader, readData);
                }
                catch (System.Exception)
                {
                    result = IoModuleResult.E_FAIL;
                }
            }
            return result;
        }

        /// <summary>
        /// ストリームにシリアライズ
        /// </summary>
        /// <param name="writer">バイナリライタ</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult SerializeBinary(BinaryWriter writer)
        {
            // Before any load there is nothing to write, so it fails without using the writer.
            if (_sampleInfoOption == null)
            {
                return IoModuleResult.E_FAIL;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            try
            {
                _sampleInfoOption.SampleInfoOptionToStreamInfo(writer);
            }
            catch (System.Exception)
            {
                result = IoModuleResult.E_FAIL;
            }
            return result;
        }
    }
}
