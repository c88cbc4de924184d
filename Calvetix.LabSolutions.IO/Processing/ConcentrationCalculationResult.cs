/*
 * Holds the outcome of a concentration calculation for one detector: its channels' peak tables by
 * channel number, the compound result table and the grouping result table. There are two forms,
 * one for 2D detectors with LSS peak tables and one for PDA detectors with PDA peak tables. Each
 * helper has two entry points. The DataObject overload finds the data detector matching a method
 * detector and returns null if there is none. Otherwise it defers to the Detector overload, which
 * checks the detector kind and builds the result from the non-extracted channels. Constructors
 * reject null inputs, and properties are get-only.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.LSSDataProc;
using System;
using System.Collections.Generic;
using System.Linq;
using Detector = Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject.Detector;

namespace Calvetix.LabSolutions.IO.Processing
{
	/// <summary>
	/// Result of a 2D detector's calculation. Peak tables are keyed by channel number.
	/// </summary>
	public class ConcentrationCalculationResultLcGc2D
	{
		/// <summary>
		/// ConcentrationCalculationResultLcGc2Dのコンストラクタ
		/// </summary>
		/// <param name="peakTables">ピークテーブル</param>
		/// <param name="compoundResultTable">化合物結果テーブル</param>
		/// <param name="groupingResultTable">グループ化結果テーブル</param>
		public ConcentrationCalculationResultLcGc2D(
			IReadOnlyDictionary<short, LSSPeakTable> peakTables,
			LSSCompoundResultTable compoundResultTable,
			LSSGroupingResultTable groupingResultTable)
		{
			// All three inputs are required; a null throws ArgumentNullException.
			this.PeakTables = (peakTables ?? throw new ArgumentNullException(nameof(peakTables)));
			this.CompoundResultTable = (compoundResultTable ?? throw new ArgumentNullException(nameof(compoundResultTable)));
			this.GroupingResultTable = (groupingResultTable ?? throw new ArgumentNullException(nameof(groupingResultTable)));
		}

		/// <summary>
		/// LSSピークテーブル
		/// </summary>
		public IReadOnlyDictionary<short, LSSPeakTable> PeakTables { get; }

		/// <summary>
		/// LSS化合物結果テーブル
		/// </summary>
		public LSSCompoundResultTable CompoundResultTable { get; }

		/// <summary>
		/// グループ化結果テーブル
		/// </summary>
		public LSSGroupingResultTable GroupingResultTable { get; }
	}

	public static class ConcentrationCalculationResultLcGc2DHelper
	{
		/// <summary>
		/// Bridges from a data file to a result: a method detector selects which of the file's
		/// detectors to read.
		/// </summary>
		public static ConcentrationCalculationResultLcGc2D GetConcentrationCalculationResultLcGc2D(
			this DataObject dataObject,
			Detector methodDetector)
		{
			if (dataObject == null)
			{
				throw new ArgumentNullException(nameof(dataObject));
			}

			if (methodDetector == null)
			{
				throw new ArgumentNullException(nameof(methodDetector));
			}

			// The null-conditional operator turns a missing data processing object into null. As a
			// result, both a missing processing object and a missing matching detector end in the
			// null return below rather than an exception.
			var LSSDataDetector = dataObject.LSSData.GetDataProcObject()?.TryGetDataDetector(methodDetector);
			if (LSSDataDetector == null)
			{
				return null;
			}

			// The matched detector still has to be 2D, or the overload below throws.
			return LSSDataDetector.GetConcentrationCalculationResultLcGc2D();
		}

		public static ConcentrationCalculationResultLcGc2D GetConcentrationCalculationResultLcGc2D(
			this Detector dataDetector)
		{
			if (dataDetector == null)
			{
				throw new ArgumentNullException(nameof(dataDetector));
			}

			// A detector of the wrong kind throws ArgumentException rather than returning null.
			// This differs from the missing-detector case in the DataObject overload.
			if (!dataDetector.Is2D)
			{
				throw new ArgumentException("Detector is not a 2D detector.", nameof(dataDetector));
			}

			// Extracted chromatogram channels are left out, so the dictionary holds only the
			// remaining channels, keyed by number cast to short. Duplicate numbers among those
			// channels make ToDictionary throw ArgumentException.
			return new ConcentrationCalculationResultLcGc2D(
				dataDetector.Channels
				.Where(ch => !ch.IsExtractedChrom)
				.ToDictionary(
					keySelector: ch => (short)ch.No,
					elementSelector: ch => ch.LSSPeakTable),
				dataDetector.CompoundResults,
				dataDetector.GroupingResultTable);
		}
	}

	/// <summary>
	/// PDA counterpart of the 2D result. It differs only in holding PDA peak tables per channel.
	/// </summary>
	public class ConcentrationCalculationResultPda
	{
		/// <summary>
		/// ConcentrationCalculationResultPdaのコンストラクタ
		/// </summary>
		/// <param name="peakTables">ピークテーブル</param>
		/// <param name="compoundResultTable">化合物結果テーブル</param>
		public ConcentrationCalculationResultPda(
			IReadOnlyDictionary<short, PDAPeakTable> peakTables,
			LSSCompoundResultTable compoundResultTable,
			LSSGroupingResultTable groupingResultTable)
		{
			// Each input is required, including the grouping result table, which has no XML doc
			// entry.
			this.PeakTables = (peakTables ?? throw new ArgumentNullException(nameof(peakTables)));
			this.CompoundResultTable = (compoundResultTable ?? throw new ArgumentNullException(nameof(compoundResultTable)));
			this.GroupingResultTable = (groupingResultTable ?? throw new ArgumentNullException(nameof(groupingResultTable)));
		}

		/// <summary>
		/// ピークテーブル
		/// </summary>
		public IReadOnlyDictionary<short, PDAPeakTable> PeakTables { get; }

		/// <summary>
		/// LSS化合物結果テーブル
		/// </summary>
		public LSSCompoundResultTable CompoundResultTable { get; }

		/// <summary>
		/// Grouping result table taken from the detector; non-null after construction.
		/// </summary>
		public LSSGroupingResultTable GroupingResultTable { get; }
	}

	public static class ConcentrationCalculationResultPdaHelper
	{
		public static ConcentrationCalculationResultPda GetConcentrationCalculationResultPda(
			this DataObject dataObject,
			Detector methodDetector)
		{
			if (dataObject == null)
			{
				throw new ArgumentNullException(nameof(dataObject));
			}

			if (methodDetector == null)
			{
				throw new ArgumentNullException(nameof(methodDetector));
			}

			// As in the 2D helper, a missing processing object or matching detector returns null.
			var LSSDataDetector = dataObject.LSSData.GetDataProcObject()?.TryGetDataDetector(methodDetector);
			if (LSSDataDetector == null)
			{
				return null;
			}

			return LSSDataDetector.GetConcentrationCalculationResultPda();
		}

		public static ConcentrationCalculationResultPda GetConcentrationCalculationResultPda(
			this Detector dataDetector)
		{
			if (dataDetector == null)
			{
				throw new ArgumentNullException(nameof(dataDetector));
			}

			// Only PDA detectors are accepted; any other kind throws ArgumentException.
			if (!dataDetector.IsPDA)
			{
				throw new ArgumentException("Detector is not a PDA detector.", nameof(dataDetector));
			}

			// Extracted chromatogram channels are excluded, and each remaining channel's PDA peak
			// table is stored as returned, without Clone.
			return new ConcentrationCalculationResultPda(
				dataDetector.Channels
				.Where(ch => !ch.IsExtractedChrom)
				.ToDictionary(
					keySelector: ch => (short)ch.No,
					elementSelector: ch => ch.PDAPeakTable),
				dataDetector.CompoundResults,
				dataDetector.GroupingResultTable);
		}
	}
}
