/*
 * Connects native structures to managed objects. Each handle type is a native slot whose first 64
 * bits hold a GCHandle stored as an integer through ToIntPtr. The Init, Get/Read, Set and Free
 * helpers all work on that slot in a fixed life cycle. Init allocates a normal GCHandle with a
 * null target, Set changes that handle's target in place, Get and Read cast the target back to the
 * expected managed type, and Free releases the GCHandle and zeroes the slot. The Reset helpers add
 * dispose-then-replace ownership on top of Get and Set. The other helpers write raw values into
 * native date, time, text and integer layouts, and walk or erase native map and set trees through
 * pointer reads.
 */
#pragma warning disable 1591 // Missing XML comment

using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Releases the GCHandle whose IntPtr sits in the slot's first 64 bits, then zeroes the slot. A
    /// later Get or Free on the same slot then fails in GCHandle.FromIntPtr with an
    /// InvalidOperationException instead of touching a released handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeSpectrumHandle(SpectrumHandle* handle)
    {
        // The slot is read as a raw 64-bit integer whatever the declared handle type is, so any
        // handle layout works here as long as its first 8 bytes hold the GCHandle.
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Casts the GCHandle target to the declared interface. A null target comes back as null, and
    /// an object of another type throws InvalidCastException. The handle is not released, so the
    /// caller still has to free it.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe BellaVia.CxT.Lc.ISpectrumSourceDeclaration GetSpectrumSource(SpectrumSourceHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (BellaVia.CxT.Lc.ISpectrumSourceDeclaration)gcH.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeSpectrumSourceHandle(SpectrumSourceHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Returns the array object itself, not a copy, so changes the caller makes to its elements are
    /// seen by every later Get or Read through the same handle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe double[] GetDoubleArray(DoubleArrayHandle2* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (double[])gcH.Target;
    }

    /// <summary>
    /// Same effect as GetDoubleArray: both resolve the stored GCHandle and cast its target to
    /// double[].
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe double[] ReadDoubleArray(DoubleArrayHandle2* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (double[])gcH.Target;
    }

    /// <summary>
    /// Keeps the GCHandle already in the slot and only changes its target, so the slot must have
    /// gone through InitDoubleArrayHandle first; on a zeroed slot FromIntPtr throws. The previous
    /// array stays alive only while something else references it. Returns the same pointer for
    /// chaining.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe DoubleArrayHandle2* SetDoubleArray(DoubleArrayHandle2* handle, double[] value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }

    /// <summary>
    /// Ends the life cycle that InitDoubleArrayHandle starts. A second call on the same slot
    /// throws, because the first call zeroes it.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeDoubleArrayHandle(DoubleArrayHandle2* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its IntPtr as a 64-bit value. Set
    /// can then retarget it, and a Get before any Set returns null. Whatever the slot held before
    /// is overwritten without being read or freed.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe DoubleArrayHandle2* InitDoubleArrayHandle(DoubleArrayHandle2* handle)
    {
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return handle;
    }

    /// <summary>
    /// Same read path as the other getters, with EDAL.IMSSpectrum as the cast type. The GCHandle
    /// stays allocated until FreeSpectrumHandle2 runs on this slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe EDAL.IMSSpectrum GetMSSpectrum(SpectrumHandle2* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (EDAL.IMSSpectrum)gcH.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeSpectrumHandle2(SpectrumHandle2* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Casts the target to EDAL.MSSpectrumParameter. The slot must hold a live GCHandle from
    /// InitSpectrumParameterHandle or CopySpectrumParameterHandle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe EDAL.MSSpectrumParameter GetSpectrumParameter(SpectrumParameterHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (EDAL.MSSpectrumParameter)gcH.Target;
    }

    /// <summary>
    /// Changes the target of this slot's GCHandle only. A handle that CopySpectrumParameterHandle
    /// made from this one has its own GCHandle, so it keeps pointing at the previous object.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe SpectrumParameterHandle* SetSpectrumParameter(SpectrumParameterHandle* handle, EDAL.MSSpectrumParameter value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeSpectrumParameterHandle(SpectrumParameterHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates a second, independent GCHandle whose target is the object other currently refers
    /// to. The object is shared, not duplicated, and a null target gives a handle with a null
    /// target. Both handles must be freed separately, and the destination slot is overwritten
    /// without being read first.
    /// </summary>
    internal static unsafe SpectrumParameterHandle* CopySpectrumParameterHandle(SpectrumParameterHandle* handle, SpectrumParameterHandle* other)
    {
        // FromIntPtr throws if other's slot is zero, so the source must be initialized and not yet
        // freed.
        GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)other));
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target)).ToInt64();
        return handle;
    }

    /// <summary>
    /// Prepares the slot for SetSpectrumParameter. Until a Set runs, GetSpectrumParameter returns
    /// null.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe SpectrumParameterHandle* InitSpectrumParameterHandle(SpectrumParameterHandle* handle)
    {
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return handle;
    }

    /// <summary>
    /// Identical in effect to ReadSpectrumParameterCollection; both cast the same GCHandle target.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe EDAL.MSSpectrumParameterCollection GetSpectrumParameterCollection(SpectrumParameterCollectionHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (EDAL.MSSpectrumParameterCollection)gcH.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe EDAL.MSSpectrumParameterCollection ReadSpectrumParameterCollection(SpectrumParameterCollectionHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (EDAL.MSSpectrumParameterCollection)gcH.Target;
    }

    /// <summary>
    /// Changes the target of the existing GCHandle. The slot must already have been initialized or
    /// copied into, or FromIntPtr throws.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe SpectrumParameterCollectionHandle* SetSpectrumParameterCollection(SpectrumParameterCollectionHandle* handle, EDAL.MSSpectrumParameterCollection value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeSpectrumParameterCollectionHandle(SpectrumParameterCollectionHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Same sharing rule as CopySpectrumParameterHandle: two GCHandles point at one collection
    /// object, and each needs its own FreeSpectrumParameterCollectionHandle.
    /// </summary>
    internal static unsafe SpectrumParameterCollectionHandle* CopySpectrumParameterCollectionHandle(SpectrumParameterCollectionHandle* handle, SpectrumParameterCollectionHandle* other)
    {
        GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)other));
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target)).ToInt64();
        return handle;
    }

    /// <summary>
    /// Allocates the null-target GCHandle that SetSpectrumParameterCollection later retargets.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe SpectrumParameterCollectionHandle* InitSpectrumParameterCollectionHandle(SpectrumParameterCollectionHandle* handle)
    {
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasPrecursorInfo(pwiz.vendor_api.Calvetix.SpectrumImpl* spectrum)
    {
        return false;
    }

    internal static unsafe void GetPrecursorInfo(pwiz.vendor_api.Calvetix.SpectrumImpl* spectrum, double* centerMz, double* lowerLimit, double* upperLimit)
    {
    }

    /// <summary>
    /// Resolves an MrmTransition handle. The slot must have been set up by InitMrmTransitionHandle
    /// and not yet freed.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Calvetix.LabSolutions.DataReader.MrmTransition GetMrmTransition(MrmTransitionHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Calvetix.LabSolutions.DataReader.MrmTransition)gcH.Target;
    }

    /// <summary>
    /// Changes the target in place and returns the same handle pointer, so the call can be chained
    /// after InitMrmTransitionHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe MrmTransitionHandle* SetMrmTransition(MrmTransitionHandle* handle, Calvetix.LabSolutions.DataReader.MrmTransition value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }

    /// <summary>
    /// Returns the dictionary object held by the handle. Entries added or removed through it are
    /// visible to every later Get on this handle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.Dictionary<short, Calvetix.LabSolutions.IO.Generic.Param.MS.MassEventInfo> GetMassEventInfoMap(MassEventInfoMapHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (System.Collections.Generic.Dictionary<short, Calvetix.LabSolutions.IO.Generic.Param.MS.MassEventInfo>)gcH.Target;
    }

    /// <summary>
    /// Replaces the whole dictionary reference. Entries of the previous dictionary are not copied
    /// across.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe MassEventInfoMapHandle* SetMassEventInfoMap(MassEventInfoMapHandle* handle, System.Collections.Generic.Dictionary<short, Calvetix.LabSolutions.IO.Generic.Param.MS.MassEventInfo> value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }

    /// <summary>
    /// Releases only the GCHandle. The dictionary and its MassEventInfo values are left to the
    /// garbage collector.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMassEventInfoMapHandle(MassEventInfoMapHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates the null-target GCHandle that SetMassEventInfoMap later retargets.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe MassEventInfoMapHandle* InitMassEventInfoMapHandle(MassEventInfoMapHandle* handle)
    {
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return handle;
    }

    /// <summary>
    /// Identical in effect to ReadDataObject; both cast the same target to DataObject.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Calvetix.LabSolutions.IO.Data.DataObject GetDataObject(DataObjectHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Calvetix.LabSolutions.IO.Data.DataObject)gcH.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Calvetix.LabSolutions.IO.Data.DataObject ReadDataObject(DataObjectHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Calvetix.LabSolutions.IO.Data.DataObject)gcH.Target;
    }

    /// <summary>
    /// Changes the target of the existing GCHandle; a zeroed slot makes FromIntPtr throw.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe DataObjectHandle* SetDataObject(DataObjectHandle* handle, Calvetix.LabSolutions.IO.Data.DataObject value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }

    /// <summary>
    /// Freeing the GCHandle drops this handle's reference to the DataObject. This method does not
    /// call anything on the object itself.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDataObjectHandle(DataObjectHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe DataObjectHandle* InitDataObjectHandle(DataObjectHandle* handle)
    {
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return handle;
    }

    /// <summary>
    /// Returns the reader stored in the slot, or null if only Init has run.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Calvetix.LabSolutions.DataReader.MassDataReader GetMassDataReader(MassDataReaderHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Calvetix.LabSolutions.DataReader.MassDataReader)gcH.Target;
    }

    /// <summary>
    /// Retargets the slot without doing anything to the reader it held before.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe MassDataReaderHandle* SetMassDataReader(MassDataReaderHandle* handle, Calvetix.LabSolutions.DataReader.MassDataReader value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }

    /// <summary>
    /// Releases the GCHandle and zeroes the slot; the MassDataReader object itself is not called.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMassDataReaderHandle(MassDataReaderHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe MassDataReaderHandle* InitMassDataReaderHandle(MassDataReaderHandle* handle)
    {
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return handle;
    }

    /// <summary>
    /// Identical in effect to ReadMassEventInfo; both cast the same GCHandle target.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Calvetix.LabSolutions.IO.Generic.Param.MS.MassEventInfo GetMassEventInfo(MassEventInfoHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Calvetix.LabSolutions.IO.Generic.Param.MS.MassEventInfo)gcH.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Calvetix.LabSolutions.IO.Generic.Param.MS.MassEventInfo ReadMassEventInfo(MassEventInfoHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Calvetix.LabSolutions.IO.Generic.Param.MS.MassEventInfo)gcH.Target;
    }

    /// <summary>
    /// Zeroes the slot after release, so a repeated free or read on it throws.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeMassEventInfoHandle(MassEventInfoHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Casts to MassSpectrumObject; a target of another type throws InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Calvetix.LabSolutions.IO.Generic.MassSpectrumObject GetMassSpectrumObject(MassSpectrumObjectHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Calvetix.LabSolutions.IO.Generic.MassSpectrumObject)gcH.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeMassSpectrumObjectHandle(MassSpectrumObjectHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Casts the target to MRMChromatogram; a null target comes back as null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Calvetix.LabSolutions.DataReader.MRMChromatogram GetMrmChromatogram(MrmChromatogramHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (Calvetix.LabSolutions.DataReader.MRMChromatogram)gcH.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeMrmChromatogramHandle(MrmChromatogramHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Pairs with InitMrmTransitionHandle. After this call, GetMrmTransition on the same slot
    /// throws.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMrmTransitionHandle(MrmTransitionHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates a null-target GCHandle so that SetMrmTransition has a handle to retarget.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe MrmTransitionHandle* InitMrmTransitionHandle(MrmTransitionHandle* handle)
    {
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return handle;
    }

    /// <summary>
    /// Stores the address of the caller's character buffer, not its characters, in the first 64
    /// bits. The buffer must outlive every use of target.
    /// </summary>
    internal static unsafe boost.TextValueA* InitTextValueA(boost.TextValueA* target, sbyte* value)
    {
        *(long*)target = (long)value;
        return target;
    }

    /// <summary>
    /// Same as InitTextValueA: only the buffer's address is stored, so the buffer's lifetime is the
    /// caller's concern.
    /// </summary>
    internal static unsafe boost.TextValueB* InitTextValueB(boost.TextValueB* target, sbyte* value)
    {
        *(long*)target = (long)value;
        return target;
    }

    /// <summary>
    /// Writes only the first 32 bits of target; any bytes after them keep their previous contents.
    /// </summary>
    internal static unsafe boost.IntValue* InitIntValue(boost.IntValue* target, int value)
    {
        *(int*)target = value;
        return target;
    }

    /// <summary>
    /// Puts 1 in the first 16 bits, then passes the same storage, viewed as a DayValue, to
    /// AssignDayValue with dayOfMonth. The final content is whatever AssignDayValue leaves there.
    /// </summary>
    internal static unsafe boost.gregorian.greg_day* InitGregDay(boost.gregorian.greg_day* day, ushort dayOfMonth)
    {
        *(short*)day = 1;
        AssignDayValue((boost.CV.DayValue*)day, dayOfMonth);
        return day;
    }

    /// <summary>
    /// Same two-step pattern as InitGregDay, with a starting 16-bit value of 1400 before
    /// AssignYearValue runs with the caller's value.
    /// </summary>
    internal static unsafe boost.gregorian.greg_year* InitGregYear(boost.gregorian.greg_year* year, ushort value)
    {
        *(short*)year = 1400;
        AssignYearValue((boost.CV.YearValue*)year, value);
        return year;
    }

    /// <summary>
    /// Same two-step pattern again, with a starting 16-bit value of 1 before AssignMonthValue runs
    /// with theMonth.
    /// </summary>
    internal static unsafe boost.gregorian.greg_month* InitGregMonth(boost.gregorian.greg_month* month, ushort theMonth)
    {
        *(short*)month = 1;
        AssignMonthValue((boost.CV.MonthValue*)month, theMonth);
        return month;
    }

    /// <summary>
    /// The whole duration is one 64-bit count built by ToMicrosecondsFromParts from hour, min, sec
    /// and fs.
    /// </summary>
    internal static unsafe boost.posix_time.time_duration* InitTimeDuration(boost.posix_time.time_duration* duration, long hour, long min, long sec, long fs)
    {
        *(long*)duration = ToMicrosecondsFromParts(hour, min, sec, fs);
        return duration;
    }

    /// <summary>
    /// Identical in effect to ReadScanFilter; both resolve the same GCHandle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ThermoFisher.CommonCore.Data.Interfaces.IScanFilter GetScanFilter(ScanFilterHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (ThermoFisher.CommonCore.Data.Interfaces.IScanFilter)gcH.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ThermoFisher.CommonCore.Data.Interfaces.IScanFilter ReadScanFilter(ScanFilterHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (ThermoFisher.CommonCore.Data.Interfaces.IScanFilter)gcH.Target;
    }

    /// <summary>
    /// Changes the target of the existing GCHandle. Initialize the slot with InitScanFilterHandle
    /// first, or FromIntPtr throws.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ScanFilterHandle* SetScanFilter(ScanFilterHandle* handle, ThermoFisher.CommonCore.Data.Interfaces.IScanFilter value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeScanFilterHandle(ScanFilterHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates the null-target GCHandle that SetScanFilter later retargets.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ScanFilterHandle* InitScanFilterHandle(ScanFilterHandle* handle)
    {
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return handle;
    }

    /// <summary>
    /// Casts the target to IFilterParser; a null target comes back as null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ThermoFisher.CommonCore.Data.Interfaces.IFilterParser GetFilterParser(FilterParserHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (ThermoFisher.CommonCore.Data.Interfaces.IFilterParser)gcH.Target;
    }

    /// <summary>
    /// Retargets the parser handle in place and returns the same pointer.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe FilterParserHandle* SetFilterParser(FilterParserHandle* handle, ThermoFisher.CommonCore.Data.Interfaces.IFilterParser value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeFilterParserHandle(FilterParserHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Allocates the null-target GCHandle used by SetFilterParser.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe FilterParserHandle* InitFilterParserHandle(FilterParserHandle* handle)
    {
        *(long*)handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return handle;
    }

    /// <summary>
    /// Reads the node address stored in the iterator's first 64 bits and passes ToMapEntry the
    /// address 32 bytes further on. For example, a node at 0x1000 gives an entry looked up at
    /// 0x1020. Nothing checks that the iterator points at a real node.
    /// </summary>
    internal static unsafe NativeLayouts.MapEntry* GetMapEntry(NativeLayouts.MapIterator* iterator)
    {
        return ToMapEntry(*(long*)iterator + 32L);
    }

    /// <summary>
    /// Copies the value in the head node's first 64 bits into result as the iterator's node
    /// address, then has InitIteratorBase tie result to the container found from the same head.
    /// </summary>
    internal static unsafe NativeLayouts.MapIterator* CreateBeginIterator(NativeLayouts.Map* map, NativeLayouts.MapIterator* result)
    {
        NativeLayouts.NativeBlock50* head = GetMapHead(GetMapTreeValue((NativeLayouts.MapTreeStorage*)map));
        NativeLayouts.NativeBlock50* container = GetMapContainer(head);
        *(long*)result = *(long*)head;
        // Runs after the node address is written. The iterator lives in the caller's result
        // storage, which is returned for chaining.
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, container);
        return result;
    }

    /// <summary>
    /// Same 32-byte step from node address to entry as GetMapEntry, here converted through
    /// ToSetEntry.
    /// </summary>
    internal static unsafe NativeLayouts.SetEntry* GetSetEntry(NativeLayouts.SetIterator* iterator)
    {
        return ToSetEntry(*(long*)iterator + 32L);
    }

    /// <summary>
    /// Set counterpart of CreateBeginIterator: it copies the head's first 64 bits into result, then
    /// ties result to the set's container.
    /// </summary>
    internal static unsafe NativeLayouts.SetIterator* CreateSetBeginIterator(NativeLayouts.Set* set, NativeLayouts.SetIterator* result)
    {
        NativeLayouts.NativeBlock52* head = GetSetHead(GetSetTreeValue((NativeLayouts.SetTreeStorage*)set));
        NativeLayouts.NativeBlock52* container = GetSetContainer(head);
        *(long*)result = *(long*)head;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, container);
        return result;
    }

    /// <summary>
    /// Gives the holder ownership of newPtr. If newPtr differs by reference from the current
    /// target, the current object is disposed (unless it is null) and the GCHandle is retargeted.
    /// Passing the object already held does nothing, so a held object is never disposed. Passing
    /// null disposes the current object and leaves the holder empty.
    /// </summary>
    internal static unsafe void ResetRawFileThreadManager(msclr.AutoRawFileThreadManager* holder, ThermoFisher.CommonCore.Data.Interfaces.IRawFileThreadManager newPtr)
    {
        // The holder's storage is read through the RawFileThreadManagerHandle layout, so it must
        // already contain a live GCHandle.
        if (GetRawFileThreadManager((RawFileThreadManagerHandle*)holder) != newPtr)
        {
            IDisposable current = GetRawFileThreadManager((RawFileThreadManagerHandle*)holder);
            if (current != null)
                current.Dispose();
            // Runs only after Dispose has returned. If Dispose throws, the holder keeps its old
            // object.
            SetRawFileThreadManager((RawFileThreadManagerHandle*)holder, newPtr);
        }
    }

    /// <summary>
    /// Same dispose-then-replace rule as ResetRawFileThreadManager, applied to the IRawDataPlus
    /// holder.
    /// </summary>
    internal static unsafe void ResetRawDataPlus(msclr.AutoRawDataPlus* holder, ThermoFisher.CommonCore.Data.Interfaces.IRawDataPlus newPtr)
    {
        if (GetRawDataPlus((RawDataPlusHandle*)holder) != newPtr)
        {
            IDisposable current = GetRawDataPlus((RawDataPlusHandle*)holder);
            if (current != null)
                current.Dispose();
            SetRawDataPlus((RawDataPlusHandle*)holder, newPtr);
        }
    }

    /// <summary>
    /// Both operands are reinterpreted as TimeRep, and SubtractTimeReps writes the difference into
    /// result with time passed before rhs. Result is returned for chaining.
    /// </summary>
    internal static unsafe boost.posix_time.time_duration* SubtractTime(boost.date_time.BaseTime* time, boost.posix_time.time_duration* result, boost.posix_time.ptime* rhs)
    {
        SubtractTimeReps(result, (boost.date_time.TimeRep*)time, (boost.date_time.TimeRep*)rhs);
        return result;
    }

    /// <summary>
    /// Writes the same single 64-bit count as InitTimeDuration, so equal parts give equal stored
    /// values in both layouts.
    /// </summary>
    internal static unsafe boost.date_time.TimeDurationBase* InitTimeDurationBase(boost.date_time.TimeDurationBase* duration, long hoursIn, long minutesIn, long secondsIn, long fracSecIn)
    {
        *(long*)duration = ToMicrosecondsFromParts(hoursIn, minutesIn, secondsIn, fracSecIn);
        return duration;
    }

    /// <summary>
    /// The first 64 bits hold the counter's address. Zero means an empty holder, and nothing is
    /// released.
    /// </summary>
    internal static unsafe void ReleaseCountedHolder(boost.CountedHolder* holder)
    {
        ulong counter = (ulong)*(long*)holder;
        if (counter != 0ul)
            ReleaseCounter(counter);
    }

    /// <summary>
    /// Unlike ReleaseCountedHolder, the address passed on is 8 bytes past the stored one, so a
    /// stored 0x2000 is released through 0x2008. Zero still means empty.
    /// </summary>
    internal static unsafe void ReleaseIntrusiveHolder(boost.IntrusiveHolder* holder)
    {
        ulong counter = (ulong)*(long*)holder;
        if (counter != 0ul)
            ReleaseInnerCounter(counter + 8ul);
    }

    /// <summary>
    /// Reads the root node address out of the slot that GetMapRoot returns, then erases from that
    /// root using the allocator from the same tree storage.
    /// </summary>
    internal static unsafe void DestroyMapTree(NativeLayouts.MapTree* tree)
    {
        NativeLayouts.NativeBlock12* root = (NativeLayouts.NativeBlock12*)*(long*)GetMapRoot(GetMapTreeNodes((NativeLayouts.MapTreeStorage*)tree));
        EraseMapNodes(GetMapAllocator(GetMapTreeNodes((NativeLayouts.MapTreeStorage*)tree)), root);
    }

    /// <summary>
    /// Places the iterator at the node that FindMapNode returns for key, then ties it to the
    /// container in the same way as CreateBeginIterator.
    /// </summary>
    internal static unsafe NativeLayouts.MapIterator* CreateBeginIteratorAtKey(NativeLayouts.Map* map, NativeLayouts.MapIterator* result, NativeLayouts.NativeStringBuffer* key)
    {
        NativeLayouts.NativeBlock50* container = GetMapContainer(GetMapHead(GetMapTreeValue((NativeLayouts.MapTreeStorage*)map)));
        *(long*)result = (long)FindMapNode(map, key);
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, container);
        return result;
    }

    /// <summary>
    /// Same teardown path as DestroyMapTree: it reads the root address through GetOtherRoot and
    /// erases with the tree's own allocator.
    /// </summary>
    internal static unsafe void DestroyOtherTree(NativeLayouts.OtherTree* tree)
    {
        NativeLayouts.NativeBlock10* root = (NativeLayouts.NativeBlock10*)*(long*)GetOtherRoot(GetOtherTreeNodes((NativeLayouts.OtherTreeStorage*)tree));
        EraseOtherNodes(GetOtherAllocator(GetOtherTreeNodes((NativeLayouts.OtherTreeStorage*)tree)), root);
    }

    /// <summary>
    /// Set counterpart of DestroyMapTree: it reads the root address, then passes it with the set
    /// allocator to EraseSetNodes.
    /// </summary>
    internal static unsafe void DestroySetTree(NativeLayouts.SetTree* tree)
    {
        NativeLayouts.NativeBlock14* root = (NativeLayouts.NativeBlock14*)*(long*)GetSetRoot(GetSetTreeNodes((NativeLayouts.SetTreeStorage*)tree));
        EraseSetNodes(GetSetAllocator(GetSetTreeNodes((NativeLayouts.SetTreeStorage*)tree)), root);
    }

    /// <summary>
    /// Places the iterator at the node that FindSetNode returns for key, registered with the
    /// container taken from the set's head.
    /// </summary>
    internal static unsafe NativeLayouts.SetIterator* CreateSetIteratorAtKey(NativeLayouts.Set* set, NativeLayouts.SetIterator* result, NativeLayouts.NativeStringBuffer* key)
    {
        NativeLayouts.NativeBlock52* container = GetSetContainer(GetSetHead(GetSetTreeValue((NativeLayouts.SetTreeStorage*)set)));
        *(long*)result = (long)FindSetNode(set, key);
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, container);
        return result;
    }

    /// <summary>
    /// Used by ResetRawFileThreadManager both for the reference comparison and to get the object it
    /// disposes.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ThermoFisher.CommonCore.Data.Interfaces.IRawFileThreadManager GetRawFileThreadManager(RawFileThreadManagerHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (ThermoFisher.CommonCore.Data.Interfaces.IRawFileThreadManager)gcH.Target;
    }

    /// <summary>
    /// Only retargets the handle and does not dispose the previous object;
    /// ResetRawFileThreadManager disposes it before calling this.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe RawFileThreadManagerHandle* SetRawFileThreadManager(RawFileThreadManagerHandle* handle, ThermoFisher.CommonCore.Data.Interfaces.IRawFileThreadManager value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }

    /// <summary>
    /// Releases the GCHandle without disposing its target, then zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRawFileThreadManagerHandle(RawFileThreadManagerHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Used by ResetRawDataPlus for both the identity check and the object it disposes.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ThermoFisher.CommonCore.Data.Interfaces.IRawDataPlus GetRawDataPlus(RawDataPlusHandle* handle)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (ThermoFisher.CommonCore.Data.Interfaces.IRawDataPlus)gcH.Target;
    }

    /// <summary>
    /// Only retargets the handle; disposing the object it held before is left to ResetRawDataPlus.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe RawDataPlusHandle* SetRawDataPlus(RawDataPlusHandle* handle, ThermoFisher.CommonCore.Data.Interfaces.IRawDataPlus value)
    {
        GCHandle gcH = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcH.Target = value;
        return handle;
    }
}
