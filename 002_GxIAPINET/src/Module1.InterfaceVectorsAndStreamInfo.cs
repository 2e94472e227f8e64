/*
 * Supplies the low-level helpers behind several growable arrays laid out in raw memory: 176-byte
 * DEV_INFO records, 168-byte IF_INFO records, and 4-byte int, pointer, bool and float elements.
 * Each container keeps its allocator at byte 8 and three pointers at bytes 12, 16 and 20: first
 * element, one past the last used element, and one past reserved storage. Reserve methods allocate
 * and set those pointers, fill and copy helpers construct into raw storage, and Deallocate methods
 * destroy, free and null them. Checked iterators keep their element pointer at byte 4 and are
 * bound to a container. The last methods forward stream and buffer queries to native calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    /// <summary>
    /// Starts from an empty state by zeroing the first, last and end pointers, so any buffer held
    /// before the call is not freed here; Deallocate releases one. A zero capacity returns false
    /// with all three pointers null. Otherwise the request is checked against GetCapacity, and on
    /// success first and last both point at the new storage, giving size 0. End is set to first
    /// plus _Capacity * 176 bytes; for example, a capacity of 3 puts end 528 bytes past first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Reserve(DevInfoVector* _This, uint _Capacity)
    {
        bool result;
        *(int*)((byte*)_This + 12) = 0;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 0;
        if (_Capacity != 0U)
        {
            if (GetCapacity(_This) >= _Capacity)
            {
                *(DEV_INFO**)((byte*)_This + 12) = AllocateBuffer((DevInfoAllocator*)((byte*)_This + 8), _Capacity);
                *(DEV_INFO**)((byte*)_This + 16) = *(DEV_INFO**)((byte*)_This + 12);
                *(DEV_INFO**)((byte*)_This + 20) = (DEV_INFO*)((byte*)*(DEV_INFO**)((byte*)_This + 12) + _Capacity * 176U);
            }
            else
            {
                // The over-limit case goes to ThrowDevInfoLengthError, and this branch allocates
                // nothing.
                ThrowDevInfoLengthError();
            }
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Element count is the byte distance from first to last divided by the 176-byte record size;
    /// 352 bytes gives 2. The pointers are read as 32-bit ints, which matches the 4-byte spacing of
    /// the three pointer slots.
    /// </summary>
    internal static unsafe uint GetSize(DevInfoVector* _This)
    {
        return (uint)((*(int*)((byte*)_This + 16) - *(int*)((byte*)_This + 12)) / 176);
    }

    /// <summary>
    /// Tears down the whole vector. When first is non-null, the used elements [first, last) are
    /// destroyed before the storage is freed. Nulling all three pointers afterwards makes GetSize
    /// report 0 and makes a second call do nothing.
    /// </summary>
    internal static unsafe void Deallocate(DevInfoVector* _This)
    {
        if (*(int*)((byte*)_This + 12) != 0)
        {
            DestroyRange(_This, *(DEV_INFO**)((byte*)_This + 12), *(DEV_INFO**)((byte*)_This + 16));
            // The reserved count, (end - first) / 176, is passed along, but DeallocateBuffer frees
            // by pointer alone.
            DeallocateBuffer((DevInfoAllocator*)((byte*)_This + 8), *(DEV_INFO**)((byte*)_This + 12), (uint)((*(int*)((byte*)_This + 20) - *(int*)((byte*)_This + 12)) / 176));
        }
        *(int*)((byte*)_This + 12) = 0;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 0;
    }

    /// <summary>
    /// Constructs _Count copies of *_Val into raw storage starting at _Ptr and returns the address
    /// just past them. For example, _Count 2 returns _Ptr + 352 bytes, ready to become the new last
    /// pointer.
    /// </summary>
    internal static unsafe DEV_INFO* UninitializedFillCount(DevInfoVector* _This, DEV_INFO* _Ptr, uint _Count, DEV_INFO* _Val)
    {
        UninitializedFillDevInfoN(_Ptr, _Count, _Val, (DevInfoAllocator*)((byte*)_This + 8));
        return (DEV_INFO*)((byte*)_Ptr + _Count * 176U);
    }

    /// <summary>
    /// Returns the allocator's fixed maximum element count. Reserve uses it as the upper bound for
    /// a request. It does not reflect the storage currently held.
    /// </summary>
    internal static unsafe uint GetCapacity(DevInfoVector* _This)
    {
        return GetMaxSize((DevInfoAllocator*)((byte*)_This + 8));
    }

    /// <summary>
    /// Destroys each element in [_First, _Last) through the allocator at byte 8, without freeing
    /// memory.
    /// </summary>
    internal static unsafe void DestroyRange(DevInfoVector* _This, DEV_INFO* _First, DEV_INFO* _Last)
    {
        DestroyPointerRange(_First, _Last, (DevInfoAllocator*)((byte*)_This + 8));
    }

    /// <summary>
    /// _Count and the allocator are ignored; the block allocated by AllocateBuffer is released with
    /// a single delete.
    /// </summary>
    internal static unsafe void DeallocateBuffer(DevInfoAllocator* _This, DEV_INFO* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates room for _Count records; the null second argument means no placement hint is
    /// given.
    /// </summary>
    internal static unsafe DEV_INFO* AllocateBuffer(DevInfoAllocator* _This, uint _Count)
    {
        return AllocateDevInfo(_Count, null);
    }

    /// <summary>
    /// Returns the allocator itself. The allocator carries no data that needs copying, and
    /// AssignAllocator likewise only returns its left side.
    /// </summary>
    internal static unsafe DevInfoAllocator* GetAllocator(DevInfoAllocator* _This)
    {
        return _This;
    }

    [SpecialName]
    internal static unsafe DevInfoAllocator* AssignAllocator(DevInfoAllocator* _This, DevInfoAllocator* _Right)
    {
        return _This;
    }

    /// <summary>
    /// Builds an iterator at the last-used pointer (byte 16), bound to this vector, so it marks one
    /// past the final element.
    /// </summary>
    internal static unsafe DevInfoIterator* GetEndIterator(DevInfoVector* _This, DevInfoIterator* _Result)
    {
        InitIterator(_Result, *(DEV_INFO**)((byte*)_This + 16), (_Container_base_aux*)_This);
        return _Result;
    }

    /// <summary>
    /// Clears the iterator's proxy fields before validating. The pointer may equal the container's
    /// last pointer, so an end position is accepted, but it must not fall below first. A null
    /// container or an out-of-range pointer goes to _invalid_parameter_noinfo. The iterator is then
    /// attached to the container and stores the element pointer at byte 4.
    /// </summary>
    internal static unsafe DevInfoIterator* InitIterator(DevInfoIterator* _This, DEV_INFO* _Ptr, _Container_base_aux* _Pvector)
    {
        ResetProxy((DevInfoProxy*)_This);
        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }
        AttachIteratorToContainer((_Iterator_base_aux*)_This, _Pvector);
        *(DEV_INFO**)((byte*)_This + 4) = _Ptr;
        return _This;
    }

    /// <summary>
    /// Returns how many records separate two iterators. This reports through
    /// _invalid_parameter_noinfo when _This fails IsIteratorValid or the pair fails
    /// AreIteratorsEqual. For example, positions 528 bytes apart give 3, and a negative result
    /// means _This is before _Right.
    /// </summary>
    internal static unsafe int IteratorDifference(DevInfoIterator* _This, DevInfoIterator* _Right)
    {
        if (!IsIteratorValid((_Iterator_base_aux*)_This) || !AreIteratorsEqual((_Iterator_base_aux*)_This, (_Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)((byte*)_This + 4) - *(int*)((byte*)_Right + 4)) / 176;
    }

    /// <summary>
    /// Builds a checked iterator at the first element (byte 12) through InitBeginIterator, which
    /// applies the same range check as InitIterator.
    /// </summary>
    internal static unsafe DevInfoOffsetIterator* GetBeginIterator(DevInfoVector* _This, DevInfoOffsetIterator* _Result)
    {
        InitBeginIterator(_Result, *(DEV_INFO**)((byte*)_This + 12), (_Container_base_aux*)_This);
        return _Result;
    }

    internal static unsafe DevInfoOffsetIterator* InitBeginIterator(DevInfoOffsetIterator* _This, DEV_INFO* _Ptr, _Container_base_aux* _Pvector)
    {
        InitIterator((DevInfoIterator*)_This, _Ptr, _Pvector);
        return _This;
    }

    /// <summary>
    /// Both reset helpers reduce to InitIteratorBase, which clears the iterator's link to any
    /// container before it is attached again.
    /// </summary>
    internal static unsafe DevInfoProxy* ResetProxy(DevInfoProxy* _This)
    {
        ResetIteratorProxy((DevInfoIteratorProxy*)_This);
        return _This;
    }

    internal static unsafe DevInfoIteratorProxy* ResetIteratorProxy(DevInfoIteratorProxy* _This)
    {
        InitIteratorBase((_Iterator_base_aux*)_This);
        return _This;
    }

    /// <summary>
    /// Fixed upper bound on the record count for this allocator. It does not depend on the
    /// allocator instance.
    /// </summary>
    internal static unsafe uint GetMaxSize(DevInfoAllocator* _This)
    {
        return 24403223U;
    }

    /// <summary>
    /// Shares the checked advance with the plain iterator type by reinterpreting the pointer.
    /// </summary>
    internal static unsafe DevInfoOffsetIterator* AdvanceOffsetIterator(DevInfoOffsetIterator* _This, int _Off)
    {
        AdvanceIteratorChecked((DevInfoIterator*)_This, _Off);
        return _This;
    }

    /// <summary>
    /// Moves the iterator by _Off records, after checking that it is valid. The target, pointer +
    /// _Off * 176, must stay within the container's [first, last] range, where last is allowed so
    /// the iterator can land on end. For example, _Off -1 from end moves back 176 bytes onto the
    /// final element. The comparisons use unsigned 32-bit values.
    /// </summary>
    internal static unsafe DevInfoIterator* AdvanceIteratorChecked(DevInfoIterator* _This, int _Off)
    {
        if (!IsIteratorValid((_Iterator_base_aux*)_This))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((byte*)_This + 4) + _Off * 176) > (uint)*(int*)((byte*)GetIteratorContainer((_Iterator_base_aux*)_This) + 16) || (uint)(*(int*)((byte*)_This + 4) + _Off * 176) < (uint)*(int*)((byte*)GetIteratorContainer(
            (_Iterator_base_aux*)_This) + 12))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((byte*)_This + 4) = *(int*)((byte*)_This + 4) + _Off * 176;
        return _This;
    }

    /// <summary>
    /// Copy-constructs the records from the iterator range into raw storage at _Ptr and returns the
    /// position just past the last one written.
    /// </summary>
    internal static unsafe DEV_INFO* UninitializedCopyRange(DevInfoVector* _This, DevInfoIterator _First, DevInfoIterator _Last, DEV_INFO* _Ptr)
    {
        return UninitializedCopyDevInfoIterators(_First, _Last, _Ptr, (DevInfoAllocator*)((byte*)_This + 8));
    }

    /// <summary>
    /// Same contract over a plain pointer range, forwarded to UninitializedMoveDevInfo.
    /// </summary>
    internal static unsafe DEV_INFO* UninitializedCopyPointers(DevInfoVector* _This, DEV_INFO* _First, DEV_INFO* _Last, DEV_INFO* _Ptr)
    {
        return UninitializedMoveDevInfo(_First, _Last, _Ptr, (DevInfoAllocator*)((byte*)_This + 8));
    }

    internal static unsafe AllocatorBase2* MakeAllocatorWrapper(AllocatorBase2* _This, DevInfoAllocator* _Al)
    {
        return _This;
    }

    /// <summary>
    /// Returns a default tag value; no pointer argument is read. The other tag methods in this file
    /// work the same way.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag GetNonscalarTag(DEV_INFO** _Dest, DEV_INFO** _Temp)
    {
        return default;
    }

    /// <summary>
    /// Steps 176 bytes at a time, destroying each record in place. The loop ends only on exact
    /// equality, so _Last must be _First plus a whole number of records.
    /// </summary>
    internal static unsafe void DestroyPointerRange(DEV_INFO* _First, DEV_INFO* _Last, DevInfoAllocator* _Al, _Nonscalar_ptr_iterator_tag _PtrCat)
    {
        while (_First != _Last)
        {
            DestroyElement(_Al, _First);
            _First = (DEV_INFO*)((byte*)_First + 176);
        }
    }

    /// <summary>
    /// Returns the raw pointer the iterator slot holds; there is no checking layer to remove.
    /// </summary>
    internal static unsafe DEV_INFO* UnwrapIterator(DEV_INFO** _It)
    {
        _Unchanged_checked_iterator_base_type_tag _BaseCat = default;
        return UnwrapUncheckedBase(_It, _BaseCat);
    }

    /// <summary>
    /// Assigns *_Val over records that already exist. Unlike the uninitialized fill, which
    /// constructs into raw memory, every target here must already be constructed.
    /// </summary>
    internal static unsafe void FillRange(DEV_INFO* _First, DEV_INFO* _Last, DEV_INFO* _Val)
    {
        while (_First != _Last)
        {
            AssignDevInfo(_First, _Val);
            _First = (DEV_INFO*)((byte*)_First + 176);
        }
    }

    internal static unsafe random_access_iterator_tag* GetRandomAccessTag(random_access_iterator_tag* _Tag, DEV_INFO** _First, DEV_INFO** _Last)
    {
        return _Tag;
    }

    internal static unsafe _Undefined_move_tag GetMoveTag(DEV_INFO** _It)
    {
        return default;
    }

    /// <summary>
    /// Copy-constructs one record at _Ptr from *_Val. The allocator argument is not used.
    /// </summary>
    internal static unsafe void ConstructElement(DevInfoAllocator* _Al, DEV_INFO* _Ptr, DEV_INFO* _Val)
    {
        ConstructDevInfo(_Ptr, _Val);
    }

    /// <summary>
    /// Runs the record's destructor without releasing its memory, because DestroyObject passes flag
    /// 0.
    /// </summary>
    internal static unsafe void DestroyElement(DevInfoAllocator* _Al, DEV_INFO* _Ptr)
    {
        DestroyObject(_Ptr);
    }

    internal static unsafe DEV_INFO* UnwrapDifferentIterator(DevInfoIterator* _It)
    {
        return UnwrapDifferentBase(_It, default);
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag GetDifferentTag(DevInfoIterator* _It, DEV_INFO** _Dest)
    {
        return default;
    }

    /// <summary>
    /// Forwards to UninitializedCopyDevInfoPointers and returns the end of the written range.
    /// </summary>
    internal static unsafe DEV_INFO* MoveRangeChecked(DEV_INFO* _First, DEV_INFO* _Last, DEV_INFO* _Dest, DevInfoAllocator* _Al, _Undefined_move_tag _MoveCat, _Range_checked_iterator_tag _CheckCat)
    {
        return UninitializedCopyDevInfoPointers(_First, _Last, _Dest, _Al);
    }

    internal static unsafe DEV_INFO* UnwrapUncheckedBase(DEV_INFO** _It, _Unchanged_checked_iterator_base_type_tag _BaseCat)
    {
        return *_It;
    }

    /// <summary>
    /// Flag 0 keeps the memory, since element storage belongs to the vector buffer and is freed as
    /// a whole in Deallocate.
    /// </summary>
    internal static unsafe void DestroyObject(DEV_INFO* _Ptr)
    {
        DeleteObject(_Ptr, 0U);
    }

    /// <summary>
    /// Destroys the record, then frees its memory only when bit 0 of the flags is set. In either
    /// case it returns the same pointer.
    /// </summary>
    internal static unsafe void* DeleteObject(DEV_INFO* _Whole_object_ptr, uint _Flags_)
    {
        DestructDevInfo(_Whole_object_ptr);
        if ((_Flags_ & 1U) != 0U)
        {
            delete((void*)_Whole_object_ptr);
        }
        return _Whole_object_ptr;
    }

    internal static unsafe DEV_INFO* UnwrapDifferentBase(DevInfoIterator* _It, _Different_checked_iterator_base_type_tag _BaseCat)
    {
        return GetIteratorPointer(_It);
    }

    /// <summary>
    /// Copies from the back of the source range to just before _Dest, walking both downward, which
    /// is needed when a range is shifted toward higher addresses inside one buffer. Example: First
    /// = a, Last = a + 352 copies a + 176 to _Dest - 176, then a to _Dest - 352, and returns _Dest
    /// - 352.
    /// </summary>
    internal static unsafe DEV_INFO* MoveBackwardRange(DEV_INFO* _First, DEV_INFO* _Last, DEV_INFO* _Dest, forward_iterator_tag _IterCat, _Nonscalar_ptr_iterator_tag _PtrCat, _Range_checked_iterator_tag _CheckCat)
    {
        while (_First != _Last)
        {
            _Last = (DEV_INFO*)((byte*)_Last - 176);
            _Dest = (DEV_INFO*)((byte*)_Dest - 176);
            AssignDevInfo(_Dest, _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Reads the raw element pointer at byte 4 of the iterator without any validity check.
    /// </summary>
    internal static unsafe DEV_INFO* GetIteratorPointer(DevInfoIterator* _This)
    {
        return *(DEV_INFO**)((byte*)_This + 4);
    }

    /// <summary>
    /// Stores the transport-layer handle at byte 0 and the library object at byte 4, then returns
    /// the object so it can be used in place.
    /// </summary>
    internal static unsafe CAllInterfaceInformationFromTLHandle* InitializeFromTLHandle(CAllInterfaceInformationFromTLHandle* _This, void* hTL, CGenTLLib* objGenTLLib)
    {
        *(CGenTLLib**)((byte*)_This + 4) = objGenTLLib;
        *(void**)_This = hTL;
        return _This;
    }

    /// <summary>
    /// Copies one interface record field by field rather than as raw bytes, so the string members
    /// are assigned through AssignNativeString. The layout is five 28-byte strings at offsets 0,
    /// 28, 56, 84 and 112, an int at 140, three ints at 144 to 152, and single bytes at 156 to 164.
    /// The 168-byte stride leaves the last bytes untouched. Returns _Left.
    /// </summary>
    internal static unsafe IF_INFO* CopyInterfaceInfo(IF_INFO* _Left, IF_INFO* _Right)
    {
        AssignNativeString((NativeString*)_Left, (NativeString*)_Right);
        AssignNativeString((NativeString*)((byte*)_Left + 28), (NativeString*)((byte*)_Right + 28));
        AssignNativeString((NativeString*)((byte*)_Left + 56), (NativeString*)((byte*)_Right + 56));
        // The two strings at 84 and 112, indexed 84 + i * 28.
        for (uint i = 0U; i < 2U; i = checked(i + 1U))
        {
            AssignNativeString((NativeString*)((byte*)_Left + 84 + i * 28U), (NativeString*)((byte*)_Right + 84 + i * 28U));
        }
        *(int*)((byte*)_Left + 140) = *(int*)((byte*)_Right + 140);
        // Three 4-byte values at 144, 148 and 152.
        for (uint j = 0U; j < 3U; j = checked(j + 1U))
        {
            *(int*)((byte*)_Left + 144 + j * 4U) = *(int*)((byte*)_Right + 144 + j * 4U);
        }
        *((byte*)_Left + 156) = *((byte*)_Right + 156);
        *((byte*)_Left + 157) = *((byte*)_Right + 157);
        *((byte*)_Left + 158) = *((byte*)_Right + 158);
        // Six single bytes at 159 through 164.
        for (uint k = 0U; k < 6U; k = checked(k + 1U))
        {
            *((byte*)_Left + 159 + k) = *((byte*)_Right + 159 + k);
        }
        return _Left;
    }

    internal static unsafe void ClearVectorBase(InterfaceVectorBase* _This)
    {
        ClearInterfaceVectorCore((InterfaceVectorCore*)_This);
    }

    /// <summary>
    /// Divides the distance from first to the end of reserved storage (byte 20) by 168, so it
    /// reports the reserved count rather than the used one. It returns 0 when no buffer is
    /// allocated.
    /// </summary>
    internal static unsafe uint GetInterfaceCount(IfInfoVector* _This)
    {
        return (uint)((*(int*)((byte*)_This + 12) != 0) ? (*(int*)((byte*)_This + 20) - *(int*)((byte*)_This + 12)) / 168 : 0);
    }

    /// <summary>
    /// Checked iterator at the first IF_INFO record, bound to this vector.
    /// </summary>
    internal static unsafe IfInfoIterator* GetBeginInterfaceIterator(IfInfoVector* _This, IfInfoIterator* _Result)
    {
        InitInterfaceIterator(_Result, *(IF_INFO**)((byte*)_This + 12), (_Container_base_aux*)_This);
        return _Result;
    }

    /// <summary>
    /// Both end helpers start at the last-used pointer (byte 16) and differ only in the iterator
    /// type they fill.
    /// </summary>
    internal static unsafe IfInfoEndIterator* GetEndInterfaceIterator(IfInfoVector* _This, IfInfoEndIterator* _Result)
    {
        InitInterfaceEndIterator(_Result, *(IF_INFO**)((byte*)_This + 16), (_Container_base_aux*)_This);
        return _Result;
    }

    internal static unsafe IfInfoIterator* GetEndInterfaceBaseIterator(IfInfoVector* _This, IfInfoIterator* _Result)
    {
        InitInterfaceIterator(_Result, *(IF_INFO**)((byte*)_This + 16), (_Container_base_aux*)_This);
        return _Result;
    }

    /// <summary>
    /// Used count: (last - first) / 168. For example, 504 bytes gives 3.
    /// </summary>
    internal static unsafe uint GetInterfaceVectorSize(IfInfoVector* _This)
    {
        return (uint)((*(int*)((byte*)_This + 16) - *(int*)((byte*)_This + 12)) / 168);
    }

    /// <summary>
    /// Same scheme as Reserve, with 168-byte records: pointers are zeroed first without freeing,
    /// capacity 0 returns false, and end is first + _Capacity * 168. For example, 2 reserves 336
    /// bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveInterfaces(IfInfoVector* _This, uint _Capacity)
    {
        bool result;
        *(int*)((byte*)_This + 12) = 0;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 0;
        if (_Capacity != 0U)
        {
            if (GetInterfaceCapacity(_This) >= _Capacity)
            {
                *(IF_INFO**)((byte*)_This + 12) = AllocateInterfaceBuffer((IfInfoAllocator*)((byte*)_This + 8), _Capacity);
                *(IF_INFO**)((byte*)_This + 16) = *(IF_INFO**)((byte*)_This + 12);
                *(IF_INFO**)((byte*)_This + 20) = (IF_INFO*)((byte*)*(IF_INFO**)((byte*)_This + 12) + _Capacity * 168U);
            }
            else
            {
                // The over-limit case goes to ThrowInterfaceLengthError, and this branch allocates
                // nothing.
                ThrowInterfaceLengthError();
            }
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Destroys the used interface records, frees the buffer when first is non-null, and always
    /// nulls the three pointers so a repeat call does nothing.
    /// </summary>
    internal static unsafe void DeallocateInterfaces(IfInfoVector* _This)
    {
        if (*(int*)((byte*)_This + 12) != 0)
        {
            DestroyInterfaceRange(_This, *(IF_INFO**)((byte*)_This + 12), *(IF_INFO**)((byte*)_This + 16));
            DeallocateInterfaceBuffer((IfInfoAllocator*)((byte*)_This + 8), *(IF_INFO**)((byte*)_This + 12), (uint)((*(int*)((byte*)_This + 20) - *(int*)((byte*)_This + 12)) / 168));
        }
        *(int*)((byte*)_This + 12) = 0;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 0;
    }

    /// <summary>
    /// Constructs _Count copies of *_Val and returns _Ptr + _Count * 168 bytes.
    /// </summary>
    internal static unsafe IF_INFO* UninitializedFillInterfaces(IfInfoVector* _This, IF_INFO* _Ptr, uint _Count, IF_INFO* _Val)
    {
        UninitializedFillInterfaceN(_Ptr, _Count, _Val, (IfInfoAllocator*)((byte*)_This + 8));
        return (IF_INFO*)((byte*)_Ptr + _Count * 168U);
    }

    internal static unsafe uint GetInterfaceCapacity(IfInfoVector* _This)
    {
        return GetInterfaceMaxSize((IfInfoAllocator*)((byte*)_This + 8));
    }

    internal static unsafe void DestroyInterfaceRange(IfInfoVector* _This, IF_INFO* _First, IF_INFO* _Last)
    {
        DestroyInterfacePointerRange(_First, _Last, (IfInfoAllocator*)((byte*)_This + 8));
    }

    /// <summary>
    /// _Count and the allocator are ignored; the buffer is released with one delete.
    /// </summary>
    internal static unsafe void DeallocateInterfaceBuffer(IfInfoAllocator* _This, IF_INFO* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe IF_INFO* AllocateInterfaceBuffer(IfInfoAllocator* _This, uint _Count)
    {
        return AllocateInterfaceInfo(_Count, null);
    }

    internal static unsafe IfInfoAllocator* GetInterfaceAllocator(IfInfoAllocator* _This)
    {
        return _This;
    }

    [SpecialName]
    internal static unsafe IfInfoAllocator* AssignInterfaceAllocator(IfInfoAllocator* _This, IfInfoAllocator* _Right)
    {
        return _This;
    }

    /// <summary>
    /// Fills the wrapper iterator type, but places it at the first record (byte 12).
    /// </summary>
    internal static unsafe IfInfoEndIterator* GetBeginInterfaceWrapper(IfInfoVector* _This, IfInfoEndIterator* _Result)
    {
        InitInterfaceEndIterator(_Result, *(IF_INFO**)((byte*)_This + 12), (_Container_base_aux*)_This);
        return _Result;
    }

    /// <summary>
    /// Accepts any pointer from first through last inclusive; a null container or an address
    /// outside that range goes to _invalid_parameter_noinfo. The pointer is stored at byte 4 only
    /// after the iterator is attached.
    /// </summary>
    internal static unsafe IfInfoIterator* InitInterfaceIterator(IfInfoIterator* _This, IF_INFO* _Ptr, _Container_base_aux* _Pvector)
    {
        ResetInterfaceAllocatorProxy((IfInfoAllocatorProxy*)_This);
        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }
        AttachIteratorToContainer((_Iterator_base_aux*)_This, _Pvector);
        *(IF_INFO**)((byte*)_This + 4) = _Ptr;
        return _This;
    }

    /// <summary>
    /// Record distance between two iterators; a byte gap of 336 gives 2. It reports through
    /// _invalid_parameter_noinfo when validity or the pair check fails.
    /// </summary>
    internal static unsafe int InterfaceIteratorDifference(IfInfoIterator* _This, IfInfoIterator* _Right)
    {
        if (!IsIteratorValid((_Iterator_base_aux*)_This) || !AreIteratorsEqual((_Iterator_base_aux*)_This, (_Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)((byte*)_This + 4) - *(int*)((byte*)_Right + 4)) / 168;
    }

    internal static unsafe IfInfoEndIterator* InitInterfaceEndIterator(IfInfoEndIterator* _This, IF_INFO* _Ptr, _Container_base_aux* _Pvector)
    {
        InitInterfaceIterator((IfInfoIterator*)_This, _Ptr, _Pvector);
        return _This;
    }

    internal static unsafe IfInfoAllocatorProxy* ResetInterfaceAllocatorProxy(IfInfoAllocatorProxy* _This)
    {
        ResetInterfaceIteratorProxy((IfInfoIteratorProxy*)_This);
        return _This;
    }

    internal static unsafe IfInfoIteratorProxy* ResetInterfaceIteratorProxy(IfInfoIteratorProxy* _This)
    {
        InitIteratorBase((_Iterator_base_aux*)_This);
        return _This;
    }

    /// <summary>
    /// Fixed maximum IF_INFO count used as the limit in ReserveInterfaces.
    /// </summary>
    internal static unsafe uint GetInterfaceMaxSize(IfInfoAllocator* _This)
    {
        return 25565281U;
    }

    internal static unsafe IfInfoEndIterator* AdvanceInterfaceEndIterator(IfInfoEndIterator* _This, int _Off)
    {
        AdvanceInterfaceIterator((IfInfoIterator*)_This, _Off);
        return _This;
    }

    /// <summary>
    /// Moves by _Off records of 168 bytes, after checking validity, and only when the result stays
    /// within the container's [first, last] range. For example, _Off 2 from first moves 336 bytes.
    /// </summary>
    internal static unsafe IfInfoIterator* AdvanceInterfaceIterator(IfInfoIterator* _This, int _Off)
    {
        if (!IsIteratorValid((_Iterator_base_aux*)_This))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((byte*)_This + 4) + _Off * 168) > (uint)*(int*)((byte*)GetIteratorContainer((_Iterator_base_aux*)_This) + 16) || (uint)(*(int*)((byte*)_This + 4) + _Off * 168) < (uint)*(int*)((byte*)GetIteratorContainer((_Iterator_base_aux*)_This) + 12))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((byte*)_This + 4) = *(int*)((byte*)_This + 4) + _Off * 168;
        return _This;
    }

    internal static unsafe IF_INFO* UninitializedCopyInterfaceRange(IfInfoVector* _This, IfInfoIterator _First, IfInfoIterator _Last, IF_INFO* _Ptr)
    {
        return UninitializedCopyInterfaceIterators(_First, _Last, _Ptr, (IfInfoAllocator*)((byte*)_This + 8));
    }

    internal static unsafe IF_INFO* UninitializedCopyInterfacePointers(IfInfoVector* _This, IF_INFO* _First, IF_INFO* _Last, IF_INFO* _Ptr)
    {
        return UninitializedMoveInterfaceInfo(_First, _Last, _Ptr, (IfInfoAllocator*)((byte*)_This + 8));
    }

    internal static unsafe AllocatorBase2* MakeInterfaceAllocatorWrapper(AllocatorBase2* _This, IfInfoAllocator* _Al)
    {
        return _This;
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag GetInterfaceNonscalarTag(IF_INFO** _Dest, IF_INFO** _Temp)
    {
        return default;
    }

    /// <summary>
    /// Destroys each record in place; the range length must be a whole multiple of 168 bytes for
    /// the loop to reach _Last.
    /// </summary>
    internal static unsafe void DestroyInterfacePointerRange(IF_INFO* _First, IF_INFO* _Last, IfInfoAllocator* _Al, _Nonscalar_ptr_iterator_tag _PtrCat)
    {
        while (_First != _Last)
        {
            DestroyInterfaceElement(_Al, _First);
            _First = (IF_INFO*)((byte*)_First + 168);
        }
    }

    internal static unsafe IF_INFO* UnwrapInterfaceIterator(IF_INFO** _It)
    {
        _Unchanged_checked_iterator_base_type_tag _BaseCat = default;
        return UnwrapInterfaceUncheckedBase(_It, _BaseCat);
    }

    /// <summary>
    /// Assigns over existing records using CopyInterfaceInfo, so the string fields are assigned,
    /// not bit-copied.
    /// </summary>
    internal static unsafe void FillInterfaceRange(IF_INFO* _First, IF_INFO* _Last, IF_INFO* _Val)
    {
        while (_First != _Last)
        {
            CopyInterfaceInfo(_First, _Val);
            _First = (IF_INFO*)((byte*)_First + 168);
        }
    }

    internal static unsafe random_access_iterator_tag* GetInterfaceRandomAccessTag(random_access_iterator_tag* _Tag, IF_INFO** _First, IF_INFO** _Last)
    {
        return _Tag;
    }

    internal static unsafe _Undefined_move_tag GetInterfaceMoveTag(IF_INFO** _It)
    {
        return default;
    }

    internal static unsafe void ConstructInterfaceElement(IfInfoAllocator* _Al, IF_INFO* _Ptr, IF_INFO* _Val)
    {
        ConstructInterfaceInfo(_Ptr, _Val);
    }

    internal static unsafe void DestroyInterfaceElement(IfInfoAllocator* _Al, IF_INFO* _Ptr)
    {
        DestroyInterfaceObject(_Ptr);
    }

    internal static unsafe IF_INFO* UnwrapInterfaceDifferentIterator(IfInfoIterator* _It)
    {
        return UnwrapInterfaceDifferentBase(_It, default);
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag GetInterfaceDifferentTag(IfInfoIterator* _It, IF_INFO** _Dest)
    {
        return default;
    }

    internal static unsafe IF_INFO* MoveInterfaceRangeChecked(IF_INFO* _First, IF_INFO* _Last, IF_INFO* _Dest, IfInfoAllocator* _Al, _Undefined_move_tag _MoveCat, _Range_checked_iterator_tag _CheckCat)
    {
        return UninitializedCopyInterfaceInfoPointers(_First, _Last, _Dest, _Al);
    }

    internal static unsafe IF_INFO* UnwrapInterfaceUncheckedBase(IF_INFO** _It, _Unchanged_checked_iterator_base_type_tag _BaseCat)
    {
        return *_It;
    }

    internal static unsafe void DestroyInterfaceObject(IF_INFO* _Ptr)
    {
        DeleteInterfaceObject(_Ptr, 0U);
    }

    /// <summary>
    /// Destroys the record, and frees its memory only when bit 0 of the flags is set;
    /// DestroyInterfaceObject passes 0.
    /// </summary>
    internal static unsafe void* DeleteInterfaceObject(IF_INFO* _Whole_object_ptr, uint _Flags_)
    {
        DestructInterfaceInfo(_Whole_object_ptr);
        if ((_Flags_ & 1U) != 0U)
        {
            delete((void*)_Whole_object_ptr);
        }
        return _Whole_object_ptr;
    }

    internal static unsafe IF_INFO* UnwrapInterfaceDifferentBase(IfInfoIterator* _It, _Different_checked_iterator_base_type_tag _BaseCat)
    {
        return GetInterfaceIteratorPointer(_It);
    }

    /// <summary>
    /// Copies backward from the end so a range can be shifted to higher addresses within one buffer
    /// without overwriting records not yet copied. It returns the new start of the destination.
    /// </summary>
    internal static unsafe IF_INFO* MoveInterfaceBackwardRange(IF_INFO* _First, IF_INFO* _Last, IF_INFO* _Dest, forward_iterator_tag _IterCat, _Nonscalar_ptr_iterator_tag _PtrCat, _Range_checked_iterator_tag _CheckCat)
    {
        while (_First != _Last)
        {
            _Last = (IF_INFO*)((byte*)_Last - 168);
            _Dest = (IF_INFO*)((byte*)_Dest - 168);
            CopyInterfaceInfo(_Dest, _Last);
        }
        return _Dest;
    }

    internal static unsafe IF_INFO* GetInterfaceIteratorPointer(IfInfoIterator* _This)
    {
        return *(IF_INFO**)((byte*)_This + 4);
    }

    /// <summary>
    /// Both Dispose methods delegate teardown to the shared CGxInformation base.
    /// </summary>
    internal static unsafe void DisposeBufferInformation(CBufferInformationFromHandle* _This)
    {
        DisposeGxInformation((CGxInformation*)_This);
    }

    /// <summary>
    /// Passes the three stored values at bytes 12, 4 and 8, in that order, together with the
    /// caller's command and output buffers. It returns the native status unchanged.
    /// </summary>
    internal static unsafe int GetBufferInformation(CBufferInformationFromHandle* _This, int nInfoCmd, int* pType, void* pBuffer, uint* pSize)
    {
        return QueryBufferInfo(*(void**)((byte*)_This + 12), *(void**)((byte*)_This + 4), *(void**)((byte*)_This + 8), nInfoCmd, pType, pBuffer, pSize);
    }

    /// <summary>
    /// The value at byte 8 is passed as an unsigned number rather than a pointer. The ID text and
    /// its size come back through pID and pSize.
    /// </summary>
    internal static unsafe int GetDataStreamId(CDataStreamID* _This, sbyte* pID, uint* pSize)
    {
        return QueryDataStreamId(*(void**)((byte*)_This + 12), *(void**)((byte*)_This + 4), (uint)*(int*)((byte*)_This + 8), pID, pSize);
    }

    internal static unsafe void DisposeDataStreamInformation(CDataStreamInformationFromHandle* _This)
    {
        DisposeGxInformation((CGxInformation*)_This);
    }

    /// <summary>
    /// This wrapper stores only two values, at bytes 8 and 4, which are passed in that order.
    /// </summary>
    internal static unsafe int GetDataStreamInformation(CDataStreamInformationFromHandle* _This, int nInfoCmd, int* pType, void* pBuffer, uint* pSize)
    {
        return QueryDataStreamInfo(*(void**)((byte*)_This + 8), *(void**)((byte*)_This + 4), nInfoCmd, pType, pBuffer, pSize);
    }

    /// <summary>
    /// Destroys the string member at the start of the stream info record.
    /// </summary>
    internal static unsafe void DisposeDataStreamInfo(DS_INFO* _This)
    {
        DestructNativeString((NativeString*)_This);
    }

    internal static unsafe void ClearIntChunkVectorA(IntChunkVectorA* _This)
    {
        ClearIntChunkProxyA((IntChunkProxyA*)_This);
    }

    internal static unsafe void ClearIntChunkVectorB(IntChunkVectorB* _This)
    {
        ClearIntChunkProxyB((IntChunkProxyB*)_This);
    }

    internal static unsafe void ClearIntChunkVectorC(IntChunkVectorC* _This)
    {
        ClearIntChunkProxyC((IntChunkProxyC*)_This);
    }

    internal static unsafe uint GetIntVectorCapacity(IntVector* _This)
    {
        // Reserved element count for 4-byte ints: (end - first) >> 2, or 0 when no buffer exists.
        // For example, 16 bytes gives 4.
        return (uint)((*(int*)((byte*)_This + 12) != 0) ? (*(int*)((byte*)_This + 20) - *(int*)((byte*)_This + 12)) >> 2 : 0);
    }

    internal static unsafe IntIterator* GetEndIntIterator(IntVector* _This, IntIterator* _Result)
    {
        InitIntIterator(_Result, *(int**)((byte*)_This + 16), (_Container_base_aux*)_This);
        return _Result;
    }

    /// <summary>
    /// Used count: (last - first) &gt;&gt; 2, so 12 bytes gives 3.
    /// </summary>
    internal static unsafe uint GetIntVectorSize(IntVector* _This)
    {
        return (uint)((*(int*)((byte*)_This + 16) - *(int*)((byte*)_This + 12)) >> 2);
    }

    /// <summary>
    /// Constructs _Count ints from *_Val. The returned _Ptr + _Count uses int-pointer arithmetic,
    /// so it moves 4 * _Count bytes.
    /// </summary>
    internal static unsafe int* UninitializedFillInts(IntVector* _This, int* _Ptr, uint _Count, int* _Val)
    {
        UninitializedFillIntsN(_Ptr, _Count, _Val, (NativeValueHolder*)((byte*)_This + 8));
        return checked((int*)unchecked(_Ptr + _Count));
    }

    /// <summary>
    /// Reserved count for this 4-byte pointer buffer, or 0 before allocation.
    /// </summary>
    internal static unsafe uint GetIntBufferCapacity(IntBuffer* _This)
    {
        return (uint)((*(int*)((byte*)_This + 12) != 0) ? (*(int*)((byte*)_This + 20) - *(int*)((byte*)_This + 12)) >> 2 : 0);
    }

    /// <summary>
    /// End iterator at the last-used pointer (byte 16), bound to this buffer.
    /// </summary>
    internal static unsafe IntBufferIterator* GetEndIntBufferIterator(IntBuffer* _This, IntBufferIterator* _Result)
    {
        InitIntBufferIterator(_Result, *(NativeString***)((byte*)_This + 16), (_Container_base_aux*)_This);
        return _Result;
    }

    internal static unsafe uint GetIntBufferSize(IntBuffer* _This)
    {
        return (uint)((*(int*)((byte*)_This + 16) - *(int*)((byte*)_This + 12)) >> 2);
    }

    /// <summary>
    /// Follows the other Reserve methods with 4-byte elements: pointers are zeroed first without
    /// freeing, capacity 0 returns false, and end is first + _Capacity * 4. For example, 5 reserves
    /// 20 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveInts(IntBuffer* _This, uint _Capacity)
    {
        bool result;
        *(int*)((byte*)_This + 12) = 0;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 0;
        if (_Capacity != 0U)
        {
            if (GetIntBufferMaxSize(_This) >= _Capacity)
            {
                *(NativeString***)((byte*)_This + 12) = AllocateIntBuffer((IntAllocatorProxy*)((byte*)_This + 8), _Capacity);
                *(NativeString***)((byte*)_This + 16) = *(NativeString***)((byte*)_This + 12);
                *(NativeString***)((byte*)_This + 20) = (NativeString**)((byte*)*(NativeString***)((byte*)_This + 12) + _Capacity * 4U);
            }
            else
            {
                // The over-limit case goes to ThrowIntBufferLengthError, and this branch allocates
                // nothing.
                ThrowIntBufferLengthError();
            }
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Destroys the used elements and frees the storage when first is non-null, then nulls all
    /// three pointers. The count passed is (end - first) &gt;&gt; 2.
    /// </summary>
    internal static unsafe void DeallocateInts(IntBuffer* _This)
    {
        if (*(int*)((byte*)_This + 12) != 0)
        {
            DestroyIntBufferRange(_This, *(NativeString***)((byte*)_This + 12), *(NativeString***)((byte*)_This + 16));
            DeallocateIntBuffer((IntAllocatorProxy*)((byte*)_This + 8), *(NativeString***)((byte*)_This + 12), (uint)((*(int*)((byte*)_This + 20) - *(int*)((byte*)_This + 12)) >> 2));
        }
        *(int*)((byte*)_This + 12) = 0;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 0;
    }

    /// <summary>
    /// Pointer arithmetic on the element type steps 4 bytes per element here, matching the * 4U
    /// spacing used in ReserveInts.
    /// </summary>
    internal static unsafe NativeString** UninitializedFillPointers(IntBuffer* _This, NativeString** _Ptr, uint _Count, NativeString** _Val)
    {
        UninitializedFillPointersN(_Ptr, _Count, _Val, (IntAllocatorProxy*)((byte*)_This + 8));
        return checked((NativeString**)unchecked(_Ptr + _Count));
    }

    internal static unsafe IntAllocatorProxy* GetIntAllocatorProxy(IntAllocatorProxy* _This)
    {
        return _This;
    }

    [SpecialName]
    internal static unsafe IntAllocatorProxy* AssignIntAllocatorProxy(IntAllocatorProxy* _This, IntAllocatorProxy* _Right)
    {
        return _This;
    }

    /// <summary>
    /// Reserved count of 4-byte elements in the bool vector, or 0 when it holds no buffer.
    /// </summary>
    internal static unsafe uint GetBoolCapacity(BoolVector* _This)
    {
        return (uint)((*(int*)((byte*)_This + 12) != 0) ? (*(int*)((byte*)_This + 20) - *(int*)((byte*)_This + 12)) >> 2 : 0);
    }

    internal static unsafe BoolIterator* GetEndBoolIterator(BoolVector* _This, BoolIterator* _Result)
    {
        InitBoolIterator(_Result, *(bool***)((byte*)_This + 16), (_Container_base_aux*)_This);
        return _Result;
    }

    /// <summary>
    /// Used count: (last - first) &gt;&gt; 2.
    /// </summary>
    internal static unsafe uint GetBoolSize(BoolVector* _This)
    {
        return (uint)((*(int*)((byte*)_This + 16) - *(int*)((byte*)_This + 12)) >> 2);
    }

    /// <summary>
    /// Same reserve scheme with 4-byte elements; end is set _Capacity * 4 bytes past first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveBools(BoolVector* _This, uint _Capacity)
    {
        bool result;
        *(int*)((byte*)_This + 12) = 0;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 0;
        if (_Capacity != 0U)
        {
            if (GetBoolMaxSize(_This) >= _Capacity)
            {
                *(bool***)((byte*)_This + 12) = AllocateBoolBuffer((BoolAllocator*)((byte*)_This + 8), _Capacity);
                *(bool***)((byte*)_This + 16) = *(bool***)((byte*)_This + 12);
                *(bool***)((byte*)_This + 20) = (bool**)((byte*)*(bool***)((byte*)_This + 12) + _Capacity * 4U);
            }
            else
            {
                // The over-limit case goes to ThrowBoolLengthError, and this branch allocates
                // nothing.
                ThrowBoolLengthError();
            }
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Destroys the used range and frees the storage when first is non-null, and nulls the pointers
    /// in every case.
    /// </summary>
    internal static unsafe void DeallocateBools(BoolVector* _This)
    {
        if (*(int*)((byte*)_This + 12) != 0)
        {
            DestroyBoolRange(_This, *(bool***)((byte*)_This + 12), *(bool***)((byte*)_This + 16));
            DeallocateBoolBuffer((BoolAllocator*)((byte*)_This + 8), *(bool***)((byte*)_This + 12), (uint)((*(int*)((byte*)_This + 20) - *(int*)((byte*)_This + 12)) >> 2));
        }
        *(int*)((byte*)_This + 12) = 0;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 0;
    }

    /// <summary>
    /// Constructs _Count elements and returns the position 4 * _Count bytes past _Ptr.
    /// </summary>
    internal static unsafe bool** UninitializedFillBools(BoolVector* _This, bool** _Ptr, uint _Count, bool** _Val)
    {
        UninitializedFillBoolsN(_Ptr, _Count, _Val, (BoolAllocator*)((byte*)_This + 8));
        return checked((bool**)unchecked(_Ptr + _Count));
    }

    internal static unsafe BoolAllocator* GetBoolAllocator(BoolAllocator* _This)
    {
        return _This;
    }

    [SpecialName]
    internal static unsafe BoolAllocator* AssignBoolAllocator(BoolAllocator* _This, BoolAllocator* _Right)
    {
        return _This;
    }

    /// <summary>
    /// Reserved float capacity: (end - first) &gt;&gt; 2, or 0 when there is no buffer.
    /// </summary>
    internal static unsafe uint GetFloatCapacity(FloatVector* _This)
    {
        return (uint)((*(int*)((byte*)_This + 12) != 0) ? (*(int*)((byte*)_This + 20) - *(int*)((byte*)_This + 12)) >> 2 : 0);
    }

    internal static unsafe FloatIterator* GetEndFloatIterator(FloatVector* _This, FloatIterator* _Result)
    {
        InitFloatIterator(_Result, *(float**)((byte*)_This + 16), (_Container_base_aux*)_This);
        return _Result;
    }

    /// <summary>
    /// Used float count from the last-minus-first byte distance; 8 bytes gives 2.
    /// </summary>
    internal static unsafe uint GetFloatSize(FloatVector* _This)
    {
        return (uint)((*(int*)((byte*)_This + 16) - *(int*)((byte*)_This + 12)) >> 2);
    }
}
