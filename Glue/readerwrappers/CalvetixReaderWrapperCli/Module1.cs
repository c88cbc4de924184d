/*
 * Bridges a managed reader wrapper to native C++ code in the same image: a large set of extern
 * entry points marked MethodImplOptions.Unmanaged performs native string, vector, map, range,
 * iterator and stream work, and managed helpers wrap them. Native structs keep managed objects
 * alive through GCHandle values stored in their first pointer-sized field, and each such struct
 * type has an Alloc, a Free and a getter that read or write that slot. Reader code reaches the
 * DataObject through such a handle, while closeReader and readerDataDelete tear native reader data
 * down. Module lifetime runs through initialize, domainUnload and cleanup, which share the aeh
 * counter, an error-message handle and the reference-counted lock that guards the exit lists set
 * up by _initatexit_m and _initatexit_app_domain.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// Teardown guard: domainUnload swaps it from 0 to 1 with Interlocked.Exchange, so only the
	/// first unload that sees 0 runs the app-domain exit sequence. resetUninitialized sets it back
	/// to 0. FixedAddressValueType keeps this static at one address for its lifetime, so native
	/// code can hold a pointer to it.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitialized;

	/// <summary>
	/// Progress marker that resetInitializedVtables sets back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static d.Progress initializedVtables;

	/// <summary>
	/// Progress marker that resetInitializedNative sets back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static d.Progress initializedNative;

	/// <summary>
	/// domainUnload does nothing while this is 0. resetInitialized clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	/// <summary>
	/// Cleared to false by resetIsDefaultDomain.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	/// <summary>
	/// Progress marker that resetInitializedPerProcess sets back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static d.Progress initializedPerProcess;

	/// <summary>
	/// Progress marker that resetInitializedPerAppDomain sets back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static d.Progress initializedPerAppDomain;

	/// <summary>
	/// End of the used part of the app-domain exit list. _initatexit_app_domain sets it equal to
	/// __onexitbegin_app_domain, so an equal begin and end means the list holds no entries yet.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the lock object, or null. getLockHandle turns a non-null value back
	/// into a GCHandle, and setLockHandle clears it before handing the new object to api.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// Counts outstanding initializeLock calls. lockAddRef resets it to 0 whenever it creates a new
	/// lock object, and lockRelease calls apk when the count drops to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockRefCount;

	/// <summary>
	/// Capacity of the app-domain exit list in entries. It is 32 because 256 bytes are allocated
	/// and each function pointer takes 8 bytes: 256 / 8 = 32.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit list. It is stored as returned by EncodePointer, so it must go
	/// through DecodePointer before it can be used as an address.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Win32 DecodePointer: reverses EncodePointer, turning a stored encoded value back into the
	/// real address.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Win32 EncodePointer: transforms a pointer with a process-specific value. The exit-list start
	/// pointers are kept only in this encoded form.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Unmanaged plus PreserveSig declares a native function compiled into this same image, called
	/// with its raw signature and no HRESULT translation. Functions named Construct or Copy write
	/// into the first pointer argument and return that pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void exceptionPtrDestroy(std.exception_ptr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception_ptr* exceptionPtrCopy(std.exception_ptr* p0, std.exception_ptr* p1);

	/// <summary>
	/// Wide-string helpers over std.cm. Construct fills the storage passed first, and Destroy must
	/// run once for each constructed value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool wstringEmpty(std.cm* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cm* wstringAssign(std.cm* p0, std.cm* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void wstringDestroy(std.cm* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cm* wstringConstruct(std.cm* p0, std.cm* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cm* wstringConstruct(std.cm* p0, char* p1, ulong p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cm* wstringConstruct(std.cm* p0);

	/// <summary>
	/// Narrow-string helpers over std.cl. toManagedString reads a value through stringSize and
	/// stringAt.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool stringEmpty(std.cl* p0);

	/// <summary>
	/// The sbyte argument supplies the character used for any added positions when the size grows.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void stringResize(std.cl* p0, ulong p1, sbyte p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong stringSize(std.cl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* stringAt(std.cl* p0, ulong p1);

	/// <summary>
	/// Same lookup as stringAt, for callers holding the string as const.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* stringAtConst(std.cl* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringAssign(std.cl* p0, std.cl* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void stringDestroy(std.cl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConstruct(std.cl* p0, std.cl* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConstruct(std.cl* p0);

	/// <summary>
	/// Releases a std.fc._Bxty buffer. tidyEy and tidyFc both reach it by reinterpreting their
	/// argument as that type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void tidyBufferC(std.fc._Bxty* p0);

	/// <summary>
	/// Releases a std.fd._Bxty buffer. tidyEz and tidyFd both reach it by reinterpreting their
	/// argument as that type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void tidyBufferD(std.fd._Bxty* p0);

	/// <summary>
	/// Win32 WideCharToMultiByte, in parameter order: code page, flags, UTF-16 source, source
	/// length, output buffer, output size, default character, used-default flag. The return value
	/// is the number of bytes written.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	/// <summary>
	/// Raw native allocation. bufferAllocate stores its result in a buffer holder.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* allocate(ulong p0);

	/// <summary>
	/// Frees a block from allocate. bufferFree passes it the pointer held in a buffer holder.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void deallocate(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double abs(double p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.br* copyAssign(std.br* p0, std.br* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int getNativeValue1();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int getNativeValue2();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int getNativeValue3();

	/// <summary>
	/// Writes the decimal text of p1 into the string at p0 and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* intToString(std.cl* p0, int p1);

	/// <summary>
	/// Builds a PrecursorInfo in place at p0 from two doubles, two ints, a string and two more
	/// doubles.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.PrecursorInfo* precursorInfoConstruct(readerwrappers.PrecursorInfo* p0, double p1, double p2, int p3, int p4, std.cl* p5, double p6, double p7);

	/// <summary>
	/// Accessors for single int and double fields of ScanInfoBasic.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int scanInfoBasicGetInt(readerwrappers.ScanInfoBasic* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void scanInfoBasicSetDouble(readerwrappers.ScanInfoBasic* p0, double p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void scanInfoBasicSetInt(readerwrappers.ScanInfoBasic* p0, int p1);

	/// <summary>
	/// scanInfoDestroy also takes a ScanInfoEx, because scanInfoExDestroy reinterprets one as a
	/// ScanInfo.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* scanInfoGetString(readerwrappers.ScanInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void scanInfoSetString(readerwrappers.ScanInfo* p0, std.cl* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void scanInfoSetFlags(readerwrappers.ScanInfo* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void scanInfoSetScanMethod(readerwrappers.ScanInfo* p0, readerwrappers.ScanMethod p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void scanInfoSetRange(readerwrappers.ScanInfo* p0, readerwrappers.jc p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void scanInfoDestroy(readerwrappers.ScanInfo* p0);

	/// <summary>
	/// Give access to an ExtendedScanFilter's readerwrappers.jc range and its std.ep optional part.
	/// The optional helpers further down operate on that std.ep type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.jc* extendedScanFilterRange(readerwrappers.ExtendedScanFilter* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ep* extendedScanFilterOptional(readerwrappers.ExtendedScanFilter* p0);

	/// <summary>
	/// Maps keyed by ChromatogramType. The int map is built as std.kh and destroyed as std.ki, and
	/// the name map as std.kf and std.kj. chromatogramIntMapRelease and chromatogramNameMapRelease
	/// do those casts.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int* chromatogramIntMapAt(std.kh* p0, readerwrappers.ChromatogramType* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kh* chromatogramIntMapConstruct(std.kh* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void chromatogramIntMapDestroy(std.ki* p0);

	/// <summary>
	/// Builds std.jz from two std.ka pointers. chromatogramNameMapConstruct takes a std.jz by
	/// value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.jz* entryListConstruct(std.jz* p0, std.ka* p1, std.ka* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* chromatogramNameMapAt(std.kf* p0, readerwrappers.ChromatogramType* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kf* chromatogramNameMapConstruct(std.kf* p0, std.jz p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void chromatogramNameMapDestroy(std.kj* p0);

	/// <summary>
	/// Vector of std.kg name entries, filled through chromatogramNameEntryConstruct or
	/// chromatogramNameEntryMove.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kg* nameVectorAt(std.kk* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong nameVectorSize(std.kk* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void nameVectorReserve(std.kk* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void nameVectorPushBack(std.kk* p0, std.kg* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void nameVectorDestroy(std.kk* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kk* nameVectorConstruct(std.kk* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void chromatogramListDestroy(std.jh* p0);

	/// <summary>
	/// Appends one ChromatogramInfo to a std.jh list.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void chromatogramListPushBack(std.jh* p0, readerwrappers.CalvetixReaderWrapperInterface.ChromatogramInfo* p1);

	/// <summary>
	/// Int range helpers on readerwrappers.jf and jg. Start and end are returned as pointers into
	/// the range, so writing through them changes the range in place.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool intRangeSetContains(readerwrappers.jg* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int* intRangeStart(readerwrappers.jf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int* intRangeEnd(readerwrappers.jf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool intRangeIsValid(readerwrappers.jf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.jf* intRangeConstruct(readerwrappers.jf* p0, int* p1, int* p2);

	/// <summary>
	/// Iterators of type std.js over EventMetaInfo values. Dereference and Arrow both yield the
	/// element pointer, and Distance returns a signed count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool eventIteratorEquals(std.js* p0, std.js* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool eventIteratorNotEquals(std.js* p0, std.js* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long eventIteratorDistance(std.js* p0, std.js* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.js* eventIteratorIncrement(std.js* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.CalvetixReaderData.EventMetaInfo* eventIteratorDereference(std.js* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.CalvetixReaderData.EventMetaInfo* eventIteratorArrow(std.js* p0);

	/// <summary>
	/// Equality test for std.jn filter iterators, the type returned by filterIteratorBegin,
	/// filterIteratorEnd and filterFind.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool filterIteratorEquals(std.jn* p0, std.jn* p1);

	/// <summary>
	/// Element access on std.kd, a vector of EventMetaInfo. Each std.kd takes 24 bytes, the size
	/// eventVectorDelete frees.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.CalvetixReaderData.EventMetaInfo* eventVectorAt(std.kd* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.CalvetixReaderData.EventMetaInfo* eventVectorFront(std.kd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.CalvetixReaderData.EventMetaInfo* eventVectorFrontConst(std.kd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.CalvetixReaderData.EventMetaInfo* eventVectorBack(std.kd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.CalvetixReaderData.EventMetaInfo* eventVectorBackConst(std.kd* p0);

	/// <summary>
	/// Begin and end as std.jp iterators written into p1. sortEvents takes a pair of std.jp
	/// iterators.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.jp* eventVectorBegin(std.kd* p0, std.jp* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.jp* eventVectorEnd(std.kd* p0, std.jp* p1);

	/// <summary>
	/// PushBack copies the element, while PushBackMove may move out of p1, leaving its contents
	/// unspecified.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void eventVectorPushBack(std.kd* p0, readerwrappers.CalvetixReaderData.EventMetaInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void eventVectorPushBackMove(std.kd* p0, readerwrappers.CalvetixReaderData.EventMetaInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void eventVectorDestroy(std.kd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kd* eventVectorConstruct(std.kd* p0, std.kd* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kd* eventVectorConstruct(std.kd* p0);

	/// <summary>
	/// Helpers for a std.ko vector of ints.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int* intVectorAt(std.ko* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong intVectorSize(std.ko* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void intVectorResize(std.ko* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void intVectorPushBack(std.ko* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void intVectorDestroy(std.ko* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ko* intVectorConstruct(std.ko* p0);

	/// <summary>
	/// Helpers for a std.kp vector of ScanInfoEx. When the size grows, Resize fills the new slots
	/// from p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.CalvetixReaderData.ScanInfoEx* scanVectorAt(std.kp* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong scanVectorSize(std.kp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void scanVectorResize(std.kp* p0, ulong p1, readerwrappers.CalvetixReaderData.ScanInfoEx* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void scanVectorDestroy(std.kp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kp* scanVectorConstruct(std.kp* p0);

	/// <summary>
	/// Vector of readerwrappers.jf int ranges. Back returns the last element in place.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void rangeVectorPushBack(std.kq* p0, readerwrappers.jf* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.jf* rangeVectorBack(std.kq* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void rangeVectorDestroy(std.kq* p0);

	/// <summary>
	/// std.kr holds a sequence of std.kd event vectors, with Data returning the first one as a
	/// contiguous array.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void eventGroupsPushBack(std.kr* p0, std.kd* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kd* eventGroupsFront(std.kr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kd* eventGroupsBack(std.kr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kd* eventGroupsData(std.kr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void eventGroupsDestroy(std.kr* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void streamBaseRelease(std.ea* p0);

	/// <summary>
	/// Helpers for the std.ep optional that extendedScanFilterOptional returns. optionalHasValue
	/// should be checked before its contents are used.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool optionalHasValue(std.ep* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void optionalDestroy(std.ep* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ep* optionalCopy(std.ep* p0, std.ep* p1);

	/// <summary>
	/// Double range helpers on readerwrappers.jc. doubleRangeUnion writes the union of p1 and p2
	/// into p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.jc* doubleRangeUnion(readerwrappers.jc* p0, readerwrappers.jc* p1, readerwrappers.jc* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool doubleRangeEquals(readerwrappers.jc* p0, readerwrappers.jc* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double* doubleRangeStart(readerwrappers.jc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double* doubleRangeEnd(readerwrappers.jc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool doubleRangeIsValid(readerwrappers.jc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern readerwrappers.jc* doubleRangeConstruct(readerwrappers.jc* p0, double* p1, double* p2);

	/// <summary>
	/// Returns the character buffer of a std.cl, which toManagedString also reads through stringAt.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* stringCStr(std.cl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringAssign(std.cl* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringAppend(std.cl* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringAppend(std.cl* p0, std.cl* p1);

	/// <summary>
	/// Move overloads may leave the argument they take from empty, so it must not be read for its
	/// old value afterwards.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringAppendMove(std.cl* p0, std.cl* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConstruct(std.cl* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringMoveConstruct(std.cl* p0, std.cl* p1);

	/// <summary>
	/// Builds a std.js iterator from an element pointer and its container base.
	/// eventConstIteratorConstruct reuses it for std.jp.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.js* eventIteratorConstruct(std.js* p0, readerwrappers.CalvetixReaderData.EventMetaInfo* p1, std._Container_base0* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kr* eventGroupsConstruct(std.kr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kq* rangeVectorConstruct(std.kq* p0);

	/// <summary>
	/// Concatenations that write a new string into p0 from a C string and a std.cl in either order.
	/// The Move variants may consume the std.cl operand.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConcat(std.cl* p0, sbyte* p1, std.cl* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConcatMove(std.cl* p0, sbyte* p1, std.cl* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConcat(std.cl* p0, std.cl* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConcatMove(std.cl* p0, std.cl* p1, sbyte* p2);

	/// <summary>
	/// Filter iteration over a std.ep. filterFind searches [p1, p2) for the int at p3 and writes
	/// the resulting iterator into p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.jn* filterIteratorBegin(std.jn* p0, std.ep* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.jn* filterIteratorEnd(std.jn* p0, std.ep* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.jn* filterFind(std.jn* p0, std.jn p1, std.jn p2, int* p3);

	/// <summary>
	/// Sorts the std.jp range with predicate type q.__l2.jo, the same type assignSortPredicate
	/// assigns.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void sortEvents(std.jp p0, std.jp p1, readerwrappers.q.__l2.jo p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kd* eventVectorInit(std.kd* p0);

	/// <summary>
	/// The min and max selectors return a pointer to one of their two arguments, not a copy.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int* selectMinInt(int* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int* selectMaxInt(int* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int* selectMinIntAlt(int* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.js* eventVectorBeginIterator(std.js* p0, std.kd* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.js* eventVectorEndIterator(std.js* p0, std.kd* p1);

	/// <summary>
	/// Binary search over [p1, p2) for the int at p3, using comparator type r.__l2.jr.
	/// eventNumberLess below takes that same type as its first parameter.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.js* lowerBoundEvents(std.js* p0, std.js p1, std.js p2, int* p3, readerwrappers.r.__l2.jr p4);

	/// <summary>
	/// Builds a std.ju pair of two doubles in place at p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ju* doublePairConstruct(std.ju* p0, double* p1, double* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int* selectMaxIntAlt(int* p0, int* p1);

	/// <summary>
	/// std.cl + std.cl into p0. The suffix names which operands may be moved from.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConcat(std.cl* p0, std.cl* p1, std.cl* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConcatMoveLeft(std.cl* p0, std.cl* p1, std.cl* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConcatMoveRight(std.cl* p0, std.cl* p1, std.cl* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringConcatMoveBoth(std.cl* p0, std.cl* p1, std.cl* p2);

	/// <summary>
	/// Each overload pairs a ChromatogramType key with a value of a different c.* type to make one
	/// std.ka entry for entryListConstruct.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ka* chromatogramEntryConstruct(std.ka* p0, readerwrappers.ChromatogramType* p1, c.kb* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ka* chromatogramEntryConstruct(std.ka* p0, readerwrappers.ChromatogramType* p1, c.az* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ka* chromatogramEntryConstruct(std.ka* p0, readerwrappers.ChromatogramType* p1, c.bb* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ka* chromatogramEntryConstruct(std.ka* p0, readerwrappers.ChromatogramType* p1, c.bc* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ka* chromatogramEntryConstruct(std.ka* p0, readerwrappers.ChromatogramType* p1, c.bf* p2);

	/// <summary>
	/// Builds a std.kg name entry. The Move variant may take the std.cl contents.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kg* chromatogramNameEntryConstruct(std.kg* p0, readerwrappers.ChromatogramType* p1, std.cl* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.kg* chromatogramNameEntryMove(std.kg* p0, readerwrappers.ChromatogramType* p1, std.cl* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void streamBufferDestroy(std.mb* p0);

	/// <summary>
	/// stringStreamStr copies the stream's text into p1, and stringStreamConstruct opens a stream
	/// in mode p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cl* stringStreamStr(std.lx* p0, std.cl* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void stringStreamDestroy(std.lx* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.lx* stringStreamConstruct(std.lx* p0, int p1);

	/// <summary>
	/// Stream output and manipulators return the stream pointer so that calls can be chained.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.dy* streamWriteFloat(std.dy* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void streamDestroy(std.ma* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.dy* streamApplyManipulator(std.dy* p0, std.ml* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void iosDestroy(std.mt* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern double round(double p0);

	/// <summary>
	/// Sized delete. closeReader and readerDataDelete pass 176 for reader data, and
	/// eventVectorDelete passes 24 for an event vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, ulong p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ml* setPrecision(std.ml* p0, long p1);

	/// <summary>
	/// Raw operator new, counterpart of the sized delete above.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(ulong p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void deallocate(void* p0, ulong p1);

	/// <summary>
	/// Runtime support entry points. _cexit is used by uninitializeDefaultDomain, and the
	/// _Init_thread functions coordinate one-time initialization of function-local statics across
	/// threads.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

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

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_wait_v2();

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
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception_context();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception();

	/// <summary>
	/// Placement form: ignores the size and returns _Where unchanged, so the caller builds the
	/// object in storage it already owns.
	/// </summary>
	internal unsafe static void* @new(ulong __unnamed000, void* _Where, l.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Copies the native bytes into a managed array, then decodes them as UTF-8. Native text in
	/// another encoding comes out garbled, and invalid sequences turn into replacement characters.
	/// Example: a stored length of 3 allocates 3 bytes and copies 3 bytes from position 0.
	/// </summary>
	internal unsafe static string toManagedString(std.cl* stdString)
	{
		byte[] array = new byte[stringSize(stdString)];
		IntPtr ptr = new IntPtr(stringAt(stdString, 0uL));
		// stringSize is read a second time for the copy length and narrowed to int, so the string
		// must not change between the two calls.
		Marshal.Copy(ptr, array, 0, (int)stringSize(stdString));
		return System.Text.Encoding.UTF8.GetString(array);
	}

	internal unsafe static void pointsNullStorageResize(readerwrappers.PointsNullStorage* a, ulong size)
	{
	}

	internal unsafe static void pointsNullStorageSet(readerwrappers.PointsNullStorage* a, ulong index, double x, double y)
	{
	}

	internal unsafe static void pointsNullStorageSetZeroBound(readerwrappers.PointsNullStorage* a, [MarshalAs(UnmanagedType.U1)] bool zeroBound)
	{
	}

	/// <summary>
	/// Hands the block over to the caller: reads the pointer in the holder's first field, then
	/// zeroes that field, so the holder no longer refers to the block.
	/// </summary>
	internal unsafe static sbyte* bufferRelease(msclr.interop.details.cy* a)
	{
		sbyte* result = *(sbyte**)a;
		*(long*)a = 0L;
		return result;
	}

	/// <summary>
	/// Returns the held pointer while leaving it in the holder, which stays the owner.
	/// </summary>
	internal unsafe static sbyte* bufferGet(msclr.interop.details.cy* a)
	{
		return *(sbyte**)a;
	}

	/// <summary>
	/// Passes the held pointer to deallocate. The field itself is not cleared.
	/// </summary>
	internal unsafe static void bufferFree(msclr.interop.details.cy* a)
	{
		deallocate(*(void**)a);
	}

	/// <summary>
	/// Stores a fresh block of _size bytes in the holder's first field and returns the holder.
	/// </summary>
	internal unsafe static msclr.interop.details.cy* bufferAllocate(msclr.interop.details.cy* a, ulong _size)
	{
		*(void**)a = allocate(_size);
		return a;
	}

	/// <summary>
	/// std.ey is handed over as a std.fc._Bxty, and tidyFc does the same for std.fc.
	/// </summary>
	internal unsafe static void tidyEy(std.ey* a)
	{
		tidyBufferC((std.fc._Bxty*)a);
	}

	/// <summary>
	/// std.ez is handed over as a std.fd._Bxty, and tidyFd does the same for std.fd.
	/// </summary>
	internal unsafe static void tidyEz(std.ez* a)
	{
		tidyBufferD((std.fd._Bxty*)a);
	}

	internal unsafe static void tidyFc(std.fc* a)
	{
		tidyBufferC((std.fc._Bxty*)a);
	}

	internal unsafe static void tidyFd(std.fd* a)
	{
		tidyBufferD((std.fd._Bxty*)a);
	}

	/// <summary>
	/// Returns the destination as given, without reading anything from A_0.
	/// </summary>
	[SpecialName]
	internal unsafe static std.fm* assignFm(std.fm* a, std.fm* A_0)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static std.fj* assignFj(std.fj* a, std.fj* A_0)
	{
		return a;
	}

	internal unsafe static void* @new(ulong __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal unsafe static void* @new(ulong __unnamed000, void* _Where, m.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Strict test: true only when |a - b| &lt; fudge. Example: a = 1.0, b = 1.05, fudge = 0.1
	/// gives 0.05 &lt; 0.1, so true. A difference exactly equal to fudge gives false, a fudge of 0
	/// or less makes even equal values false, and NaN in any argument gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool nearlyEqual(double a, double b, double fudge)
	{
		int result;
		if (Math.Abs(a - b) < fudge)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// The event number is the int at the start of EventMetaInfo. eventNumberLess reads the same
	/// field.
	/// </summary>
	internal unsafe static int getEventNumber(readerwrappers.CalvetixReaderData.EventMetaInfo* a)
	{
		return *(int*)a;
	}

	/// <summary>
	/// Reader data starts with a ks handle slot, so the same pointer is reinterpreted and resolved
	/// through dataObjectGet.
	/// </summary>
	internal unsafe static Calvetix.LabSolutions.IO.Data.DataObject getDataObject(readerwrappers.CalvetixReaderData* a)
	{
		return dataObjectGet((ks*)a);
	}

	/// <summary>
	/// Shifts the mode by 14 so that the switch covers a small band. Modes 14, 15, 18 and 31 give
	/// level 2, modes 16 and 30 give level 1, and every other value gives -1. Example: mode 18
	/// becomes 4 and returns 2, while mode 13 becomes -1 and falls to the default.
	/// </summary>
	internal static int analysisModeToLevel(Calvetix.LabSolutions.IO.Generic.AcqModes analysisMode)
	{
		switch ((int)analysisMode - 14)
		{
		case 0:
		case 1:
		case 4:
		case 17:
			return 2;
		case 2:
		case 16:
			return 1;
		default:
			return -1;
		}
	}

	/// <summary>
	/// The wrapper's first field points to its reader data. When it is non-null, ajf runs on the
	/// data and then its 176 bytes are freed. The field is zeroed either way, so a second call
	/// finds null and does nothing. Always returns 0.
	/// </summary>
	internal unsafe static int closeReader(readerwrappers.CalvetixReaderWrapperCli* a)
	{
		readerwrappers.CalvetixReaderData* ptr = *(readerwrappers.CalvetixReaderData**)a;
		if (ptr != null)
		{
			ajf(ptr);
			delete(ptr, 176uL);
		}
		*(long*)a = 0L;
		return 0;
	}

	/// <summary>
	/// ajf always runs. Bit 0 of A_0 decides whether the 176-byte storage is freed as well, so with
	/// 0 the object is only cleaned up in place and its memory stays with the caller.
	/// </summary>
	internal unsafe static void* readerDataDelete(readerwrappers.CalvetixReaderData* a, uint A_0)
	{
		ajf(a);
		if ((A_0 & 1) != 0)
		{
			delete(a, 176uL);
		}
		return a;
	}

	/// <summary>
	/// Returns 1 when GetEventInfo reports a nonzero status, and leaves *value untouched in that
	/// case. Otherwise it stores 1 for a non-empty event list and 0 for an empty one, then returns
	/// 0. The value goes in as a single byte, matching a one-byte bool.
	/// </summary>
	internal unsafe static int hasMassEvents(readerwrappers.CalvetixReaderWrapperCli* a, bool* value)
	{
		int num = 0;
		// The wrapper's first field holds the reader data pointer, and that data begins with the
		// DataObject handle slot, hence the double dereference through ks**.
		Calvetix.LabSolutions.IO.MassParameters.MassParametersObject massParameters = dataObjectGet(*(ks**)a).MS.Parameters;
		System.Collections.Generic.List<Calvetix.LabSolutions.IO.Generic.Param.MS.MassEventInfo> mSEventInfo = null;
		if (massParameters.GetEventInfo(ref mSEventInfo) != 0)
		{
			return 1;
		}
		num = ((mSEventInfo.Count > 0) ? 1 : 0);
		*(sbyte*)value = (sbyte)num;
		return 0;
	}

	/// <summary>
	/// A ScanInfoEx begins with a ScanInfo, so destroying that leading part is done through the
	/// ScanInfo destructor.
	/// </summary>
	internal unsafe static void scanInfoExDestroy(readerwrappers.CalvetixReaderData.ScanInfoEx* a)
	{
		scanInfoDestroy((readerwrappers.ScanInfo*)a);
	}

	internal unsafe static void chromatogramNameMapRelease(std.kf* a)
	{
		chromatogramNameMapDestroy((std.kj*)a);
	}

	internal unsafe static void chromatogramIntMapRelease(std.kh* a)
	{
		chromatogramIntMapDestroy((std.ki*)a);
	}

	/// <summary>
	/// The first 8 bytes of a kl hold a GCHandle made by ddaFilterAlloc. The target is cast back,
	/// and a target of another type throws InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Calvetix.LabSolutions.IO.Generic.DdaPrecursorFilter ddaFilterTarget(kl* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Calvetix.LabSolutions.IO.Generic.DdaPrecursorFilter)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Calvetix.LabSolutions.IO.Generic.DdaPrecursorFilter ddaFilterGet(kl* a)
	{
		return ddaFilterTarget(a);
	}

	/// <summary>
	/// Frees the handle, then zeroes the slot. A second Free on the zeroed slot throws
	/// InvalidOperationException, because GCHandle rejects an unallocated handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void ddaFilterFree(kl* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// GCHandle.Alloc with the default type keeps t reachable while native memory holds the handle,
	/// without pinning it. The handle stays valid even if the GC moves t, until ddaFilterFree
	/// releases it.
	/// </summary>
	internal unsafe static kl* ddaFilterAlloc(kl* a, Calvetix.LabSolutions.IO.Generic.DdaPrecursorFilter t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(void**)a = ((nint)intPtr).ToPointer();
		return a;
	}

	/// <summary>
	/// Same slot scheme as the kl helpers, for a List of MzTransition held by a km.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static System.Collections.Generic.List<Calvetix.LabSolutions.IO.Generic.MzTransition> transitionListTarget(km* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (System.Collections.Generic.List<Calvetix.LabSolutions.IO.Generic.MzTransition>)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static System.Collections.Generic.List<Calvetix.LabSolutions.IO.Generic.MzTransition> transitionListGet(km* a)
	{
		return transitionListTarget(a);
	}

	/// <summary>
	/// Releases the km handle and zeroes its slot. It must run exactly once per
	/// transitionListAlloc.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void transitionListFree(km* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Wraps the list in a new normal GCHandle and stores it in the km slot. Any handle already
	/// there is overwritten without being freed.
	/// </summary>
	internal unsafe static km* transitionListAlloc(km* a, System.Collections.Generic.List<Calvetix.LabSolutions.IO.Generic.MzTransition> t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(void**)a = ((nint)intPtr).ToPointer();
		return a;
	}

	/// <summary>
	/// Same slot scheme for one MzTransition held by a kn.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Calvetix.LabSolutions.IO.Generic.MzTransition transitionTarget(kn* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Calvetix.LabSolutions.IO.Generic.MzTransition)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Calvetix.LabSolutions.IO.Generic.MzTransition transitionGet(kn* a)
	{
		return transitionTarget(a);
	}

	/// <summary>
	/// Releases the kn handle and zeroes its slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void transitionFree(kn* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Stores a new normal GCHandle for t in the kn slot.
	/// </summary>
	internal unsafe static kn* transitionAlloc(kn* a, Calvetix.LabSolutions.IO.Generic.MzTransition t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(void**)a = ((nint)intPtr).ToPointer();
		return a;
	}

	/// <summary>
	/// Resolves the DataObject held in the ks slot that begins reader data. getDataObject and
	/// hasMassEvents both go through here.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Calvetix.LabSolutions.IO.Data.DataObject dataObjectTarget(ks* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Calvetix.LabSolutions.IO.Data.DataObject)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Calvetix.LabSolutions.IO.Data.DataObject dataObjectGet(ks* a)
	{
		return dataObjectTarget(a);
	}

	/// <summary>
	/// Changes the target of the existing handle rather than making a new one, so dataObjectAlloc
	/// must have run first and the slot must still be non-zero.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ks* dataObjectSet(ks* a, Calvetix.LabSolutions.IO.Data.DataObject t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void dataObjectFree(ks* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Creates the handle that keeps the DataObject alive for the native reader data.
	/// </summary>
	internal unsafe static ks* dataObjectAlloc(ks* a, Calvetix.LabSolutions.IO.Data.DataObject t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(void**)a = ((nint)intPtr).ToPointer();
		return a;
	}

	/// <summary>
	/// Builds the const iterator with the same routine as std.js, which relies on std.jp and std.js
	/// sharing one layout.
	/// </summary>
	internal unsafe static std.jp* eventConstIteratorConstruct(std.jp* a, readerwrappers.CalvetixReaderData.EventMetaInfo* A_0, std._Container_base0* A_1)
	{
		eventIteratorConstruct((std.js*)a, A_0, A_1);
		return a;
	}

	/// <summary>
	/// Always destroys the vector's contents. Bit 0 of A_0 then decides whether its 24-byte storage
	/// is freed too.
	/// </summary>
	internal unsafe static void* eventVectorDelete(std.kd* a, uint A_0)
	{
		eventVectorDestroy(a);
		if ((A_0 & 1) != 0)
		{
			delete(a, 24uL);
		}
		return a;
	}

	[SpecialName]
	internal unsafe static std.fi* assignFi(std.fi* a, std.fi* A_0)
	{
		return a;
	}

	/// <summary>
	/// Level of one mass event, using the mapping in analysisModeToLevel.
	/// </summary>
	internal static int analysisLevel(Calvetix.LabSolutions.IO.Generic.Param.MS.MassEventInfo @object)
	{
		return analysisModeToLevel(@object.AnalysisMode);
	}

	/// <summary>
	/// Orders by the event number in the first int field. Strict less-than makes it suitable for a
	/// lower-bound search. The comparator object a is never read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool eventNumberLess(readerwrappers.r.__l2.jr* a, readerwrappers.CalvetixReaderData.EventMetaInfo* item, int value)
	{
		return (byte)((*(int*)item < value) ? 1 : 0) != 0;
	}

	[SpecialName]
	internal unsafe static readerwrappers.q.__l2.jo* assignSortPredicate(readerwrappers.q.__l2.jo* a, readerwrappers.q.__l2.jo* A_0)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static std.kz* assignKz(std.kz* a, std.kz* A_0)
	{
		return a;
	}

	/// <summary>
	/// A std.mh is torn down through the std.ma destructor.
	/// </summary>
	internal unsafe static void stringStreamRelease(std.mh* a)
	{
		streamDestroy((std.ma*)a);
	}

	/// <summary>
	/// A std.na is torn down through the std.mt destructor.
	/// </summary>
	internal unsafe static void iosRelease(std.na* a)
	{
		iosDestroy((std.mt*)a);
	}

	/// <summary>
	/// Keeps both the first failure and the one raised during cleanup, so neither is lost.
	/// </summary>
	internal static void throwNestedLoadException(Exception innerException, Exception nestedException)
	{
		throw new d.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void throwLoadException(string errorMessage)
	{
		throw new d.ModuleLoadException(errorMessage);
	}

	internal static void throwLoadException(string errorMessage, Exception innerException)
	{
		throw new d.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler through _ModuleUninitializer.AddHandler. initializeUninitializer registers
	/// domainUnload this way.
	/// </summary>
	internal static void registerUninitializer(EventHandler handler)
	{
		d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns false while the recorded reason is 0 or 1, and true for any other value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint num = __scrt_native_dllmain_reason;
		if (num == 0 || 1 == num)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Ignores cookie and always returns 0.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int keepAliveExitCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool needsInitialization()
	{
		int result;
		// True when aob() holds and aeg is false, or when aoc() holds, aem is false and native
		// startup is still Uninitialized. Both branches need their flag to be false, so a finished
		// startup is not run again.
		if ((aob() && !aeg) || (aoc() && !aem && __scrt_current_native_startup_state == __scrt_native_startup_state.Uninitialized))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Reports aee as is.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool readInitFlag()
	{
		return aee;
	}

	internal static void resetInitialized()
	{
		initialized = 0;
	}

	internal static void resetUninitialized()
	{
		uninitialized = 0;
	}

	internal static void resetIsDefaultDomain()
	{
		isDefaultDomain = false;
	}

	internal static void resetInitializedPerProcess()
	{
		initializedPerProcess = 0;
	}

	internal static void resetInitializedVtables()
	{
		initializedVtables = 0;
	}

	internal static void resetInitializedPerAppDomain()
	{
		initializedPerAppDomain = 0;
	}

	internal static void resetInitializedNative()
	{
		initializedNative = 0;
	}

	/// <summary>
	/// The message is set before aof runs, so if aof throws, initialize's catch reports this
	/// message instead of the generic one.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void initializeDefaultDomain(d.LanguageSupport* a)
	{
		errorMessageSet((nz*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		aof();
	}

	/// <summary>
	/// Sets the message for the registration step first, then registers domainUnload to run on
	/// unload.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static void initializeUninitializer(d.LanguageSupport* a)
	{
		errorMessageSet((nz*)a, "The C++ module failed to load during registration for the unload events.\n");
		registerUninitializer(domainUnload);
	}

	[SecurityCritical]
	internal static void uninitializeAppDomain()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the process exit callbacks and clears aeg. Only when aej is set does it also run
	/// _cexit, return native startup to Uninitialized and clear aej. aem is cleared in either case.
	/// Always returns 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int uninitializeDefaultDomain(void* cookie)
	{
		_exit_callback();
		aeg = false;
		if (aej)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.Uninitialized;
			aej = false;
		}
		aem = false;
		return 0;
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void domainUnload(object A_0, EventArgs A_1)
	{
		// Both tests are needed: teardown runs only if initialization finished and this is the
		// first unload to swap uninitialized from 0 to 1. The decrement comes before the
		// app-domain exit callbacks, and aow runs after them only when the count reaches 0.
		// Example: with aeh at 2, one unload leaves 1 and skips aow, and the next one reaches 0
		// and calls aow.
		if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			bool num = Interlocked.Decrement(ref aeh) == 0;
			uninitializeAppDomain();
			if (num)
			{
				aow();
			}
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void cleanup(d.LanguageSupport* a, Exception innerException)
	{
		// Undoes the increment made in initialize using the same order as domainUnload, but
		// without its guards, because it only runs on a failed load.
		try
		{
			bool flag = Interlocked.Decrement(ref aeh) == 0;
			uninitializeAppDomain();
			if (flag)
			{
				aow();
			}
		}
		catch (Exception nestedException)
		{
			// An exception during cleanup is reported together with the load failure that caused
			// the cleanup.
			throwNestedLoadException(innerException, nestedException);
		}
	}

	/// <summary>
	/// Language support starts with a handle slot for the error message. The handle begins with a
	/// null target until errorMessageSet fills it.
	/// </summary>
	[SecurityCritical]
	internal unsafe static d.LanguageSupport* languageSupportConstruct(d.LanguageSupport* a)
	{
		errorMessageAlloc((nz*)a);
		return a;
	}

	/// <summary>
	/// Frees the message handle. Later errorMessageGet calls on this struct fail.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void languageSupportDestroy(d.LanguageSupport* a)
	{
		errorMessageFree((nz*)a);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void initialize(d.LanguageSupport* a)
	{
		// Records whether aeh was incremented, so the catch block decrements it only when this
		// call actually counted.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			errorMessageSet((nz*)a, "The C++ module failed to load.\n");
			// The empty try with the work in finally puts the increment and the flag update in a
			// constrained region. A thread abort therefore cannot land between them, and the
			// counter and flag stay in step.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref aeh);
				flag = true;
			}
			// Runs the remaining setup. Any exception from it ends in the catch below.
			aot(a);
		}
		catch (Exception nestedException)
		{
			if (flag)
			{
				cleanup(a, nestedException);
			}
			// Reads the message at the moment of failure, so a step that set a more specific
			// message before throwing is reported with that text.
			throwLoadException(errorMessageGet((nz*)a), nestedException);
		}
	}

	/// <summary>
	/// Returns the string held by the nz handle, which may be null if no message has been set.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string errorMessageGet(nz* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Replaces the handle's target in place. errorMessageAlloc must have created the handle first.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static nz* errorMessageSet(nz* a, string t)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void errorMessageFree(nz* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static nz* errorMessageAlloc(nz* a)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)a = ((nint)intPtr).ToPointer();
		return a;
	}

	/// <summary>
	/// Returns the boxed GCHandle rebuilt from lockHandle, or null when no handle is stored.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType getLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr intPtr = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	/// <summary>
	/// Clears the stored handle before passing the new object to api.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void setLockHandle(object value)
	{
		lockHandle = null;
		api(value);
	}

	/// <summary>
	/// The lock counts as initialized whenever apj() returns a non-null object.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isLockInitialized()
	{
		int result;
		if (apj() == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void lockAddRef()
	{
		// The first reference creates a new lock object and restarts the count. Example: on the
		// first call the count goes from 0 to 1, and a later call raises it to 2.
		if (!isLockInitialized())
		{
			setLockHandle(new object());
			lockRefCount = 0;
		}
		lockRefCount = lockRefCount + 1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void lockRelease()
	{
		// Example: a count of 2 drops to 1 and keeps the lock, and a count of 1 drops to 0 and
		// calls apk. Each call must match an earlier lockAddRef.
		lockRefCount = lockRefCount - 1;
		if (lockRefCount == 0)
		{
			apk();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void lockEnter()
	{
		// Monitor.Enter on the object from apj(). It must be paired with lockExit on the same
		// thread, because Monitor.Exit throws SynchronizationLockException for a thread that does
		// not hold the lock.
		Monitor.Enter(apj());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void lockExit()
	{
		Monitor.Exit(apj());
	}

	/// <summary>
	/// Enters only when the lock exists and returns false otherwise, so callers can tell whether
	/// they must call tryLockExit.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool tryLockEnter()
	{
		bool result = false;
		if (isLockInitialized())
		{
			lockEnter();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Exits only when the lock exists, mirroring tryLockEnter.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool tryLockExit()
	{
		bool result = false;
		if (isLockInitialized())
		{
			lockExit();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Takes one lock reference and returns whether a lock object now exists. The _initatexit
	/// functions build their lists only when this returns true.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool initializeLock()
	{
		lockAddRef();
		return isLockInitialized();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void terminateLock()
	{
		lockRelease();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		// Returns 1 when the list was built and 0 when the lock could not be initialized.
		bool flag = true;
		int result = 0;
		if (initializeLock() == flag)
		{
			// 256 bytes hold 32 function-pointer slots of 8 bytes each. AllocHGlobal throws
			// OutOfMemoryException instead of returning null.
			IntPtr ptr = Marshal.AllocHGlobal(256);

			agj = (delegate*<void>*)EncodePointer(ptr
					.ToPointer());

			// Start and end are the same encoded value, which marks the list as empty with 32
			// slots of room.
			agn = agj;
			agk = 32uL;
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		// Same setup as _initatexit_m, for the app-domain list, but it returns 1 even when the
		// lock could not be initialized and the list is left untouched.
		if (initializeLock() == flag)
		{
			IntPtr ptr = Marshal.AllocHGlobal(256);

			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(ptr
					.ToPointer());

			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		// Widens count to ulong and calls the overload that takes a ulong count. A negative count
		// wraps around: -1 becomes 18446744073709551615, so callers must pass a value of 0 or
		// more.
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	[DebuggerStepThrough]
	internal static ModuleHandle getModuleHandle()
	{
		// Handle of the module that defines d.ThisModule, used to resolve method tokens.
		return typeof(d.ThisModule).Module.ModuleHandle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> resolveMethodPointer(delegate*<void*> methodToken)
	{
		// The function-pointer bits are read as a long and narrowed to int to form a method token,
		// so only the low 32 bits count. Example: 0x1_0600_0001 resolves as 0x0600_0001. The token
		// is resolved in this module and its native entry point is returned.
		IntPtr ptr = getModuleHandle().ResolveMethodHandle((int)(*(long*)(&methodToken)))
			.GetFunctionPointer();

		return (delegate*<void*>)ptr
			.ToPointer();
	}
}
