/*
 * Holds what peak detection needs from one channel: its analysis parameters, the quantitation
 * calculation setting, method and data-file time programs, and column performance parameters,
 * filled in by PeakDetectionParameterHelper.
 */
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.LSSDataProc;
using static Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject;
using Calvetix.LabSolutions.IO.Processing;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Processing
{
	public class PeakDetectionParameter
	{
		public HakeiParam HakeiParam { get; set; }

		public short QuantitationParamCalcBy { get; set; }

		/// <summary>
		/// Read with false as the first argument to GetTimeProgList.
		/// </summary>
		public TimeProgList MethodTimeProgList { get; set; }

		public TimeProgList DataTimeProgList { get; set; }

		public ColPerfomParam ColPerformParam { get; set; }
	}
}
