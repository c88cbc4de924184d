/*
 * Gathers the inputs an LC/GC-PDA concentration calculation needs into one object and builds it
 * from a detector. The extension method reads the quantitation parameters, compound table and
 * grouping table straight from the detector. It derives one limit parameter per channel from that
 * channel's HakeiParam and asks CalibrationCurveOutputLcGcPdaHelper for the calibration curve
 * output. The constructor rejects any null input, and all properties are get-only, so the object
 * does not change after construction.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.LSSDataProc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Processing
{
	/// <summary>
	/// LC/GC-PDA定量計算に用いるパラメータ
	/// </summary>
	public class ConcentrationCalculationParameterLcGcPda
	{
		/// <summary>
		/// ConcentrationCalculationParameterLcGcPdaのコンストラクタ
		/// </summary>
		/// <param name="quantitationParam">定量計算パラメータ</param>
		/// <param name="compoundTable">化合物テーブル</param>
		/// <param name="limitParameters">Limit Parameters (チャンネル番号 -> LimitParameter)</param>
		/// <param name="groupingTableParam">Grouping table parameter</param>
		/// <param name="calibrationCurveOutput">校正曲線情報</param>
		public ConcentrationCalculationParameterLcGcPda(
			QuantitationParam quantitationParam,
			LSSCompoundTable compoundTable,
			IReadOnlyDictionary<short, LimitParameter> limitParameters,
			LSSGroupingTableParam groupingTableParam,
			CalibrationCurveOutputLcGcPda calibrationCurveOutput)
		{
			// Every argument is required, and a null throws ArgumentNullException with the
			// argument's name. Code reading these properties can therefore rely on them being
			// non-null.
			this.QuantitationParam = (quantitationParam ?? throw new ArgumentNullException(nameof(quantitationParam)));
			this.CompoundTable = (compoundTable ?? throw new ArgumentNullException(nameof(compoundTable)));
			this.LimitParameters = (limitParameters ?? throw new ArgumentNullException(nameof(limitParameters)));
			this.GroupingTableParam = (groupingTableParam ?? throw new ArgumentNullException(nameof(groupingTableParam)));
			this.CalibrationCurveOutput = (calibrationCurveOutput ?? throw new ArgumentNullException(nameof(calibrationCurveOutput)));
		}

		/// <summary>
		/// 定量計算パラメータ
		/// </summary>
		public QuantitationParam QuantitationParam { get; }

		/// <summary>
		/// LSS化合物テーブル
		/// </summary>
		public LSSCompoundTable CompoundTable { get; }

		/// <summary>
		/// リミットパラメーター
		/// </summary>
		public IReadOnlyDictionary<short, LimitParameter> LimitParameters { get; }
		/// <summary>
		/// Grouping table parameter taken from the detector; like the other properties it is
		/// non-null after construction.
		/// </summary>
		public LSSGroupingTableParam GroupingTableParam { get; }

		/// <summary>
		/// 校正曲線情報
		/// </summary>
		public CalibrationCurveOutputLcGcPda CalibrationCurveOutput { get; }
	}

	/// <summary>
	/// <see cref="ConcentrationCalculationParameterLcGcPda"/> class の拡張メソッド
	/// </summary>
	public static class CalculateConcentrationParameterLcGcPdaHelper
	{
		/// <summary>
		/// 定量計算に用いる定量パラメータ <see cref="ConcentrationCalculationParameterLcGcPda"/> を取得する拡張メソッド
		/// </summary>
		/// <param name="detector"></param>
		/// <returns></returns>
		public static ConcentrationCalculationParameterLcGcPda GetConcentrationCalculationParameterLcGcPda(
			this LSSDataProcObject.Detector detector)
		{
			// The map is keyed by channel number cast to short and covers every channel, including
			// extracted chromatograms. If two channels share a number, ToDictionary throws
			// ArgumentException before anything else is built.
			var limitParameters = detector.Channels.ToDictionary(
				keySelector: ch => (short)ch.No,
				elementSelector: ch => ch.HakeiParam.GetLimitParameter());

			// The calibration curve output comes from the same detector, so it describes the same
			// channels and compounds as the tables passed below.
			var calibrationCurveOutput = CalibrationCurveOutputLcGcPdaHelper.GetCalibrationCurveInfoLcGcPda(detector);

			// The constructor repeats the null checks, so a detector missing any of these tables
			// fails here with ArgumentNullException.
			return new ConcentrationCalculationParameterLcGcPda(
				detector.QuantitationParam,
				detector.CompoundTable,
				limitParameters,
				detector.GroupingTableParam,
				calibrationCurveOutput);
		}
	}
}
