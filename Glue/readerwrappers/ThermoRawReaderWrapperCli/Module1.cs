/*
 * Bridges native memory and managed objects for a raw-file reader wrapper. Native holders keep a
 * managed object reachable through a GCHandle stored in their first eight bytes. api or apn
 * allocate the handle, apg and apl retarget it in place, apf and apj read it, and aph or apm free
 * it and zero the slot, so each allocation needs exactly one free. Mapping helpers turn reader
 * enums and filters into MS levels, chromatogram types and unit scale factors. Module startup and
 * shutdown run through asd, arz, asa and arx, which share the aig reference count and several
 * flags. asl and asm reference-count a lock object, and asr must confirm that object before
 * _initatexit_m or _initatexit_app_domain allocate their encoded 32-slot exit lists.
 */
using System;
using System.Diagnostics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using d;
using g;
using msclr.interop.details;
using readerwrappers;
using ThermoFisher.CommonCore.Data.Business;
using ThermoFisher.CommonCore.Data.FilterEnums;
using ThermoFisher.CommonCore.Data.Interfaces;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each static marked with it at one fixed address for the life of
    /// the domain, so native code can hold pointers to it across collections. ahy is the once-only
    /// guard that arz claims with Interlocked.Exchange; arj returns it to 0 so the guard can fire
    /// again.
    /// </summary>
    [FixedAddressValueType]
    internal static int ahy;

    /// <summary>
    /// Progress state that arm returns to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress aia;

    /// <summary>
    /// Progress state that aro returns to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress aic;

    /// <summary>
    /// arz runs its shutdown body only while aih is nonzero. ari sets it back to 0, after which
    /// later unload or exit events do nothing.
    /// </summary>
    [FixedAddressValueType]
    internal static int aih;

    /// <summary>
    /// Flag that ark clears to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool aij;

    /// <summary>
    /// Progress state that arl returns to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress aik;

    /// <summary>
    /// Progress state that arn returns to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress aim;

    /// <summary>
    /// End of the per-domain exit list. _initatexit_app_domain copies the encoded start into it,
    /// and equal start and end pointers mark the list as empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value of the lock object, or null when none is held. asf turns a non-null value
    /// back into a GCHandle, and asg clears it before handing a new object to ash.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* akl;

    /// <summary>
    /// Reference count for the lock object. asl increments it, resetting it to 0 first when the
    /// object is created. asm decrements it and releases the object through asj when it reaches 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int akm;

    /// <summary>
    /// Capacity of the per-domain exit list, counted in pointer slots rather than bytes: 32 slots
    /// for the 256-byte block.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the per-domain exit list, stored in EncodePointer form, so it must go through
    /// DecodePointer before any slot is read or written.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Windows API that reverses EncodePointer. SuppressUnmanagedCodeSecurity skips the permission
    /// stack walk on each call, and the reliability contract states that the call cannot corrupt
    /// state inside a constrained region.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Windows API that mixes a per-process secret into a pointer; the result is not a usable
    /// address until DecodePointer turns it back.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// MethodImplOptions.Unmanaged marks the body as native code, and PreserveSig keeps the
    /// signature exactly as declared. Pointers, integers and doubles therefore cross without
    /// conversion; only parameters and results tagged MarshalAs U1 are read as one-byte bools.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void atc(std.exception_ptr* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception_ptr* atd(std.exception_ptr* p0, std.exception_ptr* p1);

    /// <summary>
    /// U1 marshaling treats the result as a one-byte native bool, so any nonzero byte becomes true.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool ate(std.cu* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cu* atf(std.cu* p0, std.cu* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void atg(std.cu* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cu* ath(std.cu* p0, std.cu* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cu* ath(std.cu* p0, char* p1, ulong p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cu* ath(std.cu* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool ati(std.ct* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void atj(std.ct* p0, ulong p1, sbyte p2);

    /// <summary>
    /// amg uses this result as the byte count of a native string, both to size its array and as the
    /// copy length.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong atk(std.ct* p0);

    /// <summary>
    /// amg passes index 0 and copies from the returned address, so the result must point at the
    /// first of the atk bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* atl(std.ct* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* bpf(std.ct* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* atm(std.ct* p0, std.ct* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void atn(std.ct* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* ato(std.ct* p0, std.ct* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* ato(std.ct* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void atp(std.fi._Bxty* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void atq(std.fj._Bxty* p0);

    /// <summary>
    /// Win32 conversion from UTF-16 text to a multibyte code page. When the output size is 0 it
    /// writes nothing and returns the number of bytes needed. Otherwise it returns the number of
    /// bytes written, and a return of 0 means failure, with the reason kept in the last error
    /// because SetLastError is set.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5,
        sbyte* p6, int* p7);

    /// <summary>
    /// amn stores the pointer returned here for a requested byte count in its holder.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* atr(ulong p0);

    /// <summary>
    /// amm passes the holder's stored pointer here.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ats(void* p0);

    /// <summary>
    /// ams compares this absolute difference with its fudge. For a NaN input the difference is NaN,
    /// and every comparison with NaN is false.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double abs(double p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ca* att(std.ca* p0, std.ca* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* atu(std.ct* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* bph(std.ct* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cu* atv(std.cu* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.PrecursorInfo* aoh(readerwrappers.PrecursorInfo* p0, double p1,
        double p2, int p3, int p4, std.ct* p5, double p6, double p7);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe readerwrappers.ScanInfo* atw(readerwrappers.ScanInfo* p0, double p1, int p2,
        std.ct* p3,
        [MarshalAs(UnmanagedType.U1)] bool p4,
        [MarshalAs(UnmanagedType.U1)] bool p5, readerwrappers.ScanMethod p6, jp p7);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void atx(readerwrappers.ScanInfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe jp* aty(ExtendedScanFilter* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ev* atz(ExtendedScanFilter* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ThermoRawReaderWrapperInterface.DebugOptions*
        aua(ThermoRawReaderWrapperInterface.DebugOptions* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aub(std.lp* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cu* auc(std.ln* p0, std.cu* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aud(std.ln* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ln* aue(std.ln* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ks* auf(std.lr* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool aug(std.ls* p0, std.ls* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kr* auh(std.kr* p0, std.ks* p1, std.ks* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kq*
        aui(std.kq* p0, ThermoRawReaderWrapperCli.ExtraInfoDictionaryItem* p1,
            ThermoRawReaderWrapperCli.ExtraInfoDictionaryItem* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool auj(std.lt* p0, std.lt* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool auk(std.lt* p0, std.lt* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kn* aul(std.kn* p0, std.ko* p1, std.ko* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* aum(std.ll* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ll* aun(std.ll* p0, std.kn p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lt* auo(std.lu* p0, std.lt* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aup(std.lu* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe jt* aoa(jt* p0, int* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void auq(std.lv* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* aur(std.lg* p0, std.ct* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aus(std.lg* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lg* aut(std.lg* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* auu(std.kb* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* auv(std.kc* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool auw(std.ke* p0, std.ke* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool aux(std.ke* p0, std.ke* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* auy(std.ke* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool auz(ju* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ava(ju* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* avb(ju* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* avc(ju* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool avd(ju* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* ave(std.jy* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* avf(std.ka* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool avg(std.lw* p0, std.lw* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool avh(std.le* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* avi(std.le* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.le* avj(std.le* p0, std.nullopt_t p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe
        ThermoRawReaderWrapperCli.ExtraInfoItem* avk(std.lf* p0,
            ThermoRawReaderWrapperCli.ExtraInfoField* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe
        std.lf* avl(std.lf* p0, std.kr p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lf* avm(std.lf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lr* avn(std.ly* p0, std.lr* p1,
        ThermoRawReaderWrapperCli.ExtraInfoField* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void avo(std.ly* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void avp(std.ly* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ThermoRawReaderWrapperCli.ExtraInfoDictionaryItem* avq(std.lz* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong avr(std.lz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void avs(std.lz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lz* avt(std.lz* p0, std.kq p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void avu(std.lz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lz* avv(std.lz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* avw(std.mb* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* avx(std.mb* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong avy(std.mb* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool avz(std.mb* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void awa(std.mb* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void awb(std.mb* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void awc(std.mb* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void awd(std.mb* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mb* awe(std.mb* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kf* awf(std.kf* p0, int* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* awg(std.ev* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* awh(std.ev* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong awi(std.ev* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool awj(std.ev* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void awk(std.ev* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void awl(std.ev* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ev* awm(std.ev* p0, std.ev* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void awn(std.ev* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bpi(std.ev* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void awo(std.ev* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ev* awp(std.ev* p0, std.kf p1, std.gl* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ev* awp(std.ev* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.gl* awq(std.gl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe jp* awr(jp* p0, jp* p1, jp* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* aws(jp* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double* awt(jp* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool awu(jp* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe jp* anb(jp* p0, double* p1, double* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ee* awv(std.ee* p0, double p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aww(std.ef* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void awx(std.eg* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cu* atf(std.cu* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cu* ath(std.cu* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* awy(std.ct* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* awy(std.ct* p0, std.ct* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* bpj(std.ct* p0, std.ct* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* bpg(std.ct* p0, std.ct* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mj* awz(std.mj* p0, std.me* p1, std.mf* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mk* axa(std.mk* p0, std.mc* p1, std.md* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cu* bpe(std.cu* p0, std.cu* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jw* axb(std.jw* p0, double* p1, double* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jy* axc(std.jy* p0, std.ev* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jy* axd(std.jy* p0, std.ev* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jy* axe(std.jy* p0, std.jy p1, std.jy p2, int* p3, std.jx p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool axf(std.jy* p0, std.jy* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.le* axg(std.le* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ka* axh(std.ka* p0, std.ev* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ka* axi(std.ka* p0, std.ev* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ka* axj(std.ka* p0, std.ka p1, std.ka p2, int* p3, std.jz p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.le* axk(std.le* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kb* axl(std.kb* p0, std.mb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kb* axm(std.kb* p0, std.mb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kb* axn(std.kb* p0, std.kb p1, std.kb p2, int* p3, std.jx p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool axo(std.kb* p0, std.kb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long axp(std.kb p0, std.kb p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.le* axq(std.le* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ke* axr(std.ke* p0, std.mb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kc* axr(std.kc* p0, std.mb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ke* axs(std.ke* p0, std.mb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kc* axs(std.kc* p0, std.mb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.kc* axt(std.kc* p0, std.kc p1, std.kc p2, int* p3, std.jz p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long axu(std.kc p0, std.kc p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* axv(std.ct* p0, sbyte* p1, std.ct* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* bpk(std.ct* p0, sbyte* p1, std.ct* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ke* axw(std.ke* p0, std.ke p1, std.ke p2, int* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long axx(std.ke p0, std.ke p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ee* axy(std.ee* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* axv(std.ct* p0, std.ct* p1, sbyte* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* axv(std.ct* p0, std.ct* p1, std.ct* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ct* bpl(std.ct* p0, std.ct* p1, std.ct* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.jw* axz(std.jw* p0, double* p1, double* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* aya(int* p0, int* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double ayb(int p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ko* ayc(std.ko* p0, int* p1, c.kj* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ko* ayd(std.ko* p0, int* p1, c.bh* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ko* aye(std.ko* p0, int* p1, c.bp* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lt* ayf(std.lt* p0, std.ll* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ks* ayg(std.ks* p0,
        ThermoRawReaderWrapperCli.ExtraInfoField* p1,
        ThermoRawReaderWrapperCli.ExtraInfoItem* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe
        ThermoRawReaderWrapperCli.ExtraInfoItem* ayh(
            ThermoRawReaderWrapperCli.ExtraInfoItem* p0,
            ThermoRawReaderWrapperCli.ExtraInfoItem* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lr* ayi(std.lr* p0, std.lf* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayj(std.lm* p0, c.ku* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.nb* ayk(std.na* p0, std.nb* p1, std.lm* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayl(std.lm* p0, c.hb* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* aym(std.lm* p0, c.kv* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayn(std.lm* p0, c.kw* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayo(std.lm* p0, c.bv* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayp(std.lm* p0, c.kx* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayq(std.lm* p0, c.hb* p1, c.ky* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cu* ayr(std.cu* p0, std.cu* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ays(std.lm* p0, std.cu* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayt(std.lm* p0, c.kz* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayu(std.lm* p0, c.hc* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ed* ayw(std.ed* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayx(std.lm* p0, c.la* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayy(std.lm* p0, c.lb* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* ayz(std.lm* p0, c.lc* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lm* aza(std.lm* p0, c.ld* p1, std.cu* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.np* azb(std.np* p0, std.ni* p1, std.nj* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void azc(std.no* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ke* azd(std.ke* p0, int* p1, std._Container_base0* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.lw* aze(std.lw* p0, int* p1, std._Container_base0* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void azf(std.oe* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void azg(std.oh* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mn* azh(std.mn* p0, std.in_place_t p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mn* azi(std.mn* p0, std.in_place_t p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mn* azj(std.mn* p0, std.in_place_t p1, int* p2);

    /// <summary>
    /// Sized release used by aqj, asv and asw, which all pass 16 as the block size.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ats(void* p0, ulong p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// C runtime shutdown that runs the exit routines without ending the process. arx calls it only
    /// when aii shows that this domain started the native runtime.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    /// <summary>
    /// Win32 Sleep suspends the calling thread for the given number of milliseconds; a value of 0
    /// only gives up the rest of the time slice.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// C runtime abort ends the process abnormally and does not return.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    /// <summary>
    /// Sets up the value that stack buffer overrun checks compare against; it has to run before any
    /// function that uses such a check.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// _Init_thread_lock, _Init_thread_unlock, _Init_thread_wait and _Init_thread_notify support
    /// thread-safe initialization of local statics. A thread that finds another one initializing
    /// waits, and the initializing thread notifies the waiters when it is done.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_wait(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_notify();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_unlock();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_lock();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception_context();

    /// <summary>
    /// C++ terminate, which by default ends the process through abort and does not return.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0);

    /// <summary>
    /// Placement form of new: it allocates nothing and returns _Where, so the caller must already
    /// own at least the requested size there. The tag argument only selects this overload.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, g.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Copies the bytes of a native string into a managed string, treating them as UTF-8. The
    /// length comes from atk, not from a terminator, so embedded zero bytes are kept. An empty
    /// native string yields an empty managed string.
    /// </summary>
    internal static unsafe string amg(std.ct* stdString)
    {
        // atk is read twice, once for the array size and once for the copy count, so both reads
        // give the same length only while the native string is left unchanged during this call.
        var array = new byte[(int)atk(stdString)];
        nint source;
        var length = (int)atk(stdString);
        // atl at index 0 gives the address of the first byte; the copy starts there and runs for
        // length bytes.
        source = new IntPtr(atl(stdString, 0uL));
        // Marshal.Copy needs a byte count that fits in int, so a native string longer than
        // int.MaxValue bytes cannot be converted here.
        Marshal.Copy(source, array, 0, length);
        // Encoding.UTF8 replaces malformed sequences with U+FFFD instead of throwing. Example: the
        // bytes 0x63 0x61 0x74 give "cat".
        return Encoding.UTF8.GetString(array);
    }

    /// <summary>
    /// Discards the size and reserves no storage, so later ami calls have nowhere to write and need
    /// no capacity.
    /// </summary>
    internal static unsafe void amh(PointsNullStorage* self, ulong size)
    {
    }

    /// <summary>
    /// Drops the index and the x and y values; with nothing stored, there is no range to check.
    /// </summary>
    internal static unsafe void ami(PointsNullStorage* self, ulong index, double x, double y)
    {
    }

    /// <summary>
    /// zeroBound is ignored too, so no call through amh, ami or amj changes anything.
    /// </summary>
    internal static unsafe void amj(PointsNullStorage* self, [MarshalAs(UnmanagedType.U1)] bool zeroBound)
    {
    }

    /// <summary>
    /// Hands the buffer over to the caller and clears the stored pointer, so freeing this holder
    /// afterwards does not free the buffer the caller now owns.
    /// </summary>
    internal static unsafe sbyte* amk(de* self)
    {
        // The holder's first pointer-sized slot is the buffer; amk, aml, amm and amn all read or
        // write that same slot.
        var buffer = *(sbyte**)self;
        *(sbyte**)self = null;
        return buffer;
    }

    /// <summary>
    /// Returns the buffer without giving up ownership; the holder still frees it.
    /// </summary>
    internal static unsafe sbyte* aml(de* self)
    {
        return *(sbyte**)self;
    }

    /// <summary>
    /// Passes the stored pointer to ats without changing the slot. After amk has taken the buffer
    /// the slot is null, so ats receives null.
    /// </summary>
    internal static unsafe void amm(de* self)
    {
        ats(*(void**)self);
    }

    /// <summary>
    /// Stores a fresh native allocation of _size bytes in the holder; whatever pointer was stored
    /// before is overwritten, not freed.
    /// </summary>
    internal static unsafe de* amn(de* self, ulong _size)
    {
        *(void**)self = atr(_size);
        return self;
    }

    /// <summary>
    /// Views the storage as std.fi._Bxty and hands it to atp. amq does the same for std.fi, so both
    /// types share one release path.
    /// </summary>
    internal static unsafe void amo(std.fe* self)
    {
        atp((std.fi._Bxty*)self);
    }

    /// <summary>
    /// Works like amo but goes through std.fj._Bxty and atq, the same path amr uses.
    /// </summary>
    internal static unsafe void amp(std.ff* self)
    {
        atq((std.fj._Bxty*)self);
    }

    internal static unsafe void amq(std.fi* self)
    {
        atp((std.fi._Bxty*)self);
    }

    internal static unsafe void amr(std.fj* self)
    {
        atq((std.fj._Bxty*)self);
    }

    /// <summary>
    /// Same placement behavior, selected by a different tag type.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, k.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Same placement behavior for a third tag type; the size and tag are ignored.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Treats two doubles as equal when they differ by strictly less than fudge. A fudge of zero
    /// never reports equality, not even for identical values, and a NaN on either side always gives
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ams(double first, double second, double fudge)
    {
        // Example: first 1.0, second 1.0005 and fudge 0.001 give a difference of 0.0005, which is
        // below the fudge, so the result is true. With a fudge of 0.0005 the strict comparison
        // makes it false.
        int equal;
        if (abs(first - second) < fudge)
            equal = 1;
        else
            equal = 0;
        return equal != 0;
    }

    /// <summary>
    /// Returns the factor that scales a reading in the given units to the base unit of its device.
    /// For example, 250 millivolts on a UV device scales by 0.001 to 0.25 volts.
    /// </summary>
    internal static double amx(Device device, DataUnits units)
    {
        if (device == Device.UV)
        {
            // Absorbance and voltage units share one factor per prefix: base units 1, milli 0.001
            // and micro 1E-6. A unit outside these six leaves the switch and reaches the final
            // return of 1.
            switch (units)
            {
                case DataUnits.AbsorbanceUnits:
                case DataUnits.Volts:
                    return 1.0;
                case DataUnits.MilliAbsorbanceUnits:
                case DataUnits.MilliVolts:
                    return 0.001;
                case DataUnits.MicroAbsorbanceUnits:
                case DataUnits.MicroVolts:
                    return 1E-6;
            }
        }
        else if (device == Device.Analog || device == Device.MSAnalog)
        {
            // The analog table repeats the UV table exactly, so a change to a factor has to be
            // made in both switches to keep UV and analog scaling the same.
            switch (units)
            {
                case DataUnits.AbsorbanceUnits:
                case DataUnits.Volts:
                    return 1.0;
                case DataUnits.MilliAbsorbanceUnits:
                case DataUnits.MilliVolts:
                    return 0.001;
                case DataUnits.MicroAbsorbanceUnits:
                case DataUnits.MicroVolts:
                    return 1E-6;
            }
        }

        // Any other device or unit combination is treated as already in base units, so the data
        // passes through unscaled.
        return 1.0;
    }

    /// <summary>
    /// The pointer is reinterpreted, not converted, so the object must begin with the std.ly layout
    /// that avp expects.
    /// </summary>
    internal static unsafe void anf(std.lf* self)
    {
        avp((std.ly*)self);
    }

    /// <summary>
    /// Maps the first requested MS level to the reader's order type. Only the first entry counts:
    /// levels {2, 3} map to Ms2.
    /// </summary>
    internal static unsafe MSOrderType anj(std.ev* msLevels)
    {
        // An empty level list means no restriction on MS order.
        if (awj(msLevels))
            return MSOrderType.Any;
        // Levels are one-based, so level 1 becomes case 0. Levels outside 1..8, including 0 and
        // negatives, fall back to Any instead of failing.
        switch (*awg(msLevels) - 1)
        {
            // Example: for levels {3}, awg gives 3, the switch sees 2 and returns Ms3. For levels
            // {9}, the switch sees 8 and returns Any.
            case 0:
                return MSOrderType.Ms;
            case 1:
                return MSOrderType.Ms2;
            case 2:
                return MSOrderType.Ms3;
            case 3:
                return MSOrderType.Ms4;
            case 4:
                return MSOrderType.Ms5;
            case 5:
                return MSOrderType.Ms6;
            case 6:
                return MSOrderType.Ms7;
            case 7:
                return MSOrderType.Ms8;
            // Ms9 and Ms10 cannot come out of this mapping, even though apw reports those orders
            // as 9 and 10.
            default:
                return MSOrderType.Any;
        }
    }

    /// <summary>
    /// Stores _This in the first slot and returns self; the holder neither copies nor releases the
    /// wrapper it points to.
    /// </summary>
    internal static unsafe readerwrappers.w.__l2.lh* anr(readerwrappers.w.__l2.lh* self,
        ThermoRawReaderWrapperCli* _This)
    {
        *(ThermoRawReaderWrapperCli**)self = _This;
        return self;
    }

    /// <summary>
    /// Same as anr, for another holder type.
    /// </summary>
    internal static unsafe readerwrappers.u.__l2.li* anv(readerwrappers.u.__l2.li* self,
        ThermoRawReaderWrapperCli* _This)
    {
        *(ThermoRawReaderWrapperCli**)self = _This;
        return self;
    }

    /// <summary>
    /// Reinterprets std.ll as std.lu and hands it to aup.
    /// </summary>
    internal static unsafe void aon(std.ll* self)
    {
        aup((std.lu*)self);
    }

    /// <summary>
    /// Releasing the item means freeing its string handle through aph, which also zeroes the slot.
    /// The 16-byte block itself is freed by aqj when bit 0 of its flags is set.
    /// </summary>
    internal static unsafe void aoq(ThermoRawReaderWrapperCli.ExtraInfoDictionaryItem* self)
    {
        aph((ma*)self);
    }

    /// <summary>
    /// The trace type decides first, so a TIC or base-peak trace gets that chromatogram type
    /// whatever the device.
    /// </summary>
    internal static readerwrappers.ChromatogramType apb(Device device, TraceType trace)
    {
        // Example: Device.Analog with TraceType.TIC returns TicType, not AnalogType.
        switch (trace)
        {
            case TraceType.TIC:
                return readerwrappers.ChromatogramType.TicType;
            case TraceType.BasePeak:
                return readerwrappers.ChromatogramType.BasePeakType;
        }

        // For any other trace the device decides. MS gives a mass-range chromatogram, UV gives
        // total absorbance, and both analog kinds give an analog chromatogram.
        switch (device)
        {
            case Device.MS:
                return readerwrappers.ChromatogramType.MassRangeType;
            case Device.MSAnalog:
                return readerwrappers.ChromatogramType.AnalogType;
            case Device.Analog:
                return readerwrappers.ChromatogramType.AnalogType;
            case Device.UV:
                return readerwrappers.ChromatogramType.TotalAbsorbanceType;
        }

        readerwrappers.ChromatogramType chromatogramType;
        // Past the switch, PDA maps to total absorbance and every other device falls back to
        // analog.
        if (device == Device.Pda)
            chromatogramType = readerwrappers.ChromatogramType.TotalAbsorbanceType;
        else
            chromatogramType = readerwrappers.ChromatogramType.AnalogType;
        return chromatogramType;
    }

    /// <summary>
    /// Returns true only when the first scan number of every trace is -1; in that case the
    /// chromatogram has no scan numbers. An empty trace array also returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool apd(readerwrappers.v.__l2.lo* self,
        ThermoFisher.CommonCore.Data.Interfaces.IChromatogramData data)
    {
        // Example: {{-1, 5}, {-1}} returns true because only element 0 of each array is checked,
        // while {{-1}, {7}} stops at the second array and returns false. The self argument is not
        // read.
        var i = 0;
        if (0 < data.ScanNumbersArray.Length)
        {
            do
            {
                // Indexes element 0 of each inner array, so an empty inner array throws here.
                if (data.ScanNumbersArray[i][0] != -1) return false;
                i++;
            } while (i < data.ScanNumbersArray.Length);
        }

        return true;
    }

    /// <summary>
    /// Reinterprets the pointer as readerwrappers.aa.__l6.kt and passes it to aow.
    /// </summary>
    internal static unsafe void ape(lq* self)
    {
        aow((readerwrappers.aa.__l6.kt*)self);
    }

    /// <summary>
    /// The first eight bytes of the native field hold a GCHandle to a managed string. This returns
    /// the string the handle points to.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string apf(ma* self)
    {
        // The slot is read as eight bytes and cast to GCHandle; on a zeroed holder the cast throws
        // InvalidOperationException.
        nint target = new IntPtr(*(long*)self);
        var handle = (GCHandle)target;
        // The cast to string throws InvalidCastException if the handle holds another type. It
        // yields null when the handle was created with a null target, as api(ma*) creates it.
        return (string)handle.Target;
    }

    /// <summary>
    /// Copies the string by pointing this holder's existing handle at the source's string. The
    /// handle itself is reused, not reallocated, so both holders stay independent.
    /// </summary>
    internal static unsafe ma* apg(ma* self, ma* source)
    {
        nint target;
        // The source is read first, so a zeroed source throws before self is touched; the source's
        // own handle stays as it was.
        var text = apf(source);
        target = new IntPtr(*(long*)self);
        var handle = (GCHandle)target;
        handle.Target = text;
        return self;
    }

    /// <summary>
    /// Frees the GCHandle and zeroes the stored value so the handle cannot be freed twice. Calling
    /// this on a zeroed holder throws, because a zero handle is not allocated.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void aph(ma* self)
    {
        nint target = new IntPtr(*(long*)self);
        var handle = (GCHandle)target;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Allocates a new GCHandle for value and stores it in the holder. Each such call must be
    /// matched by exactly one aph, or the handle keeps the string alive indefinitely.
    /// </summary>
    internal static unsafe ma* api(ma* self, string value)
    {
        // Alloc without a handle type makes a Normal handle. The string stays reachable but can
        // still be moved, which does not matter because only the handle value is kept.
        var intPtr = (IntPtr)GCHandle.Alloc(value);
        *(void**)self = intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Returns the raw-file reader kept alive by the GCHandle stored in the holder.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IRawDataPlus apj(lk* self)
    {
        // Reads the slot the same way apf does. The cast throws InvalidCastException if the target
        // is not an IRawDataPlus, and it returns null when the target is null.
        nint target = new IntPtr(*(long*)self);
        var handle = (GCHandle)target;
        return (IRawDataPlus)handle.Target;
    }

    /// <summary>
    /// Performs the same steps as apj and returns the same reader.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IRawDataPlus apk(lk* self)
    {
        nint target = new IntPtr(*(long*)self);
        var handle = (GCHandle)target;
        return (IRawDataPlus)handle.Target;
    }

    /// <summary>
    /// Replaces the handle's target in place, so the holder keeps the handle it already had.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe lk* apl(lk* self, IRawDataPlus rawData)
    {
        nint target = new IntPtr(*(long*)self);
        var handle = (GCHandle)target;
        // A zeroed holder throws at the cast above, so apn must have run on this holder before
        // apl.
        handle.Target = rawData;
        return self;
    }

    /// <summary>
    /// Releases the reader's handle and clears the field; this is the only release in this file, so
    /// it must run once per apn.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void apm(lk* self)
    {
        nint target = new IntPtr(*(long*)self);
        var handle = (GCHandle)target;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Pins nothing; a normal GCHandle only keeps the reader reachable from native memory until apm
    /// frees it.
    /// </summary>
    internal static unsafe lk* apn(lk* self, IRawDataPlus rawData)
    {
        var intPtr = (IntPtr)GCHandle.Alloc(rawData);
        *(void**)self = intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Constructs the pair in place by forwarding first and second to axa with self viewed as
    /// std.mk, then returns self as the other constructors here do.
    /// </summary>
    internal static unsafe std.lt* apq(std.lt* self, std.mc* first, std.md* second)
    {
        axa((std.mk*)self, first, second);
        return self;
    }

    /// <summary>
    /// apt and apu both build through awz; only the pointer type they hand back differs.
    /// </summary>
    internal static unsafe std.lr* apt(std.lr* self, std.me* first, std.mf* second)
    {
        awz((std.mj*)self, first, second);
        return self;
    }

    internal static unsafe std.ls* apu(std.ls* self, std.me* first, std.mf* second)
    {
        awz((std.mj*)self, first, second);
        return self;
    }

    /// <summary>
    /// Returns the MS order of a filter as an integer. Returns -1 when the filter's text is empty
    /// and 1 for any order outside Ms..Ms10.
    /// </summary>
    internal static int apw(IScanFilter scanFilter)
    {
        // A null filter throws at this ToString call. An empty text form stops here before MSOrder
        // is read, so -1 marks a filter with no text.
        if (string.IsNullOrEmpty(scanFilter.ToString()))
            return -1;
        // Example: Ms3 returns 3 through the cast, while an order outside Ms..Ms10, such as Any,
        // returns 1.
        switch (scanFilter.MSOrder)
        {
            case MSOrderType.Ms:
            case MSOrderType.Ms2:
            case MSOrderType.Ms3:
            case MSOrderType.Ms4:
            case MSOrderType.Ms5:
            case MSOrderType.Ms6:
            case MSOrderType.Ms7:
            case MSOrderType.Ms8:
            case MSOrderType.Ms9:
            case MSOrderType.Ms10:
                // Relies on the enum values of Ms..Ms10 being the numeric levels 1..10.
                return (int)scanFilter.MSOrder;
            default:
                return 1;
        }
    }

    /// <summary>
    /// apz and aqa both build through azb, viewing self as std.np.
    /// </summary>
    internal static unsafe std.nh* apz(std.nh* self, std.ni* first, std.nj* second)
    {
        azb((std.np*)self, first, second);
        return self;
    }

    internal static unsafe std.nk* aqa(std.nk* self, std.ni* first, std.nj* second)
    {
        azb((std.np*)self, first, second);
        return self;
    }

    /// <summary>
    /// Copy constructor: allocates a separate handle to the same object, so either holder can be
    /// freed without affecting the other.
    /// </summary>
    [SpecialName]
    internal static unsafe ma* api(ma* self, ma* source)
    {
        nint target = new IntPtr(*(long*)source);
        var handle = (GCHandle)target;
        // If the source targets null, the new handle targets null as well. A zeroed source throws
        // at the cast above before anything is allocated.
        var intPtr = (IntPtr)GCHandle.Alloc(handle.Target);
        *(void**)self = intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Reinterprets std.nu as std.no and passes it to azc.
    /// </summary>
    internal static unsafe void aqc(std.nu* self)
    {
        azc((std.no*)self);
    }

    /// <summary>
    /// Forwards pointer and container to azd with self viewed as std.ke; aqe does the same through
    /// aze and std.lw.
    /// </summary>
    internal static unsafe std.kc* aqd(std.kc* self, int* pointer, std._Container_base0* container)
    {
        azd((std.ke*)self, pointer, container);
        return self;
    }

    internal static unsafe std.ka* aqe(std.ka* self, int* pointer, std._Container_base0* container)
    {
        aze((std.lw*)self, pointer, container);
        return self;
    }

    /// <summary>
    /// aqf, aqg and aqh construct std.lx in place through azh, azi and azj, passing the in_place
    /// tag and the int pointer through unchanged.
    /// </summary>
    internal static unsafe std.lx* aqf(std.lx* self, std.in_place_t __param0, int* __param1)
    {
        azh((std.mn*)self, __param0, __param1);
        return self;
    }

    internal static unsafe std.lx* aqg(std.lx* self, std.in_place_t __param0, int* __param1)
    {
        azi((std.mn*)self, __param0, __param1);
        return self;
    }

    internal static unsafe std.lx* aqh(std.lx* self, std.in_place_t __param0, int* __param1)
    {
        azj((std.mn*)self, __param0, __param1);
        return self;
    }

    /// <summary>
    /// Scalar-deleting destructor. Bit 0 of flags asks for the 16-byte block to be freed after the
    /// handle is released, so the returned pointer must not be used when that bit is set.
    /// </summary>
    internal static unsafe void* aqj(ThermoRawReaderWrapperCli.ExtraInfoDictionaryItem* self, uint flags)
    {
        aph((ma*)self);
        if ((flags & 1U) != 0U) delete(self, 16uL);
        return self;
    }

    /// <summary>
    /// aql and aqm forward to azf and azg after reinterpreting the pointer.
    /// </summary>
    internal static unsafe void aql(std.oo* self)
    {
        azf((std.oe*)self);
    }

    internal static unsafe void aqm(std.op* self)
    {
        azg((std.oh*)self);
    }

    /// <summary>
    /// Default constructor: the holder gets a real handle whose target is null, so apg can later
    /// set the target without allocating.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ma* api(ma* self)
    {
        var intPtr = (IntPtr)GCHandle.Alloc(null);
        *(void**)self = intPtr.ToPointer();
        return self;
    }

    internal static void aqw(Exception innerException, Exception nestedException)
    {
        // Always throws and never returns. The primary failure becomes the inner exception, and
        // the error raised while cleaning up becomes the nested one, which may be null.
        throw new ModuleLoadExceptionHandlerException(
            "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
            innerException, nestedException);
    }

    internal static void aqx(string errorMessage)
    {
        // Both overloads always throw; asd passes the stage message, which it reads back with apf,
        // as errorMessage.
        throw new ModuleLoadException(errorMessage);
    }

    internal static void aqx(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    internal static void aqy(EventHandler handler)
    {
        // Adds handler to the uninitializer's list; aru registers arz through here.
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Managed code may not run while the native entry reason is 0 or 1, that is during process
    /// detach or attach under the loader lock.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        var reason = __scrt_native_dllmain_reason;
        // Thread attach (2), thread detach (3) and any other value return true.
        switch (reason)
        {
            case 0:
            case 1:
                return false;
            default:
                return true;
        }
    }

    /// <summary>
    /// The GC.KeepAlive call only keeps the method from being empty; the cookie is ignored and the
    /// result is always 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int arc(void* cookie)
    {
        GC.KeepAlive((object)2147483647);
        return 0;
    }

    /// <summary>
    /// True when the current domain still needs its native or per-domain initialization: either the
    /// first check holds and aif is not yet set, or the second check holds and native startup has
    /// not begun.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool arf()
    {
        int result;
        // && binds tighter than ||, so the second group needs all three conditions: are true, ail
        // false and native startup still uninitialized. Example: ard false, are true, ail false
        // and an uninitialized startup state give true.
        if ((ard() && !aif) || (are() && !ail &&
            __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
            result = 1;
        else
            result = 0;
        return result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool arg()
    {
        return aid;
    }

    internal static void ari()
    {
        // Each of the seven resetters from ari to aro returns one static to its starting value of
        // 0, false or Progress.NotStarted. Clearing aih makes arz skip its body until aih is set
        // again.
        aih = 0;
    }

    internal static void arj()
    {
        // Clearing ahy re-arms the once-only guard in arz, so a later unload or exit event can run
        // the shutdown body again.
        ahy = 0;
    }

    internal static void ark()
    {
        aij = false;
    }

    internal static void arl()
    {
        aik = Progress.NotStarted;
    }

    internal static void arm()
    {
        aia = Progress.NotStarted;
    }

    internal static void arn()
    {
        aim = Progress.NotStarted;
    }

    internal static void aro()
    {
        aic = Progress.NotStarted;
    }

    /// <summary>
    /// Sets the failure message before the step so that, if the step throws, the caught error
    /// reports which stage failed.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void arq(LanguageSupport* self)
    {
        apg((ma*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        // arh does the default-domain work. Any exception propagates to the caller, which can read
        // this stage message from the holder with apf.
        arh();
    }

    /// <summary>
    /// Registers arz for domain unload and process exit. The message is set first so a failed
    /// registration reports this stage.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void aru(LanguageSupport* self)
    {
        apg((ma*)self, "The C++ module failed to load during registration for the unload events.\n");
        aqy(arz);
    }

    [SecurityCritical]
    internal static void arw()
    {
        // Runs the per-domain exit callbacks; arz and asa both call it before deciding whether ary
        // must run.
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks and clears the initialization flags. The native runtime is shut down
    /// only if this domain started it (aii), and startup state goes back to uninitialized so a
    /// later load can start it again.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int arx(void* cookie)
    {
        _exit_callback();
        aif = false;
        if (aii)
        {
            // _cexit runs before the startup state is reset, so the exit routines still run while
            // the state says the runtime was started.
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            aii = false;
        }

        // ail is cleared whether or not this domain owned native startup, so arf can report the
        // per-domain work as pending again on a later load.
        ail = false;
        return 0;
    }

    /// <summary>
    /// Runs on unload or exit events. The Exchange on ahy makes the body run once even when both
    /// events fire. Only the caller that brings aig to zero runs ary.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void arz(object sender, EventArgs e)
    {
        if (aih != 0 && Interlocked.Exchange(ref ahy, 1) == 0)
        {
            // Example: with aig at 2, the first call decrements it to 1 and runs only arw; the
            // next call decrements it to 0 and also runs ary.
            var flag = Interlocked.Decrement(ref aig) == 0;
            arw();
            if (flag) ary();
        }
    }

    /// <summary>
    /// Undoes the reference taken in asd after a failed load. Any error raised while undoing is
    /// wrapped together with the original one, so neither is lost.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void asa(LanguageSupport* self, Exception innerException)
    {
        try
        {
            var flag = Interlocked.Decrement(ref aig) == 0;
            arw();
            if (flag) ary();
        }
        catch (Exception ex)
        {
            // aqw always throws, so a failure during cleanup surfaces as a
            // ModuleLoadExceptionHandlerException carrying both errors, instead of the
            // ModuleLoadException that asd would raise.
            aqw(innerException, ex);
        }
        catch
        {
            // A throw of a non-Exception object leaves nothing to pass, so the nested error is
            // null.
            aqw(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe LanguageSupport* asb(LanguageSupport* self)
    {
        // Gives the holder a handle with a null target, which asd later retargets with stage
        // messages; asc must free it exactly once.
        api((ma*)self);
        return self;
    }

    [SecurityCritical]
    internal static unsafe void asc(LanguageSupport* self)
    {
        aph((ma*)self);
    }

    /// <summary>
    /// Loads the module. The increment sits in an empty try's finally, so it cannot be interrupted
    /// by a thread abort, and flag records that it happened. That way the failure path releases the
    /// reference only if it was taken.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void asd(LanguageSupport* self)
    {
        var flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The generic stage message is set before the reference is taken, so even a failure at
            // the very start reports a message.
            apg((ma*)self, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref aig);
                flag = true;
            }

            // arv does the actual load. Any exception it raises, managed or not, reaches the catch
            // blocks below with flag already true.
            arv(self);
        }
        catch (Exception ex)
        {
            // Release the load reference before reporting, then rethrow as a module-load error
            // carrying the last stage message.
            if (flag) asa(self, ex);
            // aqx throws, so nothing after it runs; the message is whatever apg stored on this
            // holder most recently.
            aqx(apf((ma*)self), ex);
        }
        catch
        {
            if (flag) asa(self, null);
            aqx(apf((ma*)self), null);
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ma* apg(ma* self, string value)
    {
        // Retargets the existing handle without allocating. The holder must already hold a handle,
        // for example from asb or api(ma*), or the cast throws.
        nint target = new IntPtr(*(long*)self);
        var handle = (GCHandle)target;
        handle.Target = value;
        return self;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count,
        delegate*<void*, void> destructor)
    {
        // Widens count to ulong and forwards to the overload that takes a ulong count; ptr, size
        // and destructor pass through unchanged.
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    /// <summary>
    /// Returns the lock object's handle as a boxed GCHandle, or null when no handle is stored.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType asf()
    {
        // Returning the GCHandle boxed as ValueType lets a null return mean that no handle is
        // held.
        if (akl != null)
        {
            nint handle = new IntPtr(akl);
            return GCHandle.FromIntPtr(handle);
        }

        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void asg(object value)
    {
        akl = null;
        ash(value);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ask()
    {
        int exists;
        // A null result from asi is the only way this returns false.
        if (asi() == null)
            exists = 0;
        else
            exists = 1;
        return exists != 0;
    }

    /// <summary>
    /// Reference-counted creation of the lock object. The first caller creates it and resets the
    /// count; each caller must later balance this with asm.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void asl()
    {
        if (!ask())
        {
            asg(new object());
            akm = 0;
        }

        // Example: two asl calls create the object once and leave akm at 2. Two asm calls then
        // bring it back to 0, and the second one releases the object.
        akm++;
    }

    /// <summary>
    /// When the last reference is dropped the lock object is released through asj.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void asm()
    {
        akm--;
        if (akm == 0) asj();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void asn()
    {
        // Monitor.Enter blocks until the lock on asi's object is free and is reentrant on the same
        // thread. aso must run on that thread, because Monitor.Exit throws
        // SynchronizationLockException otherwise.
        Monitor.Enter(asi());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void aso()
    {
        Monitor.Exit(asi());
    }

    /// <summary>
    /// Takes the lock only when the lock object exists, and reports whether it did. The matching
    /// asq must be called only if this returned true.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool asp()
    {
        var result = false;
        if (ask())
        {
            asn();
            result = true;
        }

        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool asq()
    {
        // Mirror of asp: it releases only when the lock object exists. Calling it without a
        // matching successful asp on the same thread makes Monitor.Exit throw.
        var result = false;
        if (ask())
        {
            aso();
            result = true;
        }

        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool asr()
    {
        // Takes a reference with asl and then checks that the object exists; both exit-list
        // initializers allocate only when this returns true.
        asl();
        return ask();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ass()
    {
        // Drops the reference that asr took.
        asm();
    }

    /// <summary>
    /// Creates an empty 32-slot exit list (256 bytes of 8-byte pointers). The start pointer is
    /// encoded with EncodePointer, so readers must decode it before use. Start and end are equal,
    /// which means the list is empty.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        var flag = true;
        var result = 0;
        if (asr() == flag)
        {
            // AllocHGlobal throws OutOfMemoryException instead of returning null, so a result of 1
            // always comes with a real block.
            var intPtr = Marshal.AllocHGlobal(256);
            akj = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            // akn receives the same encoded value, so start and end compare equal without
            // decoding.
            akn = akj;
            akk = 32uL;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Same setup for the per-domain list. It returns 1 even when the lock could not be set up,
    /// unlike _initatexit_m.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        var flag = true;
        if (asr() == flag)
        {
            var intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            // The size counts slots, not bytes: 32 pointers fill the 256-byte block.
            __exit_list_size_app_domain = 32uL;
        }

        return 1;
    }

    /// <summary>
    /// Frees every node on the global list, advancing the head before each node is destroyed so a
    /// node is never read after it is freed.
    /// </summary>
    internal static unsafe void asv(std._Fac_tidy_reg_t* self)
    {
        if (aln != null)
            do
            {
                var ptr = aln;
                // Example: with nodes A then B, aln moves to B before A is destroyed and freed,
                // then moves to null before B is freed, which ends the loop.
                aln = *(std._Fac_node**)aln;
                asu(ptr);
                delete(ptr, 16uL);
            } while (aln != null);
    }

    internal static unsafe void* asw(std._Fac_node* self, uint flags)
    {
        // Same pattern as aqj: destroy with asu, then free the 16-byte block only when bit 0 of
        // flags is set, after which the returned pointer must not be used.
        asu(self);
        if ((flags & 1U) != 0U) delete(self, 16uL);
        return self;
    }

    internal static unsafe void asx()
    {
        // Registers asy through _atexit_m so that it runs among the module's exit callbacks.
        _atexit_m(&asy);
    }

    [DebuggerStepThrough]
    internal static ModuleHandle ata()
    {
        // Uses the module that defines ThisModule, so tokens resolved through atb must belong to
        // that module's metadata.
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Turns a metadata token into a callable function pointer using this module's handle. The
    /// value passed in is a token, not an address.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> atb(delegate*<void*> methodToken)
    {
        IntPtr functionPointer;
        // The token is narrowed to int and resolved in this module, and a token from elsewhere
        // makes ResolveMethodHandle throw. GetFunctionPointer then gives the entry address.
        var runtimeMethodHandle = ata().ResolveMethodHandle((int)methodToken);
        functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
