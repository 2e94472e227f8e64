/*
 * Low-level helpers work on raw memory layouts of growable arrays: 8-byte handle elements
 * (boost.Handle, boost.DeviceHandle, boost.InterfaceHandle, boost.Part) and 48-byte GEV_DEV_INFO
 * records. ManagedList, PartList and DeviceInfoVector2 keep their begin, end and end-of-storage
 * pointers at byte offsets 12, 16 and 20. An allocator region at offset 8 is what the construct,
 * destroy and deallocate helpers receive. Cursors keep their current element pointer at offset 4
 * and are attached to the owning container, which checked operations use to test bounds before
 * reading or moving. Assignment routines choose a strategy by comparing source count with
 * destination count and capacity, then combine assignment, destruction of leftovers and
 * copy-construction into raw storage.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// Reads the DeviceHandle pointer stored at *_It by forwarding to the two-argument overload;
    /// the default unchanged-base tag only selects that overload and carries no data.
    /// </summary>
    internal static unsafe boost.DeviceHandle* Dereference(boost.DeviceHandle** _It)
    {
        boost.DeviceHandle* result;
        std._Unchanged_checked_iterator_base_type_tag _Tag = default;

        result = Module1.Dereference(_It, _Tag);
        return result;
    }

    /// <summary>
    /// Assigns *_Val into each 8-byte slot of [_First, _Last) through AssignDeviceHandle, so every
    /// slot must already hold a live object; an empty range does nothing, and a 24-byte range
    /// receives three assignments.
    /// </summary>
    internal static unsafe void FillRange(boost.DeviceHandle* _First, boost.DeviceHandle* _Last, boost.DeviceHandle* _Val)
    {
        while (_First != _Last)
        {
            Module1.AssignDeviceHandle(_First, _Val);
            // Steps by 8 bytes, the DeviceHandle stride assumed everywhere in this file.
            _First = (boost.DeviceHandle*)((nint)_First + 8);
        }
    }

    /// <summary>
    /// Returns the tag pointer a unchanged; b and c are never read and only take part in overload
    /// selection.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* PassIteratorTag(std.random_access_iterator_tag* a, boost.DeviceHandle** b, boost.DeviceHandle** c)
    {
        std.random_access_iterator_tag* result = a;

        return result;
    }

    /// <summary>
    /// Returns a default move tag; the iterator argument is not read and only picks this overload.
    /// </summary>
    internal static unsafe std._Undefined_move_tag CreateMoveTag(boost.DeviceHandle** a)
    {
        std._Undefined_move_tag result, tag = default;

        result = tag;
        return result;
    }

    /// <summary>
    /// Writes the element pointer into offset 4 of the cursor, the same offset GetBaseField reads
    /// from an EntryIterator.
    /// </summary>
    internal static unsafe void SetBaseField(std.EntryCursor* a, boost.DeviceHandle* _Base)
    {
        *(boost.DeviceHandle**)((nint)a + 4) = _Base;
    }

    /// <summary>
    /// True when GetDeviceInterfaceRef gives equal pointers for both handles, so two separate slots
    /// compare equal when those results match.
    /// </summary>
    internal static unsafe bool SameAddress(boost.DeviceHandle* a, boost.DeviceHandle* b)
    {
        int result;

        if (Module1.GetDeviceInterfaceRef(a) == Module1.GetDeviceInterfaceRef(b))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    /// <summary>
    /// Forwards with a different-base tag, which ends in GetBaseField reading the raw element
    /// pointer.
    /// </summary>
    internal static unsafe boost.DeviceHandle* DereferenceDifferent(std.EntryIterator* _It)
    {
        boost.DeviceHandle* result;
        std._Different_checked_iterator_base_type_tag _Tag = default;

        result = Module1.DereferenceDifferentTag(_It, _Tag);
        return result;
    }

    /// <summary>
    /// Both tags are ignored; copy-constructs [_First, _Last) into raw storage at _Dest via
    /// CopyDeviceHandlesUninitialized and returns its result.
    /// </summary>
    internal static unsafe boost.DeviceHandle* CopyRangeWithAllocator(boost.DeviceHandle* _First, boost.DeviceHandle* _Last, boost.DeviceHandle* _Dest, std.EntryAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        boost.DeviceHandle* result = Module1.CopyDeviceHandlesUninitialized(_First, _Last, _Dest, _Al);

        return result;
    }

    /// <summary>
    /// Tag-selected overload that only loads the pointer held at _It.
    /// </summary>
    internal static unsafe boost.DeviceHandle* Dereference(boost.DeviceHandle** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        boost.DeviceHandle* result = *_It;

        return result;
    }

    /// <summary>
    /// Returns the element pointer at offset 4 of the iterator without any validity or range check.
    /// </summary>
    internal static unsafe boost.DeviceHandle* DereferenceDifferentTag(std.EntryIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        boost.DeviceHandle* result = Module1.GetBaseField(_It);

        return result;
    }

    /// <summary>
    /// Assigns [_First, _Last) into the range that ends at _Dest, last element first. Both pointers
    /// are stepped down before each assignment, so they address the element just below them.
    /// Walking backward lets a destination that overlaps the source at higher addresses be written
    /// without clobbering unread elements. With two elements and _Dest at byte 80, writes land at
    /// 72 then 64, and 64 is returned.
    /// </summary>
    internal static unsafe boost.DeviceHandle* CopyBackward(boost.DeviceHandle* _First, boost.DeviceHandle* _Last, boost.DeviceHandle* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            _Dest = (boost.DeviceHandle*)((nint)_Dest - 8);
            _Last = (boost.DeviceHandle*)((nint)_Last - 8);

            boost.DeviceHandle* _Dest2 = _Dest;
            boost.DeviceHandle* _Val = _Last;
            Module1.AssignDeviceHandle(_Dest2, _Val);
        }

        boost.DeviceHandle* result = _Dest;

        return result;
    }

    /// <summary>
    /// Raw read of the element pointer at offset 4; no checks.
    /// </summary>
    internal static unsafe boost.DeviceHandle* GetBaseField(std.EntryIterator* a)
    {
        boost.DeviceHandle* result = *(boost.DeviceHandle**)((nint)a + 4);

        return result;
    }

    /// <summary>
    /// Passes the holder located 48 bytes into the CGcObject to GetFeatureControlPointer and
    /// returns its result.
    /// </summary>
    internal static unsafe IFeatureControl* GetFeatureControl(CGcObject* a)
    {
        IFeatureControl* result = Module1.GetFeatureControlPointer((std.FeatureControlHolder*)((nint)a + 48));

        return result;
    }

    /// <summary>
    /// Treats the region 8 bytes into the CGcObject as a CXMLAnalyzer and returns what the other
    /// GetNodeMap overload gives for it.
    /// </summary>
    internal static unsafe GenApi_3_0.CNodeMapRef* GetNodeMap(CGcObject* a)
    {
        GenApi_3_0.CNodeMapRef* result = Module1.GetNodeMap((CXMLAnalyzer*)((nint)a + 8));

        return result;
    }

    /// <summary>
    /// Makes a hold copies of _Right's handles, reusing a's storage when it is large enough.
    /// Self-assignment falls straight through to returning a. Elements are 8 bytes; begin, end and
    /// end-of-storage sit at offsets 12, 16 and 20, and the allocator region at 8.
    /// </summary>
    internal static unsafe std.ManagedList* AssignVector(std.ManagedList* a, std.ManagedList* _Right)
    {
        boost.Handle* _Left;
        std.ManagedList* result;

        if (a != _Right)
        {
            // An empty source only needs a emptied through ClearList.
            if (Module1.GetVectorCount(_Right) == 0U)
            {
                Module1.ClearList(a);
            }
            else if (Module1.GetVectorCount(_Right) <= Module1.GetVectorCount(a))
            {
                // The source count (per GetVectorCount) fits within a's live elements, so the
                // source is assigned over a's first elements. The surplus from the returned
                // position to the old end is then destroyed. Example: a holds 5 and _Right 3, so
                // elements 0-2 are assigned and 3-4 destroyed.
                boost.Handle* _First = Module1.CopyHandles(*(boost.Handle**)((nint)_Right + 12), *(boost.Handle**)((nint)_Right + 16), *(boost.Handle**)((nint)a + 12));

                boost.Handle* _First2 = _First;
                boost.Handle* _Last = *(boost.Handle**)((nint)a + 16);
                // After the surplus is destroyed, the following line resets end to begin +
                // count*8; for 3 elements that is begin + 24.
                Module1.DestroyRange(a, _First2, _Last);

                *(int*)((nint)a + 16) = *(int*)((nint)a + 12) + (int)Module1.GetVectorCount(_Right) * 8;
            }
            else if (Module1.GetVectorCount(_Right) <= Module1.GetSize(a))
            {
                // The source is longer than a's live part but fits its capacity (GetSize measures
                // up to end-of-storage). _Left splits the source at a's current count. Example: a
                // holds 3 and _Right 5, so _Left = source begin + 24. The first 3 are assigned
                // over live elements, and the last 2 are copy-constructed into raw slots after a's
                // end, with InsertRange giving the new end.
                _Left = (boost.Handle*)(*(int*)((nint)_Right + 12) + (int)(Module1.GetVectorCount(a) * 8u));
                Module1.CopyHandles(*(boost.Handle**)((nint)_Right + 12), _Left, *(boost.Handle**)((nint)a + 12));

                boost.Handle* _First3 = _Left;
                boost.Handle* _Last2 = *(boost.Handle**)((nint)_Right + 16);
                boost.Handle* _Ptr = *(boost.Handle**)((nint)a + 16);
                *(boost.Handle**)((nint)a + 16) = Module1.InsertRange(a, _First3, _Last2, _Ptr);
            }
            else
            {
                // Capacity is too small, so the old elements are destroyed and the old block
                // freed. A zero begin means there is no block. The freed count is (end-of-storage
                // - begin)/8.
                if (*(int*)((nint)a + 12) != 0)
                {
                    boost.Handle* _First4 = *(boost.Handle**)((nint)a + 12);
                    boost.Handle* _Last3 = *(boost.Handle**)((nint)a + 16);
                    Module1.DestroyRange(a, _First4, _Last3);

                    Module1.DeallocateBlock((std.Allocator*)((nint)a + 8), *(boost.Handle**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 8));
                }

                std.ManagedList* _Right2 = _Right;
                // AllocateBuffer reserves exactly the source count and sets end = begin;
                // copy-constructing the source then moves end past the new elements.
                if (Module1.AllocateBuffer(a, Module1.GetVectorCount(_Right2)))
                {
                    boost.Handle* _First5 = *(boost.Handle**)((nint)_Right + 12);
                    boost.Handle* _Last4 = *(boost.Handle**)((nint)_Right + 16);
                    boost.Handle* _Ptr2 = *(boost.Handle**)((nint)a + 12);
                    *(boost.Handle**)((nint)a + 16) = Module1.InsertRange(a, _First5, _Last4, _Ptr2);
                }
            }
        }

        result = a;
        return result;
    }

    /// <summary>
    /// Positions cursor b at a's begin pointer (offset 12), attached to a, and returns b.
    /// </summary>
    internal static unsafe std.Cursor* CopySizeTo(std.ManagedList* a, std.Cursor* b)
    {
        std.Cursor* result;

        Module1.InitCursor(b, *(boost.Handle**)((nint)a + 12), (std._Container_base_aux*)a);
        result = b;
        return result;
    }

    /// <summary>
    /// Positions cursor b at a's end pointer (offset 16), one past the last element, attached to a.
    /// </summary>
    internal static unsafe std.Cursor* CopyEndTo(std.ManagedList* a, std.Cursor* b)
    {
        std.Cursor* result;

        Module1.InitCursor(b, *(boost.Handle**)((nint)a + 16), (std._Container_base_aux*)a);
        result = b;
        return result;
    }

    /// <summary>
    /// Reads the element through GetCheckedIteratorValue, viewing the Cursor as a ListCursor.
    /// </summary>
    internal static unsafe boost.Handle* GetDataPointer(std.Cursor* a)
    {
        boost.Handle* result = Module1.GetCheckedIteratorValue((std.ListCursor*)a);

        return result;
    }

    /// <summary>
    /// Negation of CursorEquals, so it runs the same validity checks before comparing.
    /// </summary>
    internal static unsafe bool IsNotEqual(std.ListCursor* a, std.ListCursor* _Right)
    {
        int result;

        if (!Module1.CursorEquals(a, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    /// <summary>
    /// Zeroes the object pointer at offset 0 and resets the shared_count at offset 4, leaving an
    /// empty handle; returns a so calls can chain.
    /// </summary>
    internal static unsafe boost.Handle* ResetSharedCount(boost.Handle* a)
    {
        *(int*)a = default;

        Module1.ResetSharedCount((boost.detail.shared_count*)((nint)a + 4));
        return a;
    }

    internal static unsafe void ReleaseNodes(std.AllocatorBase* a)
    {
        Module1.ReleaseAllocatorCore((std.AllocatorCore*)a);
    }

    /// <summary>
    /// Returns capacity in elements, (end-of-storage - begin)/8, or 0 when begin is null. For
    /// example, a 64-byte block gives 8. AssignVector uses it as the capacity bound.
    /// </summary>
    internal static unsafe uint GetSize(std.ManagedList* a)
    {
        int result;

        if (*(int*)((nint)a + 12) == 0)
        {
            result = 0;
        }
        else
        {
            result = (*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 8;
        }

        return (uint)result;
    }

    /// <summary>
    /// The three pointers are zeroed first, so any existing block must already be released, as
    /// AssignVector does. Capacity 0 returns false and allocates nothing. Otherwise, after the
    /// GetMaxSize check, _Capacity elements are allocated, end is set equal to begin (empty) and
    /// end-of-storage to begin + _Capacity*8. For example, 4 gives 32 bytes.
    /// </summary>
    internal static unsafe bool AllocateBuffer(std.ManagedList* a, uint _Capacity)
    {
        bool result;

        *(int*)((nint)a + 12) = default;
        *(int*)((nint)a + 16) = default;
        *(int*)((nint)a + 20) = default;

        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            if (Module1.GetMaxSize(a) < _Capacity)
            {
                Module1.ThrowLengthError();
            }
            else
            {
                *(boost.Handle**)((nint)a + 12) = Module1.AllocateNodes((std.Allocator*)((nint)a + 8), _Capacity);
                *(int*)((nint)a + 16) = *(int*)((nint)a + 12);
                *(int*)((nint)a + 20) = *(int*)((nint)a + 12) + (int)_Capacity * 8;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Destroys each element in the range through the allocator region at offset 8; memory is not
    /// freed here.
    /// </summary>
    internal static unsafe void DestroyRange(std.ManagedList* a, boost.Handle* _First, boost.Handle* _Last)
    {
        Module1.DestroyElements(_First, _Last, (std.Allocator*)((nint)a + 8));
    }

    /// <summary>
    /// Destroys live elements and frees the block, then zeroes all three pointers. A second call
    /// therefore finds begin 0 and only rezeroes.
    /// </summary>
    internal static unsafe void ReleaseStorage(std.ManagedList* a)
    {
        if (*(int*)((nint)a + 12) != 0)
        {
            boost.Handle* _First = *(boost.Handle**)((nint)a + 12);
            boost.Handle* _Last = *(boost.Handle**)((nint)a + 16);
            Module1.DestroyRange(a, _First, _Last);

            Module1.DeallocateBlock((std.Allocator*)((nint)a + 8), *(boost.Handle**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 8));
        }

        *(int*)((nint)a + 12) = default;
        *(int*)((nint)a + 16) = default;
        *(int*)((nint)a + 20) = default;
    }

    /// <summary>
    /// Constructs _Count copies of *_Val in raw storage at _Ptr and returns the slot after the last
    /// one; a count of 4 returns _Ptr + 32.
    /// </summary>
    internal static unsafe boost.Handle* FillUninitialized(std.ManagedList* a, boost.Handle* _Ptr, uint _Count, boost.Handle* _Val)
    {
        boost.Handle* _Ptr2 = _Ptr;
        uint __unnamed002 = _Count;
        boost.Handle* _Val2 = _Val;
        Module1.FillHandles(_Ptr2, __unnamed002, _Val2, (std.Allocator*)((nint)a + 8));

        boost.Handle* result = (boost.Handle*)((nint)_Ptr + (int)(_Count * 8u));
        return result;
    }

    /// <summary>
    /// Returns the allocator pointer it was given.
    /// </summary>
    internal static unsafe std.Allocator* GetAllocator(std.Allocator* a)
    {
        return a;
    }

    /// <summary>
    /// Returns a; the second allocator argument is not used.
    /// </summary>
    [SpecialName()]
    internal static unsafe std.Allocator* GetAllocator(std.Allocator* a, std.Allocator* b)
    {
        return a;
    }

    /// <summary>
    /// Frees the block with delete; the element count is ignored, and the elements must already be
    /// destroyed.
    /// </summary>
    internal static unsafe void DeallocateBlock(std.Allocator* a, boost.Handle* _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Attaches the cursor to _Pvector and sets its element pointer through SetIteratorPointer;
    /// returns a.
    /// </summary>
    internal static unsafe std.Cursor* InitCursor(std.Cursor* a, boost.Handle* _Ptr, std._Container_base_aux* _Pvector)
    {
        Module1.SetIteratorPointer((std.ListCursor*)a, _Ptr, _Pvector);

        return a;
    }

    /// <summary>
    /// Moves forward one element through AdvanceCursor and returns the same cursor.
    /// </summary>
    internal static unsafe std.Cursor* IncrementCursor(std.Cursor* a)
    {
        Module1.AdvanceCursor((std.ListCursor*)a);
        return a;
    }

    /// <summary>
    /// Calls _invalid_parameter_noinfo when a fails IsIteratorValid or the pair fails
    /// AreIteratorsEqual. It then compares the element pointers at offset 4.
    /// </summary>
    internal static unsafe bool CursorEquals(std.ListCursor* a, std.ListCursor* _Right)
    {
        if (!Module1.IsIteratorValid((std._Iterator_base_aux*)a) || !Module1.AreIteratorsEqual((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
        {
            Module1._invalid_parameter_noinfo();
        }

        int result;

        if (*(int*)((nint)a + 4) == *(int*)((nint)_Right + 4))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    /// <summary>
    /// Maximum element count, taken from the allocator region at offset 8.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.ManagedList* a)
    {
        uint result = Module1.GetMaxAllocSize((std.Allocator*)((nint)a + 8));

        return result;
    }

    /// <summary>
    /// Allocates _Count handle slots through AllocateHandles with a second argument of 0; the
    /// allocator argument is unused.
    /// </summary>
    internal static unsafe boost.Handle* AllocateNodes(std.Allocator* a, uint _Count)
    {
        boost.Handle* result = Module1.AllocateHandles(_Count, 0U);

        return result;
    }

    /// <summary>
    /// Calls _invalid_parameter_noinfo if the cursor is invalid. It does the same when its position
    /// is already at or past the container's end pointer (offset 16 of the object from
    /// GetIteratorContainer), using an unsigned compare. Then it steps 8 bytes.
    /// </summary>
    internal static unsafe std.ListCursor* AdvanceCursor(std.ListCursor* a)
    {
        if (!Module1.IsIteratorValid((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        if ((uint)*(int*)((nint)a + 4) >= (uint)*(int*)((nint)Module1.GetIteratorContainer((std._Iterator_base_aux*)a) + 16))
        {
            Module1._invalid_parameter_noinfo();
        }

        *(int*)((nint)a + 4) += 8;
        return a;
    }

    /// <summary>
    /// Element distance: the byte difference shifted right by 3 divides by 8, so 40 bytes give 5
    /// and -16 gives -2, after the same checks as CursorEquals.
    /// </summary>
    internal static unsafe int CursorDistance(std.ListCursor* a, std.ListCursor* _Right)
    {
        if (!Module1.IsIteratorValid((std._Iterator_base_aux*)a) || !Module1.AreIteratorsEqual((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
        {
            Module1._invalid_parameter_noinfo();
        }

        int result = *(int*)((nint)a + 4) - *(int*)((nint)_Right + 4) >> 3;

        return result;
    }

    /// <summary>
    /// The count is a positive constant, so the fallback to 1 is never taken and the constant is
    /// returned; AllocateBuffer compares requested capacity against it.
    /// </summary>
    internal static unsafe uint GetMaxAllocSize(std.Allocator* a)
    {
        uint count = 536870911U;
        uint result;

        if (0U < count)
        {
            result = count;
        }
        else
        {
            result = 1U;
        }

        return result;
    }

    /// <summary>
    /// Moves the cursor by _Off elements through AdvanceIterator.
    /// </summary>
    internal static unsafe std.Cursor* OffsetCursor(std.Cursor* a, int _Off)
    {
        Module1.AdvanceIterator((std.ListCursor*)a, _Off);
        return a;
    }

    /// <summary>
    /// Copy-constructs [_First, _Last) into raw storage at _Ptr and returns the new end, which
    /// AssignVector stores at offset 16.
    /// </summary>
    internal static unsafe boost.Handle* InsertRange(std.ManagedList* a, boost.Handle* _First, boost.Handle* _Last, boost.Handle* _Ptr)
    {
        boost.Handle* result = Module1.CopyHandlesUninitialized(_First, _Last, _Ptr, (std.Allocator*)((nint)a + 8));

        return result;
    }

    /// <summary>
    /// Like InsertRange but uses MoveHandlesUninitialized.
    /// </summary>
    internal static unsafe boost.Handle* InsertRangeUnchecked(std.ManagedList* a, boost.Handle* _First, boost.Handle* _Last, boost.Handle* _Ptr)
    {
        boost.Handle* result = Module1.MoveHandlesUninitialized(_First, _Last, _Ptr, (std.Allocator*)((nint)a + 8));

        return result;
    }

    /// <summary>
    /// Returns a; the allocator argument is unused.
    /// </summary>
    internal static unsafe std.AllocatorBase2* PassThroughAllocator(std.AllocatorBase2* a, std.Allocator* b)
    {
        return a;
    }

    /// <summary>
    /// Handle version of the unchanged-tag dereference: loads *_It through the tagged overload.
    /// </summary>
    internal static unsafe boost.Handle* Dereference(boost.Handle** _It)
    {
        boost.Handle* result;
        std._Unchanged_checked_iterator_base_type_tag _Tag = default;

        result = Module1.Dereference(_It, _Tag);
        return result;
    }

    /// <summary>
    /// Returns the tag pointer unchanged; b and c only select the overload.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* PassHandleIteratorTag(std.random_access_iterator_tag* a, boost.Handle** b, boost.Handle** c)
    {
        std.random_access_iterator_tag* result = a;

        return result;
    }

    /// <summary>
    /// Default nonscalar tag; the arguments are not read.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag CreateNonscalarTag(boost.Handle** a, boost.Handle** b)
    {
        std._Nonscalar_ptr_iterator_tag result, tag = default;

        result = tag;
        return result;
    }

    /// <summary>
    /// Calls DestroyElement for each 8-byte slot in [_First, _Last); the tag only selects this
    /// overload.
    /// </summary>
    internal static unsafe void DestroyElements(boost.Handle* _First, boost.Handle* _Last, std.Allocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            boost.Handle* _Ptr = _First;
            Module1.DestroyElement(_Al, _Ptr);
            _First = (boost.Handle*)((nint)_First + 8);
        }
    }

    /// <summary>
    /// Assigns *_Val into every live slot of the range via AssignHandle.
    /// </summary>
    internal static unsafe void FillValue(boost.Handle* _First, boost.Handle* _Last, boost.Handle* _Val)
    {
        while (_First != _Last)
        {
            Module1.AssignHandle(_First, _Val);
            _First = (boost.Handle*)((nint)_First + 8);
        }
    }

    /// <summary>
    /// Default move tag for Handle iterators; the argument is not read.
    /// </summary>
    internal static unsafe std._Undefined_move_tag CreateMoveTagHandle(boost.Handle** a)
    {
        std._Undefined_move_tag result, tag = default;

        result = tag;
        return result;
    }

    /// <summary>
    /// Constructs *_Val into the slot at _Ptr through ConstructHandle; the allocator is unused.
    /// </summary>
    internal static unsafe void ConstructElement(std.Allocator* a, boost.Handle* _Ptr, boost.Handle* _Val)
    {
        Module1.ConstructHandle(_Ptr, _Val);
    }

    /// <summary>
    /// Releases the slot's shared ownership through ReleaseNode without freeing the slot memory.
    /// </summary>
    internal static unsafe void DestroyElement(std.Allocator* a, boost.Handle* _Ptr)
    {
        Module1.ReleaseNode(_Ptr);
    }

    /// <summary>
    /// Swaps the object pointers at offset 0 and the shared counts at offset 4, so the whole 8-byte
    /// handle is exchanged.
    /// </summary>
    internal static unsafe void SwapHandles(boost.Handle* a, boost.Handle* other)
    {
        Module1.SwapPointers((CGcObject**)a, (CGcObject**)other);

        Module1.SwapSharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)other + 4));
    }

    /// <summary>
    /// Different-tag dereference that ends in GetPointerField reading offset 4.
    /// </summary>
    internal static unsafe boost.Handle* DereferenceDifferentCursor(std.Cursor* _It)
    {
        boost.Handle* result;
        std._Different_checked_iterator_base_type_tag _Tag = default;

        result = Module1.DereferenceDifferentValue(_It, _Tag);
        return result;
    }

    /// <summary>
    /// Linear search for the first element whose GetGcObject equals that of *_Val. It returns _Last
    /// when nothing matches; a match at the third element returns _First + 16.
    /// </summary>
    internal static unsafe boost.Handle* FindValue(boost.Handle* _First, boost.Handle* _Last, boost.Handle* _Val)
    {
        while (_First != _Last)
        {
            if (Module1.SameNode(_First, _Val))
            {
                break;
            }

            _First = (boost.Handle*)((nint)_First + 8);
        }

        boost.Handle* result = _First;
        return result;
    }

    /// <summary>
    /// Stores the pointer held at *_Src into the cursor's element slot at offset 4.
    /// </summary>
    internal static unsafe void AssignFromSource(std.Cursor* _Dest, boost.Handle** _Src)
    {
        Module1.SetPointerField(_Dest, *_Src);
    }

    /// <summary>
    /// Tag-selected overload that only loads *_It.
    /// </summary>
    internal static unsafe boost.Handle* Dereference(boost.Handle** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        boost.Handle* result = *_It;

        return result;
    }

    /// <summary>
    /// Assigns [_First, _Last) forward into _Dest and returns the end of the written range. Forward
    /// order suits a destination at or below the source.
    /// </summary>
    internal static unsafe boost.Handle* CopyForwardRange(boost.Handle* _First, boost.Handle* _Last, boost.Handle* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            boost.Handle* _Dest2 = _Dest;
            boost.Handle* _Val = _First;
            Module1.AssignHandle(_Dest2, _Val);

            _Dest = (boost.Handle*)((nint)_Dest + 8);
            _First = (boost.Handle*)((nint)_First + 8);
        }

        boost.Handle* result = _Dest;
        return result;
    }

    /// <summary>
    /// Tags are ignored; copy-constructs into raw storage via CopyHandlesUninitialized.
    /// </summary>
    internal static unsafe boost.Handle* CopyRangeForward(boost.Handle* _First, boost.Handle* _Last, boost.Handle* _Dest, std.Allocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        boost.Handle* result = Module1.CopyHandlesUninitialized(_First, _Last, _Dest, _Al);

        return result;
    }

    /// <summary>
    /// Passes flag 0, so DeallocateNode releases the handle but does not delete the slot.
    /// </summary>
    internal static unsafe void ReleaseNode(boost.Handle* _Ptr)
    {
        Module1.DeallocateNode(_Ptr, 0U);
    }

    /// <summary>
    /// Exchanges two CGcObject pointers; when both arguments are the same address nothing is done.
    /// </summary>
    internal static unsafe void SwapPointers(CGcObject** _Left, CGcObject** _Right)
    {
        if (_Left != _Right)
        {
            CGcObject* _Tmp = *_Left;
            *_Left = *_Right;
            *_Right = _Tmp;
        }
    }

    /// <summary>
    /// Calls ReleaseSharedHandle first, then deletes a only when bit 0 of b is set. So b = 1 frees
    /// the slot and b = 0 (as from ReleaseNode) does not. The pointer is returned either way.
    /// </summary>
    internal static unsafe void* DeallocateNode(boost.Handle* a, uint b)
    {
        boost.Handle* _Ptr = a;

        Module1.ReleaseSharedHandle(_Ptr);
        if ((b & 1U) != 0U)
        {
            Module1.delete(a);
        }

        void* result = (void*)a;
        return result;
    }

    /// <summary>
    /// Writes the element pointer at offset 4 of the cursor, the slot GetPointerField reads.
    /// </summary>
    internal static unsafe void SetPointerField(std.Cursor* a, boost.Handle* _Base)
    {
        *(boost.Handle**)((nint)a + 4) = _Base;
    }

    /// <summary>
    /// Returns the element pointer through GetPointerField; the tag is unused.
    /// </summary>
    internal static unsafe boost.Handle* DereferenceDifferentValue(std.Cursor* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        boost.Handle* result = Module1.GetPointerField(_It);

        return result;
    }

    /// <summary>
    /// Equal when GetGcObject yields the same pointer for both handles; FindValue uses this test.
    /// </summary>
    internal static unsafe bool SameNode(boost.Handle* a, boost.Handle* b)
    {
        int result;

        if (Module1.GetGcObject(a) == Module1.GetGcObject(b))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    /// <summary>
    /// Handle version of the backward copy: both pointers step down 8 bytes before each assignment,
    /// and the start of the written range is returned.
    /// </summary>
    internal static unsafe boost.Handle* CopyBackwardRange(boost.Handle* _First, boost.Handle* _Last, boost.Handle* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        while (_First != _Last)
        {
            _Dest = (boost.Handle*)((nint)_Dest - 8);
            _Last = (boost.Handle*)((nint)_Last - 8);

            boost.Handle* _Dest2 = _Dest;
            boost.Handle* _Val = _Last;
            Module1.AssignHandle(_Dest2, _Val);
        }

        boost.Handle* result = _Dest;

        return result;
    }

    /// <summary>
    /// Raw read of offset 4 with no checks.
    /// </summary>
    internal static unsafe boost.Handle* GetPointerField(std.Cursor* a)
    {
        boost.Handle* result = *(boost.Handle**)((nint)a + 4);

        return result;
    }

    /// <summary>
    /// Checked read through GetNodeValue.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* GetNodeData(std.NodeIterator* a)
    {
        boost.InterfaceHandle* result = Module1.GetNodeValue((std.ConstVectorIterator*)a);

        return result;
    }

    /// <summary>
    /// Checked advance through AdvanceNodeCursor; returns the same iterator.
    /// </summary>
    internal static unsafe std.NodeIterator* AdvanceCursorRef(std.NodeIterator* a)
    {
        Module1.AdvanceNodeCursor((std.ConstVectorIterator*)a);
        return a;
    }

    /// <summary>
    /// Calls _invalid_parameter_noinfo when the iterator is invalid or positioned at or past the
    /// container end. Reading the end position is therefore reported. It returns the element
    /// pointer at offset 4.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* GetNodeValue(std.ConstVectorIterator* a)
    {
        if (!Module1.IsIteratorValid((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        if ((uint)*(int*)((nint)a + 4) >= (uint)*(int*)((nint)Module1.GetIteratorContainer((std._Iterator_base_aux*)a) + 16))
        {
            Module1._invalid_parameter_noinfo();
        }

        boost.InterfaceHandle* result = *(boost.InterfaceHandle**)((nint)a + 4);

        return result;
    }

    /// <summary>
    /// Same checks as GetNodeValue, then steps the position 8 bytes.
    /// </summary>
    internal static unsafe std.ConstVectorIterator* AdvanceNodeCursor(std.ConstVectorIterator* a)
    {
        if (!Module1.IsIteratorValid((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        if ((uint)*(int*)((nint)a + 4) >= (uint)*(int*)((nint)Module1.GetIteratorContainer((std._Iterator_base_aux*)a) + 16))
        {
            Module1._invalid_parameter_noinfo();
        }

        *(int*)((nint)a + 4) += 8;
        return a;
    }

    /// <summary>
    /// Returns the tag pointer unchanged; b is not read.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* PassNodeIteratorTag(std.random_access_iterator_tag* a, std.NodeIterator* b)
    {
        std.random_access_iterator_tag* result = a;

        return result;
    }

    /// <summary>
    /// Returns the tag pointer unchanged; b is not read.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* PassEntryIteratorTag(std.random_access_iterator_tag* a, std.EntryIterator* b)
    {
        std.random_access_iterator_tag* result = a;

        return result;
    }

    /// <summary>
    /// Reverses the order of [_First, _Last) in place by swapping pairs from the outside in; a is
    /// unused. [A,B,C] swaps A with C, then _Last meets _First and the loop stops, giving [C,B,A].
    /// [A,B] becomes [B,A]. An empty range is untouched.
    /// </summary>
    internal static unsafe void DestroyNodeRange(std.ListFlag* a, boost.InterfaceHandle* _First, boost.InterfaceHandle* _Last)
    {
        while (_First != _Last)
        {
            _Last = (boost.InterfaceHandle*)((nint)_Last - 8);

            if (_First == _Last)
            {
                break;
            }

            Module1.SwapNodeValues(_First, _Last);
            _First = (boost.InterfaceHandle*)((nint)_First + 8);
        }
    }

    /// <summary>
    /// Same in-place reversal for 8-byte DeviceHandle elements through SwapEntries.
    /// </summary>
    internal static unsafe void DestroyEntryRange(std.EntryList* a, boost.DeviceHandle* _First, boost.DeviceHandle* _Last)
    {
        while (_First != _Last)
        {
            _Last = (boost.DeviceHandle*)((nint)_Last - 8);

            if (_First == _Last)
            {
                break;
            }

            Module1.SwapEntries(_First, _Last);
            _First = (boost.DeviceHandle*)((nint)_First + 8);
        }
    }

    /// <summary>
    /// Copy-constructs interface handles into raw storage at _Ptr using the region at offset 8 of
    /// a.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* InsertNodes(std.ListFlag* a, boost.InterfaceHandle* _First, boost.InterfaceHandle* _Last, boost.InterfaceHandle* _Ptr)
    {
        boost.InterfaceHandle* result = Module1.CopyInterfaceHandles(_First, _Last, _Ptr, (std.NodeAllocator*)((nint)a + 8));

        return result;
    }

    /// <summary>
    /// Copy-constructs the range between two NodeIterator values into raw storage at _Ptr.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* InsertNodeRange(std.ListFlag* a, std.NodeIterator _First, std.NodeIterator _Last, boost.InterfaceHandle* _Ptr)
    {
        boost.InterfaceHandle* result = Module1.CopyNodeRange(_First, _Last, _Ptr, (std.NodeAllocator*)((nint)a + 8));

        return result;
    }

    /// <summary>
    /// Copy-constructs the range between two EntryIterator values into raw storage at _Ptr.
    /// </summary>
    internal static unsafe boost.DeviceHandle* InsertEntries(std.EntryList* a, std.EntryIterator _First, std.EntryIterator _Last, boost.DeviceHandle* _Ptr)
    {
        boost.DeviceHandle* result = Module1.CopyEntryRange(_First, _Last, _Ptr, (std.EntryAllocator*)((nint)a + 8));

        return result;
    }

    /// <summary>
    /// Forwards to SwapNodes.
    /// </summary>
    internal static unsafe void SwapNodeValues(boost.InterfaceHandle* _Left, boost.InterfaceHandle* _Right)
    {
        Module1.SwapNodes(_Left, _Right);
    }

    /// <summary>
    /// Forwards to SwapEntryValues.
    /// </summary>
    internal static unsafe void SwapEntries(boost.DeviceHandle* _Left, boost.DeviceHandle* _Right)
    {
        Module1.SwapEntryValues(_Left, _Right);
    }

    /// <summary>
    /// Exchanges two interface handles through SwapSharedInterfaceHandle.
    /// </summary>
    internal static unsafe void SwapNodes(boost.InterfaceHandle* a, boost.InterfaceHandle* b)
    {
        Module1.SwapSharedInterfaceHandle(a, b);
    }

    /// <summary>
    /// Exchanges two device handles through SwapDeviceHandles.
    /// </summary>
    internal static unsafe void SwapEntryValues(boost.DeviceHandle* a, boost.DeviceHandle* b)
    {
        Module1.SwapDeviceHandles(a, b);
    }

    /// <summary>
    /// Element distance from a to _Right through NodeDistance.
    /// </summary>
    internal static unsafe int CompareNodeIterators(std.NodeIterator* a, std.ConstVectorIterator* _Right)
    {
        int result = Module1.NodeDistance((std.ConstVectorIterator*)a, _Right);

        return result;
    }

    /// <summary>
    /// Difference from StreamIteratorDifference, viewing a as an EntryCursor.
    /// </summary>
    internal static unsafe int CompareEntryIterators(std.EntryIterator* a, std.EntryCursor* _Right)
    {
        int result = Module1.StreamIteratorDifference((std.EntryCursor*)a, _Right);

        return result;
    }

    /// <summary>
    /// Same checks and divide-by-8 shift as CursorDistance: a 24-byte gap gives 3.
    /// </summary>
    internal static unsafe int NodeDistance(std.ConstVectorIterator* a, std.ConstVectorIterator* _Right)
    {
        if (!Module1.IsIteratorValid((std._Iterator_base_aux*)a) || !Module1.AreIteratorsEqual((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
        {
            Module1._invalid_parameter_noinfo();
        }

        int result = *(int*)((nint)a + 4) - *(int*)((nint)_Right + 4) >> 3;

        return result;
    }

    /// <summary>
    /// Default move tag; the argument is not read.
    /// </summary>
    internal static unsafe std._Undefined_move_tag CreateMoveTagNode(boost.InterfaceHandle** a)
    {
        std._Undefined_move_tag result, tag = default;

        result = tag;
        return result;
    }

    /// <summary>
    /// Tags are ignored; copy-constructs via CopyInterfaceHandlesUninitialized.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* CopyRangeWithNodeAllocator(boost.InterfaceHandle* _First, boost.InterfaceHandle* _Last, boost.InterfaceHandle* _Dest, std.NodeAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        boost.InterfaceHandle* result = Module1.CopyInterfaceHandlesUninitialized(_First, _Last, _Dest, _Al);

        return result;
    }

    /// <summary>
    /// Different-tag dereference that reads offset 4 through GetNodeField.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* DereferenceDifferentNode(std.NodeIterator* _It)
    {
        boost.InterfaceHandle* result;
        std._Different_checked_iterator_base_type_tag _Tag = default;

        result = Module1.DereferenceNodeIterator(_It, _Tag);
        return result;
    }

    /// <summary>
    /// Default nonscalar tag; the arguments are not read.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag CreateNonscalarTagNode(std.NodeIterator* a, boost.InterfaceHandle** b)
    {
        std._Nonscalar_ptr_iterator_tag result, tag = default;

        result = tag;
        return result;
    }

    /// <summary>
    /// Default nonscalar tag; the arguments are not read.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag CreateNonscalarTagEntry(std.EntryIterator* a, boost.DeviceHandle** b)
    {
        std._Nonscalar_ptr_iterator_tag result, tag = default;

        result = tag;
        return result;
    }

    /// <summary>
    /// Returns GetNodeField's result; the tag is unused.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* DereferenceNodeIterator(std.NodeIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        boost.InterfaceHandle* result = Module1.GetNodeField(_It);

        return result;
    }

    /// <summary>
    /// Raw read of the element pointer at offset 4, unchecked.
    /// </summary>
    internal static unsafe boost.InterfaceHandle* GetNodeField(std.NodeIterator* a)
    {
        boost.InterfaceHandle* result = *(boost.InterfaceHandle**)((nint)a + 4);

        return result;
    }

    /// <summary>
    /// Stores the 64-bit value at byte 624 of the device object with no validation.
    /// </summary>
    internal static unsafe void SetDeviceIpAddress(CGevDevice* a, long nGevDeviceIPAddress)
    {
        *(long*)((nint)a + 624) = nGevDeviceIPAddress;
    }

    /// <summary>
    /// Clears the GEV_DEV_INFO vector located 552 bytes into the interface object.
    /// </summary>
    internal static unsafe void ReleaseDeviceInterface(CGevInterface* a)
    {
        Module1.ClearDeviceInfos((std.DeviceInfoVector2*)((nint)a + 552));
    }

    /// <summary>
    /// Same four-way strategy as AssignVector, with 48-byte GEV_DEV_INFO records and begin, end and
    /// end-of-storage at offsets 12, 16 and 20. Self-assignment is skipped and a is returned.
    /// </summary>
    internal static unsafe std.DeviceInfoVector2* AssignDevices(std.DeviceInfoVector2* a, std.DeviceInfoVector2* _Right)
    {
        GEV_DEV_INFO* _Left;
        std.DeviceInfoVector2* result;

        if (a != _Right)
        {
            if (Module1.GetDeviceInfoCount(_Right) == 0U)
            {
                Module1.ClearDeviceInfos(a);
            }
            else if (Module1.GetDeviceInfoCount(_Right) <= Module1.GetDeviceInfoCount(a))
            {
                GEV_DEV_INFO* _First = Module1.CopyDeviceInfos(*(GEV_DEV_INFO**)((nint)_Right + 12), *(GEV_DEV_INFO**)((nint)_Right + 16), *(GEV_DEV_INFO**)((nint)a + 12));

                GEV_DEV_INFO* _First2 = _First;
                GEV_DEV_INFO* _Last = *(GEV_DEV_INFO**)((nint)a + 16);
                // After the surplus is destroyed, end is reset to begin + count*48 on the
                // following line; 3 records give begin + 144.
                Module1.DestroyDeviceInfoRange(a, _First2, _Last);

                *(int*)((nint)a + 16) = *(int*)((nint)a + 12) + (int)Module1.GetDeviceInfoCount(_Right) * 48;
            }
            else if (Module1.GetDeviceInfoCount(_Right) <= Module1.GetDeviceInfoCapacity(a))
            {
                // Source fits capacity but exceeds a's live records. The split point is source
                // begin + a's count*48, so with 2 live records and 4 in the source, the first 2
                // are assigned and the rest constructed after a's end.
                _Left = (GEV_DEV_INFO*)(*(int*)((nint)_Right + 12) + (int)(Module1.GetDeviceInfoCount(a) * 48u));
                Module1.CopyDeviceInfos(*(GEV_DEV_INFO**)((nint)_Right + 12), _Left, *(GEV_DEV_INFO**)((nint)a + 12));

                GEV_DEV_INFO* _First3 = _Left;
                GEV_DEV_INFO* _Last2 = *(GEV_DEV_INFO**)((nint)_Right + 16);
                GEV_DEV_INFO* _Ptr = *(GEV_DEV_INFO**)((nint)a + 16);
                *(GEV_DEV_INFO**)((nint)a + 16) = Module1.InsertDevices(a, _First3, _Last2, _Ptr);
            }
            else
            {
                // Frees the old block, sized as (end-of-storage - begin)/48 records, after
                // destroying its live records.
                if (*(int*)((nint)a + 12) != 0)
                {
                    GEV_DEV_INFO* _First4 = *(GEV_DEV_INFO**)((nint)a + 12);
                    GEV_DEV_INFO* _Last3 = *(GEV_DEV_INFO**)((nint)a + 16);
                    Module1.DestroyDeviceInfoRange(a, _First4, _Last3);

                    Module1.DeallocateDeviceInfos((std.NativeListIterator*)((nint)a + 8), *(GEV_DEV_INFO**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 48));
                }

                std.DeviceInfoVector2* _Right2 = _Right;
                // ReserveDeviceInfos sizes fresh storage for exactly the source count before the
                // records are copy-constructed.
                if (Module1.ReserveDeviceInfos(a, Module1.GetDeviceInfoCount(_Right2)))
                {
                    GEV_DEV_INFO* _First5 = *(GEV_DEV_INFO**)((nint)_Right + 12);
                    GEV_DEV_INFO* _Last4 = *(GEV_DEV_INFO**)((nint)_Right + 16);
                    GEV_DEV_INFO* _Ptr2 = *(GEV_DEV_INFO**)((nint)a + 12);
                    *(GEV_DEV_INFO**)((nint)a + 16) = Module1.InsertDevices(a, _First5, _Last4, _Ptr2);
                }
            }
        }

        result = a;
        return result;
    }

    /// <summary>
    /// Live count (end - begin)/8. With both pointers zero this is 0, so no null test is needed.
    /// </summary>
    internal static unsafe uint GetPartCount(std.PartList* a)
    {
        uint result = (uint)((*(int*)((nint)a + 16) - *(int*)((nint)a + 12)) / 8);

        return result;
    }

    /// <summary>
    /// Forwards release to the part allocator base.
    /// </summary>
    internal static unsafe void ReleasePartList(std.PartListBase* a)
    {
        Module1.ReleasePartAllocator((std.PartAllocatorBase*)a);
    }

    /// <summary>
    /// Part cursor at a's begin (offset 12), attached to a.
    /// </summary>
    internal static unsafe std.PartVector* CopySizeToVector(std.PartList* a, std.PartVector* b)
    {
        std.PartVector* result;

        Module1.InitPartVector(b, *(boost.Part**)((nint)a + 12), (std._Container_base_aux*)a);
        result = b;
        return result;
    }

    /// <summary>
    /// Destroys parts, frees the block, then zeroes the three pointers so a later call does nothing
    /// more.
    /// </summary>
    internal static unsafe void ClearPartList(std.PartList* a)
    {
        if (*(int*)((nint)a + 12) != 0)
        {
            boost.Part* _First = *(boost.Part**)((nint)a + 12);
            boost.Part* _Last = *(boost.Part**)((nint)a + 16);
            Module1.DestroyPartRange(a, _First, _Last);

            Module1.DeallocatePart((std.PartAllocator*)((nint)a + 8), *(boost.Part**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 8));
        }

        *(int*)((nint)a + 12) = default;
        *(int*)((nint)a + 16) = default;
        *(int*)((nint)a + 20) = default;
    }

    /// <summary>
    /// Checked read through GetDeviceInfoFromCursor.
    /// </summary>
    internal static unsafe GEV_DEV_INFO* GetDeviceInfo(std.DeviceIterable* a)
    {
        GEV_DEV_INFO* result = Module1.GetDeviceInfoFromCursor((std.DeviceCursor*)a);

        return result;
    }

    /// <summary>
    /// Checked read through GetPartValue.
    /// </summary>
    internal static unsafe boost.Part* GetPart(std.PartVector* a)
    {
        boost.Part* result = Module1.GetPartValue((std.PartCursor*)a);

        return result;
    }

    /// <summary>
    /// Destroys each part in the range through the region at offset 8 without freeing memory.
    /// </summary>
    internal static unsafe void DestroyPartRange(std.PartList* a, boost.Part* _First, boost.Part* _Last)
    {
        Module1.DestroyParts(_First, _Last, (std.PartAllocator*)((nint)a + 8));
    }

    /// <summary>
    /// Frees the block with delete; the count is ignored.
    /// </summary>
    internal static unsafe void DeallocatePart(std.PartAllocator* a, boost.Part* _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Calls _invalid_parameter_noinfo for an invalid cursor or one at or past the container end,
    /// then returns the record pointer at offset 4.
    /// </summary>
    internal static unsafe GEV_DEV_INFO* GetDeviceInfoFromCursor(std.DeviceCursor* a)
    {
        if (!Module1.IsIteratorValid((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        if ((uint)*(int*)((nint)a + 4) >= (uint)*(int*)((nint)Module1.GetIteratorContainer((std._Iterator_base_aux*)a) + 16))
        {
            Module1._invalid_parameter_noinfo();
        }

        GEV_DEV_INFO* result = *(GEV_DEV_INFO**)((nint)a + 4);

        return result;
    }

    /// <summary>
    /// Negation of DeviceCursorEquals, so it performs the same checks.
    /// </summary>
    internal static unsafe bool IsNotEqualDevice(std.DeviceCursor* a, std.DeviceCursor* _Right)
    {
        int result;

        if (!Module1.DeviceCursorEquals(a, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    /// <summary>
    /// Sets up the part cursor through SetPartCursor and returns a.
    /// </summary>
    internal static unsafe std.PartVector* InitPartVector(std.PartVector* a, boost.Part* _Ptr, std._Container_base_aux* _Pvector)
    {
        Module1.SetPartCursor((std.PartCursor*)a, _Ptr, _Pvector);
        return a;
    }

    /// <summary>
    /// Moves by _Off elements through AdvancePartCursor, which checks bounds.
    /// </summary>
    internal static unsafe std.PartVector* OffsetPartVector(std.PartVector* a, int _Off)
    {
        Module1.AdvancePartCursor((std.PartCursor*)a, _Off);
        return a;
    }

    /// <summary>
    /// Same validity and past-end checks as GetNodeValue, then returns the part pointer at offset
    /// 4.
    /// </summary>
    internal static unsafe boost.Part* GetPartValue(std.PartCursor* a)
    {
        if (!Module1.IsIteratorValid((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        if ((uint)*(int*)((nint)a + 4) >= (uint)*(int*)((nint)Module1.GetIteratorContainer((std._Iterator_base_aux*)a) + 16))
        {
            Module1._invalid_parameter_noinfo();
        }

        boost.Part* result = *(boost.Part**)((nint)a + 4);

        return result;
    }

    /// <summary>
    /// Validates a and the pair as CursorEquals does, then compares the positions at offset 4.
    /// </summary>
    internal static unsafe bool DeviceCursorEquals(std.DeviceCursor* a, std.DeviceCursor* _Right)
    {
        if (!Module1.IsIteratorValid((std._Iterator_base_aux*)a) || !Module1.AreIteratorsEqual((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
        {
            Module1._invalid_parameter_noinfo();
        }

        int result;

        if (*(int*)((nint)a + 4) == *(int*)((nint)_Right + 4))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    /// <summary>
    /// Resets the iterator base, then requires a non-null container and begin &lt;= _Ptr &lt;= end,
    /// using unsigned compares. The end position is accepted so end cursors can be built. With
    /// begin 100 and end 124, 124 passes and 132 is reported. The cursor is then attached and the
    /// pointer stored at offset 4.
    /// </summary>
    internal static unsafe std.PartCursor* SetPartCursor(std.PartCursor* a, boost.Part* _Ptr, std._Container_base_aux* _Pvector)
    {
        Module1.AdvancePartIteratorBase((std.PartIteratorBase*)a);

        if (_Pvector == null || (uint)*(int*)((nint)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((nint)_Pvector + 16))
        {
            Module1._invalid_parameter_noinfo();
        }

        Module1.AttachIteratorToContainer((std._Iterator_base_aux*)a, _Pvector);
        *(boost.Part**)((nint)a + 4) = _Ptr;
        return a;
    }

    /// <summary>
    /// The target position is the current pointer + _Off*8 and must lie within [begin, end]. Three
    /// elements from begin with _Off 3 reach end and pass, while _Off -1 from begin is reported.
    /// </summary>
    internal static unsafe std.PartCursor* AdvancePartCursor(std.PartCursor* a, int _Off)
    {
        if (!Module1.IsIteratorValid((std._Iterator_base_aux*)a))
        {
            Module1._invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((nint)a + 4) + _Off * 8) > (uint)*(int*)((nint)Module1.GetIteratorContainer((std._Iterator_base_aux*)a) + 16) || (uint)(*(int*)((nint)a + 4) + _Off * 8) < (uint)*(int*)((nint)Module1.GetIteratorContainer((std._Iterator_base_aux*)a) + 12))
        {
            Module1._invalid_parameter_noinfo();
        }

        *(int*)((nint)a + 4) += _Off * 8;
        return a;
    }

    /// <summary>
    /// Forwards to AdvancePartIteratorCore and returns a.
    /// </summary>
    internal static unsafe std.PartIteratorBase* AdvancePartIteratorBase(std.PartIteratorBase* a)
    {
        Module1.AdvancePartIteratorCore((std.PartIteratorCore*)a);
        return a;
    }

    /// <summary>
    /// Resets the iterator base through ResetIteratorBase; SetPartCursor reaches this before
    /// attaching.
    /// </summary>
    internal static unsafe std.PartIteratorCore* AdvancePartIteratorCore(std.PartIteratorCore* a)
    {
        Module1.ResetIteratorBase((std._Iterator_base_aux*)a);
        return a;
    }

    /// <summary>
    /// Copy-constructs records into raw storage at _Ptr through the region at offset 8 and returns
    /// the new end.
    /// </summary>
    internal static unsafe GEV_DEV_INFO* InsertDevices(std.DeviceInfoVector2* a, GEV_DEV_INFO* _First, GEV_DEV_INFO* _Last, GEV_DEV_INFO* _Ptr)
    {
        GEV_DEV_INFO* result = Module1.CopyDeviceInfosUninitialized(_First, _Last, _Ptr, (std.NativeListIterator*)((nint)a + 8));

        return result;
    }

    /// <summary>
    /// Capacity in elements, (end-of-storage - begin)/8, or 0 when begin is null; GetPartCount
    /// instead measures to end.
    /// </summary>
    internal static unsafe uint GetListCount(std.PartList* a)
    {
        int result;

        if (*(int*)((nint)a + 12) == 0)
        {
            result = 0;
        }
        else
        {
            result = (*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 8;
        }

        return (uint)result;
    }

    /// <summary>
    /// Part cursor at begin, validated and attached by SetPartCursor.
    /// </summary>
    internal static unsafe std.PartCursor* CopyPartCursor(std.PartList* a, std.PartCursor* b)
    {
        std.PartCursor* result;

        Module1.SetPartCursor(b, *(boost.Part**)((nint)a + 12), (std._Container_base_aux*)a);
        result = b;
        return result;
    }

    /// <summary>
    /// Part cursor at end, one past the last element, through InitPartVector.
    /// </summary>
    internal static unsafe std.PartVector* CopyPartsTo(std.PartList* a, std.PartVector* b)
    {
        std.PartVector* result;

        Module1.InitPartVector(b, *(boost.Part**)((nint)a + 16), (std._Container_base_aux*)a);
        result = b;
        return result;
    }

    /// <summary>
    /// Part cursor at end through SetPartCursor, which accepts the end position.
    /// </summary>
    internal static unsafe std.PartCursor* CopyCursorTo(std.PartList* a, std.PartCursor* b)
    {
        std.PartCursor* result;

        Module1.SetPartCursor(b, *(boost.Part**)((nint)a + 16), (std._Container_base_aux*)a);
        result = b;
        return result;
    }
}
