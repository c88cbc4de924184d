/*
 * Holds one scan's Q1 and Q3 start and end values plus an intensity array, and Clear zeroes the
 * four values and drops the array.
 */
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
	class SLcms8080RawdataScanData
	{
		internal uint _q1ScanStartMz;
		internal uint _q1ScanEndMz;
		internal uint _q3ScanStartMz;
		internal uint _q3ScanEndMz;
		internal uint[] _intensity;
		internal void Clear()
		{
			_q1ScanStartMz = 0;
			_q1ScanEndMz = 0;
			_q3ScanStartMz = 0;
			_q3ScanEndMz = 0;
			_intensity = null;
		}
	}
}
