/*
 * Plain data holders for one spectrum: points with a saturation flag, two integer masses and an
 * intensity, plus a point count, loop time and mass range. Nothing here ties DataCount to
 * DataArray's length.
 */
using Calvetix.LabSolutions.IO.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
	internal struct TlmSpecDataPoint
	{
		public bool Saturate { get; set; }
		public int MRMQ1Mass { get; set; }
		public int Mass { get; set; }
		public double Intensity { get; set; }
	}

	internal class TlmSpecDataMap
	{
		public uint DataCount { get; set; }
		public double TotalLoopTime { get; set; }
		public int StartMass { get; set; }
		public int EndMass { get; set; }
		public TlmSpecDataPoint[] DataArray { get; set; }

		public TlmSpecDataMap()
		{}
	}
}
