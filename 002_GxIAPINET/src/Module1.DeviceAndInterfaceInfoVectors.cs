/*
 * Manages growable arrays of native records: device records of 180 bytes and interface records of
 * 96 bytes. It also supplies copy helpers for those records, setters that store feature-control
 * pointers, and a few helpers for feature callback handles. Each vector holds an allocator at
 * offset 8 and three pointers stored as 32-bit ints: the first element at 12, one past the last
 * constructed element at 16, and one past the allocated block at 20. Size and capacity come from
 * differences of those pointers divided by the element size. Reserve allocates a block and sets
 * all three pointers, and free destroys the constructed range, deletes the block and zeroes the
 * pointers. Iterators keep a link to their vector plus an element pointer at offset 4, and the
 * code checks bounds through _invalid_parameter_noinfo when an iterator is created or advanced.
 */
using System;
using static System.Math;

#pragma warning disable CS1591 // Disable warnings for missing documentation

internal partial class Module1
{
    /// <summary>
    /// Takes ownership of _Ptr. The owner slot at offset 0 of self holds the agency pointer as a
    /// 32-bit int, and the previous occupant is passed to DestroyRemoteGCAgency with flag 1 before
    /// the slot is overwritten.
    /// </summary>
    internal unsafe static void ReplacePointer(std.UniquePointer* self, CRemoteDeviceEvent.CGCRegisterEventAgency* _Ptr)
    {
        // The old agency is destroyed only when a different pointer is stored, so setting the same
        // pointer again does not free the object still in use. A null old value is skipped.
        if ((int)_Ptr != *(int*)self)
        {
            var destruct_dummy = *(int*)self != 0 ? DestroyRemoteGCAgency((CRemoteDeviceEvent.CGCRegisterEventAgency*)*(int*)self, 1u) : null;
        }

        *(int*)self = (int)_Ptr;
    }

    /// <summary>
    /// The pointer is stored without destroying the previous one, so ownership of any earlier value
    /// stays with the caller.
    /// </summary>
    internal unsafe static std.PointerBox* AssignPointer(std.PointerBox* self, CRemoteDeviceEvent.CGCRegisterEventAgency* _Right)
    {
        *(int*)self = (int)_Right;
        // Returning self lets the assignment be used as an expression, in the same way as the
        // other setters here.
        return self;
    }

    /// <summary>
    /// Stores the feature-control pointer in the first 4 bytes of the feature object and returns
    /// the object. Nothing else is done with the pointer, so the object it points to must outlive
    /// this feature object.
    /// </summary>
    internal unsafe static CCommonDeviceFeature* SetCommonDeviceFeatureControl(CCommonDeviceFeature* self, IFeatureControl* objFeatureControl)
    {
        *(int*)self = (int)objFeatureControl;
        return self;
    }

    /// <summary>
    /// Member-wise copy of a 180-byte device record. The layout is a common header, three 28-byte
    /// strings at 4, 32 and 60, three more from 88 to 172, then six single bytes from 172 to 177.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* CopyDeviceInfo(COMMON_DEVICE_INFO* self, COMMON_DEVICE_INFO* source)
    {
        // The header is assigned first because it sits at offset 0, before the first string at
        // offset 4.
        AssignCommonInfo((COMMON_INFO*)self, (COMMON_INFO*)source);
        // Strings go through AssignNativeString, while only the trailing single bytes are copied
        // directly.
        AssignNativeString((std.NativeString*)((byte*)self + 4), (std.NativeString*)((byte*)source + 4));
        AssignNativeString((std.NativeString*)((byte*)self + 32), (std.NativeString*)((byte*)source + 32));
        AssignNativeString((std.NativeString*)((byte*)self + 60), (std.NativeString*)((byte*)source + 60));

        // The three strings sit one after another at a stride of 28 bytes, at offsets 88, 116 and
        // 144.
        for (uint i = 0u; i < 3; i = i + 1u)
            AssignNativeString((std.NativeString*)((byte*)self + 88 + i * 28u), (std.NativeString*)((byte*)source + 88 + i * 28u));

        *(sbyte*)((byte*)self + 172) = *(sbyte*)((byte*)source + 172);
        *(sbyte*)((byte*)self + 173) = *(sbyte*)((byte*)source + 173);
        *(sbyte*)((byte*)self + 174) = *(sbyte*)((byte*)source + 174);

        // With i from 0 to 2, this writes bytes 175, 176 and 177. Bytes 178 and 179 are not
        // written by this copy.
        for (uint i = 0u; i < 3; i = i + 1u)
            *(sbyte*)((byte*)self + 175 + i) = *(sbyte*)((byte*)source + 175 + i);

        // The destination is returned so callers can treat the copy as an assignment expression.
        // FillDeviceInfo and MoveDeviceInfoRangeBackward ignore it.
        return self;
    }

    /// <summary>
    /// Returns self without writing anything, so the header adds no copied state in CopyDeviceInfo
    /// or CopyInterfaceInfo.
    /// </summary>
    internal unsafe static COMMON_INFO* AssignCommonInfo(COMMON_INFO* self, COMMON_INFO* source)
    {
        return self;
    }

    /// <summary>
    /// Member-wise copy of an interface record: a header, a string at 4, three strings at 32, 60
    /// and 88, then four single bytes from 116 to 119.
    /// </summary>
    internal unsafe static COMMON_INTERFACE_INFO* CopyInterfaceInfo(COMMON_INTERFACE_INFO* self, COMMON_INTERFACE_INFO* source)
    {
        // The interface layout shares the header and the first string at 4 with the device layout,
        // but its next three strings start at 32 instead of 88.
        AssignCommonInfo((COMMON_INFO*)self, (COMMON_INFO*)source);
        AssignNativeString((std.NativeString*)((byte*)self + 4), (std.NativeString*)((byte*)source + 4));

        // The offsets are 32, 60 and 88. For i = 2 that is 32 + 56 = 88, and that string ends at
        // 116, where the single bytes begin.
        for (uint i = 0u; i < 3; i = i + 1u)
            AssignNativeString((std.NativeString*)((byte*)self + 32 + i * 28u), (std.NativeString*)((byte*)source + 32 + i * 28u));

        *(sbyte*)((byte*)self + 116) = *(sbyte*)((byte*)source + 116);

        for (uint i = 0u; i < 3; i = i + 1u)
            *(sbyte*)((byte*)self + 117 + i) = *(sbyte*)((byte*)source + 117 + i);

        return self;
    }

    /// <summary>
    /// Forwards to the base release at the same address, because the storage is reinterpreted as
    /// its base part.
    /// </summary>
    internal unsafe static void ReleaseDeviceInfoStorage(std.DeviceInfoStorage* self)
    {
        ReleaseDeviceInfoStorageBase((std.DeviceInfoStorageBase*)self);
    }

    /// <summary>
    /// Offset 12 is read as the first element and offset 20 as the end of the allocated block.
    /// Offset 16, the used end, is not involved.
    /// </summary>
    internal unsafe static uint GetDeviceInfoCapacity(std.DeviceInfoVector* self)
    {

        int capacity;
        // A null start means nothing is allocated, so the capacity is 0 and the subtraction is
        // skipped. Otherwise it is the allocated bytes divided by 180. For example, 900 bytes
        // gives 5.
        if (*(int*)((byte*)self + 12) == 0)
            capacity = 0;
        else
            capacity = (*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)) / 180;

        // The division result is never negative for a valid vector, because offset 20 never lies
        // before offset 12 after a reserve.
        uint result = (uint)capacity;
        return result;
    }

    /// <summary>
    /// Wraps the first-element pointer at offset 12 in a checked iterator tied to this vector. For
    /// an empty vector that pointer is null and the end at offset 16 is also null, so the range
    /// check in InitDeviceInfoIterator still passes (0 &gt; 0 is false on both sides).
    /// </summary>
    internal unsafe static std.DeviceInfoIterator* GetDeviceInfoBegin(std.DeviceInfoVector* self, std.DeviceInfoIterator* result)
    {
        InitDeviceInfoIterator(result, (COMMON_DEVICE_INFO*)*(int*)((byte*)self + 12), (std._Container_base_aux*)self);
        return result;
    }

    /// <summary>
    /// The end iterator uses offset 16, one past the last constructed element, not the capacity end
    /// at offset 20, so slack capacity is never reachable through iterators.
    /// </summary>
    internal unsafe static std.DeviceInfoConstIterator* GetDeviceInfoConstEnd(std.DeviceInfoVector* self, std.DeviceInfoConstIterator* result)
    {
        InitDeviceInfoConstIterator(result, (COMMON_DEVICE_INFO*)*(int*)((byte*)self + 16), (std._Container_base_aux*)self);
        return result;
    }

    /// <summary>
    /// Uses the same pointer and checks as GetDeviceInfoConstEnd but yields the mutable iterator
    /// type.
    /// </summary>
    internal unsafe static std.DeviceInfoIterator* GetDeviceInfoEnd(std.DeviceInfoVector* self, std.DeviceInfoIterator* result)
    {
        InitDeviceInfoIterator(result, (COMMON_DEVICE_INFO*)*(int*)((byte*)self + 16), (std._Container_base_aux*)self);
        return result;
    }

    internal unsafe static uint GetDeviceInfoSize(std.DeviceInfoVector* self)
    {

        // The count is the used bytes divided by the 180-byte element size. For example, used end
        // minus start of 540 gives 3. No null test is needed because an empty vector has both
        // pointers equal.
        uint result = (uint)((*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12)) / 180);
        return result;
    }

    /// <summary>
    /// All three pointers are cleared first, so the vector reads as empty when the capacity is 0.
    /// They are cleared without freeing anything, so this assumes the vector holds no block yet.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ReserveDeviceInfo(std.DeviceInfoVector* self, uint _Capacity)
    {
        *(int*)((byte*)self + 12) = default;
        *(int*)((byte*)self + 16) = default;
        *(int*)((byte*)self + 20) = default;

        bool reserved;
        // A zero request allocates nothing and returns false. All three pointers stay null, so the
        // size and the capacity both read 0.
        if (_Capacity == 0u)
        {
            reserved = false;
        }
        else
        {
            // A capacity above the allocator limit raises a length error before anything is
            // allocated.
            if (GetDeviceInfoMaxSize(self) < _Capacity)
                ThrowDeviceInfoLengthError();
            else
            {
                *(int*)((byte*)self + 12) = (int)AllocateDeviceInfo((std.DeviceInfoAllocator*)((byte*)self + 8), _Capacity);
                *(int*)((byte*)self + 16) = *(int*)((byte*)self + 12);
                *(int*)((byte*)self + 20) = *(int*)((byte*)self + 12) + (int)_Capacity * 180;
            }

            // After a successful allocation the used end equals the start, so the size reads 0 and
            // the capacity reads _Capacity. For 4 the block spans 720 bytes and offset 20 holds
            // start + 720.
            reserved = true;
        }

        bool result = reserved;
        return result;
    }

    internal unsafe static void FreeDeviceInfo(std.DeviceInfoVector* self)
    {
        // Elements are destroyed before the block is freed, and only when a block exists. The
        // three pointers are cleared afterwards either way, so calling this twice has no further
        // effect.
        if (*(int*)((byte*)self + 12) != 0)
        {
            // Only the constructed range up to offset 16 is destroyed. The slack between 16 and 20
            // holds no constructed records.
            DestroyDeviceInfoRange(self, (COMMON_DEVICE_INFO*)*(int*)((byte*)self + 12), (COMMON_DEVICE_INFO*)*(int*)((byte*)self + 16));
            // The capacity count is computed and passed, but DeallocateDeviceInfo ignores it and
            // hands the whole block to delete.
            DeallocateDeviceInfo((std.DeviceInfoAllocator*)((byte*)self + 8), (COMMON_DEVICE_INFO*)*(int*)((byte*)self + 12), (uint)((*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)) / 180));
        }

        *(int*)((byte*)self + 12) = default;
        *(int*)((byte*)self + 16) = default;
        *(int*)((byte*)self + 20) = default;
    }

    /// <summary>
    /// Constructs _Count copies of _Val into raw storage at _Ptr, using the allocator at offset 8.
    /// Offset 16 is not moved here, so the caller must update the used end.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* UninitializedFillDeviceInfo(std.DeviceInfoVector* self, COMMON_DEVICE_INFO* _Ptr, uint _Count, COMMON_DEVICE_INFO* _Val)
    {
        UninitializedFillDeviceInfoCount(_Ptr, _Count, _Val, (std.DeviceInfoAllocator*)((byte*)self + 8));

        // This returns one past the last filled element, for example _Ptr + 3 * 180 bytes for
        // three copies.
        COMMON_DEVICE_INFO* result = (COMMON_DEVICE_INFO*)((byte*)_Ptr + _Count * 180u);
        return result;
    }

    /// <summary>
    /// Returns the allocator unchanged. No per-instance state is read anywhere in these allocator
    /// helpers.
    /// </summary>
    internal unsafe static std.DeviceInfoAllocator* ReturnDeviceInfoAllocator(std.DeviceInfoAllocator* self)
    {
        return self;
    }


    /// <summary>
    /// Assigning one allocator to another writes nothing and returns self. Allocation and deletion
    /// here never read the allocator instance, so any two instances are interchangeable.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.DeviceInfoAllocator* AssignDeviceInfoAllocator(std.DeviceInfoAllocator* self, std.DeviceInfoAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// The const begin iterator uses the same start pointer and the same range check as
    /// GetDeviceInfoBegin.
    /// </summary>
    internal unsafe static std.DeviceInfoConstIterator* GetDeviceInfoConstBegin(std.DeviceInfoVector* self, std.DeviceInfoConstIterator* result)
    {
        InitDeviceInfoConstIterator(result, (COMMON_DEVICE_INFO*)*(int*)((byte*)self + 12), (std._Container_base_aux*)self);
        return result;
    }

    /// <summary>
    /// Forwards to the allocator limit, which ReserveDeviceInfo compares against before it
    /// allocates.
    /// </summary>
    internal unsafe static uint GetDeviceInfoMaxSize(std.DeviceInfoVector* self)
    {
        uint result = GetDeviceInfoAllocatorMax((std.DeviceInfoAllocator*)((byte*)self + 8));
        return result;
    }

    /// <summary>
    /// Runs the element destructor over [_First, _Last) using the allocator at offset 8. The memory
    /// itself is not released.
    /// </summary>
    internal unsafe static void DestroyDeviceInfoRange(std.DeviceInfoVector* self, COMMON_DEVICE_INFO* _First, COMMON_DEVICE_INFO* _Last)
    {
        DestroyDeviceInfoElements(_First, _Last, (std.DeviceInfoAllocator*)((byte*)self + 8));
    }

    /// <summary>
    /// The count parameter is not used. The whole block is passed to delete in one call.
    /// </summary>
    internal unsafe static void DeallocateDeviceInfo(std.DeviceInfoAllocator* self, COMMON_DEVICE_INFO* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Obtains room for _Count 180-byte records without constructing any of them, passing null as
    /// the second argument.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* AllocateDeviceInfo(std.DeviceInfoAllocator* self, uint _Count)
    {
        COMMON_DEVICE_INFO* result = AllocateDeviceInfoBlock(_Count, null);
        return result;
    }

    internal unsafe static std.DeviceInfoIterator* InitDeviceInfoIterator(std.DeviceInfoIterator* self, COMMON_DEVICE_INFO* _Ptr, std._Container_base_aux* _Pvector)
    {
        // The base part is reset before the range check, and the iterator is attached to the
        // container only after the check.
        GetDeviceInfoReverseBase((std.DeviceInfoReverseIterator*)self);

        // An iterator may point anywhere from the first element up to one past the last, so a
        // pointer equal to the end (offset 16) passes; a null container or a pointer outside that
        // range goes to _invalid_parameter_noinfo.
        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();

        // Attaching records _Pvector in the iterator. AdvanceDeviceInfoIterator later reads it
        // back through GetIteratorContainer to find the live range at offsets 12 and 16.
        AttachIteratorToContainer((std._Iterator_base_aux*)self, _Pvector);
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Returns self minus _Right, so the result is negative when self lies before _Right. Integer
    /// division drops any remainder.
    /// </summary>
    internal unsafe static int DeviceInfoIteratorDistance(std.DeviceInfoIterator* self, std.DeviceInfoIterator* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)self) || !AreIteratorsEqual((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
            _invalid_parameter_noinfo();

        // The distance is in elements, not bytes. Both iterators must belong to the same vector,
        // otherwise the check reports an invalid parameter. A gap of 360 bytes gives 2.
        int result = (*(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4)) / 180;
        return result;
    }

    /// <summary>
    /// Const and mutable iterators share one layout, so initialization is forwarded through a
    /// pointer cast.
    /// </summary>
    internal unsafe static std.DeviceInfoConstIterator* InitDeviceInfoConstIterator(std.DeviceInfoConstIterator* self, COMMON_DEVICE_INFO* _Ptr, std._Container_base_aux* _Pvector)
    {
        InitDeviceInfoIterator((std.DeviceInfoIterator*)self, _Ptr, _Pvector);
        return self;
    }

    /// <summary>
    /// This and NormalizeDeviceInfoReverseBase only run InitIteratorBase on the same address,
    /// leaving an unattached base for InitDeviceInfoIterator to fill.
    /// </summary>
    internal unsafe static std.DeviceInfoReverseIterator* GetDeviceInfoReverseBase(std.DeviceInfoReverseIterator* self)
    {
        NormalizeDeviceInfoReverseBase((std.DeviceInfoReverseBase*)self);
        return self;
    }

    internal unsafe static std.DeviceInfoReverseBase* NormalizeDeviceInfoReverseBase(std.DeviceInfoReverseBase* self)
    {
        InitIteratorBase((std._Iterator_base_aux*)self);
        return self;
    }

    internal unsafe static uint GetDeviceInfoAllocatorMax(std.DeviceInfoAllocator* self)
    {

        uint maxCount;
        // The test is always true, so the limit is fixed at 23860929 elements of 180 bytes each,
        // just under 2^32 bytes in total (23860929 * 180 = 4294967220).
        if (0u < 23860929u)
            maxCount = 23860929u;
        else
            maxCount = 1u;

        uint result = maxCount;
        return result;
    }

    /// <summary>
    /// The const advance reuses the mutable advance, because both iterator types keep the element
    /// pointer at offset 4.
    /// </summary>
    internal unsafe static std.DeviceInfoConstIterator* AdvanceDeviceInfoConstIterator(std.DeviceInfoConstIterator* self, int _Off)
    {
        AdvanceDeviceInfoIterator((std.DeviceInfoIterator*)self, _Off);
        return self;
    }

    /// <summary>
    /// _Off may be negative to move backward. The byte step is _Off * 180, and both bounds are
    /// compared as unsigned 32-bit values. Landing exactly on the used end at offset 16 passes,
    /// just as for end iterators.
    /// </summary>
    internal unsafe static std.DeviceInfoIterator* AdvanceDeviceInfoIterator(std.DeviceInfoIterator* self, int _Off)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)self))
            _invalid_parameter_noinfo();

        // The new position is checked against the live range before it is stored, so an offset
        // that would step past the end or before the start is reported and does not move the
        // iterator. With 180-byte elements, an offset of 2 moves the pointer by 360 bytes.
        if ((uint)(*(int*)((byte*)self + 4) + _Off * 180) > (uint)*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)self) + 16) || (uint)(*(int*)((byte*)self + 4) + _Off * 180) < (uint)*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)self) + 12))
            _invalid_parameter_noinfo();

        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + _Off * 180;
        return self;
    }

    /// <summary>
    /// Copies the range [_First, _Last) from iterators into raw storage at _Ptr through the
    /// allocator at offset 8. It returns the pointer it gets back from the copy.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* UninitializedCopyDeviceInfoIterators(std.DeviceInfoVector* self, std.DeviceInfoIterator _First, std.DeviceInfoIterator _Last, COMMON_DEVICE_INFO* _Ptr)
    {
        COMMON_DEVICE_INFO* result = UninitializedCopyDeviceInfoFromIterators(_First, _Last, _Ptr, (std.DeviceInfoAllocator*)((byte*)self + 8));
        return result;
    }

    /// <summary>
    /// The same uninitialized copy as the iterator version, but with plain element pointers as the
    /// source range.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* UninitializedCopyDeviceInfoRange(std.DeviceInfoVector* self, COMMON_DEVICE_INFO* _First, COMMON_DEVICE_INFO* _Last, COMMON_DEVICE_INFO* _Ptr)
    {
        COMMON_DEVICE_INFO* result = UninitializedCopyDeviceInfoPointers(_First, _Last, _Ptr, (std.DeviceInfoAllocator*)((byte*)self + 8));
        return result;
    }

    /// <summary>
    /// Returns self. The allocator argument is not read.
    /// </summary>
    internal unsafe static std.AllocatorBase2* IdentityAllocatorBase(std.AllocatorBase2* self, std.DeviceInfoAllocator* allocator)
    {
        return self;
    }


    /// <summary>
    /// A tag factory that returns a default value and reads neither argument. Only the tag's type
    /// matters, because it selects which overload runs.
    /// </summary>
    internal unsafe static std._Nonscalar_ptr_iterator_tag GetNonscalarPointerTag(COMMON_DEVICE_INFO** first, COMMON_DEVICE_INFO** last)
    {
        std._Nonscalar_ptr_iterator_tag tag = default;
        return tag;
    }

    internal unsafe static void DestroyDeviceInfoElements(COMMON_DEVICE_INFO* _First, COMMON_DEVICE_INFO* _Last, std.DeviceInfoAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // This destroys each 180-byte element from _First up to, but not including, _Last. An
        // empty range does nothing.
        while (_First != _Last)
        {
            // DestroyDeviceInfo ignores the allocator and destroys the record in place, so the 180
            // bytes stay allocated.
            DestroyDeviceInfo(_Al, _First);
            _First = (COMMON_DEVICE_INFO*)((byte*)_First + 180);
        }
    }

    /// <summary>
    /// Reads the raw element pointer stored at _It through the unchanged-type overload.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* UnwrapDeviceInfoIterator(COMMON_DEVICE_INFO** _It)
    {
        std._Unchanged_checked_iterator_base_type_tag tag = default;

        COMMON_DEVICE_INFO* result = UnwrapDeviceInfoIteratorChecked(_It, tag);
        return result;
    }

    /// <summary>
    /// This assigns a copy of _Val into each element that already exists in the range. It does not
    /// construct new ones.
    /// </summary>
    internal unsafe static void FillDeviceInfo(COMMON_DEVICE_INFO* _First, COMMON_DEVICE_INFO* _Last, COMMON_DEVICE_INFO* _Val)
    {
        while (_First != _Last)
        {
            // CopyDeviceInfo assigns into an existing record, so every element in [_First, _Last)
            // must already be constructed.
            CopyDeviceInfo(_First, _Val);
            _First = (COMMON_DEVICE_INFO*)((byte*)_First + 180);
        }
    }

    /// <summary>
    /// Hands back the caller's tag pointer as given. The range arguments are not read.
    /// </summary>
    internal unsafe static std.random_access_iterator_tag* GetRandomAccessIteratorTag(std.random_access_iterator_tag* tag, COMMON_DEVICE_INFO** first, COMMON_DEVICE_INFO** last)
    {
        std.random_access_iterator_tag* result = tag;
        return result;
    }


    /// <summary>
    /// Returns a default move tag that picks the copy-based move overload.
    /// </summary>
    internal unsafe static std._Undefined_move_tag GetUndefinedMoveTag(COMMON_DEVICE_INFO** iterator)
    {
        std._Undefined_move_tag tag = default;
        return tag;
    }

    /// <summary>
    /// Constructs a copy of _Val at _Ptr. The allocator is not consulted.
    /// </summary>
    internal unsafe static void ConstructDeviceInfo(std.DeviceInfoAllocator* self, COMMON_DEVICE_INFO* _Ptr, COMMON_DEVICE_INFO* _Val)
    {
        ConstructDeviceInfoInPlace(_Ptr, _Val);
    }

    /// <summary>
    /// Destroys the record at _Ptr in place without freeing its memory.
    /// </summary>
    internal unsafe static void DestroyDeviceInfo(std.DeviceInfoAllocator* self, COMMON_DEVICE_INFO* _Ptr)
    {
        DestroyDeviceInfoInPlace(_Ptr);
    }

    /// <summary>
    /// Unwraps a checked iterator to its raw pointer at offset 4 through the different-type
    /// overload.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* UnwrapDeviceInfoIteratorDifferent(std.DeviceInfoIterator* _It)
    {
        std._Different_checked_iterator_base_type_tag tag = default;

        COMMON_DEVICE_INFO* result = UnwrapDeviceInfoIteratorBase(_It, tag);
        return result;
    }

    /// <summary>
    /// Returns a default tag and ignores both arguments. Only its type matters for overload
    /// selection.
    /// </summary>
    internal unsafe static std._Nonscalar_ptr_iterator_tag GetNonscalarIteratorTag(std.DeviceInfoIterator* iterator, COMMON_DEVICE_INFO** pointer)
    {
        std._Nonscalar_ptr_iterator_tag tag = default;
        return tag;
    }

    /// <summary>
    /// The move tag and range tag only select this overload. The records are copied into
    /// uninitialized destination storage by UninitializedCopyDeviceInfoElements, whose result is
    /// returned.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* MoveDeviceInfoRange(COMMON_DEVICE_INFO* _First, COMMON_DEVICE_INFO* _Last, COMMON_DEVICE_INFO* _Dest, std.DeviceInfoAllocator* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkedTag)
    {
        COMMON_DEVICE_INFO* result = UninitializedCopyDeviceInfoElements(_First, _Last, _Dest, _Al);
        return result;
    }


    /// <summary>
    /// Reads the 32-bit pointer stored at _It. The tag is unused.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* UnwrapDeviceInfoIteratorChecked(COMMON_DEVICE_INFO** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        COMMON_DEVICE_INFO* result = (COMMON_DEVICE_INFO*)*(int*)_It;
        return result;
    }

    /// <summary>
    /// Forwards to the iterator's pointer at offset 4. The tag is unused.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* UnwrapDeviceInfoIteratorBase(std.DeviceInfoIterator* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        COMMON_DEVICE_INFO* result = GetDeviceInfoIteratorPointer(_It);
        return result;
    }

    internal unsafe static COMMON_DEVICE_INFO* MoveDeviceInfoRangeBackward(COMMON_DEVICE_INFO* _First, COMMON_DEVICE_INFO* _Last, COMMON_DEVICE_INFO* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag)
    {
        // The copy walks from the back so the source and destination ranges may overlap when the
        // destination lies after the source. A forward copy would overwrite elements that have not
        // yet been read.
        while (_First != _Last)
        {
            // Both pointers step back before the copy because _Last and _Dest each start one past
            // their ranges.
            _Last = (COMMON_DEVICE_INFO*)((byte*)_Last - 180);
            _Dest = (COMMON_DEVICE_INFO*)((byte*)_Dest - 180);
            CopyDeviceInfo(_Dest, _Last);
        }

        // Returns the first destination element written. For three records this is the original
        // _Dest minus 540 bytes.
        COMMON_DEVICE_INFO* result = _Dest;
        return result;
    }

    /// <summary>
    /// The element pointer sits at offset 4, after the base part at offset 0.
    /// </summary>
    internal unsafe static COMMON_DEVICE_INFO* GetDeviceInfoIteratorPointer(std.DeviceInfoIterator* self)
    {
        COMMON_DEVICE_INFO* result = (COMMON_DEVICE_INFO*)*(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// This zeroes 24 bytes as three longs, then eight ints from offset 24, so 56 bytes in total.
    /// </summary>
    internal unsafe static FEATURE_INT_INFORMATION* ZeroFeatureIntInformation(FEATURE_INT_INFORMATION* self)
    {
        *(long*)self = 0L;
        *(long*)((byte*)self + 8) = 0L;
        *(long*)((byte*)self + 16) = 0L;

        // i runs from 0 to 7 and writes offsets 24, 28, up to 52, so the last int ends at byte 56.
        for (uint i = 0u; i < 8u; i = i + 1u)
            *(int*)((byte*)self + 24 + i * 4u) = 0;

        return self;
    }

    /// <summary>
    /// Uses the same pattern as the device feature setter: the pointer is stored in the first 4
    /// bytes, and nothing else is done with it.
    /// </summary>
    internal unsafe static CCommonInterfaceFeature* SetCommonInterfaceFeatureControl(CCommonInterfaceFeature* self, IFeatureControl* objFeatureControl)
    {
        *(int*)self = (int)objFeatureControl;
        return self;
    }

    /// <summary>
    /// Member-wise copy of a 96-byte interface record: three strings at 4, 32 and 60, an int at 88,
    /// then four bytes at 92 to 95.
    /// </summary>
    internal unsafe static CXP_IF_INFO* CopyCxpInterfaceInfo(CXP_IF_INFO* self, CXP_IF_INFO* source)
    {
        // AssignSpecialInfo writes nothing, so bytes 0 to 3 of the destination keep their earlier
        // contents.
        AssignSpecialInfo((SPECIAL_INFO*)self, (SPECIAL_INFO*)source);
        AssignNativeString((std.NativeString*)((byte*)self + 4), (std.NativeString*)((byte*)source + 4));
        AssignNativeString((std.NativeString*)((byte*)self + 32), (std.NativeString*)((byte*)source + 32));
        AssignNativeString((std.NativeString*)((byte*)self + 60), (std.NativeString*)((byte*)source + 60));
        *(int*)((byte*)self + 88) = *(int*)((byte*)source + 88);
        *(sbyte*)((byte*)self + 92) = *(sbyte*)((byte*)source + 92);
        *(sbyte*)((byte*)self + 93) = *(sbyte*)((byte*)source + 93);
        *(sbyte*)((byte*)self + 94) = *(sbyte*)((byte*)source + 94);
        *(sbyte*)((byte*)self + 95) = *(sbyte*)((byte*)source + 95);
        return self;
    }

    /// <summary>
    /// Returns self without writing, so it contributes nothing to CopyCxpInterfaceInfo.
    /// </summary>
    internal unsafe static SPECIAL_INFO* AssignSpecialInfo(SPECIAL_INFO* self, SPECIAL_INFO* source)
    {
        return self;
    }

    /// <summary>
    /// Forwards to the base release at the same address.
    /// </summary>
    internal unsafe static void ReleaseInterfaceInfoStorage(std.InterfaceInfoStorage* self)
    {
        ReleaseInterfaceInfoStorageBase((std.InterfaceInfoStorageBase*)self);
    }

    /// <summary>
    /// A null start gives capacity 0. Otherwise it is the allocated bytes divided by 96.
    /// </summary>
    internal unsafe static uint GetInterfaceInfoCapacity(std.InfoVector* self)
    {

        int capacity;
        // For example, 480 allocated bytes give 5, and a null start gives 0 without subtracting.
        if (*(int*)((byte*)self + 12) == 0)
            capacity = 0;
        else
            capacity = (*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)) / 96;

        uint result = (uint)capacity;
        return result;
    }

    /// <summary>
    /// The const begin iterator wraps offset 12 with the same checks as the mutable begin.
    /// </summary>
    internal unsafe static std.InfoIteratorHolder* GetInterfaceInfoConstBegin(std.InfoVector* self, std.InfoIteratorHolder* result)
    {
        InitInterfaceInfoConstIterator(result, (CXP_IF_INFO*)*(int*)((byte*)self + 12), (std._Container_base_aux*)self);
        return result;
    }

    internal unsafe static std.InfoIterator* GetInterfaceInfoBegin(std.InfoVector* self, std.InfoIterator* result)
    {
        InitInterfaceInfoIterator(result, (CXP_IF_INFO*)*(int*)((byte*)self + 12), (std._Container_base_aux*)self);
        return result;
    }

    /// <summary>
    /// End iterators use offset 16, the used end, so capacity slack is never exposed.
    /// </summary>
    internal unsafe static std.InfoIteratorHolder* GetInterfaceInfoConstEnd(std.InfoVector* self, std.InfoIteratorHolder* result)
    {
        InitInterfaceInfoConstIterator(result, (CXP_IF_INFO*)*(int*)((byte*)self + 16), (std._Container_base_aux*)self);
        return result;
    }


    internal unsafe static std.InfoIterator* GetInterfaceInfoEnd(std.InfoVector* self, std.InfoIterator* result)
    {
        InitInterfaceInfoIterator(result, (CXP_IF_INFO*)*(int*)((byte*)self + 16), (std._Container_base_aux*)self);
        return result;
    }


    /// <summary>
    /// For example, a used span of 288 bytes gives 3. An empty vector has equal pointers, so the
    /// result is 0.
    /// </summary>
    internal unsafe static uint GetInterfaceInfoSize(std.InfoVector* self)
    {

        // The element count is the used bytes divided by 96.
        uint result = (uint)((*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12)) / 96);
        return result;
    }

    /// <summary>
    /// Forwards to the fixed allocator limit, which ReserveInterfaceInfo checks before allocating.
    /// </summary>
    internal unsafe static uint GetInterfaceInfoMaxSize(std.InfoVector* self)
    {
        uint result = GetInterfaceInfoAllocatorMax((std.InfoAllocator*)((byte*)self + 8));
        return result;
    }

    /// <summary>
    /// Follows ReserveDeviceInfo step by step with 96-byte elements. The pointers are cleared
    /// without freeing, so no block may be held on entry.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ReserveInterfaceInfo(std.InfoVector* self, uint _Capacity)
    {
        *(int*)((byte*)self + 12) = default;
        *(int*)((byte*)self + 16) = default;
        *(int*)((byte*)self + 20) = default;

        bool reserved;
        if (_Capacity == 0u)
        {
            reserved = false;
        }
        else
        {
            if (GetInterfaceInfoMaxSize(self) < _Capacity)
                ThrowInterfaceInfoLengthError();
            else
            {
                *(int*)((byte*)self + 12) = (int)AllocateInterfaceInfo((std.InfoAllocator*)((byte*)self + 8), _Capacity);
                *(int*)((byte*)self + 16) = *(int*)((byte*)self + 12);
                *(int*)((byte*)self + 20) = *(int*)((byte*)self + 12) + (int)_Capacity * 96;
            }

            // For a capacity of 3 the block is 288 bytes. Offset 20 holds start + 288 while offset
            // 16 stays at the start, so the size reads 0.
            reserved = true;
        }

        bool result = reserved;
        return result;
    }

    /// <summary>
    /// Destroys each record in [_First, _Last) through the allocator at offset 8 without freeing
    /// memory.
    /// </summary>
    internal unsafe static void DestroyInterfaceInfoRange(std.InfoVector* self, CXP_IF_INFO* _First, CXP_IF_INFO* _Last)
    {
        DestroyInterfaceInfoElements(_First, _Last, (std.InfoAllocator*)((byte*)self + 8));
    }

    internal unsafe static void FreeInterfaceInfo(std.InfoVector* self)
    {
        // Elements are destroyed before the block is released, and the pointers are reset so the
        // vector reads as empty afterwards.
        if (*(int*)((byte*)self + 12) != 0)
        {
            DestroyInterfaceInfoRange(self, (CXP_IF_INFO*)*(int*)((byte*)self + 12), (CXP_IF_INFO*)*(int*)((byte*)self + 16));
            // The capacity count is passed, but DeallocateInterfaceInfo ignores it and deletes the
            // whole block.
            DeallocateInterfaceInfo((std.InfoAllocator*)((byte*)self + 8), (CXP_IF_INFO*)*(int*)((byte*)self + 12), (uint)((*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)) / 96));
        }

        *(int*)((byte*)self + 12) = default;
        *(int*)((byte*)self + 16) = default;
        *(int*)((byte*)self + 20) = default;
    }

    /// <summary>
    /// Constructs _Count copies into raw storage. The used end at offset 16 is not updated here.
    /// </summary>
    internal unsafe static CXP_IF_INFO* UninitializedFillInterfaceInfo(std.InfoVector* self, CXP_IF_INFO* _Ptr, uint _Count, CXP_IF_INFO* _Val)
    {
        UninitializedFillInterfaceInfoCount(_Ptr, _Count, _Val, (std.InfoAllocator*)((byte*)self + 8));

        // This returns one past the last filled element, for example _Ptr + 2 * 96 bytes for two
        // copies.
        CXP_IF_INFO* result = (CXP_IF_INFO*)((byte*)_Ptr + _Count * 96u);
        return result;
    }

    /// <summary>
    /// Returns the allocator unchanged.
    /// </summary>
    internal unsafe static std.InfoAllocator* ReturnInterfaceInfoAllocator(std.InfoAllocator* self)
    {
        return self;
    }


    /// <summary>
    /// Assignment writes nothing and returns self, because no allocator helper here reads instance
    /// state.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.InfoAllocator* AssignInterfaceInfoAllocator(std.InfoAllocator* self, std.InfoAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// The count is unused, and the whole block goes to delete.
    /// </summary>
    internal unsafe static void DeallocateInterfaceInfo(std.InfoAllocator* self, CXP_IF_INFO* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Passes null as the second argument and returns unconstructed storage for _Count records.
    /// </summary>
    internal unsafe static CXP_IF_INFO* AllocateInterfaceInfo(std.InfoAllocator* self, uint _Count)
    {
        CXP_IF_INFO* result = AllocateInterfaceInfoBlock(_Count, null);
        return result;
    }

    internal unsafe static uint GetInterfaceInfoAllocatorMax(std.InfoAllocator* self)
    {

        uint maxCount;
        // This is the same fixed limit for 96-byte elements: 44739242 * 96 = 4294967232, just
        // under 2^32 bytes.
        if (0u < 44739242u)
            maxCount = 44739242u;
        else
            maxCount = 1u;

        uint result = maxCount;
        return result;
    }

    internal unsafe static std.InfoIterator* InitInterfaceInfoIterator(std.InfoIterator* self, CXP_IF_INFO* _Ptr, std._Container_base_aux* _Pvector)
    {
        // The base is reset before the check, as in InitDeviceInfoIterator, and attaching happens
        // only after it.
        GetInterfaceInfoReverseBase((std.InterfaceInfoReverseIterator*)self);

        // A null container or a pointer outside the range from start to end is reported. The end
        // itself is allowed.
        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (nuint)_Ptr || (nuint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
            _invalid_parameter_noinfo();

        // The attached container is what AdvanceInterfaceInfoIterator reads for its bounds.
        AttachIteratorToContainer((std._Iterator_base_aux*)self, _Pvector);
        *(int*)((byte*)self + 4) = (int)_Ptr;
        return self;
    }

    internal unsafe static int InterfaceInfoIteratorDistance(std.InfoIterator* self, std.InfoIterator* _Right)
    {
        // The validity and shared-container checks run before the subtraction.
        if (!IsIteratorValid((std._Iterator_base_aux*)self) || !AreIteratorsEqual((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
            _invalid_parameter_noinfo();

        // The distance is in elements of 96 bytes and is only meaningful when both iterators share
        // a container. A gap of 192 bytes gives 2.
        int result = (*(int*)((byte*)self + 4) - *(int*)((byte*)_Right + 4)) / 96;
        return result;
    }

    /// <summary>
    /// Forwards to the mutable initializer, since both iterator types share the pointer at offset
    /// 4.
    /// </summary>
    internal unsafe static std.InfoIteratorHolder* InitInterfaceInfoConstIterator(std.InfoIteratorHolder* self, CXP_IF_INFO* _Ptr, std._Container_base_aux* _Pvector)
    {
        InitInterfaceInfoIterator((std.InfoIterator*)self, _Ptr, _Pvector);
        return self;
    }

    /// <summary>
    /// Resets the iterator base through InitIteratorBase at the same address.
    /// </summary>
    internal unsafe static std.InterfaceInfoReverseIterator* GetInterfaceInfoReverseBase(std.InterfaceInfoReverseIterator* self)
    {
        NormalizeInterfaceInfoReverseBase((std.InterfaceInfoReverseBase*)self);
        return self;
    }

    internal unsafe static std.InterfaceInfoReverseBase* NormalizeInterfaceInfoReverseBase(std.InterfaceInfoReverseBase* self)
    {
        InitIteratorBase((std._Iterator_base_aux*)self);
        return self;
    }

    /// <summary>
    /// Forwards to the mutable advance, so the same bounds checks apply.
    /// </summary>
    internal unsafe static std.InfoIteratorHolder* AdvanceInterfaceInfoConstIterator(std.InfoIteratorHolder* self, int _Off)
    {
        AdvanceInterfaceInfoIterator((std.InfoIterator*)self, _Off);
        return self;
    }


    /// <summary>
    /// An offset of -1 from the end moves back 96 bytes to the last record. An offset of -1 from
    /// the start fails the lower-bound test and is reported.
    /// </summary>
    internal unsafe static std.InfoIterator* AdvanceInterfaceInfoIterator(std.InfoIterator* self, int _Off)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)self))
            _invalid_parameter_noinfo();

        // This is the same range check as the device case, with 96-byte steps, done before the
        // position is stored.
        if ((uint)(*(int*)((byte*)self + 4) + _Off * 96) > (uint)*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)self) + 16) || (uint)(*(int*)((byte*)self + 4) + _Off * 96) < (uint)*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)self) + 12))
            _invalid_parameter_noinfo();

        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + _Off * 96;
        return self;
    }

    /// <summary>
    /// Copies from mutable iterators into raw storage through the allocator at offset 8.
    /// </summary>
    internal unsafe static CXP_IF_INFO* UninitializedCopyInterfaceInfoIterators(std.InfoVector* self, std.InfoIterator _First, std.InfoIterator _Last, CXP_IF_INFO* _Ptr)
    {
        CXP_IF_INFO* result = UninitializedCopyInterfaceInfoFromIterators(_First, _Last, _Ptr, (std.InfoAllocator*)((byte*)self + 8));
        return result;
    }

    /// <summary>
    /// The const-iterator variant of the same uninitialized copy.
    /// </summary>
    internal unsafe static CXP_IF_INFO* UninitializedCopyInterfaceInfoConstIterators(std.InfoVector* self, std.InfoIteratorHolder _First, std.InfoIteratorHolder _Last, CXP_IF_INFO* _Ptr)
    {
        CXP_IF_INFO* result = UninitializedCopyInterfaceInfoFromConstIterators(_First, _Last, _Ptr, (std.InfoAllocator*)((byte*)self + 8));
        return result;
    }

    /// <summary>
    /// The plain-pointer variant of the same uninitialized copy.
    /// </summary>
    internal unsafe static CXP_IF_INFO* UninitializedCopyInterfaceInfoRange(std.InfoVector* self, CXP_IF_INFO* _First, CXP_IF_INFO* _Last, CXP_IF_INFO* _Ptr)
    {
        CXP_IF_INFO* result = UninitializedCopyInterfaceInfoPointers(_First, _Last, _Ptr, (std.InfoAllocator*)((byte*)self + 8));
        return result;
    }

    /// <summary>
    /// Returns self. The allocator argument is not read.
    /// </summary>
    internal unsafe static std.AllocatorBase2* IdentityInterfaceAllocatorBase(std.AllocatorBase2* self, std.InfoAllocator* allocator)
    {
        return self;
    }


    /// <summary>
    /// Returns a default tag used only for overload selection.
    /// </summary>
    internal unsafe static std._Nonscalar_ptr_iterator_tag GetInterfaceInfoPointerTag(CXP_IF_INFO** first, CXP_IF_INFO** last)
    {
        std._Nonscalar_ptr_iterator_tag tag = default;
        return tag;
    }

    /// <summary>
    /// Destroys each 96-byte record in order. An empty range does nothing.
    /// </summary>
    internal unsafe static void DestroyInterfaceInfoElements(CXP_IF_INFO* _First, CXP_IF_INFO* _Last, std.InfoAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            DestroyInterfaceInfo(_Al, _First);
            _First = (CXP_IF_INFO*)((byte*)_First + 96);
        }
    }

    /// <summary>
    /// Reads the raw pointer stored at _It through the unchanged-type overload.
    /// </summary>
    internal unsafe static CXP_IF_INFO* UnwrapInterfaceInfoIterator(CXP_IF_INFO** _It)
    {
        std._Unchanged_checked_iterator_base_type_tag tag = default;

        CXP_IF_INFO* result = UnwrapInterfaceInfoIteratorChecked(_It, tag);
        return result;
    }

    /// <summary>
    /// Assigns _Val into each record from _First up to _Last, so those records must already be
    /// constructed.
    /// </summary>
    internal unsafe static void FillInterfaceInfo(CXP_IF_INFO* _First, CXP_IF_INFO* _Last, CXP_IF_INFO* _Val)
    {
        while (_First != _Last)
        {
            CopyCxpInterfaceInfo(_First, _Val);
            _First = (CXP_IF_INFO*)((byte*)_First + 96);
        }
    }

    /// <summary>
    /// Returns the caller's tag pointer unchanged.
    /// </summary>
    internal unsafe static std.random_access_iterator_tag* GetInterfaceInfoRandomAccessTag(std.random_access_iterator_tag* tag, CXP_IF_INFO** first, CXP_IF_INFO** last)
    {
        std.random_access_iterator_tag* result = tag;
        return result;
    }


    /// <summary>
    /// Returns a default move tag for overload selection.
    /// </summary>
    internal unsafe static std._Undefined_move_tag GetInterfaceInfoUndefinedMoveTag(CXP_IF_INFO** iterator)
    {
        std._Undefined_move_tag tag = default;
        return tag;
    }

    /// <summary>
    /// Constructs a copy of _Val at _Ptr without using the allocator.
    /// </summary>
    internal unsafe static void ConstructInterfaceInfo(std.InfoAllocator* self, CXP_IF_INFO* _Ptr, CXP_IF_INFO* _Val)
    {
        ConstructInterfaceInfoInPlace(_Ptr, _Val);
    }

    /// <summary>
    /// Destroys the record in place. Its memory stays allocated.
    /// </summary>
    internal unsafe static void DestroyInterfaceInfo(std.InfoAllocator* self, CXP_IF_INFO* _Ptr)
    {
        DestroyInterfaceInfoInPlace(_Ptr);
    }

    /// <summary>
    /// Unwraps a mutable iterator to its offset-4 pointer.
    /// </summary>
    internal unsafe static CXP_IF_INFO* UnwrapInterfaceInfoIteratorDifferent(std.InfoIterator* _It)
    {
        std._Different_checked_iterator_base_type_tag tag = default;

        CXP_IF_INFO* result = UnwrapInterfaceInfoIteratorBase(_It, tag);
        return result;
    }

    /// <summary>
    /// Returns a default tag and reads neither argument.
    /// </summary>
    internal unsafe static std._Nonscalar_ptr_iterator_tag GetInterfaceInfoIteratorTag(std.InfoIterator* iterator, CXP_IF_INFO** pointer)
    {
        std._Nonscalar_ptr_iterator_tag tag = default;
        return tag;
    }

    /// <summary>
    /// Unwraps a const iterator to its offset-4 pointer.
    /// </summary>
    internal unsafe static CXP_IF_INFO* UnwrapInterfaceInfoConstIteratorDifferent(std.InfoIteratorHolder* _It)
    {
        std._Different_checked_iterator_base_type_tag tag = default;

        CXP_IF_INFO* result = UnwrapInterfaceInfoConstIteratorBase(_It, tag);
        return result;
    }

    /// <summary>
    /// The tags only pick this overload. The records are copied into uninitialized storage, and the
    /// end pointer from the copy is returned.
    /// </summary>
    internal unsafe static CXP_IF_INFO* MoveInterfaceInfoRange(CXP_IF_INFO* _First, CXP_IF_INFO* _Last, CXP_IF_INFO* _Dest, std.InfoAllocator* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkedTag)
    {
        CXP_IF_INFO* result = UninitializedCopyInterfaceInfoElements(_First, _Last, _Dest, _Al);
        return result;
    }


    /// <summary>
    /// Reads the 32-bit pointer at _It. The tag is unused.
    /// </summary>
    internal unsafe static CXP_IF_INFO* UnwrapInterfaceInfoIteratorChecked(CXP_IF_INFO** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        CXP_IF_INFO* result = (CXP_IF_INFO*)*(int*)_It;
        return result;
    }

    /// <summary>
    /// Reads the mutable iterator's pointer. The tag is unused.
    /// </summary>
    internal unsafe static CXP_IF_INFO* UnwrapInterfaceInfoIteratorBase(std.InfoIterator* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        CXP_IF_INFO* result = GetInterfaceInfoIteratorPointer(_It);
        return result;
    }


    /// <summary>
    /// Reads the const iterator's pointer. The tag is unused.
    /// </summary>
    internal unsafe static CXP_IF_INFO* UnwrapInterfaceInfoConstIteratorBase(std.InfoIteratorHolder* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        CXP_IF_INFO* result = GetInterfaceInfoConstIteratorPointer(_It);
        return result;
    }

    /// <summary>
    /// Walks from the back like the device version, so overlapping ranges where _Dest lies after
    /// the source copy correctly. It returns the first destination record written.
    /// </summary>
    internal unsafe static CXP_IF_INFO* MoveInterfaceInfoRangeBackward(CXP_IF_INFO* _First, CXP_IF_INFO* _Last, CXP_IF_INFO* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag)
    {
        while (_First != _Last)
        {
            _Last = (CXP_IF_INFO*)((byte*)_Last - 96);
            _Dest = (CXP_IF_INFO*)((byte*)_Dest - 96);
            CopyCxpInterfaceInfo(_Dest, _Last);
        }

        CXP_IF_INFO* result = _Dest;
        return result;
    }

    /// <summary>
    /// The element pointer is stored at offset 4 of the iterator.
    /// </summary>
    internal unsafe static CXP_IF_INFO* GetInterfaceInfoIteratorPointer(std.InfoIterator* self)
    {
        CXP_IF_INFO* result = (CXP_IF_INFO*)*(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Const iterators keep the pointer at the same offset 4.
    /// </summary>
    internal unsafe static CXP_IF_INFO* GetInterfaceInfoConstIteratorPointer(std.InfoIteratorHolder* self)
    {
        CXP_IF_INFO* result = (CXP_IF_INFO*)*(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Stores the control pointer in the first 4 bytes and returns the feature object.
    /// </summary>
    internal unsafe static CCxpInterfaceFeature* SetCxpInterfaceFeatureControl(CCxpInterfaceFeature* self, IFeatureControl* objFeatureControl)
    {
        *(int*)self = (int)objFeatureControl;
        return self;
    }

    /// <summary>
    /// Stores the control pointer in the first 4 bytes and returns the feature object.
    /// </summary>
    internal unsafe static CCxpTLFeature* SetCxpTlFeatureControl(CCxpTLFeature* self, IFeatureControl* objFeatureControl)
    {
        *(int*)self = (int)objFeatureControl;
        return self;
    }

    /// <summary>
    /// Runs the base exception teardown on the same address, since the error object is
    /// reinterpreted as its base.
    /// </summary>
    internal unsafe static void DisposeNeedMoreBufferError(CNeedMoreBufferError* self)
    {
        DestroyGxException((CGxException*)self);
    }

    /// <summary>
    /// The callback pointer lives at offset 8 of the handle and the feature name at offset 12.
    /// </summary>
    internal unsafe static void SetFeatureCallback(CFeatureControl.CFeatureCallbackHandle* self, IFeatureCallback* pObjFeatureCallback)
    {
        *(int*)((byte*)self + 8) = (int)pObjFeatureCallback;
    }

    /// <summary>
    /// Writes only the string at offset 12 and leaves the callback at offset 8 untouched, so this
    /// and SetFeatureCallback can be called in either order.
    /// </summary>
    internal unsafe static void SetFeatureCallbackName(CFeatureControl.CFeatureCallbackHandle* self, std.NativeString* strFeature)
    {
        AssignNativeString((std.NativeString*)((byte*)self + 12), strFeature);
    }

    /// <summary>
    /// Disposes only the string at offset 24. All other fields are left as they are.
    /// </summary>
    internal unsafe static void ReleaseFeatureFloatName(FEATURE_FLOAT_INFORMATION* self)
    {
        DisposeNativeString((std.NativeString*)((byte*)self + 24));
    }

    /// <summary>
    /// The elements are pointers to callback handles. Begin wraps offset 12, with the same layout
    /// as the record vectors.
    /// </summary>
    internal unsafe static std.CallbackHandleIterator* GetCallbackHandleBegin(std.CallbackHandleVector* self, std.CallbackHandleIterator* result)
    {
        InitCallbackHandleIterator(result, (CFeatureControl.IFeatureCallbackHandle**)*(int*)((byte*)self + 12), (std._Container_base_aux*)self);
        return result;
    }

    /// <summary>
    /// End wraps offset 16, one past the last stored handle pointer.
    /// </summary>
    internal unsafe static std.CallbackHandleIterator* GetCallbackHandleEnd(std.CallbackHandleVector* self, std.CallbackHandleIterator* result)
    {
        InitCallbackHandleIterator(result, (CFeatureControl.IFeatureCallbackHandle**)*(int*)((byte*)self + 16), (std._Container_base_aux*)self);
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsCallbackHandleListEmpty(std.CallbackHandleVector* self)
    {

        int isEmpty;
        // The list is empty exactly when the handle count is zero.
        if (GetCallbackHandleCount(self) == 0u)
            isEmpty = 1;
        else
            isEmpty = 0;

        bool result = isEmpty != 0;
        return result;
    }

    /// <summary>
    /// Disposes the storage part at the same address and returns the iterator.
    /// </summary>
    internal unsafe static std.CallbackHandleIterator* DisposeCallbackHandleIterator(std.CallbackHandleIterator* self)
    {
        DisposeCallbackHandleStorage((std.CallbackHandleStorage*)self);
        return self;
    }

    /// <summary>
    /// Reads the handle pointer through the iterator's storage part.
    /// </summary>
    internal unsafe static CFeatureControl.IFeatureCallbackHandle** GetCallbackHandleIteratorPointer(std.CallbackHandleIterator* self)
    {
        CFeatureControl.IFeatureCallbackHandle** result = GetCallbackHandleStoragePointer((std.CallbackHandleStorage*)self);
        return result;
    }

    /// <summary>
    /// Defined as the negation of CallbackHandleStorageEqual, so the two never disagree.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool CallbackHandleStorageNotEqual(std.CallbackHandleStorage* self, std.CallbackHandleStorage* _Right)
    {

        int notEqual;
        if (!CallbackHandleStorageEqual(self, _Right))
            notEqual = 1;
        else
            notEqual = 0;

        bool result = notEqual != 0;
        return result;
    }
}
