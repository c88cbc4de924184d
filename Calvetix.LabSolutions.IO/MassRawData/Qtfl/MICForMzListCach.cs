/*
 * Caches mass chromatograms in temporary files, keyed by segment, event and m/z transition list,
 * so they can be restored later without being kept in memory. ToKey builds the key.
 * SetCashMassChromatogram serializes a chromatogram to a new temp file and records its path.
 * GetCashMassChromatogram reads that file back into an object the caller supplies. The dictionary
 * is the only record of these files, so entries should be dropped through ClearCash or
 * ClearAllCash, which delete the file along with the entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Qtfl
{
    /// <summary>
    /// MzList指定のMassChromatogramをTmpファイルにキャッシュする
    /// </summary>
    internal class MICForMzListCach
    {
        /// <summary>
        /// Maps each key from ToKey to the full path of a temp file this instance created; the
        /// instance deletes those files when it removes the entries.
        /// </summary>
        private Dictionary<String/*セグメント&イベント番号&MzList情報のHash*/, String/*確保したMICのTmpファイル名FullPath*/> _micForMzListCash = new Dictionary<String, String>();

        internal MICForMzListCach()
        {

        }

        internal String ToKey(Int16 segmentNo, Int16 eventNo, IEnumerable<MzTransition> mzTransitionList)
        {
            // Example: segment 1, event 2 and one transition from 100 to 200 give "1;2;100;200;".
            // Transition order is part of the key, so the same transitions in another order give a
            // different key.
            String key = segmentNo.ToString() + ";" + eventNo.ToString() + ";";
            foreach (MzTransition itm in mzTransitionList)
            {
                key = key + itm.StartMass + ";" + itm.EndMass + ";";
            }
            return key;
        }

        /// <summary>
        /// 指定したセグメント&イベント番号&MzList情報のキーが含まれるかどうか
        /// </summary>
        /// <param name="cashKey"></param>
        /// <returns></returns>
        internal bool ContainsKey(String cashKey)
        {
            return _micForMzListCash.ContainsKey(cashKey);
        }

        /// <summary>
        /// すべてのキャッシュに格納されているTmpファイルを削除して、キャッシュをクリアする
        /// </summary>
        internal void ClearAllCash()
        {
            //キャッシュから消す前にすべてTempファイルを削除する
           foreach(KeyValuePair<String,String> keyValuePair in _micForMzListCash)
           {
               // File.Delete does not throw when the file is already gone. Any other failure
               // throws before the dictionary is cleared, which leaves every entry in place.
               File.Delete(keyValuePair.Value);
           }
            _micForMzListCash.Clear();
        }

        /// <summary>
        /// キャッシュからセグメント番号イベント番号を指定して、Tmpファイルを削除し、キャッシュを削除する
        /// </summary>
        /// <param name="cashKey">セグメント番号イベント番号を指定したHashKey</param>
        internal void ClearCash(String cashKey)
        {
            // An unknown key is ignored, so clearing an entry that was never set does nothing.
            if (this.ContainsKey(cashKey))
            {
                File.Delete(_micForMzListCash[cashKey]);
                _micForMzListCash.Remove(cashKey);
            }
        }

        /// <summary>
        /// クラス内キャッシュからデータを所得
        /// </summary>
        /// <param name="chrom">Mass Chromatogram객체.</param>
        /// <param name="cashKey">MassChromatogramのキー</param>
        /// <returns>IoModule함수결과.</returns>
        internal IoModuleResult GetCashMassChromatogram(MassChromatogramObject chrom, String cashKey)
        {
            if (!this.ContainsKey(cashKey))
            {
                // S_FALSE marks a cache miss. E_FAIL below means the entry exists but its file
                // could not be read or deserialized.
                return IoModuleResult.S_FALSE;
            }

            //キャッシュからTmpファイルの名前を取得後Tmpファイルを読み込む。
            //Tmpファイルを読み込んだら、Deserializeしてchromのインスタンスに格納する
            string tmpFilePath = _micForMzListCash[cashKey];
            try
            {
                byte[] byteArray = null;
                using (FileStream fs = new FileStream(tmpFilePath, FileMode.Open))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // The whole file is taken as the serialized data, which matches
                        // SetCashMassChromatogram writing only chrom.Serialize() to a fresh file.
                        int length = (int)fs.Length;
                        byteArray = new byte[length];
                        br.Read(byteArray, 0, length);
                    }
                }
                // chrom is filled in place; the result code only reports whether that worked.
                chrom.Deserialize(byteArray, MassType.LCMSQTOF);
            }
            catch (Exception)
            {
                return IoModuleResult.E_FAIL;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 引数で指定した、セグメント番号イベント番号において、massChromatgramのインスタンスをキャッシュしてクラス内にTmpファイル名を確保する
        /// </summary>
        /// <param name="chrom">Mass Chromatogram객체.</param>
        /// <param name="cashKey">MassChromatogramのキー</param>
        /// <returns>IoModule함수결과.</returns>
        /// <remarks>
        /// 誤使用に強くするため、既存のキャッシュをクリアしてから、Tmpファイルを作成している。
        /// </remarks>
        internal IoModuleResult SetCashMassChromatogram(MassChromatogramObject chrom, String cashKey)
        {

            //Temporaryファイル名を作成
            String tmpFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() +".MulitChromato");

            try
            {
                // Removing any old entry first deletes its file and stops the Add below from
                // throwing on a duplicate key, so setting the same key twice replaces the cached
                // chromatogram.
                this.ClearCash(cashKey);

                //chromをバイト配列に変換して、書き込む
                using (FileStream fs = new FileStream(tmpFilePath, FileMode.Create))
                {
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        bw.Write(chrom.Serialize());
                    }
                }

                //キャッシュにTempファイルのフルパスを格納する
                _micForMzListCash.Add(cashKey, tmpFilePath);
                // If writing throws, the key is not added, and any earlier entry for it has
                // already been removed.
                return IoModuleResult.S_OK;
            }
            catch (Exception)
            {
                return IoModuleResult.E_FAIL;
            }
        }
    }
}
