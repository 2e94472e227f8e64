internal unsafe partial class Module1
{
    /// <summary>
    /// The tag argument is never read and only picks this overload. The result comes from
    /// GetIteratorPointer, which reads the position word at offset 4 without checking that the
    /// iterator is valid or in range.
    /// </summary>
    internal static boost.RawPointerBlock* GetIteratorPointerChecked(std.IteratorSource* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        boost.RawPointerBlock* returnValue = GetIteratorPointer(_It);
        return returnValue;
    }

    /// <summary>
    /// The source is the half-open range [_First, _Last), and _Dest points one past the end of the
    /// destination. For example, with first 0x100, last 0x120 and dest 0x200 the loop runs twice,
    /// touches 0x1F0 and 0x1E0, and returns 0x1E0. The three tag arguments are not read.
    /// </summary>
    internal static std.CopyRangeItem* CopyRangeItemsBackward(std.CopyRangeItem* _First, std.CopyRangeItem* _Last, std.CopyRangeItem* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            // The copy walks backward, one 16-byte element per step. This makes it correct for
            // destinations that overlap the source at a higher address.
            _Last = (std.CopyRangeItem*)((byte*)_Last - 16);
            _Dest = (std.CopyRangeItem*)((byte*)_Dest - 16);
            // Each step passes the destination slot first and the source slot second, so both
            // cursors have already been moved back onto a whole 16-byte element.
            SwapVectorElements(_Dest, _Last);
        }

        // The return value is the start of the written range, which is the destination end minus
        // (last - first).
        std.CopyRangeItem* returnValue = _Dest;
        return returnValue;
    }

    /// <summary>
    /// The word is read as a 32-bit int and turned back into a pointer, so this layout assumes
    /// 4-byte pointers. No validity or bounds check runs here, unlike GetCheckedIteratorTarget.
    /// </summary>
    internal static boost.RawPointerBlock* GetIteratorPointer(std.IteratorSource* iterator)
    {
        // The current position is stored in the word at offset 4 of the iterator.
        boost.RawPointerBlock* returnValue = (boost.RawPointerBlock*)*(int*)((byte*)iterator + 4);
        return returnValue;
    }

    /// <summary>
    /// The pointer goes into the slot's first word, and whatever was there before is overwritten
    /// without any release. The slot is returned so the call can be used as an expression.
    /// </summary>
    internal static std.ParallelUpdaterSlot* SetParallelUpdater(std.ParallelUpdaterSlot* slot, IParallelUpdater* _Ptr)
    {
        *(int*)slot = (int)_Ptr;
        return slot;
    }

    /// <summary>
    /// This adds nothing to ReadParallelUpdater. It returns whatever SetParallelUpdater last
    /// stored, or null if the slot's first word is zero.
    /// </summary>
    internal static IParallelUpdater* GetParallelUpdater(std.ParallelUpdaterSlot* slot)
    {
        IParallelUpdater* returnValue = ReadParallelUpdater(slot);
        return returnValue;
    }

    /// <summary>
    /// This reads the same first word that SetParallelUpdater writes, as a 32-bit value
    /// reinterpreted as an IParallelUpdater pointer.
    /// </summary>
    internal static IParallelUpdater* ReadParallelUpdater(std.ParallelUpdaterSlot* slot)
    {
        IParallelUpdater* returnValue = (IParallelUpdater*)*(int*)slot;
        return returnValue;
    }

    /// <summary>
    /// The stopwatch pointer is returned unchanged after the time is stored, so a caller can start
    /// the watch and use the result in one expression.
    /// </summary>
    internal static CGxStopWatch* StartStopWatch(CGxStopWatch* stopWatch)
    {
        QueryStopWatchTime(stopWatch);
        return stopWatch;
    }

    /// <summary>
    /// Calling this again on the same stopwatch overwrites the stored count. A later elapsed-time
    /// reading therefore measures from the most recent call.
    /// </summary>
    internal static void QueryStopWatchTime(CGxStopWatch* stopWatch)
    {
        // The counter is written straight into the stopwatch's first 8 bytes, which makes that the
        // start time.
        QueryPerformanceCounter((_LARGE_INTEGER*)stopWatch);
    }

    /// <summary>
    /// MarshalAs U1 makes the bool cross the interop boundary as a single byte. The int flag below
    /// is collapsed into that bool at the end.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsTLUpdaterIdle(CTLUpdater* updater)
    {
        int idle;
        // The updater counts as idle when the thread object at offset 40 is not running.
        if (!IsThreadRunning(GetThreadPointer((std.ThreadPointer*)((byte*)updater + 40))))
        {
            idle = 1;
        }
        else
        {
            idle = 0;
        }

        // Any non-zero flag becomes true. Only 1 or 0 is ever assigned above.
        bool returnValue = idle != 0;
        return returnValue;
    }

    /// <summary>
    /// CIFUpdater is read at the same offset as CTLUpdater, so both types are taken to keep their
    /// thread object 40 bytes in. Moving that member in either type would break the idle test.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsIFUpdaterIdle(CIFUpdater* updater)
    {
        int idle;
        // This uses the same offset-40 thread check as the TL updater.
        if (!IsThreadRunning(GetThreadPointer((std.ThreadPointer*)((byte*)updater + 40))))
        {
            idle = 1;
        }
        else
        {
            idle = 0;
        }

        bool returnValue = idle != 0;
        return returnValue;
    }

    /// <summary>
    /// An 8-byte handle is copied here: the raw pointer word at offset 0 first, then the count
    /// block at offset 4 through CopySharedCount. The target is returned so assignments can chain,
    /// which is what FillUpdaterRange and MoveUpdaterRangeBackward rely on.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static boost.SharedPointerBlock* AssignSharedPointer(boost.SharedPointerBlock* target, boost.SharedPointerBlock* source)
    {
        *(int*)target = *(int*)source;
        CopySharedCount((boost.detail.shared_count*)((byte*)target + 4), (boost.detail.shared_count*)((byte*)source + 4));
        return target;
    }

    /// <summary>
    /// DeleteUpdaterPointer calls this as the per-element teardown for updater slots. Leaving the
    /// raw word in place means the slot still shows its old pointer until it is overwritten or
    /// freed.
    /// </summary>
    internal static void ReleaseSharedCount(boost.SharedPointerBlock* pointer)
    {
        // Only the count block at offset 4 is released. The raw pointer word is left unchanged.
        DestroySharedCount((boost.detail.shared_count*)((byte*)pointer + 4));
    }

    /// <summary>
    /// A vector whose slots all hold null updaters is treated the same as an empty vector.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasAnyUpdater(std.UpdaterVector* vecUpdaterPointer)
    {
        // The size is re-read on every pass. The loop returns true at the first slot whose updater
        // is not null, and returns false for an empty vector.
        for (uint i = 0; i < GetVectorSize(vecUpdaterPointer); i++)
        {
            // GetUpdater reads only the raw pointer word at offset 0. A slot counts as empty
            // whenever that word is zero, whatever its count block holds.
            if (GetUpdater(GetUpdaterAt(vecUpdaterPointer, i)) != null)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The generic updater keeps its list of parallel updaters four bytes into the object. The Gev
    /// variant below uses the same offset and the same wait routine.
    /// </summary>
    internal static void WaitGenericParallelUpdaters(CGenericParallelUpdater* updater, ulong nTimeOut, bool* bOneListChanged)
    {
        // Waiting is delegated to the list at offset 4. The timeout and the changed flag are
        // passed through unchanged.
        WaitParallelUpdaters((std.ListContainer*)((byte*)updater + 4), nTimeOut, bOneListChanged);
    }

    /// <summary>
    /// This matches WaitGenericParallelUpdaters exactly. Only the pointer type of the owning
    /// updater differs, and the list is still read at offset 4.
    /// </summary>
    internal static void WaitGevParallelUpdaters(CGevParallelUpdater* updater, ulong nTimeOut, bool* bOneListChanged)
    {
        WaitParallelUpdaters((std.ListContainer*)((byte*)updater + 4), nTimeOut, bOneListChanged);
    }

    /// <summary>
    /// The size comes from GetRecordVectorSize, and the int flag is folded into a one-byte
    /// marshaled bool as in the idle checks.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsListEmpty(std.ListContainer* list)
    {
        int empty;
        // A count of zero means empty.
        if (GetRecordVectorSize(list) == 0u)
        {
            empty = 1;
        }
        else
        {
            empty = 0;
        }

        bool returnValue = empty != 0;
        return returnValue;
    }

    /// <summary>
    /// Updater vectors share one layout. Offset 8 holds the allocator, offset 12 holds first,
    /// offset 16 holds last (one past the live elements), and offset 20 holds the end of storage.
    /// The size uses first and last only, so it counts live elements, not capacity.
    /// </summary>
    internal static uint GetVectorSize(std.UpdaterVector* vector)
    {
        // Element count is (last - first) / 8, since each slot holds a pointer plus a count
        // pointer on a 32-bit layout. For example, first at 0x1000 and last at 0x1018 gives 24
        // bytes, which is 3 elements.
        uint returnValue = (uint)((*(int*)((byte*)vector + 16) - *(int*)((byte*)vector + 12)) >> 3);
        return returnValue;
    }

    /// <summary>
    /// The raw IUpdater pointer is taken from word 0 of an 8-byte shared handle, and the count
    /// block at offset 4 is ignored. A zero word gives null.
    /// </summary>
    internal static IUpdater* GetUpdater(boost.SharedPointerBlock* pointer)
    {
        IUpdater* returnValue = (IUpdater*)*(int*)pointer;
        return returnValue;
    }

    /// <summary>
    /// This body is identical to GetUpdater. The only difference is the method name at the call
    /// site.
    /// </summary>
    internal static IUpdater* GetUpdaterFromBoundPointer(boost.SharedPointerBlock* pointer)
    {
        IUpdater* returnValue = (IUpdater*)*(int*)pointer;
        return returnValue;
    }

    /// <summary>
    /// The one-byte return marshaling and the int-to-bool step match the other emptiness checks.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInterfaceHandleVectorEmpty(std.ListFlag* list)
    {
        int empty;
        // The list is empty exactly when GetInterfaceHandleVectorSize reports zero.
        if (GetInterfaceHandleVectorSize(list) == 0u)
        {
            empty = 1;
        }
        else
        {
            empty = 0;
        }

        bool returnValue = empty != 0;
        return returnValue;
    }

    /// <summary>
    /// _invalid_parameter_noinfo is the C runtime's invalid-parameter report. The checks here do
    /// not return early on their own, so if the handler returns, the following statements still
    /// run.
    /// </summary>
    internal static boost.ListNodePointer* GetCheckedIteratorTarget(std.ListIterator* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        // Dereferencing is only allowed strictly before the container's last pointer, read at
        // offset 16. An end iterator fails this check.
        if ((uint)(*(int*)((byte*)iterator + 4)) >= (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }

        boost.ListNodePointer* returnValue = (boost.ListNodePointer*)*(int*)((byte*)iterator + 4);
        // The node pointer is read after both checks. The invalid-parameter handler runs first if
        // the iterator is orphaned or at the end.
        return returnValue;
    }

    /// <summary>
    /// This is the logical negation of IteratorsEqual. It also enforces the same-container
    /// requirement, and the invalid-parameter handler runs for mismatched iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNotEqualIterator(std.ListIterator* iterator, std.ListIterator* _Right)
    {
        int notEqual;
        if (!IteratorsEqual(iterator, _Right))
        {
            notEqual = 1;
        }
        else
        {
            notEqual = 0;
        }

        // A true result means the positions at offset 4 differ.
        bool returnValue = notEqual != 0;
        return returnValue;
    }

    /// <summary>
    /// The buffer vector uses the same 8/12/16/20 layout as the updater vector. This returns the
    /// live element count (last - first) / 8. For example, first 0x3000 and last 0x3010 give 2.
    /// </summary>
    internal static uint GetBufferSize(std.BufferVector* buffer)
    {
        uint returnValue = (uint)((*(int*)((byte*)buffer + 16) - *(int*)((byte*)buffer + 12)) >> 3);
        return returnValue;
    }

    /// <summary>
    /// The CGevInterface pointer is read from word 0 of an 8-byte interface handle without any
    /// check. An empty handle gives null.
    /// </summary>
    internal static CGevInterface* GetGevInterface2(boost.ElementPointerBlock* pointer)
    {
        CGevInterface* returnValue = (CGevInterface*)*(int*)pointer;
        return returnValue;
    }

    /// <summary>
    /// The storage is reinterpreted as its base type and released there. Nothing else is done in
    /// this wrapper.
    /// </summary>
    internal static void ReleaseStorage(std.UpdaterStorage* storage)
    {
        ReleaseUpdaterStorageBase((std.UpdaterStorageBase*)storage);
    }

    /// <summary>
    /// This is the Gev interface counterpart of ReleaseStorage and has the same single-call body.
    /// </summary>
    internal static void ReleaseStorageGev(std.GevInterfaceStorage* storage)
    {
        ReleaseGevInterfaceStorageBase((std.GevInterfaceStorageBase*)storage);
    }

    internal static std.BufferIterator* GetVectorBegin(std.UpdaterVector* vector, std.BufferIterator* iterator)
    {
        // The begin iterator is built from first at offset 12 and goes through the range check.
        InitBufferIterator(iterator, (boost.SharedPointerBlock*)*(int*)((byte*)vector + 12), (std._Container_base_aux*)vector);
        std.BufferIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// Live elements in [first, last) are destroyed before the block is freed, because DestroyRange
    /// still reads them. All three pointers are then zeroed, so a second call skips the release
    /// branch and has no effect.
    /// </summary>
    internal static void ClearVector(std.UpdaterVector* vector)
    {
        // A first pointer of zero means storage was never allocated, or was already released. In
        // that case only the zeroing below runs.
        if (*(int*)((byte*)vector + 12) != 0)
        {
            DestroyRange(vector, (boost.SharedPointerBlock*)*(int*)((byte*)vector + 12), (boost.SharedPointerBlock*)*(int*)((byte*)vector + 16));
            // Capacity is (end-of-storage - first) / 8. This is the element count that was passed
            // to the allocation.
            DeallocateBuffer((std.UpdaterAllocator*)((byte*)vector + 8), (boost.SharedPointerBlock*)*(int*)((byte*)vector + 12), (uint)((*(int*)((byte*)vector + 20) - *(int*)((byte*)vector + 12)) >> 3));
        }

        *(int*)((byte*)vector + 12) = 0;
        *(int*)((byte*)vector + 16) = 0;
        *(int*)((byte*)vector + 20) = 0;
    }

    /// <summary>
    /// The method has an empty body, so calling it has no effect on the holder.
    /// </summary>
    internal static void ReleaseEmptyHolder(boost.SharedPointerBlock*** holder)
    {
    }

    /// <summary>
    /// This moves the iterator forward one 8-byte element. It is refused when the iterator is
    /// already at or past last, so the last valid move lands exactly on end. For example, with last
    /// 0x1018, a position of 0x1010 becomes 0x1018, and a further advance reaches the handler.
    /// </summary>
    internal static std.ListIterator* AdvanceIterator(std.ListIterator* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((byte*)iterator + 4)) >= (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4) = (*(int*)((byte*)iterator + 4) + 8);
        std.ListIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// Only the position words at offset 4 are compared, and only after the same-container check.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IteratorsEqual(std.ListIterator* iterator, std.ListIterator* _Right)
    {
        // Comparison requires both iterators to belong to the same container. Otherwise the
        // invalid-parameter handler is called before the addresses are compared.
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !AreIteratorsEqual((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        int equal;
        // Equal positions in the same container mean the iterators are equal. Container identity
        // itself is covered by the earlier check.
        if (*(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }

        bool returnValue = equal != 0;
        return returnValue;
    }

    /// <summary>
    /// After ReserveBuffer(n) succeeds this returns n, while GetBufferSize returns 0 until elements
    /// are constructed. The null-first branch keeps an unallocated buffer at capacity 0.
    /// </summary>
    internal static uint GetElementCount(std.BufferVector* buffer)
    {
        int count;
        // With null storage the capacity is 0. Otherwise it is (end-of-storage - first) >> 3, not
        // the number of live elements.
        if (*(int*)((byte*)buffer + 12) == 0)
        {
            count = 0;
        }
        else
        {
            count = (int)((*(int*)((byte*)buffer + 20) - *(int*)((byte*)buffer + 12)) >> 3);
        }

        uint returnValue = (uint)count;
        return returnValue;
    }

    /// <summary>
    /// The begin iterator starts at first (offset 12). InitContainerIterator's range check accepts
    /// it even for an empty buffer, where first equals last.
    /// </summary>
    internal static std.GevInterfaceIterator* GetGevInterfaceBegin(std.BufferVector* buffer, std.GevInterfaceIterator* iterator)
    {
        InitGevInterfaceIterator(iterator, (boost.ElementPointerBlock*)*(int*)((byte*)buffer + 12), (std._Container_base_aux*)buffer);
        std.GevInterfaceIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// The end iterator starts at last (offset 16). It passes initialisation, but GetCurrentElement
    /// and the deref checks refuse it because it is not below last.
    /// </summary>
    internal static std.GevInterfaceIterator* GetGevInterfaceEnd(std.BufferVector* buffer, std.GevInterfaceIterator* iterator)
    {
        InitGevInterfaceIterator(iterator, (boost.ElementPointerBlock*)*(int*)((byte*)buffer + 16), (std._Container_base_aux*)buffer);
        std.GevInterfaceIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// All three pointers are cleared without destroying or freeing any earlier storage. That means
    /// this must only run on a buffer that is new or already released.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ReserveBuffer(std.BufferVector* buffer, uint _Capacity)
    {
        *(int*)((byte*)buffer + 12) = 0;
        *(int*)((byte*)buffer + 16) = 0;
        *(int*)((byte*)buffer + 20) = 0;
        bool returnValue;
        // A capacity of zero allocates nothing and returns false, leaving all three pointers null.
        if (_Capacity == 0u)
        {
            returnValue = false;
        }
        else
        {
            // When the request is over the allocator limit, ThrowGevInterfaceVectorLengthError is called instead of allocating,
            // and the pointers stay null.
            if (GetAllocatorMaxSize(buffer) < _Capacity)
            {
                ThrowGevInterfaceVectorLengthError();
            }
            else
            {
                *(int*)((byte*)buffer + 12) = (int)AllocateBuffer((std.BufferAllocator*)((byte*)buffer + 8), _Capacity);
                *(int*)((byte*)buffer + 16) = *(int*)((byte*)buffer + 12);
                *(int*)((byte*)buffer + 20) = *(int*)((byte*)buffer + 12) + (int)_Capacity * 8;
            }

            returnValue = true;
        }

        return returnValue;
    }

    /// <summary>
    /// This follows the ClearVector order for Gev buffers: the live handles in [first, last) are
    /// released, then the block is freed with its capacity, then the pointers are zeroed so a
    /// repeat call does nothing.
    /// </summary>
    internal static void ReleaseBuffer(std.BufferVector* buffer)
    {
        if (*(int*)((byte*)buffer + 12) != 0)
        {
            DestroyRangeGev(buffer, (boost.ElementPointerBlock*)*(int*)((byte*)buffer + 12), (boost.ElementPointerBlock*)*(int*)((byte*)buffer + 16));
            DeallocateBufferGev((std.BufferAllocator*)((byte*)buffer + 8), (boost.ElementPointerBlock*)*(int*)((byte*)buffer + 12), (uint)((*(int*)((byte*)buffer + 20) - *(int*)((byte*)buffer + 12)) >> 3));
        }

        *(int*)((byte*)buffer + 12) = 0;
        *(int*)((byte*)buffer + 16) = 0;
        *(int*)((byte*)buffer + 20) = 0;
    }

    /// <summary>
    /// The buffer contributes only its allocator at offset 8. _Ptr and _Count select the raw slots
    /// that FillGevInterfacesUninitialized writes.
    /// </summary>
    internal static boost.ElementPointerBlock* UninitializedFillN(std.BufferVector* buffer, boost.ElementPointerBlock* _Ptr, uint _Count, boost.ElementPointerBlock* _Val)
    {
        FillGevInterfacesUninitialized(_Ptr, _Count, _Val, (std.BufferAllocator*)((byte*)buffer + 8));
        // The return value points one past the filled range, at _Ptr + count * 8. For example, a
        // count of 3 advances by 24 bytes.
        boost.ElementPointerBlock* returnValue = (boost.ElementPointerBlock*)((byte*)_Ptr + (int)(_Count * 8u));
        return returnValue;
    }

    /// <summary>
    /// This returns the same allocator pointer. The allocator carries no copied state.
    /// </summary>
    internal static std.BufferAllocator* CopyBufferAllocator(std.BufferAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// The source allocator is not read, and the target is returned unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.BufferAllocator* CopyBufferAllocator(std.BufferAllocator* allocator, std.BufferAllocator* other)
    {
        return allocator;
    }

    /// <summary>
    /// This applies the same valid-iterator and below-last checks as GetCheckedIteratorTarget, for
    /// updater buffer iterators. The pointer at offset 4 is read only after both checks.
    /// </summary>
    internal static boost.SharedPointerBlock* GetIteratorTarget(std.BufferIterator* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((byte*)iterator + 4)) >= (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }

        boost.SharedPointerBlock* returnValue = (boost.SharedPointerBlock*)*(int*)((byte*)iterator + 4);
        return returnValue;
    }

    /// <summary>
    /// This goes through GetCurrentElement, so dereferencing an invalid or end iterator reaches the
    /// invalid-parameter handler.
    /// </summary>
    internal static boost.ElementPointerBlock* GetGevInterfaceIteratorPointer(std.GevInterfaceIterator* iterator)
    {
        boost.ElementPointerBlock* returnValue = GetCurrentElement((std.GevInterfaceConstIterator*)iterator);
        return returnValue;
    }

    /// <summary>
    /// The allocator at offset 8 is passed on so DestroyUpdaterElements can release each handle in
    /// the range. The memory stays allocated.
    /// </summary>
    internal static void DestroyRange(std.UpdaterVector* vector, boost.SharedPointerBlock* _First, boost.SharedPointerBlock* _Last)
    {
        DestroyUpdaterElements(_First, _Last, (std.UpdaterAllocator*)((byte*)vector + 8));
    }

    /// <summary>
    /// The element count is not read. The whole block goes to delete regardless of its size.
    /// </summary>
    internal static void DeallocateBuffer(std.UpdaterAllocator* allocator, boost.SharedPointerBlock* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The result comes from GetMaxAllocationSize, which always yields 536870911.
    /// </summary>
    internal static uint GetAllocatorMaxSize(std.BufferVector* buffer)
    {
        uint returnValue = GetMaxAllocationSize((std.BufferAllocator*)((byte*)buffer + 8));
        return returnValue;
    }

    /// <summary>
    /// This is the Gev handle counterpart of DestroyRange and releases each handle in [first, last)
    /// without freeing storage.
    /// </summary>
    internal static void DestroyRangeGev(std.BufferVector* buffer, boost.ElementPointerBlock* _First, boost.ElementPointerBlock* _Last)
    {
        DestroyGevInterfaceElements(_First, _Last, (std.BufferAllocator*)((byte*)buffer + 8));
    }

    /// <summary>
    /// As with DeallocateBuffer, only the pointer matters and the count argument is ignored.
    /// </summary>
    internal static void DeallocateBufferGev(std.BufferAllocator* allocator, boost.ElementPointerBlock* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The allocator is not read. The block for _Count handles comes from AllocateGevInterfaceBlock
    /// with a second argument of zero.
    /// </summary>
    internal static boost.ElementPointerBlock* AllocateBuffer(std.BufferAllocator* allocator, uint _Count)
    {
        boost.ElementPointerBlock* returnValue = AllocateGevInterfaceBlock(_Count, 0);
        return returnValue;
    }

    /// <summary>
    /// The iterator base is reset first, so a recycled iterator drops any old container link before
    /// the new one is checked. For example, with first 0x1000 and last 0x1018, positions 0x1000
    /// through 0x1018 are accepted, while 0x0FF8 or 0x1020 reach the handler.
    /// </summary>
    internal static std.BufferIterator* InitBufferIterator(std.BufferIterator* iterator, boost.SharedPointerBlock* _Ptr, std._Container_base_aux* _Pvector)
    {
        ResetUpdaterIteratorBase((std.UpdaterIteratorBase*)iterator);
        // The pointer must lie within [first, last] of the owning container, so an end pointer is
        // accepted. A null container is rejected.
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)_Ptr || !((uint)_Ptr <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }

        // The iterator is attached to the container before its pointer is stored. This lets the
        // container invalidate it later.
        AttachIteratorToContainer((std._Iterator_base_aux*)iterator, _Pvector);
        *(int*)((byte*)iterator + 4) = (int)_Ptr;
        return iterator;
    }

    /// <summary>
    /// The position moves by _Off elements of 8 bytes in either direction.
    /// </summary>
    internal static std.BufferIterator* AdvanceBufferIterator(std.BufferIterator* iterator, int _Off)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        // The target address is checked against [first, last] in unsigned arithmetic, so the
        // offset can be negative. For example, at first + 16 an offset of -2 reaches first, while
        // -3 is rejected.
        if ((uint)(*(int*)((byte*)iterator + 4) + _Off * 8) > (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)) || (uint)(*(int*)((byte*)iterator + 4) + _Off * 8) < (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 12)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4) = (*(int*)((byte*)iterator + 4) + _Off * 8);
        std.BufferIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// The Gev iterator shares the const iterator's layout, so the cast hands it to
    /// InitContainerIterator, which does the reset, range check and attachment.
    /// </summary>
    internal static std.GevInterfaceIterator* InitGevInterfaceIterator(std.GevInterfaceIterator* iterator, boost.ElementPointerBlock* _Ptr, std._Container_base_aux* _Pvector)
    {
        InitContainerIterator((std.GevInterfaceConstIterator*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// This forwards to AdvanceContainerIterator, which does all the bounds checking. The same
    /// iterator pointer comes back.
    /// </summary>
    internal static std.GevInterfaceIterator* AdvanceGevInterfaceIterator(std.GevInterfaceIterator* iterator, int _Off)
    {
        AdvanceContainerIterator((std.GevInterfaceConstIterator*)iterator, _Off);
        std.GevInterfaceIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// This is the dereference used by the Gev interface iterators. An orphaned iterator, or one at
    /// or beyond last, reaches the handler before the read.
    /// </summary>
    internal static boost.ElementPointerBlock* GetCurrentElement(std.GevInterfaceConstIterator* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((byte*)iterator + 4)) >= (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }

        boost.ElementPointerBlock* returnValue = (boost.ElementPointerBlock*)*(int*)((byte*)iterator + 4);
        return returnValue;
    }

    /// <summary>
    /// Both iterators must pass the same checks as IteratorsEqual before their positions are
    /// subtracted.
    /// </summary>
    internal static int IteratorDifference(std.GevInterfaceConstIterator* iterator, std.GevInterfaceConstIterator* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !AreIteratorsEqual((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        // The difference is in elements: (left - right) >> 3. An arithmetic shift keeps negative
        // results correct, so a byte gap of -16 gives -2.
        int returnValue = (int)((*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) >> 3);
        return returnValue;
    }

    /// <summary>
    /// This forwards through ResetIteratorBase to InitIteratorBase. No other state of the iterator
    /// is changed here.
    /// </summary>
    internal static std.UpdaterIteratorBase* ResetUpdaterIteratorBase(std.UpdaterIteratorBase* iterator)
    {
        ResetIteratorBase((std.UpdaterIteratorAux*)iterator);
        return iterator;
    }

    /// <summary>
    /// This is the last step of the reset chain. InitIteratorBase prepares the base part that
    /// AttachIteratorToContainer fills in later.
    /// </summary>
    internal static std.UpdaterIteratorAux* ResetIteratorBase(std.UpdaterIteratorAux* iterator)
    {
        InitIteratorBase((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal static uint GetMaxAllocationSize(std.BufferAllocator* allocator)
    {
        // 536870911 is 0x1FFFFFFF, which is 2^32 / 8 - 1. This keeps count * 8 within 32 bits for
        // 8-byte elements.
        uint returnValue = 536870911u;
        uint maxSize;
        // The constant is never zero, so maxSize is always 536870911. The fallback to 1 cannot be
        // reached.
        if (0u < returnValue)
        {
            maxSize = returnValue;
        }
        else
        {
            maxSize = 1u;
        }

        uint returnValue2 = maxSize;
        return returnValue2;
    }

    /// <summary>
    /// This is the Gev counterpart of InitBufferIterator, with the same reset, bounds test and
    /// attach order.
    /// </summary>
    internal static std.GevInterfaceConstIterator* InitContainerIterator(std.GevInterfaceConstIterator* iterator, boost.ElementPointerBlock* _Ptr, std._Container_base_aux* _Pvector)
    {
        ResetContainerIterator((std.GevInterfaceIteratorBase*)iterator);
        // The pointer must lie within [first, last] of the container at offsets 12 and 16. Any
        // other pointer reaches the invalid-parameter handler.
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)_Ptr || !((uint)_Ptr <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }

        // Attaching comes before the position write, as in InitBufferIterator, so the iterator is
        // linked to its container by the time it holds a pointer into it.
        AttachIteratorToContainer((std._Iterator_base_aux*)iterator, _Pvector);
        *(int*)((byte*)iterator + 4) = (int)_Ptr;
        return iterator;
    }

    /// <summary>
    /// This is the Gev counterpart of AdvanceBufferIterator and uses the same unsigned bounds test.
    /// </summary>
    internal static std.GevInterfaceConstIterator* AdvanceContainerIterator(std.GevInterfaceConstIterator* iterator, int _Off)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        // This has the same bounds rule as the buffer iterator. The position may land on last but
        // never past it, and never before first.
        if ((uint)(*(int*)((byte*)iterator + 4) + _Off * 8) > (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)) || (uint)(*(int*)((byte*)iterator + 4) + _Off * 8) < (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 12)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4) = (*(int*)((byte*)iterator + 4) + _Off * 8);
        std.GevInterfaceConstIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// This forwards to ResetGevInterfaceIteratorAux, which ends in InitIteratorBase. It parallels
    /// ResetUpdaterIteratorBase.
    /// </summary>
    internal static std.GevInterfaceIteratorBase* ResetContainerIterator(std.GevInterfaceIteratorBase* iterator)
    {
        ResetGevInterfaceIteratorAux((std.GevInterfaceIteratorAux*)iterator);
        return iterator;
    }

    internal static std.GevInterfaceIteratorAux* ResetGevInterfaceIteratorAux(std.GevInterfaceIteratorAux* iterator)
    {
        InitIteratorBase((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    /// <summary>
    /// The buffer adds only its allocator at offset 8. The returned pointer is whatever
    /// CopyGevInterfacesUninitialized reports as the end of the copied slots.
    /// </summary>
    internal static boost.ElementPointerBlock* UninitializedCopyRange(std.BufferVector* buffer, boost.ElementPointerBlock* _First, boost.ElementPointerBlock* _Last, boost.ElementPointerBlock* _Ptr)
    {
        boost.ElementPointerBlock* returnValue = CopyGevInterfacesUninitialized(_First, _Last, _Ptr, (std.BufferAllocator*)((byte*)buffer + 8));
        return returnValue;
    }

    /// <summary>
    /// The allocator is returned unchanged, and the other allocator is not read.
    /// </summary>
    internal static std.AllocatorBase2* ForwardAllocator(std.AllocatorBase2* allocator, std.BufferAllocator* other)
    {
        return allocator;
    }

    /// <summary>
    /// This is the capacity of an updater vector and mirrors GetElementCount. After
    /// ReserveVector(n) it is n, while GetVectorSize counts only constructed elements.
    /// </summary>
    internal static uint GetUpdaterVectorCapacity(std.UpdaterVector* vector)
    {
        int count;
        if (*(int*)((byte*)vector + 12) == 0)
        {
            count = 0;
        }
        else
        {
            count = (int)((*(int*)((byte*)vector + 20) - *(int*)((byte*)vector + 12)) >> 3);
        }

        uint returnValue = (uint)count;
        return returnValue;
    }

    /// <summary>
    /// This goes through InitVectorIterator and then InitBufferIterator, so it follows the same
    /// range and attachment rules as the buffer iterator overload below.
    /// </summary>
    internal static std.UpdaterIterator* GetVectorEnd(std.UpdaterVector* vector, std.UpdaterIterator* iterator)
    {
        // The end iterator uses last at offset 16, which the range check accepts.
        InitVectorIterator(iterator, (boost.SharedPointerBlock*)*(int*)((byte*)vector + 16), (std._Container_base_aux*)vector);
        std.UpdaterIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// This overload builds a BufferIterator at last directly. The result equals the
    /// UpdaterIterator version apart from the type.
    /// </summary>
    internal static std.BufferIterator* GetVectorEnd(std.UpdaterVector* vector, std.BufferIterator* iterator)
    {
        InitBufferIterator(iterator, (boost.SharedPointerBlock*)*(int*)((byte*)vector + 16), (std._Container_base_aux*)vector);
        std.BufferIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// This is the updater vector counterpart of ReserveBuffer. The pointers are cleared
    /// unconditionally, capacity 0 returns false, and a successful allocation leaves last equal to
    /// first with end at first + capacity * 8.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ReserveVector(std.UpdaterVector* vector, uint _Capacity)
    {
        *(int*)((byte*)vector + 12) = 0;
        *(int*)((byte*)vector + 16) = 0;
        *(int*)((byte*)vector + 20) = 0;
        bool returnValue;
        if (_Capacity == 0u)
        {
            returnValue = false;
        }
        else
        {
            if (GetVectorMaxSize(vector) < _Capacity)
            {
                ThrowUpdaterVectorLengthError();
            }
            else
            {
                *(int*)((byte*)vector + 12) = (int)AllocateVector((std.UpdaterAllocator*)((byte*)vector + 8), _Capacity);
                *(int*)((byte*)vector + 16) = *(int*)((byte*)vector + 12);
                *(int*)((byte*)vector + 20) = *(int*)((byte*)vector + 12) + (int)_Capacity * 8;
            }

            returnValue = true;
        }

        return returnValue;
    }

    /// <summary>
    /// The vector adds only its allocator at offset 8. FillUpdatersUninitialized constructs _Count
    /// copies of *_Val starting at _Ptr.
    /// </summary>
    internal static boost.SharedPointerBlock* UninitializedFillCount(std.UpdaterVector* vector, boost.SharedPointerBlock* _Ptr, uint _Count, boost.SharedPointerBlock* _Val)
    {
        FillUpdatersUninitialized(_Ptr, _Count, _Val, (std.UpdaterAllocator*)((byte*)vector + 8));
        // This returns the end of the filled range, which is _Ptr + count * 8.
        boost.SharedPointerBlock* returnValue = (boost.SharedPointerBlock*)((byte*)_Ptr + (int)(_Count * 8u));
        return returnValue;
    }

    /// <summary>
    /// This returns the same allocator pointer, and no state is copied.
    /// </summary>
    internal static std.UpdaterAllocator* CopyVectorAllocator(std.UpdaterAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// The source allocator is not read, and the target comes back unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.UpdaterAllocator* CopyVectorAllocator(std.UpdaterAllocator* allocator, std.UpdaterAllocator* other)
    {
        return allocator;
    }

    /// <summary>
    /// This starts at first (offset 12) through the buffer iterator init, so an empty vector's
    /// begin equals its end.
    /// </summary>
    internal static std.UpdaterIterator* GetVectorBegin(std.UpdaterVector* vector, std.UpdaterIterator* iterator)
    {
        InitVectorIterator(iterator, (boost.SharedPointerBlock*)*(int*)((byte*)vector + 12), (std._Container_base_aux*)vector);
        std.UpdaterIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// This reads the limit through the updater allocator at offset 8. That limit is the constant
    /// 536870911.
    /// </summary>
    internal static uint GetVectorMaxSize(std.UpdaterVector* vector)
    {
        uint returnValue = GetUpdaterAllocatorMaxSize((std.UpdaterAllocator*)((byte*)vector + 8));
        return returnValue;
    }

    /// <summary>
    /// The allocator is not read. AllocateUpdaterBlock supplies storage for _Count 8-byte handles.
    /// </summary>
    internal static boost.SharedPointerBlock* AllocateVector(std.UpdaterAllocator* allocator, uint _Count)
    {
        boost.SharedPointerBlock* returnValue = AllocateUpdaterBlock(_Count, 0);
        return returnValue;
    }

    /// <summary>
    /// The result is in elements. For example, left at 0x1018 and right at 0x1000 gives 24 &gt;&gt;
    /// 3 = 3, and swapping the arguments gives -3. The same-container check runs first.
    /// </summary>
    internal static int IteratorDifferenceVec(std.BufferIterator* iterator, std.BufferIterator* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !AreIteratorsEqual((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        int returnValue = (int)((*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) >> 3);
        return returnValue;
    }

    /// <summary>
    /// UpdaterIterator and BufferIterator share a layout, so the whole setup is done by
    /// InitBufferIterator.
    /// </summary>
    internal static std.UpdaterIterator* InitVectorIterator(std.UpdaterIterator* iterator, boost.SharedPointerBlock* _Ptr, std._Container_base_aux* _Pvector)
    {
        InitBufferIterator((std.BufferIterator*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// The limit equals GetMaxAllocationSize. It keeps capacity * 8 within 32 bits, and the zero
    /// fallback cannot be reached.
    /// </summary>
    internal static uint GetUpdaterAllocatorMaxSize(std.UpdaterAllocator* allocator)
    {
        uint returnValue = 536870911u;
        uint maxSize;
        if (0u < returnValue)
        {
            maxSize = returnValue;
        }
        else
        {
            maxSize = 1u;
        }

        uint returnValue2 = maxSize;
        return returnValue2;
    }

    /// <summary>
    /// This forwards to AdvanceBufferIterator, so the same [first, last] rule applies. The same
    /// iterator comes back.
    /// </summary>
    internal static std.UpdaterIterator* AdvanceVectorIterator(std.UpdaterIterator* iterator, int _Off)
    {
        AdvanceBufferIterator((std.BufferIterator*)iterator, _Off);
        std.UpdaterIterator* returnValue = iterator;
        return returnValue;
    }

    /// <summary>
    /// The arguments are not read. The default tag picks the non-scalar element path.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag ComparePointerTags(boost.ElementPointerBlock** first, boost.ElementPointerBlock** second)
    {
        std._Nonscalar_ptr_iterator_tag returnValue = default(std._Nonscalar_ptr_iterator_tag);
        return returnValue;
    }

    /// <summary>
    /// This is the updater handle version of ComparePointerTags and also returns a default tag.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag CompareUpdaterPointerTags(boost.SharedPointerBlock** first, boost.SharedPointerBlock** second)
    {
        std._Nonscalar_ptr_iterator_tag returnValue = default(std._Nonscalar_ptr_iterator_tag);
        return returnValue;
    }

    /// <summary>
    /// The allocator is passed to each DestroyUpdaterElement call. The tag argument is not read,
    /// and an empty range (first equal to last) does nothing.
    /// </summary>
    internal static void DestroyRangeVec(boost.SharedPointerBlock* _First, boost.SharedPointerBlock* _Last, std.UpdaterAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            DestroyUpdaterElement(_Al, _First);
            // Each element's shared count is released in order from first to last. The memory
            // itself is not freed here.
            _First = (boost.SharedPointerBlock*)((byte*)_First + 8);
        }
    }

    /// <summary>
    /// This is the Gev handle counterpart of DestroyRangeVec. It walks 8 bytes at a time and
    /// releases through DestroyGevInterfaceElement.
    /// </summary>
    internal static void DestroyRangeVecGev(boost.ElementPointerBlock* _First, boost.ElementPointerBlock* _Last, std.BufferAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            DestroyGevInterfaceElement(_Al, _First);
            // Each interface handle is released in turn. The storage stays allocated.
            _First = (boost.ElementPointerBlock*)((byte*)_First + 8);
        }
    }

    /// <summary>
    /// This forwards to the tagged overload, which returns the element pointer stored in *_It.
    /// </summary>
    internal static boost.ElementPointerBlock* UnwrapElementIterator(boost.ElementPointerBlock** _It)
    {
        boost.ElementPointerBlock* returnValue = UnwrapElementIterator(_It, default(std._Unchanged_checked_iterator_base_type_tag));
        return returnValue;
    }

    internal static void FillRange(boost.ElementPointerBlock* _First, boost.ElementPointerBlock* _Last, boost.ElementPointerBlock* _Val)
    {
        // The value is assigned into every slot in [first, last).
        while (_First != _Last)
        {
            // The slot is overwritten through AssignSharedInterfaceHandle, then the cursor moves
            // to the next 8-byte handle. An empty range leaves memory untouched.
            AssignSharedInterfaceHandle(_First, _Val);
            _First = (boost.ElementPointerBlock*)((byte*)_First + 8);
        }
    }

    /// <summary>
    /// The tag pointer comes back unchanged, and the two iterators are not read.
    /// </summary>
    internal static std.random_access_iterator_tag* ForwardIteratorTag(std.random_access_iterator_tag* tag, boost.ElementPointerBlock** first, boost.ElementPointerBlock** second)
    {
        std.random_access_iterator_tag* returnValue = tag;
        return returnValue;
    }

    /// <summary>
    /// This returns a default move tag, which routes moves to the copy-based paths such as
    /// MoveRangeToDest.
    /// </summary>
    internal static std._Undefined_move_tag UndefinedMoveTag(boost.ElementPointerBlock** iterator)
    {
        std._Undefined_move_tag returnValue = default(std._Undefined_move_tag);
        return returnValue;
    }

    /// <summary>
    /// Both iterators are taken by value. The copy itself is done by CopyUpdatersUninitialized with
    /// the allocator at offset 8.
    /// </summary>
    internal static boost.SharedPointerBlock* UninitializedCopyNode(std.UpdaterVector* vector, std.BufferIterator _First, std.BufferIterator _Last, boost.SharedPointerBlock* _Ptr)
    {
        boost.SharedPointerBlock* returnValue = CopyUpdatersUninitialized(_First, _Last, _Ptr, (std.UpdaterAllocator*)((byte*)vector + 8));
        return returnValue;
    }

    /// <summary>
    /// This has the same body as UninitializedCopyNode but takes raw element pointers instead of
    /// iterators.
    /// </summary>
    internal static boost.SharedPointerBlock* UninitializedCopyUpdaterRange(std.UpdaterVector* vector, boost.SharedPointerBlock* _First, boost.SharedPointerBlock* _Last, boost.SharedPointerBlock* _Ptr)
    {
        boost.SharedPointerBlock* returnValue = CopyUpdatersUninitialized(_First, _Last, _Ptr, (std.UpdaterAllocator*)((byte*)vector + 8));
        return returnValue;
    }

    /// <summary>
    /// The allocator is returned unchanged, and the other allocator is not read.
    /// </summary>
    internal static std.AllocatorBase2* ForwardUpdaterAllocator(std.AllocatorBase2* allocator, std.UpdaterAllocator* other)
    {
        return allocator;
    }

    /// <summary>
    /// This calls ReleaseUpdaterPointer, then DeleteUpdaterPointer with flags 0, so only the shared
    /// count is released and the slot's memory stays allocated.
    /// </summary>
    internal static void DestroyUpdaterElement(std.UpdaterAllocator* allocator, boost.SharedPointerBlock* _Ptr)
    {
        ReleaseUpdaterPointer(_Ptr);
    }

    /// <summary>
    /// The handle at _Ptr is built from *_Val by ConstructGevInterfaceHandle. The allocator is not
    /// read.
    /// </summary>
    internal static void ConstructGevInterfaceElement(std.BufferAllocator* allocator, boost.ElementPointerBlock* _Ptr, boost.ElementPointerBlock* _Val)
    {
        ConstructGevInterfaceHandle(_Ptr, _Val);
    }

    /// <summary>
    /// The flags-0 path in DeleteGevInterfacePointer releases the handle without freeing the slot.
    /// </summary>
    internal static void DestroyGevInterfaceElement(std.BufferAllocator* allocator, boost.ElementPointerBlock* _Ptr)
    {
        ReleaseGevInterfacePointer(_Ptr);
    }

    internal static void SwapSharedPointers(boost.ElementPointerBlock* pointer, boost.ElementPointerBlock* other)
    {
        // The raw words at offset 0 are exchanged here, and the count blocks at offset 4 follow on
        // the next line.
        SwapCgevInterfaces((CGevInterface**)pointer, (CGevInterface**)other);
        // The raw pointers and the count blocks are swapped separately, so ownership moves along
        // with each pointer.
        SwapSharedCount((boost.detail.shared_count*)((byte*)pointer + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    /// <summary>
    /// The handle uses the 8-byte layout, with the pointer word at 0 and the count block at 4. p is
    /// stored directly and is not read from r.
    /// </summary>
    internal static boost.RawPointerBlock* InitSharedPointerITL(boost.RawPointerBlock* pointer, boost.ListNodePointer* r, ITL* p)
    {
        *(int*)pointer = (int)p;
        // The new handle stores p but shares the count block of r. This keeps r's owner alive for
        // as long as the handle lives.
        CopySharedCount((boost.detail.shared_count*)((byte*)pointer + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return pointer;
    }

    internal static boost.InterfaceHandle* InitSharedInterface(boost.InterfaceHandle* handle, boost.ElementPointerBlock* r, IInterface* p)
    {
        *(int*)handle = (int)p;
        // The interface pointer is stored with r's shared count, so p's lifetime is tied to r's
        // reference count.
        CopySharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return handle;
    }

    /// <summary>
    /// The allocator goes on to MoveGevInterfacesUninitialized, which does the work. The two tag
    /// arguments are not read.
    /// </summary>
    internal static boost.ElementPointerBlock* MoveRangeToDest(boost.ElementPointerBlock* _First, boost.ElementPointerBlock* _Last, boost.ElementPointerBlock* _Dest, std.BufferAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        boost.ElementPointerBlock* returnValue = MoveGevInterfacesUninitialized(_First, _Last, _Dest, _Al);
        return returnValue;
    }

    /// <summary>
    /// This reads the element pointer stored in *_It and applies no checks.
    /// </summary>
    internal static boost.ElementPointerBlock* UnwrapElementIterator(boost.ElementPointerBlock** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        boost.ElementPointerBlock* returnValue = (boost.ElementPointerBlock*)*(int*)_It;
        return returnValue;
    }

    /// <summary>
    /// This forwards to the tagged overload, which reads the handle pointer held in *_It.
    /// </summary>
    internal static boost.SharedPointerBlock* UnwrapUpdaterIterator(boost.SharedPointerBlock** _It)
    {
        boost.SharedPointerBlock* returnValue = UnwrapUpdaterIterator(_It, default(std._Unchanged_checked_iterator_base_type_tag));
        return returnValue;
    }

    internal static void FillUpdaterRange(boost.SharedPointerBlock* _First, boost.SharedPointerBlock* _Last, boost.SharedPointerBlock* _Val)
    {
        // Every slot in the range receives a copy of the value. Each copy goes through AssignSharedPointer.
        while (_First != _Last)
        {
            AssignSharedPointer(_First, _Val);
            _First = (boost.SharedPointerBlock*)((byte*)_First + 8);
        }
    }

    /// <summary>
    /// The tag pointer comes back unchanged, and the two arguments are not read.
    /// </summary>
    internal static std.random_access_iterator_tag* UpdaterRandomAccessTag(std.random_access_iterator_tag* tag, boost.SharedPointerBlock** first, boost.SharedPointerBlock** second)
    {
        std.random_access_iterator_tag* returnValue = tag;
        return returnValue;
    }

    /// <summary>
    /// This returns a default move tag for updater handle pointers. It mirrors UndefinedMoveTag.
    /// </summary>
    internal static std._Undefined_move_tag UpdaterUndefinedMoveTag(boost.SharedPointerBlock** iterator)
    {
        std._Undefined_move_tag returnValue = default(std._Undefined_move_tag);
        return returnValue;
    }

    /// <summary>
    /// A flags value of 0 keeps the slot's memory and releases only its count.
    /// </summary>
    internal static void ReleaseUpdaterPointer(boost.SharedPointerBlock* _Ptr)
    {
        DeleteUpdaterPointer(_Ptr, 0u);
    }

    /// <summary>
    /// A flags value of 0 releases the interface handle and leaves the slot allocated.
    /// </summary>
    internal static void ReleaseGevInterfacePointer(boost.ElementPointerBlock* _Ptr)
    {
        DeleteGevInterfacePointer(_Ptr, 0u);
    }

    internal static void SwapCgevInterfaces(CGevInterface** _Left, CGevInterface** _Right)
    {
        // A self-swap is skipped, so swapping a slot with itself leaves it unchanged.
        if (_Left != _Right)
        {
            // The left value is held in temp while the right value is written over it.
            CGevInterface* temp = (CGevInterface*)(*(int*)_Left);
            *(int*)_Left = *(int*)_Right;
            *(int*)_Right = (int)temp;
        }
    }

    internal static void* DeleteUpdaterPointer(boost.SharedPointerBlock* pointer, uint flags)
    {
        ReleaseSharedCount(pointer);
        // Bit 0 of the flags controls freeing the block itself. With 0, which is how the release
        // helpers call it, only the shared count is released.
        if ((flags & 1u) != 0u)
        {
            delete((void*)pointer);
        }

        // The same block address is returned whichever flag path ran.
        void* returnValue = pointer;
        return returnValue;
    }

    /// <summary>
    /// This is the interface handle counterpart of DeleteUpdaterPointer.
    /// </summary>
    internal static void* DeleteGevInterfacePointer(boost.ElementPointerBlock* pointer, uint flags)
    {
        ReleaseSharedInterfaceHandle(pointer);
        // As with the updater pointer, flag bit 0 decides whether the memory is freed after the
        // handle release.
        if ((flags & 1u) != 0u)
        {
            delete((void*)pointer);
        }

        void* returnValue = pointer;
        return returnValue;
    }

    /// <summary>
    /// ConstructUpdaterHandle builds the handle at _Ptr from *_Val. The allocator is not read.
    /// </summary>
    internal static void ConstructUpdaterElement(std.UpdaterAllocator* allocator, boost.SharedPointerBlock* _Ptr, boost.SharedPointerBlock* _Val)
    {
        ConstructUpdaterHandle(_Ptr, _Val);
    }

    /// <summary>
    /// This swaps the pointer word and the count block separately, as SwapSharedPointers does for
    /// Gev handles.
    /// </summary>
    internal static void SwapUpdaterPointers(boost.SharedPointerBlock* pointer, boost.SharedPointerBlock* other)
    {
        SwapUpdaterPointerSlots((IUpdater**)pointer, (IUpdater**)other);
        SwapSharedCount((boost.detail.shared_count*)((byte*)pointer + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    /// <summary>
    /// The first argument comes back unchanged, and the pointer is not read.
    /// </summary>
    internal static boost.detail.sp_any_pointer* ConvertAnyPointerUpdater(boost.detail.sp_any_pointer* anyPointer, boost.SharedPointerBlock* pointer)
    {
        return anyPointer;
    }

    /// <summary>
    /// This is the CTLUpdater version: the argument is returned unchanged and the pointer is not
    /// read.
    /// </summary>
    internal static boost.detail.sp_any_pointer* ConvertAnyPointerCtl(boost.detail.sp_any_pointer* anyPointer, CTLUpdater* pointer)
    {
        return anyPointer;
    }

    /// <summary>
    /// This is the CIFUpdater version, with the same pass-through behaviour.
    /// </summary>
    internal static boost.detail.sp_any_pointer* ConvertAnyPointerCif(boost.detail.sp_any_pointer* anyPointer, CIFUpdater* pointer)
    {
        return anyPointer;
    }

    internal static boost.ElementPointerBlock* MoveGevInterfaceRangeBackward(boost.ElementPointerBlock* _First, boost.ElementPointerBlock* _Last, boost.ElementPointerBlock* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            // The destination is filled from the back one 8-byte element at a time. This allows
            // the destination to overlap the source at a higher address.
            _Last = (boost.ElementPointerBlock*)((byte*)_Last - 8);
            _Dest = (boost.ElementPointerBlock*)((byte*)_Dest - 8);
            AssignSharedInterfaceHandle(_Dest, _Last);
        }

        // The result is the lowest destination slot written. For example, moving two handles with
        // dest 0x4010 returns 0x4000.
        boost.ElementPointerBlock* returnValue = _Dest;
        return returnValue;
    }

    /// <summary>
    /// The chain GetUpdaterIteratorValue, then GetUpdaterIteratorPointer, reads the position word
    /// at offset 4 directly, without the validity and bounds checks that GetIteratorTarget
    /// performs.
    /// </summary>
    internal static boost.SharedPointerBlock* GetUpdaterFromBufferIterator(std.BufferIterator* _It)
    {
        boost.SharedPointerBlock* returnValue = GetUpdaterIteratorValue(_It, default(std._Different_checked_iterator_base_type_tag));
        return returnValue;
    }

    /// <summary>
    /// The arguments are not read, and a default non-scalar tag is returned.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag CompareUpdaterIteratorTags(std.BufferIterator* iterator, boost.SharedPointerBlock** pointer)
    {
        std._Nonscalar_ptr_iterator_tag returnValue = default(std._Nonscalar_ptr_iterator_tag);
        return returnValue;
    }

    /// <summary>
    /// This forwards to MoveUpdatersUninitialized with the allocator. The two tag arguments are not
    /// read.
    /// </summary>
    internal static boost.SharedPointerBlock* MoveUpdaterRange(boost.SharedPointerBlock* _First, boost.SharedPointerBlock* _Last, boost.SharedPointerBlock* _Dest, std.UpdaterAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        boost.SharedPointerBlock* returnValue = MoveUpdatersUninitialized(_First, _Last, _Dest, _Al);
        return returnValue;
    }

    /// <summary>
    /// This reads the handle pointer stored in *_It, unchecked.
    /// </summary>
    internal static boost.SharedPointerBlock* UnwrapUpdaterIterator(boost.SharedPointerBlock** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        boost.SharedPointerBlock* returnValue = (boost.SharedPointerBlock*)*(int*)_It;
        return returnValue;
    }

    /// <summary>
    /// A self-swap is skipped. Otherwise the two IUpdater pointer words are exchanged through a
    /// temporary.
    /// </summary>
    internal static void SwapUpdaterPointerSlots(IUpdater** _Left, IUpdater** _Right)
    {
        if (_Left != _Right)
        {
            IUpdater* temp = (IUpdater*)(*(int*)_Left);
            *(int*)_Left = *(int*)_Right;
            *(int*)_Right = (int)temp;
        }
    }

    /// <summary>
    /// The held value is stored at offset 12, after the counted-base part that ReleaseCountedA
    /// tears down.
    /// </summary>
    internal static void DisposeSharedCountA(boost.detail.SharedCountHolderA* holder)
    {
        // The value at offset 12 of the holder is passed to DeleteHeldPointer when the last owner goes away.
        DeleteHeldPointer(*(int*)((byte*)holder + 12));
    }

    internal static void* GetTypeInfoA(boost.detail.SharedCountHolderA* holder, type_info* typeInfo)
    {
        // This always returns null, so no deleter type matches this holder.
        void* returnValue = null;
        return returnValue;
    }

    /// <summary>
    /// Null is returned, so no deleter can be retrieved from holder A.
    /// </summary>
    internal static void* GetDeleterA(boost.detail.SharedCountHolderA* holder)
    {
        void* returnValue = null;
        return returnValue;
    }

    /// <summary>
    /// This is the same disposal as DisposeSharedCountA, applied to holder type B at the same
    /// offset.
    /// </summary>
    internal static void DisposeSharedCountB(boost.detail.SharedCountHolderB* holder)
    {
        // The stored value at offset 12 is passed to DeleteHeldPointer on disposal.
        DeleteHeldPointer(*(int*)((byte*)holder + 12));
    }

    /// <summary>
    /// As with holder A, no type lookup matches, and null is returned.
    /// </summary>
    internal static void* GetTypeInfoB(boost.detail.SharedCountHolderB* holder, type_info* typeInfo)
    {
        void* returnValue = null;
        return returnValue;
    }

    /// <summary>
    /// Holder B also exposes no deleter and returns null.
    /// </summary>
    internal static void* GetDeleterB(boost.detail.SharedCountHolderB* holder)
    {
        void* returnValue = null;
        return returnValue;
    }

    /// <summary>
    /// The holder is treated as its counted base, and DestructCountedBase tears that part down.
    /// </summary>
    internal static void ReleaseCountedA(boost.detail.SharedCountHolderA* holder)
    {
        DestructCountedBase((boost.detail.sp_counted_base*)holder);
    }

    /// <summary>
    /// This is the holder B counterpart of ReleaseCountedA, with the same base teardown.
    /// </summary>
    internal static void ReleaseCountedB(boost.detail.SharedCountHolderB* holder)
    {
        DestructCountedBase((boost.detail.sp_counted_base*)holder);
    }

    /// <summary>
    /// The tag argument is not read, and the position is taken unchecked from
    /// GetUpdaterIteratorPointer.
    /// </summary>
    internal static boost.SharedPointerBlock* GetUpdaterIteratorValue(std.BufferIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        boost.SharedPointerBlock* returnValue = GetUpdaterIteratorPointer(_It);
        return returnValue;
    }

    internal static boost.SharedPointerBlock* MoveUpdaterRangeBackward(boost.SharedPointerBlock* _First, boost.SharedPointerBlock* _Last, boost.SharedPointerBlock* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            // This walks backward so an overlapping destination above the source is not
            // overwritten before it is read.
            _Last = (boost.SharedPointerBlock*)((byte*)_Last - 8);
            _Dest = (boost.SharedPointerBlock*)((byte*)_Dest - 8);
            AssignSharedPointer(_Dest, _Last);
        }

        // The result marks the start of the written destination range. For example, three handles
        // with dest 0x5018 return 0x5000.
        boost.SharedPointerBlock* returnValue = _Dest;
        return returnValue;
    }

    /// <summary>
    /// This reads the position word at offset 4 without checking validity or range.
    /// </summary>
    internal static boost.SharedPointerBlock* GetUpdaterIteratorPointer(std.BufferIterator* iterator)
    {
        boost.SharedPointerBlock* returnValue = (boost.SharedPointerBlock*)*(int*)((byte*)iterator + 4);
        return returnValue;
    }

    /// <summary>
    /// The method has an empty body, so the call to it in ResetPortInterfaces has no effect.
    /// </summary>
    internal static void ResetPortBase(GenApi_3_0.IPort* port)
    {
    }

    internal static void ResetPortInterfaces(GenApi_3_0.IPort* port)
    {
        // The base at offset 8 is reset before DestructBase runs on that same sub-object.
        ResetPortBase((GenApi_3_0.IPort*)((byte*)port + 8));
        DestructBase((GenApi_3_0.IBase*)((byte*)port + 8));
    }

    internal static void ResetCPort(CPort* port)
    {
        // The sub-object at offset 20 is processed by DestructPort first and then by DestructBase.
        DestructPort((CPort*)((byte*)port + 20));
        DestructBase((GenApi_3_0.IBase*)((byte*)port + 20));
    }
}
