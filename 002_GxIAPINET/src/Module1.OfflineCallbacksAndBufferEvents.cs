/*
 * Provides the pointer-level helpers behind three groups of native data: a growable array of
 * 4-byte offline-callback pointers, single-pointer holders that own and destroy event agencies,
 * and a growable array of 16-byte chunk records used by new-buffer events. Every iterator keeps
 * its current element address at offset 4 and is checked against its container's begin (offset 12)
 * and end (offset 16). BindIteratorInRange or SetChunkIterator must attach an iterator before it
 * is stepped, offset or compared. Chunk vectors also keep their allocator at offset 8 and their
 * capacity end at offset 20, and AssignChunkVector picks between reusing, extending or
 * reallocating that storage. Buffer events carry an initialized byte that gates
 * InitializeBufferEvent and ReleaseBufferEvent, and CloseBufferEvent fixes the shutdown order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// Resets the iterator first so no earlier container link survives, then requires a non-null
  /// container and a target address inside [begin, end]. The end address itself is accepted, so a
  /// past-the-end iterator can be built. Only after these checks is the iterator attached and the
  /// address stored at offset 4.
  /// </summary>
  internal static unsafe std.OfflineCallbackConstIterator* BindIteratorInRange(
    std.OfflineCallbackConstIterator* iterator,
    IDeviceOfflineCallback** _Ptr,
    std._Container_base_aux* _Pvector)
  {
    Module1.ResetCallbackBase((std.OfflineCallbackIteratorBase*) iterator);
    // The comparisons are unsigned on 32-bit addresses; with begin 0x1000 and end 0x1010, a target
    // of 0x1010 passes as the end position while 0x1014 or 0x0FFC is reported through
    // _invalid_parameter_noinfo.
    if (_Pvector == null || (uint) *(int*) ((IntPtr) _Pvector + 12) > (uint) _Ptr || (uint) _Ptr > (uint) *(int*) ((IntPtr) _Pvector + 16))
      Module1._invalid_parameter_noinfo();
    Module1.AttachIteratorToContainer((std._Iterator_base_aux*) iterator, _Pvector);
    *(int*) ((IntPtr) (void*) iterator + 4) = (int) _Ptr;
    return iterator;
  }

  /// <summary>
  /// Both iterators must pass IsIteratorValid and AreIteratorsEqual before the addresses are
  /// subtracted. The byte difference is divided by the 4-byte element size, so addresses 0x1010 and
  /// 0x1004 give 3, and a left iterator before the right one gives a negative count.
  /// </summary>
  internal static unsafe int IteratorDistance(std.OfflineCallbackConstIterator* iterator, std.OfflineCallbackConstIterator* _Right)
  {
    if (!Module1.IsIteratorValid((std._Iterator_base_aux*) iterator) || !Module1.AreIteratorsEqual((std._Iterator_base_aux*) iterator, (std._Iterator_base_aux*) _Right))
      Module1._invalid_parameter_noinfo();
    int distance = (*(int*) ((IntPtr) (void*) iterator + 4) - *(int*) ((IntPtr) (void*) _Right + 4)) / 4;
    return distance;
  }

  /// <summary>
  /// Returns the fixed limit 1073741823 on the number of callback pointers; the zero test always
  /// takes the first branch because the constant is positive, so the fallback of 1 is never
  /// produced.
  /// </summary>
  internal static unsafe uint GetMaxElementCount(std.OfflineCallbackAllocator* allocator)
  {
    uint maxCount = 1073741823;
    uint result;
    if (0U < maxCount)
    {
      result = maxCount;
    }
    else
    {
      result = 1U;
    }
    uint count = result;
    return count;
  }

  /// <summary>
  /// Moves the iterator by _Off whole elements in either direction, each element being 4 bytes, so
  /// _Off = 3 adds 12 to the stored address and _Off = -1 subtracts 4.
  /// </summary>
  internal static unsafe std.OfflineCallbackConstIterator* OffsetIterator(std.OfflineCallbackConstIterator* iterator, int _Off)
  {
    if (!Module1.IsIteratorValid((std._Iterator_base_aux*) iterator))
      Module1._invalid_parameter_noinfo();
    // The target address, not the current one, is checked against the container's end (offset 16)
    // and begin (offset 12); landing exactly on end is allowed, but stepping back from begin or
    // past end is reported.
    if ((uint) (*(int*) ((IntPtr) (void*) iterator + 4) + _Off * 4) > (uint) *(int*) ((IntPtr) Module1.GetIteratorContainer((std._Iterator_base_aux*) iterator) + 16) || (uint) (*(int*) ((IntPtr) (void*) iterator + 4) + _Off * 4) < (uint) *(int*) ((IntPtr) Module1.GetIteratorContainer((std._Iterator_base_aux*) iterator) + 12))
      Module1._invalid_parameter_noinfo();
    *(int*) ((IntPtr) (void*) iterator + 4) = *(int*) ((IntPtr) (void*) iterator + 4) + _Off * 4;
    return iterator;
  }

  /// <summary>
  /// Hands the range and the vector's allocator (offset 8) to CopyCallbacksUninitialized and
  /// returns whatever address that call returns.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** ToRawPointer(
    std.OfflineCallbackVector* vector,
    IDeviceOfflineCallback** _First,
    IDeviceOfflineCallback** _Last,
    IDeviceOfflineCallback** _Ptr)
  {
    IDeviceOfflineCallback** deviceOfflineCallbackPtr = Module1.CopyCallbacksUninitialized(_First, _Last, _Ptr, (std.OfflineCallbackAllocator*) ((IntPtr) (void*) vector + 8));
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Ignores the second allocator and returns the first one unchanged.
  /// </summary>
  internal static unsafe std.AllocatorBase2* PassThroughAllocator(std.AllocatorBase2* allocator, std.OfflineCallbackAllocator* other)
  {
    return allocator;
  }

  /// <summary>
  /// Overwrites the holder's stored pointer with _Right without reading or releasing the previous
  /// value.
  /// </summary>
  internal static unsafe std.LockPointerRef* AssignLockHandle(std.LockPointerRef* holder, TLClass.CLock* _Right)
  {
    *(int*) holder = (int) _Right;
    return holder;
  }

  /// <summary>
  /// Same raw store as AssignLockHandle, for an event handle.
  /// </summary>
  internal static unsafe std.VxEventPointerRef* AssignEventHandle(std.VxEventPointerRef* holder, TLClass.CVxEvent* _Right)
  {
    *(int*) holder = (int) _Right;
    return holder;
  }

  /// <summary>
  /// Same raw store as AssignLockHandle, for a thread handle.
  /// </summary>
  internal static unsafe std.ThreadPointerRef* AssignThreadHandle(std.ThreadPointerRef* holder, TLClass.CVxThread* _Right)
  {
    *(int*) holder = (int) _Right;
    return holder;
  }

  /// <summary>
  /// Reuses the const-iterator step, since both iterator kinds share the same layout with the
  /// address at offset 4.
  /// </summary>
  internal static unsafe std.OfflineCallbackIterator* StepIterator(std.OfflineCallbackIterator* iterator)
  {
    Module1.AdvanceIteratorOneElement((std.OfflineCallbackConstIterator*) iterator);
    return iterator;
  }

  /// <summary>
  /// Refuses to step from the end position: a current address at or past the container's end
  /// (offset 16) is reported before the 4-byte advance is applied.
  /// </summary>
  internal static unsafe std.OfflineCallbackConstIterator* AdvanceIteratorOneElement(std.OfflineCallbackConstIterator* iterator)
  {
    if (!Module1.IsIteratorValid((std._Iterator_base_aux*) iterator))
      Module1._invalid_parameter_noinfo();
    if ((uint) *(int*) ((IntPtr) (void*) iterator + 4) >= (uint) *(int*) ((IntPtr) Module1.GetIteratorContainer((std._Iterator_base_aux*) iterator) + 16))
      Module1._invalid_parameter_noinfo();
    *(int*) ((IntPtr) (void*) iterator + 4) = *(int*) ((IntPtr) (void*) iterator + 4) + 4;
    return iterator;
  }

  /// <summary>
  /// Returns the address stored at offset 4, reached through GetBaseForDifferentTag and
  /// GetIteratorBase.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** UnwrapIterator(std.OfflineCallbackIterator* _It)
  {
    std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
    IDeviceOfflineCallback** deviceOfflineCallbackPtr = Module1.GetBaseForDifferentTag(_It, tag);
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Linear scan that compares each 4-byte slot with the value at _Val. It returns the first
  /// matching slot, or _Last when none matches; an empty range returns _First, which equals _Last.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** FindFirstMatch(
    IDeviceOfflineCallback** _First,
    IDeviceOfflineCallback** _Last,
    void** _Val)
  {
    while ((IntPtr) _First != (IntPtr) _Last && *(int*) _First != *(int*) _Val)
      _First = (IDeviceOfflineCallback**) ((IntPtr) (void*) _First + 4);
    IDeviceOfflineCallback** deviceOfflineCallbackPtr = _First;
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Stores the pointer held at _Src into the iterator's offset 4 without any range check.
  /// </summary>
  internal static unsafe void AssignIteratorBase(std.OfflineCallbackIterator* _Dest, IDeviceOfflineCallback*** _Src)
  {
    Module1.SetIteratorBase(_Dest, *_Src);
  }

  /// <summary>
  /// Dereferences _It once through the tagged overload of GetUncheckedBase.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** GetUncheckedBase(IDeviceOfflineCallback*** _It)
  {
    std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
    IDeviceOfflineCallback** deviceOfflineCallbackPtr = Module1.GetUncheckedBase(_It, tag);
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Returns the tag pointer as given; the two iterator arguments are not read.
  /// </summary>
  internal static unsafe std.random_access_iterator_tag* ForwardTagIterator(
    std.random_access_iterator_tag* tag,
    IDeviceOfflineCallback*** first,
    IDeviceOfflineCallback*** second)
  {
    std.random_access_iterator_tag* random_access_iterator_tagPtr = tag;
    return random_access_iterator_tagPtr;
  }

  /// <summary>
  /// Produces an empty scalar-pointer tag; the arguments are not read.
  /// </summary>
  internal static unsafe std._Scalar_ptr_iterator_tag MakeScalarPtrTag(
    IDeviceOfflineCallback*** first,
    IDeviceOfflineCallback*** second)
  {
    std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
    return tag;
  }

  /// <summary>
  /// The element count is the byte span divided by 4, so a 12-byte span copies 3 pointers and
  /// returns _Dest + 12. memmove_s tolerates overlapping ranges, and an empty range skips the copy
  /// but still returns _Dest.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** CopyRangeToDest(
    IDeviceOfflineCallback** _First,
    IDeviceOfflineCallback** _Last,
    IDeviceOfflineCallback** _Dest,
    std.random_access_iterator_tag iteratorTag,
    std._Scalar_ptr_iterator_tag pointerTag,
    std._Range_checked_iterator_tag checkedTag)
  {
    int count = (int) ((byte*) _Last - (byte*) _First) / 4;
    IDeviceOfflineCallback** deviceOfflineCallbackPtr;
    IDeviceOfflineCallback** offlineCallbackPtr = (IDeviceOfflineCallback**) ((IntPtr) (void*) _Dest + count * 4);
    if (count > 0)
      Module1.memmove_s((void*) _Dest, (uint) (count * 4), (void*) _First, (uint) (count * 4));
    deviceOfflineCallbackPtr = offlineCallbackPtr;
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Pointer elements need no teardown, so this overload does nothing for any range.
  /// </summary>
  internal static unsafe void NoOpDestroyRange(
    IDeviceOfflineCallback** _First,
    IDeviceOfflineCallback** _Last,
    std.OfflineCallbackAllocator* _Al,
    std._Scalar_ptr_iterator_tag pointerTag)
  {
  }

  /// <summary>
  /// Forwards to FillCallbackPointers; the allocator and tags only select this overload.
  /// </summary>
  internal static unsafe void FillRange(
    IDeviceOfflineCallback** _First,
    uint _Count,
    IDeviceOfflineCallback** _Val,
    std.OfflineCallbackAllocator* allocator,
    std._Scalar_ptr_iterator_tag pointerTag,
    std._Range_checked_iterator_tag checkedTag)
  {
    Module1.FillCallbackPointers(_First, _Count, _Val);
  }

  /// <summary>
  /// Writes the single value at _Val into every slot of [_First, _Last); an empty range writes
  /// nothing.
  /// </summary>
  internal static unsafe void CopyRangeAssign(
    IDeviceOfflineCallback** _First,
    IDeviceOfflineCallback** _Last,
    IDeviceOfflineCallback** _Val)
  {
    while ((IntPtr) _First != (IntPtr) _Last)
    {
      *(int*) _First = *(int*) _Val;
      _First = (IDeviceOfflineCallback**) ((IntPtr) (void*) _First + 4);
    }
  }

  /// <summary>
  /// Produces an empty move tag; the iterator argument is not read.
  /// </summary>
  internal static unsafe std._Undefined_move_tag MakeUndefinedMoveTag(IDeviceOfflineCallback*** iterator)
  {
    std._Undefined_move_tag tag = default(std._Undefined_move_tag);
    return tag;
  }

  /// <summary>
  /// Writes _Base into offset 4 directly, bypassing the container range check done by
  /// BindIteratorInRange.
  /// </summary>
  internal static unsafe void SetIteratorBase(std.OfflineCallbackIterator* iterator, IDeviceOfflineCallback** _Base)
  {
    *(int*) ((IntPtr) (void*) iterator + 4) = (int) _Base;
  }

  /// <summary>
  /// The tag only selects this overload; the result is the address stored in the iterator.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** GetBaseForDifferentTag(
    std.OfflineCallbackIterator* _It,
    std._Different_checked_iterator_base_type_tag tag)
  {
    IDeviceOfflineCallback** deviceOfflineCallbackPtr = Module1.GetIteratorBase(_It);
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Same scan as FindFirstMatch, with the search value typed as a callback pointer slot: returns
  /// the first equal slot or _Last.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** FindFirstEqual(
    IDeviceOfflineCallback** _First,
    IDeviceOfflineCallback** _Last,
    IDeviceOfflineCallback** _Val)
  {
    while ((IntPtr) _First != (IntPtr) _Last && *(int*) _First != *(int*) _Val)
      _First = (IDeviceOfflineCallback**) ((IntPtr) (void*) _First + 4);
    IDeviceOfflineCallback** deviceOfflineCallbackPtr = _First;
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Returns the pointer stored at _It unchanged.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** GetUncheckedBase(
    IDeviceOfflineCallback*** _It,
    std._Unchanged_checked_iterator_base_type_tag tag)
  {
    IDeviceOfflineCallback** deviceOfflineCallbackPtr = *_It;
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Forwards to MoveCallbacksUninitialized with the given allocator; the tags only select this
  /// overload.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** MoveRangeToDest(
    IDeviceOfflineCallback** _First,
    IDeviceOfflineCallback** _Last,
    IDeviceOfflineCallback** _Dest,
    std.OfflineCallbackAllocator* _Al,
    std._Undefined_move_tag moveTag,
    std._Range_checked_iterator_tag checkedTag)
  {
    IDeviceOfflineCallback** deviceOfflineCallbackPtr = Module1.MoveCallbacksUninitialized(_First, _Last, _Dest, _Al);
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// _Dest marks the end of the destination, so the copy fills [_Dest - count*4, _Dest). With 2
  /// elements and _Dest at 0x2008, bytes 0x2000 to 0x2008 are written and 0x2000 is returned.
  /// memmove_s keeps overlapping ranges correct.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** CopyRangeBackward(
    IDeviceOfflineCallback** _First,
    IDeviceOfflineCallback** _Last,
    IDeviceOfflineCallback** _Dest,
    std.random_access_iterator_tag iteratorTag,
    std._Scalar_ptr_iterator_tag pointerTag,
    std._Range_checked_iterator_tag checkedTag)
  {
    int count = (int) ((byte*) _Last - (byte*) _First) / 4;
    IDeviceOfflineCallback** destStart = (IDeviceOfflineCallback**) ((IntPtr) (void*) _Dest - count * 4);
    if (count > 0)
      Module1.memmove_s((void*) destStart, (uint) (count * 4), (void*) _First, (uint) (count * 4));
    IDeviceOfflineCallback** deviceOfflineCallbackPtr = destStart;
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Reads the raw address at offset 4 with no validity or range check.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** GetIteratorBase(std.OfflineCallbackIterator* iterator)
  {
    IDeviceOfflineCallback** deviceOfflineCallbackPtr = (IDeviceOfflineCallback**) *(int*) ((IntPtr) (void*) iterator + 4);
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Returns the tag pointer as given; the iterator argument is not read.
  /// </summary>
  internal static unsafe std.random_access_iterator_tag* ForwardRandomTag(
    std.random_access_iterator_tag* tag,
    IDeviceOfflineCallback*** iterator)
  {
    std.random_access_iterator_tag* random_access_iterator_tagPtr = tag;
    return random_access_iterator_tagPtr;
  }

  /// <summary>
  /// Writes the value at _Val into _Count consecutive slots starting at _First; a zero count writes
  /// nothing.
  /// </summary>
  internal static unsafe void FillCountElements(
    IDeviceOfflineCallback** _First,
    uint _Count,
    IDeviceOfflineCallback** _Val,
    std._Range_checked_iterator_tag checkedTag)
  {
    for (; 0U < _Count; --_Count)
    {
      *(int*) _First = *(int*) _Val;
      _First = (IDeviceOfflineCallback**) ((IntPtr) (void*) _First + 4);
    }
  }

  /// <summary>
  /// Same copy as CopyRangeToDest with an unsigned count: a 16-byte span copies 4 pointers and
  /// returns _Dest + 16, and an empty range returns _Dest untouched.
  /// </summary>
  internal static unsafe IDeviceOfflineCallback** CopyRangeToDestUnsigned(
    IDeviceOfflineCallback** _First,
    IDeviceOfflineCallback** _Last,
    IDeviceOfflineCallback** _Dest,
    std.OfflineCallbackAllocator* allocator,
    std._Scalar_ptr_iterator_tag pointerTag,
    std._Range_checked_iterator_tag checkedTag)
  {
    uint _Count = (uint) ((int) ((byte*) _Last - (byte*) _First) / 4);
    IDeviceOfflineCallback** deviceOfflineCallbackPtr;
    IDeviceOfflineCallback** offlineCallbackPtr = (IDeviceOfflineCallback**) ((IntPtr) (void*) _Dest + (int) _Count * 4);
    if (_Count > 0U)
      Module1.memmove_s((void*) _Dest, _Count * 4U, (void*) _First, _Count * 4U);
    deviceOfflineCallbackPtr = offlineCallbackPtr;
    return deviceOfflineCallbackPtr;
  }

  /// <summary>
  /// Stores the library pointer in the first field and zeroes offsets 4 and 8. Offset 8 is the
  /// field IsEventHandleSet tests, so a freshly initialized event reports no handle.
  /// </summary>
  internal static unsafe CNativeDeviceOfflineEvent* InitializeNativeEvent(
    CNativeDeviceOfflineEvent* offlineEvent,
    CGenTLLib* objGenTLLib)
  {
    *(int*) offlineEvent = (int) objGenTLLib;
    *(int*) ((IntPtr) (void*) offlineEvent + 4) = 0;
    *(int*) ((IntPtr) (void*) offlineEvent + 8) = 0;
    return offlineEvent;
  }

  /// <summary>
  /// Does nothing; the event owns no resource here that needs release.
  /// </summary>
  internal static unsafe void ReleaseNativeEvent(CNativeDeviceOfflineEvent* offlineEvent)
  {
  }

  /// <summary>
  /// True exactly when the field at offset 8 is nonzero; InitializeNativeEvent leaves it zero.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsEventHandleSet(CNativeDeviceOfflineEvent* offlineEvent)
  {
    bool hasHandle;
    if (0 != *(int*) ((IntPtr) (void*) offlineEvent + 8))
    {
      hasHandle = true;
    }
    else
    {
      hasHandle = false;
    }
    int handleFlag = hasHandle ? 1 : 0;
    int result = handleFlag != 0 ? 1 : 0;
    return result != 0;
  }

  /// <summary>
  /// Stores _Ptr as the holder's raw pointer without releasing any earlier value.
  /// </summary>
  internal static unsafe std.NativeGCAgencyPointer* AssignAgencyPointer(
    std.NativeGCAgencyPointer* holder,
    CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency* _Ptr)
  {
    *(int*) holder = (int) _Ptr;
    return holder;
  }

  /// <summary>
  /// When the holder is non-null, DestroyAgency runs with flag 1, which tears the agency down and
  /// frees its memory. An empty holder causes no call.
  /// </summary>
  internal static unsafe void ReleaseAgency(std.NativeGCAgencyPointer* holder)
  {
    CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency* gcRegisterEventAgencyPtr = (CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency*) *(int*) holder;
    void* voidPtr;
    if (gcRegisterEventAgencyPtr != null)
    {
      voidPtr = Module1.DestroyAgency(gcRegisterEventAgencyPtr, 1U);
    }
    else
    {
      voidPtr = (void*) 0;
    }
  }

  /// <summary>
  /// Returns the stored agency pointer through ReadAgencyPointer without changing ownership.
  /// </summary>
  internal static unsafe CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency* GetAgencyPointer(std.NativeGCAgencyPointer* holder)
  {
    CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency* gcRegisterEventAgencyPtr = Module1.ReadAgencyPointer(holder);
    return gcRegisterEventAgencyPtr;
  }

  /// <summary>
  /// Runs the teardown in DestructNativeGCAgency first; the memory is freed only when bit 0 of flags is set. Returns
  /// the pointer even after it is freed, so the result must not be dereferenced.
  /// </summary>
  internal static unsafe void* DestroyAgency(CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency* agency, uint flags)
  {
    Module1.DestructNativeGCAgency(agency);
    if (((int) flags & 1) != 0)
      Module1.delete((void*) agency);
    void* voidPtr = (void*) agency;
    return voidPtr;
  }

  /// <summary>
  /// Reads the holder's first 4 bytes as the agency pointer.
  /// </summary>
  internal static unsafe CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency* ReadAgencyPointer(std.NativeGCAgencyPointer* holder)
  {
    CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency* gcRegisterEventAgencyPtr = (CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency*) *(int*) holder;
    return gcRegisterEventAgencyPtr;
  }

  /// <summary>
  /// Destroys the held agency only when it differs from _Ptr, so resetting to the same pointer
  /// keeps it alive. A null held value skips the destroy. _Ptr is then stored, and passing null
  /// leaves the holder empty.
  /// </summary>
  internal static unsafe void ResetAgencyPointer(
    std.NativeGCAgencyPointer* holder,
    CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency* _Ptr)
  {
    if ((int) _Ptr != *(int*) holder)
    {
      CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency* gcRegisterEventAgencyPtr = (CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency*) *(int*) holder;
      void* voidPtr;
      if (gcRegisterEventAgencyPtr != null)
      {
        voidPtr = Module1.DestroyAgency(gcRegisterEventAgencyPtr, 1U);
      }
      else
      {
        voidPtr = (void*) 0;
      }
    }
    *(int*) holder = (int) _Ptr;
  }

  /// <summary>
  /// Raw store of _Right into the reference holder; nothing is destroyed.
  /// </summary>
  internal static unsafe std.NativeGCAgencyPointerRef* AssignAgencyRef(
    std.NativeGCAgencyPointerRef* holder,
    CNativeDeviceOfflineEvent.CNativeGCRegisterEventAgency* _Right)
  {
    *(int*) holder = (int) _Right;
    return holder;
  }

  /// <summary>
  /// Equal only when both vectors hold the same number of records and each pair of 16-byte records
  /// matches byte for byte. Two empty vectors are equal because the loop runs zero times. The scan
  /// stops at the first differing index.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AreChunkVectorsEqual(std.ChunkVectorBase* vecFirstChunkData, std.ChunkVectorBase* vecSecondChunkData)
  {
    bool flag;
    if (Module1.GetChunkCount(vecFirstChunkData) != Module1.GetChunkCount(vecSecondChunkData))
    {
      flag = false;
    }
    else
    {
      flag = true;
      for (uint index = 0; index < Module1.GetChunkCount(vecFirstChunkData); ++index)
      {
        if (Module1.memcmp((void*) Module1.GetChunkAt(vecFirstChunkData, index), (void*) Module1.GetChunkAt(vecSecondChunkData, index), 16U) != 0)
        {
          flag = false;
          break;
        }
      }
    }
    return flag;
  }

  /// <summary>
  /// Skipped when the initialized byte at offset 12 is set, so a second call keeps the first setup.
  /// Otherwise it copies the init info into offset 16, stores the chunk adapter at offset 56 and
  /// empties the chunk vector at offset 60. The flag is set last, after all fields are filled.
  /// </summary>
  internal static unsafe void InitializeBufferEvent(
    CNativeNewBufferEvent* bufferEvent,
    void* hDataStream,
    TLClass.IBufferInitInfo* objBufferInitInfo,
    GenApi_3_0.CChunkAdapterGeneric* objChunkAdapter)
  {
    if (*(byte*) ((IntPtr) (void*) bufferEvent + 12) != 0)
      return;
    Module1.CopyBufferInitInfo((TLClass.CBufferInitInfo*) ((IntPtr) (void*) bufferEvent + 16), objBufferInitInfo);
    *(int*) ((IntPtr) (void*) bufferEvent + 56) = (int) objChunkAdapter;
    Module1.EraseChunkVector((std.ChunkVectorBase*) ((IntPtr) (void*) bufferEvent + 60));
    *(sbyte*) ((IntPtr) (void*) bufferEvent + 12) = (sbyte) 1;
  }

  /// <summary>
  /// Runs only on an initialized event: it clears the adapter pointer at offset 56 and resets the
  /// init info at offset 16. Clearing the flag at offset 12 lets InitializeBufferEvent run again.
  /// </summary>
  internal static unsafe void ReleaseBufferEvent(CNativeNewBufferEvent* bufferEvent)
  {
    if (*(byte*) ((IntPtr) (void*) bufferEvent + 12) == 0)
      return;
    *(int*) ((IntPtr) (void*) bufferEvent + 56) = 0;
    Module1.ResetBufferInitInfo((TLClass.CBufferInitInfo*) ((IntPtr) (void*) bufferEvent + 16));
    *(sbyte*) ((IntPtr) (void*) bufferEvent + 12) = (sbyte) 0;
  }

  /// <summary>
  /// Returns the pointer stored at offset 12 of the agency.
  /// </summary>
  internal static unsafe void* GetBufferDataPointer(CNativeNewBufferEvent.CGCRegisterEventAgency* agency)
  {
    void* voidPtr = (void*) *(int*) ((IntPtr) (void*) agency + 12);
    return voidPtr;
  }

  /// <summary>
  /// Copies the source records into the destination, choosing among three strategies by size.
  /// Source 3 into 5 of capacity 8: overwrite 3, destroy the tail, end = begin + 48. Source 6 into
  /// 4 of capacity 8: overwrite 4, then append 2 into spare capacity. Source 10 into capacity 8:
  /// free the old block, reserve 10 and copy everything. Assigning a vector to itself changes
  /// nothing.
  /// </summary>
  internal static unsafe std.ChunkVectorBase* AssignChunkVector(std.ChunkVectorBase* vector, std.ChunkVectorBase* _Right)
  {
    if ((IntPtr) vector != (IntPtr) _Right)
    {
      // An empty source only clears the destination through EraseChunkVector.
      if (Module1.GetChunkCount(_Right) == 0U)
      {
        Module1.EraseChunkVector(vector);
      }
      else
      {
        // Shrink or equal case: existing storage already holds enough constructed records, so they
        // are overwritten and the surplus from the copy end to the old end is destroyed.
        if (Module1.GetChunkCount(_Right) <= Module1.GetChunkCount(vector))
        {
          GenTL.Client.S_SINGLE_CHUNK_DATA* chunkDataPtr = Module1.CopyChunks((GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) _Right + 12), (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) _Right + 16), (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 12));
          Module1.DestroyChunkRange(vector, chunkDataPtr, (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 16));
          *(int*) ((IntPtr) (void*) vector + 16) = *(int*) ((IntPtr) (void*) vector + 12) + (int) Module1.GetChunkCount(_Right) * 16;
        }
        else if (Module1.GetChunkCount(_Right) <= Module1.GetChunkVectorSize(vector))
        {
          // _Last marks how many source records fit over the destination's already-constructed
          // records; the rest go into uninitialized capacity through CopyChunksToDest, whose
          // return value becomes the new end.
          GenTL.Client.S_SINGLE_CHUNK_DATA* _Last = (GenTL.Client.S_SINGLE_CHUNK_DATA*) (*(int*) ((IntPtr) (void*) _Right + 12) + (int) (Module1.GetChunkCount(vector) * 16U));
          Module1.CopyChunks((GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) _Right + 12), _Last, (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 12));
          *(int*) ((IntPtr) (void*) vector + 16) = (int) Module1.CopyChunksToDest(vector, _Last, (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) _Right + 16), (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 16));
        }
        else
        {
          // Old storage is destroyed and freed only when a block exists, since begin is zero for a
          // vector that never allocated.
          if (*(int*) ((IntPtr) (void*) vector + 12) != 0)
          {
            Module1.DestroyChunkRange(vector, (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 12), (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 16));
            Module1.DeallocateChunks((std.ChunkAllocator*) ((IntPtr) (void*) vector + 8), (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 12), (uint) ((*(int*) ((IntPtr) (void*) vector + 20) - *(int*) ((IntPtr) (void*) vector + 12)) / 16));
          }
          // The empty source was handled earlier, so the count here is nonzero and ReserveChunks
          // allocates; the new end is the address after the last copied record.
          if (Module1.ReserveChunks(vector, Module1.GetChunkCount(_Right)))
            *(int*) ((IntPtr) (void*) vector + 16) = (int) Module1.CopyChunksToDest(vector, (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) _Right + 12), (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) _Right + 16), (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 12));
        }
      }
    }
    std.ChunkVectorBase* vectorPtr = vector;
    return vectorPtr;
  }

  /// <summary>
  /// Count of 16-byte records between begin and end; a 64-byte span gives 4, and an empty vector
  /// gives 0.
  /// </summary>
  internal static unsafe uint GetChunkCount(std.ChunkVectorBase* vector)
  {
    uint count = (uint) ((*(int*) ((IntPtr) (void*) vector + 16) - *(int*) ((IntPtr) (void*) vector + 12)) / 16);
    return count;
  }

  /// <summary>
  /// _Pos must be below the current count; otherwise _invalid_parameter_noinfo is called. The
  /// address is begin + _Pos*16, so index 2 lies 32 bytes past begin.
  /// </summary>
  internal static unsafe GenTL.Client.S_SINGLE_CHUNK_DATA* GetChunkAt(std.ChunkVectorBase* vector, uint _Pos)
  {
    if (_Pos >= Module1.GetChunkCount(vector))
      Module1._invalid_parameter_noinfo();
    GenTL.Client.S_SINGLE_CHUNK_DATA* chunkDataPtr = (GenTL.Client.S_SINGLE_CHUNK_DATA*) (*(int*) ((IntPtr) (void*) vector + 12) + (int) (_Pos * 16U));
    return chunkDataPtr;
  }

  /// <summary>
  /// Raw store of _Ptr into the buffer-agency holder without releasing an earlier value.
  /// </summary>
  internal static unsafe std.BufferAgencyPointer* AssignBufferAgency(
    std.BufferAgencyPointer* holder,
    CNativeNewBufferEvent.CGCRegisterEventAgency* _Ptr)
  {
    *(int*) holder = (int) _Ptr;
    return holder;
  }

  /// <summary>
  /// Destroys and frees the held agency through DestroyBufferAgency with flag 1; an empty holder
  /// causes no call.
  /// </summary>
  internal static unsafe void ReleaseBufferAgency(std.BufferAgencyPointer* holder)
  {
    CNativeNewBufferEvent.CGCRegisterEventAgency* gcRegisterEventAgencyPtr = (CNativeNewBufferEvent.CGCRegisterEventAgency*) *(int*) holder;
    void* voidPtr;
    if (gcRegisterEventAgencyPtr != null)
    {
      voidPtr = Module1.DestroyBufferAgency(gcRegisterEventAgencyPtr, 1U);
    }
    else
    {
      voidPtr = (void*) 0;
    }
  }

  /// <summary>
  /// Returns the stored agency pointer through GetBufferAgencyPtr.
  /// </summary>
  internal static unsafe CNativeNewBufferEvent.CGCRegisterEventAgency* GetBufferAgency(std.BufferAgencyPointer* holder)
  {
    CNativeNewBufferEvent.CGCRegisterEventAgency* gcRegisterEventAgencyPtr = Module1.GetBufferAgencyPtr(holder);
    return gcRegisterEventAgencyPtr;
  }

  /// <summary>
  /// Forwards to the base release for the proxy.
  /// </summary>
  internal static unsafe void ReleaseBufferAgencyProxy(std.BufferAgencyProxy* proxy)
  {
    Module1.ReleaseBufferAgencyProxyBase((std.BufferAgencyProxyBase*) proxy);
  }

  /// <summary>
  /// Runs the teardown in DestructBufferAgency first, then frees the agency only if bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyBufferAgency(CNativeNewBufferEvent.CGCRegisterEventAgency* agency, uint flags)
  {
    Module1.DestructBufferAgency(agency);
    if (((int) flags & 1) != 0)
      Module1.delete((void*) agency);
    void* voidPtr = (void*) agency;
    return voidPtr;
  }

  /// <summary>
  /// Returns the capacity in records, (capacity end - begin) / 16, and 0 when no block has been
  /// allocated.
  /// </summary>
  internal static unsafe uint GetChunkVectorSize(std.ChunkVectorBase* vector)
  {
    int capacity;
    if (*(int*) ((IntPtr) (void*) vector + 12) == 0)
    {
      capacity = 0;
    }
    else
    {
      capacity = (*(int*) ((IntPtr) (void*) vector + 20) - *(int*) ((IntPtr) (void*) vector + 12)) / 16;
    }
    uint result = (uint) capacity;
    return result;
  }

  /// <summary>
  /// Builds a checked iterator at begin through ConstructChunkIterator, attached to this vector.
  /// </summary>
  internal static unsafe std.ChunkIteratorRef* GetChunkBegin(std.ChunkVectorBase* vector, std.ChunkIteratorRef* result)
  {
    Module1.ConstructChunkIterator(result, (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 12), (std._Container_base_aux*) vector);
    std.ChunkIteratorRef* iteratorPtr = result;
    return iteratorPtr;
  }

  /// <summary>
  /// Builds a checked iterator at end; SetChunkIterator accepts end as a valid position.
  /// </summary>
  internal static unsafe std.ChunkIteratorRef* GetChunkEnd(std.ChunkVectorBase* vector, std.ChunkIteratorRef* result)
  {
    Module1.ConstructChunkIterator(result, (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 16), (std._Container_base_aux*) vector);
    std.ChunkIteratorRef* iteratorPtr = result;
    return iteratorPtr;
  }

  /// <summary>
  /// Clears begin, end and capacity before anything else. A zero capacity therefore leaves an empty
  /// vector and returns false. A capacity over GetChunkMaxCount calls ThrowChunkVectorLengthError and stores nothing.
  /// Otherwise it allocates, with end = begin and the capacity end at begin + capacity * 16.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ReserveChunks(std.ChunkVectorBase* vector, uint _Capacity)
  {
    *(int*) ((IntPtr) (void*) vector + 12) = 0;
    *(int*) ((IntPtr) (void*) vector + 16) = 0;
    *(int*) ((IntPtr) (void*) vector + 20) = 0;
    bool flag;
    if (_Capacity == 0U)
    {
      flag = false;
    }
    else
    {
      if (Module1.GetChunkMaxCount(vector) < _Capacity)
      {
        Module1.ThrowChunkVectorLengthError();
      }
      else
      {
        *(int*) ((IntPtr) (void*) vector + 12) = (int) Module1.AllocateChunks((std.ChunkAllocator*) ((IntPtr) (void*) vector + 8), _Capacity);
        *(int*) ((IntPtr) (void*) vector + 16) = *(int*) ((IntPtr) (void*) vector + 12);
        *(int*) ((IntPtr) (void*) vector + 20) = *(int*) ((IntPtr) (void*) vector + 12) + (int) _Capacity * 16;
      }
      flag = true;
    }
    return flag;
  }

  /// <summary>
  /// Destroys the records in [_First, _Last) using the allocator stored at offset 8.
  /// </summary>
  internal static unsafe void DestroyChunkRange(
    std.ChunkVectorBase* vector,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _First,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _Last)
  {
    Module1.DestroyChunkElements(_First, _Last, (std.ChunkAllocator*) ((IntPtr) (void*) vector + 8));
  }

  /// <summary>
  /// Destroys the records and frees the block only when storage exists, then zeroes begin, end and
  /// capacity end. A second call therefore finds begin zero and only rewrites zeros.
  /// </summary>
  internal static unsafe void ReleaseChunkVector(std.ChunkVectorBase* vector)
  {
    if (*(int*) ((IntPtr) (void*) vector + 12) != 0)
    {
      Module1.DestroyChunkRange(vector, (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 12), (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 16));
      Module1.DeallocateChunks((std.ChunkAllocator*) ((IntPtr) (void*) vector + 8), (GenTL.Client.S_SINGLE_CHUNK_DATA*) *(int*) ((IntPtr) (void*) vector + 12), (uint) ((*(int*) ((IntPtr) (void*) vector + 20) - *(int*) ((IntPtr) (void*) vector + 12)) / 16));
    }
    *(int*) ((IntPtr) (void*) vector + 12) = 0;
    *(int*) ((IntPtr) (void*) vector + 16) = 0;
    *(int*) ((IntPtr) (void*) vector + 20) = 0;
  }

  /// <summary>
  /// Returns the allocator as given.
  /// </summary>
  internal static unsafe std.ChunkAllocator* GetChunkAllocator(std.ChunkAllocator* allocator)
  {
    return allocator;
  }

  /// <summary>
  /// Ignores the second allocator and returns the first.
  /// </summary>
  [SpecialName]
  internal static unsafe std.ChunkAllocator* GetChunkAllocator(std.ChunkAllocator* allocator, std.ChunkAllocator* other)
  {
    return allocator;
  }

  /// <summary>
  /// Frees the whole block through delete; the count argument is not read.
  /// </summary>
  internal static unsafe void DeallocateChunks(
    std.ChunkAllocator* allocator,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _Ptr,
    uint count)
  {
    Module1.delete((void*) _Ptr);
  }

  /// <summary>
  /// Reads the holder's first 4 bytes as the buffer agency pointer.
  /// </summary>
  internal static unsafe CNativeNewBufferEvent.CGCRegisterEventAgency* GetBufferAgencyPtr(std.BufferAgencyPointer* holder)
  {
    CNativeNewBufferEvent.CGCRegisterEventAgency* gcRegisterEventAgencyPtr = (CNativeNewBufferEvent.CGCRegisterEventAgency*) *(int*) holder;
    return gcRegisterEventAgencyPtr;
  }

  /// <summary>
  /// Asks the allocator at offset 8 for its limit, which is the constant in GetMaxChunkCount.
  /// </summary>
  internal static unsafe uint GetChunkMaxCount(std.ChunkVectorBase* vector)
  {
    uint maxCount = Module1.GetMaxChunkCount((std.ChunkAllocator*) ((IntPtr) (void*) vector + 8));
    return maxCount;
  }

  /// <summary>
  /// Forwards to AllocateChunkBlock with the requested record count and a second argument of 0.
  /// </summary>
  internal static unsafe GenTL.Client.S_SINGLE_CHUNK_DATA* AllocateChunks(std.ChunkAllocator* allocator, uint _Count)
  {
    GenTL.Client.S_SINGLE_CHUNK_DATA* chunkDataPtr = Module1.AllocateChunkBlock(_Count, 0);
    return chunkDataPtr;
  }

  /// <summary>
  /// Forwards to SetChunkIterator, which performs the range check and attachment.
  /// </summary>
  internal static unsafe std.ChunkIteratorRef* ConstructChunkIterator(
    std.ChunkIteratorRef* iterator,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _Ptr,
    std._Container_base_aux* _Pvector)
  {
    Module1.SetChunkIterator((std.ChunkIterator*) iterator, _Ptr, _Pvector);
    return iterator;
  }

  /// <summary>
  /// Returns the negation of AreChunkIteratorsEqual, so it inherits that method's validity checks.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AreChunkIteratorsDifferent(std.ChunkIterator* iterator, std.ChunkIterator* _Right)
  {
    bool isDifferent;
    if (!Module1.AreChunkIteratorsEqual(iterator, _Right))
    {
      isDifferent = true;
    }
    else
    {
      isDifferent = false;
    }
    int differentFlag = isDifferent ? 1 : 0;
    int result = differentFlag != 0 ? 1 : 0;
    return result != 0;
  }

  /// <summary>
  /// Returns the fixed limit 268435455 on chunk records; the zero test always takes the first
  /// branch because the constant is positive.
  /// </summary>
  internal static unsafe uint GetMaxChunkCount(std.ChunkAllocator* allocator)
  {
    uint maxCount = 268435455;
    uint result;
    if (0U < maxCount)
    {
      result = maxCount;
    }
    else
    {
      result = 1U;
    }
    uint count = result;
    return count;
  }

  /// <summary>
  /// Same steps as BindIteratorInRange for chunk iterators: reset, require a container and an
  /// address inside [begin, end] with end allowed, attach, then store the address at offset 4.
  /// </summary>
  internal static unsafe std.ChunkIterator* SetChunkIterator(
    std.ChunkIterator* iterator,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _Ptr,
    std._Container_base_aux* _Pvector)
  {
    Module1.ResetChunkIterator((std.ChunkIteratorBase*) iterator);
    if (_Pvector == null || (uint) *(int*) ((IntPtr) _Pvector + 12) > (uint) _Ptr || (uint) _Ptr > (uint) *(int*) ((IntPtr) _Pvector + 16))
      Module1._invalid_parameter_noinfo();
    Module1.AttachIteratorToContainer((std._Iterator_base_aux*) iterator, _Pvector);
    *(int*) ((IntPtr) (void*) iterator + 4) = (int) _Ptr;
    return iterator;
  }

  /// <summary>
  /// The left iterator must pass IsIteratorValid and AreIteratorsEqual with the right one; after
  /// that, equality is decided only by the addresses at offset 4.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool AreChunkIteratorsEqual(std.ChunkIterator* iterator, std.ChunkIterator* _Right)
  {
    if (!Module1.IsIteratorValid((std._Iterator_base_aux*) iterator) || !Module1.AreIteratorsEqual((std._Iterator_base_aux*) iterator, (std._Iterator_base_aux*) _Right))
      Module1._invalid_parameter_noinfo();
    bool isEqual;
    if (*(int*) ((IntPtr) (void*) iterator + 4) == *(int*) ((IntPtr) (void*) _Right + 4))
    {
      isEqual = true;
    }
    else
    {
      isEqual = false;
    }
    int equalFlag = isEqual ? 1 : 0;
    int result = equalFlag != 0 ? 1 : 0;
    return result != 0;
  }

  /// <summary>
  /// Reset passes down through ResetIteratorState to InitIteratorBase; the iterator itself is
  /// returned for chaining.
  /// </summary>
  internal static unsafe std.ChunkIteratorBase* ResetChunkIterator(std.ChunkIteratorBase* iterator)
  {
    Module1.ResetIteratorState((std.ChunkIteratorAux*) iterator);
    return iterator;
  }

  /// <summary>
  /// Clears the shared iterator base through InitIteratorBase.
  /// </summary>
  internal static unsafe std.ChunkIteratorAux* ResetIteratorState(std.ChunkIteratorAux* iterator)
  {
    Module1.InitIteratorBase((std._Iterator_base_aux*) iterator);
    return iterator;
  }

  /// <summary>
  /// Copies the source records into uninitialized storage at _Ptr using the allocator at offset 8
  /// and returns the address CopyChunksUninitialized returns.
  /// </summary>
  internal static unsafe GenTL.Client.S_SINGLE_CHUNK_DATA* CopyChunksToDest(
    std.ChunkVectorBase* vector,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _First,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _Last,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _Ptr)
  {
    GenTL.Client.S_SINGLE_CHUNK_DATA* chunkDataPtr = Module1.CopyChunksUninitialized(_First, _Last, _Ptr, (std.ChunkAllocator*) ((IntPtr) (void*) vector + 8));
    return chunkDataPtr;
  }

  /// <summary>
  /// Ignores the second allocator and returns the first one.
  /// </summary>
  internal static unsafe std.AllocatorBase2* PassThroughChunkAllocator(std.AllocatorBase2* allocator, std.ChunkAllocator* other)
  {
    return allocator;
  }

  /// <summary>
  /// Dereferences _It once through the tagged overload.
  /// </summary>
  internal static unsafe GenTL.Client.S_SINGLE_CHUNK_DATA* GetChunkBase(GenTL.Client.S_SINGLE_CHUNK_DATA** _It)
  {
    std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
    GenTL.Client.S_SINGLE_CHUNK_DATA* chunkDataPtr = Module1.GetChunkBase(_It, tag);
    return chunkDataPtr;
  }

  /// <summary>
  /// Returns the tag pointer as given; the iterator arguments are not read.
  /// </summary>
  internal static unsafe std.random_access_iterator_tag* ForwardChunkTag(
    std.random_access_iterator_tag* tag,
    GenTL.Client.S_SINGLE_CHUNK_DATA** first,
    GenTL.Client.S_SINGLE_CHUNK_DATA** second)
  {
    std.random_access_iterator_tag* random_access_iterator_tagPtr = tag;
    return random_access_iterator_tagPtr;
  }

  /// <summary>
  /// Produces an empty non-scalar-pointer tag; the arguments are not read.
  /// </summary>
  internal static unsafe std._Nonscalar_ptr_iterator_tag MakeNonscalarPtrTag(
    GenTL.Client.S_SINGLE_CHUNK_DATA** first,
    GenTL.Client.S_SINGLE_CHUNK_DATA** second)
  {
    std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
    return tag;
  }

  /// <summary>
  /// Visits each 16-byte record in [_First, _Last) and calls DestroyChunkElement on it; an empty
  /// range makes no calls.
  /// </summary>
  internal static unsafe void DestroyChunkElements(
    GenTL.Client.S_SINGLE_CHUNK_DATA* _First,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _Last,
    std.ChunkAllocator* _Al,
    std._Nonscalar_ptr_iterator_tag pointerTag)
  {
    while ((IntPtr) _First != (IntPtr) _Last)
    {
      Module1.DestroyChunkElement(_Al, _First);
      _First = (GenTL.Client.S_SINGLE_CHUNK_DATA*) ((IntPtr) (void*) _First + 16);
    }
  }

  /// <summary>
  /// Forwards to NoOpDestroyChunk, so destroying a record leaves its bytes untouched.
  /// </summary>
  internal static unsafe void DestroyChunkElement(std.ChunkAllocator* allocator, GenTL.Client.S_SINGLE_CHUNK_DATA* _Ptr)
  {
    Module1.NoOpDestroyChunk(_Ptr);
  }

  /// <summary>
  /// Returns the pointer stored at _It unchanged.
  /// </summary>
  internal static unsafe GenTL.Client.S_SINGLE_CHUNK_DATA* GetChunkBase(
    GenTL.Client.S_SINGLE_CHUNK_DATA** _It,
    std._Unchanged_checked_iterator_base_type_tag tag)
  {
    GenTL.Client.S_SINGLE_CHUNK_DATA* chunkDataPtr = *_It;
    return chunkDataPtr;
  }

  /// <summary>
  /// Chunk records need no teardown.
  /// </summary>
  internal static unsafe void NoOpDestroyChunk(GenTL.Client.S_SINGLE_CHUNK_DATA* _Ptr)
  {
  }

  /// <summary>
  /// Builds the record at _Ptr from _Val through ConstructChunk; the allocator is not read.
  /// </summary>
  internal static unsafe void ConstructChunkElement(
    std.ChunkAllocator* allocator,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _Ptr,
    GenTL.Client.S_SINGLE_CHUNK_DATA* _Val)
  {
    Module1.ConstructChunk(_Ptr, _Val);
  }

  /// <summary>
  /// Reads the thread held at offset 28 of the event and returns GetThreadIdField for it.
  /// </summary>
  internal static unsafe uint GetNewBufferEventCount(CNewBufferEvent* bufferEvent)
  {
    uint count = Module1.GetThreadIdField(Module1.GetThreadPointer((std.ThreadPointer*) ((IntPtr) (void*) bufferEvent + 28)));
    return count;
  }

  /// <summary>
  /// Returns the address of the native event embedded at offset 32, not a copy, so changes through
  /// it affect the outer event.
  /// </summary>
  internal static unsafe CNativeNewBufferEvent* GetNativeBufferEvent(CNewBufferEvent* bufferEvent)
  {
    CNativeNewBufferEvent* nativeNewBufferEventPtr = (CNativeNewBufferEvent*) ((IntPtr) (void*) bufferEvent + 32);
    return nativeNewBufferEventPtr;
  }

  /// <summary>
  /// Does nothing unless the open byte at offset 16 is set. It then sets the byte at offset 18,
  /// signals the event at offset 24 and closes the native event. The thread is stopped only for a
  /// data-stream close, the native event is released, and the open byte is cleared last so a repeat
  /// call returns at once.
  /// </summary>
  internal static unsafe void CloseBufferEvent(CNewBufferEvent* bufferEvent, [MarshalAs(UnmanagedType.U1)] bool bIsCloseDataStream)
  {
    if (*(byte*) ((IntPtr) (void*) bufferEvent + 16) == 0)
      return;
    *(sbyte*) ((IntPtr) (void*) bufferEvent + 18) = (sbyte) 1;
    // Signalling happens after offset 18 is set, so a thread woken by the signal already sees that
    // byte set.
    Module1.SignalEvent(Module1.GetVxEvent((std.VxEventPointer*) ((IntPtr) (void*) bufferEvent + 24)));
    Module1.CloseNativeBufferEvent((CNativeNewBufferEvent*) ((IntPtr) (void*) bufferEvent + 32));
    if (bIsCloseDataStream)
      Module1.StopThread(Module1.GetThreadPointer((std.ThreadPointer*) ((IntPtr) (void*) bufferEvent + 28)));
    Module1.ReleaseBufferEvent((CNativeNewBufferEvent*) ((IntPtr) (void*) bufferEvent + 32));
    *(sbyte*) ((IntPtr) (void*) bufferEvent + 16) = (sbyte) 0;
  }

  /// <summary>
  /// Forwards to the embedded native event at offset 32 with the same buffer info, timeout and
  /// error flag.
  /// </summary>
  internal static unsafe CBuffer* GetBuffer(
    CNewBufferEvent* bufferEvent,
    BUFFER_INFO* stBufferInfo,
    uint nTimeOut,
    [MarshalAs(UnmanagedType.U1)] bool bIsThrowError)
  {
    CBuffer* buffer = Module1.GetNativeBuffer((CNativeNewBufferEvent*) ((IntPtr) (void*) bufferEvent + 32), stBufferInfo, nTimeOut, bIsThrowError);
    CBuffer* result = buffer;
    return result;
  }

  /// <summary>
  /// Forwards the stream handle to the embedded native event at offset 32.
  /// </summary>
  internal static unsafe void SetDataStream(CNewBufferEvent* bufferEvent, void* hDataStream)
  {
    Module1.SetNativeDataStream((CNativeNewBufferEvent*) ((IntPtr) (void*) bufferEvent + 32), hDataStream);
  }

  /// <summary>
  /// Releases the embedded native event at offset 32 through ReleaseNativeNewBufferEvent.
  /// </summary>
  internal static unsafe void ReleaseNativeBufferEvent(CNewBufferEvent* bufferEvent)
  {
    Module1.ReleaseNativeNewBufferEvent((CNativeNewBufferEvent*) ((IntPtr) (void*) bufferEvent + 32));
  }

  /// <summary>
  /// Returns the held event pointer through ReadVxEventPointer.
  /// </summary>
  internal static unsafe TLClass.CVxEvent* GetVxEvent(std.VxEventPointer* holder)
  {
    TLClass.CVxEvent* cvxEventPtr = Module1.ReadVxEventPointer(holder);
    return cvxEventPtr;
  }

  /// <summary>
  /// Reads the holder's first 4 bytes as the event pointer.
  /// </summary>
  internal static unsafe TLClass.CVxEvent* ReadVxEventPointer(std.VxEventPointer* holder)
  {
    TLClass.CVxEvent* cvxEventPtr = (TLClass.CVxEvent*) *(int*) holder;
    return cvxEventPtr;
  }

  /// <summary>
  /// Reads the thread held at offset 12 of the remote event and returns GetThreadIdField for it.
  /// </summary>
  internal static unsafe uint GetRemoteEventCount(CRemoteDeviceEvent* remoteEvent)
  {
    uint count = Module1.GetThreadIdField(Module1.GetThreadPointer((std.ThreadPointer*) ((IntPtr) (void*) remoteEvent + 12)));
    return count;
  }

  /// <summary>
  /// Raw store of _Ptr into the holder without releasing an earlier value.
  /// </summary>
  internal static unsafe std.AttachNodeMapAgencyPointer* AssignAttachNodeMapAgency(
    std.AttachNodeMapAgencyPointer* holder,
    CRemoteDeviceEvent.CAttachNodeMapAgency* _Ptr)
  {
    *(int*) holder = (int) _Ptr;
    return holder;
  }

  /// <summary>
  /// Destroys and frees the held agency through DestroyAttachNodeMapAgency with flag 1; an empty
  /// holder causes no call.
  /// </summary>
  internal static unsafe void ReleaseAttachNodeMapAgency(std.AttachNodeMapAgencyPointer* holder)
  {
    CRemoteDeviceEvent.CAttachNodeMapAgency* attachNodeMapAgencyPtr = (CRemoteDeviceEvent.CAttachNodeMapAgency*) *(int*) holder;
    void* voidPtr;
    if (attachNodeMapAgencyPtr != null)
    {
      voidPtr = Module1.DestroyAttachNodeMapAgency(attachNodeMapAgencyPtr, 1U);
    }
    else
    {
      voidPtr = (void*) 0;
    }
  }

  /// <summary>
  /// Returns the stored agency pointer through ReadAttachNodeMapAgency.
  /// </summary>
  internal static unsafe CRemoteDeviceEvent.CAttachNodeMapAgency* GetAttachNodeMapAgency(std.AttachNodeMapAgencyPointer* holder)
  {
    CRemoteDeviceEvent.CAttachNodeMapAgency* attachNodeMapAgencyPtr = Module1.ReadAttachNodeMapAgency(holder);
    return attachNodeMapAgencyPtr;
  }

  /// <summary>
  /// Raw store of _Ptr into the holder without releasing an earlier value.
  /// </summary>
  internal static unsafe std.UniquePointer* AssignRemoteGCAgency(
    std.UniquePointer* holder,
    CRemoteDeviceEvent.CGCRegisterEventAgency* _Ptr)
  {
    *(int*) holder = (int) _Ptr;
    return holder;
  }

  /// <summary>
  /// Destroys and frees the held agency through DestroyRemoteGCAgency with flag 1; an empty holder
  /// causes no call.
  /// </summary>
  internal static unsafe void ReleaseRemoteGCAgency(std.UniquePointer* holder)
  {
    CRemoteDeviceEvent.CGCRegisterEventAgency* gcRegisterEventAgencyPtr = (CRemoteDeviceEvent.CGCRegisterEventAgency*) *(int*) holder;
    void* voidPtr;
    if (gcRegisterEventAgencyPtr != null)
    {
      voidPtr = Module1.DestroyRemoteGCAgency(gcRegisterEventAgencyPtr, 1U);
    }
    else
    {
      voidPtr = (void*) 0;
    }
  }

  /// <summary>
  /// Returns the stored agency pointer through ReadRemoteGCAgency.
  /// </summary>
  internal static unsafe CRemoteDeviceEvent.CGCRegisterEventAgency* GetRemoteGCAgency(std.UniquePointer* holder)
  {
    CRemoteDeviceEvent.CGCRegisterEventAgency* gcRegisterEventAgencyPtr = Module1.ReadRemoteGCAgency(holder);
    return gcRegisterEventAgencyPtr;
  }

  /// <summary>
  /// Runs the teardown in DestructAttachNodeMapAgency first, then frees the agency only if bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyAttachNodeMapAgency(CRemoteDeviceEvent.CAttachNodeMapAgency* agency, uint flags)
  {
    Module1.DestructAttachNodeMapAgency(agency);
    if (((int) flags & 1) != 0)
      Module1.delete((void*) agency);
    void* voidPtr = (void*) agency;
    return voidPtr;
  }

  /// <summary>
  /// Runs the teardown in DestructRemoteGCAgency first, then frees the agency only if bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyRemoteGCAgency(CRemoteDeviceEvent.CGCRegisterEventAgency* agency, uint flags)
  {
    Module1.DestructRemoteGCAgency(agency);
    if (((int) flags & 1) != 0)
      Module1.delete((void*) agency);
    void* voidPtr = (void*) agency;
    return voidPtr;
  }

  /// <summary>
  /// Reads the holder's first 4 bytes as the agency pointer.
  /// </summary>
  internal static unsafe CRemoteDeviceEvent.CAttachNodeMapAgency* ReadAttachNodeMapAgency(std.AttachNodeMapAgencyPointer* holder)
  {
    CRemoteDeviceEvent.CAttachNodeMapAgency* attachNodeMapAgencyPtr = (CRemoteDeviceEvent.CAttachNodeMapAgency*) *(int*) holder;
    return attachNodeMapAgencyPtr;
  }

  /// <summary>
  /// Reads the holder's first 4 bytes as the agency pointer.
  /// </summary>
  internal static unsafe CRemoteDeviceEvent.CGCRegisterEventAgency* ReadRemoteGCAgency(std.UniquePointer* holder)
  {
    CRemoteDeviceEvent.CGCRegisterEventAgency* gcRegisterEventAgencyPtr = (CRemoteDeviceEvent.CGCRegisterEventAgency*) *(int*) holder;
    return gcRegisterEventAgencyPtr;
  }
}
