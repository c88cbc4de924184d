internal partial class Module1
{
    /// <summary>
    /// Hands back the same pointer without reading or writing through it, so a null argument comes
    /// back as null.
    /// </summary>
    internal static unsafe boost.units.one* Passthrough(boost.units.one* self)
    {
        return self;
    }
    
    /// <summary>
    /// Only self is returned; left and right are never read, and nothing is dereferenced through
    /// any of the three pointers.
    /// </summary>
    internal static unsafe boost.units.one* PassthroughFirst(boost.units.one* self, boost.units.one* left, boost.units.one* right)
    {
        return self;
    }
    
    /// <summary>
    /// Has the same body as PassthroughFirst: left and right are ignored, and self comes back
    /// unchanged.
    /// </summary>
    internal static unsafe boost.units.one* PassthroughFirstAlt(boost.units.one* self, boost.units.one* left, boost.units.one* right)
    {
        return self;
    }
    
    /// <summary>
    /// The argument is never dereferenced, so the result is 1 for every pointer, null included.
    /// </summary>
    internal static unsafe double UnitValue(boost.units.one* value)
    {
        return 1;
    }
    
    /// <summary>
    /// Returns the double closest to 0.1, which is not exactly one tenth in binary. TenValue below
    /// returns 10 exactly, so a product of the two can differ from 1 in the last bit.
    /// </summary>
    internal static double TenthValue()
    {
        return 0.1;
    }
    
    internal static double TenValue()
    {
        return 10;
    }
    
    /// <summary>
    /// The buffer argument is not used. The stream pointer passes straight through.
    /// </summary>
    internal static unsafe boost.detail.do_not_construct_out_stream_t* PassthroughStream(
        boost.detail.do_not_construct_out_stream_t* self, boost.detail.do_not_construct_out_buffer_t* buffer)
    {
        return self;
    }
    
    /// <summary>
    /// Reads the start of the table as a MicListRangeBase and hands it to jny with the list. That
    /// is the same call AssignMicListValue makes, so the table's first bytes must have that range's
    /// layout.
    /// </summary>
    internal static unsafe void AssignMicTableList(CQTFLMassMICTable* self, S_QTFL_MASS_MIC_LIST* list)
    {
        jny((std.MicListRangeBase*) self, list);
    }
    
    /// <summary>
    /// Only reinterprets the address. No data is copied, so writes through the result change the
    /// table itself.
    /// </summary>
    internal static unsafe std.MicListRangeBase* AsMicTableBase(CQTFLMassMICTable* self)
    {
        return (std.MicListRangeBase*) self;
    }
    
    /// <summary>
    /// Runs iwp on the start of the chromatogram data but frees no memory. DeleteChromData does the
    /// same step and then can release the 88-byte block.
    /// </summary>
    internal static unsafe void DestroyChromData(CQTFLMassChromData* self)
    {
        iwp((std.ChromDataRangeBase*) self);
    }
    
    /// <summary>
    /// The tag is ignored and the object at self is left untouched. The two in-place init helpers
    /// below follow the same pattern.
    /// </summary>
    internal static unsafe boost.none_t* InitNone(boost.none_t* self, boost.none_t.init_tag tag)
    {
        return self;
    }
    
    internal static unsafe boost.optional_ns.in_place_init_t* InitInPlace(boost.optional_ns.in_place_init_t* self,
        boost.optional_ns.in_place_init_t.init_tag tag)
    {
        return self;
    }
    
    internal static unsafe boost.optional_ns.in_place_init_if_t* InitInPlaceIf(boost.optional_ns.in_place_init_if_t* self,
        boost.optional_ns.in_place_init_if_t.init_tag tag)
    {
        return self;
    }
    
    /// <summary>
    /// Applies iqu to self, read as a UintRangeBase, with the other range. AssignScanNoFrom uses
    /// iqq instead, so the two assignment paths run different routines.
    /// </summary>
    internal static unsafe SpectrumScanNo* AssignScanNo(SpectrumScanNo* self, std.UintRangeBase* multi_scanNo)
    {
        iqu((std.UintRangeBase*) self, multi_scanNo);
        return self;
    }
    
    /// <summary>
    /// The first 8 bytes of the parameter hold a pointer to a UintRangeBase. The scan number is
    /// appended through that pointer with joe, the call AppendScanNo makes, so the stored pointer
    /// must be valid before this is called.
    /// </summary>
    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter* SetBlockScanNo(
        QTFL.BackgroundSpectrum.BlockParameter* self, uint* scanNo)
    {
        joe(*(std.UintRangeBase**) self,
            scanNo);
        return self;
    }
    
    /// <summary>
    /// Follows the same indirection as SetBlockScanNo but passes the whole list to iqq, the routine
    /// AssignScanNoFrom uses on a range directly.
    /// </summary>
    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter* SetBlockScanNoList(
        QTFL.BackgroundSpectrum.BlockParameter* self, std.UintRangeBase* scanNoList)
    {
        iqq(*(std.UintRangeBase**) self,
            scanNoList);
        return self;
    }
    
    /// <summary>
    /// Returns the stored range pointer itself, not a copy. Edits made through it are what
    /// SetBlockScanNo and SetBlockScanNoList act on as well.
    /// </summary>
    internal static unsafe std.UintRangeBase* GetBlockScanNoList(QTFL.BackgroundSpectrum.BlockParameter* self)
    {
        return *(std.UintRangeBase**) self;
    }
    
    /// <summary>
    /// Runs iov on the std.hs object whose address sits in the Setting's first 8 bytes.
    /// GetSettingImpl returns that same address, so both reach the same object.
    /// </summary>
    internal static unsafe QTFL.BackgroundSpectrum.Setting* ResetSetting(
        QTFL.BackgroundSpectrum.Setting* self)
    {
        iov(*(std.hs**) self);
        return self;
    }
    
    internal static unsafe std.hs* GetSettingImpl(QTFL.BackgroundSpectrum.Setting* self)
    {
        return *(std.hs**) self;
    }
    
    /// <summary>
    /// Calls ixc, the same routine ClearScanNos runs on a bare UintRangeBase.
    /// </summary>
    internal static unsafe void ReleaseScanNo(SpectrumScanNo* self)
    {
        ixc((std.UintRangeBase*) self);
    }
    
    /// <summary>
    /// Casts source to its range view and goes through AssignScanNo, so a copy runs iqu. It does
    /// not use the iqq path of AssignScanNoFrom.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SpectrumScanNo* CopyScanNo(SpectrumScanNo* self, SpectrumScanNo* source)
    {
        return Module1.AssignScanNo(self, (std.UintRangeBase*) source);
    }
    
    /// <summary>
    /// Passes a function pointer to ShutdownProtobuf to _atexit_m, which arranges for mvh to run
    /// when the process exits.
    /// </summary>
    internal static unsafe void RegisterExitCleanup()
    {
        _atexit_m((delegate*<void>) &Module1.ShutdownProtobuf);
    }
    
    /// <summary>
    /// The self argument is ignored. The only effect is the same mvh call ShutdownProtobuf makes.
    /// </summary>
    internal static unsafe void CleanupProtobuf(google.protobuf.GlobalCleaner2* self)
    {
        mvh();
    }
    
    internal static void ShutdownProtobuf()
    {
        mvh();
    }

    /// <summary>
    /// Rounds up to the next multiple of 8 by adding 7 and clearing the low three bits. For example
    /// 13 gives 20 &amp; ~7 = 16, 16 stays 16, and 0 stays 0. Values above ulong.MaxValue - 7 wrap
    /// around to a small result.
    /// </summary>
    internal static ulong AlignToEightBytes(ulong n)
    {
        return (n + 7) & ~7UL;
    }

    /// <summary>
    /// Returns the pointer stored in the first 8 bytes of the arena string object. A null stored
    /// value comes back as null.
    /// </summary>
    internal static unsafe std.ElementRange* GetArenaString(google.protobuf.@internal.ArenaStringPtr* self)
    {
        return *(std.ElementRange**) self;
    }
    
    /// <summary>
    /// Keeps the channel number in the range 0 to 6. For example 3 is stored as 3, while 7 or -1 is
    /// first written and then replaced by 0.
    /// </summary>
    internal static unsafe QTFL.ChannelNo* SetChannelNo(QTFL.ChannelNo* self, short* chNo)
    {
        // The value is read once into num, so the range check tests exactly what was written, even
        // when chNo and self point to the same short.
        short num = *chNo;
        *(short*) self = num;
        // The non-short-circuit | evaluates both comparisons. Either one being true resets the
        // stored value to 0.
        if (6 < num | num < 0)
        {
            *(short*) self = 0;
        }

        return self;
    }

    /// <summary>
    /// The body is empty, so the stored channel number keeps its value.
    /// </summary>
    internal static unsafe void ResetChannelNo(QTFL.ChannelNo* self)
    {
    }

    internal static unsafe short GetChannelNo(QTFL.ChannelNo* self)
    {
        return *(short*) self;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ChannelNoEquals(QTFL.ChannelNo* self, QTFL.ChannelNo* objChannelNo)
    {
        // Compares only the 2-byte value at the start of each object.
        return *(short*) self ==
               *(short*) objChannelNo;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ChannelNoDiffers(QTFL.ChannelNo* self, short num)
    {
        // Returns true when the stored short differs from num. For a stored value of 0 and num = 0
        // it returns false.
        return *(short*) self != num;
    }

    internal static void ThrowIfFailed(int hr)
    {
        // Only negative codes, those with the top bit set, reach _com_issue_error. Zero and
        // positive success codes return normally.
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _variant_t* CopyVariant(_variant_t* self, _variant_t* varSrc)
    {
        // VariantInit must come first. VariantCopy clears its destination before copying, and
        // without this step it would try to release whatever leftover bytes were in self.
        VariantInit((tagVARIANT*) self);
        int num = VariantCopy((tagVARIANT*) self, (tagVARIANT*) varSrc);
        // On failure the error is raised after self was initialised, so self holds an empty
        // variant rather than a partial copy.
        if (num < 0)
        {
            _com_issue_error(num);
        }

        return self;
    }

    internal static int ScaleByNinetyFivePercent(int value)
    {
        // The product is computed in double and truncated toward zero by the cast. For example 10
        // gives 9.5, stored as 9, and -10 gives -9.5, stored as -9.
        return (int)(value * 0.95);
    }

    internal static double RatioOf(int numerator, int denominator)
    {
        // Both operands become double before dividing, so 1 and 4 give 0.25 instead of 0. A zero
        // denominator gives infinity, or NaN for 0/0, and throws no exception.
        return (double)numerator / (double)denominator;
    }

    internal static unsafe void ResetOptionalLg(boost.lg* self)
    {
        // Either branch leaves the first byte at zero, and no other byte is touched. The other
        // ResetOptional and ClearOptional helpers below share this body.
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }
    }

    internal static int MzToBinIndex(long mzLL)

    {
        // Rounds to the nearest multiple of 100000 by adding half a step before integer division.
        // For example 149999 gives 1 and 150000 gives 2. Division truncates toward zero, so -60000
        // gives 0 and -150000 gives -1.
        return (int)((mzLL + 50000L) / 100000L);
    }

    /// <summary>
    /// Stores the address as a 64-bit integer in the guard's first 8 bytes. The parameter block
    /// itself is not read. InitSeGuardB does the same for its own guard type.
    /// </summary>
    internal static unsafe q.__l2.boost_se_guard_t_26* InitSeGuardA(q.__l2.boost_se_guard_t_26* self, void* boost_se_params)
    {
        *(long*) self = (long) boost_se_params;
        return self;
    }

    internal static unsafe w.__l2.boost_se_guard_t_28* InitSeGuardB(w.__l2.boost_se_guard_t_28* self, void* boost_se_params)
    {
        *(long*) self = (long) boost_se_params;
        return self;
    }

    internal static unsafe void CopySpecIfSuccess(bool* retCode, IOModuleQTFL.QTFLLIB_S_QTFL_MASS_SPEC* to)
    {
        // ikw runs only when the flag byte is zero, that is, when the bool is false. Any non-zero
        // byte skips the call.
        if (*(sbyte*) retCode == 0)
        {
            ikw(to);
        }
    }

    internal static unsafe void ResetOptionalLi(boost.li* self)
    {
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }
    }

    /// <summary>
    /// Runs iwp first, then frees the 88-byte block only when bit 0 of flags is set; other flag
    /// bits are ignored.
    /// </summary>
    internal static unsafe void* DeleteChromData(CQTFLMassChromData* self, uint flags)
    {
        iwp((std.ChromDataRangeBase*) self);
        // With flags 0 the object stays allocated. With flags 1 it is released. Either way the
        // same address is returned, and after release it must not be read.
        if ((flags & 1u) != 0u)
        {
            delete(self, (ulong) 88);
        }

        return self;
    }

    internal static unsafe SpectrumScanNo* AssignScanNoFrom(SpectrumScanNo* self, SpectrumScanNo* source)
    {
        // Uses iqq, the routine SetBlockScanNoList reaches through its stored pointer, not the iqu
        // used by AssignScanNo and CopyScanNo.
        iqq((std.UintRangeBase*) self, (std.UintRangeBase*) source);
        return self;
    }

    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter* CopyBlockParameter(
        QTFL.BackgroundSpectrum.BlockParameter* self,
        QTFL.BackgroundSpectrum.BlockParameter* source)
    {
        // Both parameters are reinterpreted as boost.hq and handed to ipa, so the copy works on
        // whatever object starts at each address.
        ipa((boost.hq*) self, (boost.hq*) source);
        return self;
    }

    internal static unsafe void* DeleteSpecData(CQTFLMassSpecData* self, uint flags)
    {
        // Calls iez before the optional release. Here bit 0 of flags frees a 256-byte block, and
        // the same address is returned either way.
        iez(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, (ulong) 256);
        }

        return self;
    }

    internal static unsafe void ResetOptionalLl(boost.ll* self)
    {
        // The net effect is that the first byte ends as zero.
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(std.ShortCursor* self, std.ShortCursor* _Right)
    {
        // The cursors are equal only when the 8-byte addresses they hold are equal. Nothing is
        // dereferenced.
        return *(long*) self != *(long*) _Right;
    }

    /// <summary>
    /// Adds 2 bytes, one short, to the held address. IteratorGet then reads that address back as a
    /// short pointer.
    /// </summary>
    internal static unsafe std.ShortCursor* IteratorIncrementBy2(std.ShortCursor* self)
    {
        *(long*) self += 2;
        return self;
    }

    internal static unsafe short* IteratorGet(std.ShortCursor* self)
    {
        // Returns the held address as a short pointer without reading the short.
        return *(short**) self;
    }

    internal static unsafe void ResetOptionalLm(boost.optional_detail.OptionalFlagSByte* self)
    {
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqualsLn(std.LqCursor* self, std.LqCursor* _Right)
    {
        // Compares the 8-byte addresses held by the two cursors.
        return *(long*) self != *(long*) _Right;
    }

    /// <summary>
    /// Steps the held address by 8 bytes per element.
    /// </summary>
    internal static unsafe std.LqCursor* AdvanceByEight(std.LqCursor* self)
    {
        *(long*) self += 8;
        return self;
    }

    internal static unsafe std.LqItem* IteratorDerefLq(std.LqCursor* self)
    {
        return *(std.LqItem**) self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqualsLs(std.LjCursor* self, std.LjCursor* _Right)
    {
        return *(long*) self != *(long*) _Right;
    }

    /// <summary>
    /// Steps the held address by 4 bytes per element. IteratorDerefLj returns the result as a
    /// QTFL.lj pointer.
    /// </summary>
    internal static unsafe std.LjCursor* AdvanceByFour(std.LjCursor* self)
    {
        *(long*) self += 4;
        return self;
    }

    internal static unsafe QTFL.lj* IteratorDerefLj(std.LjCursor* self)
    {
        return *(QTFL.lj**) self;
    }

    /// <summary>
    /// Reinterprets the address only, so the value is read or written in place as a double.
    /// </summary>
    internal static unsafe double* AsDoublePtr(boost.units.lt* self)
    {
        return (double*) self;
    }

    internal static unsafe void ResetOptionalLu(boost.optional_detail.OptionalFlagSByteAlt* self)
    {
        // Only the first byte is changed, and it ends as zero.
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNoneLi(boost.li* self)
    {
        // Returns true when the first byte is non-zero. IsNoneLiAlt below returns the opposite for
        // the same byte.
        return *(sbyte*) self != 0;
    }

    /// <summary>
    /// Ends in the same state as SetNone, the first byte zero; the none_ argument is not read.
    /// </summary>
    internal static unsafe boost.li* ResetToNone(boost.li* self, boost.none_t none_)
    {
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }

        return self;
    }

    /// <summary>
    /// Writes zero to the first byte unconditionally; none_ is unused.
    /// </summary>
    internal static unsafe boost.li* SetNone(boost.li* self, boost.none_t none_)
    {
        *(sbyte*) self = 0;
        return self;
    }

    /// <summary>
    /// Stores only the address of the referenced spec, not a copy. The spec must stay alive for as
    /// long as self is used. The chrom and bool variants below do the same.
    /// </summary>
    internal static unsafe boost.scope_exit.detail.lv* CaptureSpecRef(boost.scope_exit.detail.lv* self,
        IOModuleQTFL.QTFLLIB_S_QTFL_MASS_SPEC* @ref)
    {
        *(long*) self = (long) @ref;
        return self;
    }

    internal static unsafe boost.scope_exit.detail.lw* CaptureChromRef(boost.scope_exit.detail.lw* self,
        IOModuleQTFL.QTFLLIB_S_QTFL_MASS_CHROM* @ref)
    {
        *(long*) self = (long) @ref;
        return self;
    }

    internal static unsafe boost.scope_exit.detail.lx* CaptureBoolRef(boost.scope_exit.detail.lx* self, bool* @ref)
    {
        *(long*) self = (long) @ref;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqualsLy(std.EjCursor* self, std.EjCursor* _Right)
    {
        // Compares the held addresses.
        return *(long*) self != *(long*) _Right;
    }

    /// <summary>
    /// Steps the held address by 32 bytes. IteratorDerefEj then gives it back as a KeyValue
    /// pointer.
    /// </summary>
    internal static unsafe std.lz* AdvanceByThirtyTwo(std.lz* self)
    {
        *(long*) self += 32;
        return self;
    }

    internal static unsafe std.KeyValue* IteratorDerefEj(std.lz* self)
    {
        return *(std.KeyValue**) self;
    }

    internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* PrecursorSurveyAt(std.PrecursorRange* self, ulong _Pos)
    {
        // The element base is the pointer in the range's first 8 bytes, with a stride of 40 bytes.
        // For example _Pos 2 gives base + 80. No bounds check is made.
        return (IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY*) ((long) (_Pos * 40) + *(long*) self);
    }

    internal static unsafe void AppendPrecursorSurvey(std.PrecursorRange* self, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Val)
    {
        // Hands the element to jmo. The survey is passed by pointer, and whether jmo copies it is
        // not decided here.
        jmo(self, _Val);
    }

    internal static unsafe void ClearPrecursorSurveys(std.PrecursorRange* self)
    {
        // Delegates entirely to itv.
        itv(self);
    }

    internal static unsafe boost.er* SetNoneEr(boost.er* self, boost.none_t none_)
    {
        *(sbyte*) self = 0;
        return self;
    }

    /// <summary>
    /// Copies the first 8 bytes of the range into the caller-supplied result and returns result.
    /// The CopyIterator helpers below work the same way.
    /// </summary>
    internal static unsafe std.mb* CopyIteratorMa(std.LqRangeBase* self, std.mb* result)
    {
        *(long*) result = *(long*) self;
        return result;
    }

    internal static unsafe void AppendLq(std.LqRangeBase* self, std.LqItem* _Val)
    {
        // Delegates to jmr with the element pointer.
        jmr(self, _Val);
    }

    internal static unsafe void ClearMa(std.LqRangeBase* self)
    {
        // Delegates entirely to itx.
        itx(self);
    }

    internal static unsafe void ResetOptionalMc(boost.optional_detail.OptionalFlagSByteBeta* self)
    {
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNoneLg(boost.lg* self)
    {
        // Returns true when the first byte is non-zero. IsNoneLgAlt returns the inverse.
        return *(sbyte*) self != 0;
    }

    internal static unsafe boost.lg* SetNoneLg(boost.lg* self, boost.none_t none_)
    {
        *(sbyte*) self = 0;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqualsMd(google.protobuf.@internal.md* self, google.protobuf.@internal.md* x)
    {
        // Compares the 8-byte addresses held by self and x.
        return *(long*) self != *(long*) x;
    }

    /// <summary>
    /// Adds 8 bytes to the held address, written as an explicit read and store.
    /// </summary>
    internal static unsafe google.protobuf.@internal.md* AdvanceByEightMd(google.protobuf.@internal.md* self)
    {
        *(long*) self = *(long*) self + 8;
        return self;
    }

    internal static unsafe CQTFLDDAResultData* DdaResultAt(std.mk* self, ulong _Pos)
    {
        // Uses a 24-byte stride from the stored base. For example _Pos 3 gives base + 72, with no
        // bounds check.
        return (CQTFLDDAResultData*) ((long) (_Pos * 24) + *(long*) self);
    }

    internal static unsafe void ClearDdaResults(std.mk* self)
    {
        // Delegates entirely to iug.
        iug(self);
    }

    internal static unsafe void ClearMl(std.SkRangeBase* self)
    {
        // Delegates entirely to iuh.
        iuh(self);
    }

    internal static unsafe boost.ll* SetNoneLl(boost.ll* self, boost.none_t none_)
    {
        *(sbyte*) self = 0;
        return self;
    }

    internal static unsafe std.mm* CopyIteratorEp(std.LjRangeBase* self, std.mm* result)
    {
        *(long*) result = *(long*) self;
        return result;
    }

    internal static unsafe void ClearEp(std.LjRangeBase* self)
    {
        // Delegates entirely to iui.
        iui(self);
    }

    internal static unsafe void AppendMo(std.MoRangeBase* self, std.MoItem* _Val)
    {
        // Delegates to jmx with the element pointer.
        jmx(self, _Val);
    }

    internal static unsafe void ClearMn(std.MoRangeBase* self)
    {
        // Delegates entirely to iuj.
        iuj(self);
    }

    internal static unsafe CQTFLMassChromData** ChromDataPtrAt(std.ChromRangeBase* self, ulong _Pos)
    {
        // Each slot is 8 bytes, one pointer, so the result points at the slot and not at the
        // chromatogram data. For example _Pos 4 gives base + 32.
        return (CQTFLMassChromData**) ((long) (_Pos * 8) + *(long*) self);
    }

    internal static unsafe void AppendChromDataPtr(std.ChromRangeBase* self, CQTFLMassChromData** _Val)
    {
        // Passes the address of the pointer to append, not the chromatogram pointer itself.
        jmy(self, _Val);
    }

    internal static unsafe void ClearChromDataPtrs(std.ChromRangeBase* self)
    {
        // Delegates entirely to iuk.
        iuk(self);
    }

    internal static unsafe std.ez* CopyIteratorMq(std.mq* self, std.ez* result)
    {
        *(long*) result = *(long*) self;
        return result;
    }

    internal static unsafe void AppendShort(std.mq* self, short* _Val)
    {
        // Delegates to jnb with the short's address.
        jnb(self, _Val);
    }

    internal static unsafe void ClearMq(std.mq* self)
    {
        // Delegates entirely to ium.
        ium(self);
    }

    internal static unsafe std.lz* CopyIteratorMr(std.mr* self, std.lz* result)
    {
        *(long*) result = *(long*) self;
        return result;
    }

    internal static unsafe void ClearMr(std.mr* self)
    {
        // Delegates entirely to iuo.
        iuo(self);
    }

    internal static unsafe void ClearMs(std.SettingRangeBase* self)
    {
        // Delegates entirely to iuv.
        iuv(self);
    }

    internal static unsafe QTFL.BackgroundSpectrum.Setting.Impl* GetSettingImplFromHt(boost.ht* self)
    {
        // Returns the Impl pointer stored in the first 8 bytes.
        return *(QTFL.BackgroundSpectrum.Setting.Impl**) self;
    }

    internal static unsafe void AppendBlockParameter(std.hs* self, QTFL.BackgroundSpectrum.BlockParameter*
        _Val)
    {
        // Delegates to jnh with the block parameter pointer.
        jnh(self, _Val);
    }

    internal static unsafe void ClearBlockParameters(std.hs* self)
    {
        // Delegates entirely to ivc.
        ivc(self);
    }

    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter.Impl* GetBlockParameterImpl(
        boost.hq* self)
    {
        // Returns the Impl pointer stored in the first 8 bytes.
        return *(QTFL.BackgroundSpectrum.BlockParameter.Impl**) self;
    }

    internal static unsafe Mass.MassCorrection.Cache* GetMassCorrectionCache(boost.hu* self)
    {
        // Returns the cache pointer stored in the first 8 bytes.
        return *(Mass.MassCorrection.Cache**) self;
    }

    internal static unsafe void AppendCalibrationElement(std.mt* self, PairTofCalibrationTableElement* _Val)
    {
        // Delegates to jnj with the calibration element pointer.
        jnj(self, _Val);
    }

    internal static unsafe void ClearCalibrationElements(std.mt* self)
    {
        // Delegates entirely to ivg.
        ivg(self);
    }

    internal static unsafe void AppendMu(std.MuRangeBase* self, std.MuItem* _Val)
    {
        jnn(self, _Val);
    }

    internal static unsafe void ClearHo(std.MuRangeBase* self)
    {
        ivp(self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqualsMv(std.MvCursor* self, std.MvCursor* _Right)
    {
        // Compares the held addresses.
        return *(long*) self != *(long*) _Right;
    }

    /// <summary>
    /// Steps the held address by 24 bytes. GetSpecData returns it as an S_QTFL_SPEC_DATA pointer.
    /// </summary>
    internal static unsafe std.MvCursor* AdvanceByTwentyFour(std.MvCursor* self)
    {
        *(long*) self += 24;
        return self;
    }

    internal static unsafe S_QTFL_SPEC_DATA* GetSpecData(std.MvCursor* self)
    {
        return *(S_QTFL_SPEC_DATA**) self;
    }

    internal static unsafe std.MvCursor* CopyIteratorMw(std.SpecDataRangeBase* self, std.MvCursor* result)
    {
        *(long*) result = *(long*) self;
        return result;
    }

    internal static unsafe void ClearMw(std.SpecDataRangeBase* self)
    {
        // Delegates entirely to iwj.
        iwj(self);
    }

    /// <summary>
    /// Reinterprets the address only, with no copy.
    /// </summary>
    internal static unsafe long* AsLongPtr(boost.units.UnitsLongValue* self)
    {
        return (long*) self;
    }

    internal static unsafe void DestroyStreamBase(std.ChromDataRangeBase* self)
    {
        // Runs the same iwp call as DestroyChromData, directly on the range.
        iwp(self);
    }

    internal static unsafe int* AsIntPtr(boost.units.UnitsIntValue* self)
    {
        return (int*) self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqualsNf(std.MicListKey* self, std.MicListKey* _Right)
    {
        // Compares the held addresses.
        return *(long*) self != *(long*) _Right;
    }

    /// <summary>
    /// Steps the held address by 8 bytes. GetMicList returns it as a list pointer.
    /// </summary>
    internal static unsafe std.MicListKey* AdvanceByEightNf(std.MicListKey* self)
    {
        *(long*) self += 8;
        return self;
    }

    internal static unsafe S_QTFL_MASS_MIC_LIST* GetMicList(std.MicListKey* self)
    {
        return *(S_QTFL_MASS_MIC_LIST**) self;
    }

    internal static unsafe std.MicListKey* CopyIteratorEq(std.MicListRangeBase* self, std.MicListKey* result)
    {
        *(long*) result = *(long*) self;
        return result;
    }

    internal static unsafe void AssignMicListValue(std.MicListRangeBase* self, S_QTFL_MASS_MIC_LIST* _Val)
    {
        // AssignMicTableList reaches the same jny call through a cast.
        jny(self, _Val);
    }

    internal static unsafe void ClearEq(std.MicListRangeBase* self)
    {
        // Delegates entirely to iwx.
        iwx(self);
    }

    internal static unsafe int* AsIntPtrNg(boost.units.UnitsIntCount* self)
    {
        return (int*) self;
    }

    internal static unsafe long* AsLongPtrNh(boost.units.UnitsLongCount* self)
    {
        return (long*) self;
    }

    internal static unsafe uint* ScanNoAt(std.UintRangeBase* self, ulong _Pos)
    {
        // Uses a 4-byte stride, one uint, from the stored base. For example _Pos 5 gives base +
        // 20, with no bounds check. ScanNoAtIndex below has the identical body.
        return (uint*) ((long) (_Pos * 4) + *(long*) self);
    }

    internal static unsafe uint* ScanNoAtIndex(std.UintRangeBase* self, ulong _Pos)
    {
        return (uint*) ((long) (_Pos * 4) + *(long*) self);
    }

    internal static unsafe std.UintCursorAlt* CopyIteratorEo(std.UintRangeBase* self, std.UintCursorAlt* result)
    {
        *(long*) result = *(long*) self;
        return result;
    }
    
    internal static unsafe uint* GetScanNoPtr(std.UintRangeBase* self)
    {
        // Returns the stored base pointer, which equals ScanNoAt with _Pos 0.
        return *(uint**) self;
    }

    internal static unsafe std.UintCursorAlt* InsertScanNo(std.UintRangeBase* self, std.UintCursorAlt* result, std.UintCursor _Where, uint* _Val)
    {
        // _Where is passed by value, and jod writes the outcome into the caller's result, which is
        // then returned.
        jod(self, result, _Where, _Val);
        return result;
    }

    internal static unsafe void AppendScanNo(std.UintRangeBase* self, uint* _Val)
    {
        // Appends through joe, the routine SetBlockScanNo reaches via its stored pointer.
        joe(self, _Val);
    }

    internal static unsafe void ClearScanNos(std.UintRangeBase* self)
    {
        // Uses ixc, the same routine as ReleaseScanNo.
        ixc(self);
    }

    internal static unsafe std.UintAllocator* PassthroughNj(std.UintAllocator* self)
    {
        return self;
    }

    internal static unsafe ATL.nl* GetAtlPtr(ATL.NumericKey* self)
    {
        // Returns the stored pointer without dereferencing it.
        return *(ATL.nl**) self;
    }

    internal static unsafe IStream** AsIStreamPtr(ATL.NumericKey* self)
    {
        // Returns the address of the slot, so a caller can overwrite the stored interface pointer.
        // GetIStream instead returns the pointer held in that slot.
        return (IStream**) self;
    }

    internal static unsafe IStream* GetIStream(ATL.NumericKey* self)
    {
        // Returns the stored interface pointer as is. No reference-count call is made here.
        return *(IStream**) self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsFf(std.NodeRef* self, std.NodeRef* _Right)
    {
        // True when both hold the same 8-byte address.
        return *(long*) self == *(long*) _Right;
    }

    internal static unsafe std.KeyValueRef* OffsetBy32Ff(std.NodeRef* self)
    {
        // Returns the address 32 bytes past the one stored in self. Nothing is read at that
        // address.
        return (std.KeyValueRef*) (*(long*) self + 32);
    }

    internal static unsafe std.NodeRef* CopyIteratorNn(std.KeyValueBase* self, std.NodeRef* result)
    {
        *(long*) result = *(long*) self;
        return result;
    }

    /// <summary>
    /// Copies exactly 8 bytes. AssignEm has the same body, and ResetEm writes zero to those bytes.
    /// </summary>
    internal static unsafe QTFL.em* CopyEm(QTFL.em* self, QTFL.em* source)
    {
        *(long*) self = *(long*) source;
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe QTFL.em* AssignEm(QTFL.em* self, QTFL.em* source)
    {
        *(long*) self = *(long*) source;
        return self;
    }

    internal static unsafe QTFL.em* ResetEm(QTFL.em* self)
    {
        *(long*) self = 0;
        return self;
    }

    /// <summary>
    /// Copies exactly 4 bytes. AssignEn matches, and ResetEn zeroes them.
    /// </summary>
    internal static unsafe QTFL.en* CopyEn(QTFL.en* self, QTFL.en* source)
    {
        *(int*) self = *(int*) source;
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe QTFL.en* AssignEn(QTFL.en* self, QTFL.en* source)
    {
        *(int*) self = *(int*) source;
        return self;
    }

    internal static unsafe QTFL.en* ResetEn(QTFL.en* self)
    {
        *(int*) self = 0;
        return self;
    }

    /// <summary>
    /// Copies exactly 8 bytes, the same as AssignHp.
    /// </summary>
    internal static unsafe QTFL.hp* CopyHp(QTFL.hp* self, QTFL.hp* source)
    {
        *(long*) self = *(long*) source;
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe QTFL.hp* AssignHp(QTFL.hp* self, QTFL.hp* source)
    {
        *(long*) self = *(long*) source;
        return self;
    }

    /// <summary>
    /// Copies 4 bytes. ResetLk zeroes them.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe QTFL.lk* AssignLk(QTFL.lk* self, QTFL.lk* source)
    {
        *(int*) self = *(int*) source;
        return self;
    }

    internal static unsafe QTFL.lk* ResetLk(QTFL.lk* self)
    {
        *(int*) self = 0;
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe QTFL.lj* AssignLj(QTFL.lj* self, QTFL.lj* source)
    {
        *(int*) self = *(int*) source;
        return self;
    }

    internal static unsafe std.ElementRange* AssignEkIfDifferent(std.ElementRange* self, std.ElementRange* _Right)
    {
        // Skips the work when both pointers are the same address, so assigning an object to itself
        // returns self unchanged.
        if ((nint) self != (nint) _Right)
        {
            // The values 0 and ulong.MaxValue are passed unchanged on every call.
            lzd(self, _Right, (ulong) 0, ulong.MaxValue);
        }

        return self;
    }

    internal static unsafe std.KeyValueRef* PassthroughNm(std.KeyValueRef* _Val)
    {
        // Returns the argument unchanged.
        return _Val;
    }

    internal static unsafe CQTFLMassChromData*** AsChromDataPtrPtrPtr(std.RiBlock* self)
    {
        // Reinterprets the address only. The Alt variant below has the same body.
        return (CQTFLMassChromData***)self;
    }

    internal static unsafe CQTFLMassChromData*** AsChromDataPtrPtrPtrAlt(std.RiBlock* self)
    {
        return (CQTFLMassChromData***)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsFa(std.ShortCursor* self, std.ShortCursor* _Right)
    {
        // True when the held addresses match.
        return *(long*) self == *(long*) _Right;
    }

    /// <summary>
    /// Stores _Parg as the held address. _Pvector is not read. The other Init helpers for iterators
    /// below follow the same pattern.
    /// </summary>
    internal static unsafe std.ez* InitShortIterator(std.ez* self, short* _Parg, std._Container_base0* _Pvector)
    {
        *(long*) self = (long) _Parg;
        return self;
    }

    internal static unsafe short** AsShortPtrPtr(std.RkBlock* self)
    {
        return (short**) self;
    }

    internal static unsafe std.PaView* AsPaPtr(std.RkBlock* self)
    {
        return (std.PaView*) self;
    }

    internal static unsafe void ClearOptionalLm(boost.optional_detail.OptionalFlagSByte* self)
    {
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }
    }

    /// <summary>
    /// Zeroes the first byte; the none argument is unused.
    /// </summary>
    internal static unsafe boost.optional_detail.OptionalFlagSByte* SetNoneLm(boost.optional_detail.OptionalFlagSByte* self, boost.none_t none)
    {
        *(sbyte*) self = 0;
        return self;
    }

    internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** AsPrecursorSurveyPtrPtr(std.RoBlock* self)
    {
        return (IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY**)self;
    }

    internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** AsPrecursorSurveyPtrPtrAlt(std.RoBlock* self)
    {
        return (IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY**)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsLn(std.LqCursor* self, std.LqCursor* _Right)
    {
        // True when the held addresses match.
        return *(long*) self == *(long*) _Right;
    }

    internal static unsafe std.mb* InitLqIterator(std.mb* self, std.LqItem* _Parg, std._Container_base0* _Pvector)
    {
        *(long*) self = (long) _Parg;
        return self;
    }

    /// <summary>
    /// Returns other. self and nil are not read.
    /// </summary>
    internal static unsafe std.LqAllocator* ReturnSecond(std.LqAllocator* self, std.LqAllocator* other, std._Nil nil)
    {
        return other;
    }

    internal static unsafe std.LqItem** AsLqPtrPtr(std.PeBlock* self)
    {
        return (std.LqItem**)self;
    }

    internal static unsafe std.LqItem** AsLqPtrPtrAlt(std.PeBlock* self)
    {
        return (std.LqItem**)self;
    }

    /// <summary>
    /// Reinterprets the block address, with no copy.
    /// </summary>
    internal static unsafe std.PfView* AsPfPtr(std.PeBlock* self)
    {
        return (std.PfView*) self;
    }

    internal static unsafe std.LqAllocator* AsPcPtr(std.PeBlock* self)
    {
        return (std.LqAllocator*) self;
    }

    internal static unsafe boost.optional_detail.lr* SetNoneLr(boost.optional_detail.lr* self, boost.none_t none)
    {
        *(sbyte*) self = 0;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsLs(std.LjCursor* self, std.LjCursor* _Right)
    {
        // True when the held addresses match.
        return *(long*) self == *(long*) _Right;
    }

    internal static unsafe std.mm* InitLjIterator(std.mm* self, QTFL.lj* _Parg, std._Container_base0* _Pvector)
    {
        *(long*) self = (long) _Parg;
        return self;
    }

    internal static unsafe QTFL.lj** AsLjPtrPtr(std.PgBlock* self)
    {
        return (QTFL.lj**)self;
    }

    internal static unsafe QTFL.lj** AsLjPtrPtrAlt(std.PgBlock* self)
    {
        return (QTFL.lj**)self;
    }

    internal static unsafe std.PhView* AsPhPtr(std.PgBlock* self)
    {
        return (std.PhView*) self;
    }

    internal static unsafe void DisposeOptionalLu(boost.optional_detail.OptionalFlagSByteAlt* self)
    {
        // Only the first byte is changed, and it ends as zero.
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }
    }

    internal static unsafe void ResetOptionalLuToNone(boost.optional_detail.OptionalFlagSByteAlt* self, boost.none_t none)
    {
        // Ends the same as DisposeOptionalLu; the none argument is unused.
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }
    }

    internal static unsafe boost.optional_detail.OptionalFlagSByteAlt* SetNoneLu(boost.optional_detail.OptionalFlagSByteAlt* self, boost.none_t none)
    {
        *(sbyte*) self = 0;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNoneLiAlt(boost.li* self)
    {
        // True when the first byte is zero, the opposite of IsNoneLi for the same object.
        return *(sbyte*) self == 0;
    }

    internal static unsafe PairTofCalibrationTableElement** AsCalibrationPtrPtr(std.RzBlock* self)
    {
        return (PairTofCalibrationTableElement**) self;
    }

    internal static unsafe PairTofCalibrationTableElement** AsCalibrationPtrPtrAlt(std.RzBlock* self)
    {
        return (PairTofCalibrationTableElement**) self;
    }

    /// <summary>
    /// The body is empty, so the block is left unchanged.
    /// </summary>
    internal static unsafe void ClearPi(std.RzBlock* self)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsLy(std.EjCursor* self, std.EjCursor* _Right)
    {
        // True when the held addresses match.
        return *(long*) self == *(long*) _Right;
    }

    /// <summary>
    /// Steps by 32 bytes, the same stride AdvanceByThirtyTwo uses on std.lz.
    /// </summary>
    internal static unsafe std.EjCursor* AdvanceByThirtyTwoLy(std.EjCursor* self)
    {
        *(long*) self += 32;
        return self;
    }

    internal static unsafe std.KeyValue* IteratorDerefEjLy(std.EjCursor* self)
    {
        return *(std.KeyValue**) self;
    }

    internal static unsafe std.lz* InitEjIterator(std.lz* self, std.KeyValue* _Parg, std._Container_base0* _Pvector)
    {
        *(long*) self = (long) _Parg;
        return self;
    }

    internal static unsafe std.KeyValue** AsEjPtrPtr(std.SbBlock* self)
    {
        return (std.KeyValue**)self;
    }

    internal static unsafe std.PkView* AsPkPtr(std.SbBlock* self)
    {
        return (std.PkView*) self;
    }

    internal static unsafe void ClearOptionalMc(boost.optional_detail.OptionalFlagSByteBeta* self)
    {
        if (*(sbyte*) self == 0)
        {
        }
        else
        {
            *(sbyte*) self = 0;
        }
    }

    internal static unsafe boost.optional_detail.OptionalFlagSByteBeta* SetNoneMc(boost.optional_detail.OptionalFlagSByteBeta* self, boost.none_t none)
    {
        *(sbyte*) self = 0;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNoneLgAlt(boost.lg* self)
    {
        // True when the first byte is zero, the inverse of IsNoneLg.
        return *(sbyte*) self == 0;
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.units.pm* AssignUnitsPm(boost.units.pm* self, boost.units.pm* source)
    {
        *(int*) self = *(int*) source;
        return self;
    }

    internal static unsafe boost.units.pm* ResetUnitsPm(boost.units.pm* self)
    {
        *(int*) self = 0;
        return self;
    }
    
    internal static unsafe CQTFLDDAResultData** AsChromDdaPtrPtr(std.ShBlock* self)
    {
        return (CQTFLDDAResultData**)self;
    }

    /// <summary>
    /// The body is empty, so the range and both bounds are untouched. EraseShortRange below is
    /// empty as well.
    /// </summary>
    internal static unsafe void ClearShortRange(std.mq* self, short* first, short* last)
    {
    }

    internal static unsafe void EraseShortRange(std.mq* self, short* _First, short* _Last)
    {
    }

    /// <summary>
    /// Returns other, ignoring self and nil.
    /// </summary>
    internal static unsafe std.SettingBuffer* ReturnSecondPp(std.SettingBuffer* self, std.SettingBuffer* other, std._Nil nil)
    {
        return other;
    }

    internal static unsafe QTFL.BackgroundSpectrum.Setting** AsSettingPtrPtr(std.SqBlock* self)
    {
        return (QTFL.BackgroundSpectrum.Setting**)self;
    }

    internal static unsafe QTFL.BackgroundSpectrum.Setting** AsSettingPtrPtrAlt(std.SqBlock* self)
    {
        return (QTFL.BackgroundSpectrum.Setting**)self;
    }

    /// <summary>
    /// Reinterprets the block address only.
    /// </summary>
    internal static unsafe std.SettingBuffer* AsPpPtr(std.SqBlock* self)
    {
        return (std.SettingBuffer*) self;
    }

    /// <summary>
    /// The body is empty and _Al is not used.
    /// </summary>
    internal static unsafe void ClearSettingsAlloc(std.SqBlock* self, std.SettingBuffer* _Al)
    {
    }

    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter** AsBlockParamPtrPtr(std.StBlock* self)
    {
        return (QTFL.BackgroundSpectrum.BlockParameter**)self;
    }

    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter** AsBlockParamPtrPtrAlt(std.StBlock* self)
    {
        return (QTFL.BackgroundSpectrum.BlockParameter**)self;
    }

    /// <summary>
    /// The body is empty, so the block is left unchanged.
    /// </summary>
    internal static unsafe void ClearBlockParamPtrs(std.StBlock* self)
    {
    }

    /// <summary>
    /// The body is empty, so the elements between _First and _Last are not touched.
    /// </summary>
    internal static unsafe void ClearCalibrationRange(std.mt* self, PairTofCalibrationTableElement* _First, PairTofCalibrationTableElement* _Last)
    {
    }

    /// <summary>
    /// Returns other, ignoring self and nil.
    /// </summary>
    internal static unsafe std.MuBuffer* ReturnSecondPt(std.MuBuffer* self, std.MuBuffer* other, std._Nil nil)
    {
        return other;
    }

    internal static unsafe std.MuItem** AsMuPtrPtr(std.SxCursor* self)
    {
        return (std.MuItem**)self;
    }

    internal static unsafe std.MuItem** AsMuPtrPtrAlt(std.SxCursor* self)
    {
        return (std.MuItem**)self;
    }

    internal static unsafe std.MuBuffer* AsPtPtr(std.SxCursor* self)
    {
        return (std.MuBuffer*) self;
    }

    internal static unsafe std.MuBuffer* AsPtPtrAlt(std.SxCursor* self)
    {
        return (std.MuBuffer*) self;
    }

    /// <summary>
    /// The body is empty. ClearPtAllocB is identical.
    /// </summary>
    internal static unsafe void ClearPtAllocA(std.SxCursor* self, std.MuBuffer* _Al)
    {
    }

    internal static unsafe void ClearPtAllocB(std.SxCursor* self, std.MuBuffer* _Al)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEqualsMv(std.MvCursor* self, std.MvCursor* _Right)
    {
        // True when the held addresses match.
        return *(long*) self == *(long*) _Right;
    }

    /// <summary>
    /// Stores _Parg as the held address. _Pvector is unused.
    /// </summary>
    internal static unsafe std.MvCursor* InitSpecDataIterator(std.MvCursor* self, S_QTFL_SPEC_DATA* _Parg, std._Container_base0* _Pvector)
    {
        *(long*) self = (long) _Parg;
        return self;
    }

    /// <summary>
    /// Returns other, ignoring self and nil.
    /// </summary>
    internal static unsafe std.ChunkBuffer* ReturnSecondPw(std.ChunkBuffer* self, std.ChunkBuffer* other, std._Nil nil)
    {
        return other;
    }

    /// <summary>
    /// Reinterprets the block address, with no data copied.
    /// </summary>
    internal static unsafe S_QTFL_SPEC_DATA** AsSpecDataPtrPtr(std.MemoryBlock* self)
    {
        return (S_QTFL_SPEC_DATA**) self;
    }
}
