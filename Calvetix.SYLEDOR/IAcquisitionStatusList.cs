/*
 * Read-only lookup of status curves by type, with a presence check to use before indexing.
 */
namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// 取得ステータスカーブリスト
    /// </summary>
    public interface IAcquisitionStatusList
    {
        IAcquisitionStatusCurve this[AcquisitionStatusCurveType type] { get; }

        bool Contains(AcquisitionStatusCurveType type);
    }
}
