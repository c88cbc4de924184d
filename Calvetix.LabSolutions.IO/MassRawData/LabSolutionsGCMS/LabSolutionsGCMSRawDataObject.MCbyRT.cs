using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        #region override method
        /// <summary>
        /// gets all data points in specified mass and time range
        /// </summary>
        /// <param name="massChrom">destination buffer</param>
        /// <param name="startRT">start RT[msec]</param>
        /// <param name="endRT">end RT[msec]</param>
        /// <param name="rt">target RT[msec]</param>
        /// <param name="mzTrans">target precursor ion value and target product ion value</param>
        /// <returns>error code</returns>
        public override IoModuleResult GetMCbyRT(MassChromatogramObject massChrom, int startRT, int endRT, int rt, MzTransition mzTrans)
        {
            //結果
            IoModuleResult resultCode;
            //ディレイタイムを取得
            resultCode = this._labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();
            // When the delay time cannot be read, no extraction runs and that error code is
            // returned.
            if (resultCode.Succeeded() == true)
            {
                //ディレイタイムを減算して、目的時間を算出する
                startRT = this._labsolutionsgcmsRawDataMain.SubDelayTime(startRT);
                // All three times go through the same delay shift before the helper runs, so the
                // helper always receives start, end and target on one time base; shifting only
                // some of them would compare mixed bases.
                endRT = this._labsolutionsgcmsRawDataMain.SubDelayTime(endRT);
                rt = this._labsolutionsgcmsRawDataMain.SubDelayTime(rt);

                //抽出チェック
                resultCode = GetMCbyRTHelper(massChrom, startRT, endRT, rt, mzTrans);

                // The shift back runs only when extraction succeeded, so on failure the buffer
                // keeps whatever times the helper left in it.
                if (resultCode.Succeeded() == true)
                {
                    //ディレイタイムを加算して、ChromObjectクラスのStartRT, EndRT,マススペクトルのtRTを
                    //保持している全プロパティの値をオリジナルに戻す。
                    this._labsolutionsgcmsRawDataMain.ShiftChromWithDelayTime(massChrom);
                }
            }
            return resultCode;
        }
        #endregion
    }
}
