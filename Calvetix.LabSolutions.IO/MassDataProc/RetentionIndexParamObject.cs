/*
 * Holds one retention index parameter set for mass data processing and converts retention times to
 * retention indices from it. Subclasses fill the protected `_retentionIndexParam` field from a
 * storage stream or a data file. Until then the field is null, and `IsLoading`,
 * `SetRetentionIndexParam` and the getters all test it. Parameters enter and leave only as clones,
 * so callers never share the stored instance. `GetCalculatedRetIndex` interpolates linearly
 * between the references around a time and extrapolates with the nearest segment outside them; the
 * static `GetRetentionIndexBasedOnCompoundName` derives an index from names such as C13.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal abstract class RetentionIndexParamObject : LssStgObject
    {
        /// <summary>
        /// Null means not loaded; every accessor in this class treats null as that state.
        /// </summary>
        protected RetentionIndexParam _retentionIndexParam = null;

        internal RetentionIndexParamObject()
        {
        }

        internal override bool IsReadable()
        {
            // GUIDチェックが不要のため、常にTRUEで返す
            return true;
        }

        internal abstract IoModuleResult LoadRetentionIndexParam(IStream stmRetentionIndexParam);

        internal abstract IoModuleResult SaveRetentionIndexParam(IStream stmRetentionIndexParam);


        /// <summary>
        /// データを変更したか
        /// </summary>
        internal bool IsModified { get; private set; } = false;

        internal abstract IoModuleResult GetRetentionIndexParamFromDataFile(string dataFilePath, out RetentionIndexParam retentionIndexParam);

        /// <summary>
        /// 保持指標パラメータを保持するオブジェクトか
        /// </summary>
        internal RetentionIndexParam RetentionIndexParam { get { return this._retentionIndexParam; } }

        /// <summary>
        /// True once a subclass load or `CopyFrom` has set the field.
        /// </summary>
        public bool IsLoading => this._retentionIndexParam != null;

        /// <summary>
        /// データ変更フラグをON
        /// </summary>
        internal void SetModifiedFlag()
        {
            // `IsModified` has a private setter and changes only here and in `ClearModifiedFlag`;
            // loading, copying and setting parameters leave it as it is.
            this.IsModified = true;
        }

        /// <summary>
        /// データ変更フラグをOFF
        /// </summary>
        internal void ClearModifiedFlag()
        {
            this.IsModified = false;
        }

        /// <summary>
        /// 保持指標パラメータをコピーする
        /// </summary>
        /// <param name="fromObj">コピー元オブジェクト</param>
        /// <returns>IOモジュール戻り値</returns>
        internal IoModuleResult CopyFrom(RetentionIndexParamObject fromObj)
        {
            // A null source or an unloaded source returns S_FALSE and leaves this object
            // unchanged.
            if (fromObj != null && fromObj._retentionIndexParam != null)
            {
                // 保持指標パラメータのコピー
                this._retentionIndexParam = fromObj._retentionIndexParam.Clone();
            }
            else
            {
                // 無効なオブジェクト
                return IoModuleResult.S_FALSE;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 保持指標パラメータを設定する
        /// </summary>
        /// <param name="retentionIndexParam">保持指標パラメータ</param>
        /// <returns>IOモジュール戻り値</returns>
        internal IoModuleResult SetRetentionIndexParam(RetentionIndexParam retentionIndexParam)
        {
            // 許可されていないタイプなら何もしない
            if (this._retentionIndexParam == null)
            {
                // Setting is refused until a parameter has been loaded, so this method cannot
                // create one. `retentionIndexParam` must not be null, because `Clone` is called on
                // it.
                return IoModuleResult.E_FAIL;
            }

            // 保持指標パラメータのコピー
            this._retentionIndexParam = retentionIndexParam.Clone();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 保持指標パラメータを取得する
        /// </summary>
        /// <param name="retentionIndexParam">保持指標パラメータ</param>
        /// <returns>IOモジュール戻り値</returns>
        internal virtual IoModuleResult GetRetentionIndexParam(out RetentionIndexParam retentionIndexParam)
        {
            // 未取得の場合は取得なしで返す
            if (this._retentionIndexParam == null)
            {
                retentionIndexParam = null;

                return IoModuleResult.S_FALSE;
            }

            // 内部オブジェクトのコピーを返す
            retentionIndexParam = this._retentionIndexParam.Clone();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// いわゆる換算する
        /// </summary>
        /// <param name="retentionTime">換算する保持指標を取得する保持時間</param>
        /// <param name="retentionIndex">取得した保持指標</param>
        /// <returns>IOモジュール戻り値</returns>
        internal IoModuleResult GetCalculatedRetIndex(int retentionTime, out float retentionIndex)
        {
            // The output is 0 on every early return, so the result code must be checked before the
            // value is used.
            retentionIndex = 0.0f;

            if (this._retentionIndexParam == null)
            {
                // 保持指標オブジェクトなし
                return IoModuleResult.S_FALSE;
            }

            // An empty table gives S_FALSE. Past this point `RetentionIndexList` is indexed up to
            // `RetentionIndexMax - 1`, so the list must hold at least that many entries, sorted by
            // ascending retention time.
            if (this._retentionIndexParam.RetentionIndexMax <= 0)
            {
                // 保持指標情報なし
                return IoModuleResult.S_FALSE;
            }

            if (retentionTime < 0)
            {
                // 引数エラー
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ioRet = IoModuleResult.S_OK;  // DLL戻り値

            // `rt1` and `ri1` are the start point of the chosen segment, and `rt2` and `ri2` are
            // its time and index spans. Every branch ends in the same formula: ri1 + ri2 × (time −
            // rt1) / rt2.
            long rt1 = 0;
            long rt2 = 0;
            float ri1 = 0;
            float ri2 = 0;

            if (retentionTime < this._retentionIndexParam.RetentionIndexList[0].RetentionTime)
            {
                if (1 == this._retentionIndexParam.RetentionIndexMax)
                {
                    // With one reference and a time before it, the segment runs from (0, 0) to
                    // that reference. A reference at time 100 with index 1000 gives 500 for time
                    // 50.
                    rt2 = this._retentionIndexParam.RetentionIndexList[0].RetentionTime;
                    ri2 = this._retentionIndexParam.RetentionIndexList[0].RetentionIndex;
                    rt1 = 0;
                    ri1 = 0.0f;
                }
                else
                {
                    // With several references, the first segment's spans are stepped backwards
                    // until the segment contains the time. For times 100 and 200 with indices 1000
                    // and 1100, a time of 30 gives rt1 = 0 and ri1 = 900, so the result is 900 +
                    // 100 × 30 / 100 = 930.
                    rt2 = this._retentionIndexParam.RetentionIndexList[1].RetentionTime - this._retentionIndexParam.RetentionIndexList[0].RetentionTime;
                    ri2 = this._retentionIndexParam.RetentionIndexList[1].RetentionIndex - this._retentionIndexParam.RetentionIndexList[0].RetentionIndex;
                    rt1 = this._retentionIndexParam.RetentionIndexList[0].RetentionTime - rt2;
                    ri1 = this._retentionIndexParam.RetentionIndexList[0].RetentionIndex - ri2;

                    // The loop runs only for a positive span, because a zero span would never move
                    // `rt1`. With `rt2` of 0, the result below is 0.
                    if (0 < rt2)
                    {
                        while (true)
                        {
                            if ((retentionTime >= rt1) && (retentionTime <= (rt1 + rt2)))
                            {
                                break;
                            }

                            rt1 -= rt2;
                            ri1 -= ri2;
                        }
                    }
                }

                // The value is still returned; this status tells the caller it was extrapolated
                // before the first reference.
                ioRet = IoModuleResult.QUALIF_S_RETINDEX_BEFORE;

            }
            else if (retentionTime > this._retentionIndexParam.RetentionIndexList[this._retentionIndexParam.RetentionIndexMax - 1].RetentionTime)
            {
                if (1 == this._retentionIndexParam.RetentionIndexMax)
                {
                    // With one reference and a time after it, each step uses the reference's own
                    // time and index, so the line passes through (0, 0). For a reference at 100
                    // with index 1000, time 250 steps `rt1` to 200 and `ri1` to 2000, giving 2500.
                    rt2 = this._retentionIndexParam.RetentionIndexList[0].RetentionTime;
                    ri2 = this._retentionIndexParam.RetentionIndexList[0].RetentionIndex;
                    rt1 = this._retentionIndexParam.RetentionIndexList[0].RetentionTime;
                    ri1 = this._retentionIndexParam.RetentionIndexList[0].RetentionIndex;
                }
                else
                {
                    // The last segment's spans are stepped forward from the last reference. For
                    // times 200 and 300 with indices 1100 and 1200, time 350 gives 1200 + 100 × 50
                    // / 100 = 1250.
                    rt2 = this._retentionIndexParam.RetentionIndexList[this._retentionIndexParam.RetentionIndexMax - 1].RetentionTime - this._retentionIndexParam.RetentionIndexList[this._retentionIndexParam.RetentionIndexMax - 2].RetentionTime;
                    ri2 = this._retentionIndexParam.RetentionIndexList[this._retentionIndexParam.RetentionIndexMax - 1].RetentionIndex - this._retentionIndexParam.RetentionIndexList[this._retentionIndexParam.RetentionIndexMax - 2].RetentionIndex;
                    rt1 = this._retentionIndexParam.RetentionIndexList[this._retentionIndexParam.RetentionIndexMax - 1].RetentionTime;
                    ri1 = this._retentionIndexParam.RetentionIndexList[this._retentionIndexParam.RetentionIndexMax - 1].RetentionIndex;

                }

                if (0 < rt2)
                {
                    while (true)
                    {
                        if ((retentionTime >= rt1) && (retentionTime <= (rt1 + rt2)))
                        {
                            break;
                        }

                        rt1 += rt2;
                        ri1 += ri2;
                    }
                }

                // The value is still returned; this status marks it as extrapolated past the last
                // reference.
                ioRet = IoModuleResult.QUALIF_S_RETINDEX_AFTER;
            }
            else if (1 == this._retentionIndexParam.RetentionIndexMax)
            {
                // A single reference whose time equals the given time gives that reference's index.
                rt2 = this._retentionIndexParam.RetentionIndexList[0].RetentionTime;
                ri2 = this._retentionIndexParam.RetentionIndexList[0].RetentionIndex;
                rt1 = this._retentionIndexParam.RetentionIndexList[0].RetentionTime;
                ri1 = this._retentionIndexParam.RetentionIndexList[0].RetentionIndex;
            }
            else
            {
                short i;
                // Finds the first pair of neighbouring references whose times enclose the time;
                // the earlier branches leave only times between the first and last reference. For
                // times 100, 200 and 300 with indices 1000, 1100 and 1200, time 150 stops at i = 0
                // and gives 1050.
                for (i = 0; i <= (this._retentionIndexParam.RetentionIndexMax - 1); i++)
                {
                    if ((retentionTime >= this._retentionIndexParam.RetentionIndexList[i].RetentionTime) && (retentionTime <= this._retentionIndexParam.RetentionIndexList[i + 1].RetentionTime))
                    {
                        break;
                    }
                }

                rt2 = this._retentionIndexParam.RetentionIndexList[i + 1].RetentionTime - this._retentionIndexParam.RetentionIndexList[i].RetentionTime;
                ri2 = this._retentionIndexParam.RetentionIndexList[i + 1].RetentionIndex - this._retentionIndexParam.RetentionIndexList[i].RetentionIndex;
                rt1 = this._retentionIndexParam.RetentionIndexList[i].RetentionTime;
                ri1 = this._retentionIndexParam.RetentionIndexList[i].RetentionIndex;
            }

            // Two references with the same time give a zero span, and the index is then reported
            // as 0 instead of dividing.
            if (0 == rt2)
            {
                retentionIndex = 0.0f;
            }
            else
            {
                retentionIndex = ri1 + ri2 * (retentionTime - rt1) / rt2;
            }

            // Backward extrapolation can fall below zero; such results are clamped to 0.
            if (retentionIndex < 0.0f)
            {
                retentionIndex = 0.0f;
            }

            return ioRet;
        }

        /// <summary>
        /// 化合物名文字列から保持指標値を取得する(化合物名がC13等の場合)
        /// </summary>
        /// <param name="compName">化合物名文字列</param>
        /// <returns>保持指標値</returns>
        internal static float GetRetentionIndexBasedOnCompoundName(string compName)
        {
            // Names shorter than two characters cannot hold both a letter and a number, so they
            // give 0.
            float ret = 0;
            if (String.IsNullOrEmpty(compName) || compName.Length <= 1)
            {
                return ret;
            }

            // C数値 例：C13
            var result = System.Text.RegularExpressions.Regex.Match(compName, @"^[CcＣｃ][ 　]*(\d+)$");
            if (result.Success)
            {
                // FormKC turns full-width digits into ASCII before `int.Parse`, and the number is
                // multiplied by 100, so "C13" gives 1300.
                ret = int.Parse(result.Groups[1].Value.Normalize(System.Text.NormalizationForm.FormKC)) * 100f; // 文字数による保持指標計算
            }

            return ret;
        }
    }
}
