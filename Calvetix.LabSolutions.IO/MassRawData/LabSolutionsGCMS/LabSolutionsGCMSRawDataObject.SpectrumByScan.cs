/*
 * Reshapes a centroided mass spectrum according to the flags in a MassSpcForm, then recomputes its
 * total intensity. ConvertSpcFormat runs its steps in a fixed order: mass-range cut, base-peak
 * override, relative threshold. Each step reads the BPMass and BPInt values left by the step
 * before it. The surviving peaks are compacted in place, keeping CentroidList and SaturateList
 * index-aligned. GetSpectrumByScan supplies a fresh spectrum object and hands the work to
 * GetSpectrumByScanHelper.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using System;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        private IoModuleResult ConvertSpcFormat(MassSpectrumObject spectrum, ref MassSpcForm spcForm)
        {
            IoModuleResult rslt = IoModuleResult.S_OK;
            if ((null == spectrum) || (null == spcForm))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // A zero base-peak intensity empties both lists and returns early, so TotalInt is left
            // as it was rather than recomputed.
            if (0 == spectrum.BPInt)
            {
                if (spectrum.CentroidList.Count > 0)
                {
                    spectrum.ReallocateMassCentroid(0);
                    spectrum.ReallocateMassSaturate(0);
                }
                spectrum.BPMass = 0;
                return rslt;
            }

            if (0 != (spcForm.ProcFlag & MassSpcForm.SPC_PROC_MASSRANGE))     // Do lowcut and hicut
            {
                int tempinten;
                ushort peakcount;
                ushort newCount;
                uint tempmass;
                uint tempidx;
                ushort i;

                peakcount = ((ushort)spectrum.CentroidList.Count);
                newCount = 0;
                tempmass = 0;
                tempinten = 0;
                if (8 < spcForm.StartMass)
                {
                    // The window is widened below StartMass by 8 and above EndMass by 11. For
                    // StartMass 100 and EndMass 500, masses 92 through 511 are kept. The lower
                    // bound is clamped at 0 to avoid unsigned wraparound.
                    tempidx = (uint)(spcForm.StartMass - 8);
                }
                else
                {
                    tempidx = 0;
                }

                for (i = (0); i < (long)(peakcount); i++)
                {
                    if (((spectrum.CentroidList[i].Mass >= tempidx) && (spectrum.CentroidList[i].Mass <= (int)((long)spcForm.EndMass + 11))))
                    {
                        // Kept peaks are copied down to index newCount, so this in-place
                        // compaction never overwrites an unread entry.
                        spectrum.CentroidList[(short)(newCount)].Mass = spectrum.CentroidList[i].Mass;
                        spectrum.CentroidList[(short)(newCount)].Intensity = spectrum.CentroidList[i].Intensity;
                        spectrum.SaturateList[(short)(newCount)] = spectrum.SaturateList[i];
                        // Because of >=, an intensity tie moves the base peak to the later peak.
                        // If no peak survives, BPMass and BPInt both end at 0, and the threshold
                        // step is then skipped.
                        if (spectrum.CentroidList[i].Intensity >= tempinten)
                        {
                            tempmass = ((uint)(spectrum.CentroidList[i].Mass));
                            tempinten = spectrum.CentroidList[i].Intensity;
                        }
                        newCount++;
                    }
                }
                // The lists are only resized when peaks were dropped, which truncates them to the
                // compacted prefix.
                if (peakcount != newCount)
                {
                    spectrum.ReallocateMassCentroid(newCount);
                    spectrum.ReallocateMassSaturate(newCount);
                }

                spectrum.BPMass = ((short)tempmass);
                spectrum.BPInt = tempinten;
            }

            if (0 != (spcForm.ProcFlag & MassSpcForm.SPC_PROC_BASEPEAK))
            {
                ushort peakcount;
                ushort i;

                peakcount = ((ushort)spectrum.CentroidList.Count);

                for (i = 0; i < (long)(peakcount); i++)
                {
                    // Masses are grouped into buckets of 20 offset by 8. A BasePeak of 1000 gives
                    // (1008)/20 = 50, which matches masses 992 to 1011. The first peak in that
                    // bucket becomes the base peak, even if it is not the largest one there.
                    if (((int)((long)(spcForm.BasePeak) + 8) / 20) == ((int)((long)(spectrum.CentroidList[i].Mass) + 8) / 20))
                    {
                        spectrum.BPMass = (short)(spectrum.CentroidList[i].Mass);
                        spectrum.BPInt = spectrum.CentroidList[i].Intensity;
                        break;
                    }
                }
            }

            if (0 != (spcForm.ProcFlag & MassSpcForm.SPC_PROC_THRESHOLD))     // Adjust threshold
            {
                ushort peakcount;
                ushort newCount;
                int tempinten;
                uint tempmass;
                ushort i;

                if (0 != spectrum.BPInt)
                {
                    peakcount = ((ushort)spectrum.CentroidList.Count);
                    newCount = 0;
                    tempmass = 0;
                    tempinten = 0;
                    for (i = (0); i < (long)(peakcount); i++)
                    {
                        // Thresh is measured in units of 1/10000 of the base-peak intensity, and
                        // only peaks strictly above it are kept. With BPInt 50000 and Thresh 50, a
                        // peak of 250 scores exactly 50 and is dropped.
                        if ((spcForm.Thresh) < ((((double)(spectrum.CentroidList[i].Intensity) / (double)spectrum.BPInt)) * 10000))
                        {
                            spectrum.CentroidList[(short)(newCount)].Mass = spectrum.CentroidList[i].Mass;
                            spectrum.CentroidList[(short)(newCount)].Intensity = spectrum.CentroidList[i].Intensity;
                            spectrum.SaturateList[(short)(newCount)] = spectrum.SaturateList[i];

                            newCount++;
                        }
                    }
                    if (peakcount != newCount)
                    {
                        spectrum.ReallocateMassCentroid(newCount);
                        spectrum.ReallocateMassSaturate(newCount);
                    }
                }
            }

            UInt32 totalInt = 0;

            for (int i = 0; i < spectrum.CentroidList.Count; i++)
            {
                totalInt += (UInt32)spectrum.CentroidList[i].Intensity;
            }

            // The sum is clamped so that it fits in the signed TotalInt field.
            if (totalInt > int.MaxValue)
            {
                spectrum.TotalInt = int.MaxValue;
            }
            else
            {
                spectrum.TotalInt = (int)totalInt;
            }

            return rslt;
        } // ConvertSpcFormat

        public override IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo, bool bProfile)
        {
            // A new object is always assigned, so callers get a non-null spectrum whatever result
            // code comes back.
            spectrum = new MassSpectrumObject();
            return GetSpectrumByScanHelper(spectrum, scanNo, bProfile);
        }
    }
}
