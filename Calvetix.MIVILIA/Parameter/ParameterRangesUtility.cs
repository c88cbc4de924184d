/*
 * Maps a voltage identifier to the volt range that bounds it, so callers get limits without
 * branching themselves.
 */
using Calvetix.MIVILIA.Device;
using System;

namespace Calvetix.MIVILIA.Parameter
{
	/// <summary>
	/// パラメータのレンジを取得するユーティリティクラス
	/// </summary>
	public static class ParameterRangesUtility
    {
		/// <summary>
		/// MSNTVoltageIDからParameterRange_Vを得る
		/// </summary>
		public static ParameterRangeImpl<double> GetParameterRange_V(MSNTVoltageID voltageID)
		{
			// Lens4Bias yields the Lens4Voltage range; any unmapped identifier throws
			// ArgumentException.
			if (voltageID == MSNTVoltageID.PrerodBias)
				return ParameterRanges.PrerodBias_V;
			else if (voltageID == MSNTVoltageID.MainrodBias)
				return ParameterRanges.MainrodBias_V;
			else if (voltageID == MSNTVoltageID.Lens4Bias)
				return ParameterRanges.Lens4Voltage_V;
			else
				throw new ArgumentException();
		}
    }

}
