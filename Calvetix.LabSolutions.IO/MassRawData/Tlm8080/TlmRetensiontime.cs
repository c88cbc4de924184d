/*
 * Reads one Int32 retention time per scan from a compound-file stream into an array and serves the
 * values by scan index. Load must succeed before the indexer is used.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;


using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    /// <summary>
    ///　tlmファイルのリテンションタイム
    /// </summary>
    internal class TlmRetensiontime
    {

        #region 公開メンバー
        /// <summary>
        ///　tlmファイルから読み込んだリテンションタイムの格納先
        /// </summary>
        private Int32[] _retensionTimeArray;

        #endregion

        #region 構築/反抗処理

        /// <summary>
        ///構築
        /// </summary>
        public TlmRetensiontime()
        {
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// tlm　からルテンションタイムの取得
        /// </summary>
        /// <param name="stream">Stream</param>
        /// <param name="totalScanNo">Total Scan Number</param>
        /// <returns>Return value</returns>
        public IoModuleResult Load(IStream stream, int totalScanNo)
        {
            // A null stream fails without touching the array, so values from an earlier load stay
            // available.
            if (stream == null)
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;

            try
            {
                //IStreamのデータを読み出し、BinaryReaderでReadできるようにする
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    // The array is replaced before reading. A stream holding fewer than
                    // totalScanNo values leaves a partly filled array while Load returns
                    // E_UNSUPPORTEDFILE. A negative totalScanNo throws here and gives the same
                    // result.
                    _retensionTimeArray = new int[totalScanNo];
                    for (int i = 0; i < totalScanNo; i++)
                    {
                        _retensionTimeArray[i] = reader.ReadInt32();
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
        /// <summary>
        /// TLMファイルから取得したRetEnsionTimeを戻す
        /// </summary>
        /// <param name="i">i番目</param>
        /// <returns>指定のリテンションタイム</returns>
        public Int32 this[uint i]
        {
            // There is no range check. An index at or past the loaded count throws
            // IndexOutOfRangeException, and before any Load the null array throws
            // NullReferenceException.
            get { return _retensionTimeArray[i]; }
        }
        #endregion
    }
}
