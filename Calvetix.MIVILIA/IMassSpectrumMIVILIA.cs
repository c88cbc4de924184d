/*
 * A read-only, disposable view of one mass spectrum: centroid and profile point lists with their
 * intensity totals, base peak, retention time, scan numbers and background settings.
 */
using Calvetix.MIVILIA.Device;
using System;
using System.Collections.Generic;

namespace Calvetix.MIVILIA
{
	public interface IMassSpectrumMIVILIA : IDisposable
	{
		SpectrumType SpecType
		{
			get;
		}

		IList<uint> SpecScanNo
		{
			get;
		}

		IList<BackgroundSetting> BackgroundSettings
		{
			get;
		}

		IList<uint> BackgroundScanNos
		{
			get;
		}

		int SegmentNo
		{
			get;
		}

		uint EventNo
		{
			get;
		}

		uint ScanNo
		{
			get;
		}

		/// <summary>
		/// Centroid and profile points are kept in separate lists, each with its own total.
		/// </summary>
		IList<MassSpectrumDataPoint> CentroidDataList
		{
			get;
		}

		IList<MassSpectrumDataPoint> ProfileDataList
		{
			get;
		}

		ulong CentroidTotalIntensity
		{
			get;
		}

		ulong ProfileTotalIntensity
		{
			get;
		}

		uint BasePeakMz10000u
		{
			get;
		}

		uint BasepeakIntensity
		{
			get;
		}

		uint ProfileMaxIntensity
		{
			get;
		}

		uint RetentionTimeMsec
		{
			get;
		}

		EventAcqMode AcqMode
		{
			get;
		}

		bool IsAllSpectrumSaturate
		{
			get;
		}

		bool IsNotAcquired
		{
			get;
		}

		/// <summary>
		/// Returns a centroid intensity sum for the given range as a double.
		/// </summary>
		double GetCentroidIntensitySum(MzRange mzRange);
	}
}
