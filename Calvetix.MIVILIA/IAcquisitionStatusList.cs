/*
 * Looks up status curves by type; Contains tests whether a type is present.
 */
namespace Calvetix.MIVILIA
{
	public interface IAcquisitionStatusList
	{
		bool Contains(AcquisitionStatusCurveType type);

		IAcquisitionStatusCurve this[AcquisitionStatusCurveType type]
		{
			get;
		}
	}
}
