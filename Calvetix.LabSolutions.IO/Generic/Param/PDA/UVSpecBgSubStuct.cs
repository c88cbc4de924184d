/*
 * Produces a background-subtracted spectrum for time RT. It fetches spectra at RT, RtS and RtE
 * from the PDA raw data, checks that their lengths and wavelengths match, and subtracts from the
 * RT spectrum a background drawn linearly between the RtS and RtE spectra.
 * GetBGSubtractedUVSpecData is the entry point: it calls the private GetBGSubtractedSpectrum and
 * wraps the returned arrays in a new PDASpectrumObject. The constructor sets RT, RtS, RtE, step
 * and smxg_point to 0, so callers set them before calling. Each failure comes back as an
 * IoModuleResult with the output left null.
 */
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSRawData;
using Calvetix.LabSolutions.IO.Processing;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// バックグラウンド補正スペクトル情報クラス
    /// </summary>
    internal class UVSpecBgSubStuct
    {
        /// <summary>
        /// PDAの生データファイル
        /// </summary>
        private IPDARawData _pdaRawDataObj;

        /// <summary>
        /// 対象時刻
        /// </summary>
        public int RT { get; set; }

        /// <summary>
        /// バックグラウンド補正開始時刻
        /// </summary>
        public int RtS { get; set; }

        /// <summary>
        /// バックグラウンド補正終了時刻
        /// </summary>
        public int RtE { get; set; }

        /// <summary>
        /// ステップ数
        /// </summary>
        public short step { get; set; }

        /// <summary>
        /// 積算時に加重平均するスペクトルのポイント数
        /// </summary>
        public short smxg_point { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lssRawDataObj">スペクトル情報</param>
        /// <param name="lssDataProcObj">データ処理情報</param>
        internal UVSpecBgSubStuct(LSSRawDataObject lssRawDataObj, LSSDataProcObject lssDataProcObj) : this((PDARawDataObject)(object)lssRawDataObj)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pdaRawDataObj">スペクトル情報</param>
        internal UVSpecBgSubStuct(IPDARawData pdaRawDataObj)
        {
            // Only the raw data object comes from the caller. The settings all start at 0 and are
            // read on each call, not here.
            this.RT = 0;
            this.RtS = 0;
            this.RtE = 0;
            this.step = 0;
            this.smxg_point = 0;
            this._pdaRawDataObj = pdaRawDataObj;
        }


        #region BG補正
        #region 一番簡易な計算（HPTS_GetBGSubUVSpecData）
        /// <summary>
        /// BG補正を行ったSpectrumを格納した配列を返す
        /// </summary>
        /// <param name="pIntArray">スペクトルを格納した配列</param>
        /// <param name="DataCounts">スペクトル数</param>
        /// <param name="pWaveArray">波長を格納した配列</param>
        /// <returns></returns>
        private IoModuleResult GetBGSubtractedSpectrum(out double[] pIntArray, ref int DataCounts, out int[] pWaveArray)
        {
            // ret gates every later step: once a call fails, the remaining blocks are skipped and
            // that failing result is returned.
            IoModuleResult ret = IoModuleResult.S_OK;

            //出力値を初期化
            pIntArray = null;
            // On failure both arrays stay null and DataCounts keeps the value the caller passed
            // in.
            pWaveArray = null;

            // 対象時間の積算スペクトルを求める
            if (Tool.Succeeded(ret))
            {
                PDASpectrumObject object_intensity = null;
                PDASpectrumObject start_intensity = null;
                PDASpectrumObject end_intensity = null;

                // 積算スペクトルを求める
                ret = _pdaRawDataObj.GetSpectrumWithWaveTable(out object_intensity, this.RT, step, 0, 0, this.smxg_point, 1);
                // All three spectra are fetched with the same step and smxg_point, and each fetch
                // runs only if the one before it succeeded.
                if (Tool.Succeeded(ret))
                {
                    // 補正開始時間の積算スペクトルを求める
                    ret = _pdaRawDataObj.GetSpectrumWithWaveTable(out start_intensity, this.RtS, step, 0, 0, this.smxg_point, 1);
                }
                if (Tool.Succeeded(ret))
                {
                    // 補正終了時間の積算スペクトルを求める
                    ret = _pdaRawDataObj.GetSpectrumWithWaveTable(out end_intensity, this.RtE, step, 0, 0, this.smxg_point, 1);
                }

                // Counts are compared before any indexing, so the loops below can read all three
                // spectra at the same position.
                if (Tool.Succeeded(ret))
                {
                    // 要素数が違ったらエラー
                    if (object_intensity.SpectrumDataList.Count != start_intensity.SpectrumDataList.Count
                        || object_intensity.SpectrumDataList.Count != end_intensity.SpectrumDataList.Count)
                    {
                        ret = IoModuleResult.E_UNEXPECTED;
                    }
                }

                if (Tool.Succeeded(ret))
                {
                    //波長がずれていたらエラー
                    for (int i = 0; i < object_intensity.SpectrumDataList.Count; i++)
                    {
                        // Wavelengths must match exactly at each position; the first mismatch sets
                        // E_UNEXPECTED and stops the loop.
                        if (object_intensity.WavelengthDataList[i] != start_intensity.WavelengthDataList[i]
                            || object_intensity.WavelengthDataList[i] != end_intensity.WavelengthDataList[i])
                        {
                            ret = IoModuleResult.E_UNEXPECTED;
                            break;
                        }
                    }
                }

                if (Tool.Succeeded(ret))
                {
                    // 積算スペクトルからバックグラウンドを減算する
                    for (int i = 0; i < object_intensity.SpectrumDataList.Count; i++)
                    {
                        // The endpoint cases come first, so when RT equals RtS or RtE, that
                        // spectrum is subtracted directly and the interpolation below is not used.
                        // Equal start and end values also skip it.
                        if (this.RT == this.RtS)
                        {
                            object_intensity.SpectrumDataList[i] -= start_intensity.SpectrumDataList[i];
                        }
                        else if (this.RT == this.RtE)
                        {
                            object_intensity.SpectrumDataList[i] -= end_intensity.SpectrumDataList[i];
                        }
                        else if (start_intensity.SpectrumDataList[i] == end_intensity.SpectrumDataList[i])
                        {
                            object_intensity.SpectrumDataList[i] -= start_intensity.SpectrumDataList[i];
                        }
                        else
                        {
                            // Linear interpolation between the two backgrounds, computed in double
                            // because the intensities are double. Example: RtS 100, RtE 200, RT
                            // 150, start 10 and end 30 give (30 - 10) × (150 - 100) / (200 - 100)
                            // + 10 = 20, so an intensity of 50 becomes 30.
                            double backGround = ((end_intensity.SpectrumDataList[i] - start_intensity.SpectrumDataList[i]) * (this.RT - this.RtS)) / (this.RtE - this.RtS) + start_intensity.SpectrumDataList[i];
                            object_intensity.SpectrumDataList[i] -= backGround;
                        }
                    }

                    // 戻り値をセット
                    pIntArray = object_intensity.SpectrumDataList.ToArray();
                    // DataCounts is set only here, on success, from the corrected intensity list.
                    DataCounts = object_intensity.SpectrumDataList.Count;
                    pWaveArray = object_intensity.WavelengthDataList.ToArray();
                }

                // 後始末
                object_intensity = null;
                start_intensity = null;
                end_intensity = null;

            }
            return ret;
        }


        /// <summary>
        /// BG補正を行ったSpectrumを返す
        /// </summary>
        /// <param name="pdaSpectrum">BG補正を行ったSpectrum</param>
        /// <returns></returns>
        public IoModuleResult GetBGSubtractedUVSpecData(out PDASpectrumObject pdaSpectrum)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            pdaSpectrum = null;
            double[] dSt;
            int[] loopCount;
            int DataCounts = 0;

            // BG補正を行ったSpectrumを求める
            ret = this.GetBGSubtractedSpectrum(out dSt, ref DataCounts, out loopCount);
            if (Tool.Succeeded(ret))
            {
                // The wavelength array must have one entry per intensity; otherwise the result is
                // E_UNEXPECTED and pdaSpectrum stays null.
                if (loopCount.Length == DataCounts)
                {
                    // データ格納用のPDASpectrumObjectのインスタンスを作る
                    pdaSpectrum = new PDASpectrumObject();

                    // 値をセットする
                    pdaSpectrum.RT = this.RT;
                    // StartWave and EndWave below take the first and last wavelength in the order
                    // the raw data returned them. With zero points, First throws
                    // InvalidOperationException.
                    pdaSpectrum.TotalPoints = (uint)DataCounts;
                    // 波長の最大値
                    pdaSpectrum.StartWave = loopCount.First();
                    // 波長の最小値
                    pdaSpectrum.EndWave = loopCount.Last();
                    // The lists are new copies of the arrays, so the returned object shares no
                    // storage with the arrays returned above.
                    pdaSpectrum.SpectrumDataList = new System.Collections.Generic.List<double>(dSt);
                    pdaSpectrum.WavelengthDataList = new System.Collections.Generic.List<int>(loopCount);
                    pdaSpectrum.RT2 = 0;
                    pdaSpectrum.ProcFlag = 0;
                    // MaxInt and MinInt are the extremes of the background-subtracted intensities,
                    // so MinInt can be negative where the background exceeded the signal.
                    pdaSpectrum.MaxInt = dSt.Max();
                    pdaSpectrum.MinInt = dSt.Min();
                }
                else
                {
                    ret = IoModuleResult.E_UNEXPECTED;
                }
            }

            return ret;
        }
        #endregion
        #endregion
    }
}
