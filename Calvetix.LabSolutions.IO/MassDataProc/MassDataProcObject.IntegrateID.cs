/*
 * Integrates compound chromatograms for mass-spectrometry processing and keeps the stored
 * per-compound peak indices consistent with the results. IntegrateQPID fetches a compound's
 * reference-ion chromatogram, integrates it through IntegrateIDChromSub inside the compound's time
 * window, optionally corrects the baseline, and then computes spectral similarity.
 * IntegrateIDChromSub calls HakeiSetParameter to build a timed peak-pick program around that
 * window. HakeiSetParameter in turn uses CheckUserIntegrateCommand to tell whether user
 * integration is active at the window start. When a compound's peak counts change, the
 * AdjustIndicativeTableByIntegrationResult pair shifts the table indices held in
 * _compoundResultObj, and SetDelayTimeForPeakTable passes a detector delay time into
 * _peakTableObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.Processing;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
   /// <summary>
   /// MassDataProcオブジェクト
   /// 質量分析解析データオブジェクトクラス
   /// </summary>
   public partial class MassDataProcObject : LssStgObject
   {
      /// <summary>
      /// Shifts stored peak-table and indicative-table indices after the number of peaks found for
      /// compound compId changed, either for its target (slot 0) or for one of its five references
      /// (slots 1–5). On a target change it moves PeakTblNo of every later compound and every
      /// assigned IndTblNo of every compound. On a reference change it moves the IndTblNo entries
      /// after that reference in compId and all IndTblNo entries of later compounds. Zero indices
      /// count as unassigned and are left untouched.
      /// </summary>
      private IoModuleResult AdjustIndicativeTableByIntegrationResult(Int16 compId, UInt32 targetPeakNum, UInt32 preTargetPeakNum,
         UInt32[] refPeakNum, UInt32[] preRefPeakNum, bool isGcms)
      {
         // GC-MS results keep the target and reference indices of all compounds in one combined
         // sequence, so they use the variant below.
         if (isGcms)
         {
            return AdjustIndicativeTableByIntegrationResultforGcms(compId, targetPeakNum, preTargetPeakNum, refPeakNum, preRefPeakNum);
         }

         IoModuleResult ret = IoModuleResult.S_OK;
         // Change[0] holds the target delta and Change[1..5] the deltas of refPeakNum[0..4], so
         // both reference arrays need at least five elements.
         int[] Change = new int[6];

         for (Int16 i = 0; i < 6; i++)
         {
            int NO = i - 1;
            if (i == 0)
            {
               // The unsigned difference is cast to int, which in the default unchecked context
               // gives a negative delta when the count fell: 3 now and 5 before gives -2.
               Change[i] = (int)(targetPeakNum - preTargetPeakNum);
            }
            else
            {
               Change[i] = (int)(refPeakNum[NO] - preRefPeakNum[NO]);
            }
            if (Change[i] == 0)
            {
               continue;
            }

            Int16 compCount = this.GetCompoundCount();
            // Compound numbers run from 1 to compCount inclusive.
            for (Int16 k = 1; k <= compCount; k++)
            {
               MassCompoundResults qualtComp;
               if (_compoundResultObj.GetQurListForComp(out qualtComp, k))
               {
                  // Only compounds after compId move their target index, and only when it is
                  // assigned; for example, PeakTblNo 7 with a delta of -2 becomes 5.
                  if (0 == i && k > compId && qualtComp.PeakTblNo > 0)
                  {
                     int tmpvalue = qualtComp.PeakTblNo;
                     tmpvalue += Change[i];
                     if (0 < tmpvalue)
                     {
                        qualtComp.PeakTblNo = (ushort)tmpvalue;
                     }
                     else
                     {
                        // An index that would drop to zero or below is cleared and the whole
                        // adjustment aborts with an exception; compounds already written back keep
                        // their shifted values.
                        qualtComp.PeakTblNo = 0;
                        throw new InvalidOperationException("A failure occurred while adjusting peak indices after compound peak numbers changed.");
                     }
                  }
                  //発生情報
                  for (Int16 j = 0; j < 5; j++)
                  {
                     if (qualtComp.IndTblNo[j] != 0)
                     {
                        // A target change (i == 0) shifts every assigned reference index of every
                        // compound. A reference change only shifts the entries after position NO
                        // in compId plus all entries of later compounds.
                        if (0 == i || (k == compId && j > NO) || k > compId)
                        {
                           int tmpvalue = qualtComp.IndTblNo[j];
                           tmpvalue += Change[i];
                           if (0 < tmpvalue)
                           {
                              qualtComp.IndTblNo[j] = (ushort)tmpvalue;
                           }
                           else
                           {
                              qualtComp.IndTblNo[j] = 0;
                              throw new InvalidOperationException("A failure occurred while adjusting peak indices after compound peak numbers changed.");
                           }
                        }
                     }
                  }

                  // The compound is written back under number k whether or not anything changed.
                  _compoundResultObj.AddCompList(k, qualtComp);
               }
               else
               {
                  // A missing compound marks the result as failed, but the loop goes on with the
                  // remaining compounds.
                  ret = IoModuleResult.E_FAIL;
               }
            }
         }
         return ret;
      }

      /// <summary>
      /// GC-MS variant that treats each compound's six slots as one ordered sequence: slot 0 is
      /// PeakTblNo and slots 1–5 are IndTblNo[0..4]. A delta at slot i shifts the later slots of
      /// compId and every slot of each following compound. Example: compId 2 and the first
      /// reference (i = 1) grew by 3; compound 2's IndTblNo[1..4] and all assigned slots of
      /// compound 3 rise by 3, while compound 2's PeakTblNo and IndTblNo[0] stay.
      /// </summary>
      private IoModuleResult AdjustIndicativeTableByIntegrationResultforGcms(Int16 compId, UInt32 targetPeakNum, UInt32 preTargetPeakNum,
         UInt32[] refPeakNum, UInt32[] preRefPeakNum)
      {
         IoModuleResult ret = IoModuleResult.S_OK;
         int[] Change = new int[6];

         for (Int16 i = 0; i < 6; i++)
         {
            int NO = i - 1;
            if (i == 0)
            {
               Change[i] = (int)(targetPeakNum - preTargetPeakNum);
            }
            else
            {
               Change[i] = (int)(refPeakNum[NO] - preRefPeakNum[NO]);
            }
            if (Change[i] == 0)
            {
               continue;
            }

            for (short j = 0; j < 6; j++)
            {
               Int16 compCount = this.GetCompoundCount();
               // The loop starts at compId, so no compound before it is changed.
               for (Int16 k = compId; k <= compCount; k++)
               {
                  MassCompoundResults qualtComp;
                  if (_compoundResultObj.GetQurListForComp(out qualtComp, k))
                  {
                     if ((k == compId && j > i) || k > compId)
                     {
                        // Slot 0 maps to PeakTblNo and is shifted only when it is greater than
                        // zero.
                        if (0 == j)
                        {
                           if (qualtComp.PeakTblNo > 0)
                           {
                              int tmpvalue = qualtComp.PeakTblNo;
                              tmpvalue += Change[i];
                              if (0 < tmpvalue)
                              {
                                 qualtComp.PeakTblNo = (ushort)tmpvalue;
                              }
                              else
                              {
                                 // Clearing and then throwing aborts the adjustment; compounds and
                                 // slots already written back stay shifted.
                                 qualtComp.PeakTblNo = 0;
                                 throw new InvalidOperationException("A failure occurred while adjusting peak indices after compound peak numbers changed.");
                              }
                           }
                        }
                        //発生情報
                        else
                        {
                           if (qualtComp.IndTblNo[j - 1] != 0)
                           {
                              int tmpvalue = qualtComp.IndTblNo[j - 1];
                              tmpvalue += Change[i];
                              if (0 < tmpvalue)
                              {
                                 qualtComp.IndTblNo[j - 1] = (ushort)tmpvalue;
                              }
                              else
                              {
                                 qualtComp.IndTblNo[j - 1] = 0;
                                 throw new InvalidOperationException("A failure occurred while adjusting peak indices after compound peak numbers changed.");
                              }
                           }
                        }
                     }
                     // Each visited compound is written back once per slot j, so six times for
                     // each nonzero delta.
                     _compoundResultObj.AddCompList(k, qualtComp);
                  }
                  else
                  {
                     ret = IoModuleResult.E_FAIL;
                  }
               }
            }
         }
         return ret;
      }

      /// <summary>
      /// Integrates the reference-ion chromatogram chosen by compId and targetID for one compound
      /// and scores the spectral similarity of the resulting peaks. compId is 1-based and may not
      /// exceed compTblList.Count. Discovery-type compound tables are not integrated. Bit 0x0001 of
      /// status is set when baseline correction ran.
      /// </summary>
      private IoModuleResult IntegrateQPID(
                            List<MassCompoundTable> compTblList,
                            MassRawDataObject massRawData,
                            MassChromatogramMng massChromatogramMng,
                            HakeiParam hakeiParam,
                            List<TimeProg> mcPeakPickProgList,
                            List<TimeProg> mcPeakPickProgForDataList,
                            MassSpcProcessParam spcProcessParam,
                            MassParameters.MassParametersObject massParametersObject,
                            out List<MassPeakTable> massPeakTableList,
                            MassCompoundTable comptbl,
                            ColPerfomParam colPerformParam,
                            out MassChromatogramObject massChromatogramObject,
                            Int16 compId,
                            Int16 targetID,
                            ref UInt16 status,
                            bool bProfile
                           )
      {
         IoModuleResult ret = IoModuleResult.S_OK;
         // The list stays null unless integration runs, so callers must check the result before
         // using it.
         massPeakTableList = null;

         if (null == compTblList || null == massRawData || null == hakeiParam || null == mcPeakPickProgList ||
            null == mcPeakPickProgForDataList || null == comptbl || compId <= 0 || compId > compTblList.Count)
         {
            ret = IoModuleResult.E_INVALIDARG;
         }
         if (Tool.Succeeded(ret) && compTblList.Count <= 0)
         {
            ret = IoModuleResult.E_FAIL;
         }

         // This test requires earlier success, so failed argument checks also fall into the else
         // branch. That branch returns QUANTI_E_NOTPEAKDETECT and still assigns the out
         // chromatogram.
         if (Tool.Succeeded(ret) && PeakTypes.Discovery != comptbl.Type)
         {
            ret = massChromatogramMng.GetRefIonChromatogram(out massChromatogramObject, compId, targetID, true, false);
            if (Tool.Succeeded(ret))
            {
               // The integration window is the compound table's StartPTime..EndPTime, and the mass
               // type comes from the file object.
               ret = IntegrateIDChromSub(massRawData, hakeiParam,
                                         mcPeakPickProgList, mcPeakPickProgForDataList,
                                         spcProcessParam, massChromatogramObject,
                                         massParametersObject, out massPeakTableList,
                                         comptbl.StartPTime, comptbl.EndPTime,
                                         colPerformParam, bProfile,
                                         compId, targetID, this._fileObj.GetMassType());
            }
            //ベースライン補正の実行
            //LCMSビット列[MLAB240]行191-194
            if (Tool.Succeeded(ret) && 1 == hakeiParam.BaselineCorrect && PeakPickAlgorithms.iPreCFinder == hakeiParam.PeakPickAlgorithm)
            {
               // Correction applies only to the iPreCFinder algorithm with BaselineCorrect set to
               // 1; the status bit tells callers that the peak table was corrected.
               CorrectBaselineForPeakTable(ref massPeakTableList);
               status |= 0x0001;
            }
            //定性条件を取得
            QuantitationParam quantitationParam = null;
            if (Tool.Succeeded(ret))
            {
               // Similarity needs the quantitation parameters for its reverse-search mode; if they
               // cannot be read, the similarity step is skipped and that status is returned.
               ret = ParamProc._quantParamObject.GetQuantParamRef(out quantitationParam);
            }
            //類似度を算出
            if (Tool.Succeeded(ret))
            {
               // The algorithm is configured from the reverse-search flag and the file's mass
               // type, then scores the integrated peaks against comptbl for targetID.
               SimilarityCalculationAlgorithm similarityCalculation = new SimilarityCalculationAlgorithm(quantitationParam.IsReverseSearch, this._fileObj.GetMassType());
               ret = CalculateSimilarity(massRawData, quantitationParam, comptbl,
                                         targetID, massPeakTableList,
                                         similarityCalculation, spcProcessParam,
                                         bProfile);
            }
         }
         else
         {
            // An empty chromatogram object fills the out parameter when no integration is done.
            massChromatogramObject = new MassChromatogramObject();
            ret = IoModuleResult.QUANTI_E_NOTPEAKDETECT;
         }
         return ret;
      }


      /// <summary>
      /// SIM/SCANクロマトグラム積分オブジェクト定義
      /// </summary>
      /// <param name="massRawData">データ格納オブジェクトのポインタ</param>
      /// <param name="hakeiParam">波形処理パラメータ</param>
      /// <param name="mcPeakPickProgList">ピーク検出比較レベルパラメータ</param>
      /// <param name="mcPeakPickProgForDataList">ピーク検出比較レベルパラメータ(データ用)</param>
      /// <param name="spcProcessParam">スペクトル処理パラメータ</param>
      /// <param name="massChromatogramObject">計算したいクロマト情報</param>
      /// <param name="massParametersObject">機器構成プロトコル</param>
      /// <param name="peakDataList">クロマトグラムのピークリスト</param>
      /// <param name="comptblStartPTime">積分開始時刻</param>
      /// <param name="comptblEndPTime">積分終了時刻</param>
      /// <param name="colPerformParam">カラム性能パラメータ</param>
      /// <param name="bProfile">検出ピークリストを格納する</param>
      /// <param name="compId">ターゲットピークのコンポーネントNoを供給する</param>
      /// <param name="targetID">ターゲットピークのターゲットイオンを供給する</param>
      /// <param name="massType">Massタイプ</param>
      /// <returns>終了ステータス</returns>
      internal static IoModuleResult IntegrateIDChromSub(Processing.IMassRawData massRawData,
                                           HakeiParam hakeiParam,
                                           List<TimeProg> mcPeakPickProgList,
                                           List<TimeProg> mcPeakPickProgForDataList,
                                           MassSpcProcessParam spcProcessParam,
                                           MassChromatogramObject massChromatogramObject,
                                           Processing.IMassParametersObject massParametersObject,
                                           out List<MassPeakTable> peakDataList,
                                           int comptblStartPTime,
                                           int comptblEndPTime,
                                           ColPerfomParam colPerformParam,
                                           bool bProfile,
                                           Int16 compId,
                                           Int16 targetID,
                                           MassType massType)
      {
         IoModuleResult ret = IoModuleResult.S_OK;

         // A new empty list is created first, so callers get a list even when parameter setup
         // fails.
         peakDataList = new List<MassPeakTable>();

         // The AI-specific adjustment and the slope search below write to this clone, while
         // HakeiSetParameter still reads the caller's hakeiParam. The status of
         // ChangeHakeiParamForAI is replaced by the next assignment to ret.
         HakeiParam clonedHakeiParam = hakeiParam.Clone();
         ret = AIPeakIntegrationAdapter.ChangeHakeiParamForAI(ref clonedHakeiParam);

         List<TimeProg> mcPeakPickProgList_;
         // Builds the timed peak-pick program fitted to the compound window, starting from the
         // chromatogram's first retention time.
         ret = HakeiSetParameter(out mcPeakPickProgList_, hakeiParam,
                                  mcPeakPickProgList, comptblStartPTime, comptblEndPTime,
                                  massChromatogramObject.StartRT, massType);

         if (Tool.Succeeded(ret))
         {
            //クロマトの積分
            Int64 temp = 0;
            Int64 peakDataCount = 0;

            // The detector ID is saved so that the GC-MS override can be restored after
            // integration.
            ushort detectorID_bak = massChromatogramObject.DetectorID;
            if (MassType.GCMS == massType)
            {
               /* Massクロマトの場合はScanがIntgされた時はDetectorIDで判断しない */
               massChromatogramObject.DetectorID = 256;   /* FullScanではピークの判定が不自然になるのでDetectorIDをSIMとして扱う */
            }

            /* 比例/指数による積分最小ピーク数の自動調整 */
            if (PeakPickAlgorithms.iCRomatopeak == clonedHakeiParam.PeakPickAlgorithm && 0 != clonedHakeiParam.IntegMode)
            {
               // With iCRomatopeak and a nonzero IntegMode, up to consNum integrations search for
               // a peak count close to IntegMinPeaks by doubling or halving PeakSlope. BaseDrift
               // and Tdbl are zeroed, and the starting slope is MaxInt/1000, but at least 10.
               short consNum = 5;
               clonedHakeiParam.BaseDrift = 0;
               clonedHakeiParam.Tdbl = 0;
               // sExpValueCount holds the smallest surplus (count minus IntegMinPeaks) kept so far
               // and sMinDiff the smallest shortfall, with 32767 meaning nothing kept yet.
               // overDiffCount records the last slope move: 1 after doubling, 0 after halving, -1
               // before any move.
               short sMinDiff = 32767;
               short sExpValueCount = 32767;
               short overDiffCount = -1;
               clonedHakeiParam.PeakSlope = massChromatogramObject.MaxInt / 1000;
               if (10.0 > clonedHakeiParam.PeakSlope)
               {
                  clonedHakeiParam.PeakSlope = 10;
               }
               for (short i = 0; i < consNum; i++)
               {
                  List<MassPeakTable> peakDataListTemp = new List<MassPeakTable>();
                  ret = CalcFuncWrapper.CalcMS_PeakIntegration(clonedHakeiParam,
                                          clonedHakeiParam.MinCountMode,
                                          mcPeakPickProgList_,
                                          mcPeakPickProgForDataList,
                                          colPerformParam,
                                          massChromatogramObject,
                                          peakDataListTemp);
                  // A failed integration ends the search and its status is returned, while peaks
                  // kept from earlier attempts stay in peakDataList.
                  if (Tool.Failed(ret))
                  {
                     break;
                  }
                  temp = peakDataListTemp.Count;
                  if (1 <= temp)
                  {
                     // A nonempty result replaces the kept one if it is the first, if it has a
                     // smaller surplus, or if it has a smaller shortfall while no surplus result
                     // has been kept (sMinDiff becomes 0 once one is). Results with zero peaks are
                     // never kept.
                     if (32767 == sExpValueCount ||
                        (0 <= (temp - clonedHakeiParam.IntegMinPeaks) && (temp - clonedHakeiParam.IntegMinPeaks) < sExpValueCount ||
                        ((0 < sMinDiff) && 0 > (temp - clonedHakeiParam.IntegMinPeaks) && Math.Abs(temp - clonedHakeiParam.IntegMinPeaks) < sMinDiff)))
                     {
                        // A result with the same count as the kept one is ignored, so the first
                        // list with a given count wins.
                        if (peakDataCount != temp)
                        {
                           peakDataCount = temp;
                           peakDataList = peakDataListTemp;
                           if (0 <= temp - clonedHakeiParam.IntegMinPeaks)
                           {
                              sExpValueCount = (short)(temp - clonedHakeiParam.IntegMinPeaks);
                              sMinDiff = 0;
                           }
                           else
                           {
                              sMinDiff = (short)Math.Abs(temp - clonedHakeiParam.IntegMinPeaks);
                           }
                        }
                     }
                  }
                  // Steering uses the kept count, not this attempt's. Too many peaks doubles the
                  // slope, too few halves it, and an exact match or a change of direction stops
                  // the search. Example: IntegMinPeaks 3 and MaxInt 50000 give slope 50; 8 peaks
                  // are kept and the slope becomes 100; a next result of 3 peaks has surplus 0 and
                  // ends the search.
                  if (0 < (peakDataCount - clonedHakeiParam.IntegMinPeaks))
                  {
                     if (0 == overDiffCount)
                     {
                        break;
                     }
                     clonedHakeiParam.PeakSlope *= 2;
                     overDiffCount = 1;
                  }
                  else if (0 <= (peakDataCount - clonedHakeiParam.IntegMinPeaks))
                  {
                     break;
                  }
                  else
                  {
                     if (1 == overDiffCount)
                     {
                        break;
                     }
                     clonedHakeiParam.PeakSlope /= 2;
                     overDiffCount = 0;
                  }
               }
               // Only a kept list with a surplus is trimmed, and here peakDataCount equals
               // peakDataList.Count. The IntegMinPeaks most important peaks are chosen, fixed
               // peaks may be added, and the result ends in retention-time order.
               if (peakDataCount > clonedHakeiParam.IntegMinPeaks)
               {
                  //重要度(面積 or 高さ)からピーク個数分ソート
                  short i;
                  // Partial bubble sort: each outer pass floats the largest remaining Area
                  // (IntegMode 1) or Height (otherwise) to position i, so only the first
                  // IntegMinPeaks positions end up sorted descending. Example: heights 10, 50, 30,
                  // 40, 20 with two wanted give 50, 40 first.
                  for (i = 0; i < peakDataCount && i < clonedHakeiParam.IntegMinPeaks; i++)
                  {
                     for (short j = (short)(peakDataCount - 1); j >= i + 1; j--)
                     {
                        if (1 == clonedHakeiParam.IntegMode)
                        {
                           if (peakDataList[j - 1].Area < peakDataList[j].Area)
                           {
                              MassPeakTable tmp = peakDataList[j - 1];
                              peakDataList[j - 1] = peakDataList[j];
                              peakDataList[j] = tmp;
                           }
                        }
                        else
                        {
                           if (peakDataList[j - 1].Height < peakDataList[j].Height)
                           {
                              MassPeakTable tmp = peakDataList[j - 1];
                              peakDataList[j - 1] = peakDataList[j];
                              peakDataList[j] = tmp;
                           }
                        }
                     }
                  }
                  // setMinPeaks starts at the wanted count and grows by one for each fixed peak
                  // pulled forward.
                  short setMinPeaks = clonedHakeiParam.IntegMinPeaks;
                  // Fixを指定したピークを先頭に求める。
                  if (1 == clonedHakeiParam.AutoDetectManipulation)
                  {
                     // Each peak beyond the chosen ones whose PeakFlag has bit 0x8000 set is
                     // swapped into the next kept slot, so fixed peaks are kept on top of
                     // IntegMinPeaks.
                     for (short j = setMinPeaks; j < peakDataCount; j++)
                     {
                        if (0 != (peakDataList[j].PeakFlag & 0x8000))
                        {
                           MassPeakTable tmp = peakDataList[setMinPeaks];
                           peakDataList[setMinPeaks] = peakDataList[j];
                           peakDataList[j] = tmp;
                           setMinPeaks++;
                        }
                     }
                  }
                  //リテンションタイムソート
                  for (short j = 1; j < setMinPeaks; j++)
                  {
                     for (short k = (short)(setMinPeaks - 1); k >= j; k--)
                     {
                        if (peakDataList[k - 1].Rt > peakDataList[k].Rt)
                        {
                           MassPeakTable tmp = peakDataList[k - 1];
                           peakDataList[k - 1] = peakDataList[k];
                           peakDataList[k] = tmp;
                        }
                     }
                  }
                  peakDataCount = setMinPeaks;
                  //任意の個数以上のピーク情報を削除する。
                  peakDataList.RemoveRange((int)peakDataCount, (int)(peakDataList.Count - peakDataCount));
               }
            }
            else
            {
               // Without the automatic search, a single integration writes straight into
               // peakDataList.
               ret = CalcFuncWrapper.CalcMS_PeakIntegration(clonedHakeiParam,
                                    clonedHakeiParam.MinCountMode,
                                    mcPeakPickProgList_,
                                    mcPeakPickProgForDataList,
                                    colPerformParam,
                                    massChromatogramObject,
                                    peakDataList);
            }

            if (MassType.GCMS == massType)
            {
               /* Massクロマトの場合はScanがIntgされた時はDetectorIDで判断しない */
               massChromatogramObject.DetectorID = detectorID_bak;
            }

            if (Tool.Succeeded(ret))
            {
               // For combined chromatograms, each peak's Segment and EventNo are reset from the
               // peak's own retention time.
               if (massChromatogramObject.IsCombined && null != peakDataList)
               {
                  short pStartSegment = 0;
                  short pEndSegment = 0;
                  short[] orderedEvents = null;
                  // When the data is LabSolutions GC-MS and the parameters report IsSupported(2),
                  // the event order across the chromatogram's start and end segments comes from
                  // the instrument parameters and the total acquisition time.
                  if (Tool.IsLabSolutionsGCMS(massType) && null != massParametersObject && massParametersObject.IsSupported(2))
                  {
                     if (null != massParametersObject)
                     {
                        ret = massRawData.RTimeToSegment(out pStartSegment, massChromatogramObject.StartRT);
                        if (Tool.Succeeded(ret))
                        {
                           ret = massRawData.RTimeToSegment(out pEndSegment, massChromatogramObject.EndRT);
                           if (Tool.Succeeded(ret))
                           {
                              int totalAcqTime = massRawData.GetTotalTime();
                              ret = massParametersObject.GetConnectChromatogramEventInfo(massChromatogramObject.Transition.Segment, massChromatogramObject.Transition.Event, pStartSegment, pEndSegment, totalAcqTime, ref orderedEvents);
                           }
                        }
                     }

                     if (Tool.Succeeded(ret))
                     {
                        // ■ピーク情報
                        // ・セグメントには、連続生成したもののRTがあるセグメントを格納
                        // ・イベント番号には、連続生成したクロマトを抽出した時のイベント番号を格納
                        for (int i = 0; i < peakDataList.Count; i++)
                        {
                           short progSegment;
                           massRawData.RTimeToSegment(out progSegment, peakDataList[i].Rt);
                           peakDataList[i].Segment = progSegment;   /* △連続生成したもの限定 */
                           if (orderedEvents.Count() != 0)
                           {
                              // orderedEvents is indexed by the peak segment's offset from the
                              // start segment; for example, start segment 2 and a peak in segment
                              // 4 read orderedEvents[2].
                              peakDataList[i].EventNo = orderedEvents[peakDataList[i].Segment - pStartSegment];
                           }
                        }
                     }
                  }
                  else
                  {
                     // Otherwise only peaks whose stored segment differs from their retention-time
                     // segment are moved, using the raw data's connected-event map for that
                     // segment. A failed lookup leaves the peak unchanged.
                     for (int j = 0; j < peakDataList.Count; j++)
                     {
                        short actualSegment;
                        massRawData.RTimeToSegment(out actualSegment, peakDataList[j].Rt);
                        if (peakDataList[j].Segment != actualSegment)
                        {
                           Dictionary<short, short> evOrderMaps;
                           ret = massRawData.GetConnectedEventInfo(out evOrderMaps, peakDataList[j].Segment, peakDataList[j].EventNo, actualSegment, actualSegment);
                           if (Tool.Succeeded(ret))
                           {
                              peakDataList[j].Segment = actualSegment;
                              peakDataList[j].EventNo = evOrderMaps[actualSegment];
                           }
                        }
                     }
                  }
               }
               // Base-peak masses are filled in for all peaks. This call's status becomes the
               // return value and replaces any status from the segment mapping above.
               ret = SetBasePeakMassToPeakData(massRawData, spcProcessParam,
                      ref peakDataList, bProfile, massType, massParametersObject);
            }
         }
         return ret;
      }


      /// <summary>
      /// Builds mcPeakPickProgList as a copy of peakPickProgList fitted to the window
      /// comptblStartPTime..comptblEndPTime. Baseline-integration start commands outside the window
      /// are dropped, and a baseline-end command is placed at the window end. When the chromatogram
      /// starts before the window, a baseline-end is inserted at startRT, and a start command at
      /// the window start if user integration is already on there. Insertions are positional, so
      /// the output is in time order only when the input is.
      /// </summary>
      internal static IoModuleResult HakeiSetParameter(out List<TimeProg> mcPeakPickProgList,
                              HakeiParam hakeiParam, List<TimeProg> peakPickProgList,
                              int comptblStartPTime, int comptblEndPTime,
                              long startRT, Generic.MassType massType)
      {
         IoModuleResult ret = IoModuleResult.S_OK;
         CheckResultIntegrate checkResultIntegrate = CheckResultIntegrate.None;

         if (null == hakeiParam || null == peakPickProgList)
         {
            ret = IoModuleResult.E_INVALIDARG;
         }

         mcPeakPickProgList = new List<TimeProg>();

         bool baselineStartCmdOutput = false;
         bool integStartCmdOutput = false;
         bool integEndCmdOutput = false;
         bool userIntegEnabled = false;

         ushort code_BaselineIntegStart;
         ushort code_BaselineEnd;

         code_BaselineIntegStart = Tool.MAKEWORD(5, 5);
         code_BaselineEnd = Tool.MAKEWORD(4, 5);

         // iPreCFinder and AI peak-pick algorithms use their own command codes 0x0600/0x0601
         // instead of the MAKEWORD pair.
         if (PeakPickAlgorithms.iPreCFinder == hakeiParam.PeakPickAlgorithm ||
             PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
         {
            code_BaselineIntegStart = 0x0600;
            code_BaselineEnd = 0x0601;
         }

         if (startRT < comptblStartPTime) /* Startプログラム挿入処理追加 */
         {
            /*-----------------------------------------*/
            /* Startプログラム挿入処理追加 */
            if (0 < peakPickProgList.Count && peakPickProgList[0].Time <= comptblStartPTime)
            {
               for (int i = (peakPickProgList.Count - 1); 0 <= i; i--)
               {
                  if (peakPickProgList[i].Time <= comptblStartPTime)
                  {
                     checkResultIntegrate = CheckUserIntegrateCommand(hakeiParam.PeakPickAlgorithm, peakPickProgList, i);
                     break;
                  }
               }
            }
            userIntegEnabled = ((CheckResultIntegrate.On == checkResultIntegrate) ? true : false);
            /*-----------------------------------------*/

            for (Int16 progCount = 0; progCount <= peakPickProgList.Count; progCount++)
            {
               Int16 prog = ((peakPickProgList.Count == progCount) ? (Int16)(-1) : progCount);

               /*-----------------------------------------*/
               /* Startプログラム挿入処理追加 */
               if (prog < 0 || code_BaselineIntegStart != peakPickProgList[prog].Code ||
                  (peakPickProgList[prog].Time >= comptblStartPTime && peakPickProgList[prog].Time < comptblEndPTime))
               {
                  /*-----------------------------------------*/
                  if (false == baselineStartCmdOutput)
                  {
                     // Example: startRT 100, window 200..500, and commands (150, X), (300, start),
                     // (600, Y), where X and Y are other codes and user integration is off. The
                     // result is (100, end), (150, X), (300, start), (500, end), (600, Y).
                     if (prog < 0 || startRT <= peakPickProgList[prog].Time)
                     {
                        TimeProg insert = new TimeProg();
                        insert.Time = (int)startRT;
                        insert.Data = 0;
                        insert.Code = code_BaselineEnd;
                        mcPeakPickProgList.Add(insert);
                        baselineStartCmdOutput = true;
                     }
                  }
                  if (userIntegEnabled && false == integStartCmdOutput)
                  {
                     if (prog < 0 || comptblStartPTime <= peakPickProgList[prog].Time)
                     {
                        TimeProg insert = new TimeProg();
                        insert.Time = comptblStartPTime;
                        insert.Data = 0;
                        insert.Code = code_BaselineIntegStart;
                        mcPeakPickProgList.Add(insert);
                        integStartCmdOutput = true;
                     }
                  }
                  if (false == integEndCmdOutput)
                  {
                     if (prog < 0 || comptblEndPTime <= peakPickProgList[prog].Time)
                     {
                        TimeProg insert = new TimeProg();
                        insert.Time = comptblEndPTime;
                        insert.Data = 0;
                        insert.Code = code_BaselineEnd;
                        mcPeakPickProgList.Add(insert);
                        integEndCmdOutput = true;
                     }
                  }
                  if (prog >= 0)
                  {
                     TimeProg tmp = new TimeProg();
                     tmp.Time = peakPickProgList[prog].Time;
                     tmp.Data = peakPickProgList[prog].Data;
                     tmp.Code = peakPickProgList[prog].Code;
                     mcPeakPickProgList.Add(tmp);

                  }
               }
            }
         }
         else
         {
            // When the chromatogram starts at or after the window start, no start-side commands
            // are inserted: kept commands are cloned, and one baseline-end at the window end is
            // appended after them.
            for (int i = 0; i < peakPickProgList.Count; i++)
            {
               //ベースライン積分割り込みを禁止する
               /*-----------------------------------------*/
               /* Startプログラム挿入禁止処理追加 */
               if (code_BaselineIntegStart != peakPickProgList[i].Code ||
                     (peakPickProgList[i].Time >= comptblStartPTime && peakPickProgList[i].Time < comptblEndPTime))
               {
                  /*-----------------------------------------*/
                  mcPeakPickProgList.Add(peakPickProgList[i].Clone());
               }
            }
            TimeProg Data = new TimeProg();
            Data.Time = comptblEndPTime;
            Data.Data = 0;
            Data.Code = code_BaselineEnd;
            mcPeakPickProgList.Add(Data);
            // For GC-MS, a second pass with the MAKEWORD codes appends the commands again after
            // that end command, with its own baseline-end inserted at the window end in time
            // order. mcPeakPickProgList therefore holds the commands twice.
            if (MassType.GCMS == massType)
            {
               code_BaselineIntegStart = Tool.MAKEWORD(5, 5);
               code_BaselineEnd = Tool.MAKEWORD(4, 5);
               bool integEndCmdOutput_local = false;
               for (Int16 progCount = 0; progCount <= peakPickProgList.Count; progCount++)
               {
                  Int16 prog = ((peakPickProgList.Count == progCount) ? (Int16)(-1) : progCount);

                  /*-----------------------------------------*/
                  /* Startプログラム挿入処理追加 */
                  if (prog < 0 || code_BaselineIntegStart != peakPickProgList[prog].Code ||
                     (peakPickProgList[prog].Time >= comptblStartPTime && peakPickProgList[prog].Time < comptblEndPTime))
                  {
                     /*-----------------------------------------*/
                     if (false == integEndCmdOutput_local)
                     {
                        if (prog < 0 || comptblEndPTime <= peakPickProgList[prog].Time)
                        {
                           TimeProg insert = new TimeProg();
                           insert.Time = comptblEndPTime;
                           insert.Data = 0;
                           insert.Code = code_BaselineEnd;
                           mcPeakPickProgList.Add(insert);
                           integEndCmdOutput_local = true;
                        }
                     }
                     if (prog >= 0)
                     {
                        TimeProg tmp = new TimeProg();
                        tmp.Time = peakPickProgList[prog].Time;
                        tmp.Data = peakPickProgList[prog].Data;
                        tmp.Code = peakPickProgList[prog].Code;
                        mcPeakPickProgList.Add(tmp);

                     }
                  }
               }

            }
         }
         return ret;
      }

      /// <summary>
      /// Scans backward from searchIndex to the nearest baseline-integration start or end command
      /// and returns On or Off for whichever comes first, or None when neither occurs. The codes
      /// follow the same algorithm choice as HakeiSetParameter, and searchIndex must be a valid
      /// index.
      /// </summary>
      private static CheckResultIntegrate CheckUserIntegrateCommand(PeakPickAlgorithms peakPickAlgorithm, List<TimeProg> peakPickProgList, int searchIndex)
      {
         CheckResultIntegrate ret = CheckResultIntegrate.None;
         ushort code_BaselineIntegStart;
         ushort code_BaselineEnd;

         code_BaselineIntegStart = Tool.MAKEWORD(5, 5);
         code_BaselineEnd = Tool.MAKEWORD(4, 5);
         if (PeakPickAlgorithms.iPreCFinder == peakPickAlgorithm ||
             PeakPickAlgorithm.IsAIPeakPickAlgorithm(peakPickAlgorithm))
         {
            code_BaselineIntegStart = 0x0600;
            code_BaselineEnd = 0x0601;
         }
         for (int i = searchIndex; i >= 0; i--)
         {
            if (code_BaselineIntegStart == peakPickProgList[i].Code)
            {
               ret = CheckResultIntegrate.On;
               break;
            }
            else if (code_BaselineEnd == peakPickProgList[i].Code)
            {
               ret = CheckResultIntegrate.Off;
               break;
            }
         }

         return ret;
      }

      /// <summary>
      /// Sets the peak table's delay time for compId from the file's LSSDataLoadFormatObject, which
      /// is looked up by its type name. Non-GC-MS data use the calculated LCMS detector delay and
      /// GC-MS data use 0. Without that object nothing is set and E_FAIL is returned.
      /// </summary>
      private IoModuleResult SetDelayTimeForPeakTable(Int16 compId)
      {
         IoModuleResult ret = IoModuleResult.E_FAIL;
         int calculatedDelayTime = 0;

         LSSDataLoadFormat.LSSDataLoadFormatObject lssDataLoadFormatObject
            = (LSSDataLoadFormat.LSSDataLoadFormatObject)this._fileObj.GetLssStgObject(
               typeof(LSSDataLoadFormat.LSSDataLoadFormatObject).ToString());
         if (null != lssDataLoadFormatObject)
         {
            MassType massType = this._fileObj.GetMassType();
            if (MassType.GCMS != massType)
            {
               ret = lssDataLoadFormatObject.GetCalculatedDelaytime(out calculatedDelayTime, DetectorNumber.LCMS);
            }
            else
            {
               ret = IoModuleResult.S_OK;
            }
         }
         if (Tool.Succeeded(ret))
         {
            // Only the delay time and compId carry values; the remaining arguments are passed as
            // 0.
            ret = this._peakTableObject.SetDelayTime(calculatedDelayTime, 0, 0, 0, 0, 0, 0, 0, compId, 0);
         }
         return ret;
      }
   }
}
