/*
 * Declares read-only views over acquired data: a list keyed by AcquisitionStatusCurveType, with
 * Contains to test for a key, yields curves, each an enumerable and index-accessible sequence of
 * IChromatogram blocks.
 */
using System.Collections.Generic;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// 取得データクラス向けインタフェース
    /// </summary>
    public interface IAcquisitionStatusList
    {
        IAcquisitionStatusCurve this[AcquisitionStatusCurveType type]
        {
            get;
        }

        bool Contains(AcquisitionStatusCurveType type);
    }

    /// <summary>
    /// 取得データクラス向けインタフェース
    /// </summary>
    public interface IAcquisitionStatusCurve : IEnumerable<IChromatogram>
    {
        int BlockCount
        {
            get;
        }
        IChromatogram this[int index] {

            get;
        }
    }
}
