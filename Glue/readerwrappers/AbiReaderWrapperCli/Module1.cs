/*
 * Binds managed code to native C++ routines and supplies the managed helpers that work on both
 * sides of that boundary. Most members are extern declarations that construct, copy, iterate and
 * destroy native strings, vectors, maps, iterators and reader wrapper objects through raw
 * pointers. Managed objects such as XYData, samples, batches, the data provider, chromatogram
 * settings and load-error text are reached from native memory through a GCHandle stored in the
 * first eight bytes of a native slot. An Alloc method fills the slot, Get and Set methods read or
 * retarget it, and a Free method releases the handle and zeroes the slot, so Alloc must come first
 * and Free must run once. The rest drives module load and unload: Initialize counts the load and
 * reports failures with the stored error text, and DomainUnload and Cleanup undo that count. A
 * reference-counted lock must exist before _initatexit_m and _initatexit_app_domain allocate their
 * exit lists.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Externs marked MethodImplOptions.Unmanaged have no managed body, so each call goes straight
    /// to native code, and SuppressUnmanagedCodeSecurity skips the per-call security stack walk.
    /// The pointer arguments refer to native memory whose layout the std and readerwrappers types
    /// describe, so the caller must pass storage of exactly the declared type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ExceptionPtrDestroy(std.exception_ptr* p0);

    /// <summary>
    /// Takes a destination and a source exception_ptr and is declared to return a pointer of the
    /// destination's type, the same shape the Construct, Copy and Assign declarations below use.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception_ptr* ExceptionPtrCopy(
        std.exception_ptr* p0,
        std.exception_ptr* p1);

    /// <summary>
    /// MarshalAs(UnmanagedType.U1) makes the runtime read the result as a single byte, matching a
    /// one-byte native bool rather than the default four-byte Win32 BOOL; any nonzero byte becomes
    /// true. The other bool-returning externs here carry the same attribute.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool WideStringIsEmpty(std.ci* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ci* WideStringAssign(
        std.ci* p0,
        std.ci* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WideStringDestroy(std.ci* p0);

    /// <summary>
    /// These WideStringConstruct overloads, together with the char-pointer form further down, are
    /// told apart only by their extra arguments: another wide string, a char pointer plus a ulong
    /// count, or a char pointer alone.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ci* WideStringConstruct(
        std.ci* p0,
        std.ci* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ci* WideStringConstruct(
        std.ci* p0,
        char* p1,
        ulong p2);

    /// <summary>
    /// This form receives only the storage to construct, with no source value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ci* WideStringConstruct(std.ci* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool StringIsEmpty(std.ch* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringAssignChars(
        std.ch* p0,
        ulong p1,
        sbyte p2);

    /// <summary>
    /// The length comes back as a ulong; ToManagedString casts it to int both to size its byte
    /// array and as the number of bytes to copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong StringSize(std.ch* p0);

    /// <summary>
    /// Returns a pointer into the string's storage. ToManagedString asks for index 0 and copies the
    /// full reported size forward from there, so it relies on the bytes being contiguous for that
    /// whole length.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StringCharAt(
        std.ch* p0,
        ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StringCharAtConst(
        std.ch* p0,
        ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringAssign(
        std.ch* p0,
        std.ch* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringDestroy(std.ch* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringConstruct(
        std.ch* p0,
        std.ch* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringConstruct(std.ch* p0);

    /// <summary>
    /// Receives only the inner buffer part of a string; the ReleaseNarrowBuffer and
    /// ReleaseWideBuffer overloads cast whole string objects to this part before calling here.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NarrowBufferDestroy(std.ey._Bxty* p0);
    
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WideBufferDestroy(std.ez._Bxty* p0);

    /// <summary>
    /// A platform invoke with the Cdecl convention rather than an Unmanaged extern; SetLastError =
    /// true makes the marshaler save the thread's last Win32 error right after the call so
    /// Marshal.GetLastWin32Error can read it.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int WideCharToMultiByte(
        uint p0,
        uint p1,
        char* p2,
        int p3,
        sbyte* p4,
        int p5,
        sbyte* p6,
        int* p7);

    /// <summary>
    /// NativeAllocate and NativeFree back the MarshalBuffer helpers: MarshalBufferAllocate stores
    /// the pointer NativeAllocate returns in the holder, and MarshalBufferFree hands that pointer
    /// back to NativeFree.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NativeAllocate(ulong p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NativeFree(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.AbiReaderWrapperInterface*
        WrapperInterfaceConstruct(readerwrappers.AbiReaderWrapperInterface* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WrapperInterfaceDestroy(readerwrappers.AbiReaderWrapperInterface* p0);

    /// <summary>
    /// Takes the pointer together with its size in bytes; the helpers below pass the exact size of
    /// each object type: 16 from CreateAbiReaderWrapperInstance, 144, 24 and 168 from the Delete
    /// helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.bn* StringValueAssign(
        std.bn* p0,
        std.bn* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* IntToString(
        std.ch* p0,
        int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.PrecursorInfo*
        PrecursorInfoConstruct(
            readerwrappers.PrecursorInfo* p0,
            double p1,
            double p2,
            int p3,
            int p4,
            std.ch* p5,
            double p6,
            double p7);

    /// <summary>
    /// The two bool parameters are marshaled as one byte each, and the ScanMethod and ja arguments
    /// are passed by value rather than by pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.ScanInfo*
        ScanInfoConstruct(
            readerwrappers.ScanInfo* p0,
            double p1,
            int p2,
            std.ch* p3,
            [MarshalAs(UnmanagedType.U1)] bool p4,
            [MarshalAs(UnmanagedType.U1)] bool p5,
            readerwrappers.ScanMethod p6,
            readerwrappers.ja p7);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ScanInfoDestroy(readerwrappers.ScanInfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.ja* ScanFilterRange(readerwrappers.ExtendedScanFilter* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.el*
        ScanFilterValues(readerwrappers.ExtendedScanFilter* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ScanMetaInfo*
        ScanMetaInfoConstruct(
            ScanMetaInfo* p0,
            int p1,
            int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ScanMetaInfo*
        ScanMetaInfoCopy(
            ScanMetaInfo* p0,
            ScanMetaInfo* p1);

    /// <summary>
    /// Unlike the other Construct declarations, this one returns nothing, so a caller keeps using
    /// the pointer it passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MetaInfoNodeConstruct(std.kf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ci* MetaInfoTreeLookup(
        std.ke* p0,
        std.ci* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MetaInfoTreeDestroy(std.ke* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ke* MetaInfoTreeConstruct(
        std.ke* p0,
        int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jj* AnyAssign(
        std.jj* p0,
        std.jj* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jj* AnyConstruct(std.jj* p0);

    /// <summary>
    /// ReleaseAny reaches this routine after reinterpreting a jj holder as kg.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AnyReset(std.kg* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ji* AnyMapCopy(
        std.ji* p0,
        std.ji* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AnyMapStore(
        std.ji* p0,
        double* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ji* AnyMapCast(std.ji* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.jh* IntPairConstruct(
        readerwrappers.jh* p0,
        int* p1,
        int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* IntVectorData(std.jo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ki*
           IndexTreeConstruct(std.ki* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kj* IndexTreeRoot(std.ki* p0);

    /// <summary>
    /// Iterator comparisons take both iterators by pointer and return a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool MetaInfoIteratorEquals(std.jl* p0, std.jl* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kc* ProxyFromIterator(std.kk* p0);

    /// <summary>
    /// The sentinel is passed by value, while the iterator is passed by pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IteratorAtSentinel(std.kl* p0, std._Default_sentinel p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kl* IteratorAdvance(std.kl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kc* IteratorProxy(std.kl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VectorEquals(std.jk* p0, std.jk* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VectorNotEquals(std.jk* p0, std.jk* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.km* RetentionMapUpperBound(
        std.kb* p0,
        double* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.km* RetentionMapLowerBound(
        std.kb* p0,
        double* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kb* RetentionMapConstruct(std.kb* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RetentionMapDestroy(std.kn* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool ScanMapIteratorEquals(std.ko* p0, std.ko* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kp* ScanMapIteratorValue(std.ko* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* ScanMetaMapAt(
        std.ka* p0,
        ScanMetaInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ka* ScanMetaMapConstruct(std.ka* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ko* ScanMetaMapEmplace(
        std.kq* p0,
        std.ko* p1,
        ScanMetaInfo* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ScanMetaMapDestroy(std.kq* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IntVectorIteratorEquals(std.kr* p0, std.kr* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IntVectorIteratorNotEquals(std.kr* p0, std.kr* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kr* IntVectorIteratorAdvance(std.kr* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ks* IntVectorIteratorValue(std.kr* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ku* ShortIteratorValue(std.kt* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool ShortIteratorEquals(std.kv* p0, std.kv* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kx* ByteIteratorValue(std.kw* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool NestedIteratorEquals(std.ky* p0, std.ky* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ScanMetaInfo*
        ScanMetaAllocate(
            std.jx* p0,
            int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jx* ScanMetaAllocatorConstruct(std.jx* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kt*
        IndexMapEmplaceHint(
            std.kz* p0,
            std.kt* p1,
            int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IndexMapClear(std.kz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong IndexMapSize(std.kz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kv* IndexMapFind(
        std.kz* p0,
        std.kv* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IndexMapDestroy(std.kz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* ScanMetaVectorAt(
        std.jw* p0,
        ScanMetaInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jw* ScanMetaVectorConstruct(std.jw* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kw*
        NestedVectorInsert(
            std.la* p0,
            std.kw* p1,
            ScanMetaInfo* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NestedVectorClear(std.la* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ky* NestedVectorBegin(
        std.la* p0,
        std.ky* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NestedVectorDestroy(std.la* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.ja* ScanFilterVectorAt(
        std.jv* p0,
        int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jv* ScanFilterVectorConstruct(std.jv* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lc* ByteVectorAt(
        std.lb* p0,
        std.lc* p1,
        int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kr* ByteVectorBegin(
        std.lb* p0,
        std.kr* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ByteVectorDestroy(std.lb* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.el* IntVectorsAt(
        std.ju* p0,
        int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ju* IntVectorsConstruct(std.ju* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool CountVectorEmpty(std.ld* p0);

    /// <summary>
    /// CountVectorBegin and CountVectorEnd each receive storage for their result beside the vector
    /// and return a pointer of that result type; IteratorAtSentinel takes a kl iterator and a
    /// _Default_sentinel value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std._Default_sentinel* CountVectorEnd(
        std.ld* p0,
        std._Default_sentinel* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kl* CountVectorBegin(
        std.ld* p0,
        std.kl* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kk* CountVectorErase(
        std.ld* p0,
        std.kk* p1);

    /// <summary>
    /// ReleaseCountVector calls this after reinterpreting a ju holder as ld.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CountVectorDestroy(std.ld* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PrecursorVectorPush(
        std.lf* p0,
        std.ji* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool PrecursorVectorEmpty(std.lf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ji* PrecursorVectorFront(std.lf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ji* PrecursorVectorBack(std.lf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PrecursorVectorDestroy(std.lf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SampleVectorPush(
        std.lg* p0,
        readerwrappers.AbiSampleData* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.AbiSampleData*
        SampleVectorData(std.lg* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.AbiSampleData*
        SampleVectorEnd(std.lg* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SampleVectorDestroy(std.lg* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* UlongVectorData(std.iz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool UlongVectorEmpty(std.iz* p0);

    /// <summary>
    /// ErrorValueConstruct has a double overload and an int overload; C# picks between them by the
    /// static type of the second argument, so an int argument goes to the int form and a double
    /// argument to the double form.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe std.dt*
        ErrorValueConstruct(std.dt* p0, double p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe std.dt*
        ErrorValueConstruct(std.dt* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void ErrorCategoryAddRef(std.dv* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DoubleVectorEmpty(std.el* p0);
    
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* DoubleVectorBegin(std.el* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* DoubleVectorEnd(std.el* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jk* DoubleVectorAssign(
        std.el* p0,
        std.jk* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jk* DoubleVectorPush(
        std.el* p0,
        std.jk* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jo* DoubleVectorInsert(
        std.el* p0,
        std.jo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jo* DoubleVectorEmplace(
        std.el* p0,
        std.jo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DoubleVectorClear(std.el* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.el* DoubleVectorCopy(
        std.el* p0,
        std.el* p1);

    /// <summary>
    /// The new size is passed through an int pointer rather than by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void
        DoubleVectorResize(
            std.el* p0,
            int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DoubleVectorDestroy(std.el* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.el* DoubleVectorMove(
        std.el* p0,
        std.el* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.el* DoubleVectorConstruct(
        std.el* p0,
        std.el* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.el* DoubleVectorConstruct(std.el* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.ja* OptionalRangeConstruct(
        readerwrappers.ja* p0,
        readerwrappers.ja* p1,
        readerwrappers.ja* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* OptionalRangeEnd(readerwrappers.ja* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* OptionalRangeBegin(readerwrappers.ja* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool OptionalRangeHasValue(readerwrappers.ja* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.ja* OptionalRangeSet(
        readerwrappers.ja* p0,
        double* p1,
        double* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ci* WideStringConstruct(
        std.ci* p0,
        char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringTidy(std.ch* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringAppend(
        std.ch* p0,
        sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringAppend(
        std.ch* p0,
        std.ch* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringAppendView(
        std.ch* p0,
        std.ch* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringConstruct(
        std.ch* p0,
        sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringJoin(std.ch* p0, std.ch* p1);

    /// <summary>
    /// Two ConstructIterator overloads, for kk and lt, reach this routine after casting their
    /// target to kl.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kl* ByteIteratorConstruct(
        std.kl* p0,
        std.lr* p1,
        std.ls* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jk* VectorIteratorConstruct(
        std.jk* p0,
        int* p1,
        std._Container_base0* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mi* PairIteratorConstruct(
        std.mi* p0,
        std.lj* p1,
        std.lk* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ml* IntIteratorConstruct(
        std.ml* p0,
        std.lp* p1,
        std.lq* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mm* ShortIteratorConstruct(
        std.mm* p0,
        std.ll* p1,
        std.lm* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mn* NestedIteratorConstruct(
        std.mn* p0,
        std.ln* p1,
        std.lo* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AnyMapDestroy(std.ji* p0);

    /// <summary>
    /// The StringConcat overloads take a result pointer first, then two operands; they differ only
    /// in which operand is a raw sbyte pointer and which is a native string.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringConcat(
        std.ch* p0,
        sbyte* p1,
        std.ch* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* WideStringConcat(
        std.ch* p0,
        sbyte* p1,
        std.ch* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jy*
        MetaInfoEmplace(
            std.jy* p0,
            bool* p1,
            int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jy*
        MetaInfoTryEmplace(
            std.jy* p0,
            bool* p1,
            int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jz*
        ScanMetaEmplace(
            std.jz* p0,
            bool* p1,
            ScanMetaInfo* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jz*
        ScanMetaTryEmplace(
            std.jz* p0,
            bool* p1,
            ScanMetaInfo* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kr* IntVectorEmplace(std.kr* p0, std.jv* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kr* IntVectorAssign(std.kr* p0, std.jv* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ko* ScanMapInsert(std.ko* p0, std.ka* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.km* RetentionIteratorAssign(std.km* p0, std.km* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.km* RetentionMapFindLower(
        std.km* p0,
        ScanMetaInfo* p1,
        int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jk* VectorMoveAssign(std.jk* p0, std.el* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jk* VectorCopyAssign(std.jk* p0, std.el* p1);

    /// <summary>
    /// The two iterator bounds are passed by value, and an int pointer follows as a fourth
    /// argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jk*
        VectorRangeAssign(
            std.jk* p0,
            std.jk p1,
            std.jk p2,
            int* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.km* RetentionMapFindUpper(
        std.km* p0,
        ScanMetaInfo* p1,
        int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ki* IndexTreeCopy(std.ki* p0, std.kb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ki* IndexTreeMove(std.ki* p0, std.kb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jl* MetaInfoRangeCopy(std.jl* p0, std.kb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jl* MetaInfoRangeMove(std.jl* p0, std.kb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RetentionRangeErase(std.kn* p0, std.jl p1, std.jl p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lg* SampleVectorConstruct(std.lg* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lf* PrecursorVectorConstruct(std.lf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jo*
        IntVectorRangeConstruct(
            std.jo* p0,
            std.jo p1,
            std.jo p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jq*
        DoubleVectorFill(
            std.jq* p0,
            double* p1,
            double* p2);

    /// <summary>
    /// The second argument is an untyped pointer, so any address type-checks as a value to test
    /// against the sample vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool SampleVectorContains(std.lg* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kd*
        MetaInfoNodeBuy(
            std.kd* p0,
            readerwrappers.AbiReaderMetaInfoKey* p1,
            std.ci* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.nm*
        AnyNodeConstruct(
            std.kg* p0,
            std.nm* p1,
            std.kd* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kd*
        MetaInfoNodeBuyHint(
            std.kd* p0,
            readerwrappers.AbiReaderMetaInfoKey* p1,
            std.ci* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringConcat(
        std.ch* p0,
        std.ch* p1,
        sbyte* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ch* StringConcat(
        std.ch* p0,
        std.ch* p1,
        std.ch* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.op*
        IndexTreeEqualRange(
            std.op* p0,
            std.nk* p1,
            std.mb* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IndexMapRelease(std.od* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RetentionMapRelease(std.of* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AnyMapRelease(std.oh* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PropertyMapRelease(std.oj* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MetaInfoMapRelease(std.ol* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IntVectorMapRelease(std.oo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.nb*
        MetaInfoEqualRange(
            std.nb* p0,
            std.nl* p1,
            std.mf* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IndexTreeErase(std.qa* p0);

    /// <summary>
    /// These runtime helpers are platform invokes with the Cdecl convention and SetLastError
    /// enabled, like WideCharToMultiByte.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __CxxDetectRethrow(
        void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void __CxxUnregisterExceptionObject(
        void* p0,
        int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __CxxExceptionFilter(
        void* p0,
        void* p1,
        int p2,
        void* p3);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __CxxRegisterExceptionObject(
        void* p0,
        void* p1);

    /// <summary>
    /// This NativeFree overload also receives a byte count; MarshalBufferFree calls the
    /// one-argument form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NativeFree(void* p0, ulong p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// UninitializeDefaultDomain calls _cexit only when aio is set.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _cexit();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void Sleep(uint p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// These return pointers to pointer slots (void**), not the values stored in them.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void** __current_exception_context();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void terminate();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void** __current_exception();

    /// <summary>
    /// A kernel32 import. Its ReliabilityContract declares that it will not corrupt state and will
    /// succeed, which lets it be called inside constrained execution regions. _initatexit_m and
    /// _initatexit_app_domain store only the encoded form of their exit-list pointer, so that value
    /// has to pass through DecodePointer before it can be used as an address.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Placement new ignores the size and returns _Where unchanged, so the object is built in
    /// storage the caller already owns. The j, d and f overloads differ only in their tag type.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, j.__clr_placement_new_t __unnamed002) => _Where;

    /// <summary>
    /// Copies the native narrow string's bytes into a managed array and decodes them as UTF-8. The
    /// length comes from StringSize rather than a terminator, so embedded zero bytes are kept as
    /// U+0000 characters, and invalid byte sequences become U+FFFD under the default decoder. For a
    /// native string holding the three bytes of "abc", the array has length 3, all three bytes are
    /// copied, and "abc" is returned.
    /// </summary>
    internal static unsafe string ToManagedString(std.ch* stdString)
    {
        // The array length and the copy count both come from StringSize, so the copy fills the
        // array exactly with no trailing zeros.
        var buffer = new byte[(int)StringSize(stdString)];
        System.IntPtr d;
        var utf8Bytes = (int)StringSize(stdString);
        // Index 0 yields the address of the first byte; Marshal.Copy then reads utf8Bytes bytes
        // forward from that address into the array.
        d = new IntPtr(StringCharAt(stdString, 0));
        
        Marshal.Copy(d, buffer, 0, utf8Bytes);
        return System.Text.Encoding.UTF8.GetString(buffer);
    }

    /// <summary>
    /// This method and the next two PointsNullStorage methods have empty bodies, so clearing,
    /// setting a point or ending with a zero bound changes nothing, whatever arguments are passed.
    /// </summary>
    internal static unsafe void PointsNullStorageClear(readerwrappers.PointsNullStorage* r, ulong size)
    {
    }

    internal static unsafe void PointsNullStorageSetPoint(readerwrappers.PointsNullStorage* r, ulong index, double x, double y)
    {
    }

    internal static unsafe void PointsNullStorageEndZeroBound(readerwrappers.PointsNullStorage* r, [MarshalAs(UnmanagedType.U1)] bool zeroBound)
    {
    }

    /// <summary>
    /// Hands the buffer to the caller. It reads the pointer kept in the holder's first slot, writes
    /// null there and returns the pointer, so the holder no longer refers to the buffer and the
    /// caller becomes responsible for freeing it.
    /// </summary>
    internal static unsafe sbyte* MarshalBufferRelease(msclr.interop.details.cu* r)
    {
        sbyte* buffer = *(sbyte**)r;
        *(sbyte**)r = null;
        return buffer;
    }

    /// <summary>
    /// Reads the stored pointer without clearing it, so the holder still refers to the buffer
    /// afterwards.
    /// </summary>
    internal static unsafe sbyte* MarshalBufferGet(msclr.interop.details.cu* r) => *(sbyte**)r;

    /// <summary>
    /// Passes the stored pointer to the one-argument NativeFree; unlike MarshalBufferRelease, it
    /// leaves that pointer in the slot.
    /// </summary>
    internal static unsafe void MarshalBufferFree(msclr.interop.details.cu* r) => NativeFree(*(void**)r);

    /// <summary>
    /// Stores the pointer from NativeAllocate in the holder's first slot, replacing whatever
    /// pointer was there, and returns the holder so the call can be chained.
    /// </summary>
    internal static unsafe msclr.interop.details.cu* MarshalBufferAllocate(msclr.interop.details.cu* r, ulong _size)
    {
        *(void**)r = NativeAllocate(_size);
        return r;
    }

    /// <summary>
    /// The four release overloads cast their argument to the buffer part named by the ey or ez type
    /// and destroy only that part; eu and ey share NarrowBufferDestroy, and ev and ez share
    /// WideBufferDestroy.
    /// </summary>
    internal static unsafe void ReleaseNarrowBuffer(std.eu* r) => NarrowBufferDestroy((std.ey._Bxty*)r);

    internal static unsafe void ReleaseWideBuffer(std.ev* r) => WideBufferDestroy((std.ez._Bxty*)r);

    internal static unsafe void ReleaseNarrowBuffer(std.ey* r) => NarrowBufferDestroy((std.ey._Bxty*)r);

    internal static unsafe void ReleaseWideBuffer(std.ez* r) => WideBufferDestroy((std.ez._Bxty*)r);

    [SpecialName]
    internal static unsafe std.fi* AssignWideStringView(
        std.fi* r,
        std.fi* A_0)
    {
        return r;
    }

    [SpecialName]
    internal static unsafe std.ff* AssignStringView(
        std.ff* r,
        std.ff* A_0)
    {
        return r;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, d.__clr_placement_new_t __unnamed002) => _Where;

    /// <summary>
    /// Returns 1 for every reason code without doing any work; DllMain-style entry points treat a
    /// nonzero result as success.
    /// </summary>
    internal static unsafe int DllEntryPoint(HINSTANCE__* hinst, uint reason, void* __unnamed002) => 1;

    internal static unsafe void* CreateAbiReaderWrapperInstance()
    {
        readerwrappers.AbiReaderWrapper* obj = (readerwrappers.AbiReaderWrapper*)@new(0x10);
        // flag becomes true only once the try body finishes. If amr throws, flag is still false,
        // so the finally block releases the 16 bytes before the exception continues upward.
        bool flag = false;
        readerwrappers.AbiReaderWrapper* result = null;
        try
        {
            // A null allocation skips construction: result stays null, flag still becomes true,
            // and null is returned without any call to delete.
            if (obj != null)
            {
                result = amr(obj);
            }

            flag = true;
        }
        finally
        {
            if (!flag) delete(obj, 0x10);
        }

        return (void*)result;
    }

    /// <summary>
    /// Deleting-destructor shape: apb(r) runs first, then bit 0 of A_0 decides whether the 144
    /// bytes at r are also released. With A_0 = 1 both happen; with A_0 = 0 or 2 only apb runs. r
    /// is returned in either case.
    /// </summary>
    internal static unsafe void* DeleteAbiReaderWrapperCli(readerwrappers.AbiReaderWrapperCli* r, uint A_0)
    {
        apb(r);
        if ((A_0 & 1) != 0)
        {
            delete(r, 144);
        }
        return (void*)r;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, f.__clr_placement_new_t __unnamed002) => _Where;

    internal static unsafe void delete(void* A_0, void* A_1, f.__clr_placement_new_t A_2)
    {
        return;
    }

    /// <summary>
    /// Allocates a normal GCHandle for data and writes it into the extractor's first slot. The
    /// handle keeps the XYData reachable until XDataExtractorDestroy frees it, and
    /// XDataExtractorCall reads it back through GetXYData by viewing the extractor as an le.
    /// </summary>
    internal static unsafe readerwrappers.f.XDataExtractor*
        XDataExtractorConstruct(readerwrappers.f.XDataExtractor* r, Clearcore2.Data.XYData data)
    {
        System.IntPtr i;
        i  = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(data);
        *(void**)r = i.ToPointer();
        return r;
    }

    /// <summary>
    /// Resolves the XYData through the stored handle on every call and returns its X value at
    /// index. The uint is cast to int, so in an unchecked context an index of 2147483648 reaches
    /// GetXValue as -2147483648.
    /// </summary>
    internal static unsafe double XDataExtractorCall(readerwrappers.f.XDataExtractor* r, uint index)
    {
        return GetXYData((le*)r).GetXValue((int)index);
    }

    /// <summary>
    /// Uses the same layout as the X extractor: the first slot holds a GCHandle to data, which
    /// YDataExtractorCall reads and YDataExtractorDestroy frees.
    /// </summary>
    internal static unsafe readerwrappers.f.YDataExtractor*
        YDataExtractorConstruct(readerwrappers.f.YDataExtractor* r, Clearcore2.Data.XYData data)
    {
        System.IntPtr i;
        i  = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(data);
        *(void**)r = i.ToPointer();
        return r;
    }

    internal static unsafe double YDataExtractorCall(readerwrappers.f.YDataExtractor* r, uint index) =>
        GetXYData((le*)r).GetYValue((int)index);

    /// <summary>
    /// Each of these Release helpers reinterprets its holder as the type that the matching native
    /// destroy routine expects and passes it on.
    /// </summary>
    internal static unsafe void ReleaseCountVector(std.ju* r) => CountVectorDestroy((std.ld*)r);

    internal static unsafe void ReleaseByteVector(std.jv* r) => ByteVectorDestroy((std.lb*)r);

    internal static unsafe void ReleaseNestedVector(std.jw* r) => NestedVectorDestroy((std.la*)r);

    internal static unsafe void ReleaseIndexMap(std.jx* r) => IndexMapDestroy((std.kz*)r);

    internal static unsafe void ReleaseRetentionMap(std.kb* r) => RetentionMapDestroy((std.kn*)r);

    internal static unsafe void ReleaseScanMetaMap(std.ka* r) => ScanMetaMapDestroy((std.kq*)r);

    /// <summary>
    /// Treats the start of the AbiReaderWrapperCli object as a native string and passes it to
    /// StringTidy.
    /// </summary>
    internal static unsafe void ReleaseWrapperCliString(readerwrappers.AbiReaderWrapperCli* r) => StringTidy((std.ch*)r);

    /// <summary>
    /// Empty body, as is PointStorageInterfaceStart below; calling either has no effect.
    /// </summary>
    internal static unsafe void PointsNullStorageStart(readerwrappers.PointsNullStorage* r)
    {
        return;
    }

    internal static unsafe void PointStorageInterfaceStart(readerwrappers.PointStorageInterface* r)
    {
        return;
    }

    /// <summary>
    /// Frees the GCHandle written by YDataExtractorConstruct and zeroes the slot. A second call
    /// finds a zero slot, and converting a zero IntPtr to a GCHandle throws
    /// InvalidOperationException.
    /// </summary>
    internal static unsafe void YDataExtractorDestroy(readerwrappers.f.YDataExtractor* r) => FreeXYData((le*)r);

    internal static unsafe void XDataExtractorDestroy(readerwrappers.f.XDataExtractor* r) => FreeXYData((le*)r);

    /// <summary>
    /// Finds an instance property by exact, case-sensitive name, public or not, and reads it
    /// through reflection; a missing property yields null rather than an exception. A null obj
    /// fails at GetType with NullReferenceException, and a name that matches more than one property
    /// makes GetProperty throw AmbiguousMatchException.
    /// </summary>
    internal static object GetPropertyValue(object obj, string name)
    {
        var propertyInfo = obj.GetType().GetProperty(
            name,
            System.Reflection.BindingFlags.InvokeMethod |
            System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.Public |
            System.Reflection.BindingFlags.NonPublic);

        return (propertyInfo == null) ? null : propertyInfo.GetValue(obj);
    }

    internal static unsafe void ReleaseAny(std.jj* r) => AnyReset((std.kg*)r);

    /// <summary>
    /// Reads the 8-byte slot as a long, converts it to a GCHandle and casts the handle's target. A
    /// zero slot, never allocated or already freed, throws InvalidOperationException during the
    /// conversion. A target of another type throws InvalidCastException, and a handle allocated
    /// with a null target returns null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Clearcore2.Data.DataAccess.SampleData.ExtractedIonChromatogramSettings
        GetChromatogramSettings(
            kh* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        var t = (Clearcore2.Data.DataAccess.SampleData.ExtractedIonChromatogramSettings)handle.Target;
        return t;
    }

    /// <summary>
    /// Same as GetChromatogramSettings: it reads the same slot and returns the same object.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Clearcore2.Data.DataAccess.SampleData.ExtractedIonChromatogramSettings
        GetChromatogramSettingsValue(
            kh* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        var t = (Clearcore2.Data.DataAccess.SampleData.ExtractedIonChromatogramSettings)handle.Target;
        return t;
    }

    /// <summary>
    /// Frees the handle and writes zero into the slot, so a later Get on r throws instead of using
    /// a released handle; the settings object itself becomes collectable once nothing else refers
    /// to it.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeChromatogramSettings(kh* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(long*)r = 0;
    }

    /// <summary>
    /// Allocates a normal, unpinned GCHandle, which keeps t reachable while still letting the
    /// collector move it, and stores the handle's IntPtr value in the slot. Any handle already in
    /// the slot is overwritten without being freed.
    /// </summary>
    internal static unsafe kh*
        AllocChromatogramSettings(
            kh* r,
            Clearcore2.Data.DataAccess.SampleData.ExtractedIonChromatogramSettings t)
    {
        IntPtr n = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(void**)r = n.ToPointer();
        return r;
    }

    /// <summary>
    /// Performs the same slot-to-handle read as GetChromatogramSettings, for a
    /// MassSpectrometerSample, with the same exceptions for a zero slot or a target of the wrong
    /// type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Clearcore2.Data.DataAccess.SampleData.MassSpectrometerSample
        GetSample(
            jt* r)
    {
        var ptr = new IntPtr(*(long*)r);
        var handle = (System.Runtime.InteropServices.GCHandle)ptr;
        var t = (Clearcore2.Data.DataAccess.SampleData.MassSpectrometerSample)handle.Target;
        return t;
    }

    [SecuritySafeCritical]
    internal static unsafe Clearcore2.Data.DataAccess.SampleData.MassSpectrometerSample
        GetSampleValue(
            jt* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        var t = (Clearcore2.Data.DataAccess.SampleData.MassSpectrometerSample)handle.Target;
        return t;
    }

    /// <summary>
    /// Retargets the handle already in the slot instead of allocating a new one, so the slot value
    /// stays the same and every copy of that value now sees t. The slot must hold a live handle; a
    /// zero slot throws InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe jt*
        SetSample(
            jt* r,
            Clearcore2.Data.DataAccess.SampleData.MassSpectrometerSample t)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = t;
        return r;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeSample(jt* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(long*)r = 0;
    }

    /// <summary>
    /// Copy construction: reads the sample held by r's handle and allocates a second, independent
    /// handle to that sample in s. Both slots then refer to the same sample, each must be freed on
    /// its own, and SetSample on one does not retarget the other.
    /// </summary>
    [SpecialName]
    internal static unsafe jt*
        AllocSampleHandle(
            jt* s,
            jt* r)
    {
        System.IntPtr ptr2 = new IntPtr(*(long*)r);
        System.IntPtr n;
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr2;
        n = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
        *(void**)s = n.ToPointer();
        return s;
    }

    /// <summary>
    /// Allocates a fresh handle for t and writes it into r, overwriting whatever the slot held.
    /// </summary>
    internal static unsafe jt*
        AllocSampleHandle(
            jt* r,
            Clearcore2.Data.DataAccess.SampleData.MassSpectrometerSample t)
    {
        IntPtr n = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(void**)r = n.ToPointer();
        return r;
    }

    /// <summary>
    /// Shared by XYData holders and both data extractors; it dereferences the handle on every call
    /// rather than caching the object.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Clearcore2.Data.XYData GetXYData(le* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        var t = (Clearcore2.Data.XYData)handle.Target;
        return t;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeXYData(le* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(long*)r = 0;
    }

    /// <summary>
    /// Same allocation pattern as AllocChromatogramSettings; FreeXYData and the extractor Destroy
    /// methods release the handle this creates.
    /// </summary>
    internal static unsafe le* AllocXYData(le* r, Clearcore2.Data.XYData t)
    {
        System.IntPtr n = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(void**)r = n.ToPointer();
        return r;
    }

    [SecuritySafeCritical]
    internal static unsafe Clearcore2.Data.DataAccess.SampleData.Batch GetBatch(lh* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        var t = (Clearcore2.Data.DataAccess.SampleData.Batch)handle.Target;
        return t;
    }

    [SecuritySafeCritical]
    internal static unsafe Clearcore2.Data.DataAccess.SampleData.Batch GetBatchValue(lh* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        var t = (Clearcore2.Data.DataAccess.SampleData.Batch)handle.Target;
        return t;
    }

    /// <summary>
    /// Retargets the existing handle. After AllocEmptyBatch, this is how a batch is attached
    /// without allocating a second handle.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe lh*
        SetBatch(
            lh* r,
            Clearcore2.Data.DataAccess.SampleData.Batch t)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = t;
        return r;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeBatch(lh* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(long*)r = 0;
    }

    /// <summary>
    /// GCHandle.Alloc accepts null, so this creates a live handle with an empty target. GetBatch
    /// returns null until SetBatch supplies a batch, and FreeBatch must still run to release the
    /// handle.
    /// </summary>
    [SecuritySafeCritical, DebuggerStepThrough]
    internal static unsafe lh* AllocEmptyBatch(lh* r)
    {
        IntPtr n = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)r = n.ToPointer();
        return r;
    }

    /// <summary>
    /// Performs the same slot-to-handle read as GetBatch, for the Wiff data provider.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Clearcore2.Data.AnalystDataProvider.AnalystWiffDataProvider GetDataProvider(li* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        var t = (Clearcore2.Data.AnalystDataProvider.AnalystWiffDataProvider)handle.Target;
        return t;
    }

    [SecuritySafeCritical]
    internal static unsafe Clearcore2.Data.AnalystDataProvider.AnalystWiffDataProvider GetDataProviderValue(li* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        var t = (Clearcore2.Data.AnalystDataProvider.AnalystWiffDataProvider)handle.Target;
        return t;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe li*
        SetDataProvider(
            li* r,
            Clearcore2.Data.AnalystDataProvider.AnalystWiffDataProvider t)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = t;
        return r;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeDataProvider(li* r)
    {
        System.IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(long*)r = 0;
    }

    /// <summary>
    /// Uses the same empty-handle pattern as AllocEmptyBatch: the provider is attached later
    /// through SetDataProvider, and FreeDataProvider releases the handle.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe li* AllocEmptyDataProvider(li* r)
    {
        IntPtr n = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)r = n.ToPointer();
        return r;
    }

    /// <summary>
    /// Each ConstructIterator overload casts its target to the layout the native constructor
    /// expects, ignores the pointer that constructor returns and returns r. Several target types
    /// share one native constructor: kt and kv use ShortIteratorConstruct, kw and ky use
    /// NestedIteratorConstruct, lc and kr use IntIteratorConstruct, and kk and lt use
    /// ByteIteratorConstruct.
    /// </summary>
    internal static unsafe std.ko* ConstructIterator(std.ko* r, std.lj* A_0, std.lk* A_1)
    {
        PairIteratorConstruct((std.mi*)r, A_0, A_1);
        return r;
    }

    internal static unsafe std.kt* ConstructIterator(std.kt* r, std.ll* A_0, std.lm* A_1)
    {
        ShortIteratorConstruct((std.mm*)r, A_0, A_1);
        return r;
    }

    internal static unsafe std.kw* ConstructIterator(std.kw* r, std.ln* A_0, std.lo* A_1)
    {
        NestedIteratorConstruct((std.mn*)r, A_0, A_1);
        return r;
    }

    internal static unsafe std.lc* ConstructIterator(std.lc* r, std.lp* A_0, std.lq* A_1)
    {
        IntIteratorConstruct((std.ml*)r, A_0, A_1);
        return r;
    }

    internal static unsafe std.kk* ConstructIterator(std.kk* r, std.lr* A_0, std.ls* A_1)
    {
        ByteIteratorConstruct((std.kl*)r, A_0, A_1);
        return r;
    }

    /// <summary>
    /// Builds a jo iterator from an element pointer and a container base by viewing the target as
    /// jk for VectorIteratorConstruct.
    /// </summary>
    internal static unsafe std.jo* ConstructIterator(std.jo* r, int* A_0, std._Container_base0* A_1)
    {
        VectorIteratorConstruct((std.jk*)r, A_0, A_1);
        return r;
    }

    internal static unsafe std.kv* ConstructIterator(std.kv* r, std.ll* A_0, std.lm* A_1)
    {
        ShortIteratorConstruct((std.mm*)r, A_0, A_1);
        return r;
    }

    internal static unsafe std.ky* ConstructIterator(std.ky* r, std.ln* A_0, std.lo* A_1)
    {
        NestedIteratorConstruct((std.mn*)r, A_0, A_1);
        return r;
    }

    internal static unsafe std.kr* ConstructIterator(std.kr* r, std.lp* A_0, std.lq* A_1)
    {
        IntIteratorConstruct((std.ml*)r, A_0, A_1);
        return r;
    }

    internal static unsafe std.lt* ConstructIterator(std.lt* r, std.lr* A_0, std.ls* A_1)
    {
        ByteIteratorConstruct((std.kl*)r, A_0, A_1);
        return r;
    }

    /// <summary>
    /// Runs AnyMapDestroy, then releases 24 bytes only when bit 0 of A_0 is set, following the same
    /// flag rule as DeleteAbiReaderWrapperCli; r is returned either way.
    /// </summary>
    internal static unsafe void* DeleteAnyMap(std.ji* r, uint A_0)
    {
        AnyMapDestroy(r);
        if ((A_0 & 1) != 0)
        {
            delete(r, 24);
        }
        return (void*)r;
    }

    /// <summary>
    /// Passes r to aoe, then releases 168 bytes when bit 0 of A_0 is set; for A_0 = 0 only aoe
    /// runs.
    /// </summary>
    internal static unsafe void* DeleteAbiSampleData(readerwrappers.AbiSampleData* r, uint A_0)
    {
        aoe(r);
        if ((A_0 & 1) != 0)
        {
            delete(r, 168);
        }
        return (void*)r;
    }

    [SpecialName]
    internal static unsafe std.fe* MoveStringView(std.fe* r, std.fe* A_0)
    {
        return r;
    }

    /// <summary>
    /// Both IndexEqualRange overloads fill their result through IndexTreeEqualRange by viewing it
    /// as op; only the declared result type differs.
    /// </summary>
    internal static unsafe std.nz* IndexEqualRange(std.nz* r, std.nk* A_0, std.mb* A_1)
    {
        IndexTreeEqualRange((std.op*)r, A_0, A_1);
        return r;
    }

    internal static unsafe std.oa* IndexEqualRange(std.oa* r, std.nk* A_0, std.mb* A_1)
    {
        IndexTreeEqualRange((std.op*)r, A_0, A_1);
        return r;
    }

    /// <summary>
    /// Each ReleaseMap overload routes one holder type to its native release routine: oy to
    /// IndexMapRelease, oz to RetentionMapRelease, pa to AnyMapRelease, pb to PropertyMapRelease,
    /// pc to MetaInfoMapRelease and pd to IntVectorMapRelease.
    /// </summary>
    internal static unsafe void ReleaseMap(std.oy* r) => IndexMapRelease((std.od*)r);

    internal static unsafe void ReleaseMap(std.oz* r) => RetentionMapRelease((std.of*)r);

    internal static unsafe void ReleaseMap(std.pa* r) => AnyMapRelease((std.oh*)r);

    internal static unsafe void ReleaseMap(std.pb* r) => PropertyMapRelease((std.oj*)r);

    internal static unsafe void ReleaseMap(std.pc* r) => MetaInfoMapRelease((std.ol*)r);

    internal static unsafe void ReleaseMap(std.pd* r) => IntVectorMapRelease((std.oo*)r);

    /// <summary>
    /// Fills a ki or a jl result through MetaInfoEqualRange viewed as nb and returns the result
    /// pointer.
    /// </summary>
    internal static unsafe std.ki* MetaInfoRange(std.ki* r, std.nl* A_0, std.mf* A_1)
    {
        MetaInfoEqualRange((std.nb*)r, A_0, A_1);
        return r;
    }

    internal static unsafe std.jl* MetaInfoRange(std.jl* r, std.nl* A_0, std.mf* A_1)
    {
        MetaInfoEqualRange((std.nb*)r, A_0, A_1);
        return r;
    }

    internal static unsafe void ReleaseIndexTree(std.qe* r) => IndexTreeErase((std.qa*)r);

    /// <summary>
    /// Used when cleanup after a failed load throws in turn. Both the load failure and the cleanup
    /// failure travel in one exception; nestedException is null when the cleanup failure was not a
    /// System.Exception.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException(
            "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
            innerException, nestedException);
    }

    /// <summary>
    /// Initialize uses the two-argument form, passing null as the inner exception when the failure
    /// was not a System.Exception.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// InitializeUninitializer registers DomainUnload through this method.
    /// </summary>
    internal static void RegisterUninitializeHandler(System.EventHandler handler) =>
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);

    /// <summary>
    /// Returns false while __scrt_native_dllmain_reason is 0 or 1 and true for any other value; for
    /// example, 2 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        switch (__scrt_native_dllmain_reason)
        {
            case 0:
            case 1:
                return false;
        }
        return true;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe int KeepAliveCallback(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);

        return 0;
    }

    /// <summary>
    /// True in two cases: atl() holds and ail is false, or atm() holds, air is false and the native
    /// startup state is still __scrt_uninitialized. With atl() false, atm() true, air false and the
    /// state uninitialized, it returns true.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization() => (atl() && !ail) || (atm() && !air && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_uninitialized);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetInitializedFlag() => aij;

    /// <summary>
    /// These Reset methods only write zero or false back into the load-progress fields; they
    /// release nothing those fields describe.
    /// </summary>
    internal static void ResetInitialized() => initialized = 0;

    internal static void ResetUninitialized() => uninitialized = 0;

    internal static void ResetIsDefaultDomain() => isDefaultDomain = false;

    internal static void ResetInitializedPerProcess() => initializedPerProcess = 0;

    internal static void ResetInitializedVtables() => initializedVtables = 0;
    
    internal static void ResetInitializedPerAppDomain() => initializedPerAppDomain = 0;

    internal static void ResetInitializedNative() => initializedNative = 0;

    /// <summary>
    /// Stores the failure text before calling atp, so if atp throws while this runs on the
    /// LanguageSupport that Initialize uses, the message Initialize reads back through
    /// GetErrorMessage names this step.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe void InitializeDefaultDomain(b.LanguageSupport* r)
    {
        SetErrorMessage((ri*)r, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        atp();
    }

    /// <summary>
    /// Sets the message for this step first, so a failure during registration is reported with it,
    /// then registers DomainUnload with the module uninitializer.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(b.LanguageSupport* r)
    {
        SetErrorMessage((ri*)r, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializeHandler(new System.EventHandler(DomainUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback() => _app_exit_callback();

    /// <summary>
    /// Runs _exit_callback and clears ail. If aio is set, it calls _cexit, then marks native
    /// startup as __scrt_uninitialized and clears aio. air is cleared in both cases. The state is
    /// reset only after _cexit returns, and the method returns 0 whatever cookie is passed.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        ail = false;
        if (aio)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_uninitialized;
            aio = false;
        }
        air = false;

        return 0;
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object A_0, System.EventArgs A_1)
    {
        // Runs only if initialized is nonzero and this call is the first to swap uninitialized
        // from 0 to 1. Interlocked.Exchange makes that test atomic, so repeated or concurrent
        // unload events run the body at most once.
        if ((initialized != 0) && (System.Threading.Interlocked.Exchange(ref uninitialized, 1) == 0))
        {
            // Decrements the shared count aim that Initialize incremented. The app exit callback
            // runs on each pass, but aug runs only when the count reaches zero: 2 becomes 1 and
            // skips aug, while 1 becomes 0 and calls it.
            var num = System.Threading.Interlocked.Decrement(ref aim) == 0;
            RunAppExitCallback();
            if (num) aug();
        }
    }

    /// <summary>
    /// Undoes Initialize's increment after a load failure, using the same decrement, exit callback
    /// and zero test as DomainUnload. If any of that throws, the new exception is wrapped with the
    /// original load failure in a ModuleLoadExceptionHandlerException, so the caller sees both.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Cleanup(b.LanguageSupport* r, System.Exception innerException)
    {
        try
        {
            var num = System.Threading.Interlocked.Decrement(ref aim) == 0;
            RunAppExitCallback();
            if (num) aug();
        }
        catch (System.Exception ex)
        {
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            // Reached for thrown objects that do not derive from System.Exception; the nested
            // exception is reported as null.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Allocates the error-message handle with a null target. This must run before SetErrorMessage
    /// or GetErrorMessage, both of which need a live handle in the slot, and LanguageSupportDestroy
    /// frees the handle.
    /// </summary>
    [SecurityCritical]
    internal static unsafe b.LanguageSupport* LanguageSupportConstruct(b.LanguageSupport* r)
    {
        AllocErrorMessage((ri*)r);
        return r;
    }

    [SecurityCritical]
    internal static unsafe void LanguageSupportDestroy(b.LanguageSupport* r) => FreeErrorMessage((ri*)r);

    /// <summary>
    /// Counts this module as loaded, then runs aud(r). On any failure, it undoes the count if the
    /// count was taken, then throws ModuleLoadException with whatever message was last stored in r,
    /// so it never returns normally after an exception.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void Initialize(b.LanguageSupport* r)
    {
        var loadedModuleNotSafelyResumable = false;
        // PrepareConstrainedRegions placed before a try prepares the finally blocks that follow as
        // constrained execution regions, which the runtime runs without interruption by a thread
        // abort.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetErrorMessage((ri*)r, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try puts the increment and the flag assignment inside a finally block, so
            // no abort can land between them. loadedModuleNotSafelyResumable is true exactly when
            // aim was incremented, and the catch blocks use it to decide whether Cleanup must
            // decrement.
            try
            { }
            finally
            {
                System.Threading.Interlocked.Increment(ref aim);
                loadedModuleNotSafelyResumable = true;
            }

            aud(r);
        }
        catch (System.Exception ex)
        {
            if (loadedModuleNotSafelyResumable) Cleanup(r, ex);
            // GetErrorMessage returns the text most recently set on r, which a step inside aud may
            // have replaced. If Cleanup throws first, its nested exception propagates instead of
            // this one.
            ThrowModuleLoadException(GetErrorMessage((ri*)r), ex);
        }
        catch
        {
            if (loadedModuleNotSafelyResumable) Cleanup(r, null);
            ThrowModuleLoadException(GetErrorMessage((ri*)r), null);
        }
    }

    /// <summary>
    /// Returns the handle's target as a string; it is null if no message was set since
    /// AllocErrorMessage.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetErrorMessage(ri* r)
    {
        IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (string)handle.Target;
    }

    /// <summary>
    /// Retargets the existing handle rather than allocating a new one, so the message can be
    /// replaced any number of times with a single handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ri* SetErrorMessage(ri* r, string t)
    {
        IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = t;
        return r;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot; any later Get or Set on r throws
    /// InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeErrorMessage(ri* r)
    {
        IntPtr ptr = new IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(long*)r = 0;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ri* AllocErrorMessage(ri* r)
    {
        IntPtr n = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)r = n.ToPointer();
        return r;
    }

    /// <summary>
    /// Widens the int count to ulong and forwards to the ulong-count overload with the same element
    /// size and destructor pointer.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void __ehvec_dtor(
        void* ptr,
        ulong size,
        int count,
        delegate*<void*, void> destructor) => __ehvec_dtor(ptr, size, (ulong)count, destructor);

    /// <summary>
    /// Converts the stored pointer back into its GCHandle and returns it boxed. With no stored
    /// pointer, it returns default(ValueType), which is null because ValueType is a class.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe System.ValueType GetLockHandle()
    {
        if (lockHandle != null)
        {
            var ptr = new IntPtr(lockHandle);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(ptr);
        }

        return default(System.ValueType);
    }

    /// <summary>
    /// Clears lockHandle before passing value to aut, so GetLockHandle returns null afterwards
    /// unless lockHandle is set again.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void SetLockObject(object value)
    {
        lockHandle = null;
        aut(value);
    }

    /// <summary>
    /// The lock counts as created whenever auu() returns a non-null object.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockCreated() => auu() != null;

    /// <summary>
    /// When no lock exists, creates a new lock object and resets the count to 0; it then
    /// increments, so the first call leaves lockRefCount at 1 and each later call adds one.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference()
    {
        if (!IsLockCreated())
        {
            SetLockObject(new object());
            lockRefCount = 0;
        }

        ++lockRefCount;
    }

    /// <summary>
    /// Decrements, and calls auv only when the count lands exactly on zero. Two references need two
    /// calls; a further call takes the count to -1 without calling auv.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockReference()
    {
        --lockRefCount;
        if (lockRefCount == 0) auv();
    }

    /// <summary>
    /// Monitor.Enter blocks until this thread owns the object from auu(); a null object throws
    /// ArgumentNullException, which TryEnterLock avoids by checking IsLockCreated first.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock() => System.Threading.Monitor.Enter(auu());

    /// <summary>
    /// Monitor.Exit throws SynchronizationLockException if the current thread does not hold the
    /// lock.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock() => System.Threading.Monitor.Exit(auu());

    /// <summary>
    /// Returns true only after the lock has been entered; when no lock exists, it returns false
    /// without blocking. Each true result needs a matching TryExitLock or ExitLock.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool result = false;
        if (IsLockCreated())
        {
            EnterLock();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Exits only if a lock object exists; the result tells the caller whether Exit was attempted.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (IsLockCreated())
        {
            ExitLock();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Takes a reference, creating the lock if none exists, then reports whether a lock object is
    /// present; the reference taken here must later be dropped with ReleaseLockReference.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureLock()
    {
        AddLockReference();
        return IsLockCreated();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLockReference()
    {
        RemoveLockReference();
    }

    /// <summary>
    /// Sets up the exit list only when EnsureLock reports a lock. akp receives the EncodePointer
    /// form of the new buffer, akt starts equal to akp, and akq is set to 32. It returns 1 on
    /// success and 0 when no lock is available.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool flag = true;
        int result = 0;
        if (EnsureLock() == flag)
        {
            // 256 bytes hold 32 eight-byte function pointers in a 64-bit process, matching akq =
            // 32; AllocHGlobal throws OutOfMemoryException if the memory cannot be obtained.
            IntPtr r = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            akp = (delegate*<void> *)EncodePointer(r.ToPointer());
            akt = akp;
            akq = 32;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Performs the same setup for the app-domain list, with __onexitend_app_domain starting equal
    /// to __onexitbegin_app_domain. Unlike _initatexit_m, it returns 1 even when no lock is
    /// available, leaving the list fields untouched in that case.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        bool flag = true;
        if (EnsureLock() == flag)
        {
            IntPtr r = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void> *)EncodePointer(r.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }

        return 1;
    }

    /// <summary>
    /// Returns the handle of the module that defines b.ThisModule, which ResolveFunctionPointer
    /// uses to resolve metadata tokens.
    /// </summary>
    [DebuggerStepThrough]
    internal static System.ModuleHandle GetModuleHandle() => typeof(b.ThisModule).Module.ModuleHandle;

    /// <summary>
    /// Treats the pointer's value as a metadata token. Only its low 32 bits are kept, they are
    /// resolved to a method in this module, and that method's native entry point is returned as a
    /// function pointer. A value that is not a method token of this module makes
    /// ResolveMethodHandle throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        System.IntPtr r;
        System.RuntimeMethodHandle s;
        System.ModuleHandle t = GetModuleHandle();
        s = t.ResolveMethodHandle((int)(nint)methodToken);
        r = s.GetFunctionPointer();
        return (delegate*<void*>)r.ToPointer();
    }
}

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static fields at one address for the life of the
    /// application domain, so native code may hold pointers to them. DomainUnload swaps
    /// uninitialized from 0 to 1 so that teardown runs once, and ResetUninitialized sets it back to
    /// 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitialized;

    /// <summary>
    /// ResetInitializedVtables sets this back to its zero value.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress initializedVtables;

    [FixedAddressValueType]
    internal static b.Progress initializedNative;

    /// <summary>
    /// Must be nonzero for DomainUnload to do anything; ResetInitialized clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static int initialized;

    [FixedAddressValueType]
    internal static bool isDefaultDomain;

    [FixedAddressValueType]
    internal static b.Progress initializedPerProcess;

    [FixedAddressValueType]
    internal static b.Progress initializedPerAppDomain;

    /// <summary>
    /// End of the app-domain exit list; _initatexit_app_domain sets it equal to
    /// __onexitbegin_app_domain.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value for the lock. GetLockHandle converts it back when it is non-null, and
    /// SetLockObject clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Maintained by AddLockReference and RemoveLockReference; a removal that brings it to exactly
    /// zero calls auv.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// Capacity of the app-domain exit list in entries, set to 32 alongside its 256-byte
    /// allocation.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list, stored in the form EncodePointer returns, so it must pass
    /// through DecodePointer before it can be used as an address.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
}
