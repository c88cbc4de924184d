using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
    internal partial class LabSolGcmsSqRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// M/Z Ext Chromatogramを取得し、chromに格納する。
        /// このChromatogramはRawDataオブジェクト内で加工済みなので、
        /// 結果を返すだけでよい。
        /// </summary>
        /// <param name="chrom">[OUT] 抽出したクロマトを格納するオブジェクト</param>
        /// <param name="startRT">[IN] 抽出するクロマトの開始時刻</param>
        /// <param name="endRT">[IN] 抽出するクロマトの終了時刻</param>
        /// <param name="micPageId">[IN] 実際にユーザーが使用するPageID（だが、スペクトルCTFはSIMでも range3 を使用することに注意）</param>
        /// <param name="eventNo">[IN] IntervalNoイベントのときのIntervalNo関連の設定を使用する場合に必要となるIntervalNo（ @sa NeedChangeIntervalNoFile() ）0 にすることで、既存webのgetmicと同じ感じになる</param>
        /// <returns></returns>
        public override IoModuleResult GetMIC(MassChromatogramObject chrom, int startRT, int endRT, int micPageId, short eventNo)
        {
            // The delay time must be read first: SubDelayTime and ShiftChromWithDelayTime below
            // both rely on it, and if reading it fails nothing is extracted and that failure
            // result is returned.
            var result = _labsolgcmssqRawDataMain.GetMSDetectorDelayTime();
            if (Tool.Succeeded(result))
            {
                // The requested window is in displayed time; both ends are moved by the detector
                // delay so the raw data is searched at the matching times.
                startRT = _labsolgcmssqRawDataMain.SubDelayTime(startRT);
                endRT = _labsolgcmssqRawDataMain.SubDelayTime(endRT);
                result = GetMICHelper(chrom, startRT, endRT, micPageId, eventNo);
                if (Tool.Succeeded(result))
                {
                    // The shift runs only after a successful extraction, moving the chromatogram
                    // back onto the displayed time axis.
                    _labsolgcmssqRawDataMain.ShiftChromWithDelayTime(chrom);
                }
            }
            return result;
        }
    }
}
