/*
 * Converts between managed raw-data objects and counted blocks in unmanaged memory allocated with
 * Marshal.AllocHGlobal. Each block starts with an int count, followed by one or more pointer
 * fields that each point to their own unmanaged array. The To*Struct methods build such blocks
 * from lists, spectrum lists, filters and parameters. The To*Obj and related readers copy a
 * block's arrays into spectrum, chromatogram, scan and precursor objects, and they do not free
 * what they read. Every block built here owns its arrays, so it must be freed through the matching
 * Release, which frees each array before the block and clears the caller's pointer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Qtfl
{
    /// <summary>
    /// Blocks exchanged with the IOModuleQTFL wrapper (QtflRawDataMain._wrapper), which cannot be had:
    /// only the structures and converters QtflRawDataMain uses, as plain counted arrays in native
    /// memory (a count, then a pointer to the elements). The wrapper's own layouts are unknown, so
    /// these are the layouts of this library: To*Struct builds a block for a call, To*Obj reads one
    /// back, and Release frees a block with its arrays. stubs/IOModuleQTFL answers in them.
    /// </summary>
    internal static unsafe class QtflCallDll
    {
        /// <summary>Counted array of T: the shape of every list block</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_LIST
        {
            /// <summary>
            /// The sequential layout puts an int before a pointer, so the pointer is padded to
            /// offset IntPtr.Size, and ReleaseList looks for the first array there.
            /// </summary>
            public int nNum;
            public IntPtr pArray;
        }

        /// <summary>
        /// Frees the first arrays pointer fields of a block and then the block itself, and zeroes
        /// ptr, so a second Release on the same variable returns at once. It assumes the pointer
        /// fields follow one another from offset IntPtr.Size (8 in a 64-bit process, 4 in a 32-bit
        /// one), so arrays must not exceed the number of leading pointer fields.
        /// </summary>
        static void ReleaseList(ref IntPtr ptr, int arrays)
        {
            if (IntPtr.Zero == ptr)
            {
                return;
            }
            // The arrays follow the count, aligned to a pointer.
            IntPtr* p = (IntPtr*)((byte*)ptr + IntPtr.Size);
            for (int i = 0; i < arrays; i++)
            {
                // Null array pointers are skipped, so a block whose optional arrays were never
                // allocated can still be released.
                if (IntPtr.Zero != p[i])
                {
                    Marshal.FreeHGlobal(p[i]);
                }
            }
            Marshal.FreeHGlobal(ptr);
            ptr = IntPtr.Zero;
        }

        /// <summary>
        /// Copies values into a new QTFLLIB_S_LIST block whose nNum is the count. The element array
        /// always has room for at least one element, so an empty list still gets a non-zero pArray
        /// with nNum 0 that ReleaseList can free; three uints take 12 bytes, and zero uints still
        /// take 4.
        /// </summary>
        static IntPtr ToList<T>(IList<T> values) where T : unmanaged
        {
            IntPtr block = Marshal.AllocHGlobal(sizeof(QTFLLIB_S_LIST));
            QTFLLIB_S_LIST* list = (QTFLLIB_S_LIST*)block;
            list->nNum = values.Count;
            list->pArray = Marshal.AllocHGlobal(Math.Max(1, values.Count) * sizeof(T));
            for (int i = 0; i < values.Count; i++)
            {
                ((T*)list->pArray)[i] = values[i];
            }
            return block;
        }

        /// <summary>
        /// Copies nNum elements out of a list block into a new managed array; a negative count
        /// gives an empty array, and the block is left for the caller to release.
        /// </summary>
        static T[] FromList<T>(IntPtr block) where T : unmanaged
        {
            QTFLLIB_S_LIST* list = (QTFLLIB_S_LIST*)block;
            T[] values = new T[Math.Max(0, list->nNum)];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = ((T*)list->pArray)[i];
            }
            return values;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_RETENSION_TIMELIST
        {
            public int nNum;
            public int* pArray;
            /// <summary>
            /// Frees the one element array and then the block; the other single-array list types
            /// below release in the same way.
            /// </summary>
            internal static void Release(ref IntPtr ptr) { ReleaseList(ref ptr, 1); }
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_LOOP_TIMELIST
        {
            public int nNum;
            public int* pArray;
            internal static void Release(ref IntPtr ptr) { ReleaseList(ref ptr, 1); }
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_MS_AVERAGED_SCANLIST
        {
            public int nNum;
            public uint* pArray;
            internal static void Release(ref IntPtr ptr) { ReleaseList(ref ptr, 1); }
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_SCAN_LIST
        {
            public int nNum;
            public uint* pArray;
            internal static void Release(ref IntPtr ptr) { ReleaseList(ref ptr, 1); }
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_EVENT_LIST
        {
            public int nNum;
            public short* pArray;
            internal static void Release(ref IntPtr ptr) { ReleaseList(ref ptr, 1); }
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_AVERAGE_SUBTRACT_SCAN_LIST
        {
            public int nNum;
            public uint* pArray;
            internal static void Release(ref IntPtr ptr) { ReleaseList(ref ptr, 1); }
        }

        /// <summary>m/z transitions: start and end masses and events</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_MZ_TRANSITION
        {
            public int nNum;
            public long* pStartMass;
            public long* pEndMass;
            public short* pEvent;
            /// <summary>
            /// Three arrays, matching the three pointer fields that ToMzListStruct allocates.
            /// </summary>
            internal static void Release(ref IntPtr ptr) { ReleaseList(ref ptr, 3); }
        }

        /// <summary>Reference-ion intensities of a spectrum (at most five)</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_ACT_INT
        {
            /// <summary>
            /// All values are held inline, so this type has no arrays and no Release.
            /// </summary>
            public int nNum;
            public double target;
            public double intensity1;
            public double intensity2;
            public double intensity3;
            public double intensity4;
            public double intensity5;
        }

        /// <summary>One spectrum: centroid masses (nano m/z) and intensities, and where it was taken</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_QTFL_MASS_SPEC
        {
            public int nNum;
            public long* pMass;
            public int* pIntensity;
            public byte* pSaturate;
            public uint scanNo;
            public int retentionTime;
            public short segmentNo;
            public short eventNo;
            /// <summary>
            /// Frees the mass, intensity and saturation arrays, which are the three pointer fields
            /// right after the count; the scan, time, segment and event fields come after them and
            /// are not pointers.
            /// </summary>
            internal static void Release(ref IntPtr ptr) { ReleaseList(ref ptr, 3); }
        }

        /// <summary>One chromatogram: intensities and retention times per point</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_QTFL_MASS_CHROM
        {
            public int nNum;
            public int* pIntensity;
            public int* pRetTime;
            public byte* pSaturate;
            internal static void Release(ref IntPtr ptr) { ReleaseList(ref ptr, 3); }
        }

        /// <summary>Chromatograms: nNum QTFLLIB_S_QTFL_MASS_CHROM blocks</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_QTFL_MASS_CHROM_ARRAY
        {
            public int nNum;
            public IntPtr* pChrom;
            /// <summary>
            /// Each chromatogram block in pChrom is released first, while the array holding their
            /// pointers can still be read; only then does ReleaseList free that pointer array and
            /// the outer block.
            /// </summary>
            internal static void Release(ref IntPtr ptr)
            {
                if (IntPtr.Zero != ptr)
                {
                    QTFLLIB_S_QTFL_MASS_CHROM_ARRAY* array = (QTFLLIB_S_QTFL_MASS_CHROM_ARRAY*)ptr;
                    for (int i = 0; i < array->nNum; i++)
                    {
                        QTFLLIB_S_QTFL_MASS_CHROM.Release(ref array->pChrom[i]);
                    }
                }
                ReleaseList(ref ptr, 1);
            }
        }

        /// <summary>Dependent scans found, each with its survey scan: the survey's segment, event, scan and
        /// time, then the dependent's event, scan, time, precursor mass (nano m/z), intensity and charge</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct QTFLLIB_S_PRECURSOR_RESULT
        {
            public int nNum;
            public short* pSegmentNo;
            public short* pEventNo;
            public int* pSurveyScanNo;
            public int* pSurveyRetTime;
            public short* pDependentEventNo;
            public int* pScanNo;
            public int* pRetTime;
            public long* pPrecursorMass;
            public int* pPrecursorIntensity;
            public short* pCharge;
            /// <summary>
            /// Ten arrays, one per pointer field, each nNum long.
            /// </summary>
            internal static void Release(ref IntPtr ptr) { ReleaseList(ref ptr, 10); }
        }

        /// <summary>
        /// A null sequence becomes an empty list block with nNum 0.
        /// </summary>
        internal static IntPtr ToEventNosStruct(IEnumerable<short> eventNos) { return ToList((eventNos ?? new short[0]).ToList()); }

        internal static IntPtr ToAveragedScanListStruct(List<uint> scanNos) { return ToList(scanNos); }

        internal static IntPtr ToAverageSubtractScanNosStruct(List<uint> scanNos) { return ToList(scanNos ?? new List<uint>()); }

        /// <summary>The scans of a spectrum list: its raw top, start and end scans and its background scans</summary>
        internal static IntPtr ToSpecListStruct(MassSpecListObject spcList)
        {
            // Six scans in a fixed order that the reader of the block depends on: raw top, start
            // and end, then background top, start and end.
            return ToList(new List<uint> { spcList.RawSpc.TopScan, spcList.RawSpc.StartScan, spcList.RawSpc.EndScan,
                                           spcList.BackSpc.TopScan, spcList.BackSpc.StartScan, spcList.BackSpc.EndScan });
        }

        /// <summary>The subtracted scan ranges (start and end scan of each)</summary>
        internal static IntPtr ToSubtractListStruct(List<MassSpecSubtractObject> subtractList)
        {
            List<uint> scans = new List<uint>();
            // Two scans per range, start then end, so two ranges give a block with nNum 4; a null
            // list gives an empty block.
            foreach (MassSpecSubtractObject subtract in subtractList ?? new List<MassSpecSubtractObject>())
            {
                scans.Add(subtract.BackInfo.StartScan);
                scans.Add(subtract.BackInfo.EndScan);
            }
            return ToList(scans);
        }

        /// <summary>
        /// Builds one transition block with three parallel arrays and hands the transition count
        /// back through count as well as in nNum. Each array has room for at least one element, so
        /// a null or empty sequence still yields pointers that can be freed, with count 0.
        /// </summary>
        internal static IntPtr ToMzListStruct(IEnumerable<MzTransition> mzTransitionList, ref int count)
        {
            List<MzTransition> list = (mzTransitionList ?? new MzTransition[0]).ToList();
            count = list.Count;
            IntPtr block = Marshal.AllocHGlobal(sizeof(QTFLLIB_S_MZ_TRANSITION));
            QTFLLIB_S_MZ_TRANSITION* trans = (QTFLLIB_S_MZ_TRANSITION*)block;
            trans->nNum = count;
            trans->pStartMass = (long*)Marshal.AllocHGlobal(Math.Max(1, count) * sizeof(long));
            trans->pEndMass = (long*)Marshal.AllocHGlobal(Math.Max(1, count) * sizeof(long));
            trans->pEvent = (short*)Marshal.AllocHGlobal(Math.Max(1, count) * sizeof(short));
            for (int i = 0; i < count; i++)
            {
                trans->pStartMass[i] = list[i].StartMass;
                trans->pEndMass[i] = list[i].EndMass;
                trans->pEvent[i] = list[i].Event;
            }
            return block;
        }

        /// <summary>Reference-ion windows: start masses then end masses</summary>
        internal static IntPtr ToIdentMassListStruct(List<int> identMassList, List<int> identEndMassList)
        {
            // Start masses come first and end masses after them, in one flat int array; with two
            // windows the block holds four values and the first end mass is at index 2.
            return ToList(identMassList.Concat(identEndMassList).ToList());
        }

        /// <summary>The segment of each event of the parameters, in event order</summary>
        internal static IntPtr ToSegmentArrayStruct(Calvetix.LabSolutions.IO.MassParameters.QtflParametersObject qtflParam)
        {
            List<short> segments = new List<short>();
            // Events are numbered from 1 up to GetEventCount(0) inclusive, so entry k of the block
            // is the segment of event k+1; with three events the block holds three shorts.
            for (short eventNo = 1; eventNo <= qtflParam.GetEventCount(0); eventNo++)
            {
                segments.Add(qtflParam.GetSegmentNo(eventNo));
            }
            return ToList(segments);
        }

        /// <summary>The filter's numeric settings in declaration order</summary>
        internal static IntPtr ToDdaPercursorFilterStruct(DdaPrecursorFilter filter)
        {
            // Thirteen values, all widened to double, with each boolean flag written as 1 or 0; a
            // setting is identified only by its position, so this order must stay as it is.
            return ToList(new List<double> { filter.ParamSource, filter.SegmentNo, filter.Sort, filter.PrecursorBand, filter.Charge,
                                             filter.MonoIsotopic, filter.IntensityThreshold, filter.ValidInt ? 1 : 0,
                                             filter.ValidIncludeIon ? 1 : 0, filter.IncludeIonMz, filter.ValidSpecPattern ? 1 : 0,
                                             filter.SpecPatternList, filter.ExclusionSaturatedSpectrum });
        }

        internal static IoModuleResult ToScanNos(IntPtr ptr, out IList<uint> scanNos)
        {
            // Copies the scan numbers out without freeing the block; the result is always S_OK.
            scanNos = FromList<uint>(ptr).ToList();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Fills spectrum from one spectrum block: the centroids and saturation flags, the scan
        /// position, and then polarity and acquisition mode looked up in the parameters by the
        /// block's event number. The allocation count is clamped at zero, and the loop runs no
        /// steps when nNum is zero or less.
        /// </summary>
        internal static IoModuleResult ToMassSpecObj(IntPtr ptr, MassSpectrumObject spectrum, bool isCentroid, QtflRawDataMain main,
                                                     int qTransmissionWidthMz = 0, bool isCenter = false)
        {
            QTFLLIB_S_QTFL_MASS_SPEC* spec = (QTFLLIB_S_QTFL_MASS_SPEC*)ptr;
            spectrum.AllocateMassCentroid((uint)Math.Max(0, spec->nNum));
            for (int i = 0; i < spec->nNum; i++)
            {
                spectrum.CentroidList[i].MassHigh = spec->pMass[i];
                // Mass is the 64-bit mass divided by 100000 with the fraction dropped; for
                // example, 123456789 gives 1234.
                spectrum.CentroidList[i].Mass = (int)(spec->pMass[i] / 100000);
                spectrum.CentroidList[i].Intensity = spec->pIntensity[i];
                // A null saturation array is read as all zeros and is never dereferenced.
                spectrum.SaturateList[i] = (null == spec->pSaturate) ? (byte)0 : spec->pSaturate[i];
            }
            spectrum.ScanNo = spec->scanNo;
            spectrum.RetentionTime = spec->retentionTime;
            spectrum.SegmentNo = spec->segmentNo;
            spectrum.EventNo = spec->eventNo;
            spectrum.Polarity = main.Parameters.GetPolarity(0, spec->eventNo);
            spectrum.AnalysisMode = main.Parameters.GetAcqMode(0, spec->eventNo);
            spectrum.QTransmissionWidthMz = qTransmissionWidthMz;
            spectrum.IsCenterPrecursorMz = isCenter;
            return IoModuleResult.S_OK;
        }

        internal static IoModuleResult ToMassChromObj(IntPtr ptr, MassChromatogramObject chrom)
        {
            QTFLLIB_S_QTFL_MASS_CHROM* src = (QTFLLIB_S_QTFL_MASS_CHROM*)ptr;
            IoModuleResult result = chrom.AllocatePoint(Math.Max(0, src->nNum));
            // Copying stops as soon as AllocatePoint reports a failure, and that failure is what
            // the method returns.
            for (int i = 0; i < src->nNum && Tool.Succeeded(result); i++)
            {
                chrom.ChromIntList[i] = src->pIntensity[i];
                chrom.RetTimeList[i] = src->pRetTime[i];
                chrom.SaturateList[i] = (null == src->pSaturate) ? (byte)0 : src->pSaturate[i];
            }
            // The range fields are set only when there is at least one point; the first and last
            // retention times become StartRT and EndRT.
            if (0 < src->nNum)
            {
                chrom.TotalPoints = (uint)src->nNum;
                chrom.StartRT = src->pRetTime[0];
                chrom.EndRT = src->pRetTime[src->nNum - 1];
                chrom.MaxInt = chrom.ChromIntList.Max();
                chrom.MinInt = chrom.ChromIntList.Min();
            }
            // each point carries its own retention time; the smallest spacing and whether all are equal
            chrom.IsUseMassChromData = true;
            // After Skip(1), the lambda's index counts from the second element, so each time is
            // paired with the one before it. Times 100, 200, 350 give steps 100 and 150, so
            // MinInterval is 100, IsSameInterval is false and Interval is 0; times 100, 200, 300
            // give an Interval of 100.
            var steps = chrom.RetTimeList.Take(Math.Max(0, src->nNum)).Skip(1).Select((rt, i) => rt - chrom.RetTimeList[i]).ToList();
            chrom.MinInterval = steps.Count > 0 ? (uint)steps.Min() : 0;
            // With zero or one point there are no steps, so MinInterval is 0 and IsSameInterval is
            // false.
            chrom.IsSameInterval = steps.Count > 0 && steps.All(step => step == steps[0]);
            chrom.Interval = chrom.IsSameInterval ? chrom.MinInterval : 0;
            return result;
        }

        /// <summary>
        /// Converts each chromatogram block in turn and appends it to massChromList. After the
        /// first failure the loop stops, the chromatogram whose conversion failed is still
        /// appended, and that failure is returned.
        /// </summary>
        internal static IoModuleResult ToMassChromObjList(IntPtr ptr, List<MassChromatogramObject> massChromList)
        {
            QTFLLIB_S_QTFL_MASS_CHROM_ARRAY* array = (QTFLLIB_S_QTFL_MASS_CHROM_ARRAY*)ptr;
            IoModuleResult result = IoModuleResult.S_OK;
            for (int i = 0; i < array->nNum && Tool.Succeeded(result); i++)
            {
                MassChromatogramObject chrom = new MassChromatogramObject();
                result = ToMassChromObj(array->pChrom[i], chrom);
                massChromList.Add(chrom);
            }
            return result;
        }

        /// <summary>
        /// Rebuilds surveys and their dependents from the flat, row-wise arrays of a precursor
        /// block, one dependent per row.
        /// </summary>
        internal static IoModuleResult ToPrecursorResult(IntPtr ptr, PrecursorResultData precursorResultData, QtflRawDataMain main)
        {
            QTFLLIB_S_PRECURSOR_RESULT* src = (QTFLLIB_S_PRECURSOR_RESULT*)ptr;
            PrecursorSurvey survey = null;
            for (int i = 0; i < src->nNum; i++)
            {
                // A new survey starts on the first row and whenever the survey scan number differs
                // from the previous row's, so the rows of one survey must be adjacent: survey
                // scans 5, 5, 9 give two surveys, the first with two dependents, while 5, 9, 5
                // give three.
                if (i == 0 || src->pSurveyScanNo[i] != src->pSurveyScanNo[i - 1])
                {
                    survey = new PrecursorSurvey { SegmentNo = src->pSegmentNo[i], EventNoMySelf = src->pEventNo[i],
                                                   Polarity = main.Parameters.GetPolarity(0, src->pEventNo[i]),
                                                   AcqMode = main.Parameters.GetAcqMode(0, src->pEventNo[i]) };
                    survey.RtList.Add(src->pSurveyRetTime[i]);
                    precursorResultData.SurveyList.Add(survey);
                }
                // The dependent takes its polarity from its survey but looks up its own
                // acquisition mode by its dependent event number; the intensity is cast to ulong
                // and the charge to Charges.
                PrecursorDependent dependent = new PrecursorDependent { SegmentNo = src->pSegmentNo[i], EventNo = src->pDependentEventNo[i],
                    EventNoMySelf = src->pDependentEventNo[i], Polarity = survey.Polarity,
                    AcqMode = main.Parameters.GetAcqMode(0, src->pDependentEventNo[i]), PrecursorMass = src->pPrecursorMass[i],
                    PrecursorIntensity = (ulong)src->pPrecursorIntensity[i], Charge = (Charges)src->pCharge[i] };
                dependent.RtList.Add(src->pRetTime[i]);
                dependent.ScanNoList.Add(src->pScanNo[i]);
                survey.DependentList.Add(dependent);
            }
            return IoModuleResult.S_OK;
        }
    }

    /// <summary>Where the precursor filter of GetPrecursorList comes from</summary>
    internal enum ePrecursorParamSource
    {
        AcquisitionMethod = 0,
        FilterSetting = 1,
    }

    /// <summary>Sort orders allowed for a precursor filter taken from the filter settings</summary>
    internal enum eSortType
    {
        AveragingDataPoints = 0,
        SearchSpectrumCount = 1,
    }

    /// <summary>Saturated-spectrum exclusion: 0 no setting, 1 saturated spectra excluded</summary>
    internal enum eExclusionSetting
    {
        NoSpecification = 0,
        SaturatedSpectrunExclusion = 1,
    }
}
