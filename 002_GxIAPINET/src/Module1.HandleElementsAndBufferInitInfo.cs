internal partial class Module1 {
    /// <summary>
    /// Builds a checked iterator over 8-byte elements from a raw element pointer and the container
    /// it belongs to. The iterator's base part is reset first, then linked to the container, and
    /// only then is the element pointer stored at offset 4. Callers get back the same iterator
    /// pointer they passed in, so the call can be chained.
    /// </summary>
    internal static unsafe std.ListIterator* ConstructVectorIteratorFromPtr(std.ListIterator* a, boost.ListNodePointer* _Ptr, std._Container_base_aux* _Pvector) {
        ResetGevTlHandleIteratorBase((std.ListIteratorBase*)a);
        // The container must exist, and _Ptr must lie in the closed range between the values
        // stored at offsets 12 and 16 of the container. Otherwise the call is reported through
        // _invalid_parameter_noinfo. Both ends are inclusive, so a pointer equal to the upper
        // bound (one past the last element) is accepted as an end iterator. The comparison is
        // unsigned.
        if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (nuint)(nint)_Ptr || !((nuint)(nint)_Ptr <= (uint)(*(int*)((nint)_Pvector + 16)))) {
            _invalid_parameter_noinfo();
        }

        // Linking to the container is what later lets IsIteratorValid, AreIteratorsEqual and
        // GetIteratorContainer check this iterator, so this step must come before the iterator is
        // used with any of them.
        AttachIteratorToContainer((std._Iterator_base_aux*)a, _Pvector);
        *(boost.ListNodePointer**)((nint)a + 4) = _Ptr;
        return a;
    }

    /// <summary>
    /// Returns how many 8-byte elements separate two iterators, as left minus right. Both must be
    /// valid, and AreIteratorsEqual must accept the pair. Otherwise _invalid_parameter_noinfo is
    /// called before the subtraction.
    /// </summary>
    internal static unsafe int IteratorDifference(std.ListIterator* a, std.ListIterator* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)a) || !AreIteratorsEqual((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right)) {
            _invalid_parameter_noinfo();
        }

        // Subtraction binds tighter than the shift, so the byte distance is divided by 8. For
        // example, pointers 0x1018 and 0x1000 give 24 bytes, which shifts down to 3. A left
        // iterator before the right one gives a negative count through the arithmetic shift.
        int b = *(int*)((nint)a + 4) - *(int*)((nint)_Right + 4) >> 3;
        return b;
    }

    /// <summary>
    /// Same construction as ConstructVectorIteratorFromPtr, reached through a different iterator
    /// type; the layouts are treated as identical by the cast.
    /// </summary>
    internal static unsafe std.VectorIteratorRef* ConstructVectorRefFromPtr(std.VectorIteratorRef* a, boost.ListNodePointer* _Ptr, std._Container_base_aux* _Pvector) {
        ConstructVectorIteratorFromPtr((std.ListIterator*)a, _Ptr, _Pvector);
        return a;
    }

    /// <summary>
    /// Const-iterator counterpart of ConstructVectorIteratorFromPtr for interface-handle elements.
    /// It uses the same reset, the same inclusive bounds check at container offsets 12 and 16, the
    /// same link to the container, and the same element pointer at offset 4.
    /// </summary>
    internal static unsafe std.ConstVectorIterator* ConstructConstIteratorFromPtr(std.ConstVectorIterator* a, boost.InterfaceHandle* _Ptr, std._Container_base_aux* _Pvector) {
        ResetInterfaceHandleIteratorBase((std.ConstVectorIteratorBase*)a);
        if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (nuint)(nint)_Ptr || !((nuint)(nint)_Ptr <= (uint)(*(int*)((nint)_Pvector + 16)))) {
            _invalid_parameter_noinfo();
        }

        AttachIteratorToContainer((std._Iterator_base_aux*)a, _Pvector);
        *(boost.InterfaceHandle**)((nint)a + 4) = _Ptr;
        return a;
    }

    /// <summary>
    /// Copy-assigns an 8-byte shared handle: the raw pointer word at offset 0 is copied first, then
    /// the shared count at offset 4 is copied through CopySharedCount. The target is returned so
    /// assignments can be chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.ListNodePointer* AssignSharedPtrFromPtr(boost.ListNodePointer* a, boost.ListNodePointer* b) {
        *(int*)a = *(int*)b;
        // Reference-count bookkeeping for both the old and the new owner is left entirely to
        // CopySharedCount; this method does no counting of its own.
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)b + 4));
        return a;
    }

    /// <summary>
    /// Each of these three Reset…IteratorBase methods forwards to its matching Reset…IteratorAux
    /// method. That method in turn calls InitIteratorBase on the shared base layout, so all three
    /// end with the same initialization.
    /// </summary>
    internal static unsafe std.CheckedIteratorBase* ResetTlHandleIteratorBase(std.CheckedIteratorBase* a) {
        ResetTlHandleIteratorAux((std.CheckedIteratorAux*)a);
        return a;
    }

    internal static unsafe std.ListIteratorBase* ResetGevTlHandleIteratorBase(std.ListIteratorBase* a) {
        ResetGevTlHandleIteratorAux((std.ListIteratorAux*)a);
        return a;
    }

    internal static unsafe std.ConstVectorIteratorBase* ResetInterfaceHandleIteratorBase(std.ConstVectorIteratorBase* a) {
        ResetInterfaceHandleIteratorAux((std.ConstVectorIteratorAux*)a);
        return a;
    }

    /// <summary>
    /// The Aux level is where InitIteratorBase actually runs. The three Aux variants differ only in
    /// pointer type, not in behaviour.
    /// </summary>
    internal static unsafe std.CheckedIteratorAux* ResetTlHandleIteratorAux(std.CheckedIteratorAux* a) {
        InitIteratorBase((std._Iterator_base_aux*)a);
        return a;
    }

    internal static unsafe std.ListIteratorAux* ResetGevTlHandleIteratorAux(std.ListIteratorAux* a) {
        InitIteratorBase((std._Iterator_base_aux*)a);
        return a;
    }

    internal static unsafe std.ConstVectorIteratorAux* ResetInterfaceHandleIteratorAux(std.ConstVectorIteratorAux* a) {
        InitIteratorBase((std._Iterator_base_aux*)a);
        return a;
    }

    /// <summary>
    /// Largest element count for an allocator of 8-byte elements: 536870911 elements times 8 bytes
    /// still fits below 2^32. The allocator argument is not read.
    /// </summary>
    internal static unsafe uint GetTlHandleAllocatorMaxCount(std.RawPointerAllocator* a) {
        uint b = 536870911u;
        uint f;
        // The constant is positive, so f takes its value; the fallback of 1 is not reached with
        // this constant.
        if (0u < b) {
            f = b;
        } else {
            f = 1u;
        }

        uint c = f;
        return c;
    }

    internal static unsafe uint GetGevTlHandleAllocatorMaxCount(std.ListNodePointerAllocator* a) {
        // This is the same 8-byte element limit as GetTlHandleAllocatorMaxCount.
        uint b = 536870911u;
        uint f;
        if (0u < b) {
            f = b;
        } else {
            f = 1u;
        }

        uint c = f;
        return c;
    }

    /// <summary>
    /// Moves a const iterator by _Off elements, reusing the checked AdvanceTlHandleIterator on the
    /// same memory. The const iterator itself is returned, so bounds checks match the non-const
    /// form.
    /// </summary>
    internal static unsafe std.IteratorSource* AdvanceTlHandleConstIterator(std.IteratorSource* a, int _Off) {
        AdvanceTlHandleIterator((std.CheckedIterator*)a, _Off);
        std.IteratorSource* b = a;
        return b;
    }

    internal static unsafe uint GetInterfaceHandleAllocatorMaxCount(std.NodeAllocator* a) {
        // This is the same 8-byte element limit as GetTlHandleAllocatorMaxCount.
        uint b = 536870911u;
        uint f;
        if (0u < b) {
            f = b;
        } else {
            f = 1u;
        }

        uint c = f;
        return c;
    }

    /// <summary>
    /// Const form of AdvanceGevTlHandleIterator. The same iterator memory is advanced in place and
    /// returned.
    /// </summary>
    internal static unsafe std.VectorIteratorRef* AdvanceGevTlHandleConstIterator(std.VectorIteratorRef* a, int _Off) {
        AdvanceGevTlHandleIterator((std.ListIterator*)a, _Off);
        std.VectorIteratorRef* b = a;
        return b;
    }

    /// <summary>
    /// Negation of IteratorEqual. It therefore inherits that method's validity and compatibility
    /// checks, including the _invalid_parameter_noinfo call on mismatched iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqual(std.ConstVectorIterator* a, std.ConstVectorIterator* _Right) {
        int c;
        if (!IteratorEqual(a, _Right)) {
            c = 1;
        } else {
            c = 0;
        }

        bool b = c != 0;
        return b;
    }

    /// <summary>
    /// Wraps ConstructConstIteratorFromPtr for a differently typed iterator that shares the same
    /// layout.
    /// </summary>
    internal static unsafe std.NodeIterator* ConstructConstVectorRef(std.NodeIterator* a, boost.InterfaceHandle* _Ptr, std._Container_base_aux* _Pvector) {
        ConstructConstIteratorFromPtr((std.ConstVectorIterator*)a, _Ptr, _Pvector);
        return a;
    }

    /// <summary>
    /// Advances a checked iterator by _Off elements of 8 bytes, in place, after checking that it is
    /// valid and that the target stays inside its container. A negative _Off moves it backwards.
    /// </summary>
    internal static unsafe std.CheckedIterator* AdvanceTlHandleIterator(std.CheckedIterator* a, int _Off) {
        // An iterator that is not linked to a live container is reported before any pointer
        // arithmetic is done.
        if (!IsIteratorValid((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }

        // The new address is the element pointer at offset 4 plus _Off times 8. It must not exceed
        // the container value at offset 16 and must not fall below the one at offset 12, with both
        // compared unsigned. For example, with bounds 0x1000 and 0x1020 and a pointer at 0x1010,
        // _Off 2 gives 0x1020, which is allowed as the end position; _Off 3 gives 0x1028, which is
        // reported.
        if ((uint)(*(int*)((nint)a + 4) + _Off * 8) > (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 8) < (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)a) + 12))) {
            _invalid_parameter_noinfo();
        }

        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 8;
        std.CheckedIterator* b = a;
        return b;
    }

    /// <summary>
    /// List-node variant of AdvanceTlHandleIterator, with identical validity and bounds rules.
    /// </summary>
    internal static unsafe std.ListIterator* AdvanceGevTlHandleIterator(std.ListIterator* a, int _Off) {
        // Reports iterators that are not linked to a live container before the bounds check reads
        // GetIteratorContainer.
        if (!IsIteratorValid((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }

        // This is the same bounds check as AdvanceTlHandleIterator, applied to list-node iterators.
        if ((uint)(*(int*)((nint)a + 4) + _Off * 8) > (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 8) < (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)a) + 12))) {
            _invalid_parameter_noinfo();
        }

        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 8;
        std.ListIterator* b = a;
        return b;
    }

    /// <summary>
    /// Compares two iterators by their element pointers at offset 4. Both must first pass
    /// IsIteratorValid and AreIteratorsEqual. Otherwise _invalid_parameter_noinfo is called, and
    /// the comparison still follows.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEqual(std.ConstVectorIterator* a, std.ConstVectorIterator* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)a) || !AreIteratorsEqual((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right)) {
            _invalid_parameter_noinfo();
        }

        int c;
        // Equality means the same element address. The container link itself is not compared here
        // beyond the earlier check.
        if (*(int*)((nint)a + 4) == *(int*)((nint)_Right + 4)) {
            c = 1;
        } else {
            c = 0;
        }

        bool b = c != 0;
        return b;
    }

    /// <summary>
    /// Copy-constructs the elements between two checked iterators into raw storage at _Ptr. The
    /// allocator passed on is the one stored at offset 8 of the container. The result comes from
    /// the forwarded call.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* UninitializedCopyTlHandle(std.ListContainer* a, std.CheckedIterator _First, std.CheckedIterator _Last, boost.RawPointerBlock* _Ptr) {
        boost.RawPointerBlock* b = UninitializedCopyCheckedTlHandle(_First, _Last, _Ptr, (std.RawPointerAllocator*)((nint)a + 8));
        return b;
    }

    /// <summary>
    /// Pointer-range form of the uninitialized copy, again using the allocator at offset 8 of the
    /// container.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* UninitializedCopyTlHandlePtr(std.ListContainer* a, boost.RawPointerBlock* _First, boost.RawPointerBlock* _Last, boost.RawPointerBlock* _Ptr) {
        boost.RawPointerBlock* b = UninitializedCopyRangeTlHandle(_First, _Last, _Ptr, (std.RawPointerAllocator*)((nint)a + 8));
        return b;
    }

    /// <summary>
    /// List-node vector form of the uninitialized copy. The allocator sits at offset 8 of the
    /// owning vector, as in the other containers.
    /// </summary>
    internal static unsafe boost.ListNodePointer* UninitializedCopyGevTlHandle(std.ListNodeVector* a, std.ListIterator _First, std.ListIterator _Last, boost.ListNodePointer* _Ptr) {
        boost.ListNodePointer* b = UninitializedCopyCheckedGevTlHandle(_First, _Last, _Ptr, (std.ListNodePointerAllocator*)((nint)a + 8));
        return b;
    }

    /// <summary>
    /// Interface-handle form of the checked-iterator uninitialized copy, taking the allocator at
    /// offset 8 of the container.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* UninitializedCopyInterfaceHandle(std.ListFlag* a, std.ConstVectorIterator _First, std.ConstVectorIterator _Last, boost.InterfaceHandle* _Ptr) {
        boost.InterfaceHandle* b = UninitializedCopyCheckedInterfaceHandle(_First, _Last, _Ptr, (std.NodeAllocator*)((nint)a + 8));
        return b;
    }

    /// <summary>
    /// Interface-handle form of the pointer-range uninitialized copy, with the allocator taken from
    /// offset 8.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* UninitializedCopyInterfaceHandlePtr(std.ListFlag* a, boost.InterfaceHandle* _First, boost.InterfaceHandle* _Last, boost.InterfaceHandle* _Ptr) {
        boost.InterfaceHandle* b = UninitializedCopyRangeInterfaceHandle(_First, _Last, _Ptr, (std.NodeAllocator*)((nint)a + 8));
        return b;
    }

    /// <summary>
    /// Exchanges two IDevice pointers through a temporary. Only the pointers move; the objects they
    /// point to are untouched.
    /// </summary>
    internal static unsafe void SwapDevicePtrs(IDevice** _Left, IDevice** _Right) {
        // When both arguments are the same slot, the swap is skipped, since it would change
        // nothing.
        if ((nint)_Left != (nint)_Right) {
            IDevice* a = *_Left;
            *_Left = *_Right;
            *_Right = a;
        }
    }

    /// <summary>
    /// Returns the allocator a unchanged. The second argument only selects this overload and is
    /// never read; the other ConvertAllocator overloads below behave the same way.
    /// </summary>
    internal static unsafe std.AllocatorBase2* ConvertAllocator(std.AllocatorBase2* a, std.NativeBufferRef* b) {
        return a;
    }

    /// <summary>
    /// Fills raw storage from _First to _Last with copies of the value at _Ptr, using the allocator
    /// at offset 8 of the container. This is the UninitializedFillRangeTlHandle path.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* UninitializedFillTlHandle(std.ListContainer* a, boost.RawPointerBlock* _First, boost.RawPointerBlock* _Last, boost.RawPointerBlock* _Ptr) {
        boost.RawPointerBlock* b = UninitializedFillRangeTlHandle(_First, _Last, _Ptr, (std.RawPointerAllocator*)((nint)a + 8));
        return b;
    }

    internal static unsafe std.AllocatorBase2* ConvertAllocator(std.AllocatorBase2* a, std.RawPointerAllocator* b) {
        return a;
    }

    /// <summary>
    /// List-node counterpart of UninitializedFillTlHandle, with the allocator read from offset 8 of
    /// the vector.
    /// </summary>
    internal static unsafe boost.ListNodePointer* UninitializedFillGevTlHandle(std.ListNodeVector* a, boost.ListNodePointer* _First, boost.ListNodePointer* _Last, boost.ListNodePointer* _Ptr) {
        boost.ListNodePointer* b = UninitializedFillRangeGevTlHandle(_First, _Last, _Ptr, (std.ListNodePointerAllocator*)((nint)a + 8));
        return b;
    }

    internal static unsafe std.AllocatorBase2* ConvertAllocator(std.AllocatorBase2* a, std.ListNodePointerAllocator* b) {
        return a;
    }

    internal static unsafe std.AllocatorBase2* ConvertAllocator(std.AllocatorBase2* a, std.NodeAllocator* b) {
        return a;
    }

    internal static void NoOpVoidA() {

    }

    /// <summary>
    /// Yields the raw element pointer held in _It. It passes an unchanged-base tag so that the
    /// plain dereference overload UncheckedDerefTlHandle is selected.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* UncheckedBeginTlHandle(boost.RawPointerBlock** _It) {
        boost.RawPointerBlock* a;
        std._Unchanged_checked_iterator_base_type_tag b = default(std._Unchanged_checked_iterator_base_type_tag);
        a = UncheckedDerefTlHandle(_It, b);
        return a;
    }

    /// <summary>
    /// Returns the tag pointer it was given; the two range arguments are not read.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* RandomAccessTagTlHandle(std.random_access_iterator_tag* a, boost.RawPointerBlock** b, boost.RawPointerBlock** c) {
        std.random_access_iterator_tag* f = a;
        return f;
    }

    /// <summary>
    /// Returns a default-constructed tag value without reading either argument; the same holds for
    /// the other NonscalarPtrTag methods in this file.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarPtrTagTlHandle(boost.RawPointerBlock** a, boost.RawPointerBlock** b) {
        std._Nonscalar_ptr_iterator_tag c, f = default(std._Nonscalar_ptr_iterator_tag);
        c = f;
        return c;
    }

    /// <summary>
    /// Interface-handle counterpart of UncheckedBeginTlHandle, selecting
    /// UncheckedDerefInterfaceHandle by the tag type.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* UncheckedBeginInterfaceHandle(boost.InterfaceHandle** _It) {
        boost.InterfaceHandle* a;
        std._Unchanged_checked_iterator_base_type_tag b = default(std._Unchanged_checked_iterator_base_type_tag);
        a = UncheckedDerefInterfaceHandle(_It, b);
        return a;
    }

    /// <summary>
    /// Returns the given tag pointer; neither range pointer is read.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* RandomAccessTagInterfaceHandle(std.random_access_iterator_tag* a, boost.InterfaceHandle** b, boost.InterfaceHandle** c) {
        std.random_access_iterator_tag* f = a;
        return f;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarPtrTagInterfaceHandle(boost.InterfaceHandle** a, boost.InterfaceHandle** b) {
        std._Nonscalar_ptr_iterator_tag c, f = default(std._Nonscalar_ptr_iterator_tag);
        c = f;
        return c;
    }

    /// <summary>
    /// Destroys each 8-byte element in [_First, _Last) in order through DestroyElementTlHandle. The
    /// storage is not released, because that path passes 0 to DeallocateTlHandle.
    /// </summary>
    internal static unsafe void DestroyRangeTlHandle(boost.RawPointerBlock* _First, boost.RawPointerBlock* _Last, std.RawPointerAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003) {
        // An empty range, where _First equals _Last, does nothing. _Last must be reachable from
        // _First in 8-byte steps, or the loop will not stop at it.
        while ((nint)_First != (nint)_Last) {
            DestroyElementTlHandle(_Al, _First);
            _First = (boost.RawPointerBlock*)((nint)_First + 8);
        }
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarPtrTagGevTlHandle(boost.ListNodePointer** a, boost.ListNodePointer** b) {
        std._Nonscalar_ptr_iterator_tag c, f = default(std._Nonscalar_ptr_iterator_tag);
        c = f;
        return c;
    }

    /// <summary>
    /// Interface-handle form of DestroyRangeTlHandle. Each element is released through
    /// DestroyElementInterfaceHandle, then the pointer moves 8 bytes.
    /// </summary>
    internal static unsafe void DestroyRangeInterfaceHandle(boost.InterfaceHandle* _First, boost.InterfaceHandle* _Last, std.NodeAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003) {
        while ((nint)_First != (nint)_Last) {
            DestroyElementInterfaceHandle(_Al, _First);
            _First = (boost.InterfaceHandle*)((nint)_First + 8);
        }
    }

    /// <summary>
    /// Assigns the value at _Val to every already-constructed element in [_First, _Last) through
    /// AssignTlHandle, one 8-byte step at a time. An empty range leaves everything untouched.
    /// </summary>
    internal static unsafe void FillRangeTlHandle(boost.RawPointerBlock* _First, boost.RawPointerBlock* _Last, boost.RawPointerBlock* _Val) {
        while ((nint)_First != (nint)_Last) {
            AssignTlHandle(_First, _Val);
            _First = (boost.RawPointerBlock*)((nint)_First + 8);
        }
    }

    /// <summary>
    /// Returns a default move tag; the argument is not read.
    /// </summary>
    internal static unsafe std._Undefined_move_tag UndefinedMoveTagTlHandle(boost.RawPointerBlock** a) {
        std._Undefined_move_tag b, c = default(std._Undefined_move_tag);
        b = c;
        return b;
    }

    /// <summary>
    /// List-node form of the range destroy, with the same 8-byte stride and empty-range behaviour.
    /// </summary>
    internal static unsafe void DestroyRangeGevTlHandle(boost.ListNodePointer* _First, boost.ListNodePointer* _Last, std.ListNodePointerAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003) {
        while ((nint)_First != (nint)_Last) {
            DestroyElementGevTlHandle(_Al, _First);
            _First = (boost.ListNodePointer*)((nint)_First + 8);
        }
    }

    /// <summary>
    /// List-node counterpart of UncheckedBeginTlHandle.
    /// </summary>
    internal static unsafe boost.ListNodePointer* UncheckedBeginGevTlHandle(boost.ListNodePointer** _It) {
        boost.ListNodePointer* a;
        std._Unchanged_checked_iterator_base_type_tag b = default(std._Unchanged_checked_iterator_base_type_tag);
        a = UncheckedDerefGevTlHandle(_It, b);
        return a;
    }

    /// <summary>
    /// List-node form of FillRangeTlHandle, assigning through AssignGevTlHandle.
    /// </summary>
    internal static unsafe void FillRangeGevTlHandle(boost.ListNodePointer* _First, boost.ListNodePointer* _Last, boost.ListNodePointer* _Val) {
        while ((nint)_First != (nint)_Last) {
            AssignGevTlHandle(_First, _Val);
            _First = (boost.ListNodePointer*)((nint)_First + 8);
        }
    }

    internal static unsafe std.random_access_iterator_tag* RandomAccessTagGevTlHandle(std.random_access_iterator_tag* a, boost.ListNodePointer** b, boost.ListNodePointer** c) {
        std.random_access_iterator_tag* f = a;
        return f;
    }

    internal static unsafe std._Undefined_move_tag UndefinedMoveTagGevTlHandle(boost.ListNodePointer** a) {
        std._Undefined_move_tag b, c = default(std._Undefined_move_tag);
        b = c;
        return b;
    }

    /// <summary>
    /// Copy-assigns a CXP interface handle in the same two steps as AssignSharedPtrFromPtr: pointer
    /// word first, then shared count.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.CxpInterfaceHandle* AssignSharedCxpInterfaceHandleFromPtr(boost.CxpInterfaceHandle* a, boost.CxpInterfaceHandle* b) {
        *(int*)a = *(int*)b;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)b + 4));
        return a;
    }

    /// <summary>
    /// Reads the ITL pointer stored in the first word of the handle, without touching the count.
    /// </summary>
    internal static unsafe ITL* GetIterDeviceHandle(boost.RawPointerBlock* a) {
        ITL* b = *(ITL**)a;
        return b;
    }

    /// <summary>
    /// The allocator argument is not used; construction is a plain copy-construct of the handle at
    /// _Ptr from _Val.
    /// </summary>
    internal static unsafe void ConstructElementTlHandle(std.RawPointerAllocator* a, boost.RawPointerBlock* _Ptr, boost.RawPointerBlock* _Val) {
        CopyConstructTlHandle(_Ptr, _Val);
    }

    /// <summary>
    /// The allocator argument is ignored; destruction runs FreeTlHandle on the element in place.
    /// </summary>
    internal static unsafe void DestroyElementTlHandle(std.RawPointerAllocator* a, boost.RawPointerBlock* _Ptr) {
        FreeTlHandle(_Ptr);
    }

    internal static unsafe void ConstructElementGevTlHandle(std.ListNodePointerAllocator* a, boost.ListNodePointer* _Ptr, boost.ListNodePointer* _Val) {
        CopyConstructGevTlHandle(_Ptr, _Val);
    }

    internal static unsafe void DestroyElementGevTlHandle(std.ListNodePointerAllocator* a, boost.ListNodePointer* _Ptr) {
        FreeGevTlHandle(_Ptr);
    }

    /// <summary>
    /// Empties a list-node handle: the pointer word is zeroed, then the shared count at offset 4 is
    /// reset.
    /// </summary>
    internal static unsafe boost.ListNodePointer* ResetSharedGevTlHandle(boost.ListNodePointer* a) {
        *(int*)a = 0;
        ResetSharedCount((boost.detail.shared_count*)((nint)a + 4));
        return a;
    }

    internal static unsafe void DestroyElementInterfaceHandle(std.NodeAllocator* a, boost.InterfaceHandle* _Ptr) {
        FreeInterfaceHandle(_Ptr);
    }

    /// <summary>
    /// Returns the CGevDevice pointer from the first word of the holder.
    /// </summary>
    internal static unsafe CGevDevice* GetDevicePointer(boost.Part* a) {
        CGevDevice* b = *(CGevDevice**)a;
        return b;
    }

    /// <summary>
    /// Empties a CXP interface handle, clearing the pointer word before resetting its count.
    /// </summary>
    internal static unsafe boost.CxpInterfaceHandle* ResetSharedCxpInterfaceHandle(boost.CxpInterfaceHandle* a) {
        *(int*)a = 0;
        ResetSharedCount((boost.detail.shared_count*)((nint)a + 4));
        return a;
    }

    /// <summary>
    /// Swaps two handles field by field: the ITL pointers at offset 0, then the shared counts at
    /// offset 4, so each pointer stays paired with its own count.
    /// </summary>
    internal static unsafe void SwapSharedTlHandle(boost.RawPointerBlock* a, boost.RawPointerBlock* other) {
        SwapItlPtrs((ITL**)a, (ITL**)other);
        SwapSharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)other + 4));
    }

    /// <summary>
    /// List-node counterpart of SwapSharedTlHandle, swapping CGevTL pointers and then counts.
    /// </summary>
    internal static unsafe void SwapSharedGevTlHandle(boost.ListNodePointer* a, boost.ListNodePointer* other) {
        SwapTlPtrs((CGevTL**)a, (CGevTL**)other);
        SwapSharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)other + 4));
    }

    /// <summary>
    /// Makes a handle that points at p but shares r's ownership count. The stored pointer therefore
    /// need not equal r's own pointer, while lifetime stays tied to r's count.
    /// </summary>
    internal static unsafe boost.ListNodePointer* ConstructSharedGevTlHandleFromTlHandle(boost.ListNodePointer* a, boost.RawPointerBlock* r, CGevTL* p) {
        *(CGevTL**)a = p;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)r + 4));
        return a;
    }

    /// <summary>
    /// Same aliasing construction as above: stores the IDevice pointer p and shares the count held
    /// by r.
    /// </summary>
    internal static unsafe boost.DeviceHandle* ConstructSharedDeviceHandleFromGevDevice(boost.DeviceHandle* a, boost.Part* r, IDevice* p) {
        *(IDevice**)a = p;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)r + 4));
        return a;
    }

    /// <summary>
    /// Aliasing construction for a CXP interface handle: stores p and copies r's count.
    /// </summary>
    internal static unsafe boost.CxpInterfaceHandle* ConstructSharedCxpInterfaceHandleFromInterfaceHandle(boost.CxpInterfaceHandle* a, boost.InterfaceHandle* r, CCxpInterface* p) {
        *(CCxpInterface**)a = p;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)r + 4));
        return a;
    }

    /// <summary>
    /// Gets the raw element pointer out of a checked iterator by selecting
    /// CheckedBeginTlHandleIterator with the different-base tag.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* UncheckedBeginTlHandleIterator(std.CheckedIterator* _It) {
        boost.RawPointerBlock* a;
        std._Different_checked_iterator_base_type_tag b = default(std._Different_checked_iterator_base_type_tag);
        a = CheckedBeginTlHandleIterator(_It, b);
        return a;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarPtrTagTlHandleIterator(std.CheckedIterator* a, boost.RawPointerBlock** b) {
        std._Nonscalar_ptr_iterator_tag c, f = default(std._Nonscalar_ptr_iterator_tag);
        c = f;
        return c;
    }

    /// <summary>
    /// Plain dereference of the pointer slot; the tag only picks this overload.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* UncheckedDerefTlHandle(boost.RawPointerBlock** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        boost.RawPointerBlock* a = *_It;
        return a;
    }

    /// <summary>
    /// Assigns elements from [_First, _Last) to consecutive already-constructed slots starting at
    /// _Dest, moving forward. The destination must not start inside the source's later part, or
    /// later source elements are overwritten before they are read.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* CopyRangeTlHandle(boost.RawPointerBlock* _First, boost.RawPointerBlock* _Last, boost.RawPointerBlock* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        while ((nint)_First != (nint)_Last) {
            AssignTlHandle(_Dest, _First);
            _Dest = (boost.RawPointerBlock*)((nint)_Dest + 8);
            _First = (boost.RawPointerBlock*)((nint)_First + 8);
        }

        // The result is one past the last slot written. For example, a 3-element source copied to
        // 0x2000 returns 0x2018; an empty source returns _Dest.
        boost.RawPointerBlock* a = _Dest;
        return a;
    }

    /// <summary>
    /// List-node form of UncheckedBeginTlHandleIterator.
    /// </summary>
    internal static unsafe boost.ListNodePointer* UncheckedBeginGevTlHandleIterator(std.ListIterator* _It) {
        boost.ListNodePointer* a;
        std._Different_checked_iterator_base_type_tag b = default(std._Different_checked_iterator_base_type_tag);
        a = CheckedBeginGevTlHandleIterator(_It, b);
        return a;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarPtrTagGevTlHandleIterator(std.ListIterator* a, boost.ListNodePointer** b) {
        std._Nonscalar_ptr_iterator_tag c, f = default(std._Nonscalar_ptr_iterator_tag);
        c = f;
        return c;
    }

    /// <summary>
    /// Interface-handle form of UncheckedBeginTlHandleIterator.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* UncheckedBeginInterfaceHandleIterator(std.ConstVectorIterator* _It) {
        boost.InterfaceHandle* a;
        std._Different_checked_iterator_base_type_tag b = default(std._Different_checked_iterator_base_type_tag);
        a = CheckedBeginInterfaceHandleIterator(_It, b);
        return a;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarPtrTagInterfaceHandleIterator(std.ConstVectorIterator* a, boost.InterfaceHandle** b) {
        std._Nonscalar_ptr_iterator_tag c, f = default(std._Nonscalar_ptr_iterator_tag);
        c = f;
        return c;
    }

    internal static unsafe boost.InterfaceHandle* UncheckedDerefInterfaceHandle(boost.InterfaceHandle** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        boost.InterfaceHandle* a = *_It;
        return a;
    }

    /// <summary>
    /// Interface-handle form of CopyRangeTlHandle, with the same forward order and the same return
    /// of the end of the written range.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* CopyRangeInterfaceHandle(boost.InterfaceHandle* _First, boost.InterfaceHandle* _Last, boost.InterfaceHandle* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        while ((nint)_First != (nint)_Last) {
            AssignInterfaceHandle(_Dest, _First);
            _Dest = (boost.InterfaceHandle*)((nint)_Dest + 8);
            _First = (boost.InterfaceHandle*)((nint)_First + 8);
        }

        boost.InterfaceHandle* a = _Dest;
        return a;
    }

    /// <summary>
    /// The move into _Dest is carried out as an uninitialized copy, so the source elements keep
    /// their values and counts and must still be destroyed by the caller.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* MoveRangeTlHandle(boost.RawPointerBlock* _First, boost.RawPointerBlock* _Last, boost.RawPointerBlock* _Dest, std.RawPointerAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        boost.RawPointerBlock* a = UninitializedCopyRangeTlHandle(_First, _Last, _Dest, _Al);
        return a;
    }

    /// <summary>
    /// List-node form of MoveRangeTlHandle, likewise implemented as an uninitialized copy.
    /// </summary>
    internal static unsafe boost.ListNodePointer* MoveRangeGevTlHandle(boost.ListNodePointer* _First, boost.ListNodePointer* _Last, boost.ListNodePointer* _Dest, std.ListNodePointerAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        boost.ListNodePointer* a = UninitializedCopyRangeGevTlHandle(_First, _Last, _Dest, _Al);
        return a;
    }

    internal static unsafe boost.ListNodePointer* UncheckedDerefGevTlHandle(boost.ListNodePointer** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        boost.ListNodePointer* a = *_It;
        return a;
    }

    /// <summary>
    /// Passing 0 runs only the in-place destroy; the memory at _Ptr is never deleted on this path.
    /// </summary>
    internal static unsafe void FreeTlHandle(boost.RawPointerBlock* _Ptr) {
        DeallocateTlHandle(_Ptr, 0u);
    }

    internal static unsafe void FreeGevTlHandle(boost.ListNodePointer* _Ptr) {
        DeallocateGevTlHandle(_Ptr, 0u);
    }

    internal static unsafe void FreeInterfaceHandle(boost.InterfaceHandle* _Ptr) {
        DeallocateInterfaceHandle(_Ptr, 0u);
    }

    /// <summary>
    /// Exchanges two ITL pointers; the swap is skipped when both refer to the same slot.
    /// </summary>
    internal static unsafe void SwapItlPtrs(ITL** _Left, ITL** _Right) {
        if ((nint)_Left != (nint)_Right) {
            ITL* a = *_Left;
            *_Left = *_Right;
            *_Right = a;
        }
    }

    /// <summary>
    /// Exchanges two CGevTL pointers, again skipping the case where both refer to the same slot.
    /// </summary>
    internal static unsafe void SwapTlPtrs(CGevTL** _Left, CGevTL** _Right) {
        if ((nint)_Left != (nint)_Right) {
            CGevTL* a = *_Left;
            *_Left = *_Right;
            *_Right = a;
        }
    }

    /// <summary>
    /// Destroys the handle at a, then frees its memory only if bit 0 of b is set. The address is
    /// returned whether or not it was deleted, so callers must not use it after passing 1.
    /// </summary>
    internal static unsafe void* DeallocateTlHandle(boost.RawPointerBlock* a, uint b) {
        DestroyTlHandle(a);
        // For example, b equal to 0 keeps the storage (as FreeTlHandle does), while b equal to 1
        // also deletes it.
        if ((b & 1u) != 0u) {
            delete((void*)a);
        }

        void* c = (void*)a;
        return c;
    }

    /// <summary>
    /// List-node form of DeallocateTlHandle, with the same bit-0 rule for deleting.
    /// </summary>
    internal static unsafe void* DeallocateGevTlHandle(boost.ListNodePointer* a, uint b) {
        DestroyGevTlHandle(a);
        if ((b & 1u) != 0u) {
            delete((void*)a);
        }

        void* c = (void*)a;
        return c;
    }

    /// <summary>
    /// For interface handles, the destroy step is ReleaseSharedInterfaceRef; bit 0 of b again
    /// decides whether the memory is deleted.
    /// </summary>
    internal static unsafe void* DeallocateInterfaceHandle(boost.InterfaceHandle* a, uint b) {
        ReleaseSharedInterfaceRef(a);
        if ((b & 1u) != 0u) {
            delete((void*)a);
        }

        void* c = (void*)a;
        return c;
    }

    /// <summary>
    /// The allocator argument is ignored; the element is copy-constructed from _Val.
    /// </summary>
    internal static unsafe void ConstructElementInterfaceHandlePair(std.NodeAllocator* a, boost.InterfaceHandle* _Ptr, boost.InterfaceHandle* _Val) {
        CopyConstructInterfaceHandle(_Ptr, _Val);
    }

    /// <summary>
    /// Interface-handle copy-assignment: pointer word first, then the shared count at offset 4.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.InterfaceHandle* AssignSharedInterfaceHandleFromPtr(boost.InterfaceHandle* a, boost.InterfaceHandle* b) {
        *(int*)a = *(int*)b;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)b + 4));
        return a;
    }

    /// <summary>
    /// Swaps IInterface pointers and then shared counts, keeping each pointer with its count.
    /// </summary>
    internal static unsafe void SwapSharedInterfaceHandle(boost.InterfaceHandle* a, boost.InterfaceHandle* other) {
        SwapInterfacePtrs((IInterface**)a, (IInterface**)other);
        SwapSharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)other + 4));
    }

    /// <summary>
    /// Reads the element pointer at offset 4 of the iterator, with no validity or bounds check.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* CheckedBeginTlHandleIterator(std.CheckedIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001) {
        boost.RawPointerBlock* a = GetPointerTlHandle(_It);
        return a;
    }

    internal static unsafe boost.ListNodePointer* CheckedBeginGevTlHandleIterator(std.ListIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001) {
        boost.ListNodePointer* a = GetPointerGevTlHandle(_It);
        return a;
    }

    internal static unsafe boost.InterfaceHandle* CheckedBeginInterfaceHandleIterator(std.ConstVectorIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001) {
        boost.InterfaceHandle* a = GetPointerInterfaceHandle(_It);
        return a;
    }

    /// <summary>
    /// Copies [_First, _Last) to the slots ending at _Dest, from the last element to the first.
    /// This order lets the destination overlap the source when it lies further right, as when
    /// elements shift up inside one buffer.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* CopyBackwardTlHandle(boost.RawPointerBlock* _First, boost.RawPointerBlock* _Last, boost.RawPointerBlock* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        while ((nint)_First != (nint)_Last) {
            // Both pointers step back before each assignment, because _Last and _Dest are one past
            // the end. For example, with _Last at 0x1010 the first element copied is the one at
            // 0x1008.
            _Last = (boost.RawPointerBlock*)((nint)_Last - 8);
            _Dest = (boost.RawPointerBlock*)((nint)_Dest - 8);
            AssignTlHandle(_Dest, _Last);
        }

        // Returns the start of the written range. For example, 2 elements copied to the range
        // ending at 0x3010 give 0x3000; an empty source returns _Dest unchanged.
        boost.RawPointerBlock* a = _Dest;
        return a;
    }

    /// <summary>
    /// List-node form of CopyBackwardTlHandle, with the same order and return value.
    /// </summary>
    internal static unsafe boost.ListNodePointer* CopyBackwardGevTlHandle(boost.ListNodePointer* _First, boost.ListNodePointer* _Last, boost.ListNodePointer* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        while ((nint)_First != (nint)_Last) {
            _Last = (boost.ListNodePointer*)((nint)_Last - 8);
            _Dest = (boost.ListNodePointer*)((nint)_Dest - 8);
            AssignGevTlHandle(_Dest, _Last);
        }

        boost.ListNodePointer* a = _Dest;
        return a;
    }

    /// <summary>
    /// Exchanges two IInterface pointers unless both refer to the same slot.
    /// </summary>
    internal static unsafe void SwapInterfacePtrs(IInterface** _Left, IInterface** _Right) {
        if ((nint)_Left != (nint)_Right) {
            IInterface* a = *_Left;
            *_Left = *_Right;
            *_Right = a;
        }
    }

    /// <summary>
    /// The element pointer lives at offset 4 of every iterator here, after the base part.
    /// </summary>
    internal static unsafe boost.RawPointerBlock* GetPointerTlHandle(std.CheckedIterator* a) {
        boost.RawPointerBlock* b = *(boost.RawPointerBlock**)((nint)a + 4);
        return b;
    }

    internal static unsafe boost.ListNodePointer* GetPointerGevTlHandle(std.ListIterator* a) {
        boost.ListNodePointer* b = *(boost.ListNodePointer**)((nint)a + 4);
        return b;
    }

    internal static unsafe boost.InterfaceHandle* GetPointerInterfaceHandle(std.ConstVectorIterator* a) {
        boost.InterfaceHandle* b = *(boost.InterfaceHandle**)((nint)a + 4);
        return b;
    }

    /// <summary>
    /// Runs the CGxException destructor on the error object in place; the memory is not freed here.
    /// </summary>
    internal static unsafe void FreeErrorException(CErrorTypeError* a) {
        DestroyGxException((CGxException*)a);
    }

    /// <summary>
    /// Returns true only for RO or RW access. Every other mode, WO included, gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsWriteAccessMode(GenApi_3_0._EAccessMode AccessMode) {
        int a;
        if (GenApi_3_0._EAccessMode.RO != AccessMode && GenApi_3_0._EAccessMode.RW != AccessMode) {
            a = 0;
        } else {
            a = 1;
        }

        bool b = a != 0;
        return b;
    }

    /// <summary>
    /// Returns true only for WO or RW access. RO and all other modes give false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsReadWriteAccessMode(GenApi_3_0._EAccessMode AccessMode) {
        int a;
        if (GenApi_3_0._EAccessMode.WO != AccessMode && GenApi_3_0._EAccessMode.RW != AccessMode) {
            a = 0;
        } else {
            a = 1;
        }

        bool b = a != 0;
        return b;
    }

    /// <summary>
    /// Empties a data-stream handle: the pointer word is zeroed, then the count is reset.
    /// </summary>
    internal static unsafe boost.DataStreamHandle* ResetSharedDataStreamHandle(boost.DataStreamHandle* a) {
        *(int*)a = 0;
        ResetSharedCount((boost.detail.shared_count*)((nint)a + 4));
        return a;
    }

    internal static unsafe void NoOpDeviceHandlePtrPtr(boost.DeviceHandle*** a) {

    }

    /// <summary>
    /// Swaps data-stream pointers and then their shared counts.
    /// </summary>
    internal static unsafe void SwapSharedDataStreamHandle(boost.DataStreamHandle* a, boost.DataStreamHandle* other) {
        SwapDataStreamPtrs((IDataStream**)a, (IDataStream**)other);
        SwapSharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)other + 4));
    }

    /// <summary>
    /// Exchanges two IDataStream pointers unless both refer to the same slot.
    /// </summary>
    internal static unsafe void SwapDataStreamPtrs(IDataStream** _Left, IDataStream** _Right) {
        if ((nint)_Left != (nint)_Right) {
            IDataStream* a = *_Left;
            *_Left = *_Right;
            *_Right = a;
        }
    }

    /// <summary>
    /// Returns the CGcObject pointer stored in the first word of the handle.
    /// </summary>
    internal static unsafe CGcObject* GetGcObject(boost.Handle* a) {
        CGcObject* b = *(CGcObject**)a;
        return b;
    }

    /// <summary>
    /// Runs the CNodeCallback destructor on the callback in place.
    /// </summary>
    internal static unsafe void DisposeNodeCallback(GenApi_3_0.NodeCallbackImpl* a) {
        DestroyNodeCallback((GenApi_3_0.CNodeCallback*)a);
    }

    /// <summary>
    /// Aliasing construction: the new handle points to p and shares r's count.
    /// </summary>
    internal static unsafe boost.DeviceHandle* ConstructSharedDeviceHandleFromHandle(boost.DeviceHandle* a, boost.Handle* r, IDevice* p) {
        *(IDevice**)a = p;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)r + 4));
        return a;
    }

    /// <summary>
    /// Same aliasing construction for a data-stream handle from a generic handle.
    /// </summary>
    internal static unsafe boost.DataStreamHandle* ConstructSharedDataStreamHandleFromHandle(boost.DataStreamHandle* a, boost.Handle* r, IDataStream* p) {
        *(IDataStream**)a = p;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)r + 4));
        return a;
    }

    /// <summary>
    /// Generic handle copy-assignment in the same pointer-then-count order as the other Assign
    /// methods.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.Handle* AssignSharedHandle(boost.Handle* a, boost.Handle* b) {
        *(int*)a = *(int*)b;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)b + 4));
        return a;
    }

    internal static void NoOpVoidB() {

    }

    /// <summary>
    /// Empties an interface handle: the pointer word is zeroed, then the count is reset.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* ResetSharedInterfaceHandle(boost.InterfaceHandle* a) {
        *(int*)a = 0;
        ResetSharedCount((boost.detail.shared_count*)((nint)a + 4));
        return a;
    }

    internal static unsafe void NoOpInterfaceHandlePtrPtr(boost.InterfaceHandle*** a) {

    }

    /// <summary>
    /// Aliasing construction of an interface handle from a generic handle's count and pointer p.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* ConstructSharedInterfaceHandleFromHandle(boost.InterfaceHandle* a, boost.Handle* r, IInterface* p) {
        *(IInterface**)a = p;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)r + 4));
        return a;
    }

    /// <summary>
    /// Scoped lock: the lock pointer is stored in the first word and the lock is entered at once.
    /// Every InitAutoLock must be balanced by exactly one ReleaseAutoLock on the same object, or
    /// the lock stays held.
    /// </summary>
    internal static unsafe TLClass.CAutoLock* InitAutoLock(TLClass.CAutoLock* a, TLClass.CLock* @lock) {
        *(TLClass.CLock**)a = @lock;
        // The lock is read back from the stored field rather than from @lock, so ReleaseAutoLock
        // later leaves the very same lock.
        EnterLock(*(TLClass.CLock**)a);
        return a;
    }

    /// <summary>
    /// Leaves the lock recorded by InitAutoLock. It does not clear the stored pointer, so a second
    /// call would leave the lock again.
    /// </summary>
    internal static unsafe void ReleaseAutoLock(TLClass.CAutoLock* a) {
        LeaveLock(*(TLClass.CLock**)a);
    }

    /// <summary>
    /// Clears only the first byte of the agency object.
    /// </summary>
    internal static unsafe void ClearFunctionAgencyFlag(CFunctionAgency* a) {
        *(sbyte*)a = 0;
    }

    /// <summary>
    /// CBufferInitInfo layout as used here: payload size at 4, width at 8, height at 12, X offset
    /// at 16, Y offset at 20, a 64-bit pixel format at 24, and a chunk flag byte at 32.
    /// </summary>
    internal static unsafe uint GetImageWidth(TLClass.CBufferInitInfo* a) {
        // The value is stored as a signed int and cast back to uint, so the bits survive
        // unchanged. For example, 4000000000 set through SetImageWidth reads back as 4000000000.
        uint b = (uint)(*(int*)((nint)a + 8));
        return b;
    }

    /// <summary>
    /// Writes the width bits into offset 8 through a signed cast; no range check is made.
    /// </summary>
    internal static unsafe void SetImageWidth(TLClass.CBufferInitInfo* a, uint nImageWidth) {
        *(int*)((nint)a + 8) = (int)nImageWidth;
    }

    /// <summary>
    /// Height is read from offset 12 with the same signed-to-unsigned cast as the width.
    /// </summary>
    internal static unsafe uint GetImageHeight(TLClass.CBufferInitInfo* a) {
        uint b = (uint)(*(int*)((nint)a + 12));
        return b;
    }

    internal static unsafe void SetImageHeight(TLClass.CBufferInitInfo* a, uint nImageHeight) {
        *(int*)((nint)a + 12) = (int)nImageHeight;
    }

    /// <summary>
    /// X offset lives at offset 16.
    /// </summary>
    internal static unsafe uint GetImageXOffset(TLClass.CBufferInitInfo* a) {
        uint b = (uint)(*(int*)((nint)a + 16));
        return b;
    }

    internal static unsafe void SetImageXOffset(TLClass.CBufferInitInfo* a, uint nImageXOffset) {
        *(int*)((nint)a + 16) = (int)nImageXOffset;
    }

    /// <summary>
    /// Y offset lives at offset 20.
    /// </summary>
    internal static unsafe uint GetImageYOffset(TLClass.CBufferInitInfo* a) {
        uint b = (uint)(*(int*)((nint)a + 20));
        return b;
    }

    internal static unsafe void SetImageYOffset(TLClass.CBufferInitInfo* a, uint nImageYOffset) {
        *(int*)((nint)a + 20) = (int)nImageYOffset;
    }

    /// <summary>
    /// Payload size sits at offset 4, ahead of the image fields; offset 0 is not touched by any
    /// accessor here.
    /// </summary>
    internal static unsafe uint GetPayloadSize(TLClass.CBufferInitInfo* a) {
        uint b = (uint)(*(int*)((nint)a + 4));
        return b;
    }

    internal static unsafe void SetPayloadSize(TLClass.CBufferInitInfo* a, uint nPayloadSize) {
        *(int*)((nint)a + 4) = (int)nPayloadSize;
    }

    /// <summary>
    /// The pixel format is a full 64-bit value at offset 24, reinterpreted between long and ulong
    /// without loss.
    /// </summary>
    internal static unsafe ulong GetImagePixelFormat(TLClass.CBufferInitInfo* a) {
        ulong b = (ulong)(*(long*)((nint)a + 24));
        return b;
    }

    internal static unsafe void SetImagePixelFormat(TLClass.CBufferInitInfo* a, ulong nImagePixelFormat) {
        *(long*)((nint)a + 24) = (long)nImagePixelFormat;
    }

    /// <summary>
    /// Any nonzero byte at offset 32 counts as chunk mode on.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsChunkMode(TLClass.CBufferInitInfo* a) {
        bool b = *(byte*)((nint)a + 32) != 0;
        return b;
    }

    /// <summary>
    /// Stores the flag as a one-byte bool at offset 32, matching the byte read by IsChunkMode.
    /// </summary>
    internal static unsafe void SetChunkMode(TLClass.CBufferInitInfo* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bChunkMode) {
        *(bool*)((nint)a + 32) = bChunkMode;
    }

    /// <summary>
    /// Zeroes every field from offset 4 through the chunk flag at 32, which sets size, geometry,
    /// format and chunk mode all to zero. Offset 0 keeps its value.
    /// </summary>
    internal static unsafe void ResetBufferInitInfo(TLClass.CBufferInitInfo* a) {
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        *(long*)((nint)a + 24) = 0L;
        *(sbyte*)((nint)a + 32) = 0;
    }

    /// <summary>
    /// Destroys the lock's critical section, then deletes the object only when bit 0 of b is set.
    /// The address is returned either way.
    /// </summary>
    internal static unsafe void* DeallocateLock(TLClass.CLock* a, uint b) {
        DestroyCriticalSection(a);
        if ((b & 1u) != 0u) {
            delete((void*)a);
        }

        void* c = (void*)a;
        return c;
    }

    /// <summary>
    /// Releases only the shared count at offset 4. The pointer word at offset 0 is left as it was.
    /// </summary>
    internal static unsafe void ResetSharedHolder(boost.SharedHolder* a) {
        ReleaseSharedCount((boost.detail.shared_count*)((nint)a + 4));
    }

    /// <summary>
    /// Takes ownership of _Ptr by storing it; the lock is not entered.
    /// </summary>
    internal static unsafe std.LockAutoPtr* ConstructLockPtr(std.LockAutoPtr* a, TLClass.CLock* _Ptr) {
        *(TLClass.CLock**)a = _Ptr;
        return a;
    }

    /// <summary>
    /// Owner release: a null pointer is skipped, while any other lock is destroyed and deleted,
    /// since 1 sets the delete bit.
    /// </summary>
    internal static unsafe void ReleaseLockPtr(std.LockAutoPtr* a) {
        TLClass.CLock* b = *(TLClass.CLock**)a;
        if (b != null) {
            DeallocateLock(b, 1u);
        }
    }

    /// <summary>
    /// Takes ownership of the agency pointer by storing it in the first word.
    /// </summary>
    internal static unsafe std.LockedAgencyAutoPtr* ConstructLockedAgencyPtr(std.LockedAgencyAutoPtr* a, CRemoteDeviceTLParamsLockedAgency* _Ptr) {
        *(CRemoteDeviceTLParamsLockedAgency**)a = _Ptr;
        return a;
    }

    /// <summary>
    /// Owner release for the agency: null is skipped, and otherwise DestroyRemoteDevice runs with
    /// 1.
    /// </summary>
    internal static unsafe void ReleaseLockedAgencyPtr(std.LockedAgencyAutoPtr* a) {
        CRemoteDeviceTLParamsLockedAgency* b = *(CRemoteDeviceTLParamsLockedAgency**)a;
        if (b != null) {
            DestroyRemoteDevice(b, 1u);
        }
    }

    /// <summary>
    /// Returns the held agency pointer through GetRemoteDevice, without changing ownership.
    /// </summary>
    internal static unsafe CRemoteDeviceTLParamsLockedAgency* GetLockedAgencyPtr(std.LockedAgencyAutoPtr* a) {
        CRemoteDeviceTLParamsLockedAgency* b = GetRemoteDevice(a);
        return b;
    }
}
