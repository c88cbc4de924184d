/*
 * Connects native memory to managed code. It turns a native string buffer into a .NET string,
 * builds begin and end iterators and frees nodes for native tree-based maps, passes
 * reference-counted blocks to a release call and forwards assignments to shared helper routines.
 * Each routine is a thin static function over raw pointers, so the caller owns every pointer it
 * passes and must keep it valid for the call. The ValidateCopyTo methods share one set of argument
 * checks that must pass before a native sequence is copied into a managed array. Iterator words
 * and map keys are copied or compared as eight-byte ulong values.
 */
#pragma warning disable 0109

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

internal partial class Module1
{
    /// <summary>
    /// The utf8 flag picks the decoding. With the flag, inx gives a byte count and iny the start
    /// address; that many bytes are copied into a managed array and decoded as UTF-8, so embedded
    /// nulls are kept and no terminator is needed. Without the flag, the String constructor reads
    /// from iny's pointer up to the first null. A count of zero gives an empty string.
    /// </summary>
    internal static unsafe string ToSystemString(NativeLayouts.NativeStringBuffer* source, [MarshalAs(UnmanagedType.U1)]  bool utf8)
    {
        string ret;
        if (utf8)
        {
            System.Text.Encoding utf8Encoding = System.Text.Encoding.UTF8;
            byte[] buffer;
            int length = (int)inx(source);
            buffer = new byte[length];
            // Marshal.Copy takes an IntPtr, hence the cast through void*. It reads exactly length
            // bytes, so the count must not be larger than the native buffer.
            Marshal.Copy((IntPtr)((void*)iny(source)), buffer, 0, length);
            // For example, the bytes 0x63 0xC3 0xA9 decode to the two characters 'c' and 'é'.
            // Encoding.UTF8 by default turns invalid byte sequences into the replacement character
            // instead of throwing.
            ret = utf8Encoding.GetString(buffer);
        }
        else
        {
            // On this path the native text must end with a null, and anything after the first null
            // is dropped.
            ret = new String(iny(source));
        }
        return ret;

    }

    /// <summary>
    /// Casts the tree pointer to the dc._Bxty layout and passes it to iom. That call is the whole
    /// effect, so the result on null or on a second call depends on iom.
    /// </summary>
    internal static unsafe void DestroyTreeDa(NativeLayouts.TreeDa* tree)
    {
        iom((NativeLayouts.dc._Bxty*)tree);

    }

    /// <summary>
    /// Same single cast-and-call as DestroyTreeDa, using the dd._Bxty layout and ion.
    /// </summary>
    internal static unsafe void DestroyTreeDb(NativeLayouts.TreeDb* tree)
    {
        ion((NativeLayouts.dd._Bxty*)tree);

    }

    /// <summary>
    /// Reads the node pointer stored in the first word of the block that iyc returns for the map's
    /// base. It then passes that pointer, with the head-node object that ruf returns, to huj. The
    /// pointer is read before huj runs, so the value used is the one in place on entry.
    /// FreeMapDjNode makes the same huj call with a node the caller supplies.
    /// </summary>
    internal static unsafe void FreeMapDjHead(NativeLayouts.MapDj* map)
    {
        NativeLayouts.NativeBlock15* _Pnode = *(NativeLayouts.NativeBlock15**)iyc(rue((NativeLayouts.MapDjBase*)map));
        huj(ruf(rue((NativeLayouts.MapDjBase*)map)), _Pnode);

    }

    /// <summary>
    /// Same sequence as FreeMapDjHead for the MapDn layout, with iyd, rug, ruh and huk in place of
    /// iyc, rue, ruf and huj.
    /// </summary>
    internal static unsafe void FreeMapDnHead(NativeLayouts.MapDn* map)
    {
        NativeLayouts.NativeBlock13* _Pnode = *(NativeLayouts.NativeBlock13**)iyd(rug((NativeLayouts.MapDnBase*)map));
        huk(ruh(rug((NativeLayouts.MapDnBase*)map)), _Pnode);

    }

    /// <summary>
    /// Fills an iterator the caller provides and returns the same pointer, so the call can be
    /// nested in an expression. It copies the first eight bytes of the iyc block into the iterator,
    /// then calls InitIteratorBase with the pointer from izy. The map pointer is cast to MapDjBase,
    /// so a MapCd must share that layout at its start.
    /// </summary>
    internal static unsafe NativeLayouts.MapDjIterator* MapCdEnd(NativeLayouts.MapCd* map, NativeLayouts.MapDjIterator* iterator)
    {
        NativeLayouts.NativeBlock53* _Cptr;
        NativeLayouts.NativeBlock53* _Ptr;
        _Cptr = iyc(rue((NativeLayouts.MapDjBase*)map));
        // izy is read from the same block in MapCdBegin as well, so begin and end iterators built
        // from one map pass InitIteratorBase the same pointer.
        _Ptr = izy(_Cptr);
        *(ulong*)iterator = *(ulong*)_Cptr;
        InitIteratorBase((NativeLayouts._Iterator_base0*)iterator, (void*)_Ptr);
        return iterator;

    }

    /// <summary>
    /// Differs from MapCdEnd in one step. It treats the first word of the iyc block as a pointer to
    /// a node pointer and copies the word found there, one level deeper. Example: if the block's
    /// first word points at node H and H's first word holds N, MapCdEnd stores H while MapCdBegin
    /// stores N.
    /// </summary>
    internal static unsafe NativeLayouts.MapDjIterator* MapCdBegin(NativeLayouts.MapCd* map, NativeLayouts.MapDjIterator* iterator)
    {
        NativeLayouts.NativeBlock53* _Cptr;
        NativeLayouts.NativeBlock53* _Ptr;
        NativeLayouts.NativeBlock15** _Ptr2;
        _Cptr = iyc(rue((NativeLayouts.MapDjBase*)map));
        // This dereference has no null check, so the iyc block must hold a valid pointer when this
        // runs.
        _Ptr2 = *(NativeLayouts.NativeBlock15***)_Cptr;
        _Ptr = izy(_Cptr);
        *(ulong*)iterator = *(ulong*)_Ptr2;
        InitIteratorBase((NativeLayouts._Iterator_base0*)iterator, (void*)_Ptr);
        return iterator;

    }

    /// <summary>
    /// Same construction as MapCdEnd for the MapDn layout: iyd and jaa take the place of iyc and
    /// izy, and the block's first word is copied into the iterator unchanged.
    /// </summary>
    internal static unsafe NativeLayouts.MapDnIterator* MapCeEnd(NativeLayouts.MapCe* map, NativeLayouts.MapDnIterator* iterator)
    {
        NativeLayouts.NativeBlock51* _Cptr;
        NativeLayouts.NativeBlock51* _Ptr;
        _Cptr = iyd(rug((NativeLayouts.MapDnBase*)map));
        _Ptr = jaa(_Cptr);
        *(ulong*)iterator = *(ulong*)_Cptr;
        InitIteratorBase((NativeLayouts._Iterator_base0*)iterator, (void*)_Ptr);
        return iterator;

    }

    /// <summary>
    /// Same one-level-deeper read as MapCdBegin for the MapDn layout. The word copied into the
    /// iterator is the first word of the node that the iyd block points to.
    /// </summary>
    internal static unsafe NativeLayouts.MapDnIterator* MapCeBegin(NativeLayouts.MapCe* map, NativeLayouts.MapDnIterator* iterator)
    {
        NativeLayouts.NativeBlock51* _Cptr;
        NativeLayouts.NativeBlock51* _Ptr;
        NativeLayouts.NativeBlock13** _Ptr2;
        _Cptr = iyd(rug((NativeLayouts.MapDnBase*)map));
        // The block's first word must point at a readable node, because the next copy dereferences
        // it without checking.
        _Ptr2 = *(NativeLayouts.NativeBlock13***)_Cptr;
        _Ptr = jaa(_Cptr);
        *(ulong*)iterator = *(ulong*)_Ptr2;
        InitIteratorBase((NativeLayouts._Iterator_base0*)iterator, (void*)_Ptr);
        return iterator;

    }

    /// <summary>
    /// Returns true when the first eight bytes of the two keys differ, the opposite of KeysEqual;
    /// bytes after the first eight are not compared. The U1 attribute marshals the result as a
    /// single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KeysDiffer(NativeLayouts.MapKeyCa* left, NativeLayouts.MapKeyCa* _Right)
    {
        // The inner test gives 1 for equal words and 0 otherwise; comparing that with 0 flips it,
        // so equal words give false and any differing bit gives true.
        return (byte)((byte)((*(ulong*)left == *(ulong*)_Right) ? 1 : 0) == 0 ? 1 : 0) != 0;

    }

    /// <summary>
    /// Equality here means the two keys' first 64-bit words are bitwise equal. For example, two
    /// keys whose first words both hold 42 compare equal whatever follows.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KeysEqual(NativeLayouts.MapKeyCa* left, NativeLayouts.MapKeyCa* _Right)
    {
        return (byte)((*(ulong*)left == *(ulong*)_Right) ? 1 : 0) != 0;

    }

    /// <summary>
    /// Gets the map's head-node object through rue and then ruf. This is the same chain that
    /// FreeMapDjHead and FreeMapDjNode pass to huj.
    /// </summary>
    internal static unsafe NativeLayouts.MapDjHeadNode* GetMapDjHeadNode(NativeLayouts.MapDj* map)
    {
        return ruf(rue((NativeLayouts.MapDjBase*)map));

    }

    /// <summary>
    /// Gets the head-node object of a MapDn through rug and then ruh, the chain that the MapDn free
    /// routines pass to huk.
    /// </summary>
    internal static unsafe NativeLayouts.MapDnHeadNode* GetMapDnHeadNode(NativeLayouts.MapDn* map)
    {
        return ruh(rug((NativeLayouts.MapDnBase*)map));

    }

    /// <summary>
    /// Checks that elementCount items fit into array starting at arrayIndex, and returns normally
    /// only if they do. The checks run in a fixed order: null, rank, lower bound, negative index,
    /// then space, so the first rule that fails decides the exception. Example: Length 10,
    /// arrayIndex 7, elementCount 4 gives 10 - 7 = 3, which is less than 4, so it throws;
    /// elementCount 3 passes.
    /// </summary>
    internal static void ValidateCopyToCvids(pwiz.CLI.cv.CVID[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        // The count is rejected at 0x7fffffff or more before the int cast, so the cast never
        // wraps: 2147483646 can pass, 2147483647 always throws. An index past the end makes Length
        // - arrayIndex negative, which fails for any count, even 0.
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same checks as ValidateCopyToCvids for a string array. Only the element type differs, so a
    /// change to the rules must be repeated in every ValidateCopyTo method.
    /// </summary>
    internal static void ValidateCopyToStrings(string[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for CV arrays. Length 5, arrayIndex 0, elementCount 5 fills the array exactly and
    /// passes.
    /// </summary>
    internal static void ValidateCopyToCvs(pwiz.CLI.cv.CV[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for ParamGroup arrays. A null array throws ArgumentNullException naming "array"
    /// before any other rule is checked.
    /// </summary>
    internal static void ValidateCopyToParamGroups(pwiz.CLI.data.ParamGroup[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for CVParam arrays. arrayIndex -1 throws ArgumentOutOfRangeException even when
    /// elementCount is 0.
    /// </summary>
    internal static void ValidateCopyToCvParams(pwiz.CLI.data.CVParam[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for UserParam arrays. elementCount 0x7fffffff throws "Insufficient space"
    /// whatever the array size, because the limit test comes first in that condition.
    /// </summary>
    internal static void ValidateCopyToUserParams(pwiz.CLI.data.UserParam[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Reads the int behind the pointer and converts it to float. Values above 2^24 in size can
    /// round, e.g. 16777217 becomes 16777216.
    /// </summary>
    internal static unsafe float IntToFloat(int* arg)
    {
        float result;
        result = *arg;
        return result;

    }

    /// <summary>
    /// Every int fits exactly in a double, so unlike IntToFloat no rounding occurs.
    /// </summary>
    internal static unsafe double IntToDouble(int* arg)
    {
        double result;
        result = *arg;
        return result;

    }

    /// <summary>
    /// Plain dereference; the pointer must point to a readable int.
    /// </summary>
    internal static unsafe int ReadInt(int* arg)
    {
        return *arg;

    }

    /// <summary>
    /// Maps one set of bit flags to another, with one output bit for each tested input bit; input
    /// bits other than 1, 2, 4 and 8 are ignored. Examples: mode 0 gives 4 | 2 = 6, mode 1 gives 2,
    /// mode 2 gives 4, mode 3 gives 0, and mode 12 gives 4 | 2 | 8 | 0x10 = 0x1E.
    /// </summary>
    internal static int ToOpenProtection(int _Mode)
    {
        int _Openprot;
        // The first two rules add their bit when the input bit is absent, while the last two add a
        // bit when the input bit is present.
        _Openprot = (((_Mode & 1) != 0) ? 0 : 4);
        if ((_Mode & 2) == 0)
        _Openprot |= 2;
        if ((_Mode & 8) != 0)
        _Openprot |= 8;
        if ((_Mode & 4) != 0)
        _Openprot |= 0x10;
        return _Openprot;
    }

    /// <summary>
    /// Casts to sp_counted_base and passes the pointer to jej. Every DestroyCounted method makes
    /// this same single call, so each of these types must start with the sp_counted_base part.
    /// </summary>
    internal static unsafe void DestroyCountedFe(boost.detail.fe* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call as DestroyCountedFe, for the ff type.
    /// </summary>
    internal static unsafe void DestroyCountedFf(boost.detail.ff* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the fg type.
    /// </summary>
    internal static unsafe void DestroyCountedFg(boost.detail.fg* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Writes the int, sign-extended, into the ulong. Both branches return true, so the result
    /// never reports failure. Example: -5 becomes 18446744073709551611 (2^64 - 5), and 7 becomes 7.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConvertIntToUlong(int* arg, ulong* result)
    {
        // For int.MinValue the unchecked negation stays -2147483648, whose uint value is
        // 2147483648. Negated as long this gives -2147483648, so the result is still the
        // sign-extended value.
        if ((*arg < 0))
        {
            *result = (ulong)(-(long)(uint)(-*arg));
            return true;
        }
        *result = (uint)*arg;
        return true;
    }

    /// <summary>
    /// Passes a node the caller supplies, together with the map's head-node object, to huj. The
    /// caller must not use that node pointer again unless huj's behavior permits it.
    /// </summary>
    internal static unsafe void FreeMapDjNode(NativeLayouts.MapDj* map, NativeLayouts.NativeBlock15* _Pnode)
    {
        huj(ruf(rue((NativeLayouts.MapDjBase*)map)), _Pnode);

    }

    /// <summary>
    /// Same as FreeMapDjNode for the MapDn layout, calling huk with the head-node object that rug
    /// and ruh return.
    /// </summary>
    internal static unsafe void FreeMapDnNode(NativeLayouts.MapDn* map, NativeLayouts.NativeBlock13* _Pnode)
    {
        huk(ruh(rug((NativeLayouts.MapDnBase*)map)), _Pnode);

    }

    /// <summary>
    /// Ignores both arguments and always returns Status_Ok, so no other status is ever reported.
    /// </summary>
    internal static unsafe pwiz.util.IterationListener.Status DefaultIterationUpdate(pwiz.util.IterationListener* listener, pwiz.util.IterationListener.UpdateMessage* updateMessage)
    {
        return pwiz.util.IterationListener.Status.Status_Ok;
    }

    /// <summary>
    /// Same cast and jej call as the other DestroyCounted methods, for the hw type.
    /// </summary>
    internal static unsafe void DestroyCountedHw(boost.detail.hw* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Two modifications count as equal when their first four bytes match as a uint; any later
    /// fields are not compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ModificationsEqual(pwiz.data.unimod.Modification* lhs, pwiz.data.unimod.Modification* rhs)
    {
        return (byte)((*(uint*)lhs == *(uint*)rhs) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Same rules for MassAbundance arrays. Length 4, arrayIndex 4, elementCount 0 passes, because
    /// 4 - 4 = 0 is not less than 0.
    /// </summary>
    internal static void ValidateCopyToMassAbundances(pwiz.CLI.chemistry.MassAbundance[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Modification arrays. Length 3, arrayIndex 5 gives -2, which fails even for
    /// elementCount 0.
    /// </summary>
    internal static void ValidateCopyToModifications(pwiz.CLI.data.unimod.Modification[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Specificity arrays. Copying a count of 0 into a non-null array passes for any
    /// index from 0 to Length.
    /// </summary>
    internal static void ValidateCopyToSpecificities(pwiz.CLI.data.unimod.Modification.Specificity[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// The body is empty: the pointer is neither read nor released, so calling this has no effect.
    /// </summary>
    internal static unsafe void DiscardPointer(void* s)
    {

    }

    /// <summary>
    /// Passes both objects, cast to ParamContainer, to hyd, and returns target so the call can be
    /// chained like an assignment. Only the ParamContainer view is passed to hyd.
    /// </summary>
    internal static unsafe pwiz.msdata.Target* AssignTarget(pwiz.msdata.Target* target, pwiz.msdata.Target* other)
    {
        hyd((pwiz.data.ParamContainer*)target, (pwiz.data.ParamContainer*)other);
        return target;
    }

    /// <summary>
    /// Same hyd forwarding as AssignTarget, for ScanWindow; returns target.
    /// </summary>
    internal static unsafe pwiz.msdata.ScanWindow* AssignScanWindow(pwiz.msdata.ScanWindow* target, pwiz.msdata.ScanWindow* other)
    {
        hyd((pwiz.data.ParamContainer*)target, (pwiz.data.ParamContainer*)other);
        return target;
    }

    /// <summary>
    /// Same hyd forwarding as AssignTarget, for SelectedIon; returns target.
    /// </summary>
    internal static unsafe pwiz.msdata.SelectedIon* AssignSelectedIon(pwiz.msdata.SelectedIon* target, pwiz.msdata.SelectedIon* other)
    {
        hyd((pwiz.data.ParamContainer*)target, (pwiz.data.ParamContainer*)other);
        return target;
    }

    /// <summary>
    /// Same rules for double arrays. Length 100, arrayIndex 90, elementCount 10 leaves exactly 10
    /// slots and passes; 11 throws.
    /// </summary>
    internal static void ValidateCopyToDoubles(double[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for SourceFile arrays. Because the order is fixed, an array that is null together
    /// with a negative index reports only the null.
    /// </summary>
    internal static void ValidateCopyToSourceFiles(pwiz.CLI.msdata.SourceFile[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Contact arrays. elementCount is a ulong, so it cannot be negative; the
    /// 0x7fffffff limit is its only bound.
    /// </summary>
    internal static void ValidateCopyToContacts(pwiz.CLI.msdata.Contact[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Component arrays. Length 2, arrayIndex 1, elementCount 1 uses the last slot
    /// and passes.
    /// </summary>
    internal static void ValidateCopyToComponents(pwiz.CLI.msdata.Component[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Target arrays. Length 0 with arrayIndex 0 passes only for elementCount 0.
    /// </summary>
    internal static void ValidateCopyToTargets(pwiz.CLI.msdata.Target[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for ProcessingMethod arrays. Length 6, arrayIndex 3, elementCount 4 gives 3 free
    /// slots, which is less than 4, so it throws.
    /// </summary>
    internal static void ValidateCopyToProcessingMethods(pwiz.CLI.msdata.ProcessingMethod[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for ScanWindow arrays. arrayIndex int.MinValue fails the negative-index test
    /// before the space arithmetic runs.
    /// </summary>
    internal static void ValidateCopyToScanWindows(pwiz.CLI.msdata.ScanWindow[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Scan arrays. Length 8, arrayIndex 0, elementCount 9 throws "Insufficient
    /// space".
    /// </summary>
    internal static void ValidateCopyToScans(pwiz.CLI.msdata.Scan[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for SelectedIon arrays. Length 1, arrayIndex 0, elementCount 1 passes.
    /// </summary>
    internal static void ValidateCopyToSelectedIons(pwiz.CLI.msdata.SelectedIon[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Precursor arrays. Length 10, arrayIndex 10, elementCount 1 gives 0 free slots
    /// and throws.
    /// </summary>
    internal static void ValidateCopyToPrecursors(pwiz.CLI.msdata.Precursor[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Product arrays. Length 20, arrayIndex 15, elementCount 5 passes exactly at
    /// the limit.
    /// </summary>
    internal static void ValidateCopyToProducts(pwiz.CLI.msdata.Product[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for BinaryDataArray arrays. Length 3, arrayIndex 2, elementCount 2 leaves one
    /// slot and throws.
    /// </summary>
    internal static void ValidateCopyToBinaryDataArrays(pwiz.CLI.msdata.BinaryDataArray[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for MZIntensityPair arrays. Length 1000, arrayIndex 0, elementCount 1000 passes;
    /// 1001 throws.
    /// </summary>
    internal static void ValidateCopyToMzIntensityPairs(pwiz.CLI.msdata.MZIntensityPair[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for TimeIntensityPair arrays. Length 50, arrayIndex 49, elementCount 1 passes.
    /// </summary>
    internal static void ValidateCopyToTimeIntensityPairs(pwiz.CLI.msdata.TimeIntensityPair[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for int arrays. Length 4, arrayIndex 1, elementCount 3 passes, because 4 - 1 = 3.
    /// </summary>
    internal static void ValidateCopyToInts(int[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Spectrum arrays. Length 7, arrayIndex 8 gives -1, which fails for every
    /// count.
    /// </summary>
    internal static void ValidateCopyToSpectra(pwiz.CLI.msdata.Spectrum[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Chromatogram arrays. Length 2, arrayIndex 0, elementCount 3 throws
    /// "Insufficient space".
    /// </summary>
    internal static void ValidateCopyToChromatograms(pwiz.CLI.msdata.Chromatogram[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Sample arrays. Length 5, arrayIndex 5, elementCount 0 passes.
    /// </summary>
    internal static void ValidateCopyToSamples(pwiz.CLI.msdata.Sample[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for InstrumentConfiguration arrays. Length 9, arrayIndex 3, elementCount 6
    /// passes; 7 throws.
    /// </summary>
    internal static void ValidateCopyToInstrumentConfigurations(pwiz.CLI.msdata.InstrumentConfiguration[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for Software arrays. Length 1, arrayIndex 1, elementCount 1 gives 0 free slots
    /// and throws.
    /// </summary>
    internal static void ValidateCopyToSoftware(pwiz.CLI.msdata.Software[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for DataProcessing arrays. Length 12, arrayIndex 2, elementCount 10 passes.
    /// </summary>
    internal static void ValidateCopyToDataProcessings(pwiz.CLI.msdata.DataProcessing[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same rules for ScanSettings arrays. Length 3, arrayIndex 0, elementCount 4 throws.
    /// </summary>
    internal static void ValidateCopyToScanSettings(pwiz.CLI.msdata.ScanSettings[] array, int arrayIndex, ulong elementCount)
    {
        if (array == null)
        throw new System.ArgumentNullException("array");
        if (array.Rank != 1)
        throw new System.ArgumentException("Array must be of rank 1");
        if (array.GetLowerBound(0) != 0)
        throw new System.ArgumentException("Array must have lower bound 0");
        if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex");
        if ((elementCount >= 0x7fffffff) || ((array.Length - arrayIndex) < (int)elementCount))
        throw new System.ArgumentException("Insufficient space");
    }

    /// <summary>
    /// Same cast and jej call, for the mc type.
    /// </summary>
    internal static unsafe void DestroyCountedMc(boost.detail.mc* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the me type.
    /// </summary>
    internal static unsafe void DestroyCountedMe(boost.detail.me* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the mf type.
    /// </summary>
    internal static unsafe void DestroyCountedMf(boost.detail.mf* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Passes both objects, cast to ParamContainer, to rtj rather than hyd, and returns target for
    /// chaining.
    /// </summary>
    internal static unsafe pwiz.msdata.Product* AssignProduct(pwiz.msdata.Product* target, pwiz.msdata.Product* other)
    {
        rtj((pwiz.data.ParamContainer*)target, (pwiz.data.ParamContainer*)other);
        return target;
    }

    /// <summary>
    /// Same shape as AssignTarget, but it calls rtj instead of hyd, so the two Target assignments
    /// can behave differently.
    /// </summary>
    internal static unsafe pwiz.msdata.Target* CopyAssignTarget(pwiz.msdata.Target* target, pwiz.msdata.Target* other)
    {
        rtj((pwiz.data.ParamContainer*)target, (pwiz.data.ParamContainer*)other);
        return target;
    }

    /// <summary>
    /// Same rtj forwarding as AssignProduct, for Contact; returns target.
    /// </summary>
    internal static unsafe pwiz.msdata.Contact* AssignContact(pwiz.msdata.Contact* target, pwiz.msdata.Contact* other)
    {
        rtj((pwiz.data.ParamContainer*)target, (pwiz.data.ParamContainer*)other);
        return target;
    }

    /// <summary>
    /// Returns target unchanged; the body writes nothing, so the object it points to keeps whatever
    /// bytes it already held.
    /// </summary>
    internal static unsafe boost.none_t* InitNone(boost.none_t* target, boost.none_t.init_tag tag)
    {
        return target;

    }

    /// <summary>
    /// Like InitNone, returns target without writing to it.
    /// </summary>
    internal static unsafe boost.optional_ns.in_place_init_t* InitInPlace(boost.optional_ns.in_place_init_t* target, boost.optional_ns.in_place_init_t.init_tag tag)
    {
        return target;

    }

    /// <summary>
    /// Like InitNone, returns target without writing to it.
    /// </summary>
    internal static unsafe boost.optional_ns.in_place_init_if_t* InitInPlaceIf(boost.optional_ns.in_place_init_if_t* target, boost.optional_ns.in_place_init_if_t.init_tag tag)
    {
        return target;

    }

    /// <summary>
    /// Casts the index list to Opaque24Block77 and passes it to jfo; that call is the whole effect.
    /// </summary>
    internal static unsafe void DestroyIndexList(pwiz.msdata.IndexList* indexList)
    {
        jfo((NativeLayouts.Opaque24Block77*)indexList);

    }

    /// <summary>
    /// Passes both lists, cast to Opaque24Block77, to jfp, and returns target so the call can be
    /// chained.
    /// </summary>
    internal static unsafe pwiz.msdata.IndexList* AssignIndexList(pwiz.msdata.IndexList* target, pwiz.msdata.IndexList* other)
    {
        jfp((NativeLayouts.Opaque24Block77*)target, (NativeLayouts.Opaque24Block77*)other);
        return target;
    }

    /// <summary>
    /// Same cast and jej call, for the nf type.
    /// </summary>
    internal static unsafe void DestroyCountedNf(boost.detail.nf* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the ng type.
    /// </summary>
    internal static unsafe void DestroyCountedNg(boost.detail.ng* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the nh type.
    /// </summary>
    internal static unsafe void DestroyCountedNh(boost.detail.nh* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the ni type.
    /// </summary>
    internal static unsafe void DestroyCountedNi(boost.detail.ni* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the nj type.
    /// </summary>
    internal static unsafe void DestroyCountedNj(boost.detail.nj* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the nk type.
    /// </summary>
    internal static unsafe void DestroyCountedNk(boost.detail.nk* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the nl type.
    /// </summary>
    internal static unsafe void DestroyCountedNl(boost.detail.nl* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the nm type.
    /// </summary>
    internal static unsafe void DestroyCountedNm(boost.detail.nm* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the nn type.
    /// </summary>
    internal static unsafe void DestroyCountedNn(boost.detail.nn* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the np type.
    /// </summary>
    internal static unsafe void DestroyCountedNp(boost.detail.np* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the nq type.
    /// </summary>
    internal static unsafe void DestroyCountedNq(boost.detail.nq* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Same cast and jej call, for the nr type.
    /// </summary>
    internal static unsafe void DestroyCountedNr(boost.detail.nr* counted)
    {
        jej((boost.detail.sp_counted_base*)counted);

    }

    /// <summary>
    /// Empty like DiscardPointer; calling it has no effect on the pointer.
    /// </summary>
    internal static unsafe void DiscardPointerAlt(void* s)
    {

    }

    /// <summary>
    /// Same pattern as FreeMapDjHead over the ov layout. It reads the node pointer from the first
    /// word of the mwg(mwf(...)) block, then passes it with mwj's result to idz.
    /// </summary>
    internal static unsafe void FreeRangeOlHead(NativeLayouts.RangeOl* range)
    {
        NativeLayouts.NativeBlock06* _Pnode = *(NativeLayouts.NativeBlock06**)mwg(mwf((NativeLayouts.ov*)range));
        idz(mwj(mwf((NativeLayouts.ov*)range)), _Pnode);

    }

    /// <summary>
    /// Same pattern over the oy layout, using mwh, mwi, mwk and iea; the node pointer is read
    /// before iea runs.
    /// </summary>
    internal static unsafe void FreeRangeOoHead(NativeLayouts.RangeOo* range)
    {
        NativeLayouts.NativeBlock07* _Pnode = *(NativeLayouts.NativeBlock07**)mwi(mwh((NativeLayouts.oy*)range));
        iea(mwk(mwh((NativeLayouts.oy*)range)), _Pnode);

    }

    /// <summary>
    /// Same construction as MapCdEnd for the ov layout, with mwg and mwu in place of iyc and izy;
    /// the block's first word is copied into the iterator unchanged.
    /// </summary>
    internal static unsafe NativeLayouts.RangeOhIterator* RangeOhEnd(NativeLayouts.RangeOh* range, NativeLayouts.RangeOhIterator* iterator)
    {
        NativeLayouts.NativeBlock44* _Cptr;
        NativeLayouts.NativeBlock44* _Ptr;
        _Cptr = mwg(mwf((NativeLayouts.ov*)range));
        _Ptr = mwu(_Cptr);
        *(ulong*)iterator = *(ulong*)_Cptr;
        InitIteratorBase((NativeLayouts._Iterator_base0*)iterator, (void*)_Ptr);
        return iterator;

    }

    /// <summary>
    /// Reads one level deeper than RangeOhEnd. It copies the first word of the node that the mwg
    /// block points to, and uses the same mwu pointer for InitIteratorBase.
    /// </summary>
    internal static unsafe NativeLayouts.RangeOhIterator* RangeOhBegin(NativeLayouts.RangeOh* range, NativeLayouts.RangeOhIterator* iterator)
    {
        NativeLayouts.NativeBlock44* _Cptr;
        NativeLayouts.NativeBlock44* _Ptr;
        NativeLayouts.NativeBlock06** _Ptr2;
        _Cptr = mwg(mwf((NativeLayouts.ov*)range));
        // This dereference is not checked, so the mwg block must hold a valid node pointer.
        _Ptr2 = *(NativeLayouts.NativeBlock06***)_Cptr;
        _Ptr = mwu(_Cptr);
        *(ulong*)iterator = *(ulong*)_Ptr2;
        InitIteratorBase((NativeLayouts._Iterator_base0*)iterator, (void*)_Ptr);
        return iterator;

    }
}
