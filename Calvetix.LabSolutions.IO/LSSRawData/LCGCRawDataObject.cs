/*
 * Serves one raw-data storage object, named by a fixed storage name, by reading and scaling its
 * chromatograms and by adding or removing background chromatograms. ConnectFileObj must run first,
 * because it builds the LSSRawDataAccess helper that every other method goes through; until then
 * the guarded read methods return E_FAIL and the count is 0. Each read loads in a fixed order: raw
 * data info, then status, then chromatogram data. It then turns the caller's number or ID into a
 * channel, fetches that channel's data and passes it through GetIntensityData, which returns a
 * scaled copy. The background methods change status records and background slots through the same
 * helper and mark it modified; SaveProc hands the write to the helper.
 */
using System;
using System.Collections.Generic;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    internal partial class LCGCRawDataObject : LSSRawDataObject
    {
        // The key under which the file object holds this storage object (GetLssStgObject).
        internal const string FileTag = FileObject.LCRAWDATAOBJ;
        /// <summary>ストレージ名</summary>
        private const string STGN_LSS_RAWDATA = "LSS Raw Data";

        /// <summary>LSSRawDataAccess</summary>
        LSSRawDataAccess _lssRawDataAccess = null;

        #region プロパティ
        /// <summary>
        /// ファイルの変更状態を取得します。 
        /// <para>true: 更新あり。false: 更新なし</para>
        /// </summary>
        internal override bool IsModified
        {
            // Returns false in every case. Background edits made below are recorded only through
            // the helper's SetModified, not through this property.
            get { return false; }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LCGCRawDataObject()
        {
            // Fixes the storage name for this object to the constant declared above.
            _myStorageName = STGN_LSS_RAWDATA;
        }
        #endregion

        /// <summary>
        /// FileObjectを設定します。
        /// </summary>
        /// <param name="fileObj">設定するFileObject</param>
        public override void ConnectFileObj(FileObject fileObj)
        {
            // Runs the base connection before the helper is built from _fileObj.
            base.ConnectFileObj(fileObj);
            // Each connect replaces the helper. The null check in the read methods is what turns a
            // missing connect into E_FAIL.
            _lssRawDataAccess = new LSSRawDataAccess(_fileObj, this);
        }

        /// <summary>
        /// ファイルが読み込み可能かを取得します。
        /// </summary>
        internal override bool IsReadable()
        {
            // Readability is not checked: the method reports true unconditionally.
            return true;
        }

        /// <summary>
        /// 設定されているLSSRawDataAccess取得する。
        /// </summary>
        /// <returns>設定されているLSSRawDataAccess</returns>
        public LSSRawDataAccess GetLSSRawDataAccess()
        {
            // Null until ConnectFileObj has run. SetAllBackChromData calls this on another
            // instance to reach that file's data.
            return _lssRawDataAccess;
        }

        /// <summary>
        /// ファイルに登録されているクロマトグラムの数を取得します。
        /// </summary>
        /// <returns>ファイルに登録されているクロマトグラムの数</returns>
        public override int GetChromatogramCount()
        {
            // Stays 0 when the helper is missing or any load step fails, so a caller cannot tell a
            // failure from a file with no chromatograms.
            int count = 0;
            if (_lssRawDataAccess != null)
            {
                // The three loads use the same order as the fetch methods. Each later step runs
                // only if the one before it succeeded.
                if (Tool.Succeeded(_lssRawDataAccess.LoadRawDataInfo()))
                {
                    if (Tool.Succeeded(_lssRawDataAccess.LoadStatus()))
                    {
                        if (Tool.Succeeded(_lssRawDataAccess.LoadChromatogram()))
                        {
                            // Only the ordinary chromatogram kind is counted. Status-log and
                            // background channels are not included.
                            count = _lssRawDataAccess.GetChromatogramCount(LSSChromagtogramKind.Chromagtogram);
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// クロマトグラムを取得します。
        /// </summary>
        /// <param name="lssChrom">LSSクロマトグラム</param>
        /// <param name="ChromatogramNumber">取得したいクロマトグラム番号</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetLSSChromatoByChromatoNumber(out LSSChromatogramObject lssChrom, int ChromatogramNumber)
        {
            // Defaults useDelayTime to true, so time correction is applied unless the caller
            // passes false.
            return GetLSSChromatoByChromatoNumber(out lssChrom, ChromatogramNumber, true);
        }

        /// <summary>
        /// クロマトグラムを取得します。
        /// </summary>
        /// <param name="lssChrom">LSSクロマトグラム</param>
        /// <param name="ChromatogramNumber">取得したいクロマトグラム番号</param>
        /// <param name="useDelayTime">時間補正を実行するか</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetLSSChromatoByChromatoNumber(out LSSChromatogramObject lssChrom, int ChromatogramNumber, bool useDelayTime)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // lssChrom is assigned up front so that every early return leaves it null.
            lssChrom = null;

            if (_lssRawDataAccess == null)
            {
                return IoModuleResult.E_FAIL;
            }

            if (ChromatogramNumber == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // RawDataInfo（Info_)の読み込み
            result = _lssRawDataAccess.LoadRawDataInfo();
            if (Tool.Succeeded(result))
            {
                if (Tool.Succeeded(result))
                {
                    // ステータスの読み込み
                    result = _lssRawDataAccess.LoadStatus();
                    if (Tool.Succeeded(result))
                    {
                        // LSSRawdataの生データの読み込み
                        result = _lssRawDataAccess.LoadChromatogram(useDelayTime);
                        if (Tool.Succeeded(result))
                        {
                            // ChromatogramNumberからチャネル番号を求める
                            short Continuigyno;
                            // The return value of this lookup is not read. Only the out value
                            // decides the next step.
                            _lssRawDataAccess.GetChromatogramChannelNumberFromChromatogramNumber(LSSChromagtogramKind.Chromagtogram, ChromatogramNumber, out Continuigyno);

                            // A channel ID of 0 or below means the number did not map to a
                            // channel. The result is E_INVALIDARG, and lssChrom stays null.
                            if (0 < Continuigyno)
                            {
                                // クロマトデータの取得
                                result = GetLSSChromatoByConventionalChannelID(out lssChrom, Continuigyno, useDelayTime);
                            }
                            else
                            {
                                return IoModuleResult.E_INVALIDARG;
                            }
                        }
                    }
                }
            }
            // On success this is the result of the ConventionalChannelID fetch, which repeats the
            // load sequence itself. Otherwise it is the first failing load result.
            return result;
        }

        /// <summary>
        /// ステータスクロマトグラムを取得します。
        /// </summary>
        /// <param name="lssChrom">LSSクロマトグラム</param>
        /// <param name="StatusNumber">取得したいステータスクロマトグラム番号</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetLSSStatusChromatoByStatusNumber(out LSSChromatogramObject lssChrom, int StatusNumber)
        {
            // Same default as the ordinary overload: time correction is on.
            return GetLSSStatusChromatoByStatusNumber(out lssChrom, StatusNumber, true);
        }

        /// <summary>
        /// ステータスクロマトグラムを取得します。
        /// </summary>
        /// <param name="lssChrom">LSSクロマトグラム</param>
        /// <param name="StatusNumber">取得したいステータスクロマトグラム番号</param>
        /// <param name="useDelayTime">時間補正を実行するか</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetLSSStatusChromatoByStatusNumber(out LSSChromatogramObject lssChrom, int StatusNumber, bool useDelayTime)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            lssChrom = null;

            if (_lssRawDataAccess == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // Status numbers follow the same rule as chromatogram numbers: only 0 is rejected
            // before the lookup.
            if (StatusNumber == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // RawDataInfo（Info_)の読み込み
            result = _lssRawDataAccess.LoadRawDataInfo();
            if (Tool.Succeeded(result))
            {
                // ステータスの読み込み
                result = _lssRawDataAccess.LoadStatus();
                if (Tool.Succeeded(result))
                {
                    // LSSRawdataの生データの読み込み
                    result = _lssRawDataAccess.LoadChromatogram(useDelayTime);
                    if (Tool.Succeeded(result))
                    {
                        // StatusNumberからチャネル番号を求める
                        short Continuigyno;
                        // This maps in two steps, where the ordinary path uses a single lookup.
                        // The status number becomes a conventional channel ID under the StatusLog
                        // kind, and that ID becomes the channel number used for both the data
                        // fetch and the multiplier lookup.
                        _lssRawDataAccess.GetChromatogramChannelNumberFromChromatogramNumber(LSSChromagtogramKind.StatusLog, StatusNumber, out Continuigyno);

                        // The channel number is derived only when the ID is positive. A value of 0
                        // or below returns E_INVALIDARG with lssChrom null.
                        if (0 < Continuigyno)
                        {
                            // ConventionalChannelからチャネル番号を求める
                            short ChannelNumber = _lssRawDataAccess.GetChromatogramChannelNumberFromConventionalChannelID(LSSChromagtogramKind.StatusLog, Continuigyno);

                            // クロマトデータの取得
                            result = _lssRawDataAccess.GetChromatogramData(LSSChromagtogramKind.StatusLog, out lssChrom, ChannelNumber);
                            // A fetch can succeed yet give no object. That case, and any case
                            // where scaling leaves lssChrom null, becomes COMMON_E_NOCHROMATO.
                            if (Tool.Succeeded(result))
                            {
                                // クロマトグラムが取得できたか判定
                                if (lssChrom != null)
                                {
                                    // 強度変換
                                    GetIntensityData(LSSChromagtogramKind.StatusLog, ChannelNumber, lssChrom, out lssChrom);
                                }
                                // This check sits after the scaling step, so it also covers a null
                                // coming back from GetIntensityData.
                                if (lssChrom == null)
                                {
                                    result = IoModuleResult.COMMON_E_NOCHROMATO;
                                }
                            }
                        }
                        else
                        {
                            return IoModuleResult.E_INVALIDARG;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// チャネルIDで指定し、クロマトグラムを取得します。
        /// </summary>
        /// <param name="lssChrom">LSSクロマトグラム</param>
        /// <param name="ConventionalChannelID">取得したいConventionalChannelID</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetLSSChromatoByConventionalChannelID(out LSSChromatogramObject lssChrom, short ConventionalChannelID)
        {
            // Defaults useDelayTime to true.
            return GetLSSChromatoByConventionalChannelID(out lssChrom, ConventionalChannelID, true);
        }

        /// <summary>
        /// チャネルIDで指定し、クロマトグラムを取得します。
        /// </summary>
        /// <param name="lssChrom">LSSクロマトグラム</param>
        /// <param name="ConventionalChannelID">取得したいConventionalChannelID</param>
        /// <param name="useDelayTime">時間補正を実行するか</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetLSSChromatoByConventionalChannelID(out LSSChromatogramObject lssChrom, short ConventionalChannelID, bool useDelayTime)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            lssChrom = null;

            if (_lssRawDataAccess == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // RawDataInfo（Info_)の読み込み
            result = _lssRawDataAccess.LoadRawDataInfo();
            if (Tool.Succeeded(result))
            {
                // ステータスの読み込み
                result = _lssRawDataAccess.LoadStatus();
                if (Tool.Succeeded(result))
                {
                    // LSSRawdataの生データの読み込み
                    result = _lssRawDataAccess.LoadChromatogram(useDelayTime);
                    if (Tool.Succeeded(result))
                    {
                        // チャネル番号を取得する
                        short ChannelNumber = -1;
                        // The returned channel number is used without a range check. Any rejection
                        // of a bad ID therefore has to come from GetChromatogramData.
                        ChannelNumber = _lssRawDataAccess.GetChromatogramChannelNumberFromConventionalChannelID(LSSChromagtogramKind.Chromagtogram, ConventionalChannelID);

                        // クロマトデータの取得
                        result = _lssRawDataAccess.GetChromatogramData(LSSChromagtogramKind.Chromagtogram, out lssChrom, ChannelNumber);
                        // Scaling uses the same ChannelNumber and the Chromagtogram kind, so the
                        // multipliers match the fetched channel.
                        if (Tool.Succeeded(result))
                        {
                            // クロマトグラムが取得できたか判定
                            if (lssChrom != null)
                            {
                                // 強度変換
                                GetIntensityData(LSSChromagtogramKind.Chromagtogram, ChannelNumber, lssChrom, out lssChrom);
                            }
                            if (lssChrom == null)
                            {
                                // Reported only when the fetch succeeded. A failing fetch result
                                // is returned unchanged.
                                result = IoModuleResult.COMMON_E_NOCHROMATO;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ChromatogramParameterIDで指定し、クロマトグラムを取得します。
        /// </summary>
        /// <param name="lssChrom">LSSクロマトグラム</param>
        /// <param name="chromatogramParameterId">取得したいクロマトグラム番号</param>
        /// <returns>処理結果</returns>
        public IoModuleResult GetLSSChromatoByChromatogramParameterID(out LSSChromatogramObject lssChrom,
            Generic.Param.ChromatogramParameterId chromatogramParameterId)
        {
            // Defaults useDelayTime to true.
            return GetLSSChromatoByChromatogramParameterID(out lssChrom, chromatogramParameterId, true);
        }

        /// <summary>
        /// ChromatogramParameterIDで指定し、クロマトグラムを取得します。
        /// </summary>
        /// <param name="lssChrom">LSSクロマトグラム</param>
        /// <param name="chromatogramParameterId">取得したいクロマトグラム番号</param>
        /// <param name="useDelayTime">時間補正を実行するか</param>
        /// <returns>処理結果</returns>
        public IoModuleResult GetLSSChromatoByChromatogramParameterID(out LSSChromatogramObject lssChrom,
            Generic.Param.ChromatogramParameterId chromatogramParameterId, bool useDelayTime)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            lssChrom = null;

            // The null check comes before the helper check. A null ID is therefore reported as
            // E_INVALIDARG even when the helper is also missing.
            if (chromatogramParameterId == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (_lssRawDataAccess == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // RawDataInfo（Info_)の読み込み
            result = _lssRawDataAccess.LoadRawDataInfo();
            if (Tool.Succeeded(result))
            {
                if (Tool.Succeeded(result))
                {
                    // ステータスの読み込み
                    result = _lssRawDataAccess.LoadStatus();
                    if (Tool.Succeeded(result))
                    {
                        // LSSRawdataの生データの読み込み
                        result = _lssRawDataAccess.LoadChromatogram(useDelayTime);
                        if (Tool.Succeeded(result))
                        {
                            // クロマトデータの取得
                            result = _lssRawDataAccess.GetChromatogramDataFromParameterID(out lssChrom, chromatogramParameterId);
                            if (Tool.Succeeded(result))
                            {
                                // クロマトグラムが取得できたか判定
                                if (lssChrom != null)
                                {
                                    short Continuigyno;
                                    result = _lssRawDataAccess.GetChromatogramChannelNumberFromParameterID(chromatogramParameterId, out Continuigyno);
                                    // The result is compared with S_OK exactly rather than through
                                    // Tool.Succeeded. Any other code, even one Tool.Succeeded
                                    // would accept, ends the method here with that code.
                                    if (result != Generic.IoModuleResult.S_OK) return result;

                                    // 強度変換
                                    GetIntensityData(
                                        LSSChromagtogramKind.Chromagtogram, Continuigyno, lssChrom, out lssChrom);
                                }
                                if (lssChrom == null)
                                {
                                    result = IoModuleResult.COMMON_E_NOCHROMATO;
                                }
                            }
                        }
                    }
                }
            }
            // This is the last step's result, or COMMON_E_NOCHROMATO when no object came out.
            return result;
        }

        /// <summary>
        /// 強度変換
        /// </summary>
        /// <param name="chromKind"></param>
        /// <param name="ChannelNumber"></param>
        private void GetIntensityData(LSSChromagtogramKind chromKind, short ChannelNumber, LSSChromatogramObject lssChrom, out LSSChromatogramObject lssChromOut)
        {
            // 強度変換前の強度値
            double bigDbl = double.MaxValue;
            // The clamp limits are the full double range. A product is clamped only when it
            // overflows to infinity. For example, 1e308 times 10 becomes +Infinity, which is set
            // to double.MaxValue with flag bit 1. -Infinity becomes double.MinValue with bit 2.
            double lilDbl = double.MinValue;
            // minDbl and maxDbl start at the opposite ends of the range, so the first point
            // replaces both. With TotalPoints 0 the loop never runs, and MinInt ends as
            // double.MaxValue while MaxInt ends as double.MinValue.
            double minDbl = double.MaxValue;
            double maxDbl = double.MinValue;
            // The result is written into a clone, and the input object is only read: each element
            // is taken from lssChrom and written to lssChromOut.
            lssChromOut = lssChrom.Clone();
            // Type and Group are set to these fixed values on every scaled output, whatever the
            // input held.
            lssChromOut.Type = 8;
            lssChromOut.Group = 1;
            lssChromOut.LSSChannnerlNumber = lssChrom.LSSChannnerlNumber;

            // マルチプライヤの取得
            double mltplr = _lssRawDataAccess.GetMultiplier(chromKind, ChannelNumber);
            lssChromOut.IntensityMultiplier = _lssRawDataAccess.GetIntensityMultiplier(chromKind, ChannelNumber);

            // Runs TotalPoints times and indexes ChromList and SaturateList of both objects. Both
            // lists must have at least TotalPoints entries.
            for (uint i = 0; i < lssChrom.TotalPoints; i++)
            {
                // The existing flag byte is kept. The clamp steps below only OR bits into it, so
                // flags set earlier survive.
                byte saturateFlag = lssChrom.SaturateList[(int)i];
                // For example, a raw value of 1234 with a multiplier of 0.5 gives 617. It is
                // within range, so it is stored as 617 with the flag unchanged.
                double chromElem = lssChrom.ChromList[(int)i] * mltplr;

                // A NaN product fails both comparisons, so it is neither clamped nor flagged.
                if (bigDbl < chromElem)
                {
                    chromElem = bigDbl;
                    saturateFlag |= 1;
                }
                else if (chromElem < lilDbl)
                {
                    chromElem = lilDbl;
                    saturateFlag |= 2;
                }

                // 最大値を超える場合、最大値変更
                maxDbl = Math.Max(maxDbl, chromElem);

                // 最小値未満の場合、最小値変更
                minDbl = Math.Min(minDbl, chromElem);

                lssChromOut.ChromList[(int)i] = chromElem;

                // フラグ値の変更
                lssChromOut.SaturateList[(int)i] = saturateFlag;
            }
            // MaxInt and MinInt hold the extremes of the scaled, clamped values, not of the raw
            // data.
            lssChromOut.MaxInt = maxDbl;
            lssChromOut.MinInt = minDbl;
        }

        /// <summary>
        /// 背景オブジェクトを取得する。
        /// </summary>
        /// <param name="lssBackChrm">取得した背景オブジェクト</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetBackGroundChromato(short channelNo, out LSSChromatogramObject lssBackChrm)
        {
            // Stays null if the fetch fails. The fetch result is returned either way.
            lssBackChrm = null;
            LSSChromatogramObject backChrom = null;
            // クロマトデータの取得
            IoModuleResult result = _lssRawDataAccess.GetChromatogramData(out backChrom, channelNo, LSSChromagtogramKind.BackgroundChromagtogram);
            if (Tool.Succeeded(result))
            {
                // 強度変換
                GetIntensityData(LSSChromagtogramKind.Chromagtogram, channelNo, backChrom, out lssBackChrm);
            }
            return result;
        }

        /// <summary>
        /// Loads raw data info first, because the item list is read from it.
        /// </summary>
        internal List<GUD2DDataItemInfo> GetGUD2DDataItemInfoList()
        {
            IoModuleResult result = _lssRawDataAccess.LoadRawDataInfo();
            if (Tool.Succeeded(result) == true)
            {
                return _lssRawDataAccess.GetGUD2DDataItemInfoList();
            }

            // Returns null, not an empty list, when the info load fails, so callers must check for
            // null.
            return null;
        }

        /// <summary>
        /// 設定で指定された背景オブジェクトをファイルに追加します。
        /// </summary>
        /// <param name="dataObj">検査対象のデータオブジェクト</param>
        /// <param name="backgroundFileName">背景プロファイルの情報</param>
        /// <returns>処理結果</returns>
        internal override IoModuleResult SetAllBackChromData(Data.DataObject dataObj, string backgroundFileName)
        {
            // If no item qualifies or the list is empty, this load result is what the method
            // returns.
            IoModuleResult result = _lssRawDataAccess.LoadRawDataInfo();

            if (Tool.Succeeded(result))
            {
                foreach (var dataItem in _lssRawDataAccess.GetGUD2DDataItemInfoList())
                {
                    // Only items whose DataKind casts to the chromatogram data kind take part. All
                    // other items are skipped.
                    var dataKind = (LSSChromagtogramType.dataKind)dataItem.DataKind;
                    if (dataKind == LSSChromagtogramType.dataKind.ChromagtramDataKind)
                    {
                        // The background source is the LCGCRawDataObject that dataObj holds under
                        // this type's full name. It is fetched again for each qualifying item.
                        var gcBackgroundRawdataObj = dataObj.GetLssStgObject(typeof(LCGCRawDataObject).ToString()) as LCGCRawDataObject;
                        // A data object without such a storage object ends the method with E_FAIL,
                        // even if earlier items were already changed.
                        if (gcBackgroundRawdataObj == null) return IoModuleResult.E_FAIL;
                        var backAccess = gcBackgroundRawdataObj.GetLSSRawDataAccess();
                        result = backAccess.LoadRawDataInfo();
                        result.IfFailedLogError("Failed to load raw data info.");
                        if (Tool.Succeeded(result) == false) return result;

                        // bakCh starts at 1 but is used only when a match is found, which
                        // overwrites it.
                        short bakCh = 1;
                        bool found = false;
                        foreach (var dataItemBack in backAccess.GetGUD2DDataItemInfoList())
                        {
                            // Items are paired by DataSourceID. The first background item with the
                            // same source gives the background file's channel. The two files may
                            // number their channels differently.
                            if (dataItemBack.DataSourceID == dataItem.DataSourceID)
                            {
                                bakCh = dataItemBack.RawDataChannel;
                                found = true;
                                break;
                            }
                        }
                        // An item with no matching source is skipped without an error.
                        if (found == true)
                        {
                            // These four loads run in a fixed order: background status, own
                            // status, own chromatogram, background chromatogram. Each failure is
                            // logged and returned at once.
                            result = backAccess.LoadStatus();
                            result.IfFailedLogError("Failed to load background status.");
                            if (Tool.Succeeded(result) == false) return result;

                            result = _lssRawDataAccess.LoadStatus();
                            result.IfFailedLogError("Failed to load raw data status.");
                            if (Tool.Succeeded(result) == false) return result;

                            result = _lssRawDataAccess.LoadChromatogram();
                            result.IfFailedLogError("Failed to load raw data chromatogram.");
                            if (Tool.Succeeded(result) == false) return result;

                            result = backAccess.LoadChromatogram();
                            result.IfFailedLogError("Failed to load background chromatogram.");
                            if (Tool.Succeeded(result) == false) return result;

                            // Copying happens only when the background file's exist flag for that
                            // channel is exactly 1.
                            if (1 == backAccess.GetExistFlag(LSSChromagtogramKind.Chromagtogram, bakCh))
                            {
                                LSSChromatogramObject bakChromObj = null;
                                // The result of this fetch is not checked. Whatever object it
                                // gives, null included, is what gets stored next.
                                backAccess.GetChromatogramData(LSSChromagtogramKind.Chromagtogram, out bakChromObj, bakCh);

                                // ステータス情報からバックグラウンドフラグ以外をコピー
                                _lssRawDataAccess.CopyCRStatus(backAccess, dataItem.RawDataChannel, LSSChromagtogramKind.Chromagtogram, LSSChromagtogramKind.BackgroundChromagtogram);

                                // 背景クロマトグラムをセット
                                _lssRawDataAccess.SetChromatogramData(bakChromObj, dataItem.RawDataChannel, LSSChromagtogramKind.BackgroundChromagtogram);

                                // ステータス情報のバックグラウンドフラグを変更
                                LSSChromatogramStruct.S_CR_STATUS status = _lssRawDataAccess.GetStatusPointer(LSSChromagtogramKind.Chromagtogram, dataItem.RawDataChannel);
                                // The status is read, changed and written back with
                                // SetStatusPointer. This makes the change reach the helper even if
                                // the read returned a copy.
                                status.back_flag = 1;
                                _lssRawDataAccess.SetStatusPointer(LSSChromagtogramKind.Chromagtogram, dataItem.RawDataChannel, status);

                                // Marks the helper as changed, so that its SaveProc has pending
                                // data. IsModified on this class still reports false.
                                _lssRawDataAccess.SetModified(true);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// バックグラウンドプロファイルのデータを削除します。
        /// </summary>
        internal override Generic.IoModuleResult ClearAllBackChromData()
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // All three loads run before the loop. Each failure is logged and returned before
            // anything is cleared.
            result = _lssRawDataAccess.LoadRawDataInfo();
            result.IfFailedLogError("Failed to load raw data info.");
            if (Tool.Succeeded(result) == false) return result;

            result = _lssRawDataAccess.LoadStatus();
            result.IfFailedLogError("Failed to load raw data status.");
            if (Tool.Succeeded(result) == false) return result;

            result = _lssRawDataAccess.LoadChromatogram();
            result.IfFailedLogError("Failed to load raw data chromatogram.");
            if (Tool.Succeeded(result) == false) return result;

            LSSChromatogramStruct.S_CR_STATUS status;
            short bakCh = 1;
            foreach (var dataItemBack in _lssRawDataAccess.GetGUD2DDataItemInfoList())
            {
                var dataKind = (LSSChromagtogramType.dataKind)dataItemBack.DataKind;
                if (dataKind == LSSChromagtogramType.dataKind.ChromagtramDataKind)
                {
                    // For each chromatogram-kind item, the same RawDataChannel is used for both
                    // the background slot and the main status.
                    bakCh = dataItemBack.RawDataChannel;

                    // Info and chromatogram are reloaded for every item, but status is not. The
                    // status loaded before the loop is what gets edited.
                    result = _lssRawDataAccess.LoadRawDataInfo();
                    result.IfFailedLogError("Failed to load raw data info.");
                    if (Tool.Succeeded(result) == false) return result;
                    result = _lssRawDataAccess.LoadChromatogram();
                    result.IfFailedLogError("Failed to load raw data chromatogram.");
                    if (Tool.Succeeded(result) == false) return result;

                    // A fresh status is cleared and then given exist_flag 0. Writing it replaces
                    // the whole background status record for that channel.
                    status = new LSSChromatogramStruct.S_CR_STATUS();
                    status.Clear();

                    // ステータス情報の削除
                    if (1 == _lssRawDataAccess.GetExistFlag(LSSChromagtogramKind.BackgroundChromagtogram, bakCh))
                    {
                        status.exist_flag = 0;
                        _lssRawDataAccess.SetStatusPointer(LSSChromagtogramKind.BackgroundChromagtogram, bakCh, status);

                        // 背景クロマトグラムの削除
                        _lssRawDataAccess.SetChromatogramData(null, bakCh, LSSChromagtogramKind.BackgroundChromagtogram);

                        // ステータス情報からバックグラウンドフラグを削除
                        LSSChromatogramStruct.S_CR_STATUS tmpStatus = _lssRawDataAccess.GetStatusPointer(LSSChromagtogramKind.Chromagtogram, bakCh);
                        // The main status is read, changed and written back, the reverse of the
                        // back_flag step in SetAllBackChromData.
                        tmpStatus.back_flag = 0;
                        _lssRawDataAccess.SetStatusPointer(LSSChromagtogramKind.Chromagtogram, bakCh, tmpStatus);

                        _lssRawDataAccess.SetModified(true);
                    }
                }
            }

            // Returns the last load result. Clearing steps do not produce results of their own.
            return result;
        }

        /// <summary>
        /// 保存されていないファイルを保存する。
        /// </summary>
        /// <returns>処理結果</returns>
        internal override IoModuleResult SaveProc()
        {
            // The write is handed entirely to the helper, which holds the modified flag set above.
            return _lssRawDataAccess.SaveProc();
        }
    }
}
