internal unsafe partial class Module1 {
    internal static unsafe S_QTFL_SPEC_DATA** AsSpecDataPointerArray(std.MemoryBlock* self) {
        return (S_QTFL_SPEC_DATA**)self;
    }

    internal static unsafe std.NodeHeaderView* ViewAsQaPointer(std.MemoryBlock* self) {
        return (std.NodeHeaderView*)self;
    }

    internal static unsafe std.ChunkBuffer* ViewAsPwPointer(std.MemoryBlock* self) {
        return (std.ChunkBuffer*)self;
    }

    /// <summary>
    /// Stores _Parg in the first pointer-sized slot of self and returns self so calls can be
    /// chained. _Pvector is never read, so the cursor keeps no link back to any container.
    /// </summary>
    internal static unsafe std.UintCursor* AssignUintPointer(std.UintCursor* self, uint* _Parg, std._Container_base0* _Pvector) {
        *(uint**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Does the same store as AssignUintPointer; only the declared type of self differs.
    /// </summary>
    internal static unsafe std.UintCursorAlt* AssignUintPointerAlt(std.UintCursorAlt* self, uint* _Parg, std._Container_base0* _Pvector) {
        *(uint**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Returns other as it is. self and the _Al_arg tag are never read or written, so nothing is
    /// copied into self.
    /// </summary>
    internal static unsafe std.UintBuffer* PassThroughUintBuffer(std.UintBuffer* self, std.UintBuffer* other, std._Nil _Al_arg) {
        return other;
    }

    /// <summary>
    /// Returns self retyped as uint**, exactly as GetUintPointerPointer does. Dereferencing the
    /// result reads the first 8-byte field of the base as a uint pointer, so self must not be null
    /// at that point.
    /// </summary>
    internal static unsafe uint** ViewAsUintPointerPointer(std.UintBufferBase* self) {
        return (uint**)self;
    }

    internal static unsafe uint** GetUintPointerPointer(std.UintBufferBase* self) {
        return (uint**)self;
    }

    /// <summary>
    /// Returns the same address typed as a UintBufferView. No bytes are read or copied, so the view
    /// is valid only as long as self is.
    /// </summary>
    internal static unsafe std.UintBufferView* ViewAsQePointer(std.UintBufferBase* self) {
        return (std.UintBufferView*)self;
    }

    internal static unsafe std.UintBufferView* GetQePointer(std.UintBufferBase* self) {
        return (std.UintBufferView*)self;
    }

    /// <summary>
    /// Returns the base address retyped as a UintBuffer. This is the form that
    /// UninitializedFillUint and the allocate/deallocate pair below take as their receiver.
    /// </summary>
    internal static unsafe std.UintBuffer* ViewAsQbPointer(std.UintBufferBase* self) {
        return (std.UintBuffer*)self;
    }

    /// <summary>
    /// Returns at once. Neither self nor _Al_arg is read, so no memory is handed to mfg here.
    /// </summary>
    internal static unsafe void ReleaseUintBuffer(std.UintBufferBase* self, std.UintBuffer* _Al_arg) {
        return;
    }

    /// <summary>
    /// Copies exactly 8 bytes from source into self and returns self. When source and self are the
    /// same address the value is left unchanged. AssignUnitsLongValue below does the identical
    /// copy.
    /// </summary>
    internal static unsafe boost.units.UnitsLongValue* CopyUnitsLongValue(boost.units.UnitsLongValue* self, boost.units.UnitsLongValue* source) {
        *(long*)self = *(long*)source;
        return self;
    }

    internal static unsafe boost.units.UnitsLongValue* AssignUnitsLongValue(boost.units.UnitsLongValue* self, boost.units.UnitsLongValue* source) {
        *(long*)self = *(long*)source;
        return self;
    }

    /// <summary>
    /// Returns the base address typed as an array of S_QTFL_MASS_CHROMDATA pointers. Nothing is
    /// dereferenced, so a null self yields null.
    /// </summary>
    internal static unsafe CQTFLMassChromData.S_QTFL_MASS_CHROMDATA** ViewAsChromDataPointers(std.ChromDataBase* self) {
        return (CQTFLMassChromData.S_QTFL_MASS_CHROMDATA**)self;
    }

    /// <summary>
    /// Copies 4 bytes, the int-sized counterpart of AssignUnitsLongValue, and returns self.
    /// </summary>
    internal static unsafe boost.units.UnitsIntValue* AssignUnitsIntValue(boost.units.UnitsIntValue* self, boost.units.UnitsIntValue* source) {
        *(int*)self = *(int*)source;
        return self;
    }

    /// <summary>
    /// Returns true only when the 8-byte values at self and _Right match bit for bit.
    /// AssignMicListPointer stores an S_QTFL_MASS_MIC_LIST pointer in that slot, so this compares
    /// addresses, not list contents.
    /// </summary>
    internal static unsafe bool IsMicListKeyEqual(std.MicListKey* self, std.MicListKey* _Right) {
        bool ret_val = *(long*)self == *(long*)_Right;
        return ret_val;
    }

    /// <summary>
    /// Puts _Parg in the key's first slot, which IsMicListKeyEqual later compares. _Pvector is
    /// ignored.
    /// </summary>
    internal static unsafe std.MicListKey* AssignMicListPointer(std.MicListKey* self, S_QTFL_MASS_MIC_LIST* _Parg, std._Container_base0* _Pvector) {
        *(S_QTFL_MASS_MIC_LIST**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Returns self typed as a pointer to the stored list pointer. Writing through it changes what
    /// IsMicListKeyEqual sees for that key.
    /// </summary>
    internal static unsafe S_QTFL_MASS_MIC_LIST** ViewAsMicListPointerPointer(std.MicListBase* self) {
        return (S_QTFL_MASS_MIC_LIST**)self;
    }

    internal static unsafe std.MicListView* ViewAsQoPointer(std.MicListBase* self) {
        return (std.MicListView*)self;
    }

    /// <summary>
    /// Copies the 4-byte count from source into self and returns self. AssignUnitsIntCount below
    /// performs the same copy.
    /// </summary>
    internal static unsafe boost.units.UnitsIntCount* CopyUnitsIntCount(boost.units.UnitsIntCount* self, boost.units.UnitsIntCount* source) {
        *(int*)self = *(int*)source;
        return self;
    }

    internal static unsafe boost.units.UnitsIntCount* AssignUnitsIntCount(boost.units.UnitsIntCount* self, boost.units.UnitsIntCount* source) {
        *(int*)self = *(int*)source;
        return self;
    }

    /// <summary>
    /// Writes 0 into the 4-byte count and returns self. For example, a count holding 7 reads 0
    /// afterwards.
    /// </summary>
    internal static unsafe boost.units.UnitsIntCount* ZeroUnitsIntCount(boost.units.UnitsIntCount* self) {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Copies the 8-byte count from source into self and returns self.
    /// </summary>
    internal static unsafe boost.units.UnitsLongCount* CopyUnitsLongCount(boost.units.UnitsLongCount* self, boost.units.UnitsLongCount* source) {
        *(long*)self = *(long*)source;
        return self;
    }

    internal static unsafe boost.units.UnitsLongCount* AssignUnitsLongCount(boost.units.UnitsLongCount* self, boost.units.UnitsLongCount* source) {
        *(long*)self = *(long*)source;
        return self;
    }

    /// <summary>
    /// Clears all 8 bytes of the count to 0L and returns self, the 64-bit form of
    /// ZeroUnitsIntCount.
    /// </summary>
    internal static unsafe boost.units.UnitsLongCount* ZeroUnitsLongCount(boost.units.UnitsLongCount* self) {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Forwards its arguments to kgl and returns kgl's pointer unchanged. It builds a default
    /// std.cv on the stack, then passes _Dest, _Count, the value pointer and self retyped as a
    /// UintBuffer. A _Count of 0 is forwarded as it is.
    /// </summary>
    internal static unsafe uint* UninitializedFillUint(std.UintRangeBase* self, uint* _Dest, ulong _Count, uint* _Val) {
        std.cv _Al_arg = default(std.cv);
        return kgl(_Dest, _Count, _Val, (std.UintBuffer*)self, _Al_arg);
    }

    /// <summary>
    /// Unlike the casts above, this dereferences self and returns the NodeLink pointer stored in
    /// its first slot, so self must point at valid memory.
    /// </summary>
    internal static unsafe std.NodeLink* ReadNodeLink(std.NodeLinkBase* self) {
        return *(std.NodeLink**)self;
    }

    /// <summary>
    /// Swaps the two IStream pointers through the temporary r0. Only the pointers move and no COM
    /// methods are called, so each stream's reference count stays the same and ownership simply
    /// trades places. Passing the same key as both arguments leaves it unchanged.
    /// </summary>
    internal static unsafe void SwapStreamHandles(ATL.NumericKey* self, ATL.NumericKey* other) {
        IStream* r0 = *(IStream**)self;
        *(IStream**)self = *(IStream**)other;
        *(IStream**)other = r0;
        return;
    }

    /// <summary>
    /// Loads the node pointer held in self and steps 32 bytes past it, returning that address typed
    /// as a KeyValueRef. For example, a node at 0x1000 gives 0x1020. The stored pointer must be
    /// valid, since it is read before the add.
    /// </summary>
    internal static unsafe std.KeyValueRef* GetNodeRefValueOffset(std.NodeRefBase* self) {
        return (std.KeyValueRef*)(*(byte**)self + 32);
    }

    /// <summary>
    /// Uses the same 32-byte step as GetNodeRefValueOffset, but for a NodeRef. FreeNodeBlock and
    /// DeallocateNodeLink pass 72 as a node's size, so offset 32 lies inside that span.
    /// </summary>
    internal static unsafe std.KeyValueRef* GetNodeRefOffset(std.NodeRef* self) {
        return (std.KeyValueRef*)(*(byte**)self + 32);
    }

    /// <summary>
    /// Stores _Pnode in self's first slot and returns self. _Plist is ignored, so the reference
    /// carries no list pointer.
    /// </summary>
    internal static unsafe std.NodeRef* SetNodeRef(std.NodeRef* self, std.NodeLink* _Pnode, std.NodeList* _Plist) {
        *(std.NodeLink**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Returns self typed as a pointer to its stored NodeLink pointer. FreeNodeBlock reads that
    /// same slot.
    /// </summary>
    internal static unsafe std.NodeLink** ViewAsNodeLinkPointerPointer(std.NodeLinkBlock* self) {
        return (std.NodeLink**)self;
    }

    internal static unsafe std.NodeList* ViewAsNodeListPointer(std.NodeLinkBlock* self) {
        return (std.NodeList*)self;
    }

    internal static unsafe std.NodeListView* ViewAsNodeListView(std.NodeLinkBlock* self) {
        return (std.NodeListView*)self;
    }

    /// <summary>
    /// Reads the node pointer held in self and passes it to mfg with count 1 and size 72, the same
    /// arguments DeallocateNodeLink uses. self is not cleared, so it still holds the old pointer
    /// afterwards.
    /// </summary>
    internal static unsafe void FreeNodeBlock(std.NodeLinkBlock* self) {
        mfg(*(void**)self, 1uL, 72uL);
    }

    /// <summary>
    /// Writes the pointer returned by jps into result's first slot and returns result. This lets
    /// the caller receive the NodeRef through a pointer instead of by value.
    /// </summary>
    internal static unsafe std.NodeRef* ConstructNodeRefFromKeyValue(std.KeyValueBase* self, std.NodeRef* result, std.KeyValue* _Keyval) {
        *(std.NodeLink**)result = jps(self, _Keyval);
        return result;
    }

    /// <summary>
    /// Returns true only when jxe gives a negative number. Zero or a positive value gives false, so
    /// equal keys are never less than each other in either order.
    /// </summary>
    internal static unsafe bool IsKeyValueLess(std.NodeListView* self, std.KeyValue* _Left, std.KeyValue* _Right) {
        bool ret_val = jxe(_Left, _Right) < 0;
        return ret_val;
    }

    /// <summary>
    /// Returns other and ignores both self and the tag argument.
    /// </summary>
    internal static unsafe std.AllocatorTag2* PassThroughAllocatorTag(std.AllocatorTag2* self, std.AllocatorTag2* other, std._Nil _Al_arg) {
        return other;
    }

    /// <summary>
    /// Dereferences self to return the stored sbyte pointer, the slot that SetSByteString writes.
    /// </summary>
    internal static unsafe sbyte* ReadSByteString(std.CursorPointer* self) {
        return *(sbyte**)self;
    }

    /// <summary>
    /// Returns without reading either argument.
    /// </summary>
    internal static unsafe void DestroyRaAllocator(std.AllocatorRa* self, std.CharAllocator* _Al_arg) {
        return;
    }

    /// <summary>
    /// Calls maw with both keys, offset 0 and ulong.MaxValue (18446744073709551615). These two
    /// fixed numbers are the method's only contribution.
    /// </summary>
    internal static unsafe void ClearKeyValueRange(std.KeyValue* self, std.KeyValue* _Right) {
        maw(self, _Right, 0uL, 18446744073709551615uL);
    }

    /// <summary>
    /// Identity: returns _Val unchanged.
    /// </summary>
    internal static unsafe std.KeyValueRef* PassThroughKeyValueRef(std.KeyValueRef* _Val) {
        return _Val;
    }

    /// <summary>
    /// Passes _Ptr, _Count and a fixed element size of 8 to mfg. Every Deallocate method in this
    /// file follows this shape with its own element size. Each Allocate method here passes mfb the
    /// same size as its matching Deallocate.
    /// </summary>
    internal static unsafe void DeallocateMoArray(std.MoArrayView* self, std.MoItem* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 8uL);
    }

    /// <summary>
    /// Returns self typed as a pointer to its stored MoItem pointer, the first field of the block.
    /// </summary>
    internal static unsafe std.MoItem** ViewAsMoPointerPointer(std.MoBlock* self) {
        return (std.MoItem**)self;
    }

    internal static unsafe std.MoArrayView* ViewAsMoArrayView(std.MoBlock* self) {
        return (std.MoArrayView*)self;
    }

    /// <summary>
    /// Returns at once. Nothing in the block is read or released.
    /// </summary>
    internal static unsafe void DestroyMoBlock(std.MoBlock* self) {
        return;
    }

    /// <summary>
    /// Passes 8 bytes per element, one slot for each CQTFLMassChromData pointer in the array.
    /// </summary>
    internal static unsafe void DeallocateChromDataPointers(std.RgView* self, CQTFLMassChromData** _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 8uL);
    }

    internal static unsafe std.RiView* ViewAsRiFromRiBlock(std.RiBlock* self) {
        return (std.RiView*)self;
    }

    /// <summary>
    /// Gives the same view as ViewAsRiFromRiBlock. Both return self unchanged.
    /// </summary>
    internal static unsafe std.RiView* ViewAsRiFromRiBlockAlt(std.RiBlock* self) {
        return (std.RiView*)self;
    }

    internal static unsafe std.RgView* ViewAsRgFromRiBlock(std.RiBlock* self) {
        return (std.RgView*)self;
    }

    /// <summary>
    /// Empty body: the block is left untouched.
    /// </summary>
    internal static unsafe void DestroyRiBlock(std.RiBlock* self) {
        return;
    }

    internal static unsafe std.PaView* ViewAsPaFromPaBlock(std.PaBlock* self) {
        return (std.PaView*)self;
    }

    /// <summary>
    /// Returns without copying. self keeps whatever pointer it already held, and other is not read.
    /// </summary>
    internal static unsafe void AssignShortCursorNoOp(std.ShortCursor* self, std.ShortCursor* other) {
        return;
    }

    /// <summary>
    /// Stores _Parg as the cursor's short pointer and returns self. _Pvector is unused.
    /// </summary>
    internal static unsafe std.ShortCursor* AssignShortCursorFromPointer(std.ShortCursor* self, short* _Parg, std._Container_base0* _Pvector) {
        *(short**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Passes 2 bytes per short element to mfg, along with _Ptr and _Count.
    /// </summary>
    internal static unsafe void DeallocateShortArray(std.ShortArrayView* self, short* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 2uL);
    }

    internal static unsafe std.ShortArrayView* ViewAsRkFromRkBlock(std.RkBlock* self) {
        return (std.ShortArrayView*)self;
    }

    internal static unsafe void DestroyRkBlock(std.RkBlock* self) {
        return;
    }

    /// <summary>
    /// Clears the flag byte, so HasOptionalFlagSByte reports false afterwards. Only that single
    /// byte is written.
    /// </summary>
    internal static unsafe void ResetOptionalFlagSByte(boost.optional_detail.OptionalFlagSByte* self) {
        *(sbyte*)self = 0;
        return;
    }

    /// <summary>
    /// Reads the same byte as unsigned. Any nonzero value counts as set, not only 1.
    /// </summary>
    internal static unsafe bool HasOptionalFlagSByte(boost.optional_detail.OptionalFlagSByte* self) {
        return *(byte*)self != 0;
    }

    /// <summary>
    /// Passes 40 bytes per survey record, the same size DeallocateSurveyArray uses for this type.
    /// </summary>
    internal static unsafe void DeallocatePrecursorSurveys(std.PrecursorSurveyView* self, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 40uL);
    }

    internal static unsafe std.RoView* ViewAsRoFromRoBlock(std.RoBlock* self) {
        return (std.RoView*)self;
    }

    internal static unsafe std.RoView* ViewAsRoFromRoBlockAlt(std.RoBlock* self) {
        return (std.RoView*)self;
    }

    /// <summary>
    /// Returns the block's address as a PrecursorSurveyView. DeallocatePrecursorSurveys takes that
    /// view as its receiver.
    /// </summary>
    internal static unsafe std.PrecursorSurveyView* ViewAsRmFromRoBlock(std.RoBlock* self) {
        return (std.PrecursorSurveyView*)self;
    }

    /// <summary>
    /// Does nothing and returns.
    /// </summary>
    internal static unsafe void DestroyRoBlock(std.RoBlock* self) {
        return;
    }

    internal static unsafe std.PfView* ViewAsPfFromPfPcBlock(std.PfPcBlock* self) {
        return (std.PfView*)self;
    }

    /// <summary>
    /// Returns the block's address as an LqAllocator. AllocateLqArray and DeallocateLqArray take
    /// that view as their receiver.
    /// </summary>
    internal static unsafe std.LqAllocator* ViewAsPcFromPfPcBlock(std.PfPcBlock* self) {
        return (std.LqAllocator*)self;
    }

    /// <summary>
    /// Returns without copying, so self keeps its previous pointer.
    /// </summary>
    internal static unsafe void AssignLqCursorNoOp(std.LqCursor* self, std.LqCursor* other) {
        return;
    }

    /// <summary>
    /// Stores _Parg as the cursor's LqItem pointer and returns self.
    /// </summary>
    internal static unsafe std.LqCursor* AssignLqCursorFromPointer(std.LqCursor* self, std.LqItem* _Parg, std._Container_base0* _Pvector) {
        *(std.LqItem**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Returns self. _Al_arg is never read or copied.
    /// </summary>
    internal static unsafe std.LqAllocatorRef* ReturnLqAllocatorRef(std.LqAllocatorRef* self, std.LqAllocatorRef* _Al_arg) {
        return self;
    }

    /// <summary>
    /// Passes _Ptr and _Count with 8 bytes per LqItem to mfg, matching AllocateLqArray.
    /// </summary>
    internal static unsafe void DeallocateLqArray(std.LqAllocator* self, std.LqItem* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 8uL);
    }

    /// <summary>
    /// Asks mfb for _Count items of 8 bytes, with true as the third argument, and casts the result.
    /// _Count is passed on unchecked; GetLqRangeMaxSize gives the largest count whose byte total
    /// fits in 64 bits.
    /// </summary>
    internal static unsafe std.LqItem* AllocateLqArray(std.LqAllocator* self, ulong _Count) {
        return (std.LqItem*)mfb(_Count, 8uL, true);
    }

    internal static unsafe std.PfView* ViewAsPfFromPeBlock(std.PeBlock* self) {
        return (std.PfView*)self;
    }

    internal static unsafe std.LqAllocator* ViewAsPcFromPeBlock(std.PeBlock* self) {
        return (std.LqAllocator*)self;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyPeBlock(std.PeBlock* self) {
        return;
    }

    internal static unsafe std.PhView* ViewAsPhFromPhBlock(std.PhBlock* self) {
        return (std.PhView*)self;
    }

    /// <summary>
    /// No-op: neither cursor is read or written.
    /// </summary>
    internal static unsafe void AssignLjCursorNoOp(std.LjCursor* self, std.LjCursor* other) {
        return;
    }

    /// <summary>
    /// Stores _Parg as the cursor's lj pointer and returns self.
    /// </summary>
    internal static unsafe std.LjCursor* AssignLjCursorFromPointer(std.LjCursor* self, QTFL.lj* _Parg, std._Container_base0* _Pvector) {
        *(QTFL.lj**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Passes 4 bytes per lj element to mfg, as DeallocateLjArrayBase also does.
    /// </summary>
    internal static unsafe void DeallocateLjArray(std.LjArrayView* self, QTFL.lj* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 4uL);
    }

    internal static unsafe std.PhView* ViewAsPhFromPgBlock(std.PgBlock* self) {
        return (std.PhView*)self;
    }

    internal static unsafe std.LjArrayView* ViewAsRuFromPgBlock(std.PgBlock* self) {
        return (std.LjArrayView*)self;
    }

    /// <summary>
    /// Returns immediately.
    /// </summary>
    internal static unsafe void DestroyPgBlock(std.PgBlock* self) {
        return;
    }

    /// <summary>
    /// Returns the holder's own address as spec data, so the stored value is read from offset 0 of
    /// the holder.
    /// </summary>
    internal static unsafe IOModuleQTFL.QTFLLIB_S_QTFL_SPEC_DATA* ViewAsQtflSpecData(boost.optional_detail.OptionalSpecHolder* self) {
        return (IOModuleQTFL.QTFLLIB_S_QTFL_SPEC_DATA*)self;
    }

    /// <summary>
    /// Writes 0 into the flag byte, as ResetOptionalFlagSByte does for its type.
    /// </summary>
    internal static unsafe void ResetOptionalFlagSByteAlt(boost.optional_detail.OptionalFlagSByteAlt* self) {
        *(sbyte*)self = 0;
        return;
    }

    /// <summary>
    /// Any nonzero byte means set.
    /// </summary>
    internal static unsafe bool HasOptionalFlagSByteAlt(boost.optional_detail.OptionalFlagSByteAlt* self) {
        return *(byte*)self != 0;
    }

    /// <summary>
    /// Passes 16 bytes per PairTof element, the same size DeallocatePairTofArray uses.
    /// </summary>
    internal static unsafe void DeallocatePairTofElements(std.PairTofView* self, PairTofCalibrationTableElement* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 16uL);
    }

    internal static unsafe std.RzView* ViewAsRzFromRzBlock(std.RzBlock* self) {
        return (std.RzView*)self;
    }

    internal static unsafe std.RzView* ViewAsRzFromRzBlockAlt(std.RzBlock* self) {
        return (std.RzView*)self;
    }

    /// <summary>
    /// Returns the block's address as the PairTofView that DeallocatePairTofElements takes.
    /// </summary>
    internal static unsafe std.PairTofView* ViewAsRxFromRzBlock(std.RzBlock* self) {
        return (std.PairTofView*)self;
    }

    internal static unsafe std.PkView* ViewAsPkFromPkBlock(std.PkBlock* self) {
        return (std.PkView*)self;
    }

    /// <summary>
    /// Returns without copying.
    /// </summary>
    internal static unsafe void AssignEjCursorNoOp(std.EjCursor* self, std.EjCursor* other) {
        return;
    }

    /// <summary>
    /// Stores a KeyValue pointer as the cursor's position and returns self. _Pvector is unused.
    /// </summary>
    internal static unsafe std.EjCursor* AssignEjCursorFromPointer(std.EjCursor* self, std.KeyValue* _Parg, std._Container_base0* _Pvector) {
        *(std.KeyValue**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Passes 32 bytes per KeyValue element, matching DeallocateEjArrayBase.
    /// </summary>
    internal static unsafe void DeallocateEjArray(std.EjArrayView* self, std.KeyValue* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 32uL);
    }

    internal static unsafe std.EjArrayView* ViewAsSbFromSbBlock(std.SbBlock* self) {
        return (std.EjArrayView*)self;
    }

    /// <summary>
    /// Returns without touching the block.
    /// </summary>
    internal static unsafe void DestroySbBlock(std.SbBlock* self) {
        return;
    }

    /// <summary>
    /// Neither _First nor _Last is read, so no element in the range is visited.
    /// </summary>
    internal static unsafe void DestroyPrecursorRange(std.PrecursorRange* self, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _First, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Last) {
        return;
    }

    /// <summary>
    /// Returns without reading the range bounds.
    /// </summary>
    internal static unsafe void DestroyLqRange(std.LqRangeBase* self, std.LqItem* _First, std.LqItem* _Last) {
        return;
    }

    /// <summary>
    /// The value 2305843009213693951 is 2^61 − 1, which is ulong.MaxValue / 8 rounded down. It
    /// matches the 8-byte size in AllocateLqArray, so the largest count times 8 is 2^64 − 8 and
    /// still fits. GetLqAllocatorMaxSize returns the same number.
    /// </summary>
    internal static unsafe ulong GetLqRangeMaxSize(std.LqRangeBase* self) {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Returns the holder's address as an int pointer, so the int is read from offset 0.
    /// </summary>
    internal static unsafe int* ViewAsIntPointer(boost.optional_detail.OptionalIntHolder* self) {
        return (int*)self;
    }

    /// <summary>
    /// Writes 0 into the flag byte, which HasOptionalFlagSByteBeta then reports as unset.
    /// </summary>
    internal static unsafe void ResetOptionalFlagSByteBeta(boost.optional_detail.OptionalFlagSByteBeta* self) {
        *(sbyte*)self = 0;
        return;
    }

    /// <summary>
    /// Any nonzero byte reads as set.
    /// </summary>
    internal static unsafe bool HasOptionalFlagSByteBeta(boost.optional_detail.OptionalFlagSByteBeta* self) {
        return *(byte*)self != 0;
    }

    /// <summary>
    /// Passes 24 bytes per CQTFLDDAResultData, the same size DeallocateDdaResultArray uses.
    /// </summary>
    internal static unsafe void DeallocateDdaResults(std.DdaResultView* self, CQTFLDDAResultData* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 24uL);
    }

    internal static unsafe std.ShView* ViewAsShFromShBlock(std.ShBlock* self) {
        return (std.ShView*)self;
    }

    internal static unsafe std.DdaResultView* ViewAsSfFromShBlock(std.ShBlock* self) {
        return (std.DdaResultView*)self;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyShBlock(std.ShBlock* self) {
        return;
    }

    /// <summary>
    /// Passes 8 bytes per SkItem to mfg, as DeallocateSkArrayView also does.
    /// </summary>
    internal static unsafe void DeallocateSkArray(std.SkArrayBase* self, std.SkItem* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 8uL);
    }

    internal static unsafe std.SkItem** ViewAsSkPointerPointer(std.SkBlock* self) {
        return (std.SkItem**)self;
    }

    internal static unsafe std.SkArrayBase* ViewAsSiFromSkBlock(std.SkBlock* self) {
        return (std.SkArrayBase*)self;
    }

    /// <summary>
    /// Returns at once.
    /// </summary>
    internal static unsafe void DestroySkBlock(std.SkBlock* self) {
        return;
    }

    /// <summary>
    /// Returns without visiting the range.
    /// </summary>
    internal static unsafe void DestroySkRange(std.SkRangeBase* self, std.SkItem* _First, std.SkItem* _Last) {
        return;
    }

    /// <summary>
    /// Returns without visiting the range.
    /// </summary>
    internal static unsafe void DestroyLjRange(std.LjRangeBase* self, QTFL.lj* _First, QTFL.lj* _Last) {
        return;
    }

    /// <summary>
    /// Returns without visiting the range.
    /// </summary>
    internal static unsafe void DestroyMoRange(std.MoRangeBase* self, std.MoItem* _First, std.MoItem* _Last) {
        return;
    }

    /// <summary>
    /// Returns without visiting the range of chrom data pointers. The objects they point to are not
    /// touched.
    /// </summary>
    internal static unsafe void DestroyChromDataRange(std.ChromRangeBase* self, CQTFLMassChromData** _First, CQTFLMassChromData** _Last) {
        return;
    }

    internal static unsafe std.SettingBuffer* ViewAsPpFromPpBlock(std.PpBlock* self) {
        return (std.SettingBuffer*)self;
    }

    /// <summary>
    /// Returns self. The argument allocator is ignored.
    /// </summary>
    internal static unsafe std.SettingAllocator* ReturnSettingAllocator(std.SettingAllocator* self, std.SettingAllocator* _Al_arg) {
        return self;
    }

    /// <summary>
    /// Passes 16 bytes per Setting, matching AllocateSettings and DeallocateSettingArray.
    /// </summary>
    internal static unsafe void DeallocateSettings(std.SettingBuffer* self, QTFL.BackgroundSpectrum.Setting* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 16uL);
    }

    /// <summary>
    /// Asks mfb for _Count Settings of 16 bytes each, with true as the third argument. The count is
    /// not compared against GetSettingRangeMaxSize here.
    /// </summary>
    internal static unsafe QTFL.BackgroundSpectrum.Setting* AllocateSettings(std.SettingBuffer* self, ulong _Count) {
        return (QTFL.BackgroundSpectrum.Setting*)mfb(_Count, 16uL, true);
    }

    internal static unsafe std.SqView* ViewAsSqFromSqBlock(std.SqBlock* self) {
        return (std.SqView*)self;
    }

    internal static unsafe std.SqView* ViewAsSqFromSqBlockAlt(std.SqBlock* self) {
        return (std.SqView*)self;
    }

    internal static unsafe std.SettingBuffer* ViewAsPpFromSqBlock(std.SqBlock* self) {
        return (std.SettingBuffer*)self;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroySqBlock(std.SqBlock* self) {
        return;
    }

    /// <summary>
    /// The value 1152921504606846975 is 2^60 − 1, which is ulong.MaxValue / 16. Multiplied by the
    /// 16-byte Setting size it gives 2^64 − 16, which still fits in a ulong.
    /// </summary>
    internal static unsafe ulong GetSettingRangeMaxSize(std.SettingRangeBase* self) {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// Passes 16 bytes per BlockParameter, as DeallocateBlockParamArray also does.
    /// </summary>
    internal static unsafe void DeallocateBlockParameters(std.BlockParameterView* self, QTFL.BackgroundSpectrum.BlockParameter* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 16uL);
    }

    internal static unsafe std.StView* ViewAsStFromStBlock(std.StBlock* self) {
        return (std.StView*)self;
    }

    internal static unsafe std.StView* ViewAsStFromStBlockAlt(std.StBlock* self) {
        return (std.StView*)self;
    }

    internal static unsafe std.BlockParameterView* ViewAsSrFromStBlock(std.StBlock* self) {
        return (std.BlockParameterView*)self;
    }

    internal static unsafe std.MuBuffer* ViewAsPtFromSxBlock(std.SxBlock* self) {
        return (std.MuBuffer*)self;
    }

    internal static unsafe std.MuBuffer* ViewAsPtFromSxBlockAlt(std.SxBlock* self) {
        return (std.MuBuffer*)self;
    }

    /// <summary>
    /// Returns self. _Al_arg is not read.
    /// </summary>
    internal static unsafe std.MuAllocator* ReturnMuAllocator(std.MuAllocator* self, std.MuAllocator* _Al_arg) {
        return self;
    }

    /// <summary>
    /// Passes 16 bytes per MuItem, matching AllocateMuArray and AllocateMuArrayAlt.
    /// </summary>
    internal static unsafe void DeallocateMuArray(std.MuBuffer* self, std.MuItem* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 16uL);
    }

    /// <summary>
    /// Asks mfb for _Count items of 16 bytes, with true as the third argument.
    /// </summary>
    internal static unsafe std.MuItem* AllocateMuArray(std.MuBuffer* self, ulong _Count) {
        return (std.MuItem*)mfb(_Count, 16uL, true);
    }

    internal static unsafe std.SxView* ViewAsSxFromSxCursor(std.SxCursor* self) {
        return (std.SxView*)self;
    }

    internal static unsafe std.SxView* ViewAsSxFromSxCursorAlt(std.SxCursor* self) {
        return (std.SxView*)self;
    }

    /// <summary>
    /// Returns without copying. self stays as it was.
    /// </summary>
    internal static unsafe void AssignSxCursorNoOp(std.SxCursor* self, std.SxCursor* _Right) {
        return;
    }

    /// <summary>
    /// Returns immediately.
    /// </summary>
    internal static unsafe void DestroySxCursor(std.SxCursor* self) {
        return;
    }

    /// <summary>
    /// Returns without reading _First or _Last.
    /// </summary>
    internal static unsafe void DestroyMuRange(std.MuRangeBase* self, std.MuItem* _First, std.MuItem* _Last) {
        return;
    }

    /// <summary>
    /// Uses the same bound as GetSettingRangeMaxSize, because MuItem is also allocated at 16 bytes:
    /// (2^60 − 1) × 16 fits in a ulong.
    /// </summary>
    internal static unsafe ulong GetMuRangeMaxSize(std.MuRangeBase* self) {
        return 1152921504606846975uL;
    }

    internal static unsafe std.NodeHeaderView* ViewAsQaFromQaBlock(std.QaBlock* self) {
        return (std.NodeHeaderView*)self;
    }

    internal static unsafe std.ChunkBuffer* ViewAsPwFromQaBlock(std.QaBlock* self) {
        return (std.ChunkBuffer*)self;
    }

    /// <summary>
    /// Returns without copying.
    /// </summary>
    internal static unsafe void AssignMvCursorNoOp(std.MvCursor* self, std.MvCursor* other) {
        return;
    }

    /// <summary>
    /// Returns self. The argument allocator is ignored.
    /// </summary>
    internal static unsafe std.SpecDataAllocator* ReturnSpecDataAllocator(std.SpecDataAllocator* self, std.SpecDataAllocator* _Al_arg) {
        return self;
    }

    /// <summary>
    /// Passes 24 bytes per S_QTFL_SPEC_DATA, matching AllocateSpecData and DeallocateSpecDataArray.
    /// </summary>
    internal static unsafe void DeallocateSpecData(std.ChunkBuffer* self, S_QTFL_SPEC_DATA* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 24uL);
    }

    /// <summary>
    /// Asks mfb for _Count records of 24 bytes, with true as the third argument.
    /// GetSpecDataRangeMaxSize gives the largest count for which that product fits.
    /// </summary>
    internal static unsafe S_QTFL_SPEC_DATA* AllocateSpecData(std.ChunkBuffer* self, ulong _Count) {
        return (S_QTFL_SPEC_DATA*)mfb(_Count, 24uL, true);
    }

    internal static unsafe std.NodeHeaderView* ViewAsQaFromMemoryBlock(std.MemoryBlock* self) {
        return (std.NodeHeaderView*)self;
    }

    internal static unsafe std.ChunkBuffer* ViewAsPwFromMemoryBlock(std.MemoryBlock* self) {
        return (std.ChunkBuffer*)self;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyMemoryBlock(std.MemoryBlock* self) {
        return;
    }

    internal static unsafe std.UintBufferView* ViewAsQeFromQbGroupBlock(std.QbGroupBlock* self) {
        return (std.UintBufferView*)self;
    }

    internal static unsafe std.UintBufferView* ViewAsQeFromQbGroupBlockAlt(std.QbGroupBlock* self) {
        return (std.UintBufferView*)self;
    }

    internal static unsafe std.UintBuffer* ViewAsQbFromQbGroupBlock(std.QbGroupBlock* self) {
        return (std.UintBuffer*)self;
    }

    /// <summary>
    /// Returns self without reading _Al_arg.
    /// </summary>
    internal static unsafe std.UintAllocator* ReturnUintAllocator(std.UintAllocator* self, std.UintAllocator* _Al_arg) {
        return self;
    }

    /// <summary>
    /// Passes 4 bytes per uint to mfg.
    /// </summary>
    internal static unsafe void DeallocateUintArray(std.UintBuffer* self, uint* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 4uL);
    }

    /// <summary>
    /// Asks mfb for _Count uints of 4 bytes, with true as the third argument.
    /// </summary>
    internal static unsafe uint* AllocateUintArray(std.UintBuffer* self, ulong _Count) {
        return (uint*)mfb(_Count, 4uL, true);
    }

    internal static unsafe std.UintBuffer* ViewAsQbFromUintBufferBase(std.UintBufferBase* self) {
        return (std.UintBuffer*)self;
    }

    /// <summary>
    /// Returns at once.
    /// </summary>
    internal static unsafe void DestroyUintBufferBase(std.UintBufferBase* self) {
        return;
    }

    /// <summary>
    /// Returns without visiting the range.
    /// </summary>
    internal static unsafe void DestroySpecDataRange(std.SpecDataRangeBase* self, S_QTFL_SPEC_DATA* _First, S_QTFL_SPEC_DATA* _Last) {
        return;
    }

    /// <summary>
    /// The value 768614336404564650 is ulong.MaxValue / 24 rounded down. Times 24 it gives
    /// 18446744073709551600, which is 15 below ulong.MaxValue, so AllocateSpecData's 24-byte
    /// product cannot overflow at that count.
    /// </summary>
    internal static unsafe ulong GetSpecDataRangeMaxSize(std.SpecDataRangeBase* self) {
        return 768614336404564650uL;
    }

    /// <summary>
    /// Passes 12 bytes per S_QTFL_MASS_CHROMDATA element, a different size from the 8-byte pointer
    /// arrays above.
    /// </summary>
    internal static unsafe void DeallocateMassChromData(std.MassChromDataView* self, CQTFLMassChromData.S_QTFL_MASS_CHROMDATA* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 12uL);
    }

    internal static unsafe CQTFLMassChromData.S_QTFL_MASS_CHROMDATA** ViewAsChromDataPointerPointer(std.ChromDataBase* self) {
        return (CQTFLMassChromData.S_QTFL_MASS_CHROMDATA**)self;
    }

    internal static unsafe std.TkView* ViewAsTkFromChromDataBase(std.ChromDataBase* self) {
        return (std.TkView*)self;
    }

    internal static unsafe std.MassChromDataView* ViewAsTiFromChromDataBase(std.ChromDataBase* self) {
        return (std.MassChromDataView*)self;
    }

    /// <summary>
    /// Returns immediately.
    /// </summary>
    internal static unsafe void DestroyChromDataBase(std.ChromDataBase* self) {
        return;
    }

    /// <summary>
    /// Returns without visiting the elements.
    /// </summary>
    internal static unsafe void DestroyChromDataElements(std.ChromDataRangeBase* self, CQTFLMassChromData.S_QTFL_MASS_CHROMDATA* _First, CQTFLMassChromData.S_QTFL_MASS_CHROMDATA* _Last) {
        return;
    }

    internal static unsafe std.MicListView* ViewAsQoFromQoBlock(std.QoBlock* self) {
        return (std.MicListView*)self;
    }

    /// <summary>
    /// Returns without copying, so self keeps its stored list pointer.
    /// </summary>
    internal static unsafe void AssignMicListKeyNoOp(std.MicListKey* self, std.MicListKey* other) {
        return;
    }

    /// <summary>
    /// Passes 8 bytes per S_QTFL_MASS_MIC_LIST element to mfg.
    /// </summary>
    internal static unsafe void DeallocateMicList(std.MicListView2* self, S_QTFL_MASS_MIC_LIST* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 8uL);
    }

    internal static unsafe S_QTFL_MASS_MIC_LIST** ViewAsMicListPointerPointerAlt(std.MicListBase* self) {
        return (S_QTFL_MASS_MIC_LIST**)self;
    }

    internal static unsafe std.MicListView2* ViewAsTnFromMicListBase(std.MicListBase* self) {
        return (std.MicListView2*)self;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyMicListBase(std.MicListBase* self) {
        return;
    }

    /// <summary>
    /// Returns without visiting the range.
    /// </summary>
    internal static unsafe void DestroyMicListRange(std.MicListRangeBase* self, S_QTFL_MASS_MIC_LIST* _First, S_QTFL_MASS_MIC_LIST* _Last) {
        return;
    }

    /// <summary>
    /// Returns without visiting the range.
    /// </summary>
    internal static unsafe void DestroyUintRange(std.UintRangeBase* self, uint* _First, uint* _Last) {
        return;
    }

    /// <summary>
    /// The value 4611686018427387903 is 2^62 − 1, which is ulong.MaxValue / 4. It matches the
    /// 4-byte uint size in AllocateUintArray, so that count times 4 still fits in a ulong.
    /// </summary>
    internal static unsafe ulong GetUintRangeMaxSize(std.UintRangeBase* self) {
        return 4611686018427387903uL;
    }

    /// <summary>
    /// Stores _Pnode in self's first slot and returns self. _Plist is ignored, as in SetNodeRef.
    /// </summary>
    internal static unsafe std.NodeLinkBase* SetNodeLink(std.NodeLinkBase* self, std.NodeLink* _Pnode, std.NodeList* _Plist) {
        *(std.NodeLink**)self = _Pnode;
        return self;
    }

    internal static unsafe std.TrView* ViewAsTrFromTrBlock(std.TrBlock* self) {
        return (std.TrView*)self;
    }

    internal static unsafe std.NodeListView* ViewAsQuFromTrBlock(std.TrBlock* self) {
        return (std.NodeListView*)self;
    }

    /// <summary>
    /// Returns a TrView's address typed as a NodeList. No fields are read.
    /// </summary>
    internal static unsafe std.NodeList* ViewAsQsFromTrView(std.TrView* self) {
        return (std.NodeList*)self;
    }

    /// <summary>
    /// Uses the same 32-byte step past the stored node pointer as GetNodeRefValueOffset, so the
    /// node pointer must be valid.
    /// </summary>
    internal static unsafe std.KeyValueRef* GetNodeRefValueOffsetAlt(std.NodeRefBase* self) {
        return (std.KeyValueRef*)(*(byte**)self + 32);
    }

    internal static unsafe std.NodeLink** ViewAsNodeLinkPointerPointerAlt(std.NodeLinkBlock* self) {
        return (std.NodeLink**)self;
    }

    /// <summary>
    /// Passes the given node to mfg with count 1 and size 72. Unlike FreeNodeBlock, the pointer
    /// comes from the argument and not from self.
    /// </summary>
    internal static unsafe void DeallocateNodeLink(std.NodeLinkBlock* self, std.NodeLink* _Pnode) {
        mfg((void*)_Pnode, 1uL, 72uL);
    }

    /// <summary>
    /// Returns _Val retyped as a KeyValue. self is unused.
    /// </summary>
    internal static unsafe std.KeyValue* CastKeyValueRefToKeyValue(std.KeyValueBase* self, std.KeyValueRef* _Val) {
        return (std.KeyValue*)_Val;
    }

    /// <summary>
    /// Copies 8 bytes from self into target, the reverse of the source-to-self direction used by
    /// the Copy methods above, and returns target.
    /// </summary>
    internal static unsafe std.NodeRefBase* CopyKeyValueBaseToNodeRef(std.KeyValueBase* self, std.NodeRefBase* target) {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Returns self and ignores _Al_arg.
    /// </summary>
    internal static unsafe std.TtAllocator* ReturnTtAllocator(std.TtAllocator* self, std.TtAllocator* _Al_arg) {
        return self;
    }

    /// <summary>
    /// Returns true when the 8-byte cursor values differ. Two cursors at the same address compare
    /// equal, so this returns false for them.
    /// </summary>
    internal static unsafe bool IsForwardCursorNotEqual(std.ForwardCursor* self, std.ForwardCursor* _Right) {
        bool ret_val = !(*(long*)self == *(long*)_Right);
        return ret_val;
    }

    /// <summary>
    /// Advances the stored sbyte pointer by one byte in place and returns self. For example, a
    /// cursor at 0x2000 moves to 0x2001. There is no end check; loops stop by comparing with
    /// IsForwardCursorNotEqual.
    /// </summary>
    internal static unsafe std.ForwardCursor* IncrementForwardCursor(std.ForwardCursor* self) {
        ++*(sbyte**)self;
        return self;
    }

    /// <summary>
    /// Returns the current sbyte pointer without moving the cursor.
    /// </summary>
    internal static unsafe sbyte* ReadForwardCursor(std.ForwardCursor* self) {
        return *(sbyte**)self;
    }

    /// <summary>
    /// Stores _Parg as the string pointer, which ReadSByteString returns, and returns self.
    /// _Pstring is unused.
    /// </summary>
    internal static unsafe std.CursorPointer* SetSByteString(std.CursorPointer* self, sbyte* _Parg, std._Container_base0* _Pstring) {
        *(sbyte**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Identity: returns _Val, and self is ignored.
    /// </summary>
    internal static unsafe sbyte* PassThroughSByte(std.CharAllocator* self, sbyte* _Val) {
        return _Val;
    }

    internal static unsafe sbyte* PassThroughSBytePointer(sbyte* _Val) {
        return _Val;
    }

    internal static unsafe std.MoArrayView* ViewAsReFromReBlock(std.ReBlock* self) {
        return (std.MoArrayView*)self;
    }

    internal static unsafe std.MoView* ViewAsTyFromMoBlock(std.MoBlock* self) {
        return (std.MoView*)self;
    }

    internal static unsafe std.RiView* ViewAsRiFromRiGroupBlock(std.RiGroupBlock* self) {
        return (std.RiView*)self;
    }

    internal static unsafe std.RiView* ViewAsRiFromRiGroupBlockAlt(std.RiGroupBlock* self) {
        return (std.RiView*)self;
    }

    internal static unsafe std.RgView* ViewAsRgFromRiGroupBlock(std.RiGroupBlock* self) {
        return (std.RgView*)self;
    }

    internal static unsafe std.ShortArrayView* ViewAsRkFromPaBlock(std.PaBlock* self) {
        return (std.ShortArrayView*)self;
    }

    /// <summary>
    /// Returns the holder's address as a short pointer. ViewAsShortPointerAlt gives the same
    /// address.
    /// </summary>
    internal static unsafe short* ViewAsShortPointer(boost.optional_detail.OptionalShortHolder* self) {
        return (short*)self;
    }

    internal static unsafe short* ViewAsShortPointerAlt(boost.optional_detail.OptionalShortHolder* self) {
        return (short*)self;
    }

    /// <summary>
    /// Returns the same address untyped, for callers that need a raw void pointer to the held
    /// value.
    /// </summary>
    internal static unsafe void* ViewAsVoidPointer(boost.optional_detail.OptionalShortHolder* self) {
        return (void*)self;
    }

    internal static unsafe std.RoView* ViewAsRoFromRoGroupBlock(std.RoGroupBlock* self) {
        return (std.RoView*)self;
    }

    internal static unsafe std.RoView* ViewAsRoFromRoGroupBlockAlt(std.RoGroupBlock* self) {
        return (std.RoView*)self;
    }

    internal static unsafe std.PrecursorSurveyView* ViewAsRmFromRoGroupBlock(std.RoGroupBlock* self) {
        return (std.PrecursorSurveyView*)self;
    }

    internal static unsafe std.PfView* ViewAsPfFromPfPcBlockAlt(std.PfPcBlock* self) {
        return (std.PfView*)self;
    }

    internal static unsafe std.LqAllocator* ViewAsPcFromPfPcBlockAlt(std.PfPcBlock* self) {
        return (std.LqAllocator*)self;
    }

    /// <summary>
    /// Returns the same bound as GetLqRangeMaxSize. The nil argument is ignored.
    /// </summary>
    internal static unsafe ulong GetLqAllocatorMaxSize(std.LqAllocator* self, std._Nil nil) {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Returns the holder's address typed as an LqRangeBase.
    /// </summary>
    internal static unsafe std.LqRangeBase* ViewAsMaFromOptionalMa(boost.optional_detail.OptionalMaHolder* self) {
        return (std.LqRangeBase*)self;
    }

    internal static unsafe void* ViewAsVoidPointerOptionalMa(boost.optional_detail.OptionalMaHolder* self) {
        return (void*)self;
    }

    internal static unsafe std.PhView* ViewAsPhFromPhBlockAlt(std.PhBlock* self) {
        return (std.PhView*)self;
    }

    internal static unsafe std.LjArrayView* ViewAsRuFromPhBlock(std.PhBlock* self) {
        return (std.LjArrayView*)self;
    }

    internal static unsafe IOModuleQTFL.QTFLLIB_S_QTFL_SPEC_DATA* ViewAsQtflSpecDataAlt(boost.optional_detail.OptionalSpecHolder* self) {
        return (IOModuleQTFL.QTFLLIB_S_QTFL_SPEC_DATA*)self;
    }

    /// <summary>
    /// Returns the holder's address untyped. It is the same address ViewAsQtflSpecData returns.
    /// </summary>
    internal static unsafe void* ViewAsVoidPointerSpecHolder(boost.optional_detail.OptionalSpecHolder* self) {
        return (void*)self;
    }

    internal static unsafe std.RzView* ViewAsRzFromRzGroupBlock(std.RzGroupBlock* self) {
        return (std.RzView*)self;
    }

    internal static unsafe std.RzView* ViewAsRzFromRzGroupBlockAlt(std.RzGroupBlock* self) {
        return (std.RzView*)self;
    }

    internal static unsafe std.PairTofView* ViewAsRxFromRzGroupBlock(std.RzGroupBlock* self) {
        return (std.PairTofView*)self;
    }

    internal static unsafe std.EjArrayView* ViewAsSbFromPkBlock(std.PkBlock* self) {
        return (std.EjArrayView*)self;
    }

    /// <summary>
    /// Passes 40 bytes per survey record, as DeallocatePrecursorSurveys also does.
    /// </summary>
    internal static unsafe void DeallocateSurveyArray(std.SurveyArrayView* self, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 40uL);
    }

    /// <summary>
    /// Asks mfb for _Count items of 8 bytes, the same request as AllocateLqArray but from an
    /// LqAllocatorRef receiver.
    /// </summary>
    internal static unsafe std.LqItem* AllocateLqArrayRef(std.LqAllocatorRef* self, ulong _Count) {
        return (std.LqItem*)mfb(_Count, 8uL, true);
    }

    /// <summary>
    /// Passes 8 bytes per LqItem, matching AllocateLqArrayRef.
    /// </summary>
    internal static unsafe void DeallocateLqArrayRef(std.LqAllocatorRef* self, std.LqItem* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 8uL);
    }

    /// <summary>
    /// Returns self. other is not read, so nothing is assigned.
    /// </summary>
    internal static unsafe std.LqAllocatorRef* AssignLqAllocatorRef(std.LqAllocatorRef* self, std.LqAllocatorRef* other) {
        return self;
    }

    internal static unsafe int* ViewAsIntPointerAlt(boost.optional_detail.OptionalIntHolder* self) {
        return (int*)self;
    }

    internal static unsafe int* ViewAsIntPointerHolder(boost.optional_detail.OptionalIntHolder* self) {
        return (int*)self;
    }

    /// <summary>
    /// Returns the int holder's address untyped.
    /// </summary>
    internal static unsafe void* ViewAsVoidPointerIntHolder(boost.optional_detail.OptionalIntHolder* self) {
        return (void*)self;
    }

    internal static unsafe std.ShView* ViewAsShFromShGroupBlock(std.ShGroupBlock* self) {
        return (std.ShView*)self;
    }

    internal static unsafe std.DdaResultView* ViewAsSfFromShGroupBlock(std.ShGroupBlock* self) {
        return (std.DdaResultView*)self;
    }

    internal static unsafe std.SkArrayBase* ViewAsSiFromSiGroupBlock(std.SiGroupBlock* self) {
        return (std.SkArrayBase*)self;
    }

    internal static unsafe std.UjView* ViewAsUjFromSkBlock(std.SkBlock* self) {
        return (std.UjView*)self;
    }

    /// <summary>
    /// Passes 24 bytes per DDA result, the same size as DeallocateDdaResults.
    /// </summary>
    internal static unsafe void DeallocateDdaResultArray(std.DdaArrayView* self, CQTFLDDAResultData* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 24uL);
    }

    internal static unsafe void DeallocateSkArrayView(std.SkArrayView* self, std.SkItem* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 8uL);
    }

    /// <summary>
    /// Passes 4 bytes per lj element, the same as DeallocateLjArray.
    /// </summary>
    internal static unsafe void DeallocateLjArrayBase(std.LjArrayBase* self, QTFL.lj* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 4uL);
    }

    internal static unsafe void DeallocateMoArrayBase(std.MoArrayBase* self, std.MoItem* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 8uL);
    }

    /// <summary>
    /// Passes 8 bytes per CQTFLMassChromData pointer.
    /// </summary>
    internal static unsafe void DeallocateChromArrayBase(std.ChromArrayBase* self, CQTFLMassChromData** _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 8uL);
    }

    /// <summary>
    /// Passes 2 bytes per short.
    /// </summary>
    internal static unsafe void DeallocateShortArrayBase(std.ShortArrayBase* self, short* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 2uL);
    }

    /// <summary>
    /// Passes 32 bytes per KeyValue, the same as DeallocateEjArray.
    /// </summary>
    internal static unsafe void DeallocateEjArrayBase(std.EjArrayBase* self, std.KeyValue* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 32uL);
    }

    internal static unsafe std.SqView* ViewAsSqFromPpBlock(std.PpBlock* self) {
        return (std.SqView*)self;
    }

    internal static unsafe std.SqView* ViewAsSqFromPpBlockAlt(std.PpBlock* self) {
        return (std.SqView*)self;
    }

    internal static unsafe std.SettingBuffer* ViewAsPpFromPpBlockAlt(std.PpBlock* self) {
        return (std.SettingBuffer*)self;
    }

    /// <summary>
    /// Returns the 16-byte bound used by GetSettingRangeMaxSize. The nil argument is ignored.
    /// </summary>
    internal static unsafe ulong GetSettingBufferMaxSize(std.SettingBuffer* self, std._Nil nil) {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// Asks mfb for _Count Settings of 16 bytes each, the same request as AllocateSettings.
    /// </summary>
    internal static unsafe QTFL.BackgroundSpectrum.Setting* AllocateSettingArray(std.SettingAllocator* self, ulong _Count) {
        return (QTFL.BackgroundSpectrum.Setting*)mfb(_Count, 16uL, true);
    }

    internal static unsafe void DeallocateSettingArray(std.SettingAllocator* self, QTFL.BackgroundSpectrum.Setting* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 16uL);
    }

    /// <summary>
    /// Returns self without reading other.
    /// </summary>
    internal static unsafe std.SettingAllocator* AssignSettingAllocator(std.SettingAllocator* self, std.SettingAllocator* other) {
        return self;
    }

    internal static unsafe std.StView* ViewAsStFromStGroupBlock(std.StGroupBlock* self) {
        return (std.StView*)self;
    }

    internal static unsafe std.StView* ViewAsStFromStGroupBlockAlt(std.StGroupBlock* self) {
        return (std.StView*)self;
    }

    internal static unsafe std.BlockParameterView* ViewAsSrFromStGroupBlock(std.StGroupBlock* self) {
        return (std.BlockParameterView*)self;
    }

    /// <summary>
    /// Passes 16 bytes per BlockParameter.
    /// </summary>
    internal static unsafe void DeallocateBlockParamArray(std.BlockParamArrayBase* self, QTFL.BackgroundSpectrum.BlockParameter* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 16uL);
    }

    /// <summary>
    /// Passes 16 bytes per PairTof element.
    /// </summary>
    internal static unsafe void DeallocatePairTofArray(std.PairTofArrayBase* self, PairTofCalibrationTableElement* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 16uL);
    }

    internal static unsafe std.SxView* ViewAsSxFromSxBlock(std.SxBlock* self) {
        return (std.SxView*)self;
    }

    internal static unsafe std.SxView* ViewAsSxFromSxBlockAlt(std.SxBlock* self) {
        return (std.SxView*)self;
    }

    /// <summary>
    /// Returns the same 16-byte bound as GetMuRangeMaxSize. nil is ignored.
    /// </summary>
    internal static unsafe ulong GetMuBufferMaxSize(std.MuBuffer* self, std._Nil nil) {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// Asks mfb for _Count items of 16 bytes, the same request as AllocateMuArray but from a
    /// MuAllocator receiver.
    /// </summary>
    internal static unsafe std.MuItem* AllocateMuArrayAlt(std.MuAllocator* self, ulong _Count) {
        return (std.MuItem*)mfb(_Count, 16uL, true);
    }

    internal static unsafe void DeallocateMuArrayAlt(std.MuAllocator* self, std.MuItem* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 16uL);
    }

    /// <summary>
    /// Returns self. other is ignored.
    /// </summary>
    internal static unsafe std.MuAllocator* AssignMuAllocator(std.MuAllocator* self, std.MuAllocator* other) {
        return self;
    }

    internal static unsafe std.NodeHeaderView* ViewAsQaFromQaBlockAlt(std.QaBlock* self) {
        return (std.NodeHeaderView*)self;
    }

    internal static unsafe std.ChunkBuffer* ViewAsPwFromQaBlockAlt(std.QaBlock* self) {
        return (std.ChunkBuffer*)self;
    }

    /// <summary>
    /// Returns the same 24-byte bound as GetSpecDataRangeMaxSize.
    /// </summary>
    internal static unsafe ulong GetChunkBufferMaxSize(std.ChunkBuffer* self, std._Nil nil) {
        return 768614336404564650uL;
    }

    internal static unsafe std.UintBuffer* ViewAsQbFromQbGroupBlockAlt(std.QbGroupBlock* self) {
        return (std.UintBuffer*)self;
    }

    /// <summary>
    /// Returns the same 4-byte bound as GetUintRangeMaxSize. nil is ignored.
    /// </summary>
    internal static unsafe ulong GetUintBufferMaxSize(std.UintBuffer* self, std._Nil nil) {
        return 4611686018427387903uL;
    }

    /// <summary>
    /// Asks mfb for _Count records of 24 bytes, with true as the third argument, the same request
    /// as AllocateSpecData.
    /// </summary>
    internal static unsafe S_QTFL_SPEC_DATA* AllocateSpecDataArray(std.SpecDataAllocator* self, ulong _Count) {
        return (S_QTFL_SPEC_DATA*)mfb(_Count, 24uL, true);
    }

    /// <summary>
    /// Passes 24 bytes per S_QTFL_SPEC_DATA, matching AllocateSpecDataArray.
    /// </summary>
    internal static unsafe void DeallocateSpecDataArray(std.SpecDataAllocator* self, S_QTFL_SPEC_DATA* _Ptr, ulong _Count) {
        mfg((void*)_Ptr, _Count, 24uL);
    }

}
