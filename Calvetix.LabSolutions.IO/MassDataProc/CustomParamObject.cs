/*
 * Holds five custom parameter entries, each a title, a formula and three constants, and converts
 * them to and from a COM stream of text fields that each end in a 0x0A byte. Clear builds five
 * blank entries, and LoadCustomParamFromStream then fills them in title, formula, A, B, C order,
 * with GetSeparatedString moving one shared offset forward through the buffer. SaveCustomParam
 * writes the same layout: one pass over the entries sizes the buffer and a second pass fills it,
 * with constants formatted as invariant "F6". The setters address entries by a 1-based number and
 * raise IsModified only when a value really changes. Compare and CopyFrom work entry by entry
 * through CustomParam.Compare and Clone.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// カスタムパラメータの各タイトルと計算式をファイルから取得して保持するクラス
    ///  Stream      Description
    ///  CustomParam About custom parameters.
    ///              This Stream contains 5 records. Record organization is following CUSTOMPARAM structure
    /// </summary>
    internal class CustomParamObject
    {
        /// <summary>カスタムパラメータ最大数</summary>
        internal const ushort LSS_MAX_DPCUSTOMPARAM_NUM = 5;

        /// <summary>省略可能データのデリミタ</summary>
        internal const byte CUSTOMPARAM_DELIMITER = 0x0A;

        /// <summary>カスタムパラメータリスト</summary>
        private List<CustomParam> _customParamList;

        /// <summary>
        /// 変更フラグを取得
        /// </summary>
        public bool IsModified { get; private set; }

        /// <summary>
        /// 各プロパティを初期化済みであるか
        /// </summary>
        public bool IsLoading
        {
            // True as soon as Clear, a load or CopyFrom has created the list, so it does not say
            // whether a load succeeded.
            get { return _customParamList != null; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CustomParamObject()
        {

        }

        /// <summary>
        /// 不測動作しないか
        /// </summary>
        /// <returns></returns>
        internal bool IsReadable()
        {
            // Always returns true; no state is checked.
            return true;
        }

        /// <summary>
        /// 変更フラグを解除
        /// </summary>
        internal void ClearModifiedFlag()
        {
            this.IsModified = false;
        }

        /// <summary>
        /// 変更フラグを設定
        /// </summary>
        internal void SetModifiedFlag()
        {
            this.IsModified = true;
        }

        /// <summary>
        /// カスタムパラメータ情報を初期化する
        /// </summary>
        internal void Clear()
        {
            // Builds a new list each time, so a load always starts from exactly
            // LSS_MAX_DPCUSTOMPARAM_NUM default entries; IsModified is left as it was.
            this._customParamList = new List<CustomParam>();

            for (int i = 0; i < LSS_MAX_DPCUSTOMPARAM_NUM; i++)
            {
                CustomParam customParam = new CustomParam();
                this._customParamList.Add(customParam);
            }
        }

        /// <summary>
        /// 指定されたストリームからカスタムパラメータ情報を読み込む
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult LoadCustomParamFromStream(IStream stream)
        {
            /* カスタムパラメータを初期化 */
            this.Clear();

            // Stays S_FALSE when stream is null, which sends control to the reset branch below.
            IoModuleResult result = IoModuleResult.S_FALSE;

            if (stream != null)
            {
                try
                {
                    // The whole stream is read into memory, and the parsing below indexes readBuf
                    // directly through readoffset.
                    byte[] readBuf = CompoundFile.ReadStream(stream);

                    using (BinaryReader reader = new BinaryReader(new MemoryStream(readBuf)))
                    {
                        // One offset serves all 25 fields (5 entries times 5 fields), and each
                        // GetSeparatedString call moves it past that field's delimiter.
                        short readoffset = 0;
                        for (int i = 0; i < this._customParamList.Count; i++)
                        {
                            // The field order must match SaveCustomParam: title, formula, then
                            // constants A, B and C for each entry.
                            this._customParamList[i].Title = this.GetSeparatedString(readBuf, ref readoffset);
                            this._customParamList[i].Formula = this.GetSeparatedString(readBuf, ref readoffset);
                            // A constant defaults to 1.0 when its field is empty; parsing tries the
                            // invariant culture first, matching the invariant "F6" output on save.
                            this._customParamList[i].ConstantA = 1.0d;
                            // An empty string comes back both for an empty field and once the
                            // buffer is used up or a 0 byte is reached, so missing trailing fields
                            // keep 1.0.
                            string constStr = this.GetSeparatedString(readBuf, ref readoffset);
                            if (constStr != "")
                            {
                                // If ParseConstant throws, the catch below turns the whole load
                                // into E_FAIL and every entry is reset.
                                this._customParamList[i].ConstantA = ParseConstant(constStr);
                            }
                            this._customParamList[i].ConstantB = 1.0d;
                            constStr = this.GetSeparatedString(readBuf, ref readoffset);
                            if (constStr != "")
                            {
                                this._customParamList[i].ConstantB = ParseConstant(constStr);
                            }
                            this._customParamList[i].ConstantC = 1.0d;
                            constStr = this.GetSeparatedString(readBuf, ref readoffset);
                            if (constStr != "")
                            {
                                this._customParamList[i].ConstantC = ParseConstant(constStr);
                            }
                        }

                        // Reported even when the buffer held fewer than 25 fields, because the
                        // missing ones took their defaults.
                        result = IoModuleResult.S_OK;
                    }
                }
                catch
                {
                    // Any exception from reading, parsing or indexing past the buffer ends up
                    // here.
                    result = IoModuleResult.E_FAIL;
                }
            }

            /* 読み込み失敗したらタイトルを初期化 */
            if (result != IoModuleResult.S_OK)
            {
                // Entries that were partly filled before a failure, or left untouched because the
                // stream was null, are reset to empty text and 1.0 constants, so no half-parsed
                // state remains.
                for (int i = 0; i < this._customParamList.Count; i++)
                {
                    this._customParamList[i].Title = "";
                    this._customParamList[i].Formula = "";
                    this._customParamList[i].ConstantA = 1.0d;
                    this._customParamList[i].ConstantB = 1.0d;
                    this._customParamList[i].ConstantC = 1.0d;
                }
            }

            /* 結果を返す */
            Tool.Failed(result);
            return result;
        }

        private static double ParseConstant(string constStr)
        {
            double value;
            // The invariant parse reads back saved text such as "1.500000" as 1.5. Text like "1,5"
            // fails here because NumberStyles.Float does not allow thousands separators, so it
            // falls through to the current-culture parse.
            if (Double.TryParse(constStr, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            // Uses the current culture and throws FormatException if that culture rejects the text
            // too.
            return Double.Parse(constStr);
        }

        /// <summary>
        /// Copies bytes from offset until a 0x0A or 0 byte into a 384-byte buffer, then leaves
        /// offset one past the terminator. For example, bytes 'a','b',0x0A,'c' at offset 0 give
        /// "ab" with offset 3. If offset is at the end or on a 0 byte, it returns "" and leaves
        /// offset unchanged. A field that runs off the end of readBuf or is longer than 384 bytes
        /// throws.
        /// </summary>
        private string GetSeparatedString(byte[] readBuf, ref short offset)
        {
            string str = "";
            if (offset < readBuf.Length && readBuf[offset] != 0)
            {
                byte[] strBuf = new byte[384];
                int titleBufPoint = 0;

                while (CUSTOMPARAM_DELIMITER != readBuf[offset] && readBuf[offset] != 0)
                {
                    strBuf[titleBufPoint++] = readBuf[offset++];
                }

                // When the delimiter sits right at offset, str stays "" but offset still steps
                // past the delimiter, so an empty field uses one byte.
                if (titleBufPoint > 0)
                {
                    str = Tool.BytesToString(strBuf);
                }
                offset++;   // 省略可能文字列のデリミタ
            }

            return str;
        }

        /// <summary>
        /// カスタムパラメータ情報を読み込む
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult LoadCustomParam(IStream stream)
        {
            //カスタムパラメータがロード済みであれば何もしない///////////////
            if (this.IsLoading == true)
            {
                // Returns S_OK without reading the stream whenever the list exists, even after a
                // failed load, because that load created the list through Clear.
                return IoModuleResult.S_OK;
            }

            return this.LoadCustomParamFromStream(stream);
        }

        /// <summary>
        /// カスタムパラメータ情報の設定処理諸々を一時的に保存 
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult SaveCustomParam(IStream stream)
        {
            // A null stream gives E_FAIL here, while loading from a null stream gives S_FALSE.
            if (stream == null)
            {
                return IoModuleResult.E_FAIL;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(memoryStream))
                    {
                        byte[] title = null;

                        int totalCustomParam = 0;
                        string str;

                        // The first pass works out the exact buffer length: each of the five
                        // fields per entry adds its length plus one delimiter byte. For example, a
                        // constant of 1.0 formats as "1.000000", 8 characters, which adds 9. Both
                        // passes index by the constant, so the list must hold at least five
                        // entries, and a null list throws and leads to E_FAIL.
                        for (int i = 0; i < LSS_MAX_DPCUSTOMPARAM_NUM; i++)
                        {
                            // Titles and formulas are measured through Tool.StringToBytes, the
                            // same conversion the fill pass copies, so the sizes agree.
                            totalCustomParam += (Tool.StringToBytes(this._customParamList[i].Title)).Length + 1;
                            totalCustomParam += (Tool.StringToBytes(this._customParamList[i].Formula)).Length + 1;
                            str = this._customParamList[i].ConstantA.ToString("F6", CultureInfo.InvariantCulture);
                            totalCustomParam += str.Length + 1;
                            str = this._customParamList[i].ConstantB.ToString("F6", CultureInfo.InvariantCulture);
                            totalCustomParam += str.Length + 1;
                            str = this._customParamList[i].ConstantC.ToString("F6", CultureInfo.InvariantCulture);
                            totalCustomParam += str.Length + 1;
                        }

                        // The buffer is sized exactly, and after the fill loop customOffset equals
                        // totalCustomParam.
                        byte[] customParamBuf = new byte[totalCustomParam];
                        int customOffset = 0;
                        for (int i = 0; i < LSS_MAX_DPCUSTOMPARAM_NUM; i++)
                        {
                            title = Tool.StringToBytes(this._customParamList[i].Title);
                            title.CopyTo(customParamBuf, customOffset);
                            customOffset += title.Length;
                            // Each field ends with 0x0A even when it is empty, and no 0 byte is
                            // written, so the loader stops every field at its delimiter. An empty
                            // title is a single 0x0A, which loads back as "".
                            customParamBuf[customOffset] = CUSTOMPARAM_DELIMITER;
                            customOffset++;

                            title = Tool.StringToBytes(this._customParamList[i].Formula);
                            title.CopyTo(customParamBuf, customOffset);
                            customOffset += title.Length;
                            customParamBuf[customOffset] = CUSTOMPARAM_DELIMITER;
                            customOffset++;

                            str = this._customParamList[i].ConstantA.ToString("F6", CultureInfo.InvariantCulture);
                            title = Tool.StringToBytes(str);
                            title.CopyTo(customParamBuf, customOffset);
                            customOffset += title.Length;
                            customParamBuf[customOffset] = CUSTOMPARAM_DELIMITER;
                            customOffset++;

                            str = this._customParamList[i].ConstantB.ToString("F6", CultureInfo.InvariantCulture);
                            title = Tool.StringToBytes(str);
                            title.CopyTo(customParamBuf, customOffset);
                            customOffset += title.Length;
                            customParamBuf[customOffset] = CUSTOMPARAM_DELIMITER;
                            customOffset++;

                            str = this._customParamList[i].ConstantC.ToString("F6", CultureInfo.InvariantCulture);
                            title = Tool.StringToBytes(str);
                            title.CopyTo(customParamBuf, customOffset);
                            customOffset += title.Length;
                            customParamBuf[customOffset] = CUSTOMPARAM_DELIMITER;
                            customOffset++;
                        }
                        /* 全データをストリームへ書き出し*/
                        writer.Write(customParamBuf);

                        /* ストリームへ書き出す */
                        result = CompoundFile.WriteStream(stream, memoryStream.ToArray());
                    }
                }
            }
            catch
            {
                // Exceptions from list access, conversion or writing all end up as E_FAIL.
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// カスタム項目のタイトル名を設定する
        /// </summary>
        /// <param name="idNo">項目番号</param>
        /// <param name="title">タイトル名</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult SetCustomTitle(int idNo, string title)
        {
            // idNo is 1-based, so the valid range is 1 to 5 after Clear, and 0 or 6 throws. String
            // != compares ordinally, so setting the same title again leaves IsModified unchanged.
            if (this._customParamList[idNo - 1].Title != title)
            {
                this._customParamList[idNo - 1].Title = title;
                this.SetModifiedFlag();
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// カスタム項目のタイトル名を取得する
        /// </summary>
        /// <param name="idNo">項目番号</param>
        /// <returns>タイトル名</returns>
        internal string GetCustomTitle(int idNo)
        {
            // 1-based like the setter; it throws if the list has not been created.
            return this._customParamList[idNo - 1].Title;
        }

        /// <summary>
        /// カスタム項目の計算式と定数を設定する
        /// </summary>
        /// <param name="idNo">項目番号</param>
        /// <param name="formula">計算式EditBoxに表示する文字列</param>
        /// <param name="constantA">任意の定数A</param>
        /// <param name="constantB">任意の定数B</param>
        /// <param name="constantC">任意の定数C</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult SetCustomParam(int idNo, string formula, double constantA, double constantB, double constantC)
        {
            // Changes are gathered across all four fields so the flag is set once. Doubles are
            // compared exactly, so 1.0 to 1.0000001 counts as a change, and a NaN argument always
            // marks the object modified.
            bool changed = false;
            if (this._customParamList[idNo - 1].Formula != formula)
            {
                this._customParamList[idNo - 1].Formula = formula;
                changed = true;
            }
            
            if (this._customParamList[idNo - 1].ConstantA != constantA)
            {
                this._customParamList[idNo - 1].ConstantA = constantA;
                changed = true;
            }
            if (this._customParamList[idNo - 1].ConstantB != constantB)
            {
                this._customParamList[idNo - 1].ConstantB = constantB;
                changed = true;
            }
            if (this._customParamList[idNo - 1].ConstantC != constantC)
            {
                this._customParamList[idNo - 1].ConstantC = constantC;
                changed = true;
            }

            if (changed)
            {
                this.SetModifiedFlag();
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// カスタム項目の計算式と定数を取得する
        /// </summary>
        /// <param name="idNo">項目番号</param>
        /// <param name="constantA">任意の定数A</param>
        /// <param name="constantB">任意の定数B</param>
        /// <param name="constantC">任意の定数C</param>
        /// <returns>処理結果</returns>
        public string GetCustomParam(int idNo, ref double constantA, ref double constantB, ref double constantC)
        {
            // The three constants go out through the ref parameters and the formula is the return
            // value.
            constantA = this._customParamList[idNo - 1].ConstantA;
            constantB = this._customParamList[idNo - 1].ConstantB;
            constantC = this._customParamList[idNo - 1].ConstantC;

            return this._customParamList[idNo - 1].Formula;
        }

        /// <summary>
        /// カスタム項目リストを取得する
        /// </summary>
        /// <param name="customParamList">カスタム項目リスト</param>
        /// <returns></returns>
        internal IoModuleResult GetCustomParamList(List<CustomParam> customParamList)
        {
            // Appends clones to the caller's list and keeps its existing items. If this object has
            // no list yet, nothing is added and the result is still S_OK.
            if(this._customParamList != null)
            {
                for(int i = 0; i < this._customParamList.Count; i++)
                {
                    customParamList.Add(this._customParamList[i].Clone());
                }
            }            

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 現在のオブジェクトの設定値が指定されたオブジェクトの設定値と異なるかを判定する
        /// </summary>
        /// <param name="srcObj">比較対象オブジェクト</param>
        /// <returns></returns>
        internal bool Compare(CustomParamObject srcObj)
        {
            // Returns true when the two objects differ. Both lists null gives false, only one null
            // gives true, a different count gives true, and otherwise the first entry whose
            // CustomParam.Compare returns true ends the check.
            if (this._customParamList != null && srcObj._customParamList != null)
            {
                if (this._customParamList.Count != srcObj._customParamList.Count)
                {
                    return true;
                }
                
                for(int i = 0; i < this._customParamList.Count; i++)
                {
                    if (this._customParamList[i].Compare(srcObj._customParamList[i]))
                    {
                        return true;
                    }
                }
            }
            else if((this._customParamList != null && srcObj._customParamList == null) ||
                    this._customParamList == null && srcObj._customParamList != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 設定値をコピーする
        /// </summary>
        /// <param name="fromObj">コピー元のカスタムオブジェクトポインタ</param>
        /// <returns></returns>
        internal IoModuleResult CopyFrom(CustomParamObject fromObj)
        {
            // Replaces the list with clones of the source entries, so the count follows fromObj.
            // fromObj's list must already exist, and IsModified is not changed.
            this._customParamList = new List<CustomParam>();
            for (int i = 0; i < fromObj._customParamList.Count; i++)
            {
                this._customParamList.Add(fromObj._customParamList[i].Clone());
            }

            return IoModuleResult.S_OK;
        }
    }
}
