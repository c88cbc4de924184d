/*
 * Lets native code refer to managed objects by keeping a GCHandle in a 64-bit slot inside each
 * native handle struct. The managed objects include float and double arrays, MIDAC readers,
 * MassHunter data readers and EDAL analyses. For each handle type, Alloc writes a handle with a
 * null target into the slot, and Set replaces that handle's target. Read, Peek and Get turn the
 * slot back into a GCHandle and return its target, and Free releases the handle and zeroes the
 * slot. Set, Read and Free expect a slot that Alloc filled and no Free has cleared yet. Around
 * these sit one-line Dispose and Copy forwarders, fixed-value queries, a single-scan spectrum
 * filter builder, and copy logic for a Bruker spectrum parameter iterator.
 */
using System;
using vendor_api = dordalio.vendor_api;
using System.Runtime.InteropServices;
using Agilent.MassSpectrometry.DataAnalysis;
using BellaVia.CxT.Lc;

internal partial class Module1
{
    /// <summary>
    /// Reads the slot as a 64-bit integer, converts it to a GCHandle and returns the target cast to
    /// float[]. A slot that Alloc filled but Set never changed yields null. A slot zeroed by
    /// FreeFloatArray makes the GCHandle conversion throw InvalidOperationException instead of
    /// returning null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe float[] ReadFloatArray(FloatArrayHandle* handle) { return (float[])((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Takes the same steps and gives the same result as ReadFloatArray. Neither routine changes
    /// the slot or the handle.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe float[] PeekFloatArray(FloatArrayHandle* handle) { return (float[])((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Changes the target of the handle already in the slot instead of allocating a new one. The
    /// slot value stays the same, so every native copy of it sees the new array. Returns the same
    /// pointer so calls can be chained.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe FloatArrayHandle* SetFloatArray(FloatArrayHandle* handle, float[] value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Releases the handle first and then writes zero into the slot. A second Free or a later Read
    /// therefore fails at the GCHandle conversion instead of using a released handle. The array
    /// itself is only unreferenced here, not destroyed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFloatArray(FloatArrayHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Allocates a pinned GCHandle with a null target, which the runtime allows, and stores it in
    /// the slot as a pointer-sized value. The array arrives later through SetFloatArray. If the
    /// slot already held a live handle, that handle can no longer be reached through the slot
    /// afterwards.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe FloatArrayHandle* AllocPinnedFloatArray(FloatArrayHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(float[]), System.Runtime.InteropServices.GCHandleType.Pinned);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Follows the same steps as ReadFloatArray, but casts the target to double[]. A zeroed slot
    /// throws at the conversion.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe double[] ReadDoubleArray(DoubleArrayHandle* handle) { return (double[])((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Gives the same result as ReadDoubleArray. Neither routine alters the slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe double[] PeekDoubleArray(DoubleArrayHandle* handle) { return (double[])((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Swaps the target of the existing pinned handle and leaves the slot value unchanged, so
    /// native holders of the slot see the new array.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DoubleArrayHandle* SetDoubleArray(DoubleArrayHandle* handle, double[] value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Frees the handle and then zeroes the slot, in that order, so repeated frees fail at the
    /// conversion instead of releasing a stale handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeDoubleArray(DoubleArrayHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Works like AllocPinnedFloatArray for double[]: a pinned handle with a null target, filled
    /// later by SetDoubleArray.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DoubleArrayHandle* AllocPinnedDoubleArray(DoubleArrayHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(double[]), System.Runtime.InteropServices.GCHandleType.Pinned);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Reinterprets both handle structs as void** and leaves the copying to CopyPointerSlot. The
    /// array behind the handle is not touched here.
    /// </summary>
    internal static unsafe void CopyDoubleArrayHandle(DoubleArrayHandle* handle, DoubleArrayHandle* right) { CopyPointerSlot((void**)handle, (void**)right); }
    /// <summary>
    /// Views the block as the StdAbd layout at the same address and tears it down through
    /// DisposeStdAbd. No offset is added by the cast.
    /// </summary>
    internal static unsafe void DisposeStdAap(NativeLayouts.Opaque16Block02* self) { DisposeStdAbd((NativeLayouts.StdAbdBase*)self); }
    /// <summary>
    /// Views the object as the StdAbc layout at the same address and passes it to DisposeStdAbc.
    /// </summary>
    internal static unsafe void DisposeStdAaq(NativeLayouts.StdAaqBase* self) { DisposeStdAbc((NativeLayouts.StdAbcBase*)self); }
    /// <summary>
    /// Ignores its argument and returns DeviceType_NOT_SET for every input, including null.
    /// </summary>
    internal static unsafe vendor_api.Agilent.DeviceType GetMidacDeviceType(vendor_api.Agilent.MidacDataImpl* data) { return vendor_api.Agilent.DeviceType.DeviceType_NOT_SET; }
    /// <summary>
    /// Returns true for any pointer without reading it. The U1 marshaling makes the result a single
    /// byte on the native side.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMidacDataAvailable(vendor_api.Agilent.MidacDataImpl* data) { return true; }
    /// <summary>
    /// Returns 0.0 for every record without reading it.
    /// </summary>
    internal static unsafe double GetMidacScanRecordValue(vendor_api.Agilent.MidacScanRecord* record) { return 0.0; }
    /// <summary>
    /// Returns false for every record. IsMidacScanRecordFlagB also returns false, while
    /// IsMidacScanRecordFlagC returns true, and none of the three reads the record.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMidacScanRecordFlagA(vendor_api.Agilent.MidacScanRecord* record) { return false; }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMidacScanRecordFlagB(vendor_api.Agilent.MidacScanRecord* record) { return false; }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMidacScanRecordFlagC(vendor_api.Agilent.MidacScanRecord* record) { return true; }
    /// <summary>
    /// Casts the handle's target to IMidacSpecDataMs. A null target passes through as null, while a
    /// target of another type throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Agilent.MassSpectrometry.MIDAC.IMidacSpecDataMs ReadSpecDataMs(SpecDataMsHandle* handle) { return (Agilent.MassSpectrometry.MIDAC.IMidacSpecDataMs)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Replaces the target of the existing Normal handle. Unlike the float and double array
    /// handles, this handle keeps the object reachable but does not fix its address.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe SpecDataMsHandle* SetSpecDataMs(SpecDataMsHandle* handle, Agilent.MassSpectrometry.MIDAC.IMidacSpecDataMs value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Releases the handle and zeroes the slot. Any Read after this throws at the GCHandle
    /// conversion.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeSpecDataMs(SpecDataMsHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Uses GCHandleType.Normal, so native code can hold only the handle, never a raw address into
    /// the object. The target starts as null until SetSpecDataMs runs.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe SpecDataMsHandle* AllocSpecDataMs(SpecDataMsHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(Agilent.MassSpectrometry.MIDAC.IMidacSpecDataMs), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Casts the target to IMidacMsDetailsSpec, with the same null and zero-slot behaviour as the
    /// other Read routines.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Agilent.MassSpectrometry.MIDAC.IMidacMsDetailsSpec ReadMsDetailsSpec(MsDetailsSpecHandle* handle) { return (Agilent.MassSpectrometry.MIDAC.IMidacMsDetailsSpec)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Frees the handle, then clears the slot so later reads fail instead of reaching a released
    /// handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeMsDetailsSpec(MsDetailsSpecHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Returns the handle's target as IMidacFrameInfo. A null target gives null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Agilent.MassSpectrometry.MIDAC.IMidacFrameInfo ReadFrameInfo(FrameInfoHandle* handle) { return (Agilent.MassSpectrometry.MIDAC.IMidacFrameInfo)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Sets the frame-info target on the handle that AllocFrameInfo created and returns the same
    /// pointer.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe FrameInfoHandle* SetFrameInfo(FrameInfoHandle* handle, Agilent.MassSpectrometry.MIDAC.IMidacFrameInfo value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Frees, then zeroes. The order matters: zeroing first would lose the handle value before Free
    /// could use it.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeFrameInfo(FrameInfoHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Creates a Normal handle with a null target and writes it into the slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe FrameInfoHandle* AllocFrameInfo(FrameInfoHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(Agilent.MassSpectrometry.MIDAC.IMidacFrameInfo), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Releases the scan-file-info handle and zeroes the slot, in the same order as the other Free
    /// routines.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeScanFileInfoHandle(ScanFileInfoHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// default of an interface type is null, so the type named in default(...) has no effect at run
    /// time. Every Alloc routine here passes null to GCHandle.Alloc, and only the handle type
    /// (Pinned or Normal) differs.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ScanFileInfoHandle* AllocScanFileInfoHandle(ScanFileInfoHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(IBDAMSScanFileInformation), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Casts the target to IImsCcsInfoReader. A zeroed slot throws InvalidOperationException at the
    /// conversion.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Agilent.MassSpectrometry.MIDAC.IImsCcsInfoReader ReadCcsInfoReader(CcsInfoReaderHandle* handle) { return (Agilent.MassSpectrometry.MIDAC.IImsCcsInfoReader)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Puts the CCS reader into the existing handle without changing the slot value.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe CcsInfoReaderHandle* SetCcsInfoReader(CcsInfoReaderHandle* handle, Agilent.MassSpectrometry.MIDAC.IImsCcsInfoReader value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Frees the reader's handle and zeroes the slot. The reader object itself is not closed or
    /// disposed here.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeCcsInfoReader(CcsInfoReaderHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Allocates the CCS reader handle with a null target for SetCcsInfoReader to fill.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe CcsInfoReaderHandle* AllocCcsInfoReader(CcsInfoReaderHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(Agilent.MassSpectrometry.MIDAC.IImsCcsInfoReader), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Returns the target as IMidacImsReader.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Agilent.MassSpectrometry.MIDAC.IMidacImsReader ReadImsReader(ImsReaderHandle* handle) { return (Agilent.MassSpectrometry.MIDAC.IMidacImsReader)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Takes the same steps as ReadImsReader and gives the same result.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Agilent.MassSpectrometry.MIDAC.IMidacImsReader PeekImsReader(ImsReaderHandle* handle) { return (Agilent.MassSpectrometry.MIDAC.IMidacImsReader)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Replaces the IMS reader held by the existing handle and returns the same pointer.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ImsReaderHandle* SetImsReader(ImsReaderHandle* handle, Agilent.MassSpectrometry.MIDAC.IMidacImsReader value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Frees the handle and zeroes the slot. The reader object is not closed here.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeImsReader(ImsReaderHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Creates the Normal handle for the IMS reader with a null target.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe ImsReaderHandle* AllocImsReader(ImsReaderHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(Agilent.MassSpectrometry.MIDAC.IMidacImsReader), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Views the object as the AlgorithmDetailAbv layout and passes it to that layout's disposer.
    /// </summary>
    internal static unsafe void DisposeAlgorithmDetailAcj(boost.algorithm.detail.AlgorithmDetailAcjBase* self) { DisposeAlgorithmDetailAbv((boost.algorithm.detail.AlgorithmDetailAbvBase*)self); }
    /// <summary>
    /// DisposeAlgorithmAcl and DisposeIteratorsAcm both end in the same DisposeAlgorithmDetailAcq
    /// call through a cast of their pointer.
    /// </summary>
    internal static unsafe void DisposeAlgorithmAcl(boost.algorithm.AlgorithmAclBase* self) { DisposeAlgorithmDetailAcq((boost.algorithm.detail.AlgorithmDetailAcqBase*)self); }
    internal static unsafe void DisposeIteratorsAcm(boost.iterators.IteratorsAcmBase* self) { DisposeAlgorithmDetailAcq((boost.algorithm.detail.AlgorithmDetailAcqBase*)self); }
    /// <summary>
    /// Copies by viewing both objects as AlgorithmAcl layouts, then returns self so assignments can
    /// be chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.iterators.IteratorsAcmBase* CopyIteratorsAcm(boost.iterators.IteratorsAcmBase* self, boost.iterators.IteratorsAcmBase* other) { CopyAlgorithmAcl((boost.algorithm.AlgorithmAclBase*)self, (boost.algorithm.AlgorithmAclBase*)other);
        return self; }
    /// <summary>
    /// Views the object as its sp_counted_base and hands it to ReleaseSpCountedBase. The Aco, Acp
    /// and Aeq through Aeu disposers below do exactly the same.
    /// </summary>
    internal static unsafe void DisposeDetailAcn(boost.detail.DetailAcnBase* self) { ReleaseSpCountedBase((boost.detail.sp_counted_base*)self); }
    internal static unsafe void DisposeDetailAco(boost.detail.DetailAcoBase* self) { ReleaseSpCountedBase((boost.detail.sp_counted_base*)self); }
    internal static unsafe void DisposeDetailAcp(boost.detail.DetailAcpBase* self) { ReleaseSpCountedBase((boost.detail.sp_counted_base*)self); }
    /// <summary>
    /// Builds a mass-spectrum filter for a single scan. For example, scanId 42 with
    /// preferProfileData true gives ScanIds {42}, SpectrumType MassSpectrum and storage type
    /// Profile. The same call with false gives PeakElseProfile.
    /// </summary>
    internal static IBDASpecFilter CreateBdaSpecFilter(int scanId, [MarshalAs(UnmanagedType.U1)] bool preferProfileData) { IBDASpecFilter result = new BDASpecFilter();
        result.ScanIds = new int[] {scanId};
        result.SpectrumType = SpecType.MassSpectrum;
        // Only the storage type depends on the flag. The scan list and spectrum type are the same
        // in both branches.
        if (preferProfileData)
        {
            result.DesiredMSStorageType = DesiredMSStorageType.Profile;
        }
        else
        {
            // With false, the filter asks for peak data first and profile data when peak data is
            // not there.
            result.DesiredMSStorageType = DesiredMSStorageType.PeakElseProfile;
        }
        return result; }
    /// <summary>
    /// Returns false for every pointer without reading it. HasMassHunterData and
    /// IsScanRecordFlagged also always return false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMassHunterDataOpen(vendor_api.Agilent.MassHunterDataImpl* data) { return false; }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasMassHunterData(vendor_api.Agilent.MassHunterDataImpl* data) { return false; }
    /// <summary>
    /// Returns 0 for every input and does not read the data object.
    /// </summary>
    internal static unsafe int GetMassHunterCount(vendor_api.Agilent.MassHunterDataImpl* data) { return 0; }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsScanRecordFlagged(vendor_api.Agilent.ScanRecordImpl* record) { return false; }
    /// <summary>
    /// Casts the slot's target to IBDAChromData. A null target gives null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe IBDAChromData ReadChromData(ChromDataHandle* handle) { return (IBDAChromData)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Releases the chromatogram handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeChromData(ChromDataHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Returns the target as IBDASpecData, following the same steps as the other Read routines.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe IBDASpecData ReadSpecData(SpecDataHandle* handle) { return (IBDASpecData)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Frees the spectrum handle, then zeroes the slot so a second Free throws instead of releasing
    /// a stale handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeSpecData(SpecDataHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Returns the target as IMSScanRecord.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe IMSScanRecord ReadScanRecord(ScanRecordHandle* handle) { return (IMSScanRecord)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Releases the scan record handle and clears the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeScanRecord(ScanRecordHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// The target is the whole IBDAChromData[] object, so one handle covers every element of the
    /// array.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe IBDAChromData[] ReadChromDataArray(ChromDataArrayHandle* handle) { return (IBDAChromData[])((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Replaces the array held by the handle. Native holders of the slot see the new array through
    /// the same slot value.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ChromDataArrayHandle* SetChromDataArray(ChromDataArrayHandle* handle, IBDAChromData[] value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Frees the array handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeChromDataArray(ChromDataArrayHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// This handle is Normal, not Pinned like the float and double array handles, so the array
    /// stays reachable but may move in memory.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe ChromDataArrayHandle* AllocChromDataArray(ChromDataArrayHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(IBDAChromData[]), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Returns the target as IMsdrDataReader.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe IMsdrDataReader ReadDataReader(DataReaderHandle* handle) { return (IMsdrDataReader)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Stores the data reader in the handle that AllocDataReader created.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe DataReaderHandle* SetDataReader(DataReaderHandle* handle, IMsdrDataReader value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Frees the reader's handle and zeroes the slot. The reader itself is not closed here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDataReader(DataReaderHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Creates the reader handle with a null target.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe DataReaderHandle* AllocDataReader(DataReaderHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(IMsdrDataReader), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Returns the target as IBDAMSScanFileInformation.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe IBDAMSScanFileInformation ReadScanFileInfo(ScanFileInfoHandle* handle) { return (IBDAMSScanFileInformation)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Sets the scan-file-info target on the existing handle and returns the same pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ScanFileInfoHandle* SetScanFileInfo(ScanFileInfoHandle* handle, IBDAMSScanFileInformation value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Always runs DestroyAgilentDevice first, and then frees the memory only when bit 0 of flags
    /// is set. For example, flags 1 or 3 free it, while flags 0 or 2 only destroy it. The returned
    /// pointer is the same address in both cases.
    /// </summary>
    internal static unsafe void* ReleaseAgilentDevice(vendor_api.Agilent.DeviceApi.Device* device, uint flags) { DestroyAgilentDevice(device); if ((flags & 1) != 0)
        {
            // The byte count given to delete is fixed at 328 and does not depend on flags.
            delete((void*)device, 328ul);
        } return (void*)device; }
    internal static unsafe void DisposeDetailAeq(boost.detail.DetailAeqBase* self) { ReleaseSpCountedBase((boost.detail.sp_counted_base*)self); }
    internal static unsafe void DisposeDetailAer(boost.detail.DetailAerBase* self) { ReleaseSpCountedBase((boost.detail.sp_counted_base*)self); }
    internal static unsafe void DisposeDetailAes(boost.detail.DetailAesBase* self) { ReleaseSpCountedBase((boost.detail.sp_counted_base*)self); }
    internal static unsafe void DisposeDetailAet(boost.detail.DetailAetBase* self) { ReleaseSpCountedBase((boost.detail.sp_counted_base*)self); }
    internal static unsafe void DisposeDetailAeu(boost.detail.DetailAeuBase* self) { ReleaseSpCountedBase((boost.detail.sp_counted_base*)self); }
    /// <summary>
    /// Copies whatever cay holds at the moment of the call into the static field elr.
    /// </summary>
    internal static unsafe void SetElrToCay() { elr = cay; }
    /// <summary>
    /// Copies the current value of cay into the static field exh, just as SetElrToCay does for elr.
    /// </summary>
    internal static unsafe void SetExhToCay() { exh = cay; }
    internal static unsafe dordalio.vendor_api.Bruker.MSSpectrumParameterIterator* ResetSpectrumParameterIterator(dordalio.vendor_api.Bruker.MSSpectrumParameterIterator* self)
    {
        // Passes null as the new implementation. CopySpectrumParameterIterator passes a copy
        // through the same routine.
        ResetSpectrumParameterIteratorBase((boost.SpectrumParameterIteratorBase*)self, null);
        return self;
    }
    /// <summary>
    /// Builds a separate implementation for self from other's implementation, so that self ends up
    /// with its own copy.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dordalio.vendor_api.Bruker.MSSpectrumParameterIterator* CopySpectrumParameterIterator(dordalio.vendor_api.Bruker.MSSpectrumParameterIterator* self, dordalio.vendor_api.Bruker.MSSpectrumParameterIterator* other)
    {
        dordalio.vendor_api.Bruker.MSSpectrumParameterIterator.Impl* copy = null;
        // When other has no implementation, copy stays null and self is reset to empty, as
        // ResetSpectrumParameterIterator does.
        if (GetSpectrumParameterIteratorImpl((boost.SpectrumParameterIteratorBase*)other) != null)
        {
            // Allocates a raw 120-byte block. The same count is passed to delete if construction
            // fails.
            dordalio.vendor_api.Bruker.MSSpectrumParameterIterator.Impl* buffer = (dordalio.vendor_api.Bruker.MSSpectrumParameterIterator.Impl*)@new(120ul);
            // The flag is set only after construction returns, so the finally block can tell
            // success from an exception.
            bool constructed = false;
            try
            {
                // A null buffer gives a null copy and no construction takes place.
                copy = buffer != null ? ConstructSpectrumParameterIteratorImpl(buffer, DereferenceSpectrumParameterIterator((boost.SpectrumParameterIteratorBase*)other)) : null;
                constructed = true;
            }
            finally
            {
                // Runs only when construction threw. The buffer is deleted, and the exception then
                // continues to the caller.
                if (!constructed)
                {
                    delete((void*)buffer, 120ul);
                }
            }
        }
        // Self ends up with the new copy, or with null when other had no implementation.
        ResetSpectrumParameterIteratorBase((boost.SpectrumParameterIteratorBase*)self, copy);
        return self;
    }
    /// <summary>
    /// Views the iterator as the SpectrumParameterIteratorBase layout and disposes it through that
    /// layout's routine.
    /// </summary>
    internal static unsafe void DisposeSpectrumParameterIterator(dordalio.vendor_api.Bruker.MSSpectrumParameterIterator* self) { DisposeSpectrumParameterIteratorBase((boost.SpectrumParameterIteratorBase*)self); }
    /// <summary>
    /// Returns 0.0 without reading the spectrum. GetSpectrumImplValueB does the same.
    /// </summary>
    internal static unsafe double GetSpectrumImplValueA(dordalio.vendor_api.Bruker.MSSpectrumImpl* spectrum) { return 0.0; }
    internal static unsafe double GetSpectrumImplValueB(dordalio.vendor_api.Bruker.MSSpectrumImpl* spectrum) { return 0.0; }
    /// <summary>
    /// Views the object as the StdAhe layout and tears it down through DisposeStdAhe.
    /// </summary>
    internal static unsafe void DisposeStdAgn(NativeLayouts.StdAgnBase* self) { DisposeStdAhe((NativeLayouts.StdAheBase*)self); }
    /// <summary>
    /// Forwards to DisposeStdMt through a cast of the pointer.
    /// </summary>
    internal static unsafe void DisposeStdMs(NativeLayouts.StdMsBase* self) { DisposeStdMt((NativeLayouts.StdMtBase*)self); }
    /// <summary>
    /// Returns 0 for every input.
    /// </summary>
    internal static unsafe int GetCompassDataCount(dordalio.vendor_api.Bruker.CompassDataImpl* data) { return 0; }
    /// <summary>
    /// Returns InstrumentSource_Unknown for every input without reading the data.
    /// </summary>
    internal static unsafe dordalio.vendor_api.Bruker.InstrumentSource GetCompassInstrumentSource(dordalio.vendor_api.Bruker.CompassDataImpl* data) { return dordalio.vendor_api.Bruker.InstrumentSource.InstrumentSource_Unknown; }
    /// <summary>
    /// Gives the same result as ReadSpectrumSourceDeclarations: the whole declarations array held
    /// by the handle.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ISpectrumSourceDeclaration[] GetSpectrumSourceDeclarations(SpectrumSourceDeclarationsHandle* handle) { return (ISpectrumSourceDeclaration[])((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    [System.Security.SecuritySafeCritical]
    internal static unsafe ISpectrumSourceDeclaration[] ReadSpectrumSourceDeclarations(SpectrumSourceDeclarationsHandle* handle) { return (ISpectrumSourceDeclaration[])((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Frees the declarations handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeSpectrumSourceDeclarations(SpectrumSourceDeclarationsHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Allocates a Normal handle for the declarations array with a null target.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe SpectrumSourceDeclarationsHandle* AllocSpectrumSourceDeclarations(SpectrumSourceDeclarationsHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(ISpectrumSourceDeclaration[]), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Takes the same steps as ReadAnalysis and gives the same IAnalysis target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe IAnalysis GetAnalysis(AnalysisHandle* handle) { return (IAnalysis)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    [System.Security.SecuritySafeCritical]
    internal static unsafe IAnalysis ReadAnalysis(AnalysisHandle* handle) { return (IAnalysis)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Frees the analysis handle and zeroes the slot. The analysis object is not closed here.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeAnalysis(AnalysisHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Creates the analysis handle with a null target.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe AnalysisHandle* AllocAnalysis(AnalysisHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(IAnalysis), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Returns the target cast to EDAL.MSSpectrumCollection.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EDAL.MSSpectrumCollection GetMSSpectrumCollection(MSSpectrumCollectionHandle* handle) { return (EDAL.MSSpectrumCollection)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Replaces the collection held by the existing handle and returns the same pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe MSSpectrumCollectionHandle* SetMSSpectrumCollection(MSSpectrumCollectionHandle* handle, EDAL.MSSpectrumCollection value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Frees the collection handle and then zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeMSSpectrumCollection(MSSpectrumCollectionHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Allocates the collection handle as Normal with a null target.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe MSSpectrumCollectionHandle* AllocMSSpectrumCollection(MSSpectrumCollectionHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(EDAL.MSSpectrumCollection), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Gives the same result as ReadMSAnalysis: the target cast to EDAL.MSAnalysis.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EDAL.MSAnalysis GetMSAnalysis(MSAnalysisHandle* handle) { return (EDAL.MSAnalysis)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    [System.Security.SecuritySafeCritical]
    internal static unsafe EDAL.MSAnalysis ReadMSAnalysis(MSAnalysisHandle* handle) { return (EDAL.MSAnalysis)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
    /// <summary>
    /// Stores the analysis in the handle without changing the slot value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe MSAnalysisHandle* SetMSAnalysis(MSAnalysisHandle* handle, EDAL.MSAnalysis value) { System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle);
        gcHandle.Target = value;
        return handle; }
    /// <summary>
    /// Frees the handle and zeroes the slot, so later reads throw at the conversion.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeMSAnalysis(MSAnalysisHandle* handle) { ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Free();
        *((long*)handle) = 0L; }
    /// <summary>
    /// Creates the MSAnalysis handle with a null target, to be filled by SetMSAnalysis.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe MSAnalysisHandle* AllocMSAnalysis(MSAnalysisHandle* handle) { System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(EDAL.MSAnalysis), System.Runtime.InteropServices.GCHandleType.Normal);
        *((System.IntPtr*)handle) = h;
        return handle; }
    /// <summary>
    /// Returns the target cast to ISpectrum. A zeroed slot throws InvalidOperationException, and a
    /// null target gives null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ISpectrum GetSpectrum(SpectrumHandle* handle) { return (ISpectrum)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)handle)).Target; }
}
