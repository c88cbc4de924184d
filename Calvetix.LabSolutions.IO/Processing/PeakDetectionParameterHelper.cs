/*
 * Builds a PeakDetectionParameter from a channel as an extension method, copying the channel's
 * analysis parameters and taking the quantitation setting and column performance parameters from
 * its detector.
 */
using Calvetix.LabSolutions.IO.Generic;
using static Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject;
using Calvetix.LabSolutions.IO.Processing;

namespace Calvetix.LabSolutions.IO.Processing
{
	/// <summary>
	/// IOモジュール＿ピーク検出に必要なパラメータ取得クラス
	/// </summary>
	public static class PeakDetectionParameterHelper
	{
		/// <summary>
		/// ピーク検出に必要なパラメータを返します。
		/// </summary>
		/// <param name="channel">対象CHのクラス</param>
		/// <returns><see cref="PeakDetectionParameter"/></returns>
		public static PeakDetectionParameter GetPeakDetectionParameter(this Channel channel)
		{
			// The detector is read once and used for two of the properties.
			var detector = channel.Detector;
			var peakDetectionParameter = new PeakDetectionParameter
			{
				// 解析パラメータ
				HakeiParam = channel.HakeiParam,
				// 定量計算する
				QuantitationParamCalcBy = detector.QuantitationParam.CalcBy,
				// 解析条件のタイムプログラム
				MethodTimeProgList = channel.GetTimeProgList(false, PeakPickAlgorithms.Auto),
				// データファイルのタイムプログラム
				DataTimeProgList = channel.GetTimeProgList(true, PeakPickAlgorithms.Auto),
				ColPerformParam = detector.ColPerformParam
			};

			return peakDetectionParameter;
		}
	}
}
