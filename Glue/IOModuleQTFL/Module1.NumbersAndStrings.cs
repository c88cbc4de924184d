/*
 * Static helpers over raw memory: thin forwards to numeric and range routines, pointer-sized
 * setters, steppers and swaps that read or write the first bytes of a caller's struct, numeric
 * limit getters, byte and wide-character buffer allocate, free and move wrappers, and Win32, COM
 * and ATL glue for error codes, critical sections, BSTRs and VARIANTs. Nothing is stored in the
 * class. Each method works only on the pointers and values it is given, so the only state is what
 * callers pass in. Allocation and deallocation go in pairs: a buffer from AllocateChars or
 * AllocateWideChars goes back through the matching Deallocate method with the same element count.
 */
using boost;
using boost.detail;
using boost.exception_detail;
using boost.multiprecision.backends;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;
using std;

internal partial class Module1
{
    /// <summary>
    /// Hands self and the value to ksi, then returns the same self pointer so calls can be chained.
    /// </summary>
    internal static unsafe NumberBackend* AssignUnsigned(NumberBackend* self, ulong v)
    {
        ksi(self, v);
        return self;
    }

    /// <summary>
    /// The U1 marshaling makes the bool cross to native callers as a single byte, as in the other
    /// bool-returning helpers here. The answer is whatever lpu reports for self and n.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsWithinBounds(BoundedHandle* self, int n)
    {
        return lpu(self, n);
    }

    /// <summary>
    /// Overwrites the first 8 bytes of self with the address in _Right, so self must have at least
    /// 8 writable bytes. Nothing at that address is read. SetIteratorPointer, BindIterator,
    /// SetCountPointer, SetPointerValue, SetCountFromPointer and SetCurrentPointer use the same
    /// store.
    /// </summary>
    internal static unsafe IteratorPointer* SetPointer(IteratorPointer* self, uint* _Right)
    {
        *(long*)self = (long)_Right;
        return self;
    }

    /// <summary>
    /// Writes one signed byte into the cell and returns the cell for chaining. SetCharRef below
    /// does the same.
    /// </summary>
    internal static unsafe CharCell* SetCharValue(CharCell* self, sbyte _Ch)
    {
        *(sbyte*)self = _Ch;
        return self;
    }

    /// <summary>
    /// Empty body, so a call has no effect on the tag or on anything else.
    /// </summary>
    internal static void ReleaseTag(AllocatorTag tag)
    {
    }

    /// <summary>
    /// The caller supplies the int storage behind result. The success flag is lqk's answer, passed
    /// through unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryReadSignedPointer(sbyte** arg, int* result)
    {
        return lqk(arg, result);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryReadUnsignedPointer(ElementRange* arg, uint* result)
    {
        return lqj(arg, result);
    }

    internal static unsafe BindableIterator* SetIteratorPointer(BindableIterator* _Iter, uint* _Right)
    {
        *(long*)_Iter = (long)_Right;
        return _Iter;
    }

    internal static unsafe void CopyNumber(NumberBackend* result, NumberBackend* o)
    {
        kze(result, o);
    }

    internal static unsafe void CopyDecimal(DecimalBackend* result, DecimalBackend* o)
    {
        leo(result, o);
    }

    internal static unsafe void AssignDecimal(DecimalBackend* result, DecimalBackend* o)
    {
        lrk(result, o);
    }

    /// <summary>
    /// Both locations are read and written as 4-byte ints, so the swap copies bits and does no
    /// conversion. For example, 3 and 9 become 9 and 3.
    /// </summary>
    internal static unsafe void SwapUnsigned(uint* _Left, uint* _Right)
    {
        uint num = (uint)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)num;
    }

    /// <summary>
    /// Returns self and never reads first or last.
    /// </summary>
    internal static unsafe _Really_trivial_ptr_iterator_tag* ReturnTagPointer(_Really_trivial_ptr_iterator_tag* self, uint** first, uint** last)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryReadDouble(ElementRange* arg, double* result)
    {
        return lqi(arg, result);
    }

    /// <summary>
    /// The left byte is read raw, so any nonzero byte counts as true. Left receives right's byte
    /// unchanged, while right receives a normalized bool, so a left byte of 2 arrives in right as
    /// true.
    /// </summary>
    internal static unsafe void SwapBooleans(bool* _Left, bool* _Right)
    {
        bool flag = *(byte*)_Left != 0;
        *(byte*)_Left = (byte)(*(byte*)_Right);
        *_Right = flag;
    }

    /// <summary>
    /// Swaps the enum values through 4-byte int reads and writes, which matches an int-sized
    /// underlying type. SwapNumberFpClass does the same for the other backend's enum.
    /// </summary>
    internal static unsafe void SwapFpClass(DecimalBackend.enum_fpclass_type* _Left, DecimalBackend.enum_fpclass_type* _Right)
    {
        DecimalBackend.enum_fpclass_type num = (DecimalBackend.enum_fpclass_type)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)num;
    }

    internal static unsafe CharCell* SetCharRef(CharCell* self, sbyte _Ch)
    {
        *(sbyte*)self = _Ch;
        return self;
    }

    /// <summary>
    /// Subtracts _Right's stored address from self's and shifts right by 2, giving a count of
    /// 4-byte elements. For example, 0x1010 minus 0x1004 is 12, and 12 &gt;&gt; 2 gives 3. The
    /// shift is arithmetic, so when self is behind _Right the result is negative: -12 &gt;&gt; 2
    /// gives -3.
    /// </summary>
    internal static unsafe long CountBetween(CountIterator* self, CountIterator* _Right)
    {
        return (*(long*)self - *(long*)_Right) >> 2;
    }

    internal static unsafe BindableIterator* BindIterator(BindableIterator* self, uint* _Right)
    {
        *(long*)self = (long)_Right;
        return self;
    }

    /// <summary>
    /// Returns false only when the pointed-to value equals 99999999 and true for every other value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotSentinel(uint* d)
    {
        int num;
        if (*(int*)d == 99999999)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }

        return (byte)num != 0;
    }

    /// <summary>
    /// Same shape as AssignUnsigned, but the work goes to kzi and the target is a DecimalBackend.
    /// </summary>
    internal static unsafe DecimalBackend* AssignDecimalUnsigned(DecimalBackend* self, ulong v)
    {
        kzi(self, v);
        return self;
    }

    /// <summary>
    /// Moves the stored address back by one as a plain integer, so the step is one byte whatever
    /// the element type.
    /// </summary>
    internal static unsafe DecrementingPointer* DecrementPointer(DecrementingPointer* self)
    {
        *(long*)self = *(long*)self - 1;
        return self;
    }

    /// <summary>
    /// Reinterprets the first 8 bytes of self as a byte pointer without changing them.
    /// </summary>
    internal static unsafe sbyte* GetRawPointer(ForwardCursor* self)
    {
        return (sbyte*)(*(long*)self);
    }

    /// <summary>
    /// StepBackward and StepForward each change the stored address by exactly one byte. A forward
    /// step followed by a back step restores the original value.
    /// </summary>
    internal static unsafe CursorPointer* StepBackward(CursorPointer* self)
    {
        *(long*)self = *(long*)self - 1;
        return self;
    }

    internal static unsafe CursorPointer* StepForward(CursorPointer* self)
    {
        *(long*)self = *(long*)self + 1;
        return self;
    }

    internal static unsafe sbyte* GetCurrentPointer(CursorPointer* self)
    {
        return (sbyte*)(*(long*)self);
    }

    /// <summary>
    /// Identity helpers like this one return their argument unchanged and never dereference it, so
    /// null passes straight through.
    /// </summary>
    internal static unsafe sbyte* PassThroughPointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe CursorPointer* SetCurrentPointer(CursorPointer* self, sbyte* _Right)
    {
        *(long*)self = (long)_Right;
        return self;
    }

    /// <summary>
    /// Passes a count of 1 and the character to lzd, and returns lzd's result.
    /// </summary>
    internal static unsafe ElementRange* FillChar(ElementRange* self, sbyte _Ch)
    {
        return lzd(self, 1uL, _Ch);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryReadAsDouble(ReadableHandle* self, double* output)
    {
        return lsr(self, output);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryReadAsInt(ReadableHandle* self, int* output)
    {
        return lss(self, output);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryReadAsUInt(ReadableHandle* self, uint* output)
    {
        return lst(self, output);
    }

    internal static unsafe CountIterator* SetCountPointer(CountIterator* self, uint* _Right)
    {
        *(long*)self = (long)_Right;
        return self;
    }

    internal static unsafe ForwardCursor* StepBackOne(ForwardCursor* self)
    {
        *(long*)self = *(long*)self - 1;
        return self;
    }

    internal static unsafe IteratorPointer* SetPointerValue(IteratorPointer* _Iter, uint* _Right)
    {
        *(long*)_Iter = (long)_Right;
        return _Iter;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryWriteBlock(uint* arg, ElementRange* result)
    {
        return lsw(arg, result);
    }

    /// <summary>
    /// Compares the pointed-to values as unsigned 64-bit numbers and returns the winning pointer
    /// itself, not the value. On a tie the left pointer wins: 5 and 5 yield _Left, while 5 and 9
    /// yield _Right.
    /// </summary>
    internal static unsafe ulong* MaxPointerValue(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if ((ulong)(*(long*)_Left) >= (ulong)(*(long*)_Right))
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }

        return result;
    }

    /// <summary>
    /// Negates only negative input, so -7 gives 7 and 7 stays 7.
    /// </summary>
    internal static long AbsoluteLong(long t)
    {
        long result;
        if (t < 0L)
        {
            result = -t;
        }
        else
        {
            result = t;
        }

        return result;
    }

    /// <summary>
    /// Empty body, the same as ReleaseTag.
    /// </summary>
    internal static void DisposeTag(AllocatorTag tag)
    {
    }

    internal static unsafe void AssignNumber(NumberBackend* result, NumberBackend* o)
    {
        ltd(result, o);
    }

    internal static unsafe uint* PassThroughUnsigned(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AddNumberFromDouble(NumberBackend* t, NumberBackend* u, double* v)
    {
        ltp(t, u, v);
    }

    internal static unsafe void MultiplyNumberByDouble(NumberBackend* t, NumberBackend* u, double* v)
    {
        ltq(t, u, v);
    }

    internal static unsafe bool* PassThroughBool(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe DecimalBackend.enum_fpclass_type* PassThroughFpClass(DecimalBackend.enum_fpclass_type* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Takes the magnitude in int arithmetic before the cast, so -5 gives 5u.
    /// </summary>
    internal static uint AbsoluteUnsigned(int value)
    {
        int num;
        if (value < 0)
        {
            num = -value;
        }
        else
        {
            num = value;
        }

        return (uint)num;
    }

    internal static unsafe void SwapNumberFpClass(NumberBackend.enum_fpclass_type* _Left, NumberBackend.enum_fpclass_type* _Right)
    {
        NumberBackend.enum_fpclass_type num = (NumberBackend.enum_fpclass_type)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)num;
    }

    /// <summary>
    /// Clears the stored 8-byte value to zero without acting on whatever it referred to.
    /// ResetNumericKey, ResetErrorInfo and ResetSharedCount do the same.
    /// </summary>
    internal static unsafe HandleKey* ResetHandle(HandleKey* self)
    {
        *(long*)self = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasBits(BitFlagsHandle* self, uint n)
    {
        return ltu(self, n);
    }

    internal static unsafe NumericKey* ResetNumericKey(NumericKey* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe CountIterator* SetCountFromPointer(CountIterator* _Iter, uint* _Right)
    {
        *(long*)_Iter = (long)_Right;
        return _Iter;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryWriteLong(long* arg, ElementRange* result)
    {
        return lua(arg, result);
    }

    internal static unsafe TupleWrapper* PassThroughTuple(TupleWrapper* _Arg)
    {
        return _Arg;
    }

    internal static unsafe KeyValue* ExtractTupleValue(TupleWrapper* _Tuple)
    {
        return (KeyValue*)(*(long*)_Tuple);
    }

    /// <summary>
    /// Supplies a default AllocatorTag as lul's last argument, so callers pass only the two ranges.
    /// </summary>
    internal static unsafe ElementRange* FindRange(ElementRange* self, ForwardCursor _First, ForwardCursor _Last, sbyte* _First2, sbyte* _Last2)
    {
        AllocatorTag num = default(AllocatorTag);
        return lul(self, _First, _Last, _First2, _Last2, num);
    }

    internal static unsafe NumberBackend.enum_fpclass_type* PassThroughNumberFpClass(NumberBackend.enum_fpclass_type* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// FreeStorage and FreeBuffer both reinterpret their handle as OpaqueStorage and pass it to
    /// mra, so both take the same path.
    /// </summary>
    internal static unsafe void FreeStorage(StorageHandle* self)
    {
        mra((OpaqueStorage*)self);
    }

    internal static unsafe void FreeBuffer(BufferHandle* self)
    {
        mra((OpaqueStorage*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryWriteCount(CountHandle* self, long n)
    {
        return lut(self, n);
    }

    /// <summary>
    /// Compares the first int each pointer refers to, not the addresses, and self is never read.
    /// Two different addresses that both hold 4 compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqualPointers(EqualityTester* self, uint* _Left, uint* _Right)
    {
        return (byte)(((int*)_Left)[0] == ((int*)_Right)[0] ? 1 : 0) != 0;
    }

    internal static unsafe KeyValue* PassThroughEj(KeyValue* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AddNumbers(NumberBackend* t, NumberBackend* u, NumberBackend* v)
    {
        lvd(t, u, v);
    }

    internal static unsafe void SubtractNumbers(NumberBackend* t, NumberBackend* u, NumberBackend* v)
    {
        lve(t, u, v);
    }

    /// <summary>
    /// The value argument is never read. mqq always receives 17, the same number GetPrecisionDigits
    /// returns.
    /// </summary>
    internal static unsafe void SetStreamPrecision(ios_base* stream, double* value)
    {
        mqq(stream, 17);
    }

    /// <summary>
    /// Gives self and the caller's cursor to ixz, then returns that same cursor pointer so the call
    /// can sit inside an expression.
    /// </summary>
    internal static unsafe ForwardCursor* CopyPointerTo(ElementRange* self, ForwardCursor* cursor)
    {
        ixz(self, cursor);
        return cursor;
    }

    internal static unsafe sbyte* PassThroughRbChar(CharAllocator* self, sbyte* _Val)
    {
        return (sbyte*)_Val;
    }

    internal static unsafe sbyte* PassThroughChars(sbyte* _Val)
    {
        return _Val;
    }

    internal static unsafe uint** PassThroughUnsignedPointers(uint** _Arg)
    {
        return _Arg;
    }

    internal static unsafe IteratorPointer* PassThroughIterator(IteratorPointer* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns 17 whatever value points to, including null, since the pointer is never
    /// dereferenced.
    /// </summary>
    internal static unsafe long GetPrecisionDigits(double* value)
    {
        return 17;
    }

    /// <summary>
    /// Computes the magnitude in long arithmetic and then casts, so -9 gives 9ul.
    /// </summary>
    internal static ulong AbsoluteUnsignedLong(long value)
    {
        long num;
        if (value < 0L)
        {
            num = -value;
        }
        else
        {
            num = value;
        }

        return (ulong)num;
    }

    internal static unsafe CharTraits* PassThroughCharTraits(CharTraits* _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte* PassThroughCharSource(sbyte* _Val)
    {
        return _Val;
    }

    internal static unsafe CountIterator* PassThroughCount(CountIterator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Runs kqw on result both before and after kzc(result, o). AssignNumberCore below runs kzc
    /// alone, without the two kqw calls.
    /// </summary>
    internal static unsafe void SandwichAssign(NumberBackend* result, NumberBackend* o)
    {
        kqw(result);
        kzc(result, o);
        kqw(result);
    }

    internal static unsafe void AssignNumberCore(NumberBackend* result, NumberBackend* o)
    {
        kzc(result, o);
    }

    internal static unsafe sbyte* PassThroughSource(sbyte* _Src)
    {
        return _Src;
    }

    internal static uint GetUnsignedMaxValue()
    {
        return uint.MaxValue;
    }

    internal static int GetSignedMax()
    {
        return 2147483647;
    }

    /// <summary>
    /// SpecialName marks an operator-style member. This one returns self without reading other.
    /// </summary>
    [SpecialName]
    internal static unsafe AssignableBase* AssignAbt(AssignableBase* self, AssignableBase* other)
    {
        return self;
    }

    internal static unsafe CharAllocator* PassThroughRbAgh(CharAllocator* self, AllocatorAgh* _Right)
    {
        return self;
    }

    internal static unsafe AllocatorAgh* PassThroughAgh(AllocatorAgh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ErrorInfoHolder* ResetErrorInfo(ErrorInfoHolder* self)
    {
        *(long*)self = 0;
        return self;
    }

    /// <summary>
    /// Reads the stored address back as an error_info_container pointer. After ResetErrorInfo it is
    /// null.
    /// </summary>
    internal static unsafe error_info_container* GetErrorInfoContainer(ErrorInfoHolder* self)
    {
        return (error_info_container*)(*(long*)self);
    }

    /// <summary>
    /// Passes the address stored in x, not x itself, to lxf, then returns self.
    /// </summary>
    internal static unsafe ErrorInfoHolder* CopyErrorInfo(ErrorInfoHolder* self, ErrorInfoHolder* x)
    {
        lxf(self, *(long*)x);
        return self;
    }

    /// <summary>
    /// Maps -1 to 0 and leaves every other value as it is: -1 gives 0, 5 gives 5, and -2 gives -2.
    /// </summary>
    internal static unsafe int NormalizeMinusOne(int* _Meta)
    {
        int num = *_Meta;
        int result;
        if (num == -1)
        {
            result = 0;
        }
        else
        {
            result = num;
        }

        return result;
    }

    /// <summary>
    /// Compares the two single bytes as signed values and reports equality as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreCharsEqual(sbyte* _Left, sbyte* _Right)
    {
        return (byte)(((int)(*_Left) == (int)(*_Right)) ? 1 : 0) != 0;
    }

    internal static unsafe void ReleaseException(exception* value)
    {
    }

    /// <summary>
    /// These getters take no input and return fixed constants. GetDoubleHighest and
    /// GetDoubleMinimumNormal below return the same values as GetDoubleMaximum and
    /// GetDoubleMinPositive.
    /// </summary>
    internal static double GetDoubleEpsilon()
    {
        return 2.220446049250313E-16;
    }

    internal static double GetDoubleMinPositive()
    {
        return 2.2250738585072014E-308;
    }

    internal static double GetDoubleMaximum()
    {
        return 1.7976931348623157E+308;
    }

    /// <summary>
    /// Calls lyo with start offset 0 and the largest ulong as the count. AssignRangeFull and
    /// FillEkRange below pass the same pair of arguments.
    /// </summary>
    internal static unsafe ElementRange* AssignRangeFromStart(ElementRange* self, ElementRange* _Right)
    {
        return lyo(self, _Right, 0uL, 18446744073709551615uL);
    }

    /// <summary>
    /// Math.Floor rounds toward negative infinity, so -2.5 gives -3 and 2.5 gives 2.
    /// </summary>
    internal unsafe static double floorl(double _X)
    {
        return Math.Floor(_X);
    }

    internal unsafe static double floor(double _Xx)
    {
        return Math.Floor(_Xx);
    }

    /// <summary>
    /// Forwards both arguments unchanged to pof, and ldexpl uses the same helper. frexpl and frexp
    /// likewise both forward to pog.
    /// </summary>
    internal unsafe static double ldexp(double _Xx, int _Yx)
    {
        return pof(_Xx, _Yx);
    }

    internal unsafe static double frexpl(double _X, int* _Y)
    {
        return pog(_X, _Y);
    }

    internal unsafe static double frexp(double _Xx, int* _Yx)
    {
        return pog(_Xx, _Yx);
    }

    internal static unsafe AssignableBase* PassThroughAbt(AssignableBase* self)
    {
        return self;
    }

    /// <summary>
    /// Returns _Byte unchanged. The locale and conversion arguments are never read.
    /// </summary>
    internal static unsafe sbyte PassThroughCharWithCvt(sbyte _Byte, sbyte* locale, _Cvtvec* conversion)
    {
        return _Byte;
    }

    /// <summary>
    /// Empty body, so neither pointer is touched.
    /// </summary>
    internal unsafe static void delete(void* pointer, void* place)
    {
    }

    internal static uint GetUIntMaxValue()
    {
        return uint.MaxValue;
    }

    internal static uint GetUIntZero()
    {
        return 0u;
    }

    internal static long GetLongMax()
    {
        return long.MaxValue;
    }

    internal static long GetLongMin()
    {
        return long.MinValue;
    }

    internal static void ResetAnyPointers(sp_any_pointer first, sp_any_pointer second, sp_any_pointer third)
    {
    }

    internal static ulong GetULongMax()
    {
        return 18446744073709551615uL;
    }

    /// <summary>
    /// memchr scans at most _Count bytes from _First for the byte that _Ch points to. It returns a
    /// pointer to the first match, or null when there is none. Only the first byte at _Ch is used.
    /// </summary>
    internal static unsafe sbyte* FindCharInBuffer(sbyte* _First, ulong _Count, sbyte* _Ch)
    {
        return (sbyte*)memchr(_First, *_Ch, _Count);
    }

    internal static int GetIntMaxValue()
    {
        return 2147483647;
    }

    internal static int GetIntMinValue()
    {
        return int.MinValue;
    }

    internal static double GetDoubleHighest()
    {
        return 1.7976931348623157E+308;
    }

    internal static double GetDoubleMinimumNormal()
    {
        return 2.2250738585072014E-308;
    }

    internal static unsafe void ReleaseContainerBase(_Container_base0* self, _Container_base0* other)
    {
    }

    internal static unsafe void ReleaseIteratorBase(_Iterator_base0* self, void* pointer)
    {
    }

    /// <summary>
    /// Exchanges the first 8 bytes of the two shared_count values directly. The counted objects
    /// change holders without any call on them.
    /// </summary>
    internal static unsafe void SwapSharedCounts(shared_count* self, shared_count* r)
    {
        sp_counted_base* p = (sp_counted_base*)(*(long*)r);
        *(long*)r = *(long*)self;
        *(long*)self = (long)p;
    }

    /// <summary>
    /// Passes the destination, its size in bytes, the source and the count to mck, then returns the
    /// destination so callers can chain.
    /// </summary>
    internal static unsafe sbyte* CopyCharsChecked(sbyte* _First1, ulong _Size_in_bytes, sbyte* _First2, ulong _Count)
    {
        mck(_First1, _Size_in_bytes, _First2, _Count);
        return _First1;
    }

    [SpecialName]
    internal static unsafe TtAllocator* AssignTt(TtAllocator* self, TtAllocator* other)
    {
        return self;
    }

    internal static unsafe AllocatorTag2* AssignQy(AllocatorTag2* self, AllocatorTag2* _Right)
    {
        return self;
    }

    internal static unsafe AllocatorTag2* PassThroughQy(AllocatorTag2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe AllocatorTag2* PassThroughQyHandle(AllocatorTag2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe WideTraits* PassThroughAmk(WideTraits* _Val)
    {
        return _Val;
    }

    internal static unsafe KeyValue* PassThroughEjValue(KeyValue* _Arg)
    {
        return _Arg;
    }

    internal static unsafe shared_count* ResetSharedCount(shared_count* self)
    {
        *(long*)self = 0;
        return self;
    }

    /// <summary>
    /// Math.Abs throws OverflowException for int.MinValue, because its magnitude does not fit in an
    /// int.
    /// </summary>
    internal unsafe static int abs(int _X)
    {
        return Math.Abs(_X);
    }

    internal static unsafe void ReleaseTtPointer(TtAllocator* self, ushort** _Ptr)
    {
    }

    internal static unsafe void DisposeTtPointer(TtAllocator* _Al, ushort** _Ptr)
    {
    }

    internal static unsafe void ReleaseQyPointer(AllocatorTag2* self, ushort** _Ptr)
    {
    }

    internal static unsafe TtAllocator* PassThroughTt(TtAllocator* self)
    {
        return self;
    }

    internal static unsafe AllocatorTag2* PassThroughQyValue(AllocatorTag2* self)
    {
        return self;
    }

    internal static unsafe WideTraits.WideTraitsBuffer* PassThroughBxty(WideTraits.WideTraitsBuffer* self)
    {
        return self;
    }

    internal static unsafe void ReleaseBxty(WideTraits.WideTraitsBuffer* self)
    {
    }

    internal static unsafe void ReleaseAmk(WideTraits* self)
    {
    }

    internal static unsafe void ReleaseAmz(WideHolder* self)
    {
    }

    internal static unsafe void ReleaseAmm(WideSource* self)
    {
    }

    internal static unsafe KeyValue* PassThroughEjPointer(KeyValue* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Moves _N wide characters as _N times 2 bytes. memmove copies correctly even when the ranges
    /// overlap, and the destination is returned. MoveWideBuffer does the same.
    /// </summary>
    internal static unsafe ushort* wmemmove(ushort* _S1, ushort* _S2, ulong _N)
    {
        return (ushort*)memmove((void*)_S1, (void*)_S2, _N * 2uL);
    }

    internal static unsafe ushort* MoveWideBuffer(ushort* _First1, ushort* _First2, ulong _Count)
    {
        return (ushort*)memmove((void*)_First1, (void*)_First2, _Count * 2uL);
    }

    internal static unsafe WideTraits* CastToAmk(WideHolder* self)
    {
        return (WideTraits*)self;
    }

    internal static unsafe WideTraits* CastAmmToAmk(WideSource* self)
    {
        return (WideTraits*)self;
    }

    /// <summary>
    /// The allocator argument is not read, and the limit is long.MaxValue as an unsigned value.
    /// GetMaxSizeEj below returns one less.
    /// </summary>
    internal static unsafe ulong GetMaxSizeTt(TtAllocator* self)
    {
        return 9223372036854775807uL;
    }

    internal static unsafe ulong GetMaxSizeByAllocator(TtAllocator* _Al)
    {
        return 9223372036854775807uL;
    }

    internal static unsafe ulong GetMaxSizeQy(AllocatorTag2* self, _Nil nil)
    {
        return 9223372036854775807uL;
    }

    internal static unsafe AllocatorTag2* CastAmzToQy(WideHolder* self)
    {
        return (AllocatorTag2*)self;
    }

    internal static unsafe AllocatorTag2* CastAmmToQy(WideSource* self)
    {
        return (AllocatorTag2*)self;
    }

    internal static unsafe ulong GetMaxSizeEj(KeyValue* self)
    {
        return 9223372036854775806uL;
    }

    internal static unsafe AllocatorTag2* ConvertAmzToQy(WideHolder* self)
    {
        return (AllocatorTag2*)self;
    }

    internal static unsafe AllocatorTag2* ConvertAmmToQy(WideSource* self)
    {
        return (AllocatorTag2*)self;
    }

    /// <summary>
    /// Asks mfb for _Count elements of 2 bytes each. DeallocateWideChars gives mfg the pointer with
    /// a count and size 2, so keep the allocation count to pass back there.
    /// </summary>
    internal static unsafe ushort* AllocateWideChars(TtAllocator* self, ulong _Count)
    {
        return (ushort*)mfb(_Count, 2uL, true);
    }

    internal static unsafe ushort* AllocateWideCharsQy(AllocatorTag2* self, ulong _Count)
    {
        return (ushort*)mfb(_Count, 2uL, true);
    }

    internal static unsafe void ReleaseAmmHandle(WideSource* self)
    {
    }

    internal static unsafe void DeallocateWideChars(TtAllocator* self, ushort* _Ptr, ulong _Count)
    {
        mfg((void*)_Ptr, _Count, 2uL);
    }

    internal static unsafe void DeallocateWideCharsQy(AllocatorTag2* self, ushort* _Ptr, ulong _Count)
    {
        mfg((void*)_Ptr, _Count, 2uL);
    }

    /// <summary>
    /// Copies the pointer stored at source into *_Ptr only when _Ptr is non-null, and source is
    /// read only in that case. AssignWidePointerTt, AssignWidePointerQy and the char-pointer
    /// versions behave the same way.
    /// </summary>
    internal static unsafe void CopyWidePointerTt(TtAllocator* self, ushort** _Ptr, ushort** source)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)source;
        }
    }

    internal static unsafe void AssignWidePointerTt(TtAllocator* _Al, ushort** _Ptr, ushort** source)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)source;
        }
    }

    internal static unsafe ushort** PassThroughWidePointers(ushort** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignWidePointerQy(AllocatorTag2* self, ushort** _Ptr, ushort** source)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)source;
        }
    }

    internal static unsafe ushort** PassThroughWidePointer(ushort** _Val)
    {
        return _Val;
    }

    internal static unsafe WideTraits* ConvertAmzToAmk(WideHolder* self)
    {
        return (WideTraits*)self;
    }

    internal static unsafe WideTraits* ConvertAmmToAmk(WideSource* self)
    {
        return (WideTraits*)self;
    }

    /// <summary>
    /// Copies one 2-byte character from right to left.
    /// </summary>
    internal static unsafe void AssignWideChar(ushort* _Left, ushort* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe ushort* PassThroughWideChar(ushort* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe ElementRange* AssignRangeFull(ElementRange* self, ElementRange* _Right)
    {
        return lyo(self, _Right, 0uL, 18446744073709551615uL);
    }

    internal static unsafe int* PassThroughIntPointer(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void SwapInts(int* _Left, int* _Right)
    {
        int num = *_Left;
        *_Left = *_Right;
        *_Right = num;
    }

    internal static unsafe ElementRange* PassThroughEkValue(ElementRange* _Val)
    {
        return _Val;
    }

    internal static unsafe CharAllocator* AssignRb(CharAllocator* self, CharAllocator* _Right)
    {
        return self;
    }

    internal static unsafe void ReleaseRbWithTag(CharAllocator* _Left, CharAllocator* _Right, AllocatorTag tag)
    {
    }

    internal static unsafe void ReleaseRbPair(CharAllocator* _Left, CharAllocator* _Right)
    {
    }

    internal static unsafe void ReleaseRaWithAlloc(AllocatorRa* self, CharAllocator* _Al)
    {
    }

    internal static unsafe AllocatorAgh* PassThroughAghValue(AllocatorAgh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CharAllocator* AssignRbFromAgh(CharAllocator* self, AllocatorAgh* _Right)
    {
        return self;
    }

    internal static unsafe AllocatorAgh* AssignAgh(AllocatorAgh* self, AllocatorAgh* _Al)
    {
        return self;
    }

    /// <summary>
    /// Returns other, not self, and nil is never read.
    /// </summary>
    internal static unsafe CharAllocator* SelectRbSecond(CharAllocator* self, CharAllocator* other, _Nil nil)
    {
        return other;
    }

    internal static unsafe void FillEkRange(ElementRange* self, ElementRange* _Right)
    {
        lzd(self, _Right, 0uL, 18446744073709551615uL);
    }

    /// <summary>
    /// Reads the stored counter address. A zero value means nothing is held, so mcp is called only
    /// when the address is nonzero.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(shared_count* self)
    {
        ulong num = (ulong)(*(long*)self);
        if (num != 0uL)
        {
            mcp(num);
        }
    }

    [SpecialName]
    internal static unsafe AllocatorAgh* AssignAghOperator(AllocatorAgh* self, AllocatorAgh* other)
    {
        return self;
    }

    internal static unsafe CharAllocator* AssignRbOperator(CharAllocator* self, CharAllocator* _Right)
    {
        return self;
    }

    internal static unsafe CharAllocator* PassThroughRb(CharAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CharAllocator* PassThroughRbValue(CharAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CharTraits* PassThroughCharTraitsValue(CharTraits* _Val)
    {
        return _Val;
    }

    internal static unsafe ElementRange* PassThroughEkHandle(ElementRange* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Keeps only the low 8 bits of the int: 200 gives -56, and 65 stays 65.
    /// </summary>
    internal static unsafe sbyte ReadIntAsSByte(int* _Meta)
    {
        return (sbyte)(*_Meta);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreIntsEqual(int* _Left, int* _Right)
    {
        return (byte)(((int*)_Left)[0] == ((int*)_Right)[0] ? 1 : 0) != 0;
    }

    /// <summary>
    /// Casting through byte gives a result from 0 to 255, so a stored -1 comes back as 255.
    /// </summary>
    internal static unsafe int ReadCharAsByte(sbyte* _Ch)
    {
        return (byte)(*_Ch);
    }

    internal static int GetMinusOne()
    {
        return -1;
    }

    internal static double ldexpl(double _X, int _Y)
    {
        return pof(_X, _Y);
    }

    /// <summary>
    /// Builds the double from a fixed 64-bit pattern through BitConverter rather than from a
    /// literal.
    /// </summary>
    internal static double GetDoubleNaN()
    {
        return BitConverter.Int64BitsToDouble(9221120237041090560L);
    }

    internal static double GetDoublePositiveInfinity()
    {
        return double.PositiveInfinity;
    }

    internal static unsafe void ReleaseAghPointer(AllocatorAgh* self, sbyte** _Ptr)
    {
    }

    internal static unsafe void DisposeAghPointer(AllocatorAgh* _Al, sbyte** _Ptr)
    {
    }

    internal static unsafe void ReleaseRbPointer(CharAllocator* self, sbyte** _Ptr)
    {
    }

    internal static unsafe AllocatorAgh* PassThroughAghSelf(AllocatorAgh* self)
    {
        return self;
    }

    internal static unsafe CharAllocator* PassThroughRbSelf(CharAllocator* self)
    {
        return self;
    }

    internal static unsafe CharTraits.CharTraitsBuffer* PassThroughCharTraitsBuffer(CharTraits.CharTraitsBuffer* self)
    {
        return self;
    }

    internal static unsafe void ReleaseCharTraitsBuffer(CharTraits.CharTraitsBuffer* self)
    {
    }

    internal static unsafe void ReleaseCharTraits(CharTraits* self)
    {
    }

    internal static unsafe void ReleaseAks(AllocatorAks* self)
    {
    }

    internal static unsafe void ReleaseRa(AllocatorRa* self)
    {
    }

    /// <summary>
    /// Same unsigned comparison as MaxPointerValue. A tie returns _Left.
    /// </summary>
    internal static unsafe ulong* MaxULongPointer(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (((ulong)(*(long*)_Left)) >= (ulong)(*(long*)_Right))
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }

        return result;
    }

    internal static unsafe ElementRange* PassThroughEkRef(ElementRange* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The byte count equals _Count here because each element is one byte. memmove copies correctly
    /// even when the ranges overlap.
    /// </summary>
    internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
    }

    internal static unsafe CharTraits* CastAksToAhg(AllocatorAks* self)
    {
        return (CharTraits*)self;
    }

    internal static unsafe CharTraits* CastRaToAhg(AllocatorRa* self)
    {
        return (CharTraits*)self;
    }

    /// <summary>
    /// These limit getters ignore their arguments and return the largest ulong. GetEkMaxSize below
    /// returns one less than that.
    /// </summary>
    internal static unsafe ulong GetAghMaxSize(AllocatorAgh* self)
    {
        return 18446744073709551615uL;
    }

    internal static unsafe ulong GetAghMaxSizeByAlloc(AllocatorAgh* _Al)
    {
        return 18446744073709551615uL;
    }

    internal static unsafe ulong GetRbMaxSize(CharAllocator* self, _Nil nil)
    {
        return 18446744073709551615uL;
    }

    internal static unsafe CharAllocator* CastAksToRb(AllocatorAks* self)
    {
        return (CharAllocator*)self;
    }

    internal static unsafe CharAllocator* CastRaToRb(AllocatorRa* self)
    {
        return (CharAllocator*)self;
    }

    internal static unsafe ulong GetEkMaxSize(ElementRange* self)
    {
        return 18446744073709551614uL;
    }

    internal static unsafe CharAllocator* ConvertAksToRb(AllocatorAks* self)
    {
        return (CharAllocator*)self;
    }

    internal static unsafe CharAllocator* ConvertRaToRb(AllocatorRa* self)
    {
        return (CharAllocator*)self;
    }

    /// <summary>
    /// Asks mfb for _Count one-byte elements. DeallocateChars and DeallocateCharsRb pass the
    /// pointer back to mfg with a count and size 1.
    /// </summary>
    internal static unsafe sbyte* AllocateChars(AllocatorAgh* self, ulong _Count)
    {
        return (sbyte*)mfb(_Count, 1uL, true);
    }

    internal static unsafe sbyte* AllocateCharsRb(CharAllocator* self, ulong _Count)
    {
        return (sbyte*)mfb(_Count, 1uL, true);
    }

    internal static unsafe void ReleaseContainerHandle(_Container_base0* self)
    {
    }

    internal static unsafe void ReleaseRaHandle(AllocatorRa* self)
    {
    }

    internal static unsafe void DeallocateChars(AllocatorAgh* self, sbyte* _Ptr, ulong _Count)
    {
        mfg((void*)_Ptr, _Count, 1uL);
    }

    internal static unsafe void DeallocateCharsRb(CharAllocator* self, sbyte* _Ptr, ulong _Count)
    {
        mfg((void*)_Ptr, _Count, 1uL);
    }

    /// <summary>
    /// Allocates and constructs nothing: it returns _Where and ignores _Size.
    /// </summary>
    internal unsafe static void* PlacementNew(ulong _Size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe void CopyCharPointerAgh(AllocatorAgh* self, sbyte** _Ptr, sbyte** source)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)source;
        }
    }

    internal static unsafe void AssignCharPointerAgh(AllocatorAgh* _Al, sbyte** _Ptr, sbyte** source)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)source;
        }
    }

    internal static unsafe sbyte** PassThroughCharPointers(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignCharPointerRb(CharAllocator* self, sbyte** _Ptr, sbyte** source)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)source;
        }
    }

    internal static unsafe sbyte** PassThroughCharPointer(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe CharTraits* ConvertAksToAhg(AllocatorAks* self)
    {
        return (CharTraits*)self;
    }

    internal static unsafe CharTraits* ConvertRaToAhg(AllocatorRa* self)
    {
        return (CharTraits*)self;
    }

    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe sbyte* PassThroughCharValue(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Values that read as zero or negative when treated as signed pass through unchanged. Positive
    /// codes keep their low 16 bits under the 0x8007 prefix. For example, 5 gives 0x80070005, 0
    /// stays 0, and 0x80001234 passes unchanged because it reads as negative.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint num;
        if ((int)x <= 0)
        {
            num = x;
        }
        else
        {
            num = (x & 0xFFFF) | 0x80070000;
        }

        return (int)num;
    }

    /// <summary>
    /// Multiplies in 64 bits so that overflow is visible. 70000 times 70000 is 4,900,000,000, which
    /// exceeds uint.MaxValue, so the failure code is returned and *piResult is left untouched. 3
    /// times 4 stores 12 and returns 0.
    /// </summary>
    internal static unsafe int TryMultiplyUnsigned(uint* piResult, uint iLeft, uint iRight)
    {
        ulong num = iLeft * (ulong)iRight;
        if (num > uint.MaxValue)
        {
            return -2147024362;
        }

        *piResult = (uint)num;
        return 0;
    }

    /// <summary>
    /// Calls Win32 RaiseException with an argument count of 0 and a null argument array.
    /// </summary>
    internal static unsafe void RaiseWin32Exception(uint dwExceptionCode, uint dwExceptionFlags)
    {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
    }

    /// <summary>
    /// Does not check whether hr is a failure. One specific code goes to AfxThrowMemoryException,
    /// and every other value, success codes included, goes to AfxThrowOleException. Call it only
    /// after a failure has been detected.
    /// </summary>
    internal static void ThrowOnHResult(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }

        AfxThrowOleException(hr);
    }

    internal static unsafe void ReleaseCriticalSection(CComCriticalSection* self)
    {
    }

    /// <summary>
    /// Passes the section and two zeros to mvs and treats a zero return as failure. On failure,
    /// GetLastError is converted with the same rule as HRESULT_FROM_WIN32. Otherwise the result is
    /// 0.
    /// </summary>
    internal static unsafe int TryEnterCriticalSection(CComCriticalSection* self)
    {
        uint num;
        int result = 0;
        bool flag = mvs((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0;
        if (flag)
        {
            num = GetLastError();
            result = (int)(((int)num <= 0) ? num : ((num & 0xFFFF) | 0x80070000U));
        }

        return result;
    }

    /// <summary>
    /// DeleteCriticalSection reports nothing back, so this always returns 0.
    /// </summary>
    internal static unsafe int DestroyCriticalSection(CComCriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }

    /// <summary>
    /// A null BSTR gives null. Otherwise SysAllocStringByteLen copies SysStringByteLen bytes, so
    /// embedded nulls survive. The caller owns the new BSTR and releases it with SysFreeString.
    /// </summary>
    internal static unsafe ushort* AllocateBstrCopy(CComBSTR* self)
    {
        ulong num = (ulong)(*(long*)self);
        if (num == 0uL)
        {
            return null;
        }

        return SysAllocStringByteLen((sbyte*)(*(long*)self), SysStringByteLen((ushort*)num));
    }

    /// <summary>
    /// True only when the BSTR pointer is null. An allocated zero-length string gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBstrEmpty(CComBSTR* self)
    {
        return (byte)((*(long*)self == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// VariantCopy clears the destination's existing contents before copying and returns its
    /// HRESULT, which is passed back unchanged.
    /// </summary>
    internal static unsafe int CopyVariant(CComVariant* self, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)self, pSrc);
    }

    /// <summary>
    /// Stores the manager's address in the first 8 bytes of self and makes no call on pMgr.
    /// </summary>
    internal static unsafe void SetStringManager(CNilStringData* self, IAtlStringMgr* pMgr)
    {
        *(long*)self = (long)pMgr;
    }

    /// <summary>
    /// Copies the 8-byte span value and returns self for chaining.
    /// </summary>
    [SpecialName]
    internal static unsafe CFileTimeSpan* AssignFileTimeSpan(CFileTimeSpan* self, CFileTimeSpan* span)
    {
        *(long*)self = *(long*)span;
        return self;
    }

    /// <summary>
    /// Returns 0 without doing any work.
    /// </summary>
    internal unsafe static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Returns self, and dcSrc is never read.
    /// </summary>
    [SpecialName]
    internal static unsafe CDumpContext* AssignDumpContext(CDumpContext* self, CDumpContext* dcSrc)
    {
        return self;
    }
}
