/*
 * Holds at most one MethodFilePropTagObject, which stays null until DeserializeXML,
 * DeserializeBinary or MakeEmptyMethodFilePropTag creates one. IsLoading reports whether the tag
 * exists, and IsModified and ClearModifiedFlag pass through to it. The XML path reads and writes
 * the tag's fragment inside a shared list of fragments, and the binary path works on a reader and
 * a writer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// メソッドファイルのファイルプロパティを保持する階層クラス
    /// </summary>
    class MethodFilePropTagMng
    {
        private MethodFilePropTagObject _methodFilePropTag;

        /// <summary>
        /// ロード中かを取得する
        /// </summary>
        /// <returns>ロード中(TRUE)</returns>
        public bool IsLoading
        {
            get
            {
                // Becomes true once any creating method has run, even when its parsing failed.
                return _methodFilePropTag != null ? true : false;
            }
        }

        /// <summary>
        /// 変化フラグを取得
        /// </summary>
        /// <returns>true 変化あり false なし</returns>
        public bool IsModified
        {
            get
            {
                return _methodFilePropTag == null ? false : _methodFilePropTag.IsModified;
            }
        }

        /// <summary>
        /// 変更状態をクリア(初期化時,保存時)
        /// </summary>
        internal void ClearModifiedFlag()
        {
            if (_methodFilePropTag != null)
            {
                _methodFilePropTag.ClearModifiedFlag();
            }
        }
        #region ファイルプロパティストリームデータ
        /// <summary>
        /// XMLデータからデータを取りだす
        /// </summary>
        /// <param name="infoList">stream</param>
        /// <returns>戻り値 S_OKは成功</returns>
        internal IoModuleResult DeserializeXML(List<String> infoList)
        {
            // The tag is replaced before parsing, so a failure leaves a default tag and discards
            // earlier values. A null list gives S_OK with defaults.
            _methodFilePropTag = new MethodFilePropTagObject();

            IoModuleResult retFunc = IoModuleResult.S_OK;
            if (infoList != null)
            {
                try
                {
                    // First() throws when no entry starts with the tag name, and that exception
                    // becomes E_FAIL; only the first match is parsed.
                    String infoStr = infoList.Where(x => x.StartsWith("<MethodFileProperty>")).First();
                    _methodFilePropTag.XmlToFilePropTag(System.Xml.Linq.XElement.Parse(infoStr));
                }
                catch
                {
                    retFunc = IoModuleResult.E_FAIL;
                }
            }

            return retFunc;
        }

        /// <summary>
        /// データをXMLに変換
        /// </summary>
        /// <param name="infoList">XMLデータのリスト</param>
        internal void SerializeXML(List<String> infoList)
        {
            // Matching uses IndexOf rather than StartsWith, so any entry containing the tag
            // counts. The first match is replaced in place; with no match the fragment is
            // appended. For example, ["<FileProperty>…"] grows to two entries.
            int updateIndex = -1;
            for (int i = 0; i < infoList.Count; i++)
            {
                if (infoList[i].IndexOf("<MethodFileProperty>") >= 0)
                {
                    updateIndex = i;
                    break;
                }
            }
            // Requires a tag. SaveMethodFileProperty calls this only when IsModified is true, and
            // that implies the tag exists.
            String info = _methodFilePropTag.FilePropTagToXml();
            if (updateIndex >= 0)
                infoList[updateIndex] = info;
            else
                infoList.Add(info);
        }

        /// <summary>
        /// メソッドファイルプロパティ情報管理を取得する
        /// </summary>
        /// <param name="filePropTagRef">メソッドファイルプロパティ情報管理インスタンスへのポインタ</param>
        /// <returns>S_OKを表すHRESULT値</returns>
        internal IoModuleResult GetMethodFilePropTagRef(out MethodFilePropTagObject filePropTagRef)
        {
            // Returns the live reference, which is null before loading, and always returns S_OK.
            filePropTagRef = this._methodFilePropTag;

            return IoModuleResult.S_OK;
        }

        #endregion

        #region バイナリストリームデータ
        /// <summary>
        /// バイナリからデータを取りだす
        /// </summary>
        /// <param name="reader">ストリームリーダ</param>
        /// <param name="readData">バイナリデータ</param>
        /// <returns>戻り値 S_OKは成功</returns>
        internal IoModuleResult DeserializeBinary(System.IO.BinaryReader reader, byte[] readData)
        {
            // Like DeserializeXML, the tag is replaced first. readData is checked only for null,
            // and the bytes themselves come from reader.
            _methodFilePropTag = new MethodFilePropTagObject();

            IoModuleResult retFunc = IoModuleResult.S_OK;
            if (readData != null)
            {
                try
                {
                    _methodFilePropTag.StreamInfoToFilePropTag(reader, readData);
                }
                catch (Exception ex)
                {
                    retFunc = IoModuleResult.E_FAIL;
                }
            }

            return retFunc;
        }

        /// <summary>
        /// データをバイナリに変換
        /// </summary>
        /// <param name="writer">ストリームライタ</param>
        /// <returns>戻り値 S_OKは成功</returns>
        internal IoModuleResult SerializeBinary(System.IO.BinaryWriter writer)
        {
            // Before any tag exists, nothing is written and E_FAIL is returned.
            if (_methodFilePropTag == null)
                return IoModuleResult.E_FAIL;

            IoModuleResult retFunc = IoModuleResult.S_OK;

            try
            {
                _methodFilePropTag.FilePropTagToStreamInfo(writer);
            }
            catch (Exception ex)
            {
                retFunc = IoModuleResult.E_FAIL;
            }

            return retFunc;
        }
        #endregion

        #region その他
        /// <summary>
        /// メソッドファイルプロパティ情報をカラで作成(メソッドファイルがなかった場合)
        /// </summary>
        internal void MakeEmptyMethodFilePropTag()
        {
            _methodFilePropTag = new MethodFilePropTagObject();
        }
        #endregion
    }

}
