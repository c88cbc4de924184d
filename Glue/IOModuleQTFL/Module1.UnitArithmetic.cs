/*
 * Static helpers for unit-aware double arithmetic, two multiprecision number backends, raw pointer
 * iterators and a few native object lifetimes. The double helpers build powers by repeated
 * squaring, so y^4 comes from squaring y^2, and the A, B and plain variants give the same results.
 * Backend wrappers pass numbers through pointer casts, and the less-than tests return false when
 * EitherIsNan flags an operand. Iterator types hold a single 64-bit address that moves in 4-byte
 * uint steps; some Setting and MuItem pointers move in 16-byte steps. The class keeps no state of
 * its own: each method works only through the pointers it receives.
 */
using System.Runtime.InteropServices;
using QTFL;
using boost;
using boost.math.policies;
using boost.multiprecision;
using boost.multiprecision.backends;
using boost.multiprecision.default_ops;
using boost.multiprecision.detail;
using boost.units;
using google.protobuf;
using google.protobuf.@internal;
using std;

internal partial class Module1
{
  internal static unsafe double PowerTermA(double* y)
  {
    // Hands the same pointer on to kyf, so PowerTermA and PowerTermB give identical results.
    return kyf(y);
  }

  internal static unsafe double InversePow5A(double* y)
  {
    // Same as InversePow5B: both return 1 / y^5 through the shared InversePow5.
    return InversePow5(y);
  }

  internal static unsafe double InversePow4A(double* y)
  {
    return InversePow4(y);
  }

  internal static unsafe double IdentityA(double* y)
  {
    return *y;
  }

  internal static unsafe double ReciprocalA(double* y)
  {
    // No guard for zero: y = 0 gives positive infinity and y = -0 gives negative infinity,
    // following IEEE division.
    return 1.0 / *y;
  }

  internal static unsafe void* DeleteBlockParameterImpl(BackgroundSpectrum.BlockParameter.Impl* self, uint flags)
  {
    // Runs the teardown first; the 32-byte block is freed only when bit 0 of flags is set, so
    // flags = 0 leaves the memory with the caller.
    ixc((UintRangeBase*)self);
    if ((flags & 1) != 0)
      delete((void*)self, 32UL);
    // Returns self even when it has just been freed, so a caller that passes flags bit 0 must not
    // dereference the result.
    return (void*)self;
  }

  internal static unsafe void* DeleteSettingImpl(BackgroundSpectrum.Setting.Impl* self, uint flags)
  {
    // Same pattern as DeleteBlockParameterImpl but with ivc and a 24-byte block; flags = 1 frees,
    // flags = 0 only tears down.
    ivc((hs*)self);
    if ((flags & 1) != 0)
      delete((void*)self, 24UL);
    return (void*)self;
  }

  internal static unsafe BackgroundSpectrum.Setting* AssignSetting(BackgroundSpectrum.Setting* self, BackgroundSpectrum.Setting* other)
  {
    // kxl does the copy, and returning self lets assignments be chained.
    kxl((ht*)self, (ht*)other);
    return self;
  }

  internal static unsafe void DestroyBlockParameterImpl(BackgroundSpectrum.BlockParameter.Impl* self)
  {
    // Teardown only, with no free; the caller still owns the memory. This is
    // DeleteBlockParameterImpl with flags = 0, minus the return value.
    ixc((UintRangeBase*)self);
  }

  internal static unsafe void DestroySettingImpl(BackgroundSpectrum.Setting.Impl* self)
  {
    ivc((hs*)self);
  }

  internal static unsafe double ReciprocalB(double* y)
  {
    return 1.0 / *y;
  }

  internal static unsafe double IdentityB(double* y)
  {
    return *y;
  }

  internal static unsafe double InversePow4B(double* y)
  {
    return InversePow4(y);
  }

  internal static unsafe double InversePow5B(double* y)
  {
    return InversePow5(y);
  }

  internal static unsafe double PowerTermB(double* y)
  {
    return kyf(y);
  }

  internal static unsafe double PowerTermC(double* y)
  {
    // Unlike PowerTermA and PowerTermB, this one goes through kyg rather than kyf.
    return kyg(y);
  }

  internal static unsafe double Pow4B(double* y)
  {
    return Pow4(y);
  }

  internal static unsafe double Pow5B(double* y)
  {
    return Pow5(y);
  }

  internal static unsafe one* CopyUnit(one* self, one* other)
  {
    // Returns self unchanged; nothing is read from other.
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool InvokeLess(fy* functor, abm* _Left, abm* _Right)
  {
    // The NaN check short-circuits, so lko is never reached when either operand is flagged, and a
    // flagged value is then neither less nor greater than anything.
    return !EitherIsNan(_Left, _Right) && lko((DecimalBackend*)_Left, (DecimalBackend*)_Right) < 0L;
  }

  internal static unsafe CountIterator* InitIterator(aej* source, CountIterator* target)
  {
    *(long*)target = (long)source;
    // Stores the address of source itself as the iterator position, so GetPointer or Unwrap on
    // target later yields source reinterpreted as a uint pointer.
    return target;
  }

  internal static unsafe gb* InitIterator(adm* source, gb* target)
  {
    *(long*)target = (long)source;
    return target;
  }

  internal static unsafe NodeRef* InitNodeRef(NodeRef* self)
  {
    kyo((NodeLinkBase*)self);
    return self;
  }

  internal static unsafe NodeRef* SetNodeRef(NodeRef* self)
  {
    *(long*)self = 0L;
    return self;
  }

  internal static unsafe void FreeNode(NodeLinkBlock* self, NodeLink* _Pnode)
  {
    // Passes 1 and 72 to mfg, matching a single node of 72 bytes.
    mfg((void*) _Pnode, 1UL, 72UL);
  }

  internal static unsafe NumberBackend* GetBackend(zy* value)
  {
    return (NumberBackend*)value;
  }

  internal static unsafe double Reciprocal(double* y)
  {
    return 1.0 / *y;
  }

  internal static unsafe double Identity(double* y)
  {
    return *y;
  }

  internal static unsafe double InversePow4(double* y)
  {
    double square;
    double value = *y;
    square = value * value;
    // Squares twice instead of calling a power routine: y = 2 gives square 4, then 16, and the
    // result is 0.0625. y = 0 gives positive infinity.
    return 1.0 / (square * square);
  }

  internal static unsafe double InversePow5(double* y)
  {
    double value = *y;
    double square = value * value;
    // y = 2 gives square 4, then 4 * 4 * 2 = 32, and the result is 0.03125. A negative y keeps its
    // sign, so y = -2 gives -0.03125.
    return 1.0 / (square * square * value);
  }

  internal static unsafe double Pow4(double* y)
  {
    double square;
    double value = *y;
    square = value * value;
    // y = 3 gives square 9 and then 81. The result is never negative for a finite y.
    return square * square;
  }

  internal static unsafe double Pow5(double* y)
  {
    double value = *y;
    double square = value * value;
    // Multiplying by value once more restores the sign: y = -2 gives 16 * -2 = -32.
    return square * square * value;
  }

  internal static unsafe CountIterator* AdvanceIterator(CountIterator* self, long _Off)
  {
    *(long*)self = *(long*)self + _Off * 4L;
    return self;
  }

  internal static unsafe void InitializeBackend(NumberBackend.initializer* self)
  {
  }

  internal static unsafe NodeLinkBase* SetNodeLink(NodeLinkBase* self)
  {
    *(long*)self = 0L;
    return self;
  }

  internal static unsafe double IdentityWithUnit(double* y, one* r)
  {
    // The unit argument is never read; only the magnitude passes through.
    return *y;
  }

  internal static unsafe double Pow4WithUnit(double* y, one* r)
  {
    double square;
    double value = *y;
    square = value * value;
    return square * square;
  }

  internal static unsafe double Pow5WithUnit(double* y, one* r)
  {
    double value = *y;
    double square = value * value;
    // Same repeated squaring as Pow5; the unit pointer takes no part in the result.
    return square * square * value;
  }

  internal static unsafe double SquareWithUnit(double* y, one* r)
  {
    double value = *y;
    return value * value;
  }

  internal static unsafe double SquareTimes(double* y, double* r)
  {
    double value = *y;
    return value * value * *r;
  }

  internal static unsafe double Pow10Times(double* y, double* r)
  {
    double square;
    double fourth;
    double value = *y;
    square = value * value;
    fourth = square * square;
    // Builds r * y^10 from y^2 * y^8: y = 2 and r = 3 give square 4, fourth 16, 3 * 4 * 256 =
    // 3072.
    return *r * square * (fourth * fourth);
  }

  internal static unsafe double Multiply(double* y, double* r)
  {
    return *y * *r;
  }

  internal static unsafe double Pow5Times(double* y, double* r)
  {
    double value = *y;
    double square = value * value;
    // Gives y^5 * r: y = 2 and r = 3 give 2 * 3 * 16 = 96.
    return value * *r * (square * square);
  }

  internal static unsafe NumberBackend* ApplyNegated(NumberBackend* self, NumberBackend* v)
  {
    // kzc is bracketed by two kqw calls on self, so whatever kqw changes is applied before kzc
    // reads self and applied again afterwards; the order of the three calls matters.
    kqw(self);
    kzc(self, v);
    kqw(self);
    return self;
  }

  internal static unsafe double ValueWithUnit(double* t, one* unit)
  {
    return *t;
  }

  internal static unsafe void ConvertToUnsigned(ulong* result, NumberBackend* val)
  {
    *(long*)result = (long)leg(val);
  }

  internal static unsafe ulong* MinPointer(ulong* _Left, ulong* _Right)
  {
    // Ties go to _Left: with both at 5, the result is _Left; _Right is chosen only when it is
    // strictly smaller.
    return *_Right >= *_Left ? _Left : _Right;
  }

  internal static unsafe gb* CopyRange(gb* self, uint* _First, uint* _Last, gb _Dest)
  {
    // The copy itself is done by lfp, and self is returned so the call can be chained.
    lfp(self, _First, _Last, _Dest);
    return self;
  }

  internal static void AllocatorTagNoOp1(AllocatorTag tag)
  {
  }

  internal static unsafe gb* CopyRange(gb* self, CountIterator _First, CountIterator _Last, gb _Dest)
  {
    lfr(self, _First, _Last, _Dest);
    return self;
  }

  internal static void AllocatorTagNoOp2(AllocatorTag tag)
  {
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNan(abm* value)
  {
    // The DecimalBackend counterpart of IsNan(zy*): it treats a classification of 2 from lfs as
    // the flagged case.
    return lfs((DecimalBackend*)value) == 2;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ExceedsInt32(long* t)
  {
    // Only values above 2147483647 count, so 2147483648 gives true and any negative value gives
    // false.
    return *t > (long) int.MaxValue;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ExceedsDoubleMax(double* t)
  {
    // No finite double is larger than double.MaxValue, so this is true only for positive infinity;
    // NaN compares false.
    return *t > double.MaxValue;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ExceedsUInt32(ulong* t)
  {
    // Only values from 4294967296 upward give true.
    return *t > (ulong) uint.MaxValue;
  }

  internal static unsafe LqItem* Forward(LqItem* _Arg)
  {
    return _Arg;
  }

  internal static unsafe void AdvancePointer(BackgroundSpectrum.Setting** _Where, long _Off, random_access_iterator_tag tag)
  {
    *(long*)_Where = *(long*)_Where + _Off * 16L;
  }

  internal static unsafe BackgroundSpectrum.Setting* Forward(BackgroundSpectrum.Setting* _Arg)
  {
    return _Arg;
  }

  internal static unsafe void AdvancePointer(MuItem** _Where, long _Off, random_access_iterator_tag tag)
  {
    *(long*)_Where = *(long*)_Where + _Off * 16L;
  }

  internal static unsafe MuItem* Forward(MuItem* _Arg)
  {
    return _Arg;
  }

  internal static unsafe S_QTFL_SPEC_DATA* Forward(S_QTFL_SPEC_DATA* _Arg)
  {
    return _Arg;
  }

  internal static unsafe void AdvancePointer(uint** _Where, long _Off, random_access_iterator_tag tag)
  {
    *(long*)_Where = *(long*)_Where + _Off * 4L;
  }

  internal static unsafe TupleWrapper* InitTupleWrapper(TupleWrapper* self, _Exact_args_t tag, KeyValue* _This_arg)
  {
    *(long*)self = (long)_This_arg;
    return self;
  }

  internal static unsafe KeyValueRef* Forward(KeyValueRef* _Arg)
  {
    return _Arg;
  }

  internal static unsafe LqItem* Move(LqItem* _Arg)
  {
    return _Arg;
  }

  internal static unsafe MoItem* Forward(MoItem* _Arg)
  {
    return _Arg;
  }

  internal static unsafe BackgroundSpectrum.Setting* Move(BackgroundSpectrum.Setting* _Arg)
  {
    return _Arg;
  }

  internal static unsafe BackgroundSpectrum.BlockParameter* Forward(BackgroundSpectrum.BlockParameter* _Arg)
  {
    return _Arg;
  }

  internal static unsafe PairTofCalibrationTableElement* Forward(PairTofCalibrationTableElement* _Arg)
  {
    return _Arg;
  }

  internal static unsafe S_QTFL_MASS_MIC_LIST* Forward(S_QTFL_MASS_MIC_LIST* _Arg)
  {
    return _Arg;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool EitherIsNan(zy* left, zy* right)
  {
    // Checks both operands through lmv and reports true when either returns 2; both casts assume
    // zy and NumberBackend share a layout.
    return lmv((NumberBackend*)left) == 2 || lmv((NumberBackend*)right) == 2;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsLessNumber(NumberBackend* left, NumberBackend* right)
  {
    return lef(left, right) < 0L;
  }

  internal static unsafe SegmentParam* CreateMessage(Arena* arena, fj tag)
  {
    // Dispatches on the arena alone; see CreateSegmentParam for how null arenas are handled.
    return CreateSegmentParam(arena);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsLessChecked(abm* left, abm* right)
  {
    // Same guard as InvokeLess: a flagged operand makes the result false before lko is called.
    return !EitherIsNan(left, right) && lko((DecimalBackend*)left, (DecimalBackend*)right) < 0L;
  }

  internal static unsafe uint* Forward(uint* _Val)
  {
    return _Val;
  }

  internal static unsafe uint* Move(uint* _Val)
  {
    return _Val;
  }

  internal static unsafe double UnitDividedBy(one* unit, double* t)
  {
    // The unit factor does not take part; the result is 1 / t, so t = 4 gives 0.25.
    return 1.0 / *t;
  }

  internal static unsafe void Swap(BackgroundSpectrum.Setting.Impl** _Left, BackgroundSpectrum.Setting.Impl** _Right)
  {
    // A plain three-step exchange of the two Impl pointers; the pointed-to objects do not move.
    BackgroundSpectrum.Setting.Impl* settingImplPtr = *_Left;
    *_Left = *_Right;
    *_Right = settingImplPtr;
  }

  internal static unsafe double GetDoubleValue(afs* value)
  {
    // Reads the first 8 bytes of value as a double, so afs must begin with that double.
    return *(double*)value;
  }

  internal static unsafe afs* SelfReference(afs* value)
  {
    return value;
  }

  internal static ulong ByteLimit()
  {
    return 255UL;
  }

  internal static unsafe afx* CopyExpressionRef(abq* source, afx* target)
  {
    *(long*)target = *(long*)source;
    return target;
  }

  internal static unsafe abm* GetOperand(afx* self)
  {
    return (abm*)*(long*)self;
  }

  internal static unsafe afx* CopyExpressionRef(abp* source, afx* target)
  {
    *(long*)target = *(long*)source;
    return target;
  }

  internal static unsafe BindableIterator* InitIterator(aej* source, BindableIterator* target)
  {
    *(long*)target = (long)source;
    return target;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool NotEqual(IteratorPointer* self, IteratorPointer* _Right)
  {
    // Iterators compare by their stored address only, so two iterators over different containers
    // are equal if they hold the same address.
    return *(long*)self != *(long*)_Right;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AreEqual(IteratorPointer* self, IteratorPointer* _Right)
  {
    return *(long*)self == *(long*)_Right;
  }

  internal static unsafe uint* DataPointer(adm* self)
  {
    // DataPointer, BeginPointer and RawPointer all return the object's own address, so element
    // storage is treated as starting at offset 0.
    return (uint*) self;
  }

  internal static unsafe uint* BeginPointer(adm* self)
  {
    return (uint*) self;
  }

  internal static unsafe uint* RawPointer(adm* self)
  {
    return (uint*) self;
  }

  internal static unsafe IteratorPointer* InitIterator(adm* source, IteratorPointer* target)
  {
    *(long*)target = (long)source;
    return target;
  }

  internal static unsafe NodeRefBase* InitNodeRef(NodeRefBase* self)
  {
    // Same setup as InitNodeRef for NodeRef, done through kyo.
    kyo((NodeLinkBase*)self);
    return self;
  }

  internal static unsafe ulong MaxSize(KeyValueBase* self)
  {
    return 256204778801521550UL;
  }

  internal static unsafe DecimalBackend* GetDecimalBackend(abm* v)
  {
    return (DecimalBackend*)v;
  }

  internal static unsafe DecimalBackend* ToDecimalBackend(abm* value)
  {
    return (DecimalBackend*)value;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNonZero(uint* d)
  {
    // Any value other than 0 counts, so 1 and 4294967295 both give true.
    return *d != 0U;
  }

  internal static unsafe afx* SetOperand(afx* target, abm* operand)
  {
    *(long*)target = (long)operand;
    return target;
  }

  internal static unsafe void InitializeBackend(DecimalBackend.initializer* self)
  {
  }

  internal static unsafe IteratorPointer* RetreatIterator(IteratorPointer* self, long _Off)
  {
    *(long*)self = *(long*)self + _Off * -4L;
    return self;
  }

  internal static unsafe uint* GetPointer(IteratorPointer* self)
  {
    // Reads the stored address back out as a uint pointer; the pointer is not checked.
    return (uint*)*(long*)self;
  }

  internal static unsafe gb* RetreatIterator(gb* self, long _Off)
  {
    *(long*)self = *(long*)self + _Off * -4L;
    return self;
  }

  internal static unsafe gb* AdvanceIterator(gb* self, long _Off)
  {
    *(long*)self = *(long*)self + _Off * 4L;
    return self;
  }

  internal static unsafe uint* GetPointer(gb* self)
  {
    return (uint*)*(long*)self;
  }

  internal static unsafe ulong MaxSize(uz* self, _Nil nil)
  {
    return 256204778801521550UL;
  }

  internal static unsafe uz* GetAllocator(NodeLinkBlock* self)
  {
    return (uz*)self;
  }

  internal static unsafe NumberBackend* AssignString(NumberBackend* self, sbyte* v)
  {
    // Parsing is done by lek; self is returned for chaining.
    lek(self, v);
    return self;
  }

  internal static unsafe IteratorPointer* AdvanceIterator(IteratorPointer* self, long _Off)
  {
    *(long*)self = *(long*)self + _Off * 4L;
    return self;
  }

  internal static unsafe uz* GetAllocator(TrView* self)
  {
    return (uz*)self;
  }

  internal static unsafe ulong AllocatorMaxSize(va* _Al)
  {
    return 256204778801521550UL;
  }

  internal static unsafe ulong MaxSize(va* self)
  {
    return 256204778801521550UL;
  }

  internal static unsafe DecimalBackend* ApplyNegated(DecimalBackend* self, DecimalBackend* v)
  {
    // The decimal counterpart of ApplyNegated: lel runs between two kxt calls on self, and the
    // sequence must stay in that order.
    kxt(self);
    lel(self, v);
    kxt(self);
    return self;
  }

  internal static unsafe gb* CopyRange(gb* self, IteratorPointer _First, IteratorPointer _Last, gb _Dest)
  {
    // Four CopyRange overloads for gb destinations differ only in the iterator type of the source
    // range and in the routine that performs the copy.
    lln(self, _First, _Last, _Dest);
    return self;
  }

  internal static void AllocatorTagNoOp3(AllocatorTag tag)
  {
  }

  internal static unsafe gb* CopyRange(gb* self, gb _First, gb _Last, gb _Dest)
  {
    llo(self, _First, _Last, _Dest);
    return self;
  }

  internal static void AllocatorTagNoOp4(AllocatorTag tag)
  {
  }

  internal static void AllocatorTagNoOp5(AllocatorTag tag)
  {
  }

  internal static unsafe BindableIterator* CopyRange(BindableIterator* self, uint* _First, uint* _Last, BindableIterator _Dest)
  {
    llz(self, _First, _Last, _Dest);
    return self;
  }

  internal static void AllocatorTagNoOp6(AllocatorTag tag)
  {
  }

  internal static unsafe void CombineDecimals(DecimalBackend* t, DecimalBackend* u, DecimalBackend* v)
  {
    // CombineDecimals and CombineDecimalsAlt take the same three operands but route to different
    // routines, lmb and lmc.
    lmb(t, u, v);
  }

  internal static unsafe void CombineDecimalsAlt(DecimalBackend* t, DecimalBackend* u, DecimalBackend* v)
  {
    lmc(t, u, v);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsLessDecimal(DecimalBackend* left, DecimalBackend* right)
  {
    // Unlike IsLessChecked there is no NaN guard here; lko's result is compared with 0 directly.
    return lko(left, right) < 0L;
  }

  internal static unsafe double RaiseError(sbyte* function, sbyte* message, double* val, double* unusedValue, adt* policy)
  {
    // The error is reported through lad with function, message and val; 0.0 is returned only if
    // lad returns normally.
    lad(function, message, val);
    return 0.0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AlwaysFalse(afs* value)
  {
    return false;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool LessShort(fo* predicate, short* _Left, short* _Right)
  {
    // Orders by numeric value, so -1 comes before 0.
    return *_Left < *_Right;
  }

  internal static unsafe void Swap(short* _Left, short* _Right)
  {
    short num = *_Left;
    *_Left = *_Right;
    *_Right = num;
  }

  internal static unsafe AssignableBase* InitAssignableBase(AssignableBase* self, _Exact_args_t tag)
  {
    return self;
  }

  internal static unsafe afy* StoreKeyValuePointer(afy* self, KeyValue* _Arg)
  {
    *(long*)self = (long)_Arg;
    return self;
  }

  internal static unsafe NodeLink* PassNode(KeyValueBase* self, NodeLink* _Node, KeyValueRef* value)
  {
    return _Node;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNan(zy* value)
  {
    return lmv((NumberBackend*)value) == 2;
  }

  internal static unsafe SegmentParam* CreateSegmentParam(Arena* arena)
  {
    if (arena == null)
    {
      // With no arena, 48 bytes come from the global heap.
      SegmentParam* memory = (SegmentParam*)@new(48UL);
      bool constructed = false;
      try
      {
        // A null allocation skips construction and returns null rather than calling muw.
        SegmentParam* created = memory != null ? muw(memory) : null;
        constructed = true;
        return created;
      }
      finally
      {
        // Runs only if muw threw before constructed was set, so the raw block is freed; on success
        // ownership passes with the returned pointer.
        if (!constructed)
          delete((void*) memory, 48UL);
      }
    }
    // With an arena, memory comes from lpm; passing false keeps explicit ownership.
    void* ptr = lpm(arena, false);
    SegmentParam* segmentParamPtr = (SegmentParam*)ptr;
    bool done = false;
    try
    {
      SegmentParam* result = ptr != null ? muw((SegmentParam*)ptr) : null;
      done = true;
      return result;
    }
    finally
    {
      // Mirrors the heap branch: the memory is released through delete with ptr only when
      // construction did not finish.
      if (!done)
        delete((void*)segmentParamPtr, ptr);
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool EitherIsNan(abm* left, abm* right)
  {
    // Either operand returning 2 from lfs is enough; this is the guard behind InvokeLess and
    // IsLessChecked.
    return lfs((DecimalBackend*)left) == 2 || lfs((DecimalBackend*)right) == 2;
  }

  internal static unsafe BackgroundSpectrum.Setting.Impl** Forward(BackgroundSpectrum.Setting.Impl** _Arg)
  {
    return _Arg;
  }

  internal static ulong ByteLimitAlt()
  {
    return 255UL;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool NotEqual(CountIterator* self, CountIterator* _Right)
  {
    // Same address-only comparison as the IteratorPointer overload.
    return *(long*)self != *(long*)_Right;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AreEqual(CountIterator* self, CountIterator* _Right)
  {
    return *(long*)self == *(long*)_Right;
  }

  internal static unsafe uint* DataPointer(aej* self)
  {
    // As for adm, aej storage is read as uint data starting at the object's own address.
    return (uint*) self;
  }

  internal static unsafe uint* BeginPointer(aej* self)
  {
    return (uint*) self;
  }

  internal static unsafe uint* RawPointer(aej* self)
  {
    return (uint*) self;
  }

  internal static unsafe aai* GetOperand(agc* self)
  {
    // Reads back the operand pointer stored by SetOperand or CopyExpressionRef.
    return (aai*)*(long*)self;
  }

  internal static unsafe agc* CopyExpressionRef(aab* source, agc* target)
  {
    *(long*)target = *(long*)source;
    return target;
  }

  internal static unsafe abl* GetOperand(agd* self)
  {
    return (abl*)*(long*)self;
  }

  internal static unsafe agd* CopyExpressionRef(zz* source, agd* target)
  {
    *(long*)target = *(long*)source;
    return target;
  }

  internal static unsafe uint* Unwrap(gb* self)
  {
    // Same as GetPointer(gb*): the first 8 bytes are taken as the uint address.
    return (uint*)*(long*)self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotZero(uint* d)
  {
    return *d != 0U;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotZeroChar(sbyte* c)
  {
    // 48 is the ASCII code of '0', so only the character '0' gives false; any other byte,
    // including a terminating 0, gives true.
    return *c != 48;
  }

  internal static unsafe NumberBackend* AssignSigned(NumberBackend* self, long v)
  {
    // For a negative v the magnitude is stored first and kqw is then applied, the same call
    // ApplyNegated uses around kzc: v = -5 stores 5 and then calls kqw.
    if (v < 0L)
    {
      ksi(self, (ulong)(-v));
      kqw(self);
    }
    else
      ksi(self, (ulong)v);
    return self;
  }

  internal static unsafe CountIterator* RetreatIterator(CountIterator* self, long _Off)
  {
    *(long*)self = *(long*)self + _Off * -4L;
    return self;
  }

  internal static unsafe uint* GetPointer(CountIterator* self)
  {
    return (uint*)*(long*)self;
  }

  internal static unsafe BindableIterator* RetreatIterator(BindableIterator* self, long _Off)
  {
    *(long*)self = *(long*)self + _Off * -4L;
    return self;
  }

  internal static unsafe BindableIterator* AdvanceIterator(BindableIterator* self, long _Off)
  {
    *(long*)self = *(long*)self + _Off * 4L;
    return self;
  }

  internal static unsafe uint* GetPointer(BindableIterator* self)
  {
    return (uint*)*(long*)self;
  }

  internal static unsafe agc* SetOperand(agc* target, aai* operand)
  {
    *(long*)target = (long)operand;
    return target;
  }

  internal static unsafe agd* SetOperand(agd* target, abl* operand)
  {
    *(long*)target = (long)operand;
    return target;
  }

  internal static unsafe uint* Unwrap(IteratorPointer* self)
  {
    return (uint*)*(long*)self;
  }

  internal static unsafe DecimalBackend* AssignDecimalString(DecimalBackend* self, sbyte* v)
  {
    lkr(self, v);
    return self;
  }

  internal static unsafe long Distance(ForwardCursor* self, ForwardCursor* _Right)
  {
    // Returns the raw difference of the two stored values, with no division by an element size.
    return *(long*)self - *(long*)_Right;
  }

  internal static unsafe AllocatorAgh* CopyAllocator(ElementRange* self, AllocatorAgh* target)
  {
    return target;
  }

  internal static unsafe int TranslateOpenMode(age* self, int _Mode)
  {
    // Bit 0 clear starts from 4, set starts from 0; bit 1 clear adds 2, bit 3 adds 8 and bit 2
    // adds 16. _Mode = 1 gives 0 | 2 = 2, _Mode = 3 gives 0, _Mode = 2 gives 4, and _Mode = 8
    // gives 4 | 2 | 8 = 14.
    int num = (_Mode & 1) != 0 ? 0 : 4;
    if ((_Mode & 2) == 0)
      num |= 2;
    if ((_Mode & 8) != 0)
      num |= 8;
    if ((_Mode & 4) != 0)
      num |= 16;
    return num;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsLessThanNative(ElementRange* _Left, sbyte* _Right)
  {
    // The comparison is done by jxg.
    return jxg(_Left, _Right);
  }

  internal static unsafe BindableIterator* CopyRange(BindableIterator* self, CountIterator _First, CountIterator _Last, BindableIterator _Dest)
  {
    // BindableIterator destinations get the same set of overloads as gb, with lou and lov doing
    // the copies.
    lou(self, _First, _Last, _Dest);
    return self;
  }

  internal static void AllocatorTagNoOp7(AllocatorTag tag)
  {
  }

  internal static unsafe BindableIterator* CopyRange(BindableIterator* self, BindableIterator _First, BindableIterator _Last, BindableIterator _Dest)
  {
    lov(self, _First, _Last, _Dest);
    return self;
  }

  internal static void AllocatorTagNoOp8(AllocatorTag tag)
  {
  }

  internal static void AllocatorTagNoOp9(AllocatorTag tag)
  {
  }

  internal static unsafe double* Forward(double* v)
  {
    return v;
  }

  internal static unsafe _Really_trivial_ptr_iterator_tag* MakeTag(_Really_trivial_ptr_iterator_tag* self, uint** first, uint** last)
  {
    return self;
  }

  internal static unsafe gb* SetPointerValue(gb* _Iter, uint* _Right)
  {
    *(long*)_Iter = (long)_Right;
    return _Iter;
  }

  internal static unsafe void CombineNumbers(NumberBackend* t, NumberBackend* u, NumberBackend* v)
  {
    lpb(t, u, v);
  }

  internal static unsafe void EvaluateTerminal(zy* target, abl* f, zy* val, terminal* tag)
  {
    // Pairs abl with lpq and aai with lpp, the same mapping InvokeFunction uses; the two must stay
    // in step.
    lpq((NumberBackend*)target, (NumberBackend*)val);
  }

  internal static unsafe void EvaluateTerminal(zy* target, aai* f, zy* val, terminal* tag)
  {
    lpp((NumberBackend*)target, (NumberBackend*)val);
  }

  internal static unsafe void Swap(uint* _Left, uint* _Right)
  {
    uint num = *_Left;
    *_Left = *_Right;
    *_Right = num;
  }

  internal static unsafe void SortThree(short* _First, short* _Mid, short* _Last, fo* _Pred)
  {
    // Sorts three shorts in place with at most three swaps. Tracing 3, 2, 1: first and mid swap to
    // 2, 3, 1; then mid and last swap to 2, 1, 3; finally first and mid swap to 1, 2, 3.
    short mid = *_Mid;
    short first = *_First;
    if (mid < first)
    {
      short swapped = mid;
      *_Mid = first;
      *_First = swapped;
    }
    short last = *_Last;
    // When last is already at least the middle, all three are in order and nothing more is done.
    if (last >= *_Mid)
      return;
    short moved = last;
    *_Last = *_Mid;
    *_Mid = moved;
    short front = *_First;
    // After the second swap, only the new middle can still be below first.
    if (moved >= front)
      return;
    *_Mid = front;
    *_First = moved;
  }

  internal static unsafe void SwapValues(short* _Left, short* _Right)
  {
    short num = *_Left;
    *_Left = *_Right;
    *_Right = num;
  }

  internal static unsafe short** Forward(short** _Arg)
  {
    return _Arg;
  }

  internal static unsafe SegmentParam* AllocateSegmentParam(Arena* arena, [MarshalAs(UnmanagedType.U1)] bool skip_explicit_ownership)
  {
    // Unlike CreateSegmentParam, this always goes through lpm and passes skip_explicit_ownership
    // through, with no separate heap path for a null arena.
    void* ptr = lpm(arena, skip_explicit_ownership);
    SegmentParam* segmentParamPtr = (SegmentParam*)ptr;
    bool done = false;
    try
    {
      SegmentParam* result = ptr != null ? muw((SegmentParam*)ptr) : null;
      done = true;
      return result;
    }
    finally
    {
      // The memory is released only if muw threw; a successful construction hands ownership to the
      // caller.
      if (!done)
        delete((void*)segmentParamPtr, ptr);
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool TryConvert(int* arg, ElementRange* result)
  {
    // The conversion is done by lna, which returns the success flag.
    return lna(arg, result);
  }

  internal static unsafe uint* Unwrap(CountIterator* self)
  {
    return (uint*)*(long*)self;
  }

  internal static unsafe uint* Unwrap(BindableIterator* self)
  {
    return (uint*)*(long*)self;
  }

  internal static unsafe void InvokeFunction(aai* function, NumberBackend* result, NumberBackend* arg)
  {
    // aai goes to lpp and abl to lpq, matching EvaluateTerminal.
    lpp(result, arg);
  }

  internal static unsafe void InvokeFunction(abl* function, NumberBackend* result, NumberBackend* arg)
  {
    lpq(result, arg);
  }

  internal static unsafe long Distance(IteratorPointer* self, IteratorPointer* _Right)
  {
    // Converts the byte difference into uint elements: 1012 - 1000 = 12, shifted right by 2 gives
    // 3.
    return *(long*)self - *(long*)_Right >> 2;
  }

  internal static unsafe gb* AssignPointer(gb* self, uint* _Right)
  {
    *(long*)self = (long)_Right;
    return self;
  }

  internal static unsafe ulong DigitBase(adm* self)
  {
    // The value is fixed and does not depend on self.
    return 10UL;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNonZeroDigit(sbyte* c)
  {
    return *c != 48;
  }

  internal static unsafe DecimalBackend* AssignDecimalSigned(DecimalBackend* self, long v)
  {
    if (v < 0L)
    {
      // Same scheme as AssignSigned, using kzi to store the magnitude and kxt for the negative
      // case: v = -7 stores 7 and then calls kxt.
      kzi(self, (ulong)(-v));
      kxt(self);
    }
    else
      kzi(self, (ulong)v);
    return self;
  }

  internal static unsafe NumberBackend* ToBackend(zy* v)
  {
    return (NumberBackend*)v;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotMaxLimb(uint* d)
  {
    // Only the exact value 99999999 gives false.
    return *d != 99999999U;
  }
}
