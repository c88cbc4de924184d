/*
 * Small static helpers that work on raw pointers for container, allocator, unit-quantity,
 * multiprecision and protobuf types. The construct and emplace hooks copy one value into a slot
 * only when the slot pointer is non-null, and most destroy, release and range-initialisation hooks
 * do nothing, so element lifetime here comes down to copying raw memory. The pointer stores and
 * advances write straight into a pointer slot, and the advances use a fixed byte stride for each
 * element type. Unit conversion factors come from a few scale functions, some of which are built
 * from literal constants. The multiprecision helpers compare, clamp and narrow values through
 * backend calls, and the narrowing to int and uint saturates at the top of the range.
 */
using google.protobuf;

internal partial class Module1
{
    /// <summary>
    /// Does nothing with the span from A_0 to A_1, so destroying a range of these elements runs no
    /// per-element cleanup before the storage is reused or freed.
    /// </summary>
    internal static unsafe void DestroySpecDataRange(S_QTFL_SPEC_DATA* A_0, S_QTFL_SPEC_DATA* A_1, std.ChunkBuffer* A_2, std.AllocatorTag A_3)
    {
    }
    /// <summary>
    /// Hands back the same tag pointer, so the caller's tag object is passed on by address rather
    /// than copied.
    /// </summary>
    internal static unsafe std._Zero_then_variadic_args_t* ForwardZeroVariadicTag(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Like DestroySpecDataRange, this treats the elements as plain data and does no work for the
    /// span.
    /// </summary>
    internal static unsafe void DestroyMassChromDataRange(CQTFLMassChromData.S_QTFL_MASS_CHROMDATA* A_0, CQTFLMassChromData.S_QTFL_MASS_CHROMDATA* A_1, std.MassChromDataView* A_2, std.AllocatorTag A_3)
    {
    }
    internal static unsafe void DestroyMicListRange(S_QTFL_MASS_MIC_LIST* A_0, S_QTFL_MASS_MIC_LIST* A_1, std.MicListView2* A_2, std.AllocatorTag A_3)
    {
    }
    internal static unsafe void DestroyUintRange(uint* A_0, uint* A_1, std.UintBuffer* A_2, std.AllocatorTag A_3)
    {
    }
    /// <summary>
    /// Node link slots hold only a pointer, so destroying one does nothing; the linked node is torn
    /// down separately by DestroyKeyValueNode.
    /// </summary>
    internal static unsafe void DestroyNodeLinkSlot(std.va* _Al, std.NodeLink** _Ptr)
    {
    }
    internal static unsafe std.NodeListView* ForwardNodeListView(std.NodeListView* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Unlike the link-slot hooks, a key/value node is handed to kpr with a zero second argument,
    /// so any teardown of the node's contents happens inside kpr.
    /// </summary>
    internal static unsafe void DestroyKeyValueNode(std.va* _Al, std.KeyValueRef* _Ptr)
    {
        kpr(_Ptr, 0u);
    }
    internal static unsafe std.NodeLink** ForwardNodeLinkSlot(std.NodeLink** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copies the 8-byte pointer value from a into the slot. A null _Ptr is skipped and nothing is
    /// written, while a itself is read without a check, so it must point to a valid slot.
    /// </summary>
    internal static unsafe void ConstructNodeLinkSlot(std.va* _Al, std.NodeLink** _Ptr, std.NodeLink** a)
    {
        if (_Ptr != null)
            (*((long*)_Ptr)) = *((long*)a);
    }
    /// <summary>
    /// Returns true only when both lengths match and lxy returns 0 over _Left_size elements. The
    /// size test runs first and short-circuits, so lxy never runs over ranges of different lengths;
    /// for example, sizes 3 and 4 return false without calling lxy.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CharRangesEqual(ushort* _Left, ulong _Left_size, ushort* _Right, ulong _Right_size)
    {
        int qz;
        if ((_Left_size == _Right_size) && (lxy(_Left, _Right, _Left_size) == 0))
            qz = 1;
        else
            qz = 0;
        return qz != 0;
    }
    /// <summary>
    /// Reinterprets the same address as a char pointer without copying, so writes through the
    /// result change the object at r.
    /// </summary>
    internal static unsafe sbyte* ViewAsChars(g.wo* r)
    {
        return ((sbyte*)r);
    }
    /// <summary>
    /// Reads the int at the start of source, multiplies it by IntQuantityScale and writes the
    /// double result into the start of a. For example, a stored 5 with factor f leaves 5 × f in a.
    /// Any int converts to double exactly, so this step cannot overflow.
    /// </summary>
    internal static unsafe boost.units.lt* ScaleIntQuantity(boost.units.lt* a, boost.units.UnitsIntCount* source)
    {
        double power_of_ten_dex = IntQuantityScale();
        (*((double*)a)) = (*((int*)source)) * power_of_ten_dex;
        return a;
    }
    /// <summary>
    /// The quantity's value sits at offset zero, so this accessor is only a cast. The returned
    /// pointer aliases a, and writing through it changes the quantity itself.
    /// </summary>
    internal static unsafe double* GetQuantityValue(boost.units.wy* a)
    {
        return ((double*)a);
    }
    /// <summary>
    /// Returns a as it is, with nothing from _Right copied into it, so copying this allocator
    /// carries no state.
    /// </summary>
    internal static unsafe std.LqAllocator* IdentityPc(std.LqAllocator* a, std.LqAllocator* _Right)
    {
        return a;
    }
    /// <summary>
    /// Copies the 4-byte int from val into the start of a and returns a, so calls can be chained.
    /// </summary>
    internal static unsafe boost.units.ww* InitIntQuantity(boost.units.ww* a, int* val)
    {
        (*((int*)a)) = (*val);
        return a;
    }
    /// <summary>
    /// Assignment copies only the leading 4-byte int from source; nothing else in a changes.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.units.ww* AssignIntQuantity(boost.units.ww* a, boost.units.ww* source)
    {
        (*((int*)a)) = (*((int*)source));
        return a;
    }
    internal static unsafe int* GetQuantityValue(boost.units.wt* a)
    {
        return ((int*)a);
    }
    /// <summary>
    /// Same 4-byte copy as AssignIntQuantity, applied to a different quantity type.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.units.wu* StoreIntAt(boost.units.wu* a, boost.units.wu* source)
    {
        (*((int*)a)) = (*((int*)source));
        return a;
    }
    internal static unsafe int* GetQuantityValue(boost.units.wq* a)
    {
        return ((int*)a);
    }
    /// <summary>
    /// Does nothing with the span, so a is neither filled from A_0..A_1 nor changed. InitLqRange,
    /// InitMoRange, InitChromRange, InitSettingRange and the other Init*Range helpers below behave
    /// the same way.
    /// </summary>
    internal static unsafe void InitPrecursorRange(std.PrecursorRange* a, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* A_0, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* A_1)
    {
    }
    internal static unsafe void InitLqRange(std.LqRangeBase* a, std.LqItem* A_0, std.LqItem* A_1)
    {
    }
    internal static unsafe uint* GetQuantityValue(boost.units.vq* a)
    {
        return ((uint*)a);
    }
    /// <summary>
    /// Frees rep only when it is non-null and its first 8-byte field is zero. A nonzero first field
    /// leaves the block in place, and a null rep does nothing.
    /// </summary>
    internal static unsafe void FreeRepeatedRep(google.protobuf.kv* a, google.protobuf.kv.Rep* rep, int size)
    {
        if ((rep != null) && (((long*)rep)[0] == 0L))
            delete(((void*)rep));
    }
    /// <summary>
    /// Copies the 32-bit pattern through int pointers, so a uint above int.MaxValue keeps its exact
    /// value.
    /// </summary>
    internal static unsafe boost.units.pm* InitUnitsPm(boost.units.pm* a, uint* val)
    {
        (*((int*)a)) = (*((int*)val));
        return a;
    }
    internal static unsafe void InitMoRange(std.MoRangeBase* a, std.MoItem* A_0, std.MoItem* A_1)
    {
    }
    internal static unsafe void InitChromRange(std.ChromRangeBase* a, CQTFLMassChromData** A_0, CQTFLMassChromData** A_1)
    {
    }
    /// <summary>
    /// Returns a as it is; _Right contributes no state to the copy.
    /// </summary>
    internal static unsafe std.SettingBuffer* IdentityPp(std.SettingBuffer* a, std.SettingBuffer* _Right)
    {
        return a;
    }
    internal static unsafe void InitSettingRange(std.SettingRangeBase* a, QTFL.BackgroundSpectrum.Setting* A_0, QTFL.BackgroundSpectrum.Setting* A_1)
    {
    }
    internal static unsafe int* GetQuantityValue(boost.units.vg* a)
    {
        return ((int*)a);
    }
    internal static unsafe void InitBlockParameterRange(std.hs* a, QTFL.BackgroundSpectrum.BlockParameter* A_0, QTFL.BackgroundSpectrum.BlockParameter* A_1)
    {
    }
    internal static unsafe void InitPairTofRange(std.mt* a, PairTofCalibrationTableElement* A_0, PairTofCalibrationTableElement* A_1)
    {
    }
    internal static unsafe uint* GetQuantityValue(boost.units.ve* a)
    {
        return ((uint*)a);
    }
    /// <summary>
    /// Copying returns the destination unchanged, so a buffer copy here moves no data between a and
    /// _Right.
    /// </summary>
    internal static unsafe std.MuBuffer* CopyMuBuffer(std.MuBuffer* a, std.MuBuffer* _Right)
    {
        return a;
    }
    internal static unsafe std.MuBuffer* ReturnPtAllocator(std.MuBuffer* a, std.MuBuffer* _Right)
    {
        return a;
    }
    internal static unsafe void InitMuRange(std.MuRangeBase* a, std.MuItem* A_0, std.MuItem* A_1)
    {
    }
    internal static unsafe std.ChunkBuffer* CopyChunkBuffer(std.ChunkBuffer* a, std.ChunkBuffer* _Right)
    {
        return a;
    }
    internal static unsafe std.UintBuffer* ReturnQbAllocator(std.UintBuffer* a, std.UintBuffer* _Right)
    {
        return a;
    }
    /// <summary>
    /// Copies the leading 4-byte int from source into a, the same as the other integer quantity
    /// assignments.
    /// </summary>
    internal static unsafe boost.units.UnitsIntValue* AssignUnitsIntValue(boost.units.UnitsIntValue* a, boost.units.UnitsIntValue* source)
    {
        (*((int*)a)) = (*((int*)source));
        return a;
    }
    internal static unsafe void InitMicListRange(std.MicListRangeBase* a, S_QTFL_MASS_MIC_LIST* A_0, S_QTFL_MASS_MIC_LIST* A_1)
    {
    }
    /// <summary>
    /// Returns a without writing to it, so the container base keeps whatever memory it already had.
    /// </summary>
    internal static unsafe std.uz* InitContainerBase(std.uz* a)
    {
        return a;
    }
    /// <summary>
    /// Reinterprets the block's address as a list view without copying; the view aliases a.
    /// </summary>
    internal static unsafe std.NodeListView* AsNodeListView(std.NodeLinkBlock* a)
    {
        return ((std.NodeListView*)a);
    }
    /// <summary>
    /// Overwrites the first 8-byte field of b with what jps returns for a and _Keyval, then returns
    /// b so the node reference can be used at once.
    /// </summary>
    internal static unsafe std.NodeRefBase* ConstructNodeRefFromKeyValue(std.KeyValueBase* a, std.NodeRefBase* b, std.KeyValue* _Keyval)
    {
        (*((long*)b)) = jps(a, _Keyval);
        return b;
    }
    /// <summary>
    /// Default-initialises the decimal backend in place through kjf. The number and its backend
    /// share one address, which is why the cast is valid.
    /// </summary>
    internal static unsafe boost.multiprecision.abm* InitDecimal(boost.multiprecision.abm* a)
    {
        kjf(((boost.multiprecision.backends.DecimalBackend*)a));
        return a;
    }
    /// <summary>
    /// This overload does the same 4-byte copy as InitIntQuantity; the extra int parameter plays no
    /// part in the result.
    /// </summary>
    internal static unsafe boost.units.ww* AssignIntQuantity(boost.units.ww* a, int* val, int __unnamed001)
    {
        (*((int*)a)) = (*val);
        return a;
    }
    /// <summary>
    /// Copies the 32-bit pattern from val, keeping a uint's value bit for bit, as InitUnitsPm does.
    /// </summary>
    internal static unsafe boost.units.pm* AssignUnitsPm(boost.units.pm* a, uint* val, int __unnamed001)
    {
        (*((int*)a)) = (*((int*)val));
        return a;
    }
    internal static unsafe std.NodeListView* AsNodeListView(std.TrBlock* a)
    {
        return ((std.NodeListView*)a);
    }
    internal static unsafe std.va* InitNodeAllocator(std.va* a)
    {
        return a;
    }
    /// <summary>
    /// The new message comes from lgw with the given arena, the same call that CreateSegmentParam
    /// and CreateSegmentParamOnArena make. prototype has no effect on the result.
    /// </summary>
    internal static unsafe QTFL.SegmentParam* NewSegmentParam(QTFL.SegmentParam* prototype, google.protobuf.Arena* arena)
    {
        return lgw(arena);
    }
    /// <summary>
    /// The two directions between these unit types use InverseUnitScale and UnitScale. The argument
    /// pointers only choose the overload and are not dereferenced.
    /// </summary>
    internal static unsafe double ConversionFactor(boost.units.vf* A_0, boost.units.vc* A_1)
    {
        return InverseUnitScale();
    }
    internal static unsafe double ConversionFactor(boost.units.vc* A_0, boost.units.vf* A_1)
    {
        return UnitScale();
    }
    /// <summary>
    /// Sets the decimal backend from the long value with ksm, passing 0L as the third argument.
    /// </summary>
    internal static unsafe boost.multiprecision.abm* InitDecimal(boost.multiprecision.abm* a, long* v, void* __unnamed001)
    {
        ksm(((boost.multiprecision.backends.DecimalBackend*)a), (*v), 0L);
        return a;
    }
    /// <summary>
    /// Builds a default std.fy and delegates to the four-argument overload. The result is one of
    /// the three input pointers, not a new value.
    /// </summary>
    internal static unsafe boost.multiprecision.abm* ClampDecimal(boost.multiprecision.abm* val, boost.multiprecision.abm* lo, boost.multiprecision.abm* hi)
    {
        std.fy fy2 = default(std.fy);
        return ClampDecimal(val, lo, hi, fy2);
    }
    /// <summary>
    /// Builds the number backend in place from the decimal backend with ksn. The two objects are
    /// separate, so later changes to val do not reach a.
    /// </summary>
    internal static unsafe boost.multiprecision.zy* InitNumberFromDecimal(boost.multiprecision.zy* a, boost.multiprecision.abm* val, void* __unnamed001)
    {
        ksn(((boost.multiprecision.backends.NumberBackend*)a), ((boost.multiprecision.backends.DecimalBackend*)val), 0L);
        return a;
    }
    /// <summary>
    /// Stores kzf's long result directly, with no range check; the int and uint overloads go
    /// through ConvertBackend, which saturates.
    /// </summary>
    internal static unsafe void ConvertNumber(boost.multiprecision.zy* a, long* result)
    {
        (*result) = kzf(((boost.multiprecision.backends.NumberBackend*)a));
    }
    /// <summary>
    /// Returns a without storing the source pointer. InitAnyPointer does the same for every pointee
    /// type in this file.
    /// </summary>
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* a, boost.hq* A_0)
    {
        return a;
    }
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* a, QTFL.BackgroundSpectrum.BlockParameter.Impl* A_0)
    {
        return a;
    }
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* a, boost.ht* A_0)
    {
        return a;
    }
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* a, QTFL.BackgroundSpectrum.Setting.Impl* A_0)
    {
        return a;
    }
    /// <summary>
    /// Reinterprets an untyped repeated-field element as an EventParam; the caller must make sure
    /// the element really is of that type.
    /// </summary>
    internal static unsafe QTFL.EventParam* CastEventParam(void* element)
    {
        return ((QTFL.EventParam*)element);
    }
    internal static unsafe QTFL.SegmentParam* CastSegmentParam(void* element)
    {
        return ((QTFL.SegmentParam*)element);
    }
    internal static unsafe QTFL.IDTable_ID* CastIdTableId(void* element)
    {
        return ((QTFL.IDTable_ID*)element);
    }
    internal static unsafe QTFL.IDTable_Ch_ID* CastIdTableChId(void* element)
    {
        return ((QTFL.IDTable_Ch_ID*)element);
    }
    internal static unsafe QTFL.IDTable_Ch_inEvent_ID* CastIdTableChInEventId(void* element)
    {
        return ((QTFL.IDTable_Ch_inEvent_ID*)element);
    }
    /// <summary>
    /// Dereferences f with no null check and returns the IncludeIon pointer stored there.
    /// </summary>
    internal static unsafe QTFL.IncludeIon* LoadIncludeIon(QTFL.IncludeIon** f)
    {
        return (*f);
    }
    internal static unsafe QTFL.Tuning.TofCalibrationTable_Entry* CastTofCalibrationEntry(void* element)
    {
        return ((QTFL.Tuning.TofCalibrationTable_Entry*)element);
    }
    internal static unsafe QTFL.Tuning.TofCalibrationTable* CastTofCalibrationTable(void* element)
    {
        return ((QTFL.Tuning.TofCalibrationTable*)element);
    }
    /// <summary>
    /// Supplies a default boost.mpl.fz tag and passes v and pol to ktl, whose result is returned
    /// unchanged.
    /// </summary>
    internal static unsafe double EvaluateWithPolicy(double* v, boost.math.policies.aaa* pol)
    {
        boost.mpl.fz fz2 = default(boost.mpl.fz);
        return ktl(v, pol, fz2);
    }
    /// <summary>
    /// The vr-to-wp direction uses the inverse factor; the wp-to-vr overload below returns
    /// IntQuantityScale, the same factor that ScaleIntQuantity applies.
    /// </summary>
    internal static unsafe double ConversionFactor(boost.units.vr* A_0, boost.units.wp* A_1)
    {
        return InverseIntQuantityScale();
    }
    internal static unsafe double ConversionFactor(boost.units.wp* A_0, boost.units.vr* A_1)
    {
        return IntQuantityScale();
    }
    /// <summary>
    /// Same as the long overload, except that the int is widened to long before it reaches ksm.
    /// </summary>
    internal static unsafe boost.multiprecision.abm* InitDecimal(boost.multiprecision.abm* a, int* v, void* __unnamed001)
    {
        ksm(((boost.multiprecision.backends.DecimalBackend*)a), (*v), 0L);
        return a;
    }
    /// <summary>
    /// Narrows through ConvertBackend, so a value above int.MaxValue is stored as 2147483647.
    /// </summary>
    internal static unsafe void ConvertNumber(boost.multiprecision.zy* a, int* result)
    {
        ConvertBackend(result, ((boost.multiprecision.backends.NumberBackend*)a));
    }
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* a, boost.hu* A_0)
    {
        return a;
    }
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* a, Mass.MassCorrection.Cache* A_0)
    {
        return a;
    }
    internal static unsafe long* ForwardLongRef(long* v)
    {
        return v;
    }
    internal static unsafe double ReadDouble(double* v)
    {
        return (*v);
    }
    /// <summary>
    /// Returns lo when val is below lo, hi when hi is below val, and otherwise val. Each "below"
    /// test asks lbq about the pair first and consults lef only when lbq returns false, counting a
    /// negative lef result as below. lo is tested before hi, so if lo is greater than hi and val is
    /// below lo, lo wins.
    /// </summary>
    internal static unsafe boost.multiprecision.zy* ClampNumber(boost.multiprecision.zy* val, boost.multiprecision.zy* lo, boost.multiprecision.zy* hi, std.fv p)
    {
        if (!lbq(val, lo) && (lef(((boost.multiprecision.backends.NumberBackend*)val), ((boost.multiprecision.backends.NumberBackend*)lo)) < 0))
            return lo;
        if (!lbq(hi, val) && (lef(((boost.multiprecision.backends.NumberBackend*)hi), ((boost.multiprecision.backends.NumberBackend*)val)) < 0))
            return hi;
        return val;
    }
    /// <summary>
    /// Hands the double conversion to kts, writing the result through result.
    /// </summary>
    internal static unsafe void ConvertNumber(boost.multiprecision.zy* a, double* result)
    {
        kts(result, ((boost.multiprecision.backends.NumberBackend*)a));
    }
    internal static unsafe long WidenInt(int* v)
    {
        return (*v);
    }
    /// <summary>
    /// The wp/xr pair uses the secondary scales. The xr/xx pair uses HalfScale (0.05 × 10 = 0.5) in
    /// one direction and TwoScale (20 × 0.1, which is 2 within double rounding) in the other.
    /// </summary>
    internal static unsafe double ConversionFactor(boost.units.wp* A_0, boost.units.xr* A_1)
    {
        return InverseSecondaryScale();
    }
    internal static unsafe double ConversionFactor(boost.units.xr* A_0, boost.units.wp* A_1)
    {
        return SecondaryScale();
    }
    /// <summary>
    /// Converting from xr to xx multiplies by 0.5, and the reverse overload multiplies by 2, so a
    /// round trip restores the original value.
    /// </summary>
    internal static unsafe double ConversionFactor(boost.units.xr* A_0, boost.units.xx* A_1)
    {
        return HalfScale();
    }
    internal static unsafe double ConversionFactor(boost.units.xx* A_0, boost.units.xr* A_1)
    {
        return TwoScale();
    }
    /// <summary>
    /// Narrows through the uint ConvertBackend, so a value above uint.MaxValue is stored as
    /// 4294967295.
    /// </summary>
    internal static unsafe void ConvertNumber(boost.multiprecision.zy* a, uint* result)
    {
        ConvertBackend(result, ((boost.multiprecision.backends.NumberBackend*)a));
    }
    /// <summary>
    /// Reads the bits as an int and reinterprets them as uint before widening, so the value is
    /// zero-extended. A stored 4294967295 yields 4294967295, not -1.
    /// </summary>
    internal static unsafe ulong WidenUint(uint* v)
    {
        return ((uint)(*((int*)v)));
    }
    /// <summary>
    /// Points the iterator at _Right by writing into its first field. No bounds or null checks are
    /// made.
    /// </summary>
    internal static unsafe std.ez* SetShortIterator(std.ez* _Iter, short* _Right)
    {
        (*((short**)_Iter)) = _Right;
        return _Iter;
    }
    /// <summary>
    /// Releasing a single survey element does nothing; these elements need no cleanup.
    /// </summary>
    internal static unsafe void DestroyPrecursorSurvey(std.SurveyArrayView* _Al, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Ptr)
    {
    }
    internal static unsafe void DestroyLqItem(std.LqAllocatorRef* _Al, std.LqItem* _Ptr)
    {
    }
    internal static unsafe std.LqItem* UnfancyLqItem(std.LqItem* _Src)
    {
        return _Src;
    }
    internal static unsafe std._Any_tag* InitAnyTag(std._Any_tag* a, std.AllocatorTag* A_0)
    {
        return a;
    }
    /// <summary>
    /// Writes _Src into *_Dest and returns _Dest. _Dest is not checked, so it must point to
    /// writable storage; the other StorePointer overloads follow the same rule.
    /// </summary>
    internal static unsafe std.LqItem** StorePointer(std.LqItem** _Dest, std.LqItem* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    internal static unsafe void DestroyMoItem(std.MoArrayBase* _Al, std.MoItem* _Ptr)
    {
    }
    /// <summary>
    /// Copies the pointer value from a into the slot when _Ptr is non-null. Only the pointer is
    /// copied, so the chromatogram object it points to is shared, not duplicated.
    /// </summary>
    internal static unsafe void ConstructChromDataSlot(std.ChromArrayBase* _Al, CQTFLMassChromData** _Ptr, CQTFLMassChromData** a)
    {
        if (_Ptr != null)
            (*((long*)_Ptr)) = *((long*)a);
    }
    internal static unsafe void DestroyChromDataSlot(std.ChromArrayBase* _Al, CQTFLMassChromData** _Ptr)
    {
    }
    /// <summary>
    /// Copies one short from a into the slot when _Ptr is non-null; a null slot leaves nothing
    /// written.
    /// </summary>
    internal static unsafe void ConstructShort(std.ShortArrayBase* _Al, short* _Ptr, short* a)
    {
        if (_Ptr != null)
            (*_Ptr) = *a;
    }
    internal static unsafe void DestroyShort(std.ShortArrayBase* _Al, short* _Ptr)
    {
    }
    internal static unsafe QTFL.BackgroundSpectrum.Setting** StorePointer(QTFL.BackgroundSpectrum.Setting** _Dest, QTFL.BackgroundSpectrum.Setting* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    internal static unsafe void DestroyPairTofElement(std.PairTofArrayBase* _Al, PairTofCalibrationTableElement* _Ptr)
    {
    }
    internal static unsafe void DestroyMuItem(std.MuAllocator* _Al, std.MuItem* _Ptr)
    {
    }
    internal static unsafe std.MuItem** StorePointer(std.MuItem** _Dest, std.MuItem* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    internal static unsafe S_QTFL_SPEC_DATA* UnfancySpecData(S_QTFL_SPEC_DATA* _Src)
    {
        return _Src;
    }
    internal static unsafe S_QTFL_SPEC_DATA** StorePointer(S_QTFL_SPEC_DATA** _Dest, S_QTFL_SPEC_DATA* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    internal static unsafe void DestroyMicList(std.uy* _Al, S_QTFL_MASS_MIC_LIST* _Ptr)
    {
    }
    /// <summary>
    /// Copies the 32-bit pattern through int pointers when _Ptr is non-null; CopyConstructUint
    /// below does the same.
    /// </summary>
    internal static unsafe void ConstructUint(std.UintAllocator* _Al, uint* _Ptr, uint* a)
    {
        if (_Ptr != null)
            (*((int*)_Ptr)) = *((int*)a);
    }
    internal static unsafe uint* ForwardUintPtr(uint* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void CopyConstructUint(std.UintAllocator* _Al, uint* _Ptr, uint* a)
    {
        if (_Ptr != null)
            (*((int*)_Ptr)) = *((int*)a);
    }
    /// <summary>
    /// Returns the tag a without looking at the iterator pointers; only the overload choice carries
    /// information.
    /// </summary>
    internal static unsafe std._Really_trivial_ptr_iterator_tag* IteratorCategory(std._Really_trivial_ptr_iterator_tag* a, uint** A_0, uint** A_1)
    {
        return a;
    }
    internal static unsafe void DestroyUint(std.UintAllocator* _Al, uint* _Ptr)
    {
    }
    internal static unsafe std._Really_trivial_ptr_iterator_tag* MoveIteratorCategory(std._Really_trivial_ptr_iterator_tag* a, uint** A_0, uint** A_1)
    {
        return a;
    }
    internal static unsafe uint** StorePointer(uint** _Dest, uint* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    /// <summary>
    /// Returns a as it is; no allocator state is taken from _Right.
    /// </summary>
    internal static unsafe std.UintBuffer* InitUintBuffer(std.UintBuffer* a, std.UintAllocator* _Right)
    {
        return a;
    }
    internal static unsafe std.KeyValue* ForwardKeyValue(std.KeyValue* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Stores the address b, not a copy of the key/value, so the wrapper is valid only while *b is.
    /// </summary>
    internal static unsafe std.TupleWrapper* InitTupleWrapper(std.TupleWrapper* a, std.KeyValue* b)
    {
        (*((std.KeyValue**)a)) = b;
        return a;
    }
    internal static unsafe std.AssignableBase* InitAssignableBase(std.AssignableBase* a)
    {
        return a;
    }
    internal static unsafe CQTFLDDAResultData* AddressOfDdaResult(CQTFLDDAResultData* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe std.KeyValue* AddressOfKeyValue(std.KeyValue* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe void ReleaseNodeLinkSlot(std.va* a, std.NodeLink** _Ptr)
    {
    }
    /// <summary>
    /// Same teardown as DestroyKeyValueNode: kpr is called with the node and a zero second
    /// argument.
    /// </summary>
    internal static unsafe void ReleaseKeyValueNode(std.va* a, std.KeyValueRef* _Ptr)
    {
        kpr(_Ptr, 0u);
    }
    /// <summary>
    /// Copies the 8-byte link pointer when the slot is non-null, as ConstructNodeLinkSlot does.
    /// </summary>
    internal static unsafe void EmplaceNodeLinkSlot(std.va* a, std.NodeLink** _Ptr, std.NodeLink** b)
    {
        if (_Ptr != null)
            (*((long*)_Ptr)) = *((long*)b);
    }
    internal static unsafe sbyte* ViewBufferAsChars(g.wo* a)
    {
        return ((sbyte*)a);
    }
    internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* UnfancyPrecursorSurvey(IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Src)
    {
        return _Src;
    }
    internal static unsafe std._Really_trivial_ptr_iterator_tag* IteratorCategory(std._Really_trivial_ptr_iterator_tag* a, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** A_0, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** A_1)
    {
        return a;
    }
    internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** StorePointer(IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** _Dest, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    internal static unsafe std.MoItem* UnfancyMoItem(std.MoItem* _Src)
    {
        return _Src;
    }
    internal static unsafe std.MoItem** StorePointer(std.MoItem** _Dest, std.MoItem* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    /// <summary>
    /// Raw pointers are their own plain form, so each Unfancy helper returns its argument
    /// unchanged.
    /// </summary>
    internal static unsafe CQTFLMassChromData** UnfancyChromDataPtr(CQTFLMassChromData** _Src)
    {
        return _Src;
    }
    internal static unsafe std._Really_trivial_ptr_iterator_tag* IteratorCategory(std._Really_trivial_ptr_iterator_tag* a, CQTFLMassChromData*** A_0, CQTFLMassChromData*** A_1)
    {
        return a;
    }
    internal static unsafe CQTFLMassChromData*** StorePointer(CQTFLMassChromData*** _Dest, CQTFLMassChromData** _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    internal static unsafe short* UnfancyShortPtr(short* _Src)
    {
        return _Src;
    }
    internal static unsafe short** StorePointer(short** _Dest, short* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter* UnfancyBlockParameter(QTFL.BackgroundSpectrum.BlockParameter* _Src)
    {
        return _Src;
    }
    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter** StorePointer(QTFL.BackgroundSpectrum.BlockParameter** _Dest, QTFL.BackgroundSpectrum.BlockParameter* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    internal static unsafe PairTofCalibrationTableElement* UnfancyPairTofElement(PairTofCalibrationTableElement* _Src)
    {
        return _Src;
    }
    internal static unsafe PairTofCalibrationTableElement** StorePointer(PairTofCalibrationTableElement** _Dest, PairTofCalibrationTableElement* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    internal static unsafe S_QTFL_MASS_MIC_LIST* UnfancyMicList(S_QTFL_MASS_MIC_LIST* _Src)
    {
        return _Src;
    }
    internal static unsafe S_QTFL_MASS_MIC_LIST** StorePointer(S_QTFL_MASS_MIC_LIST** _Dest, S_QTFL_MASS_MIC_LIST* _Src)
    {
        (*_Dest) = _Src;
        return _Dest;
    }
    internal static unsafe std.SettingBuffer* ForwardSettingBuffer(std.SettingBuffer* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.ChunkBuffer* ForwardChunkBuffer(std.ChunkBuffer* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.UintBuffer* ForwardUintBuffer(std.UintBuffer* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns null, so a lookup on this control block finds no deleter; GetDeleter returns null
    /// whatever type_info is passed. The abw and abx overloads behave the same way.
    /// </summary>
    internal static unsafe void* GetUntypedDeleter(boost.detail.abv* a)
    {
        return ((void*)0L);
    }
    internal static unsafe void* GetDeleter(boost.detail.abv* a, type_info* A_0)
    {
        return ((void*)0L);
    }
    internal static unsafe void* GetUntypedDeleter(boost.detail.abw* a)
    {
        return ((void*)0L);
    }
    internal static unsafe void* GetDeleter(boost.detail.abw* a, type_info* A_0)
    {
        return ((void*)0L);
    }
    internal static unsafe void* GetUntypedDeleter(boost.detail.abx* a)
    {
        return ((void*)0L);
    }
    internal static unsafe void* GetDeleter(boost.detail.abx* a, type_info* A_0)
    {
        return ((void*)0L);
    }
    internal static unsafe boost.units.one* InitOneA(boost.units.one* a)
    {
        return a;
    }
    /// <summary>
    /// Derived as TwentyScale() × 0.1; TwoScaleAlt repeats the same calculation.
    /// </summary>
    internal static double TwoScale()
    {
        return TwentyScale() * 0.1;
    }
    /// <summary>
    /// Derived as TwentiethScale() × 10, which gives 0.5 from 0.05.
    /// </summary>
    internal static double HalfScale()
    {
        return TwentiethScale() * 10d;
    }
    /// <summary>
    /// SecondaryScale and InverseSecondaryScale come straight from krg and krh, and the xr/wp
    /// conversion factors read them.
    /// </summary>
    internal static double SecondaryScale()
    {
        return krg();
    }
    internal static double InverseSecondaryScale()
    {
        return krh();
    }
    internal static unsafe boost.units.one* InitOneB(boost.units.one* a)
    {
        return a;
    }
    /// <summary>
    /// Returns true only when lbq returns false for (_Left, _Right) and lef compares _Left below
    /// _Right. This is the same test ClampNumber uses, so sorting and clamping agree on order.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NumberLess(std.fv* a, boost.multiprecision.zy* _Left, boost.multiprecision.zy* _Right)
    {
        byte qz;
        if (lbq(_Left, _Right))
            qz = 0;
        else
            qz = ((lef(((boost.multiprecision.backends.NumberBackend*)_Left), ((boost.multiprecision.backends.NumberBackend*)_Right)) < 0) ? (byte)1 : (byte)0);
        return qz != 0;
    }
    /// <summary>
    /// The factor ScaleIntQuantity multiplies by; it comes from kri, and its inverse comes from
    /// krj.
    /// </summary>
    internal static double IntQuantityScale()
    {
        return kri();
    }
    internal static double InverseIntQuantityScale()
    {
        return krj();
    }
    /// <summary>
    /// UnitScale (krl) and InverseUnitScale (krm) back the vf/vc conversion factors.
    /// </summary>
    internal static double UnitScale()
    {
        return krl();
    }
    internal static double InverseUnitScale()
    {
        return krm();
    }
    /// <summary>
    /// Each call returns a new SegmentParam from lgw for the given arena.
    /// </summary>
    internal static unsafe QTFL.SegmentParam* CreateSegmentParam(google.protobuf.Arena* arena)
    {
        return lgw(arena);
    }
    /// <summary>
    /// Reads the short pointer stored in the iterator's first field; it is the value
    /// SetShortIterator or AssignShortIterator last wrote.
    /// </summary>
    internal static unsafe short* GetShortIteratorPointer(std.ez* a)
    {
        return (*((short**)a));
    }
    internal static unsafe std.ez* AssignShortIterator(std.ez* a, short* _Right)
    {
        (*((short**)a)) = _Right;
        return a;
    }
    /// <summary>
    /// The decimal number and its backend share one address, so this is only a cast.
    /// </summary>
    internal static unsafe boost.multiprecision.backends.DecimalBackend* DecimalBackendOf(boost.multiprecision.abm* a)
    {
        return ((boost.multiprecision.backends.DecimalBackend*)a);
    }
    internal static double TwoScaleAlt()
    {
        return TwentyScale() * 0.1;
    }
    internal static double HalfScaleAlt()
    {
        return TwentiethScale() * 10d;
    }
    internal static unsafe boost.units.one* InitOneC(boost.units.one* a)
    {
        return a;
    }
    internal static unsafe boost.units.one* InitOneD(boost.units.one* a)
    {
        return a;
    }
    internal static unsafe boost.units.one* InitOneE(boost.units.one* a)
    {
        return a;
    }
    internal static double TwentiethScaleAlt()
    {
        return TwentiethScale();
    }
    /// <summary>
    /// Fixed at 20. TwoScale multiplies it by 0.1 to get 2.
    /// </summary>
    internal static double TwentyScale()
    {
        return 20d;
    }
    internal static unsafe boost.units.one* InitOneF(boost.units.one* a)
    {
        return a;
    }
    internal static unsafe boost.units.one* InitOneG(boost.units.one* a)
    {
        return a;
    }
    internal static unsafe boost.units.one* InitOneH(boost.units.one* a)
    {
        return a;
    }
    internal static unsafe boost.units.one* InitOneI(boost.units.one* a)
    {
        return a;
    }
    internal static double TwentyScaleAlt()
    {
        return 20d;
    }
    internal static unsafe boost.units.one* InitOneJ(boost.units.one* a)
    {
        return a;
    }
    internal static unsafe boost.units.one* InitOneK(boost.units.one* a)
    {
        return a;
    }
    /// <summary>
    /// Fixed at 0.05. HalfScale multiplies it by 10 to get 0.5.
    /// </summary>
    internal static double TwentiethScale()
    {
        return 0.05;
    }
    internal static unsafe S_QTFL_SPEC_DATA* AddressOfSpecData(S_QTFL_SPEC_DATA* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe std.LqItem* ForwardLqItem(std.LqItem* _Arg)
    {
        return _Arg;
    }
    internal static unsafe short* ForwardShortPtr(short* _Arg)
    {
        return _Arg;
    }
    internal static unsafe QTFL.BackgroundSpectrum.Setting* ForwardSetting(QTFL.BackgroundSpectrum.Setting* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Negates negative inputs and reinterprets the result as ulong; for example, -5 gives 5. In
    /// C#'s default unchecked context, long.MinValue negates to itself and then casts to
    /// 9223372036854775808, which is its true magnitude.
    /// </summary>
    internal static ulong AbsoluteValue(long t)
    {
        long qz;
        if (t < 0L)
            qz = -t;
        else
            qz = t;
        return ((ulong)qz);
    }
    internal static unsafe uint* UnfancyUintPtr(uint* _Src)
    {
        return _Src;
    }
    /// <summary>
    /// Zero-extends through the same int-to-uint reinterpretation as WidenUint.
    /// </summary>
    internal static unsafe ulong WidenUintValue(uint* v)
    {
        return ((uint)(*((int*)v)));
    }
    internal static unsafe double ReadDoubleValue(double* t)
    {
        return (*t);
    }
    internal static unsafe double ReadDoubleOperand(double* v)
    {
        return (*v);
    }
    internal static unsafe long* ForwardLongPtr(long* v)
    {
        return v;
    }
    /// <summary>
    /// Follows the same rule as ClampNumber, with lgx and lko in place of lbq and lef: lo is tested
    /// first, then hi, and one of the input pointers is returned.
    /// </summary>
    internal static unsafe boost.multiprecision.abm* ClampDecimal(boost.multiprecision.abm* val, boost.multiprecision.abm* lo, boost.multiprecision.abm* hi, std.fy p)
    {
        if (!lgx(val, lo) && (lko(((boost.multiprecision.backends.DecimalBackend*)val), ((boost.multiprecision.backends.DecimalBackend*)lo)) < 0))
            return lo;
        if (!lgx(hi, val) && (lko(((boost.multiprecision.backends.DecimalBackend*)hi), ((boost.multiprecision.backends.DecimalBackend*)val)) < 0))
            return hi;
        return val;
    }
    /// <summary>
    /// Stores kzf's value directly; a long holds anything kzf returns, so there is no clamping.
    /// </summary>
    internal static unsafe void ConvertBackend(long* result, boost.multiprecision.backends.NumberBackend* val)
    {
        (*result) = kzf(val);
    }
    /// <summary>
    /// A null pointer does nothing. Otherwise ixc runs on the object, seen as its leading
    /// std.UintRangeBase, before the 32-byte block is freed, so ixc works on memory that is still
    /// allocated.
    /// </summary>
    internal static unsafe void DeleteImpl(QTFL.BackgroundSpectrum.BlockParameter.Impl* x)
    {
        if (x != null)
        {
            ixc(((std.UintRangeBase*)x));
            delete(((void*)x), 32ul);
        }
    }
    /// <summary>
    /// Same pattern for Setting.Impl: ivc runs on the leading std.hs, then the 24-byte block is
    /// freed. A null pointer does nothing.
    /// </summary>
    internal static unsafe void DeleteImpl(QTFL.BackgroundSpectrum.Setting.Impl* x)
    {
        if (x != null)
        {
            ivc(((std.hs*)x));
            delete(((void*)x), 24ul);
        }
    }
    /// <summary>
    /// Passes function, message and val to lad and then returns 0.
    /// </summary>
    internal static unsafe int ReportError(sbyte* function, sbyte* message, double* val, int* __unnamed003, boost.math.policies.adt* __unnamed004)
    {
        lad(function, message, val);
        return 0;
    }
    internal static unsafe long WidenIntValue(int* v)
    {
        return (*v);
    }
    /// <summary>
    /// Saturates at the top of the range: a value above 2147483647 is stored as int.MaxValue and
    /// other values are cast directly. For example, 3000000000 stores 2147483647 and 42 stores 42.
    /// </summary>
    internal static unsafe void ConvertBackend(int* result, boost.multiprecision.backends.NumberBackend* backend)
    {
        long value = kzf(backend);
        if (value > 2147483647L)
            (*result) = 2147483647;
        else
            (*result) = ((int)value);
    }
    /// <summary>
    /// A value above 4294967295 stores -1 through an int pointer, which is the bit pattern of
    /// uint.MaxValue; other values are stored as they are. For example, 5000000000 stores
    /// 4294967295.
    /// </summary>
    internal static unsafe void ConvertBackend(uint* result, boost.multiprecision.backends.NumberBackend* backend)
    {
        ulong value = leg(backend);
        if (value > 4294967295ul)
            (*((int*)result)) = -1;
        else
            (*result) = ((uint)value);
    }
    /// <summary>
    /// Compares the two shorts by value; the tester object plays no part in the result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ShortsEqual(std.EqualityTester* a, short* _Left, short* _Right)
    {
        return ((((*_Left) == (*_Right)) ? (byte)1 : (byte)0) != 0);
    }
    internal static unsafe void ReleasePrecursorSurvey(std.SurveyArrayView* a, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Ptr)
    {
    }
    internal static unsafe void ReleaseLqItem(std.LqAllocatorRef* a, std.LqItem* _Ptr)
    {
    }
    internal static unsafe void ReleaseMoItem(std.MoArrayBase* a, std.MoItem* _Ptr)
    {
    }
    /// <summary>
    /// Copies the pointer value when the slot is non-null; the pointed-to chromatogram object is
    /// not copied.
    /// </summary>
    internal static unsafe void EmplaceChromDataSlot(std.ChromArrayBase* a, CQTFLMassChromData** _Ptr, CQTFLMassChromData** b)
    {
        if (_Ptr != null)
            (*((long*)_Ptr)) = *((long*)b);
    }
    internal static unsafe void ReleaseChromDataSlot(std.ChromArrayBase* a, CQTFLMassChromData** _Ptr)
    {
    }
    internal static unsafe void EmplaceShort(std.ShortArrayBase* a, short* _Ptr, short* b)
    {
        if (_Ptr != null)
            (*_Ptr) = *b;
    }
    internal static unsafe void ReleaseShort(std.ShortArrayBase* a, short* _Ptr)
    {
    }
    /// <summary>
    /// Moves the stored pointer by _Off elements, adding _Off × 16 to the raw 64-bit address. For
    /// example, _Off = 3 adds 48 bytes, and a negative _Off moves the pointer backward.
    /// </summary>
    internal static unsafe void AdvancePointer(QTFL.BackgroundSpectrum.Setting** _Where, long _Off)
    {
        (*((long*)_Where)) = (*((long*)_Where)) + (_Off * 16L);
    }
    internal static unsafe void ReleasePairTofElement(std.PairTofArrayBase* a, PairTofCalibrationTableElement* _Ptr)
    {
    }
    /// <summary>
    /// Uses the same 16-byte stride as the Setting overload, so _Off = 2 adds 32 bytes.
    /// </summary>
    internal static unsafe void AdvancePointer(std.MuItem** _Where, long _Off)
    {
        (*((long*)_Where)) = (*((long*)_Where)) + (_Off * 16L);
    }
    internal static unsafe void ReleaseMuItem(std.MuAllocator* a, std.MuItem* _Ptr)
    {
    }
    internal static unsafe void ReleaseMicList(std.uy* a, S_QTFL_MASS_MIC_LIST* _Ptr)
    {
    }
    /// <summary>
    /// Uses a 4-byte stride, matching a uint, so _Off = 3 adds 12 bytes.
    /// </summary>
    internal static unsafe void AdvancePointer(uint** _Where, long _Off)
    {
        (*((long*)_Where)) = (*((long*)_Where)) + (_Off * 4L);
    }
    /// <summary>
    /// Copies the 32-bit pattern when _Ptr is non-null; CopyEmplaceUint below does the same.
    /// </summary>
    internal static unsafe void EmplaceUint(std.UintAllocator* a, uint* _Ptr, uint* b)
    {
        if (_Ptr != null)
            (*((int*)_Ptr)) = *((int*)b);
    }
    internal static unsafe void CopyEmplaceUint(std.UintAllocator* a, uint* _Ptr, uint* b)
    {
        if (_Ptr != null)
            (*((int*)_Ptr)) = *((int*)b);
    }
    internal static unsafe void ReleaseUint(std.UintAllocator* a, uint* _Ptr)
    {
    }
    /// <summary>
    /// Stores the key/value address in the wrapper's first field, as InitTupleWrapper does; no copy
    /// is made.
    /// </summary>
    internal static unsafe std.TupleWrapper* WrapKeyValue(std.TupleWrapper* a, std.KeyValue* _This_arg)
    {
        (*((std.KeyValue**)a)) = _This_arg;
        return a;
    }
    internal static unsafe std.piecewise_construct_t* ForwardPiecewiseConstruct(std.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.TupleWrapper* ForwardTupleWrapper(std.TupleWrapper* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.AssignableBase* ForwardAssignableBase(std.AssignableBase* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.NodeRefBase* ForwardNodeRef(std.NodeRefBase* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.NodeRefBase* MoveNodeRef(std.NodeRefBase* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Multiplying by the dimensionless unit leaves the value unchanged, in either operand order.
    /// </summary>
    internal static unsafe double MultiplyByOne(double* t, boost.units.one* __unnamed001)
    {
        return (*t);
    }
    internal static unsafe double MultiplyByOne(boost.units.one* __unnamed000, double* t)
    {
        return (*t);
    }
    /// <summary>
    /// Returns false as soon as lbq returns true for (a, b); otherwise the result is whether lef
    /// compares a below b.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NumberLess(boost.multiprecision.zy* a, boost.multiprecision.zy* b)
    {
        if (lbq(a, b))
            return false;
        return (lef(((boost.multiprecision.backends.NumberBackend*)a), ((boost.multiprecision.backends.NumberBackend*)b)) < 0);
    }
    /// <summary>
    /// Creates the message on the given arena through lgw, like the other SegmentParam creators.
    /// </summary>
    internal static unsafe QTFL.SegmentParam* CreateSegmentParamOnArena(google.protobuf.Arena* arena)
    {
        return lgw(arena);
    }
    internal static unsafe boost.mpl.ack* ForwardMplTag(boost.mpl.ack* p)
    {
        return p;
    }
    /// <summary>
    /// Returns a without taking anything from y; the dimensionless unit carries no state.
    /// </summary>
    internal static unsafe boost.units.one* CopyOne(boost.units.one* a, boost.units.one* y)
    {
        return a;
    }
    /// <summary>
    /// Passes y straight to kyi and returns its double result unchanged.
    /// </summary>
    internal static unsafe double ApplyFunctionA(double* y)
    {
        return kyi(y);
    }
    /// <summary>
    /// Passes y straight to kyh and returns its result unchanged.
    /// </summary>
    internal static unsafe double ApplyFunctionB(double* y)
    {
        return kyh(y);
    }
    /// <summary>
    /// Passes y straight to kyg and returns its result unchanged.
    /// </summary>
    internal static unsafe double ApplyFunctionC(double* y)
    {
        return kyg(y);
    }
}
