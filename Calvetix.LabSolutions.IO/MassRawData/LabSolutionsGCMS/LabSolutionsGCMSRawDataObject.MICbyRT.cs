/*
 * Computes a hydrogen compensation ratio from the spectrum form, and extracts a mass chromatogram
 * over a retention-time range that accounts for MS detector delay. GetMICbyRT converts the range
 * and target time with SubDelayTime, extracts through GetMICbyRTHelper, then applies
 * ShiftChromWithDelayTime to the result.
 */
using Calvetix.LabSolutions.IO.Generic;
using System;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// GetSpcForm関数を実行して水素補正値を取得する
        /// </summary>
        /// <param name="dHComp">[OUT]水素補正値</param>
        private IoModuleResult GetHydrogenCompensation(ref double dHComp)
        {
            Calvetix.LabSolutions.IO.MassDataLoadFormat.MassSpcForm spcForm;
            // Starts at the neutral 1.0, so a failed lookup or a null form leaves no scaling.
            dHComp = 1.0;

            IoModuleResult ires = this._labsolutionsgcmsRawDataMain.GetSpcForm(out spcForm);
            if (ires.Failed())
            {
                return ires;
            }

            if (spcForm != null)
            {
                // The ratio is used only when the compensation flag is set and both values are
                // positive, which also rules out dividing by zero; for example, HcompReal 2.0 over
                // HcompInt 4.0 gives 0.5.
                if ((spcForm.ProcFlag & MassDataLoadFormat.MassSpcForm.SPC_PROC_HCOMPENSE) != 0 &&
                   spcForm.HcompInt > 0.0 && spcForm.HcompReal > 0.0)
                {
                    dHComp = spcForm.HcompReal / spcForm.HcompInt;
                }
                else
                {
                    dHComp = 1.0;
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// MS検出器の遅延時間を考慮して、保持時間の範囲を指定してマスクロマトグラムを抽出する（MassRawDataObject.cs参照）
        /// </summary>
        /// <param name="chrom">抽出したクロマトグラムを受け取るオブジェクト</param>
        public override IoModuleResult GetMICbyRT(MassChromatogramObject chrom, int startRT, int endRT, int rt, int micPageId, Int16 eventNo)
        {
            IoModuleResult ires = this._labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            if (ires.Succeeded())
            {
                // All three times are converted before extraction, and the chromatogram is shifted
                // only after extraction succeeds.
                startRT = this._labsolutionsgcmsRawDataMain.SubDelayTime(startRT);
                endRT = this._labsolutionsgcmsRawDataMain.SubDelayTime(endRT);
                rt = this._labsolutionsgcmsRawDataMain.SubDelayTime(rt);
                ires = this.GetMICbyRTHelper(chrom, startRT, endRT, rt, micPageId, eventNo);
                if (ires.Succeeded())
                {
                    // 遅延時間を設定する
                    this._labsolutionsgcmsRawDataMain.ShiftChromWithDelayTime(chrom);
                }
            }
            // Returns the delay lookup failure without extracting, or otherwise the extraction
            // result.
            return ires;
        }
    }
}
