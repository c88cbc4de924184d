/*
 * Lets managed code work directly on native container memory through raw pointers. It builds tree
 * and map iterators from a head field, and array-style iterators that step a stored element
 * pointer by a fixed byte size. It also sizes allocations with overflow guards and copies native
 * string and CVID vectors into managed arrays. The iterator helpers here keep their state as one
 * 8-byte pointer at the start of the iterator block, so equality, distance, increment and
 * dereference only read or write that field. Many of the small methods cast a pointer and forward
 * it to another helper, and the ReleaseCount methods share one call shape through
 * ReleaseSharedCounter.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Builds a begin iterator in storage the caller provides. It copies the 8-byte value held at
    /// the tree's head field into the iterator's first field, then passes the iterator and the
    /// head's proxy owner to InitIteratorBase. Returning result lets callers use the filled block
    /// directly in an expression.
    /// </summary>
    internal static unsafe NativeLayouts.SetIteratorOu* MakeBeginIterator(NativeLayouts.SetContainerOi* container, NativeLayouts.SetIteratorOu* result)
    {
        NativeLayouts.NativeBlock45* head = GetHeadField(GetTreeValue((NativeLayouts.TreeValueOy*)container));
        // The owner is looked up from the same head pointer. Only the first 8 bytes of result are
        // written, and the rest of the block stays as the caller supplied it.
        NativeLayouts.NativeBlock45* owner = GetProxyOwner(head);
        *(long*)result = *(long*)head;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// Builds an end iterator the same way as MakeBeginIterator, except that it goes one level
    /// deeper. The value stored at the head field is treated as the address of a pointer, and that
    /// inner pointer becomes the iterator value.
    /// </summary>
    internal static unsafe NativeLayouts.SetIteratorOu* MakeEndIterator(NativeLayouts.SetContainerOi* container, NativeLayouts.SetIteratorOu* result)
    {
        NativeLayouts.NativeBlock45* head = GetHeadField(GetTreeValue((NativeLayouts.TreeValueOy*)container));
        NativeLayouts.NativeBlock45* owner;
        // Result will receive **head rather than the *head the begin builder uses. This extra
        // dereference is the only difference between the two.
        NativeLayouts.NativeBlock07** node = *(NativeLayouts.NativeBlock07***)head;
        owner = GetProxyOwner(head);
        *(long*)result = *(long*)node;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// Returns whatever GetNodeAllocator yields for range's tree base. Range is reinterpreted in
    /// place, so its memory must begin with a TreeBaseOv layout.
    /// </summary>
    internal static unsafe NativeLayouts.TreeAllocatorOx* GetHeadNode(NativeLayouts.RangeOl* range)
    {
        return GetNodeAllocator(GetTreeBase((NativeLayouts.TreeBaseOv*)range));
    }

    /// <summary>
    /// Reinterprets range as its tree base and returns the sentinel that GetTreeSentinel computes
    /// for it.
    /// </summary>
    internal static unsafe NativeLayouts.TreeSentinelOm* GetSentinelNode(NativeLayouts.RangeOl* range)
    {
        return GetTreeSentinel((NativeLayouts.TreeBaseOv*)range);
    }

    /// <summary>
    /// Fills result with the node pointer FindLowerBound returns for _Keyval, then passes the head
    /// owner to InitIteratorBase. The search happens in FindLowerBound, and this method only
    /// packages its 8-byte answer as an iterator.
    /// </summary>
    internal static unsafe NativeLayouts.RangeOhIterator* FindIteratorByKey(NativeLayouts.RangeOh* range, NativeLayouts.RangeOhIterator* result, pwiz.cv.CVID* _Keyval)
    {
        NativeLayouts.NativeBlock44* owner = GetHeadOwner(GetTreeHeadBlock(GetTreeBase((NativeLayouts.TreeBaseOv*)range)));
        *(long*)result = FindLowerBound(range, _Keyval);
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// Casts the typed counter to its sp_counted_base layout and releases it through
    /// ReleaseSharedCounter. The cast requires the counted implementation to start with that base,
    /// and every ReleaseCount method in this class relies on the same layout.
    /// </summary>
    internal static unsafe void ReleaseCountPg(boost.detail.CountedImplPg* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    /// <summary>
    /// Same release path as ReleaseCountPg, applied to the Pi counter type.
    /// </summary>
    internal static unsafe void ReleaseCountPi(boost.detail.CountedImplPi* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    /// <summary>
    /// Passes _Pnode and the node allocator of range to DestroyNodesOq, so the node is destroyed
    /// through the allocator belonging to that same range.
    /// </summary>
    internal static unsafe void EraseNode(NativeLayouts.RangeOl* range, NativeLayouts.NativeBlock06* _Pnode)
    {
        DestroyNodesOq(GetNodeAllocator(GetTreeBase((NativeLayouts.TreeBaseOv*)range)), _Pnode);
    }

    internal static unsafe void ReleaseCountPj(boost.detail.CountedImplPj* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    /// <summary>
    /// Copies every element of a native string vector into a new managed array of the same length,
    /// converting each one with ToManagedString and the flag true. For three strings, the loop
    /// writes indices 0, 1 and 2 and stops when index reaches 3.
    /// </summary>
    internal static unsafe string[] ToStringArray(NativeLayouts.StringVector* v)
    {
        ulong index;
        // The length is read here for the array and again on every loop test. The vector must keep
        // its size during the copy, because the array length is fixed by this first read.
        string[] strings = new string[(int)GetStringVectorSize(v)];
        index = 0UL;
        // A do-while runs its body before its test, so this guard is what stops an empty vector
        // from reaching index 0. An empty vector therefore yields an empty array.
        if (0UL < GetStringVectorSize(v))
        {
            do
            {
                string stringFromNative = ToManagedString(GetStringAt(v, index), true);
                strings[(int)index] = stringFromNative;
                index = index + 1UL;
            }
            while (index < GetStringVectorSize(v));
        }
        return strings;
    }

    /// <summary>
    /// Reads the node pointer stored in the tree's head field and passes it, with the tree's node
    /// allocator, to DestroyNodesPy. The head field is dereferenced once, so the value passed is
    /// the node it points to, not the head field itself.
    /// </summary>
    internal static unsafe void ClearTree(NativeLayouts.TreeQa* tree)
    {
        NativeLayouts.NativeBlock16* root = *(NativeLayouts.NativeBlock16**)GetHeadFieldQb(GetTreeValueQb((NativeLayouts.TreeValueQb*)tree));
        DestroyNodesPy(GetNodeAllocatorQb(GetTreeValueQb((NativeLayouts.TreeValueQb*)tree)), root);
    }

    /// <summary>
    /// Begin iterator for the Pw container, with the same shape as MakeBeginIterator but using the
    /// Qb accessors and GetProxyOwnerPz.
    /// </summary>
    internal static unsafe NativeLayouts.TreeIteratorQd* MakeBeginIteratorPw(NativeLayouts.TreeContainerPw* container, NativeLayouts.TreeIteratorQd* result)
    {
        NativeLayouts.NativeBlock54* head = GetHeadFieldQb(GetTreeValueQb((NativeLayouts.TreeValueQb*)container));
        NativeLayouts.NativeBlock54* owner = GetProxyOwnerPz(head);
        *(long*)result = *(long*)head;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// End iterator for the Pw container. As in MakeEndIterator, it dereferences the head field
    /// twice, so result receives the pointer found at the address stored in head.
    /// </summary>
    internal static unsafe NativeLayouts.TreeIteratorQd* MakeEndIteratorPw(NativeLayouts.TreeContainerPw* container, NativeLayouts.TreeIteratorQd* result)
    {
        NativeLayouts.NativeBlock54* head = GetHeadFieldQb(GetTreeValueQb((NativeLayouts.TreeValueQb*)container));
        NativeLayouts.NativeBlock54* owner;
        // The pointer-to-pointer read here is the level that the begin builder skips.
        NativeLayouts.NativeBlock16** node = *(NativeLayouts.NativeBlock16***)head;
        owner = GetProxyOwnerPz(head);
        *(long*)result = *(long*)node;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// Checks the preconditions for copying elementCount items into array starting at arrayIndex.
    /// It throws at the first failure, in this order: null array, array of rank other than 1,
    /// nonzero lower bound, negative index, then too little room.
    /// </summary>
    internal static void ValidateCopyArguments(pwiz.CLI.msdata.MSData[] array, int arrayIndex, ulong elementCount)
    {
        // Null is tested first, so the later Rank and GetLowerBound calls never run on a null
        // reference.
        if (array == null)
        {
            throw new System.ArgumentNullException("array");
        }
        if (array.Rank != 1)
        {
            throw new System.ArgumentException("Array must be of rank 1");
        }
        if (array.GetLowerBound(0) != 0)
        {
            throw new System.ArgumentException("Array must have lower bound 0");
        }
        if (arrayIndex < 0)
        {
            throw new System.ArgumentOutOfRangeException("arrayIndex");
        }
        // The size test comes before the int cast, so a count of 2147483647 or more is rejected
        // instead of wrapping. With length 10, arrayIndex 7 and elementCount 4, 10 - 7 = 3 < 4 and
        // the call throws, while elementCount 3 passes. An arrayIndex past the end, such as 8 in a
        // length-5 array, gives a negative difference and throws even for elementCount 0.
        if (elementCount >= 2147483647UL || array.Length - arrayIndex < (int)elementCount)
        {
            throw new System.ArgumentException("Insufficient space");
        }
    }

    /// <summary>
    /// Performs the same copy as ToStringArray, but with an int index and with ToManagedString
    /// called with false.
    /// </summary>
    internal static unsafe string[] ToManagedStringArray(NativeLayouts.StringVector* source, pwiz.CLI.msdata.StringConversionTagPp tag)
    {
        int index;
        string[] strings = new string[(int)GetStringVectorSize(source)];
        index = 0;
        // The size is cast to int before comparing, so both the guard and the loop test use the
        // same int arithmetic as the array indexing.
        if (0 < (int)GetStringVectorSize(source))
        {
            do
            {
                string stringFromNative = ToManagedString(GetStringAt(source, (ulong)index), false);
                strings[index] = stringFromNative;
                index = index + 1;
            }
            while (index < (int)GetStringVectorSize(source));
        }
        return strings;
    }

    /// <summary>
    /// Builds a managed CVID array the same length as the native vector. Each element's 4-byte
    /// integer is copied and cast to the managed enum. The mapping is purely numeric, so a native
    /// value of 42 becomes managed value 42, and the two enums must agree number for number.
    /// </summary>
    internal static unsafe pwiz.CLI.cv.CVID[] ToCVIDArray(NativeLayouts.Opaque24Block34* source, pwiz.CLI.msdata.CVIDConversionTagPq tag)
    {
        int index;
        pwiz.CLI.cv.CVID[] cvids = new pwiz.CLI.cv.CVID[(int)GetCVIDVectorSize(source)];
        index = 0;
        if (0 < (int)GetCVIDVectorSize(source))
        {
            do
            {
                // The address of element index is fetched fresh on every pass, and the loop test
                // re-reads the size. An empty vector skips the loop and returns a zero-length
                // array.
                pwiz.cv.CVID* nativeCvid = GetCVIDAt(source, (ulong)index);
                ref pwiz.CLI.cv.CVID reference = ref cvids[index];
                // Reads the native element as a raw int, not by name. The ref local writes
                // straight into the array slot.
                reference = (pwiz.CLI.cv.CVID) (*(int*)nativeCvid);
                index = index + 1;
            }
            while (index < (int)GetCVIDVectorSize(source));
        }
        return cvids;
    }

    /// <summary>
    /// Converts a plain bool into boost tribool state: false maps to false_value and true maps to
    /// true_value. The chosen enum value is written as an int into result's first 4 bytes. This
    /// method never produces indeterminate_value.
    /// </summary>
    internal static unsafe boost.logic.tribool* MakeTribool(boost.logic.tribool* result, [MarshalAs(UnmanagedType.U1)] bool initial_value)
    {
        int rawValue;
        if (!initial_value)
        {
            rawValue = (int)boost.logic.tribool.value_t.false_value;
        }
        else
        {
            rawValue = (int)boost.logic.tribool.value_t.true_value;
        }
        boost.logic.tribool.value_t value = (boost.logic.tribool.value_t)rawValue;
        *(int*)result = (int)value;
        return result;
    }

    /// <summary>
    /// Clears an IntegerSet by reinterpreting it as its base layout and delegating to
    /// ClearIntegerSetTree.
    /// </summary>
    internal static unsafe void ClearIntegerSet(pwiz.util.IntegerSet* set)
    {
        ClearIntegerSetTree((NativeLayouts.IntegerSetBaseMu*)set);
    }

    /// <summary>
    /// Copies initialState into staticState. ResetComparisonState does the same for
    /// comparisonState, so both restore from one shared starting value.
    /// </summary>
    internal static unsafe void ResetStaticState()
    {
        staticState = initialState;
    }

    /// <summary>
    /// Reinterprets the default wrapper as a SpectrumListWrapper and passes it to
    /// ReleaseSpectrumListWrapper.
    /// </summary>
    internal static unsafe void ClearSpectrumListWrapper(pwiz.CLI.msdata.SpectrumListWrapperDefault* wrapper)
    {
        ReleaseSpectrumListWrapper((pwiz.msdata.SpectrumListWrapper*)wrapper);
    }

    /// <summary>
    /// Writes indeterminate_value into result whatever predicate and spectrumIdentity hold, so a
    /// filter built on this answers neither true nor false for any spectrum.
    /// </summary>
    internal static unsafe boost.logic.tribool* EvaluateFilterIndeterminate(pwiz.CLI.analysis.SpectrumList_FilterPredicate_Custom* predicate, boost.logic.tribool* result, pwiz.msdata.SpectrumIdentity* spectrumIdentity)
    {
        *(int*)result = (int)boost.logic.tribool.value_t.indeterminate_value;
        return result;
    }

    /// <summary>
    /// Returns false for every predicate.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AlwaysRejectSpectrum(pwiz.CLI.analysis.SpectrumList_FilterPredicate_Custom* predicate)
    {
        return false;
    }

    /// <summary>
    /// Accepts a spectrum and does nothing with it.
    /// </summary>
    internal static unsafe void NoOpSpectrum(pwiz.msdata.Spectrum* s)
    {
    }

    /// <summary>
    /// Destroys the map's nodes, starting from the pointer stored in its head field and using the
    /// Nc accessors for both the head and the allocator.
    /// </summary>
    internal static unsafe void ClearMapNodes(NativeLayouts.MapMw* map)
    {
        NativeLayouts.MapNodeNa* root = *(NativeLayouts.MapNodeNa**)GetHeadFieldNc((NativeLayouts.MapValueNc*)map);
        DestroyNodesNa(GetNodeAllocatorNc((NativeLayouts.MapValueNc*)map), root);
    }

    /// <summary>
    /// Forwards to NextNode, which holds the actual step logic.
    /// </summary>
    internal static unsafe NativeLayouts.TreeNodeQw* GetNextNode(NativeLayouts.TreeNodeQw* node)
    {
        return NextNode(node);
    }

    /// <summary>
    /// Forwards to PreviousNode, the backward counterpart of GetNextNode.
    /// </summary>
    internal static unsafe NativeLayouts.TreeNodeQx* GetPreviousNode(NativeLayouts.TreeNodeQx* node)
    {
        return PreviousNode(node);
    }

    /// <summary>
    /// Follows the same clearing pattern as ClearTree for the interval set: it reads the node
    /// pointer through the head field, then destroys from it with the set's allocator.
    /// </summary>
    internal static unsafe void ClearSetNodes(NativeLayouts.IntervalSetRd* set)
    {
        NativeLayouts.IntervalNodeRk* root = *(NativeLayouts.IntervalNodeRk**)GetHeadFieldRr(GetTreeValueRr((NativeLayouts.IntervalTreeValueRr*)set));
        DestroyNodesRk(GetNodeAllocatorRr(GetTreeValueRr((NativeLayouts.IntervalTreeValueRr*)set)), root);
    }

    /// <summary>
    /// The same clearing pattern as ClearTree, using the Rl accessors for the multimap.
    /// </summary>
    internal static unsafe void ClearMultiMapNodes(NativeLayouts.MultiMapRg* map)
    {
        NativeLayouts.NativeBlock04* root = *(NativeLayouts.NativeBlock04**)GetHeadFieldRl(GetTreeValueRl((NativeLayouts.MultiMapValueRl*)map));
        DestroyNodesRo(GetNodeAllocatorRl(GetTreeValueRl((NativeLayouts.MultiMapValueRl*)map)), root);
    }

    /// <summary>
    /// The same clearing pattern again, using the Rw accessors for the multiset.
    /// </summary>
    internal static unsafe void ClearMultiSetNodes(NativeLayouts.MultiSetRh* set)
    {
        NativeLayouts.NativeBlock03* root = *(NativeLayouts.NativeBlock03**)GetHeadFieldRw(GetTreeValueRw((NativeLayouts.MultiSetValueRw*)set));
        DestroyNodesRq(GetNodeAllocatorRw(GetTreeValueRw((NativeLayouts.MultiSetValueRw*)set)), root);
    }

    /// <summary>
    /// Has the same body as ClearMapNodes. MapMy is reinterpreted as MapValueNc, so its layout must
    /// start the same way.
    /// </summary>
    internal static unsafe void ClearMapNodesAlt(NativeLayouts.MapMy* map)
    {
        NativeLayouts.MapNodeNa* root = *(NativeLayouts.MapNodeNa**)GetHeadFieldNc((NativeLayouts.MapValueNc*)map);
        DestroyNodesNa(GetNodeAllocatorNc((NativeLayouts.MapValueNc*)map), root);
    }

    /// <summary>
    /// Begin iterator for the interval container. It copies the value at the head field and passes
    /// the owner from GetProxyOwnerRj to InitIteratorBase.
    /// </summary>
    internal static unsafe NativeLayouts.IntervalIteratorQk* MakeBeginIteratorQy(NativeLayouts.IntervalContainerQy* container, NativeLayouts.IntervalIteratorQk* result)
    {
        NativeLayouts.NativeBlock38* head = GetHeadFieldRr(GetTreeValueRr((NativeLayouts.IntervalTreeValueRr*)container));
        NativeLayouts.NativeBlock38* owner = GetProxyOwnerRj(head);
        *(long*)result = *(long*)head;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// End iterator for the interval container. Like the other end builders, it copies the pointer
    /// reached by dereferencing the value at the head field.
    /// </summary>
    internal static unsafe NativeLayouts.IntervalIteratorQk* MakeEndIteratorQy(NativeLayouts.IntervalContainerQy* container, NativeLayouts.IntervalIteratorQk* result)
    {
        NativeLayouts.NativeBlock38* head = GetHeadFieldRr(GetTreeValueRr((NativeLayouts.IntervalTreeValueRr*)container));
        NativeLayouts.NativeBlock38* owner;
        NativeLayouts.IntervalNodeRk** node = *(NativeLayouts.IntervalNodeRk***)head;
        owner = GetProxyOwnerRj(head);
        *(long*)result = *(long*)node;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// Begin iterator for the multimap container, built through the Rl head accessor and
    /// GetProxyOwnerRn.
    /// </summary>
    internal static unsafe NativeLayouts.MultiMapIteratorQl* MakeBeginIteratorQn(NativeLayouts.MultiMapContainerQn* container, NativeLayouts.MultiMapIteratorQl* result)
    {
        NativeLayouts.NativeBlock42* head = GetHeadFieldRl(GetTreeValueRl((NativeLayouts.MultiMapValueRl*)container));
        NativeLayouts.NativeBlock42* owner = GetProxyOwnerRn(head);
        *(long*)result = *(long*)head;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// End iterator for the multimap container, with the same extra dereference of the head field
    /// as the other end builders.
    /// </summary>
    internal static unsafe NativeLayouts.MultiMapIteratorQl* MakeEndIteratorQn(NativeLayouts.MultiMapContainerQn* container, NativeLayouts.MultiMapIteratorQl* result)
    {
        NativeLayouts.NativeBlock42* head = GetHeadFieldRl(GetTreeValueRl((NativeLayouts.MultiMapValueRl*)container));
        NativeLayouts.NativeBlock42* owner;
        NativeLayouts.NativeBlock04** node = *(NativeLayouts.NativeBlock04***)head;
        owner = GetProxyOwnerRn(head);
        *(long*)result = *(long*)node;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// Begin iterator for the multiset container, built through the Rw head accessor and
    /// GetProxyOwnerRp.
    /// </summary>
    internal static unsafe NativeLayouts.MultiSetIteratorQm* MakeBeginIteratorRb(NativeLayouts.MultiSetContainerRb* container, NativeLayouts.MultiSetIteratorQm* result)
    {
        NativeLayouts.NativeBlock41* head = GetHeadFieldRw(GetTreeValueRw((NativeLayouts.MultiSetValueRw*)container));
        NativeLayouts.NativeBlock41* owner = GetProxyOwnerRp(head);
        *(long*)result = *(long*)head;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// End iterator for the multiset container, following the same double dereference pattern.
    /// </summary>
    internal static unsafe NativeLayouts.MultiSetIteratorQm* MakeEndIteratorRb(NativeLayouts.MultiSetContainerRb* container, NativeLayouts.MultiSetIteratorQm* result)
    {
        NativeLayouts.NativeBlock41* head = GetHeadFieldRw(GetTreeValueRw((NativeLayouts.MultiSetValueRw*)container));
        NativeLayouts.NativeBlock41* owner;
        NativeLayouts.NativeBlock03** node = *(NativeLayouts.NativeBlock03***)head;
        owner = GetProxyOwnerRp(head);
        *(long*)result = *(long*)node;
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// Returns the node allocator of the set's tree value, not a node.
    /// </summary>
    internal static unsafe NativeLayouts.IntervalAllocatorRu* GetRootNodeRd(NativeLayouts.IntervalSetRd* set)
    {
        return GetNodeAllocatorRr(GetTreeValueRr((NativeLayouts.IntervalTreeValueRr*)set));
    }

    internal static unsafe NativeLayouts.MultiMapAllocatorRf* GetRootNodeRg(NativeLayouts.MultiMapRg* map)
    {
        return GetNodeAllocatorRl(GetTreeValueRl((NativeLayouts.MultiMapValueRl*)map));
    }

    internal static unsafe NativeLayouts.MultiSetAllocatorRy* GetRootNodeRh(NativeLayouts.MultiSetRh* set)
    {
        return GetNodeAllocatorRw(GetTreeValueRw((NativeLayouts.MultiSetValueRw*)set));
    }

    /// <summary>
    /// Emplaces the forwarded *_Val into the multimap via EmplaceCVID, passing false and a default
    /// _Not_a_node_tag. EmplaceCVID writes the outcome into result, and result is returned as the
    /// same pointer.
    /// </summary>
    internal static unsafe NativeLayouts.InsertResultSd* InsertByValue(NativeLayouts.MultiMapContainerQn* container, NativeLayouts.InsertResultSd* result, pwiz.cv.CVID* _Val)
    {
        NativeLayouts._Not_a_node_tag tag;
        EmplaceCVID(container, result, false, ForwardCVID(_Val), tag);
        return result;
    }

    /// <summary>
    /// Finds rather than inserts: result receives the node pointer FindLowerBoundQo returns for
    /// _Keyval, wrapped as an iterator with the container's proxy owner.
    /// </summary>
    internal static unsafe NativeLayouts.IntervalIteratorQk* InsertByKey(NativeLayouts.IntervalContainerQy* container, NativeLayouts.IntervalIteratorQk* result, boost.icl.IntervalQo* _Keyval)
    {
        NativeLayouts.NativeBlock38* owner = GetProxyOwnerRj(GetHeadFieldRr(GetTreeValueRr((NativeLayouts.IntervalTreeValueRr*)container)));
        *(long*)result = FindLowerBoundQo(container, _Keyval);
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// Returns the multimap's sentinel, as GetSentinelRl finds it on the reinterpreted tree value.
    /// </summary>
    internal static unsafe NativeLayouts.TreeSentinelOm* GetSentinelNodeRg(NativeLayouts.MultiMapRg* map)
    {
        return GetSentinelRl((NativeLayouts.MultiMapValueRl*)map);
    }

    /// <summary>
    /// Accepts a container and a tag and does nothing with them.
    /// </summary>
    internal static unsafe void NoOpNodeTag(NativeLayouts.MultiMapContainerQn* container, NativeLayouts._Not_a_node_tag tag)
    {
    }

    /// <summary>
    /// Returns the multiset's head, as GetHeadRw reads it from the reinterpreted tree value.
    /// </summary>
    internal static unsafe NativeLayouts.MultiSetHeadRi* GetHeadNodeRh(NativeLayouts.MultiSetRh* set)
    {
        return GetHeadRw((NativeLayouts.MultiSetValueRw*)set);
    }

    internal static unsafe void NoOpNodeTagRb(NativeLayouts.MultiSetContainerRb* container, NativeLayouts._Not_a_node_tag tag)
    {
    }

    /// <summary>
    /// Another ReleaseCount wrapper: it casts to sp_counted_base, then calls ReleaseSharedCounter.
    /// </summary>
    internal static unsafe void ReleaseCountSf(boost.detail.CountedImplSf* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    /// <summary>
    /// Same as InsertByKey, except that the node pointer comes from FindUpperBoundQo.
    /// </summary>
    internal static unsafe NativeLayouts.IntervalIteratorQk* InsertByKeyAlt(NativeLayouts.IntervalContainerQy* container, NativeLayouts.IntervalIteratorQk* result, boost.icl.IntervalQo* _Keyval)
    {
        NativeLayouts.NativeBlock38* owner = GetProxyOwnerRj(GetHeadFieldRr(GetTreeValueRr((NativeLayouts.IntervalTreeValueRr*)container)));
        *(long*)result = FindUpperBoundQo(container, _Keyval);
        InitIteratorBase((NativeLayouts._Iterator_base0*)result, (void*)owner);
        return result;
    }

    /// <summary>
    /// Returns the interval root that GetIntervalRootRr finds on the set reinterpreted as its tree
    /// value.
    /// </summary>
    internal static unsafe boost.icl.IntervalRootRv* GetIntervalRoot(NativeLayouts.IntervalSetRd* set)
    {
        return GetIntervalRootRr((NativeLayouts.IntervalTreeValueRr*)set);
    }

    internal static unsafe void NoOpNodeTagQy(NativeLayouts.IntervalContainerQy* container, NativeLayouts._Not_a_node_tag tag)
    {
    }

    /// <summary>
    /// Each ReleaseCount method from here through ReleaseCountSu differs only in the counter type
    /// it casts from.
    /// </summary>
    internal static unsafe void ReleaseCountSh(boost.detail.CountedImplSh* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSi(boost.detail.CountedImplSi* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSj(boost.detail.CountedImplSj* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSk(boost.detail.CountedImplSk* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSl(boost.detail.CountedImplSl* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSm(boost.detail.CountedImplSm* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSn(boost.detail.CountedImplSn* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSo(boost.detail.CountedImplSo* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSp(boost.detail.CountedImplSp* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSq(boost.detail.CountedImplSq* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSr(boost.detail.CountedImplSr* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSt(boost.detail.CountedImplSt* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountSu(boost.detail.CountedImplSu* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    /// <summary>
    /// Destroys _Pnode with the multimap's allocator through DestroyNodesRo, the same destroyer
    /// ClearMultiMapNodes uses.
    /// </summary>
    internal static unsafe void EraseNodeRg(NativeLayouts.MultiMapRg* map, NativeLayouts.NativeBlock04* _Pnode)
    {
        DestroyNodesRo(GetNodeAllocatorRl(GetTreeValueRl((NativeLayouts.MultiMapValueRl*)map)), _Pnode);
    }

    /// <summary>
    /// Destroys _Pnode through DestroyNodesRq with the multiset's allocator, matching
    /// ClearMultiSetNodes.
    /// </summary>
    internal static unsafe void EraseNodeRh(NativeLayouts.MultiSetRh* set, NativeLayouts.NativeBlock03* _Pnode)
    {
        DestroyNodesRq(GetNodeAllocatorRw(GetTreeValueRw((NativeLayouts.MultiSetValueRw*)set)), _Pnode);
    }

    /// <summary>
    /// Destroys _Pnode through DestroyNodesRk with the interval set's allocator, matching
    /// ClearSetNodes.
    /// </summary>
    internal static unsafe void EraseNodeRd(NativeLayouts.IntervalSetRd* set, NativeLayouts.IntervalNodeRk* _Pnode)
    {
        DestroyNodesRk(GetNodeAllocatorRr(GetTreeValueRr((NativeLayouts.IntervalTreeValueRr*)set)), _Pnode);
    }

    /// <summary>
    /// Restores comparisonState to initialState, the same value ResetStaticState uses.
    /// </summary>
    internal static unsafe void ResetComparisonState()
    {
        comparisonState = initialState;
    }

    /// <summary>
    /// The Tg, Th and Tj releases follow the same cast-and-release pattern as ReleaseCountPg.
    /// </summary>
    internal static unsafe void ReleaseCountTg(boost.detail.CountedImplTg* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountTh(boost.detail.CountedImplTh* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseCountTj(boost.detail.CountedImplTj* counter)
    {
        ReleaseSharedCounter((boost.detail.sp_counted_base*)counter);
    }

    /// <summary>
    /// Placement form: it returns _Where whatever _Size is, so construction happens in memory the
    /// caller already holds.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Copies one byte from _Right into _Left.
    /// </summary>
    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Compares the two bytes as signed values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CharsEqual(sbyte* _Left, sbyte* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// Narrows the int to its low byte, so 0x141 becomes 0x41 and 255 becomes -1.
    /// </summary>
    internal static unsafe sbyte ToSByte(int* _Meta)
    {
        return (sbyte)(*_Meta);
    }

    /// <summary>
    /// Reinterprets the signed byte as unsigned before widening, so -1 gives 255 and -128 gives 128
    /// rather than negative ints.
    /// </summary>
    internal static unsafe int ToByteValue(sbyte* _Ch)
    {
        return (byte)(*_Ch);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntsEqual(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }

    internal static int ReturnMinusOne()
    {
        return -1;
    }

    internal static long ReturnLongMax()
    {
        return long.MaxValue;
    }

    /// <summary>
    /// Takes an iterator and its owner and has an empty body. The iterator's state is the 8-byte
    /// pointer that callers store before this call.
    /// </summary>
    internal static unsafe void InitIteratorBase(NativeLayouts._Iterator_base0* iterator, void* owner)
    {
    }

    /// <summary>
    /// Returns target unchanged. Source is not read, so no bytes move from it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.NativePointerCm* AssignPointer(NativeLayouts.NativePointerCm* target, NativeLayouts.NativePointerCm* source)
    {
        return target;
    }

    /// <summary>
    /// Iterator inequality compares only the first 8 bytes of each block, which hold the element
    /// pointer. EqualsPointer below is its exact negation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsPointer(NativeLayouts.NativeBlock86* iterator, NativeLayouts.NativeBlock86* _Right)
    {
        return *(long*)iterator != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsPointer(NativeLayouts.NativeBlock86* iterator, NativeLayouts.NativeBlock86* _Right)
    {
        return *(long*)iterator == *(long*)_Right;
    }

    /// <summary>
    /// Element distance for 16-byte elements: the byte difference between the two stored pointers,
    /// shifted right by 4. Pointers 48 bytes apart give 3, and -48 gives -3. The shift matches
    /// division because pointers into one array differ by whole elements.
    /// </summary>
    internal static unsafe long PointerDistance(NativeLayouts.MassAbundanceIteratorIe* iterator, NativeLayouts.NativeBlock86* _Right)
    {
        return (*(long*)iterator - *(long*)_Right) >> 4;
    }

    /// <summary>
    /// Advances by one 16-byte element. The stored value is a byte address, so the step is counted
    /// in bytes, not elements.
    /// </summary>
    internal static unsafe NativeLayouts.MassAbundanceIteratorIe* Increment(NativeLayouts.MassAbundanceIteratorIe* iterator)
    {
        *(long*)iterator = *(long*)iterator + 16L;
        return iterator;
    }

    /// <summary>
    /// Returns the stored pointer itself, which is the address of the current element.
    /// </summary>
    internal static unsafe pwiz.chemistry.MassAbundance* Dereference(NativeLayouts.MassAbundanceIteratorIe* iterator)
    {
        return *(pwiz.chemistry.MassAbundance**)iterator;
    }

    /// <summary>
    /// Writes a zero pointer, giving an iterator that points at nothing.
    /// </summary>
    internal static unsafe NativeLayouts.MassAbundanceIteratorIe* SetToNull(NativeLayouts.MassAbundanceIteratorIe* iterator)
    {
        *(long*)iterator = 0L;
        return iterator;
    }

    /// <summary>
    /// Computes an element address from an index: the base pointer read from the vector's first
    /// field plus _Pos * 16, so index 3 gives base + 48. _Pos must lie inside the vector, because
    /// nothing here compares it with the size.
    /// </summary>
    internal static unsafe pwiz.chemistry.MassAbundance* OffsetElement(NativeLayouts.Opaque24Block42* vector, ulong _Pos)
    {
        return (pwiz.chemistry.MassAbundance*)((long)(_Pos * 16UL) + *(long*)vector);
    }

    /// <summary>
    /// Begin iterator: copies the vector's first field, the same base pointer OffsetElement indexes
    /// from, into result.
    /// </summary>
    internal static unsafe NativeLayouts.MassAbundanceIteratorIe* CopyIterator(NativeLayouts.Opaque24Block42* vector, NativeLayouts.MassAbundanceIteratorIe* result)
    {
        *(long*)result = *(long*)vector;
        return result;
    }

    /// <summary>
    /// Delegates to InsertMassAbundanceAt, which writes the resulting iterator into result.
    /// </summary>
    internal static unsafe NativeLayouts.MassAbundanceIteratorIe* InsertElement(NativeLayouts.Opaque24Block42* vector, NativeLayouts.MassAbundanceIteratorIe* result, NativeLayouts.NativeBlock86 _Where, pwiz.chemistry.MassAbundance* _Val)
    {
        InsertMassAbundanceAt(vector, result, _Where, _Val);
        return result;
    }

    /// <summary>
    /// Appends through EmplaceBackMassAbundance.
    /// </summary>
    internal static unsafe void PushBackElement(NativeLayouts.Opaque24Block42* vector, pwiz.chemistry.MassAbundance* _Val)
    {
        EmplaceBackMassAbundance(vector, _Val);
    }

    /// <summary>
    /// Removes the last element through RemoveLastMassAbundance.
    /// </summary>
    internal static unsafe void PopBackElement(NativeLayouts.Opaque24Block42* vector)
    {
        RemoveLastMassAbundance(vector);
    }

    internal static unsafe NativeLayouts.SelfReferenceCt* ReturnSelf(NativeLayouts.SelfReferenceCt* value)
    {
        return value;
    }

    /// <summary>
    /// Frees the block whose pointer is stored in buffer's first field, passing buffer
    /// reinterpreted as its allocator. DeallocateBlock frees a fixed 40 bytes.
    /// </summary>
    internal static unsafe void FreeBuffer(NativeLayouts.BufferTw* buffer)
    {
        DeallocateBlock((NativeLayouts.BlockAllocatorTx*)buffer, *(NativeLayouts.NativeBlock05**)buffer);
    }

    internal static unsafe sbyte* ReturnSamePointer(sbyte* _Val)
    {
        return _Val;
    }

    internal static unsafe void NoOpRangeCopy(NativeLayouts.Opaque24Block42* vector, pwiz.chemistry.MassAbundance* _First, pwiz.chemistry.MassAbundance* _Last)
    {
    }

    internal static unsafe void NoOpBufferDc(NativeLayouts.StringBufferDc._Bxty* buffer)
    {
    }

    internal static unsafe void NoOpBufferDd(NativeLayouts.StringBufferDd._Bxty* buffer)
    {
    }

    /// <summary>
    /// Reports long.MaxValue as the largest size for this buffer.
    /// </summary>
    internal static unsafe ulong MaxSizeBytes(NativeLayouts.NativeStringBuffer* buffer)
    {
        return 9223372036854775807UL;
    }

    /// <summary>
    /// One less than the MaxSizeBytes value.
    /// </summary>
    internal static unsafe ulong MaxSizeMinusOne(NativeLayouts.CharTraitsCp* traits)
    {
        return 9223372036854775806UL;
    }

    internal static unsafe char* AllocateChars(NativeLayouts.CharAllocatorEg* allocator, ulong _Count)
    {
        ulong size = _Count * 2UL;
        void* memory;
        // A count above long.MaxValue would make _Count * 2 wrap, since 2^63 * 2 is 0 in 64 bits.
        // Without this test, that count would fall into the null branch, so size is forced to
        // ulong.MaxValue instead.
        if (9223372036854775807UL < _Count)
        {
            size = ulong.MaxValue;
            memory = AllocateLargeBlock(size);
        }
        else if (size >= 4096UL)
        {
            // Reached when size is at least 4096: 2048 chars is 4096 bytes and takes this path,
            // while 2047 chars, or 4094 bytes, goes to @new instead.
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0UL)
        {
            memory = @new(size);
        }
        else
        {
            // A count of zero yields null with no allocation.
            memory = null;
        }
        return (char*)memory;
    }

    /// <summary>
    /// Returns the address of whichever stored pointer is larger when compared as unsigned. When
    /// both are equal, _Left wins because the test is &gt;=.
    /// </summary>
    internal static unsafe sbyte** MaxPointer(sbyte** _Left, sbyte** _Right)
    {
        sbyte** _result;
        if ((ulong)(*(long*)_Left) >= (ulong)(*(long*)_Right))
        {
            _result = _Left;
        }
        else
        {
            _result = _Right;
        }
        return _result;
    }

    /// <summary>
    /// Deletes _Ptr with the fixed size 40, whatever allocator is passed.
    /// </summary>
    internal static unsafe void DeallocateBlock(NativeLayouts.BlockAllocatorTx* _Al, NativeLayouts.NativeBlock05* _Ptr)
    {
        delete((void*)_Ptr, 40UL);
    }

    /// <summary>
    /// Swaps two bytes through a temporary.
    /// </summary>
    internal static unsafe void SwapChars(sbyte* _Left, sbyte* _Right)
    {
        sbyte saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    /// <summary>
    /// Largest element count for the 16-byte vector. It equals the threshold AllocateMassAbundances
    /// checks, beyond which count * 16 would exceed 64 bits.
    /// </summary>
    internal static unsafe ulong MaxElementCount(NativeLayouts.Opaque24Block42* vector)
    {
        return 1152921504606846975UL;
    }

    internal static unsafe pwiz.chemistry.MassAbundance* AllocateMassAbundances(NativeLayouts.MassAbundanceAllocatorIw* allocator, ulong _Count)
    {
        ulong size = _Count * 16UL;
        void* memory;
        if (1152921504606846975UL < _Count)
        {
            size = ulong.MaxValue;
            memory = AllocateLargeBlock(size);
        }
        else if (size >= 4096UL)
        {
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0UL)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (pwiz.chemistry.MassAbundance*)memory;
    }

    /// <summary>
    /// Copies [_First, _Last) into uninitialized memory at _Dest through CopyMassAbundanceRange,
    /// passing default-initialized tag structs, and returns the pointer that routine reports.
    /// </summary>
    internal static unsafe pwiz.chemistry.MassAbundance* UninitializedCopy(pwiz.chemistry.MassAbundance* _First, pwiz.chemistry.MassAbundance* _Last, pwiz.chemistry.MassAbundance* _Dest, NativeLayouts.MassAbundanceAllocatorIw* _Al)
    {
        NativeLayouts._Unused_parameter unused;
        NativeLayouts._General_ptr_iterator_tag iteratorTag;
        return CopyMassAbundanceRange(_First, _Last, _Dest, _Al, iteratorTag, unused);
    }

    internal static unsafe void NoOpAllocator(NativeLayouts.NativeBlock58* allocator)
    {
    }

    /// <summary>
    /// Move counterpart of UninitializedCopy, delegating to MoveMassAbundanceRange with the same
    /// default tags.
    /// </summary>
    internal static unsafe pwiz.chemistry.MassAbundance* UninitializedCopyMove(pwiz.chemistry.MassAbundance* _First, pwiz.chemistry.MassAbundance* _Last, pwiz.chemistry.MassAbundance* _Dest, NativeLayouts.MassAbundanceAllocatorIw* _Al)
    {
        NativeLayouts._Unused_parameter unused;
        NativeLayouts._General_ptr_iterator_tag iteratorTag;
        return MoveMassAbundanceRange(_First, _Last, _Dest, _Al, iteratorTag, unused);
    }

    internal static unsafe void NoOpContainerBase(NativeLayouts._Container_base0* first, NativeLayouts._Container_base0* second)
    {
    }

    internal static unsafe void NoOpException(NativeLayouts.exception* error)
    {
    }

    /// <summary>
    /// Releases the counter held by a shared_count. Its first 8 bytes are the counter address, and
    /// zero means no counter is attached, in which case nothing is released.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.detail.shared_count* count)
    {
        ulong counter = (ulong)(*(long*)count);
        if (counter != 0UL)
        {
            ReleaseCountedBase(counter);
        }
    }

    /// <summary>
    /// Clears the list by handing its storage, reinterpreted, to ClearModificationStorage.
    /// </summary>
    internal static unsafe void ClearModificationList(pwiz.proteome.ModificationList* list)
    {
        ClearModificationStorage((NativeLayouts.Opaque24Block61*)list);
    }

    /// <summary>
    /// The equality helpers for 128-byte CV elements compare the stored pointers, like the 16-byte
    /// helpers above.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsBp(NativeLayouts.NativeBlock87* iterator, NativeLayouts.NativeBlock87* _Right)
    {
        return *(long*)iterator != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsBp(NativeLayouts.NativeBlock87* iterator, NativeLayouts.NativeBlock87* _Right)
    {
        return *(long*)iterator == *(long*)_Right;
    }

    /// <summary>
    /// CV elements are 128 bytes, so the byte difference is shifted right by 7: pointers 384 bytes
    /// apart are 3 elements.
    /// </summary>
    internal static unsafe long DistanceBo(NativeLayouts.CVIteratorBo* iterator, NativeLayouts.NativeBlock87* _Right)
    {
        return (*(long*)iterator - *(long*)_Right) >> 7;
    }

    /// <summary>
    /// Steps forward one 128-byte CV element.
    /// </summary>
    internal static unsafe NativeLayouts.CVIteratorBo* IncrementBo(NativeLayouts.CVIteratorBo* iterator)
    {
        *(long*)iterator = *(long*)iterator + 128L;
        return iterator;
    }

    internal static unsafe pwiz.cv.CV* DereferenceCV(NativeLayouts.CVIteratorBo* iterator)
    {
        return *(pwiz.cv.CV**)iterator;
    }

    internal static unsafe NativeLayouts.CVIteratorBo* SetBoToNull(NativeLayouts.CVIteratorBo* iterator)
    {
        *(long*)iterator = 0L;
        return iterator;
    }

    /// <summary>
    /// Index _Pos maps to base + _Pos * 128, so _Pos 2 gives base + 256.
    /// </summary>
    internal static unsafe pwiz.cv.CV* OffsetCV(NativeLayouts.Opaque24Block43* vector, ulong _Pos)
    {
        return (pwiz.cv.CV*)((long)(_Pos * 128UL) + *(long*)vector);
    }

    /// <summary>
    /// Begin iterator for the CV vector: copies its base pointer into result.
    /// </summary>
    internal static unsafe NativeLayouts.CVIteratorBo* CopyCVIterator(NativeLayouts.Opaque24Block43* vector, NativeLayouts.CVIteratorBo* result)
    {
        *(long*)result = *(long*)vector;
        return result;
    }

    internal static unsafe NativeLayouts.CVIteratorBo* InsertCV(NativeLayouts.Opaque24Block43* vector, NativeLayouts.CVIteratorBo* result, NativeLayouts.NativeBlock87 _Where, pwiz.cv.CV* _Val)
    {
        InsertCVAt(vector, result, _Where, _Val);
        return result;
    }

    internal static unsafe void PushBackCV(NativeLayouts.Opaque24Block43* vector, pwiz.cv.CV* _Val)
    {
        EmplaceBackCV(vector, _Val);
    }

    internal static unsafe void PopBackCV(NativeLayouts.Opaque24Block43* vector)
    {
        RemoveLastCV(vector);
    }

    /// <summary>
    /// Reads the first pointer-sized field of the smart pointer as the UserParam address.
    /// GetUserParamPointerAlt below performs the same read.
    /// </summary>
    internal static unsafe pwiz.data.UserParam* GetUserParamPointer(boost.UserParamPtrBl* pointer)
    {
        return *(pwiz.data.UserParam**)pointer;
    }

    internal static unsafe pwiz.data.UserParam* GetUserParamPointerAlt(boost.UserParamPtrBl* pointer)
    {
        return *(pwiz.data.UserParam**)pointer;
    }

    /// <summary>
    /// Same read for CVParam: the first pointer-sized field of the smart pointer.
    /// </summary>
    internal static unsafe pwiz.data.CVParam* GetCVParamPointer(boost.CVParamPtrBk* pointer)
    {
        return *(pwiz.data.CVParam**)pointer;
    }

    internal static unsafe pwiz.data.CVParam* GetCVParamPointerAlt(boost.CVParamPtrBk* pointer)
    {
        return *(pwiz.data.CVParam**)pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsBz(NativeLayouts.NativeBlock89* iterator, NativeLayouts.NativeBlock89* _Right)
    {
        return *(long*)iterator != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsBz(NativeLayouts.NativeBlock89* iterator, NativeLayouts.NativeBlock89* _Right)
    {
        return *(long*)iterator == *(long*)_Right;
    }

    /// <summary>
    /// UserParam elements are 104 bytes, which is not a power of two, so true division replaces the
    /// shift: pointers 312 bytes apart give 3.
    /// </summary>
    internal static unsafe long DistanceUserParam(NativeLayouts.UserParamIteratorBx* iterator, NativeLayouts.NativeBlock89* _Right)
    {
        return (*(long*)iterator - *(long*)_Right) / 104L;
    }

    /// <summary>
    /// Steps forward one 104-byte UserParam element.
    /// </summary>
    internal static unsafe NativeLayouts.UserParamIteratorBx* IncrementUserParam(NativeLayouts.UserParamIteratorBx* iterator)
    {
        *(long*)iterator = *(long*)iterator + 104L;
        return iterator;
    }

    internal static unsafe pwiz.data.UserParam* DereferenceUserParam(NativeLayouts.UserParamIteratorBx* iterator)
    {
        return *(pwiz.data.UserParam**)iterator;
    }

    internal static unsafe NativeLayouts.UserParamIteratorBx* SetUserParamToNull(NativeLayouts.UserParamIteratorBx* iterator)
    {
        *(long*)iterator = 0L;
        return iterator;
    }

    /// <summary>
    /// Index _Pos maps to base + _Pos * 104, so _Pos 2 gives base + 208.
    /// </summary>
    internal static unsafe pwiz.data.UserParam* OffsetUserParam(NativeLayouts.Opaque24Block45* vector, ulong _Pos)
    {
        return (pwiz.data.UserParam*)((long)(_Pos * 104UL) + *(long*)vector);
    }

    internal static unsafe NativeLayouts.UserParamIteratorBx* CopyUserParamIterator(NativeLayouts.Opaque24Block45* vector, NativeLayouts.UserParamIteratorBx* result)
    {
        *(long*)result = *(long*)vector;
        return result;
    }

    internal static unsafe NativeLayouts.UserParamIteratorBx* InsertUserParam(NativeLayouts.Opaque24Block45* vector, NativeLayouts.UserParamIteratorBx* result, NativeLayouts.NativeBlock89 _Where, pwiz.data.UserParam* _Val)
    {
        InsertUserParamAt(vector, result, _Where, _Val);
        return result;
    }

    internal static unsafe void PushBackUserParam(NativeLayouts.Opaque24Block45* vector, pwiz.data.UserParam* _Val)
    {
        EmplaceBackUserParam(vector, _Val);
    }

    internal static unsafe void PopBackUserParam(NativeLayouts.Opaque24Block45* vector)
    {
        RemoveLastUserParam(vector);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsBv(NativeLayouts.NativeBlock88* iterator, NativeLayouts.NativeBlock88* _Right)
    {
        return *(long*)iterator != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsBv(NativeLayouts.NativeBlock88* iterator, NativeLayouts.NativeBlock88* _Right)
    {
        return *(long*)iterator == *(long*)_Right;
    }

    /// <summary>
    /// CVParam elements are 48 bytes, also not a power of two, so division is used: 144 bytes apart
    /// is 3 elements.
    /// </summary>
    internal static unsafe long DistanceCVParam(NativeLayouts.CVParamIteratorBu* iterator, NativeLayouts.NativeBlock88* _Right)
    {
        return (*(long*)iterator - *(long*)_Right) / 48L;
    }

    /// <summary>
    /// Steps forward one 48-byte CVParam element.
    /// </summary>
    internal static unsafe NativeLayouts.CVParamIteratorBu* IncrementCVParam(NativeLayouts.CVParamIteratorBu* iterator)
    {
        *(long*)iterator = *(long*)iterator + 48L;
        return iterator;
    }

    internal static unsafe pwiz.data.CVParam* DereferenceCVParam(NativeLayouts.CVParamIteratorBu* iterator)
    {
        return *(pwiz.data.CVParam**)iterator;
    }

    internal static unsafe NativeLayouts.CVParamIteratorBu* SetCVParamToNull(NativeLayouts.CVParamIteratorBu* iterator)
    {
        *(long*)iterator = 0L;
        return iterator;
    }

    /// <summary>
    /// Index _Pos maps to base + _Pos * 48, so _Pos 3 gives base + 144.
    /// </summary>
    internal static unsafe pwiz.data.CVParam* OffsetCVParam(NativeLayouts.Opaque24Block44* vector, ulong _Pos)
    {
        return (pwiz.data.CVParam*)((long)(_Pos * 48UL) + *(long*)vector);
    }

    internal static unsafe NativeLayouts.CVParamIteratorBu* CopyCVParamIterator(NativeLayouts.Opaque24Block44* vector, NativeLayouts.CVParamIteratorBu* result)
    {
        *(long*)result = *(long*)vector;
        return result;
    }

    internal static unsafe NativeLayouts.CVParamIteratorBu* InsertCVParam(NativeLayouts.Opaque24Block44* vector, NativeLayouts.CVParamIteratorBu* result, NativeLayouts.NativeBlock88 _Where, pwiz.data.CVParam* _Val)
    {
        InsertCVParamAt(vector, result, _Where, _Val);
        return result;
    }

    internal static unsafe void PushBackCVParam(NativeLayouts.Opaque24Block44* vector, pwiz.data.CVParam* _Val)
    {
        EmplaceBackCVParam(vector, _Val);
    }

    internal static unsafe void PopBackCVParam(NativeLayouts.Opaque24Block44* vector)
    {
        RemoveLastCVParam(vector);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsBs(NativeLayouts.NativeBlock65* iterator, NativeLayouts.NativeBlock65* _Right)
    {
        return *(long*)iterator != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsBs(NativeLayouts.NativeBlock65* iterator, NativeLayouts.NativeBlock65* _Right)
    {
        return *(long*)iterator == *(long*)_Right;
    }

    /// <summary>
    /// Elements here are 16 bytes again, so the shift is 4: 32 bytes apart is 2 elements.
    /// </summary>
    internal static unsafe long DistanceBoostBm(NativeLayouts.NativeBlock117* iterator, NativeLayouts.NativeBlock65* _Right)
    {
        return (*(long*)iterator - *(long*)_Right) >> 4;
    }

    internal static unsafe NativeLayouts.NativeBlock117* IncrementBoostBm(NativeLayouts.NativeBlock117* iterator)
    {
        *(long*)iterator = *(long*)iterator + 16L;
        return iterator;
    }

    /// <summary>
    /// Returns the address of the current smart-pointer element, not the ParamGroup it holds.
    /// GetParamGroupPointer reads that next step.
    /// </summary>
    internal static unsafe boost.ParamGroupPtrBm* DereferenceBoostBm(NativeLayouts.NativeBlock117* iterator)
    {
        return *(boost.ParamGroupPtrBm**)iterator;
    }

    internal static unsafe NativeLayouts.NativeBlock117* SetBoostBmToNull(NativeLayouts.NativeBlock117* iterator)
    {
        *(long*)iterator = 0L;
        return iterator;
    }

    /// <summary>
    /// Index _Pos maps to base + _Pos * 16.
    /// </summary>
    internal static unsafe boost.ParamGroupPtrBm* OffsetBoostBm(NativeLayouts.Opaque24Block11* vector, ulong _Pos)
    {
        return (boost.ParamGroupPtrBm*)((long)(_Pos * 16UL) + *(long*)vector);
    }

    internal static unsafe NativeLayouts.NativeBlock117* CopyBoostBmIterator(NativeLayouts.Opaque24Block11* vector, NativeLayouts.NativeBlock117* result)
    {
        *(long*)result = *(long*)vector;
        return result;
    }

    internal static unsafe NativeLayouts.NativeBlock117* InsertBoostBm(NativeLayouts.Opaque24Block11* vector, NativeLayouts.NativeBlock117* result, NativeLayouts.NativeBlock65 _Where, boost.ParamGroupPtrBm* _Val)
    {
        InsertParamGroupPtrAt(vector, result, _Where, _Val);
        return result;
    }

    internal static unsafe void PushBackBoostBm(NativeLayouts.Opaque24Block11* vector, boost.ParamGroupPtrBm* _Val)
    {
        EmplaceBackParamGroupPtr(vector, _Val);
    }

    internal static unsafe void PopBackBoostBm(NativeLayouts.Opaque24Block11* vector)
    {
        RemoveLastParamGroupPtr(vector);
    }

    /// <summary>
    /// Reads the ParamGroup pointer from the smart pointer's first field. GetParamGroupPointerAlt
    /// performs the same read.
    /// </summary>
    internal static unsafe pwiz.data.ParamGroup* GetParamGroupPointer(boost.ParamGroupPtrBm* pointer)
    {
        return *(pwiz.data.ParamGroup**)pointer;
    }

    internal static unsafe pwiz.data.ParamGroup* GetParamGroupPointerAlt(boost.ParamGroupPtrBm* pointer)
    {
        return *(pwiz.data.ParamGroup**)pointer;
    }

    /// <summary>
    /// Delegates clearing of the list's storage to ClearStringListStorage.
    /// </summary>
    internal static unsafe void ClearStringList(NativeLayouts.Opaque24Block60* list)
    {
        ClearStringListStorage(list);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsBg(NativeLayouts.NativeBlock115* iterator, NativeLayouts.NativeBlock115* _Right)
    {
        return *(long*)iterator != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsBg(NativeLayouts.NativeBlock115* iterator, NativeLayouts.NativeBlock115* _Right)
    {
        return *(long*)iterator == *(long*)_Right;
    }

    /// <summary>
    /// String elements are 32 bytes, so the shift is 5: 96 bytes apart is 3 elements.
    /// </summary>
    internal static unsafe long DistanceCjIterator(NativeLayouts.StringIteratorBf* iterator, NativeLayouts.NativeBlock115* _Right)
    {
        return (*(long*)iterator - *(long*)_Right) >> 5;
    }

    /// <summary>
    /// Steps forward one 32-byte string element.
    /// </summary>
    internal static unsafe NativeLayouts.StringIteratorBf* IncrementCjIterator(NativeLayouts.StringIteratorBf* iterator)
    {
        *(long*)iterator = *(long*)iterator + 32L;
        return iterator;
    }

    internal static unsafe NativeLayouts.NativeStringBuffer* DereferenceCjIterator(NativeLayouts.StringIteratorBf* iterator)
    {
        return *(NativeLayouts.NativeStringBuffer**)iterator;
    }

    internal static unsafe NativeLayouts.StringIteratorBf* SetCjIteratorToNull(NativeLayouts.StringIteratorBf* iterator)
    {
        *(long*)iterator = 0L;
        return iterator;
    }

    /// <summary>
    /// Each native string slot is 32 bytes, so index 2 gives base + 64.
    /// </summary>
    internal static unsafe NativeLayouts.NativeStringBuffer* OffsetCj(NativeLayouts.StringVector* vector, ulong _Pos)
    {
        return (NativeLayouts.NativeStringBuffer*)((long)(_Pos * 32UL) + *(long*)vector);
    }

    internal static unsafe NativeLayouts.StringIteratorBf* CopyCjIterator(NativeLayouts.StringVector* vector, NativeLayouts.StringIteratorBf* result)
    {
        *(long*)result = *(long*)vector;
        return result;
    }

    internal static unsafe NativeLayouts.StringIteratorBf* InsertCj(NativeLayouts.StringVector* vector, NativeLayouts.StringIteratorBf* result, NativeLayouts.NativeBlock115 _Where, NativeLayouts.NativeStringBuffer* _Val)
    {
        InsertStringAt(vector, result, _Where, _Val);
        return result;
    }

    internal static unsafe void PushBackCj(NativeLayouts.StringVector* vector, NativeLayouts.NativeStringBuffer* _Val)
    {
        EmplaceBackString(vector, _Val);
    }

    internal static unsafe void PopBackCj(NativeLayouts.StringVector* vector)
    {
        RemoveLastString(vector);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsBd(NativeLayouts.NativeBlock85* iterator, NativeLayouts.NativeBlock85* _Right)
    {
        return *(long*)iterator != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsBd(NativeLayouts.NativeBlock85* iterator, NativeLayouts.NativeBlock85* _Right)
    {
        return *(long*)iterator == *(long*)_Right;
    }

    /// <summary>
    /// CVID elements are 4 bytes, so shifting by 2 gives the count: 12 bytes apart is 3 elements.
    /// </summary>
    internal static unsafe long DistanceCVIDIterator(NativeLayouts.CVIDIteratorBc* iterator, NativeLayouts.NativeBlock85* _Right)
    {
        return (*(long*)iterator - *(long*)_Right) >> 2;
    }

    /// <summary>
    /// Steps forward one 4-byte CVID.
    /// </summary>
    internal static unsafe NativeLayouts.CVIDIteratorBc* IncrementCVIDIterator(NativeLayouts.CVIDIteratorBc* iterator)
    {
        *(long*)iterator = *(long*)iterator + 4L;
        return iterator;
    }

    internal static unsafe pwiz.cv.CVID* DereferenceCVIDIterator(NativeLayouts.CVIDIteratorBc* iterator)
    {
        return *(pwiz.cv.CVID**)iterator;
    }

    internal static unsafe NativeLayouts.CVIDIteratorBc* SetCVIDIteratorToNull(NativeLayouts.CVIDIteratorBc* iterator)
    {
        *(long*)iterator = 0L;
        return iterator;
    }

    /// <summary>
    /// Index _Pos maps to base + _Pos * 4, so _Pos 5 gives base + 20.
    /// </summary>
    internal static unsafe pwiz.cv.CVID* OffsetCVID(NativeLayouts.Opaque24Block34* vector, ulong _Pos)
    {
        return (pwiz.cv.CVID*)((long)(_Pos * 4UL) + *(long*)vector);
    }

    internal static unsafe NativeLayouts.CVIDIteratorBc* CopyCVIDIterator(NativeLayouts.Opaque24Block34* vector, NativeLayouts.CVIDIteratorBc* result)
    {
        *(long*)result = *(long*)vector;
        return result;
    }

    internal static unsafe NativeLayouts.CVIDIteratorBc* InsertCVID(NativeLayouts.Opaque24Block34* vector, NativeLayouts.CVIDIteratorBc* result, NativeLayouts.NativeBlock85 _Where, pwiz.cv.CVID* _Val)
    {
        InsertCVIDAt(vector, result, _Where, _Val);
        return result;
    }

    internal static unsafe void PushBackCVID(NativeLayouts.Opaque24Block34* vector, pwiz.cv.CVID* _Val)
    {
        EmplaceBackCVID(vector, _Val);
    }

    internal static unsafe void PopBackCVID(NativeLayouts.Opaque24Block34* vector)
    {
        RemoveLastCVID(vector);
    }

    /// <summary>
    /// Destroys the CV elements in [_First, _Last) through DestroyCVRange, using the vector
    /// reinterpreted as its allocator.
    /// </summary>
    internal static unsafe void EraseCVRange(NativeLayouts.Opaque24Block43* vector, pwiz.cv.CV* _First, pwiz.cv.CV* _Last)
    {
        DestroyCVRange(_First, _Last, (NativeLayouts.CVAllocatorDe*)vector);
    }

    /// <summary>
    /// Destroys the UserParam elements in [_First, _Last) in the same way, with the vector
    /// reinterpreted as its allocator.
    /// </summary>
    internal static unsafe void EraseUserParamRange(NativeLayouts.Opaque24Block45* vector, pwiz.data.UserParam* _First, pwiz.data.UserParam* _Last)
    {
        DestroyUserParamRange(_First, _Last, (NativeLayouts.UserParamAllocatorDf*)vector);
    }
}
