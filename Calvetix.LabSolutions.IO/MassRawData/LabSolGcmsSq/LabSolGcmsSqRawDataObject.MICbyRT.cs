/*
 * Reads MIC chromatogram data for a retention-time window by moving the requested times into
 * raw-data time, which excludes the MS detector delay, and shifting the filled chromatogram back
 * afterwards.
 */
#region

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

// ReSharper disable CheckNamespace

#endregion

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
	internal partial class LabSolGcmsSqRawDataObject : MassRawDataObject
	{
		/// <summary>
		/// Yields the ratio HcompReal / HcompInt only when the compensation flag is set and both
		/// values are positive, which rules out a zero divisor; otherwise, or with no spectrum
		/// form, it stays 1.0.
		/// </summary>
		IoModuleResult GetHydrogenCompensation(ref double dHComp)
		{
			dHComp = 1.0;

			MassSpcForm spcForm;
			IoModuleResult result = _labsolgcmssqRawDataMain.GetSpcForm(out spcForm);
			if (result.Failed())
			{
				return result;
			}
			if (spcForm != null)
			{
				if (((spcForm.ProcFlag & MassSpcForm.SPC_PROC_HCOMPENSE) != 0)
					&& (spcForm.HcompInt > 0) && (spcForm.HcompReal > 0))
				{
					dHComp = spcForm.HcompReal / spcForm.HcompInt;
				}
				else
				{
					dHComp = 1.0;
				}
			}
			return IoModuleResult.S_OK;
		}

		public override IoModuleResult GetMICbyRT(MassChromatogramObject chrom, int startRT, int endRT, int rt, int micPageId, short eventNo)
		{
			IoModuleResult result = _labsolgcmssqRawDataMain.GetMSDetectorDelayTime();
			if (result.Succeeded())
			{
				// All three times must lose the same delay so the helper's window and target
				// agree.
				startRT = _labsolgcmssqRawDataMain.SubDelayTime(startRT);
				endRT = _labsolgcmssqRawDataMain.SubDelayTime(endRT);
				rt = _labsolgcmssqRawDataMain.SubDelayTime(rt);
				result = GetMICbyRTHelper(chrom, startRT, endRT, rt, micPageId, eventNo);
				if (result.Succeeded())
				{
					// Runs only after the helper succeeds.
					_labsolgcmssqRawDataMain.ShiftChromWithDelayTime(chrom);
				}
			}
			// A failed delay lookup skips the helper and leaves chrom unfilled.
			return result;
		}
	}
}
