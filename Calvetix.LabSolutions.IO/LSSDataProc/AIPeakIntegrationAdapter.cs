/*
 * Wraps a local AI peak-picking service for LC chromatograms. A static constructor builds the
 * install configuration and the API client once, and starts the service process if it is
 * installed. GetModels and PickPeaks each check the installation, make sure the process is
 * running, and block on the client's async calls. They turn the responses into a GUID-keyed model
 * dictionary or into an AIPeakDictionary keyed by chromatogram ID. ToTimeProg turns returned peaks
 * into time-program events, ApplyConfidence copies peak confidences into a peak table by position,
 * and FixHakeiParam rewrites AI-specific parameters into the iPreCFinder fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.AIPeakIntegration;
using Calvetix.AIPeakIntegration.LC;
using Calvetix.LabSolutions.IO.MassDataProc;
using Client = Calvetix.AIPeakIntegration.LC.Client;
using PeakPickingRequest = Calvetix.AIPeakIntegration.LC.PeakPickingRequest;
using PeakPickingResponse = Calvetix.AIPeakIntegration.LC.PeakPickingResponse;
using Model = Calvetix.AIPeakIntegration.LC.Model;
using ModelResponse = Calvetix.AIPeakIntegration.LC.ModelResponse;
using AIPeak = Calvetix.AIPeakIntegration.LC.Peak;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// 機械学習によるピーク検出をおこなうためのアダプタ
    /// </summary>
    internal static class AIPeakIntegrationAdapter
    {
        /// <summary>
        /// 機械学習の設定を表す <see cref="InstallConfiguration_LC"/> のインスタンスを取得する
        /// </summary>
        private static InstallConfiguration_LC InstallConfig { get; }

        /// <summary>
        /// API機械学習のデータ評価を呼び出す <see cref="Client"/> のインスタンスを取得する
        /// </summary>
        private static Client Client { get; }

        /// <summary>
        /// Runs once, before the first use of the class. The client is created even when the module
        /// is not installed, so neither property is ever null. A failed start is only logged,
        /// because each public call tries to start the process again.
        /// </summary>
        static AIPeakIntegrationAdapter()
        {
            AIPeakIntegrationAdapter.InstallConfig = new InstallConfiguration_LC();
            AIPeakIntegrationAdapter.Client = new Client(AIPeakIntegrationAdapter.InstallConfig.CreateApiConfiguration_LC());
            if (AIPeakIntegrationAdapter.InstallConfig.IsInstalled)
            {
                // Reading .Result blocks the calling thread until the start task finishes.
                if (AIPeakIntegrationAdapter.InstallConfig.StartProcessAsync().Result == false)
                {
                    IoModuleLogger.Error("Failed to start AIPeakIntegration process.");
                }
            }
        }

        /// <summary>
        /// Web API に使用できるモデル一式を取得する
        /// </summary>
        /// <param name="modelDictonary"><see cref="ModelResponse.models"/> の応答値</param>
        /// <returns>S_OK:問題ない場合 S_FALSE:モジュールが存在しない E_FAIL:上記以外</returns>
        public static IoModuleResult GetModels(out Dictionary<Guid, Tuple<string, bool>> modelDictonary)
        {
            // The output is assigned before anything else, so callers never get null. On E_FAIL it
            // may still hold the models added before the failure.
            modelDictonary = new Dictionary<Guid, Tuple<string, bool>>();
            if (!AIPeakIntegrationAdapter.InstallConfig.IsInstalled)
            {
                IoModuleLogger.Verbose("AI PeakIntegration Module is not Installed.");
                return IoModuleResult.S_FALSE;
            }
            try
            {
                //シリアル化が起動中に、別プロセスが起動処理をかけた場合、起動済みと認識できないので、起動できるまで返ってこない。
                if (AIPeakIntegrationAdapter.InstallConfig.StartProcessAsync().Result == false)
                {
                    IoModuleLogger.Error("Failed to start AI PeakIntegration Module process.");
                    return IoModuleResult.E_FAIL;
                }
                //Api（get）を使用して、Serialと通信を行い、選択できる機械学習モデルの一覧を取得
                ModelResponse res = AIPeakIntegrationAdapter.Client.GetModelsAsync().Result;
                // A failed response returns E_FAIL with an empty dictionary.
                if (res.IsFailure()) return IoModuleResult.E_FAIL;
                // Guid.Parse throws on a malformed MODEL_ID, and Add throws on a repeated ID. Both
                // are caught below and reported as E_FAIL. Every model is stored with its display
                // flag set to true.
                foreach (Model mode in res.models)
                {
                    //GUIDを取得し、キーに設定、モデル名と表示するかのフラグをセットでディクショナリに詰める。
                    var guid = System.Guid.Parse(mode.MODEL_ID);
                    modelDictonary.Add(guid, new Tuple<string, bool>(mode.MODEL_NAME, true));
                }

            }
            catch(Exception e)
            {
                IoModuleLogger.Error(e, "Failed to GetMdels()");
                return IoModuleResult.E_FAIL;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// AIピーク検出アルゴリズムを使用してピーク検出を実行する
        /// </summary>
        /// <param name="request">ピーク検出のリクエスト</param>
        /// <param name="aiPeakDict">ピーク検出結果を格納するディクショナリ</param>
        /// <returns>S_OK:問題ない場合 S_FALSE:モジュールが存在しない E_FAIL:上記以外</returns>
        public static IoModuleResult PickPeaks(PeakPickingRequest request, ref AIPeakDictionary aiPeakDict)
        {
            // Without the module, every requested compound ID still gets an empty peak list, so
            // later lookups by chromatogram ID find a key. S_FALSE tells the caller that no AI
            // detection ran.
            if (!AIPeakIntegrationAdapter.InstallConfig.IsInstalled)
            {
                IoModuleLogger.Verbose("AI PeakIntegration Module is not Installed.");
                //モジュールがない場合でもエラーとしない、その場合はGCMSと同じ動き
                //ただしピークを取得するメソッドは独自に処理を持つ
                //LCのピーク検出は、IFrame構造体にピークデータも含まれるが、AI関係ない部分はすでに通った後なので、
                //ここでは空っぽのディクショナリのままGCMS同様の動きをさせる。
                foreach (string id in request.CompoundIDToChromatogram.Keys)
                {
                    AIChromatoID aiCromatoId = new AIChromatoID(id);
                    // This branch is outside the try block. If aiPeakDict already holds an equal
                    // key, the ArgumentException from Add reaches the caller instead of becoming
                    // E_FAIL.
                    aiPeakDict.Add(aiCromatoId, new List<AIPeak>());
                }

                return IoModuleResult.S_FALSE;
            }

            // AIミドルウェア呼び出し
            try
            {
                // AIミドルウェアが起動していなかった場合は起動する　
                //シリアライズが起動中に、別プロセスが起動処理をかけた場合、起動済みと認識できないので、起動できるまで返ってこない。
                if (AIPeakIntegrationAdapter.InstallConfig.StartProcessAsync().Result == false)
                {
                    IoModuleLogger.Error("Failed to start AI PeakIntegration Module process.");
                    return IoModuleResult.E_FAIL;
                }
                
                //APIを使用してDataAnalyzeと通信し、受け取った解析結果を格納
                var res = AIPeakIntegrationAdapter.Client.PostPeakPickingAsync(request).Result;
                
                // The response is a sequence of items. The first failed item ends the call with
                // E_FAIL, and the entries added from earlier items stay in aiPeakDict.
                foreach (PeakPickingResponse resItem in res)
                {
                    if (resItem.IsFailure()) return IoModuleResult.E_FAIL;

                    // Chromatograms the service reports as errors get empty lists, the same shape
                    // as the not-installed path, so callers see them as having no AI peaks.
                    foreach (string errId in resItem.error)
                    {
                        //エラーとなったクロマトグラムのIDで空の配列を登録する
                        var aiChromatoId = new AIChromatoID(errId);
                        aiPeakDict.Add(aiChromatoId, new List<AIPeak>());
                    }

                    // Each returned list is stored as the same object, not copied. A chromatogram
                    // ID that appears in both error and peaks, or in more than one item, makes Add
                    // throw, which ends as E_FAIL.
                    foreach (KeyValuePair<string, List<AIPeak>> pair in resItem.peaks)
                    {
                        string chromatoIdStr = pair.Key;
                        AIChromatoID aiChromatoId = new AIChromatoID(chromatoIdStr);
                        List<AIPeak> peaks = pair.Value;
                        //ディクショナリはクロマトグラムのIDで登録されている
                        aiPeakDict.Add(aiChromatoId, peaks);
                    }
                }
            }
            catch (Exception e)
            {
                IoModuleLogger.Error(e, "Failed to PickPeaks");
                return IoModuleResult.E_FAIL;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 機械学習のピーク情報リストを LSSデータから取得された TimeProg リストに変更する
        /// </summary>
        /// <param name="peaks">ピークの情報リスト</param>
        /// <returns>TimeProg リスト</returns>
        public static List<TimeProg> ToTimeProg(List<AIPeak> peaks)
        {
            try
            {
                // The result always starts with two header events at time 0 and intensity 0,
                // BunchCalBegin then AllCalBegin. These are followed by one start/end pair per
                // peak, in input order.
                var timeProgAI = new List<TimeProg>();
                //ヘッダだけ書かれたタイムプログラムを追加
                TimeProg startTp = new TimeProg(0, 0, (ushort)EvType.BunchCalBegin);
                timeProgAI.Add(startTp);
                TimeProg endtp = new TimeProg(0, 0, (ushort)EvType.AllCalBegin);
                timeProgAI.Add(endtp);
                // Retention times are rounded with Math.Round's default banker's rounding: StartRT
                // 12.5 becomes 12, and 13.5 becomes 14. Intensities are narrowed from double to
                // float.
                IEnumerable<TimeProg> aiList = peaks.SelectMany(peak =>
                new List<TimeProg>()
                {
                    // 開始時間を算出
                    new TimeProg((int)Math.Round(peak.StartRT), (float)peak.StartIntensity, (ushort)EvType.BunchCalSt),
                    // 終了時間を算出
                    new TimeProg((int)Math.Round(peak.EndRT), (float)peak.EndIntensity, (ushort)EvType.BunchCalEn),
                });
                // SelectMany is lazy and is only enumerated here, so a null peak list or null peak
                // throws inside the try.
                timeProgAI.AddRange(aiList);

                return timeProgAI;
            }
            catch (Exception e)
            {
                // On any exception the caller gets an empty list, without the header events.
                IoModuleLogger.Error(e, "Failed to convert time program.");
                return new List<TimeProg>();
            }

        }

        /// <summary>
        ///  HakeiParamをAILC用のフィールド値からLCV1用のフィールド値にコピーする
        /// </summary>
        /// <param name="hakeiParam">変換対象の HakeiParam</param>
        public static void FixHakeiParam(ref HakeiParam hakeiParam)
        {
            // Only AI_LC and AI_LC_V2 are rewritten; other algorithms pass through untouched. Both
            // are switched to iPreCFinder and their OnOffFlag is cleared.
            if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.AI_LC)
            {
                // AIで検出に失敗した場合にiPreCFinderで検出することは変わらない
                hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.iPreCFinder;
                // フラグの情報はiPreCFinderの処理には引き渡さない
                hakeiParam.OnOffFlag = 0x0;
            }
            else if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.AI_LC_V2)
            {
                // AIで検出に失敗した場合にiPreCFinderで検出することは変わらない
                hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.iPreCFinder;
                // フラグの情報はiPreCFinderの処理には引き渡さない(引き渡すフラグを別で作る)
                hakeiParam.OnOffFlag = 0x0;

                //AILCV2とiPrecFinderの値を入れ替えを行う
                //判定を行う値はiPrecFinderの値を使用する
                if (hakeiParam.IsOn(OnOffFlagForLcV2.UsesMinArea))
                {
                    // Each V2 option that is on sets the matching iPreCFinder bit in the cleared
                    // OnOffFlag and copies its V2 value into the iPreCFinder field. For an option
                    // that is off, the bit stays 0 and the iPreCFinder field keeps its earlier
                    // value.
                    hakeiParam.OnOffFlag |= (ushort)OnOffFlag.UsesMinArea;
                    // シリアルに投げるパラメータをAILC用からiPrecfinder用に変更する
                    hakeiParam.MinArea = hakeiParam.MinAreaForLcV2;
                }
                if (hakeiParam.IsOn(OnOffFlagForLcV2.UsesMinHeight))
                {
                    hakeiParam.OnOffFlag |= (ushort)OnOffFlag.UsesMinHeight;
                    // シリアルに投げるパラメータをAILC用からiPrecfinder用に変更する
                    hakeiParam.MinHeight = hakeiParam.MinHeightForLcV2;
                }
                if (hakeiParam.IsOn(OnOffFlagForLcV2.UsesIntegrationInterval))
                {
                    hakeiParam.OnOffFlag |= (ushort)OnOffFlag.UsesIntegrationInterval;
                    // The start and end of the interval are copied together under one flag.
                    hakeiParam.IntegrationStartMin = hakeiParam.IntegrationStartMinForLcV2;
                    hakeiParam.IntegrationEndMin = hakeiParam.IntegrationEndMinForLcV2;
                }
                if (hakeiParam.IsOn(OnOffFlagForLcV2.UsesMaxPeakNumber))
                {
                    hakeiParam.OnOffFlag |= (ushort)OnOffFlag.UsesMaxPeakNumber;
                    hakeiParam.MaxPeakNumber = hakeiParam.MaxPeakNumberForLcV2;
                }

                if (hakeiParam.IsOn(OnOffFlagForLcV2.UsesRelativeValue) && hakeiParam.IsOn(OnOffFlagForLcV2.UsesRelativeValueForMainPeak))
                {
                    // This needs both the general relative-value flag and the main-peak flag to be
                    // on.
                    hakeiParam.OnOffFlag |= (ushort)OnOffFlag.UsesRelativeValue;
                    hakeiParam.RelativeValueForMainPeak = hakeiParam.RelativeValueForMainPeakForLcV2;
                }
                if (hakeiParam.IsOn(OnOffFlagForLcV2.UsesRelativeValue) && hakeiParam.IsOn(OnOffFlagForLcV2.UsesRelativeValueForAllPeak))
                {
                    // The all-peak bit is taken from the OnOffFlag_3D enum, not from OnOffFlag.
                    hakeiParam.OnOffFlag |= (ushort)OnOffFlag_3D.UsesRelativeValueForAllPeak;
                    hakeiParam.RelativeValueForMainPeak = hakeiParam.RelativeValueForMainPeakForLcV2;
                }

                // Any CalculatedByForLcV2 value other than Height maps to Area.
                if (hakeiParam.CalculatedByForLcV2 == ECalculatedBy.Height)
                {
                    hakeiParam.CalculatedBy = ECalculatedBy.Height;
                }
                else
                {
                    hakeiParam.CalculatedBy = ECalculatedBy.Area;
                }
            }

            return;
        }


        /// <summary>
        /// Peakの確度を設定する
        /// </summary>
        /// <param name="peakTable">対象ピークテーブル</param>
        /// <param name="peaks">シリアルから帰ってきた、確度が含まれるPeakのリスト</param>
        /// <returns>確度の反映対象があり、ピーク数が一致しない場合はfalse、それ以外はtrue</returns>
        public static bool ApplyConfidence(ref LSSPeakTable peakTable, List<AIPeak> peaks)
        {
            //戻り値の初期化
            bool returnValue = true;

            // An empty peaks list returns true and leaves the table untouched. Otherwise the
            // result is true only when the table is non-null and has exactly as many rows as there
            // are peaks; any other case returns false with nothing written. Row k is paired with
            // peak k. Rows whose flag equals exactly StoU|UtoE are skipped. Confidence is scaled
            // by 1000 and rounded away from zero: 0.8765 gives 876.5 → 877, and 0.0005 gives 0.5 →
            // 1.
            if(peaks.Count > 0)
            {
                // AIピークの確度の反映対象かどうか
                //対象があれば下の戻り値を下を結果に依存させる
                returnValue = false;

                // ピーク数が一致するか確認
                // 確認できれば対象があるので、戻り値を反映しテーブルの上書きを行う
                if (peakTable != null && peakTable.Table.Count == peaks.Count)
                {
                    //ピーク数が同じであれば
                    //左から1個ずつ見てコンフィデンスをつける
                    for (int k = 0; k < peaks.Count; k++)
                    {
                        // StoU, UtoE の行はスルーする
                        if (peakTable.Table[k].flag != ((uint)PeakType.StoU | (uint)PeakType.UtoE))
                        {
                            // 「AIピーク検出の確度を成分テーブルに設定する」(6.7.1)
                            // 確度を1000倍し2バイトの精度に丸める
                            peakTable.Table[k].aiConfidence = (short)Math.Round((peaks[k].confidence * 1000), MidpointRounding.AwayFromZero);
                        }
                    }
                    //上書きが正常終了したので戻り値を上書き
                    returnValue = true;
                }
            }

            return returnValue;
        }
    }
}
