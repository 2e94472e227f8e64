/*
 * Static helpers that work on native objects through raw 32-bit word and byte offsets: aligned
 * buffer memory, checked vectors and iterators over 16-byte chunk records, 4-byte SPECIAL_INFO
 * pointers and 96-byte CXP_IF_INFO records, plus data-stream accessors and buffer-count sizing.
 * The vector helpers share one layout: word 2 is the allocator, and words 3, 4 and 5 hold the
 * first element, one past the last element, and one past the reserved storage. Iterators keep
 * their current address in word 1 and reach their container through GetIteratorContainer. Each
 * failed range check calls _invalid_parameter_noinfo. A data stream keeps its new-buffer event in
 * a holder at word 46. SetNewBufferCallback creates that event on first use, and the buffer,
 * callback and signal helpers then read it.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Releases the buffer's payload, whose address is word 3, with _aligned_free. It then zeroes
    /// words 3 and 4, so a second call passes a zero address instead of the already freed one.
    /// </summary>
    internal static void FreeBufferMemory(CBuffer* buffer)
    {
        _aligned_free((void*)((int*)buffer)[3]);
        ((int*)buffer)[3] = 0;
        ((int*)buffer)[4] = 0;
    }

    /// <summary>
    /// Builds the caller's BUFFER_INFO from the first three words of the buffer and returns the
    /// same pointer, so the call can be chained.
    /// </summary>
    internal static BUFFER_INFO* GetBufferInfo(CBuffer* buffer, BUFFER_INFO* info)
    {
        InitBufferInfo(info, ((int*)buffer)[0], ((int*)buffer)[1], ((int*)buffer)[2]);
        return info;
    }

    /// <summary>
    /// Hands the payload address in word 3 (the memory FreeBufferMemory releases) to the chunk
    /// adapter. Calling this after FreeBufferMemory passes address zero.
    /// </summary>
    internal static void AttachChunkAdapter(CBuffer* buffer, GenApi_3_0.CChunkAdapterGeneric* objChunkAdapter)
    {
        AttachChunkBuffer((GenApi_3_0.CChunkAdapter*)objChunkAdapter, ((int*)buffer)[3]);
    }

    /// <summary>
    /// GetChunkBegin and GetChunkEnd fill the caller's iterator with the vector's word 3 (first) or
    /// word 4 (last) and tie it to the vector, so later checks can compare against that container's
    /// bounds.
    /// </summary>
    internal static ChunkIterator* GetChunkBegin(ChunkVectorBase* vector, ChunkIterator* iterator)
    {
        SetChunkIterator(iterator, (GenTL.Client.S_SINGLE_CHUNK_DATA*)((int*)vector)[3], (std._Container_base_aux*)vector);
        ChunkIterator* result = iterator;
        return result;
    }

    internal static ChunkIterator* GetChunkEnd(ChunkVectorBase* vector, ChunkIterator* iterator)
    {
        SetChunkIterator(iterator, (GenTL.Client.S_SINGLE_CHUNK_DATA*)((int*)vector)[4], (std._Container_base_aux*)vector);
        ChunkIterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Checks the index against GetChunkCount, then adds 16 bytes per record to the first address.
    /// For example, _Pos 2 gives first + 32. An index equal to the count is rejected.
    /// </summary>
    internal static GenTL.Client.S_SINGLE_CHUNK_DATA* GetChunkAt(ChunkVectorBase* vector, uint _Pos)
    {
        if (_Pos >= GetChunkCount(vector))
        {
            _invalid_parameter_noinfo();
        }
        GenTL.Client.S_SINGLE_CHUNK_DATA* chunk = (GenTL.Client.S_SINGLE_CHUNK_DATA*)(((int*)vector)[3] + (int)(_Pos * 16));
        return chunk;
    }

    /// <summary>
    /// Returns UnwrapChunkIterator's checked result, so dereferencing gets the same validity and
    /// end checks.
    /// </summary>
    internal static GenTL.Client.S_SINGLE_CHUNK_DATA* DereferenceChunkIterator(ChunkIterator* iterator)
    {
        GenTL.Client.S_SINGLE_CHUNK_DATA* chunk = UnwrapChunkIterator(iterator);
        return chunk;
    }

    /// <summary>
    /// Checked dereference: the iterator must be valid and its address in word 1 must be below the
    /// container's last pointer (word 4). An end iterator is therefore rejected here.
    /// </summary>
    internal static GenTL.Client.S_SINGLE_CHUNK_DATA* UnwrapChunkIterator(ChunkIterator* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)((int*)iterator)[1] >= (uint)((int*)GetIteratorContainer((std._Iterator_base_aux*)iterator))[4])
        {
            _invalid_parameter_noinfo();
        }
        GenTL.Client.S_SINGLE_CHUNK_DATA* chunk = (GenTL.Client.S_SINGLE_CHUNK_DATA*)((int*)iterator)[1];
        return chunk;
    }

    /// <summary>
    /// Steps one 16-byte record forward. The check runs before the step, so an iterator already at
    /// the end cannot be incremented, while moving from the last element onto the end is allowed.
    /// </summary>
    internal static ChunkIterator* IncrementChunkIterator(ChunkIterator* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)((int*)iterator)[1] >= (uint)((int*)GetIteratorContainer((std._Iterator_base_aux*)iterator))[4])
        {
            _invalid_parameter_noinfo();
        }
        ((int*)iterator)[1] = ((int*)iterator)[1] + 16;
        return iterator;
    }

    /// <summary>
    /// Fills _Count uninitialized 16-byte slots with copies of *_Val through the vector's
    /// allocator. It returns the address just past them; for example, _Count 3 gives _Ptr + 48.
    /// </summary>
    internal static GenTL.Client.S_SINGLE_CHUNK_DATA* FillChunkRange(ChunkVectorBase* vector, GenTL.Client.S_SINGLE_CHUNK_DATA* _Ptr, uint _Count, GenTL.Client.S_SINGLE_CHUNK_DATA* _Val)
    {
        FillChunksUninitialized(_Ptr, _Count, _Val, (ChunkAllocator*)((int*)vector + 2));
        GenTL.Client.S_SINGLE_CHUNK_DATA* end = (GenTL.Client.S_SINGLE_CHUNK_DATA*)((int)_Ptr + (int)(_Count * 16));
        return end;
    }

    internal static ChunkIteratorRef* OffsetChunkIteratorRef(ChunkIteratorRef* iterator, int _Off)
    {
        AdvanceChunkIterator((ChunkIterator*)iterator, _Off);
        return iterator;
    }

    /// <summary>
    /// Moves the address by _Off records of 16 bytes, in either direction. The result must stay
    /// inside [first, last] of the owning vector, with last itself allowed. For example, _Off -1
    /// from first fails, while _Off 1 from the final element reaches last and passes.
    /// </summary>
    internal static ChunkIterator* AdvanceChunkIterator(ChunkIterator* iterator, int _Off)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(((int*)iterator)[1] + _Off * 16) > (uint)((int*)GetIteratorContainer((std._Iterator_base_aux*)iterator))[4]
            || (uint)(((int*)iterator)[1] + _Off * 16) < (uint)((int*)GetIteratorContainer((std._Iterator_base_aux*)iterator))[3])
        {
            _invalid_parameter_noinfo();
        }
        ((int*)iterator)[1] = ((int*)iterator)[1] + _Off * 16;
        return iterator;
    }

    /// <summary>
    /// Both copy overloads copy-construct [_First, _Last) into uninitialized memory at _Ptr using
    /// the allocator at word 2, and return the end of the written range.
    /// </summary>
    internal static GenTL.Client.S_SINGLE_CHUNK_DATA* CopyChunkIteratorRange(ChunkVectorBase* vector, ChunkIterator _First, ChunkIterator _Last, GenTL.Client.S_SINGLE_CHUNK_DATA* _Ptr)
    {
        GenTL.Client.S_SINGLE_CHUNK_DATA* end = CopyChunksUninitialized(_First, _Last, _Ptr, (ChunkAllocator*)((int*)vector + 2));
        return end;
    }

    internal static GenTL.Client.S_SINGLE_CHUNK_DATA* CopyChunkRange(ChunkVectorBase* vector, GenTL.Client.S_SINGLE_CHUNK_DATA* _First, GenTL.Client.S_SINGLE_CHUNK_DATA* _Last, GenTL.Client.S_SINGLE_CHUNK_DATA* _Ptr)
    {
        GenTL.Client.S_SINGLE_CHUNK_DATA* end = CopyChunksUninitialized(_First, _Last, _Ptr, (ChunkAllocator*)((int*)vector + 2));
        return end;
    }

    /// <summary>
    /// The returned tag carries no data.
    /// </summary>
    internal static std._Undefined_move_tag GetChunkMoveTag(GenTL.Client.S_SINGLE_CHUNK_DATA** chunk)
    {
        std._Undefined_move_tag tag = default(std._Undefined_move_tag);
        return tag;
    }

    /// <summary>
    /// Unwraps without checks: the tag only selects GetUnwrappedChunkChecked, which reads word 1
    /// directly. Unlike UnwrapChunkIterator, no validity or end test is made.
    /// </summary>
    internal static GenTL.Client.S_SINGLE_CHUNK_DATA* GetUnwrappedChunk(ChunkIterator* _It)
    {
        GenTL.Client.S_SINGLE_CHUNK_DATA* chunk;
        std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
        chunk = GetUnwrappedChunkChecked(_It, tag);
        return chunk;
    }

    internal static std._Nonscalar_ptr_iterator_tag GetChunkIteratorCategory(ChunkIterator* iterator, GenTL.Client.S_SINGLE_CHUNK_DATA** chunk)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Despite the move and range tags, which it ignores, this copies the records with
    /// CopyChunksUninitialized.
    /// </summary>
    internal static GenTL.Client.S_SINGLE_CHUNK_DATA* MoveChunkRange(GenTL.Client.S_SINGLE_CHUNK_DATA* _First, GenTL.Client.S_SINGLE_CHUNK_DATA* _Last, GenTL.Client.S_SINGLE_CHUNK_DATA* _Dest, ChunkAllocator* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
    {
        GenTL.Client.S_SINGLE_CHUNK_DATA* end = CopyChunksUninitialized(_First, _Last, _Dest, _Al);
        return end;
    }

    internal static GenTL.Client.S_SINGLE_CHUNK_DATA* GetUnwrappedChunkChecked(ChunkIterator* _It, std._Different_checked_iterator_base_type_tag baseTypeTag)
    {
        GenTL.Client.S_SINGLE_CHUNK_DATA* chunk = GetChunkIteratorPointer(_It);
        return chunk;
    }

    internal static GenTL.Client.S_SINGLE_CHUNK_DATA* GetChunkIteratorPointer(ChunkIterator* iterator)
    {
        GenTL.Client.S_SINGLE_CHUNK_DATA* chunk = (GenTL.Client.S_SINGLE_CHUNK_DATA*)((int*)iterator)[1];
        return chunk;
    }

    internal static void InitInterfaceVtable(CInterface* iface, IFeatureControl* featureControl)
    {
    }

    internal static void DeleteInterface(CInterface* iface)
    {
    }

    /// <summary>
    /// Destroys the holder through its InfoVectorBase view, so the holder's storage is treated as
    /// starting with that base.
    /// </summary>
    internal static void DestroyInfoVectorHolder(InfoVectorHolder* holder)
    {
        DestroyInfoVectorBase((InfoVectorBase*)holder);
    }

    /// <summary>
    /// Destroys the live pointers [first, last) and frees the storage only when first is non-zero.
    /// The element count passed on is the reserved capacity (end - first) / 4. All three words are
    /// zeroed afterwards, so calling this twice is harmless.
    /// </summary>
    internal static void DestroyPointerVector(PointerVector* vector)
    {
        if (((int*)vector)[3] != 0)
        {
            DestroyPointerRange(vector, ((SPECIAL_INFO**)((int*)vector)[3]), ((SPECIAL_INFO**)((int*)vector)[4]));
            DeallocatePointers(((PointerAllocator*)((int*)vector + 2)), ((SPECIAL_INFO**)((int*)vector)[3]), (uint)(((int*)vector)[5] - ((int*)vector)[3] >> 2));
        }
        ((int*)vector)[3] = 0;
        ((int*)vector)[4] = 0;
        ((int*)vector)[5] = 0;
    }

    internal static PointerAllocator* GetPointerAllocator(PointerAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Always resets the three words first, so a zero capacity leaves an empty vector and returns
    /// false. Otherwise it checks the allocator limit and reserves _Capacity slots with last equal
    /// to first. For example, capacity 5 sets end to first + 20 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AllocatePointerVector(PointerVector* vector, uint _Capacity)
    {
        ((int*)vector)[3] = 0;
        ((int*)vector)[4] = 0;
        ((int*)vector)[5] = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (GetPointerVectorMaxSize(vector) < _Capacity)
        {
            ThrowSpecialInfoVectorLengthError();
        }
        else
        {
            ((int*)vector)[3] = (int)AllocatePointers(((PointerAllocator*)((int*)vector + 2)), _Capacity);
            ((int*)vector)[4] = ((int*)vector)[3];
            ((int*)vector)[5] = ((int*)vector)[3] + (int)_Capacity * 4;
        }
        return true;
    }

    internal static void DestroyPointerRange(PointerVector* vector, SPECIAL_INFO** _First, SPECIAL_INFO** _Last)
    {
        DestroySpecialInfoElements(_First, _Last, (PointerAllocator*)((int*)vector + 2));
    }

    /// <summary>
    /// Fills _Count slots through the allocator and returns _Ptr + _Count * 4, the address after
    /// the last written slot.
    /// </summary>
    internal static SPECIAL_INFO** FillPointerVector(PointerVector* vector, SPECIAL_INFO** _Ptr, uint _Count, SPECIAL_INFO** _Val)
    {
        FillSpecialInfosUninitialized(_Ptr, _Count, _Val, (PointerAllocator*)((int*)vector + 2));
        SPECIAL_INFO** end = (SPECIAL_INFO**)((int)_Ptr + (int)(_Count * 4));
        return end;
    }

    /// <summary>
    /// The count is not used; the block is released with delete regardless of its size.
    /// </summary>
    internal static void DeallocatePointers(PointerAllocator* allocator, SPECIAL_INFO** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static uint GetPointerVectorMaxSize(PointerVector* vector)
    {
        uint maxSize = GetPointerAllocatorMaxSize(((PointerAllocator*)((int*)vector + 2)));
        return maxSize;
    }

    /// <summary>
    /// Allocates _Count pointer slots through AllocateSpecialInfoBlock; the allocator argument is
    /// not used.
    /// </summary>
    internal static SPECIAL_INFO** AllocatePointers(PointerAllocator* allocator, uint _Count)
    {
        SPECIAL_INFO** pointers = AllocateSpecialInfoBlock(_Count, 0);
        return pointers;
    }

    /// <summary>
    /// The constant is positive, so the else branch never runs and the limit is always 1073741823.
    /// At four bytes a slot, that many slots span 4294967292 bytes, which still fits in 32 bits.
    /// </summary>
    internal static uint GetPointerAllocatorMaxSize(PointerAllocator* allocator)
    {
        uint maxCount = 1073741823;
        uint limited;
        if (0u < maxCount)
        {
            limited = maxCount;
        }
        else
        {
            limited = 1;
        }
        uint result = limited;
        return result;
    }

    internal static AllocatorBase2* GetAllocatorBase(AllocatorBase2* allocatorBase, PointerAllocator* allocator)
    {
        return allocatorBase;
    }

    /// <summary>
    /// The returned tag carries no data.
    /// </summary>
    internal static std._Scalar_ptr_iterator_tag GetPointerIteratorCategory(SPECIAL_INFO*** first, SPECIAL_INFO*** last)
    {
        std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
        return tag;
    }

    internal static void DestroyPointers(SPECIAL_INFO** _First, SPECIAL_INFO** _Last, PointerAllocator* _Al, std._Scalar_ptr_iterator_tag pointerTag)
    {
    }

    /// <summary>
    /// Ignores the allocator and tags and writes the pointers with FillPointers.
    /// </summary>
    internal static void FillPointersChecked(SPECIAL_INFO** _First, uint _Count, SPECIAL_INFO** _Val, PointerAllocator* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
    {
        FillPointers(_First, _Count, _Val);
    }

    internal static std.random_access_iterator_tag* GetRandomAccessTag(std.random_access_iterator_tag* tag, SPECIAL_INFO*** pointer)
    {
        std.random_access_iterator_tag* result = tag;
        return result;
    }

    /// <summary>
    /// The single-argument overload only adds the unchanged-base tag. The two-argument overload
    /// reads the pointer stored at *_It and returns it unchanged.
    /// </summary>
    internal static SPECIAL_INFO** GetPointerIteratorBase(SPECIAL_INFO*** _It)
    {
        SPECIAL_INFO** pointer;
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        pointer = GetPointerIteratorBase(_It, tag);
        return pointer;
    }

    /// <summary>
    /// Copies the same pointer value *_Val into _Count consecutive 4-byte slots, counting down. A
    /// zero count writes nothing.
    /// </summary>
    internal static void FillPointers(SPECIAL_INFO** _First, uint _Count, SPECIAL_INFO** _Val, std._Range_checked_iterator_tag rangeTag)
    {
        while (0u < _Count)
        {
            *_First = *_Val;
            --_Count;
            _First = ((SPECIAL_INFO**)((int)_First + 4));
        }
    }

    internal static SPECIAL_INFO** GetPointerIteratorBase(SPECIAL_INFO*** _It, std._Unchanged_checked_iterator_base_type_tag baseTypeTag)
    {
        SPECIAL_INFO** pointer = (SPECIAL_INFO**)*(int*)_It;
        return pointer;
    }

    /// <summary>
    /// Reports whether byte 368 of the timing layer is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAttached(TimingLayer* timingLayer)
    {
        bool attached = ((byte*)timingLayer)[368] != 0;
        return attached;
    }

    internal static void InitFeatureControlVtable(TimingLayer* timingLayer, IFeatureControl* featureControl)
    {
    }

    internal static void DeleteTimingLayer(TimingLayer* timingLayer)
    {
    }

    /// <summary>
    /// Erases the CXP_IF_INFO vector that begins at word 111 (byte 444) of the object.
    /// </summary>
    internal static void DestroyXpTimingLayer(XpTimingLayer* xpTimingLayer)
    {
        EraseInterfaceInfoVector((InfoVector*)((int*)xpTimingLayer + 111));
    }

    /// <summary>
    /// Copy assignment with four cases, skipped entirely on self-assignment. An empty source erases
    /// the target. A source no longer than the target overwrites and then destroys the tail. A
    /// source that fits the capacity overwrites the existing part and copy-constructs the rest. A
    /// larger source frees the old storage and reserves anew. The result is always the target.
    /// </summary>
    internal static InfoVector* AssignInterfaceInfoVector(InfoVector* target, InfoVector* _Right)
    {
        InfoVector* result;
        CXP_IF_INFO* middle;

        if ((int)target != (int)_Right)
        {
            if (GetInterfaceInfoSize(_Right) == 0u)
            {
                EraseInterfaceInfoVector(target);
            }
            else if (GetInterfaceInfoSize(_Right) <= GetInterfaceInfoSize(target))
            {
                // Overwrite-and-shrink case. For example, with a target of 3 records and a source
                // of 2, two records are assigned over the first two, the third (from newLast to
                // old last) is destroyed, and last becomes first + 192 bytes.
                CXP_IF_INFO* newLast = CopyInterfaceInfos((CXP_IF_INFO*)((int*)_Right)[3], (CXP_IF_INFO*)((int*)_Right)[4], (CXP_IF_INFO*)((int*)target)[3]);
                DestroyInterfaceInfoRange(target, newLast, (CXP_IF_INFO*)((int*)target)[4]);
                ((int*)target)[4] = ((int*)target)[3] + (int)GetInterfaceInfoSize(_Right) * 96;
            }
            else if (GetInterfaceInfoSize(_Right) <= GetInterfaceInfoCapacity(target))
            {
                // Grow-within-capacity case. For example, with target size 3, capacity 5 and
                // source size 4, middle is source first + 288 bytes. Records 0 to 2 are assigned
                // over existing ones, and record 3 is constructed in the spare slot at the old
                // last, which then becomes the new last.
                middle = (CXP_IF_INFO*)(((int*)_Right)[3] + (int)(GetInterfaceInfoSize(target) * 96));
                CopyInterfaceInfos(((CXP_IF_INFO*)((int*)_Right)[3]), middle, ((CXP_IF_INFO*)((int*)target)[3]));
                ((int*)target)[4] = (int)CopyInterfaceInfoRange(target, middle, (CXP_IF_INFO*)((int*)_Right)[4], (CXP_IF_INFO*)((int*)target)[4]);
            }
            else
            {
                // Reallocation case: old records are destroyed and the block freed, by its
                // capacity count, before reserving space sized to the source. The copy and the
                // update of last happen only when ReserveInterfaceInfo returns true.
                if (((int*)target)[3] != 0)
                {
                    DestroyInterfaceInfoRange(target, ((CXP_IF_INFO*)((int*)target)[3]), ((CXP_IF_INFO*)((int*)target)[4]));
                    DeallocateInterfaceInfo(((InfoAllocator*)((int*)target + 2)), ((CXP_IF_INFO*)((int*)target)[3]), (uint)((((int*)target)[5] - ((int*)target)[3]) / 96));
                }
                if (ReserveInterfaceInfo(target, GetInterfaceInfoSize(_Right)))
                {
                    ((int*)target)[4] = (int)CopyInterfaceInfoRange(target, ((CXP_IF_INFO*)((int*)_Right)[3]), ((CXP_IF_INFO*)((int*)_Right)[4]), ((CXP_IF_INFO*)((int*)target)[3]));
                }
            }
        }
        result = target;
        return result;
    }

    /// <summary>
    /// Capacity is the number of 4-byte slots between first and end. A zero first pointer is
    /// treated as capacity 0 without doing the subtraction.
    /// </summary>
    internal static uint GetPointerVectorCapacity(PointerVector* vector)
    {
        int capacity;
        if (((int*)vector)[3] == 0)
        {
            capacity = 0;
        }
        else
        {
            capacity = ((int*)vector)[5] - ((int*)vector)[3] >> 2;
        }
        uint result = (uint)capacity;
        return result;
    }

    /// <summary>
    /// Both GetPointerBegin overloads attach an iterator at word 3, and both GetPointerEnd
    /// overloads at word 4. The const and non-const forms share InitPointerIterator's bounds check.
    /// </summary>
    internal static PointerIterator* GetPointerBegin(PointerVector* vector, PointerIterator* iterator)
    {
        InitPointerIterator(iterator, (SPECIAL_INFO**)((int*)vector)[3], (std._Container_base_aux*)vector);
        PointerIterator* result = iterator;
        return result;
    }

    internal static PointerConstIterator* GetPointerEnd(PointerVector* vector, PointerConstIterator* iterator)
    {
        InitPointerConstIterator(iterator, (SPECIAL_INFO**)((int*)vector)[4], (std._Container_base_aux*)vector);
        PointerConstIterator* result = iterator;
        return result;
    }

    internal static PointerIterator* GetPointerEnd(PointerVector* vector, PointerIterator* iterator)
    {
        InitPointerIterator(iterator, (SPECIAL_INFO**)((int*)vector)[4], (std._Container_base_aux*)vector);
        PointerIterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Counts live pointers as (last - first) / 4; for example, a 12-byte gap means 3 elements.
    /// </summary>
    internal static uint GetPointerVectorSize(PointerVector* vector)
    {
        uint size = (uint)(((int*)vector)[4] - ((int*)vector)[3] >> 2);
        return size;
    }

    /// <summary>
    /// Reads the holder as an InfoIterator and returns the checked dereference of
    /// UnwrapInfoIterator.
    /// </summary>
    internal static CXP_IF_INFO* DereferenceInfoIterator(InfoIteratorHolder* holder)
    {
        CXP_IF_INFO* info = UnwrapInfoIterator((InfoIterator*)holder);
        return info;
    }

    internal static PointerConstIterator* GetPointerBegin(PointerVector* vector, PointerConstIterator* iterator)
    {
        InitPointerConstIterator(iterator, (SPECIAL_INFO**)((int*)vector)[3], (std._Container_base_aux*)vector);
        PointerConstIterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Checks before attaching: the container must be non-null and _Ptr must lie within [first,
    /// last], with last allowed. A null container or an address outside that range calls
    /// _invalid_parameter_noinfo. The address is then stored in word 1.
    /// </summary>
    internal static PointerIterator* InitPointerIterator(PointerIterator* iterator, SPECIAL_INFO** _Ptr, std._Container_base_aux* _Pvector)
    {
        InitPointerIteratorBase((PointerIteratorBase*)iterator);
        if (_Pvector == null || (uint)((int*)_Pvector)[3] > (uint)_Ptr || !((uint)_Ptr <= (uint)((int*)_Pvector)[4]))
        {
            _invalid_parameter_noinfo();
        }
        AttachIteratorToContainer((std._Iterator_base_aux*)iterator, _Pvector);
        ((int*)iterator)[1] = (int)_Ptr;
        return iterator;
    }

    /// <summary>
    /// Returns the signed number of pointer slots from _Right to this iterator; for example,
    /// addresses 0x20 and 0x14 give 12 / 4 = 3. It validates only this iterator, and
    /// AreIteratorsEqual must also pass.
    /// </summary>
    internal static int GetPointerIteratorDistance(PointerIterator* iterator, PointerIterator* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !AreIteratorsEqual((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int distance = ((int*)iterator)[1] - ((int*)_Right)[1] >> 2;
        return distance;
    }

    /// <summary>
    /// Const iterators use the same layout, so construction is done by InitPointerIterator on a
    /// reinterpreted pointer.
    /// </summary>
    internal static PointerConstIterator* InitPointerConstIterator(PointerConstIterator* iterator, SPECIAL_INFO** _Ptr, std._Container_base_aux* _Pvector)
    {
        InitPointerIterator((PointerIterator*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Same checked dereference as for chunks: valid iterator and an address below the container's
    /// last, so an end iterator is rejected.
    /// </summary>
    internal static CXP_IF_INFO* UnwrapInfoIterator(InfoIterator* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)((int*)iterator)[1] >= (uint)((int*)GetIteratorContainer((std._Iterator_base_aux*)iterator))[4])
        {
            _invalid_parameter_noinfo();
        }
        CXP_IF_INFO* info = (CXP_IF_INFO*)((int*)iterator)[1];
        return info;
    }

    /// <summary>
    /// Returns the negation of InfoIteratorsEqual, so it performs the same validity and container
    /// checks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InfoIteratorsDiffer(InfoIterator* iterator, InfoIterator* _Right)
    {
        int differs;
        if (!InfoIteratorsEqual(iterator, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        bool result = differs != 0;
        return result;
    }

    /// <summary>
    /// Base construction runs in layers: InitPointerIteratorBase calls InitPointerIteratorCore,
    /// which calls InitIteratorBase. InitPointerIterator relies on this running before the iterator
    /// is attached to a container.
    /// </summary>
    internal static PointerIteratorBase* InitPointerIteratorBase(PointerIteratorBase* iterator)
    {
        InitPointerIteratorCore((PointerIteratorCore*)iterator);
        return iterator;
    }

    internal static PointerIteratorCore* InitPointerIteratorCore(PointerIteratorCore* iterator)
    {
        InitIteratorBase((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal static PointerConstIterator* AdvancePointerConstIterator(PointerConstIterator* iterator, int _Off)
    {
        AdvancePointerIterator((PointerIterator*)iterator, _Off);
        return iterator;
    }

    /// <summary>
    /// After both iterators pass the checks, equality means the same address in word 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InfoIteratorsEqual(InfoIterator* iterator, InfoIterator* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !AreIteratorsEqual((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int equal;
        if (((int*)iterator)[1] == ((int*)_Right)[1])
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }

    /// <summary>
    /// Pointer counterpart of AdvanceChunkIterator with a 4-byte stride. The new address must stay
    /// within [first, last]; for example, _Off 2 moves 8 bytes.
    /// </summary>
    internal static PointerIterator* AdvancePointerIterator(PointerIterator* iterator, int _Off)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(((int*)iterator)[1] + _Off * 4) > (uint)((int*)GetIteratorContainer((std._Iterator_base_aux*)iterator))[4]
            || (uint)(((int*)iterator)[1] + _Off * 4) < (uint)((int*)GetIteratorContainer((std._Iterator_base_aux*)iterator))[3])
        {
            _invalid_parameter_noinfo();
        }
        ((int*)iterator)[1] = ((int*)iterator)[1] + _Off * 4;
        return iterator;
    }

    /// <summary>
    /// Copy helpers for pointer and info vectors. Each one constructs the copies in uninitialized
    /// memory at _Ptr through the vector's allocator at word 2 and returns the end of the written
    /// range.
    /// </summary>
    internal static SPECIAL_INFO** CopyPointerIteratorRange(PointerVector* vector, PointerIterator _First, PointerIterator _Last, SPECIAL_INFO** _Ptr)
    {
        SPECIAL_INFO** end = CopySpecialInfosUninitialized(_First, _Last, _Ptr, (PointerAllocator*)((int*)vector + 2));
        return end;
    }

    internal static CXP_IF_INFO* CopyInterfaceInfoRange(InfoVector* vector, CXP_IF_INFO* _First, CXP_IF_INFO* _Last, CXP_IF_INFO* _Ptr)
    {
        CXP_IF_INFO* end = UninitializedCopyInterfaceInfoPointers(_First, _Last, _Ptr, (InfoAllocator*)((int*)vector + 2));
        return end;
    }

    internal static SPECIAL_INFO** CopyPointerRange(PointerVector* vector, SPECIAL_INFO** _First, SPECIAL_INFO** _Last, SPECIAL_INFO** _Ptr)
    {
        SPECIAL_INFO** end = CopySpecialInfosUninitialized(_First, _Last, _Ptr, (PointerAllocator*)((int*)vector + 2));
        return end;
    }

    /// <summary>
    /// Writes *_Val into each slot until _First reaches _Last. The loop ends only on exact
    /// equality, so _Last must be a slot boundary reachable from _First.
    /// </summary>
    internal static void FillPointerRange(SPECIAL_INFO** _First, SPECIAL_INFO** _Last, SPECIAL_INFO** _Val)
    {
        while (_First != _Last)
        {
            *_First = *_Val;
            _First = ((SPECIAL_INFO**)((int)_First + 4));
        }
    }

    internal static std.random_access_iterator_tag* GetRangeIteratorTag(std.random_access_iterator_tag* tag, SPECIAL_INFO*** first, SPECIAL_INFO*** last)
    {
        std.random_access_iterator_tag* result = tag;
        return result;
    }

    /// <summary>
    /// The returned tag carries no data.
    /// </summary>
    internal static std._Undefined_move_tag GetPointerMoveTag(SPECIAL_INFO*** pointer)
    {
        std._Undefined_move_tag tag = default(std._Undefined_move_tag);
        return tag;
    }

    /// <summary>
    /// Like GetUnwrappedChunk: tag dispatch ending in a raw read of word 1, with no bounds check.
    /// </summary>
    internal static SPECIAL_INFO** GetUnwrappedPointer(PointerIterator* _It)
    {
        SPECIAL_INFO** pointer;
        std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
        pointer = GetUnwrappedPointerChecked(_It, tag);
        return pointer;
    }

    internal static std._Scalar_ptr_iterator_tag GetPointerMoveCategory(PointerIterator* iterator, SPECIAL_INFO*** pointer)
    {
        std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Moves count = (last - first) / 4 pointers with memmove_s, which allows the source and
    /// destination to overlap. It returns _Dest + count * 4. When count is 0, memmove_s is skipped
    /// and _Dest is returned.
    /// </summary>
    internal static SPECIAL_INFO** MovePointers(SPECIAL_INFO** _First, SPECIAL_INFO** _Last, SPECIAL_INFO** _Dest, PointerAllocator* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
    {
        uint count;
        SPECIAL_INFO** result;
        count = (uint)((int)_Last - (int)_First >> 2);
        SPECIAL_INFO** end = (SPECIAL_INFO**)((int)_Dest + (int)(count * 4));
        if (count > 0u)
        {
            memmove_s(_Dest, count * 4, _First, count * 4);
        }
        result = end;
        return result;
    }

    /// <summary>
    /// Assigns record by record, advancing both pointers 96 bytes each pass. It returns the
    /// destination address just past the last written record, or _Dest itself when the range is
    /// empty.
    /// </summary>
    internal static CXP_IF_INFO* CopyInterfaceInfos(CXP_IF_INFO* _First, CXP_IF_INFO* _Last, CXP_IF_INFO* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
    {
        while (_First != _Last)
        {
            CopyCxpInterfaceInfo(_Dest, _First);
            _Dest = (CXP_IF_INFO*)((int)_Dest + 96);
            _First = (CXP_IF_INFO*)((int)_First + 96);
        }
        CXP_IF_INFO* end = _Dest;
        return end;
    }

    /// <summary>
    /// Ignores the tags and moves the pointers with MoveSpecialInfosUninitialized.
    /// </summary>
    internal static SPECIAL_INFO** MovePointerRange(SPECIAL_INFO** _First, SPECIAL_INFO** _Last, SPECIAL_INFO** _Dest, PointerAllocator* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
    {
        SPECIAL_INFO** end = MoveSpecialInfosUninitialized(_First, _Last, _Dest, _Al);
        return end;
    }

    /// <summary>
    /// _Dest is the end of the destination range: the block is written so that it finishes at
    /// _Dest. For example, 3 pointers and _Dest = X write starting at X - 12, and X - 12 is
    /// returned.
    /// </summary>
    internal static SPECIAL_INFO** MovePointersBackward(SPECIAL_INFO** _First, SPECIAL_INFO** _Last, SPECIAL_INFO** _Dest, std.random_access_iterator_tag iteratorTag, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
    {
        int count = (int)_Last - (int)_First >> 2;
        SPECIAL_INFO** begin = (SPECIAL_INFO**)((int)_Dest - count * 4);
        if (count > 0)
        {
            memmove_s(begin, (uint)(count * 4), _First, (uint)(count * 4));
        }
        SPECIAL_INFO** result = begin;
        return result;
    }

    internal static SPECIAL_INFO** GetUnwrappedPointerChecked(PointerIterator* _It, std._Different_checked_iterator_base_type_tag baseTypeTag)
    {
        SPECIAL_INFO** pointer = GetPointerIteratorPointer(_It);
        return pointer;
    }

    internal static SPECIAL_INFO** GetPointerIteratorPointer(PointerIterator* iterator)
    {
        SPECIAL_INFO** pointer = (SPECIAL_INFO**)((int*)iterator)[1];
        return pointer;
    }

    /// <summary>
    /// Same body as MovePointers: an overlap-tolerant memmove_s of count * 4 bytes, returning _Dest
    /// + count * 4.
    /// </summary>
    internal static SPECIAL_INFO** MovePointersChecked(SPECIAL_INFO** _First, SPECIAL_INFO** _Last, SPECIAL_INFO** _Dest, PointerAllocator* allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
    {
        uint count;
        SPECIAL_INFO** result;
        count = (uint)((int)_Last - (int)_First >> 2);
        SPECIAL_INFO** end = (SPECIAL_INFO**)((int)_Dest + (int)(count * 4));
        if (count > 0u)
        {
            memmove_s(_Dest, count * 4, _First, count * 4);
        }
        result = end;
        return result;
    }

    /// <summary>
    /// Releases the data stream through its CGcObject view.
    /// </summary>
    internal static void ReleaseDataStreamObject(IDataStream* dataStream)
    {
        ReleaseGcObject((CGcObject*)dataStream);
    }

    /// <summary>
    /// Returns whether the thread held at word 7 of the event is running. The name aside, this is
    /// exactly IsThreadRunning's answer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsWaitDone(CNewBufferEvent* bufferEvent)
    {
        bool done = IsThreadRunning(GetThreadPointer((std.ThreadPointer*)((int*)bufferEvent + 7)));
        return done;
    }

    /// <summary>
    /// Calls StopThread on the same thread pointer that IsWaitDone queries.
    /// </summary>
    internal static void ResetBufferEvent(CNewBufferEvent* bufferEvent)
    {
        StopThread(GetThreadPointer((std.ThreadPointer*)((int*)bufferEvent + 7)));
    }

    /// <summary>
    /// Flag accessors read single bytes: 148 for acquisition status and 192 for finished, with any
    /// non-zero value counting as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetAcquisitionStatus(CDataStream* dataStream)
    {
        bool status = ((byte*)dataStream)[148] != 0;
        return status;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasFinished(CDataStream* dataStream)
    {
        bool finished = ((byte*)dataStream)[192] != 0;
        return finished;
    }

    /// <summary>
    /// Raw field reads: word 29 is returned as the handle and word 25 as the CGenTLLib pointer.
    /// </summary>
    internal static void* GetDataStreamHandle(CDataStream* dataStream)
    {
        void* handle = (void*)((int*)dataStream)[29];
        return handle;
    }

    internal static CGenTLLib* GetGenTLLib(CDataStream* dataStream)
    {
        CGenTLLib* library = (CGenTLLib*)((int*)dataStream)[25];
        return library;
    }

    /// <summary>
    /// Reads a 64-bit value at word 44 (byte 176), spanning words 44 and 45.
    /// </summary>
    internal static long GetAcquisitionId(CDataStream* dataStream)
    {
        long acquisitionId = *(long*)((int*)dataStream + 44);
        return acquisitionId;
    }

    internal static void* GetAgencyHandle(CDataStream.CDevOpenDataStreamAgency* agency)
    {
        void* handle = (void*)((int*)agency)[2];
        return handle;
    }

    /// <summary>
    /// Creates the event on first use, passing the library pointer at word 25, and stores it in the
    /// holder at word 46. This guarantees that the GetNewBufferEvent call below returns non-null.
    /// qfe is called with false before the callback is attached.
    /// </summary>
    internal static void SetNewBufferCallback(CDataStream* dataStream, INewBufferCallback* objNewBufferCallback)
    {
        if (GetNewBufferEventPointer((EventHolder*)((int*)dataStream + 46)) == null)
        {
            ResetNewBufferEvent((EventHolder*)((int*)dataStream + 46), ConstructNewBufferEvent(AllocateNewBufferEvent(), ((int*)dataStream)[25]));
        }
        qfe(dataStream, false);
        SetBufferEventCallback(GetNewBufferEvent((EventHolder*)((int*)dataStream + 46)), objNewBufferCallback);
    }

    /// <summary>
    /// Unlike SetNewBufferCallback, this and the signal and buffer helpers below never create the
    /// event; they pass whatever the holder at word 46 contains, including null.
    /// </summary>
    internal static void RemoveBufferCallback(CDataStream* dataStream)
    {
        RemoveBufferEventCallback(GetNewBufferEvent((EventHolder*)((int*)dataStream + 46)));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NewBufferSignalSet(CDataStream* dataStream)
    {
        bool signalSet = IsBufferEventSignalSet(GetNewBufferEvent((EventHolder*)((int*)dataStream + 46)));
        return signalSet;
    }

    /// <summary>
    /// Forwards the timeout and the throw flag unchanged to GetBuffer on the stream's event and
    /// returns its buffer.
    /// </summary>
    internal static CBuffer* GetDataStreamBuffer(CDataStream* dataStream, BUFFER_INFO* stBufferInfo, uint nTimeOut, [MarshalAs(UnmanagedType.U1)] bool bIsThrowError)
    {
        CBuffer* buffer = null;

        buffer = GetBuffer(GetNewBufferEvent((EventHolder*)((int*)dataStream + 46)), stBufferInfo, nTimeOut, bIsThrowError);
        CBuffer* result = buffer;
        return result;
    }

    /// <summary>
    /// Always runs the destructor, but frees the memory only when bit 0 of flags is set. The
    /// returned pointer is the original address in both cases.
    /// </summary>
    internal static void* DeleteBuffer(CBuffer* buffer, uint flags)
    {
        DestructBuffer(buffer);
        if ((flags & 1) != 0u)
        {
            delete((void*)buffer);
        }
        void* result = (void*)buffer;
        return result;
    }

    /// <summary>
    /// Rounds the size up to a multiple of the alignment in word 11, but only when byte 73 is
    /// non-zero and that alignment is above 0. For example, 1000 with alignment 64 becomes (1000 +
    /// 63) / 64 * 64 = 1024.
    /// </summary>
    internal static uint AlignPayloadSize(CDataStream* dataStream, uint nOriginalSize, DS_INFO* objDSInfo)
    {
        uint size = nOriginalSize;
        if (((byte*)objDSInfo)[73] != 0 && (uint)((int*)objDSInfo)[11] > 0)
        {
            size = (uint)((int)size + ((int*)objDSInfo)[11] - 1) / (uint)((int*)objDSInfo)[11] * (uint)((int*)objDSInfo)[11];
        }
        uint result = size;
        return result;
    }

    /// <summary>
    /// Starts from 8388608 / payload, capped at 450. For example, a payload of 20000 gives 419 and
    /// a payload of 10000 is capped at 450. Counts below 10 are replaced by a tier based on the
    /// payload size.
    /// </summary>
    internal static uint ComputeNumBuffers(CDataStream* dataStream, uint nPayloadSize)
    {
        uint count = 0u;
        uint result;

        count = 8388608u / nPayloadSize;
        int limited;
        if (count >= 450u)
        {
            limited = 450;
        }
        else
        {
            limited = (int)count;
        }
        count = (uint)limited;
        // Tiers, for example: payload 1000000 gives 10, since ten copies fit in 134217728. Payload
        // 20000000 gives 4, since it is under half of 134217728. Payload 100000000 gives 2. Any
        // payload of 134217728 or more gives 1.
        if (count < 10u)
        {
            // The multiplication is done in 64 bits, so payloads above about 429 MB cannot wrap
            // around to a small product here.
            if ((ulong)nPayloadSize * 10u <= 134217728u)
            {
                count = 10u;
            }
            else if (nPayloadSize >= 134217728u)
            {
                count = 1u;
            }
            else if ((uint)(nPayloadSize * 2u) >= 134217728u)
            {
                count = 2u;
            }
            else
            {
                count = 4u;
            }
        }
        result = count;
        return result;
    }

    /// <summary>
    /// The list at word 38 stores one 4-byte CBuffer pointer per entry; each one is read out of its
    /// slot before being announced.
    /// </summary>
    internal static void AnnounceAllBuffers(CDataStream* dataStream)
    {
        uint index = 0u;
        // The size is re-read on every pass, and each stored pointer is handed to AnnounceBuffer in list
        // order.
        while (index < GetChunkListSize((ChunkList*)((int*)dataStream + 38)))
        {
            AnnounceBuffer((CBuffer*)*(int*)GetChunkListAt((ChunkList*)((int*)dataStream + 38), index));
            index += 1u;
        }
    }

    /// <summary>
    /// Same delete pattern as DeleteBuffer: the destructor always runs, and memory is freed only
    /// when flag bit 0 is set.
    /// </summary>
    internal static void* DeleteNewBufferEvent(CNewBufferEvent* bufferEvent, uint flags)
    {
        DestructNewBufferEvent(bufferEvent);
        if ((flags & 1) != 0u)
        {
            delete((void*)bufferEvent);
        }
        void* result = (void*)bufferEvent;
        return result;
    }

    /// <summary>
    /// The holder is a single word containing the IFeatureControl pointer.
    /// </summary>
    internal static FeatureControlHolder* InitFeatureControlHolder(FeatureControlHolder* holder, IFeatureControl* _Ptr)
    {
        *(int*)holder = (int)_Ptr;
        return holder;
    }

    /// <summary>
    /// Transfers ownership: _Right gives up its pointer through ReleaseFeatureControl, and
    /// ResetFeatureControl stores it in this holder.
    /// </summary>
    internal static FeatureControlHolder* MoveFeatureControlHolder(FeatureControlHolder* holder, FeatureControlHolder* _Right)
    {
        ResetFeatureControl(holder, ReleaseFeatureControl(_Right));
        FeatureControlHolder* result = holder;
        return result;
    }

    internal static IFeatureControl* GetFeatureControl(FeatureControlHolder* holder)
    {
        IFeatureControl* control = GetFeatureControlPointer(holder);
        return control;
    }

    internal static IFeatureControl* GetFeatureControlPointer(FeatureControlHolder* holder)
    {
        IFeatureControl* control = (IFeatureControl*)*(int*)holder;
        return control;
    }

    /// <summary>
    /// Builds an iterator at the list's last pointer (word 4), attached to the list.
    /// </summary>
    internal static ChunkListIterator* GetChunkListEnd(ChunkList* list, ChunkListIterator* iterator)
    {
        InitChunkListIterator(iterator, ((int*)list)[4], (std._Container_base_aux*)list);
        ChunkListIterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Entries are 4 bytes, so the size is (last - first) / 4; IsChunkListEmpty tests this for 0.
    /// </summary>
    internal static uint GetChunkListSize(ChunkList* list)
    {
        uint size = (uint)(((int*)list)[4] - ((int*)list)[3] >> 2);
        return size;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsChunkListEmpty(ChunkList* list)
    {
        int empty;
        if (GetChunkListSize(list) == 0u)
        {
            empty = 1;
        }
        else
        {
            empty = 0;
        }
        bool result = empty != 0;
        return result;
    }

    /// <summary>
    /// Like the feature-control holder, the event holder is one word holding the pointer.
    /// </summary>
    internal static EventHolder* InitEventHolder(EventHolder* holder, CNewBufferEvent* _Ptr)
    {
        *(int*)holder = (int)_Ptr;
        return holder;
    }

    /// <summary>
    /// Deletes the owned event with flag 1, so it is both destructed and freed. A null holder is
    /// skipped.
    /// </summary>
    internal static void DestroyEventHolder(EventHolder* holder)
    {
        CNewBufferEvent* bufferEvent = (CNewBufferEvent*)*(int*)holder;
        if (bufferEvent != null)
        {
            DeleteNewBufferEvent(bufferEvent, 1u);
        }
    }

    internal static CNewBufferEvent* GetNewBufferEvent(EventHolder* holder)
    {
        CNewBufferEvent* bufferEvent = GetNewBufferEventPointer(holder);
        return bufferEvent;
    }

    internal static CNewBufferEvent* GetNewBufferEventPointer(EventHolder* holder)
    {
        CNewBufferEvent* bufferEvent = (CNewBufferEvent*)*(int*)holder;
        return bufferEvent;
    }

    /// <summary>
    /// Clears the holder before returning the pointer, so the caller takes ownership and a later
    /// DestroyEventHolder will not delete the event.
    /// </summary>
    internal static CNewBufferEvent* ReleaseNewBufferEvent(EventHolder* holder)
    {
        CNewBufferEvent* result;
        CNewBufferEvent* bufferEvent = (CNewBufferEvent*)*(int*)holder;
        *(int*)holder = 0;
        result = bufferEvent;
        return result;
    }
}
