/*
 * A read-only, disposable view of one chromatogram: its type, mass, scan and retention-time
 * bounds, segment, event, channel, polarity, acquisition mode and points.
 */
using Calvetix.MIVILIA.Device;
using System;
using System.Collections.Generic;

namespace Calvetix.MIVILIA
{
	public interface IChromatogram : IDisposable
	{
		ChromatogramType ChromType
		{
			get;
		}

		/// <summary>
		/// Mass bounds come as a start and end pair, as do the scan numbers and retention times
		/// below.
		/// </summary>
		uint StartMass10mu
		{
			get;
		}

		uint EndMass10mu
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

		int ChannelNo
		{
			get;
		}

		uint StartScanNo
		{
			get;
		}

		uint EndScanNo
		{
			get;
		}

		int StartRetentionTimeMsec
		{
			get;
		}

		int EndRetentionTimeMsec
		{
			get;
		}

		Polarity Polarity
		{
			get;
		}

		int MinInterval
		{
			get;
		}

		bool IsSameInterval
		{
			get;
		}

		short IntensityFactor
		{
			get;
		}

		EventAcqMode AcqMode
		{
			get;
		}

		IList<ChromatogramPoint> ChromPointList
		{
			get;
		}
	}
}
