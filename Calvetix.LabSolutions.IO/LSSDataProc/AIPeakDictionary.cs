using System.Collections.Generic;
using Calvetix.AIPeakIntegration.LC;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// 機械学習のピーク検出結果を格納するディクショナリ
    /// </summary>
    internal class AIPeakDictionary : Dictionary<AIChromatoID, List<Calvetix.AIPeakIntegration.LC.Peak>>
    {
        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public AIPeakDictionary()
        {
        }
    }
}
