/*
 * Collects the inputs an MS concentration calculation needs and checks that they fit together:
 * quantitation and QC check parameters, the compound table, one limit parameter per compound, the
 * group table and the calibration curve output. The constructor requires compounds and groups to
 * be numbered 1..n in list order. It also requires exactly as many limit parameters as compounds,
 * so list index i-1 always belongs to ID i. The extension method reads each piece from a method
 * object and throws InvalidOperationException at the first failed read. It passes null for the
 * retention index parameter, which is the one input the constructor does not null-check.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using System;
using System.Collections.Generic;
using System.Linq;
using static Calvetix.LabSolutions.IO.Generic.Tool;

namespace Calvetix.LabSolutions.IO.Processing
{
	/// <summary>
	/// MS定量計算に用いるパラメータ
	/// </summary>
	public class ConcentrationCalculationParameterMs
	{
		/// <summary>
		/// ConcentrationCalculationParameterMsのコンストラクタ
		/// </summary>
		/// <param name="quantitationParam">定量計算パラメータ</param>
		/// <param name="qcCheckParam">QCチェックパラメータ</param>
		/// <param name="retentionIndexParam">Retention Index</param>
		/// <param name="compounds">化合物テーブル</param>
		/// <param name="limitsParameters">LimitParameters</param>
		/// <param name="groups">Group Table、グループリストを持たない手法では空にすること</param>
		/// <param name="calibrationCurveOutput">校正曲線情報</param>
		public ConcentrationCalculationParameterMs(
			QuantitationParam quantitationParam,
			QCCheckParam qcCheckParam,
			RetentionIndexParam retentionIndexParam,
			IReadOnlyList<MassCompoundTable> compounds,
			IReadOnlyList<LimitParameter> limitsParameters,
			IReadOnlyList<MassGroupTable> groups,
			CalibrationCurveOutputMs calibrationCurveOutput)
		{
			// A null quantitation or QC check parameter throws at once, before the compound list
			// is examined.
			this.QuantitationParam = (quantitationParam ?? throw new ArgumentNullException(nameof(quantitationParam)));
			this.QcCheckParam = (qcCheckParam ?? throw new ArgumentNullException(nameof(qcCheckParam)));

			if (compounds == null) { throw new ArgumentNullException(nameof(compounds)); }
			// Compound IDs must equal their 1-based position. For example, IdNo values [1, 2, 4]
			// pass i=1 and i=2 but fail at i=3, because compounds[2].IdNo is 4. An empty list
			// passes.
			for (int i = 1; i <= compounds.Count; i++)
			{
				if (i != compounds[i - 1].IdNo)
				{
					throw new ArgumentException("Compound ID and index mismatch", nameof(compounds));
				}
			}

			this.Compounds = compounds;
			this.LimitsParameters = (limitsParameters ?? throw new ArgumentNullException(nameof(limitsParameters)));

			// Limit parameters are matched to compounds by position only, so the counts must be
			// equal. Three compounds with two limit parameters throw here.
			if (compounds.Count != limitsParameters.Count)
			{
				throw new ArgumentException("Compounds and LimitsParameters count mismatch");
			}

			if (groups == null) { throw new ArgumentNullException(nameof(groups)); }
			// Groups follow the same 1..n rule as compounds. An empty list passes, which is what a
			// method without a group list supplies.
			for (int i = 1; i <= groups.Count; i++)
			{
				if (i != groups[i - 1].GroupId)
				{
					throw new ArgumentException("Group ID and index mismatch", nameof(groups));
				}
			}

			this.Groups = groups;

			// The retention index parameter is stored without a null check and may be null, as the
			// helper below passes.
			this.RetentionIndexParam = retentionIndexParam;
			this.CalibrationCurveOutput = calibrationCurveOutput ?? throw new ArgumentNullException(nameof(calibrationCurveOutput));
		}

		/// <summary>
		/// 定量パラメータ
		/// </summary>
		public QuantitationParam QuantitationParam { get; }

		/// <summary>
		/// QCチェックパラメータ
		/// </summary>
		public QCCheckParam QcCheckParam { get; }

		/// <summary>
		/// Retention Indexパラメータ
		/// </summary>
		public RetentionIndexParam RetentionIndexParam { get; }

		/// <summary>
		/// リストテーブル
		/// </summary>
		public IReadOnlyList<MassCompoundTable> Compounds { get; }

		/// <summary>
		/// LimitsParameters
		/// </summary>
		public IReadOnlyList<LimitParameter> LimitsParameters { get; }

		/// <summary>
		/// グループリスト
		/// </summary>
		public IReadOnlyList<MassGroupTable> Groups { get; }

		/// <summary>
		/// 校正曲線情報
		/// </summary>
		public CalibrationCurveOutputMs CalibrationCurveOutput { get; }
	}

	/// <summary>
	/// <see cref="ConcentrationCalculationParameterMs"/> class の拡張メソッド
	/// </summary>
	public static class ConcentrationCalculationParameterMsHelper
	{
		/// <summary>
		/// MSの定量計算に必要なパラメータ <see cref="ConcentrationCalculationParameterMs"/> を取得する拡張メソッド
		/// </summary>
		/// <param name="methodObj">MethodObject</param>
		/// <returns>定量計算に必要なパラメータクラス <see cref="ConcentrationCalculationParameterMs"/></returns>
		public static ConcentrationCalculationParameterMs GetConcentrationCalculationParameterMs(
			this Method.MethodObject methodObj)
		{
			// Each call below overwrites errCode, and Failed decides whether that call's result
			// stops the build.
			var errCode = IoModuleResult.S_OK;

			// The explicit cast throws InvalidCastException if the returned object is of another
			// type. This object supplies the QC check and per-compound peak-pick parameters.
			MassDataProcObject methodMsStg = (MassDataProcObject)methodObj.GetLssStgObject(
				className: "Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");

			errCode = methodObj.MS.GetQuantitativeParameters(out var quantitationParam);
			if (Failed(errCode))
			{
				throw new InvalidOperationException($"Failed to get quantitative parameters: {errCode}");
			}

			errCode = methodObj.MS.GetCompoundTable(out var compoundTable, 1, -1, false);
			if (Failed(errCode))
			{
				throw new InvalidOperationException($"Failed to get compound table: {errCode}");
			}

			// This count drives the peak-pick loop, so the limit list gets exactly one entry per
			// compound, which satisfies the constructor's count check.
			int compoundCount = compoundTable.Count;

			var groupList = new List<MassGroupTable>();
			// The group table is read only when groups exist. Otherwise the empty list is passed
			// on, which the constructor's ID check accepts.
			if (methodObj.MS.GetGroupCount() > 0)
			{
				errCode = methodObj.MS.GetGroupTable(out groupList, 1, -1);
				if (Failed(errCode))
				{
					throw new InvalidOperationException($"Failed to get group table: {errCode}");
				}
			}

			errCode = methodMsStg.GetQCCheckParam(out var qcCheckParam);
			if (Failed(errCode))
			{
				throw new InvalidOperationException($"Failed to get QC check parameters: {errCode}");
			}

			var limitsParam = new List<LimitParameter>();
			// Compounds are addressed by 1-based number, so limitsParam[i-1] holds compound i's
			// limits, matching the constructor's rule that index i-1 is ID i.
			for (short i = 1; i <= compoundCount; i++)
			{
				errCode = methodMsStg.GetPeakPickParam(out var hakeiParam, i);
				if (Failed(errCode))
				{
					throw new InvalidOperationException($"Failed to get peak pick parameters for compound {i}");
				}

				var limitParameter = hakeiParam.GetLimitParameter();
				limitsParam.Add(limitParameter);
			}

			// The quantitation and QC check parameters are passed through their Clone methods, and
			// the retention index argument is null. The constructor still validates compound and
			// group numbering, so an out-of-order table from the method object throws
			// ArgumentException here.
			return new ConcentrationCalculationParameterMs(
				quantitationParam.Clone(),
				qcCheckParam.Clone(),
				null,
				compoundTable,
				limitsParam,
				groupList,
				methodObj.GetCalibrationCurveOutputMs());
		}
	}
}
