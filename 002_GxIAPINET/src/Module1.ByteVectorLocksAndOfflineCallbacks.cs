/*
 * Low-level helpers over raw 32-bit object layouts: bounds-checked iterators and buffer routines
 * for a byte vector and a vector of offline-callback pointers, copy, fill, swap and reverse
 * routines for byte and 28-byte element ranges, and thin wrappers that map lock, thread and event
 * objects onto Win32 critical sections, thread handles and event handles. Each container is read
 * as words at fixed offsets: allocator at 8, first element at 12, last element at 16 and end of
 * storage at 20. Iterators keep their container link in the first word and their element pointer
 * at offset 4. Checked iterator operations confirm the iterator is live and its position lies in
 * the container's span, and call the invalid-parameter handler otherwise. Owning pointer holders
 * delete the previous lock, event or thread when a different one is stored, and deleting a thread
 * first waits for it to finish.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns the result pointer it was given; both iterator arguments are ignored, so the
    /// caller's tag storage is the whole result.
    /// </summary>
    internal unsafe static std.random_access_iterator_tag* PassThroughIterator(std.random_access_iterator_tag* res, std.StringIterator* l, std.StringIterator* r)
    {
        return res;
    }

    /// <summary>
    /// Assigns *_Val into each element of [_First, _Last), stepping 28 bytes, the element size; an
    /// empty range writes nothing, and _Last must be reachable from _First in 28-byte steps for the
    /// loop to end.
    /// </summary>
    internal unsafe static void FillElements(NativeString* _First, NativeString* _Last, NativeString* _Val)
    {
        for (; _First != _Last; _First = (NativeString*)((byte*)_First + 28))
            AssignNativeString(_First, _Val);
    }

    /// <summary>
    /// Returns an empty default tag; the pointer argument is never read.
    /// </summary>
    internal unsafe static std._Swap_move_tag MakeSwapMoveTag(NativeString** __unnamed001)
    {
        std._Swap_move_tag _Tag = default(std._Swap_move_tag);
        return _Tag;
    }

    /// <summary>
    /// Moves the iterator by _Off through the secure-iterator base and returns the same iterator so
    /// calls can chain.
    /// </summary>
    internal unsafe static std.StringIterator* AdvanceIterator(std.StringIterator* _It, int _Off)
    {
        AdvanceSecureIterator((std.StringIteratorBase*)_It, _Off);
        return _It;
    }

    /// <summary>
    /// Performs no check and returns the raw element pointer held at offset 4; the tag argument is
    /// not read.
    /// </summary>
    internal unsafe static sbyte* GetCheckedBase(std.StringIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        return ReadIteratorPointer(_It);
    }

    /// <summary>
    /// Passes a default tag to reach the unchecked read, yielding the element pointer held by the
    /// slot iterator.
    /// </summary>
    internal unsafe static NativeString* UnwrapIterator(SlotConstIterator* _It)
    {
        return UnwrapCheckedIterator(_It, default(std._Different_checked_iterator_base_type_tag));
    }

    /// <summary>
    /// Returns an empty default tag; neither argument is read.
    /// </summary>
    internal unsafe static std._Nonscalar_ptr_iterator_tag MakeNonscalarTag(SlotConstIterator* __unnamed001,
                                                       NativeString** __unnamed002)
    {
        std._Nonscalar_ptr_iterator_tag _Tag = default(std._Nonscalar_ptr_iterator_tag);
        return _Tag;
    }

    internal unsafe static NativeString* MoveBackward(NativeString* _First,
                                                              NativeString* _Last,
                                                              NativeString* _Dest,
                                                              std.forward_iterator_tag __unnamed003,
                                                              std._Swap_move_tag __unnamed004,
                                                              std._Range_checked_iterator_tag __unnamed005)
    {
        // copy [_First, _Last) to [_Dest, ...), moving by swapping, with potentially unchecked iterators
        for (; _First != _Last; )
        {
            // Both ends step back one 28-byte element before each swap, so source and destination
            // move in step from their ends. Example: three elements with _Dest at D fill D-84 up
            // to D and return D-84.
            _Last = (NativeString*)((byte*)_Last - 28);
            _Dest = (NativeString*)((byte*)_Dest - 28);
            SwapElements(_Dest, _Last);
        }

        // The returned pointer is the first element of the destination range, not its end.
        return _Dest;
    }

    internal unsafe static sbyte* ReadIteratorPointer(std.StringIterator* a)
    {
        // Reads the 32-bit word at offset 4, where the iterator keeps its current element pointer;
        // the layout assumes 4-byte pointers.
        return (sbyte*)*(int*)((byte*)a + 4);
    }

    internal unsafe static NativeString* UnwrapCheckedIterator(SlotConstIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
    {
        return ReadSlotIteratorPointer(_It);
    }

    /// <summary>
    /// Passes through SwapElementData to SwapNativeStrings; nothing at this level checks whether
    /// _Left and _Right are the same element.
    /// </summary>
    internal unsafe static void SwapElements(NativeString* _Left,
                                  NativeString* _Right)
    {
        SwapElementData(_Left, _Right);
    }

    internal unsafe static NativeString* ReadSlotIteratorPointer(SlotConstIterator* a)
    {
        // Same layout as ReadIteratorPointer: the word at offset 4 is the element pointer.
        return (NativeString*)*(int*)((byte*)a + 4);
    }

    internal unsafe static void SwapElementData(NativeString* _Left,
                                  NativeString* _Right)
    {
        // swap one pair of elements, moving by swapping
        SwapNativeStrings(_Left, _Right);
    }

    /// <summary>
    /// The lock object is treated as a Win32 critical section; it must be initialised here before
    /// any EnterLock, TryEnterLock or LeaveLock call, and destroyed only after the last of them.
    /// </summary>
    internal unsafe static TLClass.CLock* InitCriticalSection(TLClass.CLock* _this)
    {
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)_this);
        return _this;
    }
    internal unsafe static void DestroyCriticalSection(TLClass.CLock* _this)
    {
        // No thread may still own or wait on the section when it is deleted.
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)_this);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryEnterLock(TLClass.CLock* _this)
    {
        // TryEnterCriticalSection returns nonzero when the section was acquired, including when
        // the calling thread already owns it; each success must be paired with LeaveLock.
        return TryEnterCriticalSection((_RTL_CRITICAL_SECTION*)_this) != 0;
    }
    internal unsafe static void EnterLock(TLClass.CLock* _this)
    {
        // Blocks until the section is free; a thread that already owns it enters again, so each
        // EnterLock needs its own LeaveLock.
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)_this);
    }
    internal unsafe static void LeaveLock(TLClass.CLock* _this)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)_this);
    }

    /// <summary>
    /// Zeroes the handle word at offset 0 and the thread id at offset 4 without closing anything;
    /// the other thread methods read a zero handle as no thread.
    /// </summary>
    internal unsafe static TLClass.CVxThread* ResetThread(TLClass.CVxThread* _this)
    {
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4) = 0;
        return _this;
    }
    internal unsafe static void ReleaseThread(TLClass.CVxThread* _this)
    {
        // Waits for the thread to end and closes its handle through CloseThreadHandle, so
        // releasing blocks while the thread runs.
        CloseThreadHandle(_this);
    }
    internal unsafe static uint GetThreadIdField(TLClass.CVxThread* _this)
    {
        // Returns the id word at offset 4, which is 0 after ResetThread or CloseThreadHandle.
        return (uint)*(int*)((byte*)_this + 4);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsThreadRunning(TLClass.CVxThread* _this)
    {
        // With no handle there is no thread, so it reports not running without calling Win32.
        if (0 == *(int*)_this) return false;
        // A zero timeout only polls: a thread handle becomes signalled when the thread exits, so
        // WAIT_OBJECT_0 (0) means finished, while a timeout or a failed wait both count as
        // running.
        uint nRetVal = WaitForSingleObject((void*)*(int*)_this, 0u);
        if (0 == nRetVal)
            return false;
        else
            return true;
    }

    internal unsafe static void StopThread(TLClass.CVxThread* _this)
    {
        // Same as ReleaseThread: it waits without a timeout for the thread to end rather than
        // interrupting it.
        CloseThreadHandle(_this);
    }

    internal static void SleepFor(uint nMilliseconds)
    {
        Sleep(nMilliseconds);
    }

    internal static uint CurrentThreadId()
    {
        uint dwThreadID = GetCurrentThreadId();
        return dwThreadID;
    }

    internal unsafe static void CloseThreadHandle(TLClass.CVxThread* _this)
    {
        if (0 != *(int*)_this)
        {
            // uint.MaxValue is INFINITE, so this blocks until the thread exits; only then is the
            // handle closed and both fields zeroed, which makes a second call do nothing.
            WaitForSingleObject((void*)*(int*)_this, uint.MaxValue);
            CloseHandle((void*)*(int*)_this);
            *(int*)_this = 0;
            *(int*)((byte*)_this + 4) = 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ResetAndWait(TLClass.CVxEvent* _this, uint nMilliseconds)
    {
        // Without an event handle there is nothing to wait on, so it fails at once.
        if (0 == *(int*)_this)
            return (false);

        // Clearing the event first means only a signal raised after this point satisfies the wait;
        // the result is true only if that signal arrives within nMilliseconds.
        ResetVxEvent(_this);
        return WaitForEvent(_this, nMilliseconds);
    }

    internal unsafe static void SignalEvent(TLClass.CVxEvent* _this)
    {
        if (0 == *(int*)_this)
            return;
        nrv(_this);
        // With the auto-reset event made by CreateEvent, setting it releases one waiter and the
        // event then clears itself.
        SetEvent((void*)*(int*)_this);
    }

    internal unsafe static void ReleaseAllWaiters(TLClass.CVxEvent* _this)
    {
        if (0 == *(int*)_this)
            return;
        // The lock at offset 8 guards the waiter count at offset 4 while it is drained.
        EnterLock((TLClass.CLock*)((byte*)_this + 8));
        // Each pass waits at most 1 ms and then decrements the count whether the wait succeeded or
        // not, so a count of 3 ends after three waits of up to 1 ms each.
        while ((uint)*(int*)((byte*)_this + 4) > 0u)
        {
            WaitForEvent(_this, 1u);
            *(int*)((byte*)_this + 4) = *(int*)((byte*)_this + 4) - 1;
        }
        LeaveLock((TLClass.CLock*)((byte*)_this + 8));
    }

    /// <summary>
    /// Creates an unnamed auto-reset event that starts unsignalled (both flags 0) and stores its
    /// handle at offset 0; returns false when CreateEventA gives no handle, leaving the field 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CreateEvent(TLClass.CVxEvent* _this)
    {
        *(int*)_this = (int)CreateEventA(null, 0, 0, null);
        return 0 != *(int*)_this;
    }

    internal unsafe static void CloseEvent(TLClass.CVxEvent* _this)
    {
        // Closing and then zeroing the handle makes repeated calls harmless and lets later calls
        // see that there is no event.
        if (0 != *(int*)_this)
        {
            CloseHandle((void*)*(int*)_this);
            *(int*)_this = 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool WaitForEvent(TLClass.CVxEvent* _this, uint nMilliseconds)
    {
        // True only for WAIT_OBJECT_0; a timeout and a failed wait both give false.
        return WaitForSingleObject((void*)*(int*)_this, nMilliseconds) == 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreSameIterator(std._Iterator_base_secure* _this, std._Iterator_base_secure* _Other)
    {
        // Two secure iterators match when their first word, the container link, is the same; their
        // positions are not compared.
        return *(int*)_this == *(int*)_Other;
    }

    internal unsafe static std.ByteIterator* BeginIterator(std.ByteVector* _this, std.ByteIterator* result)
    {
        // The first-element pointer lives at offset 12; InitIteratorAt confirms it lies within the
        // container.
        InitIteratorAt(result, (byte*)*(int*)((byte*)_this + 12), (std._Container_base_aux*)_this);
        return result;
    }

    internal unsafe static std.ByteIterator* EndIterator(std.ByteVector* _this, std.ByteIterator* result)
    {
        // The last-element pointer at offset 16 is one past the final byte; the range check admits
        // it, so end iterators are valid.
        InitIteratorAt(result, (byte*)*(int*)((byte*)_this + 16), (std._Container_base_aux*)_this);
        return result;
    }

    internal unsafe static void ResizeContainer(std.ByteVector* _this, uint _Newsize)
    {
        // Grows or shrinks the vector to _Newsize bytes; any bytes added at the end are zero.
        ResizeBytes(_this, _Newsize, (byte)0);
    }

    internal unsafe static std.ByteConstIterator* BeginConstIterator(std.ByteVector* _this, std.ByteConstIterator* result)
    {
        InitConstIterator(result, (byte*)*(int*)((byte*)_this + 12), (std._Container_base_aux*)_this);
        return result;
    }

    internal unsafe static std.ByteConstIterator* EndConstIterator(std.ByteVector* _this, std.ByteConstIterator* result)
    {
        InitConstIterator(result, (byte*)*(int*)((byte*)_this + 16), (std._Container_base_aux*)_this);
        return result;
    }

    internal unsafe static std.ByteIterator* InitIteratorAt(std.ByteIterator* _this, byte* _Ptr, std._Container_base_aux* _Pvector)
    {
        ResetIteratorAux((std.ByteIteratorBase*)_this);
        // Accepts a position from first through last inclusive. Example: a 4-byte vector at 0x1000
        // accepts 0x1000 to 0x1004, while 0x1005 or a null container goes to the invalid-parameter
        // handler.
        if (_Pvector == null
         || (uint)*(int*)((byte*)_Pvector + 12) > (uint)_Ptr || !((uint)_Ptr <= (uint)*(int*)((byte*)_Pvector + 16)))
            _invalid_parameter_noinfo();
        // The container link is set before the position is stored at offset 4.
        AttachIteratorToContainer((std._Iterator_base_aux*)_this, _Pvector);
        *(int*)((byte*)_this + 4) = (int)_Ptr;
        return _this;
    }

    internal unsafe static std.ByteIteratorBase* ResetIteratorAux(std.ByteIteratorBase* _this)
    {
        ResetIteratorBaseAux((std.ByteIteratorAux*)_this);
        return _this;
    }

    internal unsafe static std.ByteIteratorAux* ResetIteratorBaseAux(std.ByteIteratorAux* _this)
    {
        InitIteratorBase((std._Iterator_base_aux*)_this);
        return _this;
    }

    internal unsafe static uint GetContainerSize(std.ByteVector* _this)
    {
        // Bytes in use are last minus first; for example, 0x1010 - 0x1000 gives 16.
        return (uint)(*(int*)((byte*)_this + 16) - *(int*)((byte*)_this + 12));
    }

    internal unsafe static void DeallocateRange(std.ByteVector* _this, byte* _First, byte* _Last)
    {
        // Runs element destruction over [_First, _Last) through the allocator at offset 8; the
        // storage itself is not freed here.
        DestroyByteElements(_First, _Last, (std.ByteAllocator*)((byte*)_this + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNotEqualIterator(std.ByteIterator* _this, std.ByteIterator* _Right)
    {
        // Uses IsEqualIterator's checks, so comparing iterators of different containers reaches
        // the invalid-parameter handler.
        return !IsEqualIterator(_this, _Right);
    }

    internal unsafe static std.ByteConstIterator* InitConstIterator(std.ByteConstIterator* _this, byte* _Ptr, std._Container_base_aux* _Pvector)
    {
        // A const iterator uses the same layout and range check as a mutable one.
        InitIteratorAt((std.ByteIterator*)_this, _Ptr, _Pvector);
        return _this;
    }

    internal unsafe static uint GetBufferSize(std.ByteVector* _this)
    {
        // Capacity in bytes is end of storage minus first; a vector with no buffer reports 0.
        if (*(int*)((byte*)_this + 12) != 0)
            return (uint)(*(int*)((byte*)_this + 20) - *(int*)((byte*)_this + 12));
        else
            return 0;
    }

    internal unsafe static uint GetMaxSize(std.ByteVector* _this)
    {
        // Forwards to GetMaxAllocationCount, which returns uint.MaxValue.
        return GetMaxAllocationCount((std.ByteAllocator*)((byte*)_this + 8));
    }

    internal unsafe static byte* FillAndAdvance(std.ByteVector* _this, byte* _Ptr, uint _Count, byte* _Val)
    {
        // Fills _Count bytes of raw storage with *_Val and returns the pointer just past them,
        // ready for the next construction.
        FillBytesUninitialized(_Ptr, _Count, _Val, (std.ByteAllocator*)((byte*)_this + 8));
        return _Ptr + (int)_Count;
    }

    internal unsafe static void FreeBuffer(std.ByteAllocator* _this, byte* _Ptr, uint __unnamed001)
    {
        // Frees the block with delete; the count argument is not needed for that.
        delete((void*)_Ptr);
    }

    internal unsafe static byte* AllocateBuffer(std.ByteAllocator* _this, uint _Count)
    {
        // Allocates _Count bytes with no placement hint.
        return AllocateByteBlock(_Count, null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEqualIterator(std.ByteIterator* _this, std.ByteIterator* _Right)
    {
        // Both iterators must be live and belong to the same container before their positions are
        // compared.
        if (!IsIteratorValid((std._Iterator_base_aux*)_this) || !AreIteratorsEqual((std._Iterator_base_aux*)_this, (std._Iterator_base_aux*)_Right))
            _invalid_parameter_noinfo();
        return *(int*)((byte*)_this + 4) == *(int*)((byte*)_Right + 4);
    }

    internal unsafe static std.ByteConstIterator* AdvanceConstIterator(std.ByteConstIterator* _this, int _Off)
    {
        AdvanceIteratorChecked((std.ByteIterator*)_this, _Off);
        return _this;
    }

    internal unsafe static uint GetMaxAllocationCount(std.ByteAllocator* _this)
    {
        // The test holds for uint.MaxValue, so callers receive uint.MaxValue.
        uint _Count = uint.MaxValue;
        if (0u < _Count)
            return _Count;
        else
            return 1u;
    }

    internal unsafe static std.ByteIterator* AdvanceIteratorChecked(std.ByteIterator* _this, int _Off)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)_this))
            _invalid_parameter_noinfo();
        // The new position is formed as an unsigned 32-bit address and must land in [first, last].
        // Example: with first 0x1000, last 0x1010 and position 0x1008, an _Off of 8 reaches 0x1010
        // and passes, while 9 or -9 fails.
        uint _Target = (uint)(*(int*)((byte*)_this + 4) + _Off);
        if (_Target > (uint)*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)_this) + 16)
         || _Target < (uint)*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)_this) + 12))
            _invalid_parameter_noinfo();
        *(int*)((byte*)_this + 4) = *(int*)((byte*)_this + 4) + _Off;
        return _this;
    }

    internal unsafe static byte* CopyRangeOut(std.ByteVector* _this, byte* _First, byte* _Last, byte* _Ptr)
    {
        // Copies bytes [_First, _Last) into raw storage at _Ptr through the allocator at offset 8
        // and returns the end of the copy.
        return CopyBytesUninitialized(_First, _Last, _Ptr, (std.ByteAllocator*)((byte*)_this + 8));
    }

    internal unsafe static std.random_access_iterator_tag* MakeRandomAccessTag(std.random_access_iterator_tag* result, std.ByteIterator* __unnamed001)
    {
        // Returns its tag storage unchanged, the same as the other random-access tag helpers.
        return result;
    }

    internal unsafe static std.random_access_iterator_tag* MakeRandomAccessTagFromStringIterator(std.random_access_iterator_tag* result, std.StringIterator* __unnamed001)
    {
        return result;
    }

    internal unsafe static byte* UnwrapByteIterator(byte** _It)
    {
        // Reads the pointer held at *_It with no check.
        return ReadByteIterator(_It, default(std._Unchanged_checked_iterator_base_type_tag));
    }

    internal unsafe static std.random_access_iterator_tag* MakeRandomAccessTagForBytes(std.random_access_iterator_tag* result, byte** __unnamed001, byte** __unnamed002)
    {
        return result;
    }

    internal unsafe static std._Scalar_ptr_iterator_tag MakeScalarPtrTag(byte** __unnamed001, byte** __unnamed002)
    {
        std._Scalar_ptr_iterator_tag _Tag = default(std._Scalar_ptr_iterator_tag);
        return _Tag;
    }

    internal unsafe static byte* CopyBytesForward(byte* _First, byte* _Last, byte* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        // _Count is the byte distance, and for an empty range nothing is copied and _Dest is
        // returned; memmove_s copies correctly even when the ranges overlap.
        int _Count = (int)(_Last - _First);
        byte* _End = _Dest + _Count;
        if (_Count > 0)
            memmove_s(_Dest, (uint)_Count, _First, (uint)_Count);
        return _End;
    }

    /// <summary>
    /// Bytes need no destruction, so the body is empty.
    /// </summary>
    internal unsafe static void ReleaseNothing(byte* _First, byte* _Last, std.ByteAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal unsafe static void FillBytes(byte* _First, byte* _Last, byte* _Val)
    {
        // Writes *_Val into every byte of [_First, _Last), reading *_Val again on each pass.
        for (; _First != _Last; ++_First)
            *_First = *_Val;
    }

    internal unsafe static std._Undefined_move_tag MakeUndefinedMoveTag(byte** __unnamed001)
    {
        std._Undefined_move_tag _Tag = default(std._Undefined_move_tag);
        return _Tag;
    }

    /// <summary>
    /// Forwards to the count-based fill; the allocator and tag arguments are not passed on.
    /// </summary>
    internal unsafe static void FillByteCount(byte* _First, uint _Count, byte* _Val, std.ByteAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        FillByteRange(_First, _Count, _Val);
    }

    internal unsafe static byte* DereferenceIterator(std.ByteIterator* _this)
    {
        // Dereferencing requires a live iterator.
        if (!IsIteratorValid((std._Iterator_base_aux*)_this))
            _invalid_parameter_noinfo();
        // The position must be strictly before last, so the end iterator fails here even though it
        // is a valid position.
        if ((uint)*(int*)((byte*)_this + 4) >= (uint)*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)_this) + 16))
            _invalid_parameter_noinfo();
        return (byte*)*(int*)((byte*)_this + 4);
    }

    internal unsafe static std.ByteIterator* IncrementIterator(std.ByteIterator* _this)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)_this))
            _invalid_parameter_noinfo();
        // Uses the same bound as dereferencing, so stepping past the end iterator is rejected;
        // each step is one byte.
        if ((uint)*(int*)((byte*)_this + 4) >= (uint)*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)_this) + 16))
            _invalid_parameter_noinfo();
        *(int*)((byte*)_this + 4) = *(int*)((byte*)_this + 4) + 1;
        return _this;
    }

    internal unsafe static byte* ReadByteIterator(byte** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        // Returns the stored pointer unchanged.
        return *_It;
    }

    internal unsafe static byte* MoveBytesWithAlloc(byte* _First, byte* _Last, byte* _Dest, std.ByteAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        // Forwards to the uninitialized move helper; the tag arguments are not passed on.
        return MoveBytesUninitialized(_First, _Last, _Dest, _Al);
    }

    internal unsafe static byte* CopyBytesBackward(byte* _First, byte* _Last, byte* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        // copy [_First, _Last) to [_Dest - (_Last - _First), _Dest), without forming a reference to a potentially invalid element of the destination
        int _Count = (int)(_Last - _First);
        // The destination ends at _Dest, so it starts _Count bytes earlier. Example: 5 source
        // bytes with _Dest at D are written to D-5 through D-1, and D-5 is returned.
        byte* _Start = _Dest - _Count;
        if (_Count > 0)
            memmove_s(_Start, (uint)_Count, _First, (uint)_Count);
        return _Start;
    }

    internal unsafe static std.random_access_iterator_tag* MakeRandomAccessTagFromBytes(std.random_access_iterator_tag* result, byte** __unnamed001)
    {
        return result;
    }

    internal unsafe static void ReverseBytes(std.ByteVector* _this, byte* _First, byte* _Last)
    {
        // Two pointers close in from both ends, swapping as they go. For [a,b,c], _Last steps to
        // c, a and c swap, _First moves to b, _Last steps to b and the loop breaks, giving
        // [c,b,a].
        while (_First != _Last)
        {
            --_Last;
            // An odd-length range ends with both pointers on the middle byte, which stays in
            // place; for an even length the loop test stops it once the pointers meet.
            if (_First == _Last)
                break;
            SwapBytes(_First, _Last);
            ++_First;
        }
    }

    internal unsafe static int DiffIterators(std.ByteIterator* _this, std.ByteIterator* _Right)
    {
        // Same precondition as equality: _this is live and both iterators come from one container.
        if (!IsIteratorValid((std._Iterator_base_aux*)_this) || !AreIteratorsEqual((std._Iterator_base_aux*)_this, (std._Iterator_base_aux*)_Right))
            _invalid_parameter_noinfo();
        // For byte iterators the byte distance is the element count; the sign follows _this -
        // _Right.
        return *(int*)((byte*)_this + 4) - *(int*)((byte*)_Right + 4);
    }

    internal unsafe static byte* InsertBytes(std.ByteVector* _this, std.StringIterator _First, std.StringIterator _Last, byte* _Ptr)
    {
        // Copies a string-iterator range into raw storage at _Ptr and returns the end of the copy.
        return CopyBytesUninitialized(_First, _Last, _Ptr, (std.ByteAllocator*)((byte*)_this + 8));
    }

    internal unsafe static byte* CopyBytesRange(byte* _First, byte* _Last, byte* _Dest, std.ByteAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        // Same as CopyBytesForward but with an unsigned count.
        uint _Count = (uint)(int)(_Last - _First);
        byte* _End = _Dest + (int)_Count;
        if (_Count > 0u)
            memmove_s(_Dest, _Count, _First, _Count);
        return _End;
    }

    internal unsafe static void FillByteRange(byte* _First, uint _Count, byte* _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        // Writes _Count copies of *_Val; a count of 0 writes nothing.
        for (; 0u < _Count; --_Count, ++_First)
            *_First = *_Val;
    }

    internal unsafe static void SwapBytes(byte* _Left, byte* _Right)
    {
        SwapByteValues(_Left, _Right);
    }

    internal unsafe static void SwapByteValues(byte* _Left, byte* _Right)
    {
        // A byte is not swapped with itself, since the result would be unchanged.
        if (_Left != _Right)
        {
            byte _Tmp = *_Left;
            *_Left = *_Right;
            *_Right = _Tmp;
        }
    }

    internal unsafe static int CompareSecureIterators(std.StringIteratorBase* _this, std.StringIteratorBase* _Right)
    {
        // A first word of -4 skips the validity and same-container checks; otherwise both must
        // pass.
        if (*(int*)_this != -4)
        {
            if (!IsSecureIteratorValid((std._Iterator_base_secure*)_this) || !AreSameIterator((std._Iterator_base_secure*)_this, (std._Iterator_base_secure*)_Right))
                _invalid_parameter_noinfo();
        }
        // Returns the raw difference, in bytes, of the element pointers held at offset 4.
        return *(int*)((byte*)_this + 4) - *(int*)((byte*)_Right + 4);
    }

    internal unsafe static std._Nonscalar_ptr_iterator_tag MakeNonscalarByteTag(std.StringIterator* __unnamed001, byte** __unnamed002)
    {
        std._Nonscalar_ptr_iterator_tag _Tag = default(std._Nonscalar_ptr_iterator_tag);
        return _Tag;
    }

    internal unsafe static void ConstructByte(std.ByteAllocator* _this, byte* _Ptr, byte* _Val)
    {
        ConstructByteValue(_Ptr, _Val);
    }

    internal unsafe static void DestroyByte(std.ByteAllocator* _this, byte* _Ptr)
    {
        DestroyByteValue(_Ptr);
    }

    internal unsafe static void ConstructByteValue(byte* _Ptr, byte* _Val)
    {
        // Placement construction of one byte at _Ptr; the value is copied only when a non-null
        // place comes back.
        byte* _Place = (byte*)@new(1u, (void*)_Ptr);
        if (_Place != null)
            *_Place = *_Val;
    }

    /// <summary>
    /// Destroying a byte does nothing.
    /// </summary>
    internal unsafe static void DestroyByteValue(byte* _Ptr)
    {
    }

    internal unsafe static uint GetWorkerThreadId(CDeviceOfflineEvent* _this)
    {
        // Reads the id of the worker thread held by the thread pointer at offset 36; that holder
        // must contain a thread object.
        return GetThreadIdField(GetThreadPointer((std.ThreadPointer*)((byte*)_this + 36)));
    }

    internal unsafe static void StartNativeEvent(CDeviceOfflineEvent* _this, void* hPortDevice)
    {
        // The byte at offset 40 marks the native event as started, so a second start is ignored;
        // the flag is set only after the native start returns.
        if (*((byte*)_this + 40) != 0)
            return;
        StartNativeOfflineEvent((CNativeDeviceOfflineEvent*)((byte*)_this + 48), hPortDevice);
        *((byte*)_this + 40) = 1;
    }

    internal unsafe static void StopNativeEvent(CDeviceOfflineEvent* _this)
    {
        // Stopping an event that was never started, or is already stopped, does nothing; the flag
        // is cleared after the native stop.
        if (*((byte*)_this + 40) == 0)
            return;
        StopNativeOfflineEvent((CNativeDeviceOfflineEvent*)((byte*)_this + 48));
        *((byte*)_this + 40) = 0;
    }

    internal unsafe static void ResetNativeFlag(CDeviceOfflineEvent* _this)
    {
        // Offset 41 is a separate flag; the native reset runs only while it is set and then clears
        // it, so repeat calls do nothing.
        if (*((byte*)_this + 41) == 0)
            return;
        ResetNativeOfflineEvent((CNativeDeviceOfflineEvent*)((byte*)_this + 48));
        *((byte*)_this + 41) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDeviceOffline(CDeviceOfflineEvent* _this)
    {
        return QueryDeviceOffline(_this);
    }

    internal unsafe static void NotifyOffline(CDeviceOfflineEvent* _this)
    {
        // Forwards with false as the second argument.
        SignalDeviceOffline(_this, false);
    }

    internal unsafe static std.OfflineCallbackIterator* BeginCallbacks(std.OfflineCallbackVector* _this, std.OfflineCallbackIterator* result)
    {
        // Callback vectors use the same container offsets; here the elements are 4-byte callback
        // pointers.
        InitCallbackVector(result, (IDeviceOfflineCallback**)*(int*)((byte*)_this + 12), (std._Container_base_aux*)_this);
        return result;
    }

    internal unsafe static std.OfflineCallbackIterator* EndCallbacks(std.OfflineCallbackVector* _this, std.OfflineCallbackIterator* result)
    {
        InitCallbackVector(result, (IDeviceOfflineCallback**)*(int*)((byte*)_this + 16), (std._Container_base_aux*)_this);
        return result;
    }

    internal unsafe static uint GetCallbackCount(std.OfflineCallbackVector* _this)
    {
        // The byte span shifted right by 2 is the element count; for example, 12 bytes give 3
        // callbacks.
        return (uint)((*(int*)((byte*)_this + 16) - *(int*)((byte*)_this + 12)) >> 2);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsCallbackListEmpty(std.OfflineCallbackVector* _this)
    {
        // Empty when first equals last, which includes a vector with no buffer, where both are 0.
        return GetCallbackCount(_this) == 0u;
    }

    internal unsafe static TLClass.CLock* GetLockPointer(std.LockPointer* _this)
    {
        return GetLockValue(_this);
    }

    /// <summary>
    /// Stores the pointer without deleting what the holder held before; SetEventPointer is the form
    /// that deletes it.
    /// </summary>
    internal unsafe static std.VxEventPointer* AssignEventPointer(std.VxEventPointer* _this, TLClass.CVxEvent* _Ptr)
    {
        *(int*)_this = (int)_Ptr;
        return _this;
    }

    internal unsafe static void ReleaseEventPointer(std.VxEventPointer* _this)
    {
        // The holder owns the event, so a non-null one is destroyed and freed; the field itself
        // keeps its old value.
        TLClass.CVxEvent* _Event = (TLClass.CVxEvent*)*(int*)_this;
        if (_Event != null)
            DeleteEvent(_Event, 1u);
    }

    /// <summary>
    /// Like AssignEventPointer, this overwrites the holder without deleting the previous thread.
    /// </summary>
    internal unsafe static std.ThreadPointer* AssignThreadPointer(std.ThreadPointer* _this, TLClass.CVxThread* _Ptr)
    {
        *(int*)_this = (int)_Ptr;
        return _this;
    }

    internal unsafe static void ReleaseThreadPointer(std.ThreadPointer* _this)
    {
        // Deleting the thread waits for it to finish before freeing it.
        TLClass.CVxThread* _Thread = (TLClass.CVxThread*)*(int*)_this;
        if (_Thread != null)
            DeleteThread(_Thread, 1u);
    }

    internal unsafe static TLClass.CVxThread* GetThreadPointer(std.ThreadPointer* _this)
    {
        return GetThreadValue(_this);
    }

    internal unsafe static std.OfflineCallbackIterator* ClearCallbackVector(std.OfflineCallbackIterator* _this)
    {
        // Clears both the container link and the element pointer at offset 4.
        ResetCallbackVector((std.OfflineCallbackConstIterator*)_this);
        return _this;
    }

    internal unsafe static IDeviceOfflineCallback** GetCallbackBegin(std.OfflineCallbackIterator* _this)
    {
        // A checked dereference: the position must lie before last.
        return GetCallbackIterator((std.OfflineCallbackConstIterator*)_this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsCallbackNotEqual(std.OfflineCallbackConstIterator* _this, std.OfflineCallbackConstIterator* _Right)
    {
        return !IsCallbackEqual(_this, _Right);
    }

    internal unsafe static void ResetCallbackTag(std.afq* _this)
    {
        nwu((std.afr*)_this);
    }

    internal unsafe static void* DeleteEvent(TLClass.CVxEvent* _this, uint _Flags)
    {
        // Destruction always runs, and bit 0 of _Flags also frees the memory, after which the
        // returned pointer must not be used.
        DestructVxEvent(_this);
        if ((_Flags & 1u) != 0u)
            delete((void*)_this);
        return _this;
    }

    internal unsafe static void* DeleteThread(TLClass.CVxThread* _this, uint _Flags)
    {
        // ReleaseThread waits for the thread to exit, so this call can block for as long as the
        // thread runs.
        ReleaseThread(_this);
        if ((_Flags & 1u) != 0u)
            delete((void*)_this);
        return _this;
    }

    internal unsafe static uint GetCallbackSize(std.OfflineCallbackVector* _this)
    {
        // Capacity in elements is (end of storage - first) / 4, or 0 with no buffer.
        if (*(int*)((byte*)_this + 12) != 0)
            return (uint)((*(int*)((byte*)_this + 20) - *(int*)((byte*)_this + 12)) >> 2);
        else
            return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ReserveCallbacks(std.OfflineCallbackVector* _this, uint _Capacity)
    {
        *(int*)((byte*)_this + 12) = 0;
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        // All three pointers are zeroed first, so a zero capacity leaves an empty vector with no
        // buffer and returns false.
        if (_Capacity == 0u)
            return false;
        // A request above the allocator's maximum throws a length error and leaves the pointers at
        // 0.
        if (GetAllocatorCapacity(_this) < _Capacity)
        {
            ThrowOfflineCallbackVectorLengthError();
        }
        else
        {
            *(int*)((byte*)_this + 12) = (int)AllocateCallbacks((std.OfflineCallbackAllocator*)((byte*)_this + 8), _Capacity);
            *(int*)((byte*)_this + 16) = *(int*)((byte*)_this + 12);
            *(int*)((byte*)_this + 20) = *(int*)((byte*)_this + 12) + (int)_Capacity * 4;
        }
        // On success, first and last both point at the new block, so the vector is empty, and end
        // of storage is first + _Capacity * 4; for example, 5 callbacks give first + 20.
        return true;
    }

    internal unsafe static void DestroyCallbackRange(std.OfflineCallbackVector* _this, IDeviceOfflineCallback** _First, IDeviceOfflineCallback** _Last)
    {
        // Passes [_First, _Last) and the allocator at offset 8 to the range destroyer.
        NoOpDestroyRange(_First, _Last, (std.OfflineCallbackAllocator*)((byte*)_this + 8));
    }

    internal unsafe static void ClearCallbacks(std.OfflineCallbackVector* _this)
    {
        // With a buffer, the elements are destroyed and the whole capacity of (end - first) / 4
        // pointers is freed; the three pointers are zeroed either way.
        if (*(int*)((byte*)_this + 12) != 0)
        {
            DestroyCallbackRange(_this, (IDeviceOfflineCallback**)*(int*)((byte*)_this + 12), (IDeviceOfflineCallback**)*(int*)((byte*)_this + 16));
            FreeCallbacks((std.OfflineCallbackAllocator*)((byte*)_this + 8), (IDeviceOfflineCallback**)*(int*)((byte*)_this + 12), (uint)((*(int*)((byte*)_this + 20) - *(int*)((byte*)_this + 12)) >> 2));
        }
        *(int*)((byte*)_this + 12) = 0;
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
    }

    internal unsafe static IDeviceOfflineCallback** ConstructCallbacks(std.OfflineCallbackVector* _this, IDeviceOfflineCallback** _Ptr, uint _Count, IDeviceOfflineCallback** _Val)
    {
        // Fills _Count slots with *_Val; the return value moves ahead by _Count pointers, which is
        // _Count * 4 bytes.
        FillCallbacksUninitialized(_Ptr, _Count, _Val, (std.OfflineCallbackAllocator*)((byte*)_this + 8));
        return _Ptr + _Count;
    }

    internal unsafe static std.OfflineCallbackAllocator* GetAllocator(std.OfflineCallbackAllocator* _this)
    {
        // Returns the allocator unchanged.
        return _this;
    }

    internal unsafe static std.OfflineCallbackAllocator* AssignAllocator(std.OfflineCallbackAllocator* _this, std.OfflineCallbackAllocator* __unnamed001)
    {
        // Returns this allocator; the source argument is not read.
        return _this;
    }

    internal unsafe static TLClass.CLock* GetLockValue(std.LockPointer* _this)
    {
        // Reads the held lock pointer from the first word with no check.
        return (TLClass.CLock*)*(int*)_this;
    }

    internal unsafe static void SetLockPointer(std.LockPointer* _this, TLClass.CLock* _Ptr)
    {
        // Storing the same pointer again changes nothing, while a different non-null old lock is
        // freed before the new one is stored, so the holder owns at most one lock.
        if ((int)_Ptr != *(int*)_this)
        {
            TLClass.CLock* _Old = (TLClass.CLock*)*(int*)_this;
            if (_Old != null)
                DeallocateLock(_Old, 1u);
        }
        *(int*)_this = (int)_Ptr;
    }

    internal unsafe static void SetEventPointer(std.VxEventPointer* _this, TLClass.CVxEvent* _Ptr)
    {
        // The same replacement rule applies to events: a different non-null old event is destroyed
        // and freed first.
        if ((int)_Ptr != *(int*)_this)
        {
            TLClass.CVxEvent* _Old = (TLClass.CVxEvent*)*(int*)_this;
            if (_Old != null)
                DeleteEvent(_Old, 1u);
        }
        *(int*)_this = (int)_Ptr;
    }

    internal unsafe static TLClass.CVxThread* GetThreadValue(std.ThreadPointer* _this)
    {
        return (TLClass.CVxThread*)*(int*)_this;
    }

    internal unsafe static void SetThreadPointer(std.ThreadPointer* _this, TLClass.CVxThread* _Ptr)
    {
        // Replacing a thread first deletes the old one, which waits for it to exit.
        if ((int)_Ptr != *(int*)_this)
        {
            TLClass.CVxThread* _Old = (TLClass.CVxThread*)*(int*)_this;
            if (_Old != null)
                DeleteThread(_Old, 1u);
        }
        *(int*)_this = (int)_Ptr;
    }

    internal unsafe static std.OfflineCallbackIterator* InitCallbackVector(std.OfflineCallbackIterator* _this, IDeviceOfflineCallback** _Ptr, std._Container_base_aux* _Pvector)
    {
        // Binds through the range-checked path, so _Ptr must lie within the vector's span.
        BindIteratorInRange((std.OfflineCallbackConstIterator*)_this, _Ptr, _Pvector);
        return _this;
    }

    /// <summary>
    /// Resets the base link, then zeroes the element pointer at offset 4.
    /// </summary>
    internal unsafe static std.OfflineCallbackConstIterator* ResetCallbackVector(std.OfflineCallbackConstIterator* _this)
    {
        ResetCallbackBase((std.OfflineCallbackIteratorBase*)_this);
        *(int*)((byte*)_this + 4) = 0;
        return _this;
    }

    internal unsafe static IDeviceOfflineCallback** GetCallbackIterator(std.OfflineCallbackConstIterator* _this)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)_this))
            _invalid_parameter_noinfo();
        // The position must be strictly before last to be dereferenced.
        if ((uint)*(int*)((byte*)_this + 4) >= (uint)*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)_this) + 16))
            _invalid_parameter_noinfo();
        return (IDeviceOfflineCallback**)*(int*)((byte*)_this + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsCallbackEqual(std.OfflineCallbackConstIterator* _this, std.OfflineCallbackConstIterator* _Right)
    {
        // Both iterators must be live and belong to one container, or the invalid-parameter
        // handler runs.
        if (!IsIteratorValid((std._Iterator_base_aux*)_this) || !AreIteratorsEqual((std._Iterator_base_aux*)_this, (std._Iterator_base_aux*)_Right))
            _invalid_parameter_noinfo();
        return *(int*)((byte*)_this + 4) == *(int*)((byte*)_Right + 4);
    }

    internal unsafe static std.OfflineCallbackIteratorBase* ResetCallbackBase(std.OfflineCallbackIteratorBase* _this)
    {
        ResetCallbackAux((std.OfflineCallbackIteratorAux*)_this);
        return _this;
    }

    internal unsafe static std.OfflineCallbackIteratorAux* ResetCallbackAux(std.OfflineCallbackIteratorAux* _this)
    {
        InitIteratorBase((std._Iterator_base_aux*)_this);
        return _this;
    }

    internal unsafe static uint GetAllocatorCapacity(std.OfflineCallbackVector* _this)
    {
        return GetMaxElementCount((std.OfflineCallbackAllocator*)((byte*)_this + 8));
    }

    internal unsafe static void FreeCallbacks(std.OfflineCallbackAllocator* _this, IDeviceOfflineCallback** _Ptr, uint __unnamed001)
    {
        // Frees the block with delete; the count is not needed.
        delete((void*)_Ptr);
    }

    internal unsafe static IDeviceOfflineCallback** AllocateCallbacks(std.OfflineCallbackAllocator* _this, uint _Count)
    {
        // Allocates _Count callback pointers with no placement hint.
        return AllocateCallbackBlock(_Count, null);
    }

    internal unsafe static std.OfflineCallbackIterator* AdvanceCallbackIterator(std.OfflineCallbackIterator* _this, int _Off)
    {
        // The offset counts elements, so each unit moves the iterator by 4 bytes.
        OffsetIterator((std.OfflineCallbackConstIterator*)_this, _Off);
        return _this;
    }

    internal unsafe static std.OfflineCallbackIterator* RetreatCallbackIterator(std.OfflineCallbackIterator* _this, int _Off)
    {
        // Retreating is advancing by the negated offset; retreating 2 moves back two callback
        // pointers, which is 8 bytes.
        return AdvanceCallbackIterator(_this, -_Off);
    }
}
