/*
 * Reads the spectrum index from a compound-file stream into a list that callers reach by scan
 * index. The index holds one fixed 24-byte record per scan: data size, event number, a reserved
 * word, offset, scan loop and next-scan number.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;


using Calvetix.LabSolutions.IO.Generic;
namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    /// <summary>
    /// スペクトルインデックス
    /// </summary>
    internal class TlmSpecIndex
    {
        #region 公開メンバー
        /// <summary>
        /// SpecIndexを格納するList
        /// </summary>
        private List<STlmSpecIndex> _tlmSpecIndexList = new List<STlmSpecIndex>();
        #endregion

        #region 構築/反抗処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TlmSpecIndex()
        {
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 指定したインデックスのスペクトルインデックスを返す
        /// </summary>
        /// <param name="i">インデックス</param>
        /// <returns>指定したインデックスのスキャン情報を返す</returns>
        public STlmSpecIndex this[uint i]
        {
            // The uint index is cast to int, and an index at or beyond Count throws
            // ArgumentOutOfRangeException.
            get { return _tlmSpecIndexList[(int)i]; }
        }
        /// <summary>
        /// 読み込んだ件数を返す
        /// </summary>
        public int Count
        {
            get
            {
                // The list is created with the field and never replaced, so this returns its
                // current Count.
                if (this._tlmSpecIndexList != null)
                {
                    return this._tlmSpecIndexList.Count;
                }
                return 0;
            }
        }
        /// <summary>
        /// スペクトルインデックスを読み込む
        /// </summary>
        /// <param name="stream">Compounddocumnetから取得したストリーム</param>
        /// <param name="totalScanNo">取得Scan数</param>
        /// <returns></returns>
        public IoModuleResult Load(IStream stream, int totalScanNo)
        {


            // Clearing first means a failed or null-stream load keeps no records from an earlier
            // call. After a partial read, the records read before the failure remain in the list.
            _tlmSpecIndexList.Clear();

            if (stream == null)
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;

            try
            {
                //Streamで読み込んだデータをBinaryReaderで読み込む。
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    //スキャン数分確保する（_tlmSpecIndexList)
                    for(int i = 0; i < totalScanNo; i++)
                    {
                       STlmSpecIndex item = new STlmSpecIndex();
                        // Fields are read little-endian in file order, 4+2+2+8+4+4 bytes, so
                        // record i starts at byte 24*i.
                        item._size = reader.ReadUInt32();   // 4
                        item._eventNo = reader.ReadInt16(); // 2
                        item._reserve = reader.ReadInt16(); // 2
                        item._offset = reader.ReadUInt64(); // 8
                        item._scanLoop = reader.ReadUInt32(); // 4
                        item._nextScanNo = reader.ReadUInt32(); // 4
                        //readしたデータをListに追加していく
                        _tlmSpecIndexList.Add(item);
                    }
                }
                // Reached only when all totalScanNo records were read. A zero or negative count
                // gives an empty list with S_OK.
                ret = IoModuleResult.S_OK;
            }
            catch
            {
                //catch文の例外はIoModuleResult.E_UNSUPPORTEDFILEとしましょう。
            }

            return ret;
        }
        #endregion
    }
}
