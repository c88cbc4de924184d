/*
 * Reads one UInt64 total-ion value per scan from a compound-file stream and serves the values by
 * scan index. Count gives how many slots were allocated.
 */
using System.IO;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.Generic;


namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    /// <summary>
    /// TLMファイルからTICを取得
    /// </summary>
    internal class TlmTicData
    {
        #region 公開メンバー

        /// <summary>
        /// Tlmファイルから取得したTicを格納するメンバー
        /// </summary>
        private ulong[] _tlmTicIntensity;

        #endregion

        #region 構築/反抗処理

        /// <summary>
        ///構築
        /// </summary>
        public TlmTicData()
        {
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// インデックスアクセスでのTICの取得
        /// </summary>
        /// <param name="i">インデックス</param>
        /// <returns>ulong</returns>
        public ulong this[uint i]
        {
            // There is no range check. Indexes at or past Count throw IndexOutOfRangeException,
            // and before any Load the null array throws NullReferenceException.
            get { return _tlmTicIntensity[i]; }
        }

        /// <summary>
        /// TICの数を返す
        /// </summary>
        public int Count
        {
            get
            {
                if (this._tlmTicIntensity != null)
                {
                    // After any Load call this equals its totalScanNo, even when loading failed.
                    return this._tlmTicIntensity.Length;
                }
                return 0;
            }
        }

        /// <summary>
        ///　tlmファイルからTICを取得
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="totalScanNo"></param>
        /// <returns></returns>
        public IoModuleResult  Load(IStream stream, uint totalScanNo)
        {
            //スキャン数分確保しておく（TicList）
            _tlmTicIntensity = new ulong[totalScanNo];

            //何もStreamに入っていなければ、とりあえず、失敗しよう
            if (stream == null)
            {
                // The array was already allocated above, so a null stream still leaves totalScanNo
                // zero entries and a matching Count.
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;

            try
            {
                //IStreamのデータを読み出し、BinaryReaderでReadできるようにする
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    for (uint i = 0; i < totalScanNo; i++)
                    {
                        // Each value is 8 bytes little-endian, so scan i sits at byte 8*i. A short
                        // stream stops with the remaining slots at zero and returns
                        // E_UNSUPPORTEDFILE.
                        _tlmTicIntensity[i] = reader.ReadUInt64();
                    }
                }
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
