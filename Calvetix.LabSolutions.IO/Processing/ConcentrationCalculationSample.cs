/*
 * Packages per-sample inputs for a concentration calculation: the data object's sample info and
 * AveTime, plus detector-specific peak data. The 2D and PDA helpers take the same path as the
 * result helpers. They find the data detector matching a method detector, return null if there is
 * none, then check the detector kind and collect per-channel peak tables. The MS helper instead
 * walks every data object in an IoModuleObject lazily. It pairs each one with its compound results
 * keyed by ID and its identified peaks. Constructors reject null sample info and peak data;
 * AveTime is stored as given.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.LSSDataProc;
using System;
using System.Collections.Generic;
using System.Linq;
using static Calvetix.LabSolutions.IO.Generic.Tool;
using Detector = Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject.Detector;

namespace Calvetix.LabSolutions.IO.Processing
{
	/// <summary>
	/// Per-sample input for a 2D detector: sample info, AveTime and the LSS peak tables keyed by
	/// channel number.
	/// </summary>
	public class ConcentrationCalculationSampleLcGc2D
	{
		/// <summary>
		/// ConcentrationCalculationSampleLcGc2Dのコンストラクタ
		/// </summary>
		/// <param name="sampleInfo">サンプル情報</param>
		/// <param name="aveTime">アベレージタイム</param>
		/// <param name="peakTables">次元ごとのピークテーブル</param>
		public ConcentrationCalculationSampleLcGc2D(
			SampleInfoObject sampleInfo,
			short aveTime,
			IReadOnlyDictionary<short, LSSPeakTable> peakTables)
		{
			// AveTime is a value type and is stored without checks; the reference inputs are
			// required.
			this.SampleInfo = (sampleInfo ?? throw new ArgumentNullException(nameof(sampleInfo)));
			this.AveTime = aveTime;
			this.PeakTables = (peakTables ?? throw new ArgumentNullException(nameof(peakTables)));
		}

		/// <summary>
		/// サンプル情報
		/// </summary>
		public SampleInfoObject SampleInfo { get; }

		/// <summary>
		/// アベレージタイム
		/// </summary>
		public short AveTime { get; }

		/// <summary>
		/// 次元ごとのピークテーブル
		/// </summary>
		public IReadOnlyDictionary<short, LSSPeakTable> PeakTables { get; }
	}

	public static class ConcentrationCalculationSampleLcGc2DHelper
	{
		public static ConcentrationCalculationSampleLcGc2D GetConcentrationCalculationSampleLcGc2D(
			this DataObject dataObject,
			Detector methodDetector)
		{
			// A missing processing object or matching detector returns null instead of throwing.
			var LSSDataDetector = dataObject.LSSData.GetDataProcObject()?.TryGetDataDetector(methodDetector);
			if (LSSDataDetector == null)
			{
				return null;
			}

			// Sample info and AveTime come from the data object itself, not from the detector.
			return LSSDataDetector.GetConcentrationCalculationSampleLcGc2D(
				dataObject.SampleInfo,
				dataObject.AveTime);
		}

		public static ConcentrationCalculationSampleLcGc2D GetConcentrationCalculationSampleLcGc2D(
			this Detector dataDetector,
			SampleInfoObject sampleInfo,
			short aveTime)
		{
			if (dataDetector == null)
			{
				throw new ArgumentNullException(nameof(dataDetector));
			}

			if (sampleInfo == null)
			{
				throw new ArgumentNullException(nameof(sampleInfo));
			}

			// A detector that is not 2D throws ArgumentException, even though a missing detector
			// returns null.
			if (!dataDetector.Is2D)
			{
				throw new ArgumentException("Detector is not 2D.", nameof(dataDetector));
			}

			// Unlike the 2D result helper, this dictionary includes extracted chromatogram
			// channels. The peak tables are taken as the channels return them, without Clone.
			// Duplicate channel numbers throw in ToDictionary.
			var peakTableCollection = dataDetector.Channels.ToDictionary(
				keySelector: ch => (short)ch.No,
				elementSelector: ch => ch.LSSPeakTable);

			return new ConcentrationCalculationSampleLcGc2D(sampleInfo, aveTime, peakTableCollection);
		}
	}

	/// <summary>
	/// Per-sample input for MS: sample info, AveTime, mass type, compound results and identified
	/// peaks, each keyed by a short ID.
	/// </summary>
	public class ConcentrationCalculationSampleMs
	{
		/// <summary>
		/// ConcentrationCalculationSampleMsのコンストラクタ
		/// </summary>
		/// <param name="sampleInfo">サンプル情報</param>
		/// <param name="aveTime">アベレージタイム</param>
		/// <param name="massType">Mass type of the data file</param>
		/// <param name="compoundResults">化合物結果</param>
		/// <param name="identifiedPeaks">同定ピーク</param>
		public ConcentrationCalculationSampleMs(
			SampleInfoObject sampleInfo,
			short aveTime,
			MassType massType,
			IReadOnlyDictionary<short, MassCompoundResults> compoundResults,
			IReadOnlyDictionary<short, MassPeakTable> identifiedPeaks)
		{
			// Mass type is an enum value and is stored unchecked; the three reference inputs are
			// required.
			this.SampleInfo = (sampleInfo ?? throw new ArgumentNullException(nameof(sampleInfo)));
			this.AveTime = aveTime;
			this.MassType = massType;
			this.CompoundResults = compoundResults ?? throw new ArgumentNullException(nameof(compoundResults));
			this.IdentifiedPeaks = identifiedPeaks ?? throw new ArgumentNullException(nameof(identifiedPeaks));
		}

		/// <summary>
		/// サンプル情報
		/// </summary>
		public SampleInfoObject SampleInfo { get; }

		/// <summary>
		/// アベレージタイム
		/// </summary>
		public short AveTime { get; }

		/// <summary>
		/// Mass type of the data file
		/// </summary>
		public MassType MassType { get; }

		/// <summary>
		/// 化合物結果
		/// </summary>
		public IReadOnlyDictionary<short, MassCompoundResults> CompoundResults { get; }

		/// <summary>
		/// 同定ピーク
		/// </summary>
		public IReadOnlyDictionary<short, MassPeakTable> IdentifiedPeaks { get; }
	}

	public static class ConcentrationCalculationSampleMsHelper
	{
		/// <summary>
		/// This is an iterator, so nothing runs until enumeration starts, and each sample is built
		/// only when it is requested. A failure at one index throws after earlier samples have
		/// already been yielded. DataCollection.Count is re-read on every pass.
		/// </summary>
		public static IEnumerable<ConcentrationCalculationSampleMs> EnumerateConcentrationCalculationSampleMs(
			this IoModuleObject ioModuleObject)
		{
			for (int dataIndex = 0; dataIndex < ioModuleObject.DataCollection.Count; dataIndex++)
			{
				var data = ioModuleObject.DataCollection.GetAt(dataIndex);

				// Compound results are fetched from the module's Quantitative.MS object by data
				// index, not from the data object. This relies on that index matching the
				// DataCollection position.
				if (Failed(ioModuleObject.Quantitative.MS.GetCompoundResults(out var compoundResults, 1, -1, dataIndex)))
				{
					throw new InvalidOperationException($"Failed to get compound results from data object at index {dataIndex}.");
				}

				// Keyed by compound IdNo. Two results with the same IdNo make ToDictionary throw
				// ArgumentException and end the enumeration.
				var compoundResultsDict = compoundResults.ToDictionary(item => item.IdNo);

				// Identified peaks come from the data object's own MS peak table set. They are
				// passed to the constructor directly, without Clone.
				var massPeakTableSet = data.GetMsPeakTableSet();
				var identifiedPeaks = massPeakTableSet.GetIdentifiedPeaksRef();

				// The mass type is read per data object, so samples in one enumeration can carry
				// different mass types.
				yield return new ConcentrationCalculationSampleMs(
					data.SampleInfo,
					data.AveTime,
					data.GetMassType(),
					compoundResultsDict,
					identifiedPeaks);
			}
		}
	}

	/// <summary>
	/// Per-sample input for a PDA detector: sample info, AveTime and the PDA peak tables keyed by
	/// channel number.
	/// </summary>
	public class ConcentrationCalculationSamplePda
	{
		/// <summary>
		/// ConcentrationCalculationSamplePdaのコンストラクタ
		/// </summary>
		/// <param name="sampleInfo">サンプル情報</param>
		/// <param name="aveTime">アベレージタイム</param>
		/// <param name="peakTables">チャンネルごとのピークテーブル</param>
		public ConcentrationCalculationSamplePda(
			SampleInfoObject sampleInfo,
			short aveTime,
			IReadOnlyDictionary<short, PDAPeakTable> peakTables)
		{
			// Sample info and peak tables are required; AveTime is stored as given.
			this.SampleInfo = (sampleInfo ?? throw new ArgumentNullException(nameof(sampleInfo)));
			this.AveTime = aveTime;
			this.PeakTables = (peakTables ?? throw new ArgumentNullException(nameof(peakTables)));
		}

		/// <summary>
		/// サンプル情報
		/// </summary>
		public SampleInfoObject SampleInfo { get; }

		/// <summary>
		/// アベレージタイム
		/// </summary>
		public short AveTime { get; }

		/// <summary>
		/// チャンネルごとのピークテーブル
		/// </summary>
		public IReadOnlyDictionary<short, PDAPeakTable> PeakTables { get; }
	}

	public static class ConcentrationCalculationSamplePdaHelper
	{
		public static ConcentrationCalculationSamplePda GetConcentrationCalculationSamplePda(
			this DataObject dataObject,
			Detector methodDetector)
		{
			// Same lookup as the 2D helper: no processing object or no matching detector returns
			// null.
			var LSSDataDetector = dataObject.LSSData.GetDataProcObject()?.TryGetDataDetector(methodDetector);
			if (LSSDataDetector == null)
			{
				return null;
			}

			return LSSDataDetector.GetConcentrationCalculationSamplePda(
				dataObject.SampleInfo,
				dataObject.AveTime);
		}

		/// <summary>
		/// Builds the PDA sample from a detector already matched to the data file.
		/// </summary>
		public static ConcentrationCalculationSamplePda GetConcentrationCalculationSamplePda(
			this Detector dataDetector,
			SampleInfoObject sampleInfo,
			short aveTime)
		{
			if (dataDetector == null)
			{
				throw new ArgumentNullException(nameof(dataDetector));
			}

			if (sampleInfo == null)
			{
				throw new ArgumentNullException(nameof(sampleInfo));
			}

			// Only PDA detectors are accepted; any other kind throws ArgumentException.
			if (!dataDetector.IsPDA)
			{
				throw new ArgumentException("Detector is not PDA.", nameof(dataDetector));
			}

			// Extracted chromatogram channels are excluded here, and each peak table goes through
			// Clone. The 2D sample helper does neither. Duplicate channel numbers among the kept
			// channels throw in ToDictionary.
			return new ConcentrationCalculationSamplePda(
				sampleInfo,
				aveTime,
				dataDetector.Channels
				.Where(ch => !ch.IsExtractedChrom)
				.ToDictionary(
					keySelector: ch => (short)ch.No,
					elementSelector: ch => ch.PDAPeakTable.Clone()));
		}
	}
}
