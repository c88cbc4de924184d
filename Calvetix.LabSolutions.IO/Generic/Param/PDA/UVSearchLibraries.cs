/*
 * Keeps library file names and reads or writes them as a binary tag: eight Int32 byte lengths,
 * four Int16 reserved values, then each name's bytes followed by one zero byte. Load replaces the
 * list with the names whose lengths come before the first length of zero or less. Save writes the
 * current names, with unused length slots as 0. Get, Set and Delete act only on existing
 * positions, so a filled list comes from Load or Clone.
 */
using Calvetix.LabSolutions.IO.Processing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// 紫外部用ライブラリ照合情報クラス
    /// </summary>
    internal class UVSearchLibraries
    {
        /// <summary>
        /// Fixes the tag header at eight Int32 lengths and four Int16 values, 8 × 4 + 4 × 2 = 40
        /// bytes, in both Load and Save.
        /// </summary>
        internal const int PDA_LibrayFilesMax = 8;

        private readonly List<string> _fileNames = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UVSearchLibraries()
        {
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        public UVSearchLibraries Clone()
        {
            // The clone gets its own copy of _fileNames, so a change made through one is not seen
            // by the other.
            UVSearchLibraries clone = new UVSearchLibraries();
            clone._fileNames.AddRange(_fileNames);
            return clone;
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="trgParam">比較対象インスタンス</param>
        /// <returns>2つが同じ場合False、違う場合True</returns>
        internal bool Compare(UVSearchLibraries trgParam)
        {
            // SequenceEqual compares by position with default string equality, so the same names
            // in another order, or names differing only in letter case, count as different.
            return !_fileNames.SequenceEqual(trgParam._fileNames);
        }


        /// <summary>
        /// 指定した配列番号から、データベースファイルの格納配列の内容を取得 
        /// </summary>
        /// <param name="index">格納配列位置</param>
        /// <returns>ファイル名</returns>
        public string GetFileName(int index)
        {
            // An index outside the list gives an empty string instead of an exception.
            if (index < 0 || index >= _fileNames.Count)
            {
                return "";	// 空の文字列を返す
            }

            return _fileNames[index];
        }

        /// <summary>
        /// 指定した配列番号から、データベースファイルの格納配列の内容を格納
        /// </summary>
        /// <param name="index">格納配列位置</param>
        /// <param name="value">ファイル名</param>
        public void SetFileName(int index, string value)
        {
            if (index < 0 || index >= _fileNames.Count)
            {
                return;
            }

            // An empty value removes the entry rather than storing it, so later names move down
            // one place: clearing index 1 of [a, b, c] leaves [a, c].
            if (value == "")
            {
                this.DeleteFileName(index);
                return;
            }

            _fileNames[index] = value;
        }

        /// <summary>
        /// データベースファイル格納配列から、指定した配列の値を削除する
        /// </summary>
        /// <param name="index">格納配列位置</param>
        public void DeleteFileName(int index)
        {
            if (index < 0 || index >= _fileNames.Count)
            {
                return;
            }

            _fileNames.RemoveAt(index);
        }

        /// <summary>
        /// データベースファイル格納配列の使用個数を返す
        /// </summary>
        /// <returns>使用個数</returns>
        public int GetFileNumber()
        {
            return _fileNames.Count;
        }

        /// <summary>
        /// BinaryReaderよりタグを読み込む
        /// </summary>
        /// <param name="reader">UVSearchLibrariesタグのBinaryReader</param>
        /// <returns>読み取り結果</returns>
        public IoModuleResult Load(BinaryReader reader)
        {
            int[] anLibrayFlenameLen = new int[PDA_LibrayFilesMax];
            short[] apsReserved = new short[4];

            for (int i = 0; i < PDA_LibrayFilesMax; i++)
            {
                anLibrayFlenameLen[i] = reader.ReadInt32();
            }

            // The reserved values are read only to move past them, and Load keeps none of them.
            for (int i = 0; i < 4; i++)
            {
                apsReserved[i] = reader.ReadInt16();
            }

            // The list is cleared only after the header is read, so a stream too short for the
            // header throws before the current names are lost.
            _fileNames.Clear();

            for (int i = 0; i < PDA_LibrayFilesMax; ++i)
            {
                // The first length of zero or less ends the loop, so lengths 5, 0, 7 read one name
                // and ignore the 7.
                if (anLibrayFlenameLen[i] <= 0)
                {
                    break;
                }

                // A length of 5 reads 6 bytes, which also consumes the zero byte that Save writes
                // after each name.
                int iLibDtsrcLen = anLibrayFlenameLen[i] + 1;	// Nullバイト分増やす

                string libDtSrcFile = Tool.BytesToString(reader.ReadBytes(iLibDtsrcLen));
                _fileNames.Add(libDtSrcFile);
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// BinaryWriterにタグを書き込む
        /// </summary>
        /// <param name="writer">UVSearchLibrariesタグのBinaryWriter</param>
        /// <returns>書き込み結果</returns>
        public IoModuleResult Save(BinaryWriter writer)
        {
            // Slots past the current name count stay 0, which Load reads as the end of the list.
            int[] anLibrayFlenameLen = new int[PDA_LibrayFilesMax];
            short[] apsReserved = new short[4];

            List<byte[]> strFileBytes = _fileNames.Select(f => Tool.StringToBytes(f)).ToList();

            for (int i = 0; i < _fileNames.Count; i++)
            {
                anLibrayFlenameLen[i] = strFileBytes[i].Length;
            }

            foreach (int a in anLibrayFlenameLen)
            {
                writer.Write(a);
            }

            // The reserved values are written as four zeros.
            foreach (short s in apsReserved)
            {
                writer.Write(s);
            }

            byte nullByte = 0;
            for (int i = 0; i < _fileNames.Count; i++)
            {
                writer.Write(strFileBytes[i]);
                writer.Write(nullByte);
            }

            return IoModuleResult.S_OK;
        }
    }
}
