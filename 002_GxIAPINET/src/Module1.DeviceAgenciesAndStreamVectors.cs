internal unsafe partial class Module1 {

	/// <summary>
	/// Moves the 4-byte event pointer slots in [_First, _Last) into uninitialized storage at _Dest
	/// by handing them to MoveEventPointersUninitialized with _Al. The two tag parameters are not
	/// read and only decide which overload a caller reaches. The result is the slot just past the
	/// last one written.
	/// </summary>
	internal static CNewBufferEvent * * CopyBufferEventPointers(CNewBufferEvent * * _First, CNewBufferEvent * * _Last, CNewBufferEvent * * _Dest, std.BufferEventPointerAllocator *_Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
	{
		CNewBufferEvent * * _Next = MoveEventPointersUninitialized(_First, _Last, _Dest, _Al);
		return _Next;
	}
	/// <summary>
	/// Copies a block of event pointers so that the block ends at _Dest, and returns the new start.
	/// It is the backward counterpart of CopyEventPointers.
	/// </summary>
	internal static CNewBufferEvent * * MoveBackwardEventPointers(CNewBufferEvent * * _First, CNewBufferEvent * * _Last, CNewBufferEvent * * _Dest, std.random_access_iterator_tag iteratorTag, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
	{
		// Slots are 4 bytes wide, so the byte distance shifted right by 2 is the element count.
		// For _First 0x100 and _Last 0x10C the distance is 12 bytes, which gives 3 pointers.
		int _Count = (int)(((byte *)_Last - (byte *)_First) >> 2);
		// _Dest marks the end of the destination, so the block starts _Count slots before it. With
		// _Dest 0x200 and 3 pointers the target is 0x1F4, and that is also the value returned.
		CNewBufferEvent * * _Target = (CNewBufferEvent * *)((byte *)_Dest - _Count * 4);

		// memmove_s copies correctly even when source and destination overlap. An empty range
		// skips the call and returns _Dest itself.
		if (_Count > 0)
			memmove_s(_Target, (uint)(_Count * 4), _First, (uint)(_Count * 4));
		CNewBufferEvent * * return_value;
		return_value = _Target;
		return return_value;
	}
	/// <summary>
	/// Returns tag unchanged. The iterator argument is not read and serves only to select this
	/// overload by its type.
	/// </summary>
	internal static std.random_access_iterator_tag * IdentityIteratorTag(std.random_access_iterator_tag * tag, CBuffer * * * iterator)
	{
		return tag;
	}
	internal static std.random_access_iterator_tag * IdentityEventIteratorTag(std.random_access_iterator_tag * tag, CNewBufferEvent * * * iterator)
	{
		return tag;
	}
	/// <summary>
	/// Writes the 4-byte pointer value read from _Val into each of the _Count slots starting at
	/// _First. A count of 0 writes nothing.
	/// </summary>
	internal static void FillBufferPointers(CBuffer * * _First, uint _Count, CBuffer * * _Val, std._Range_checked_iterator_tag rangeTag)
	{
		while (0 < _Count)
		{
			* ((int *)_First) = * ((int *)_Val);
			_Count = _Count - 1;
			_First = (CBuffer * *)((byte *)_First + 4);
		}
	}
	/// <summary>
	/// Does the same slot-by-slot fill as FillBufferPointers, for event pointer slots.
	/// </summary>
	internal static void FillEventPointers(CNewBufferEvent * * _First, uint _Count, CNewBufferEvent * * _Val, std._Range_checked_iterator_tag rangeTag)
	{
		while (0 < _Count)
		{
			* ((int *)_First) = * ((int *)_Val);
			_Count = _Count - 1;
			_First = (CNewBufferEvent * *)((byte *)_First + 4);
		}
	}
	/// <summary>
	/// Copies [_First, _Last) to _Dest with memmove_s and returns the slot after the last copied
	/// pointer. The allocator and the tags are not used.
	/// </summary>
	internal static CBuffer * * CopyBufferPointers(CBuffer * * _First, CBuffer * * _Last, CBuffer * * _Dest, std.BufferPointerAllocator *allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
	{
		uint _Count = (uint)(int)(((byte *)_Last - (byte *)_First) >> 2);
		CBuffer * * return_value;
		// The end is computed from the count before copying. For 3 pointers and _Dest 0x300 it is
		// 0x30C, and for an empty range it is _Dest itself.
		CBuffer * * _End = (CBuffer * *)((byte *)_Dest + (int)(_Count * 4));

		if (_Count > 0)
			memmove_s(_Dest, _Count * 4, _First, _Count * 4);
		return_value = _End;
		return return_value;
	}
	/// <summary>
	/// Uses the same count, copy and end arithmetic as CopyBufferPointers, applied to event pointer
	/// slots.
	/// </summary>
	internal static CNewBufferEvent * * CopyEventPointers(CNewBufferEvent * * _First, CNewBufferEvent * * _Last, CNewBufferEvent * * _Dest, std.BufferEventPointerAllocator *allocator, std._Scalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
	{
		uint _Count = (uint)(int)(((byte *)_Last - (byte *)_First) >> 2);
		CNewBufferEvent * * return_value;
		CNewBufferEvent * * _End = (CNewBufferEvent * *)((byte *)_Dest + (int)(_Count * 4));

		if (_Count > 0)
			memmove_s(_Dest, _Count * 4, _First, _Count * 4);
		return_value = _End;
		return return_value;
	}
	internal static void ReleaseAnyPointers(boost.detail.sp_any_pointer first, boost.detail.sp_any_pointer p, boost.detail.sp_any_pointer px)
	{
	}
	/// <summary>
	/// Hands the IDevice pointer to ReleaseGcObject viewed as a CGcObject, with no address
	/// adjustment.
	/// </summary>
	internal static void ReleaseDeviceGcObject(IDevice *d)
	{
		ReleaseGcObject((CGcObject *) d);
	}
	/// <summary>
	/// Returns the address 48 bytes into the event object, not a value read from there. The result
	/// points at a member embedded in self and is only usable while self is.
	/// </summary>
	internal static CNativeDeviceOfflineEvent * GetNativeOfflineEvent(CDeviceOfflineEvent * self)
	{
		return (CNativeDeviceOfflineEvent *)((byte *)self + 48);
	}
	/// <summary>
	/// The result comes from IsThreadRunning applied to the thread pointer member 36 bytes into
	/// self, so it reports that thread's state.
	/// </summary>
	internal static bool IsOfflineEventSignaled(CDeviceOfflineEvent * self)
	{
		return IsThreadRunning(GetThreadPointer((std.ThreadPointer *)((byte *)self + 36)));
	}
	/// <summary>
	/// Passes the address of the holder embedded 588 bytes into the device to the GetFeatureControl
	/// overload that takes a FeatureControlHolder. GetFeatureControlFromVector calls that same
	/// overload.
	/// </summary>
	internal static IFeatureControl * GetFeatureControl(CDevice * self)
	{
		return GetFeatureControl((std.FeatureControlHolder *)((byte *)self + 588));
	}
	/// <summary>
	/// Two separate analyzer members, at offsets 8 and 548, each yield their own node map. The
	/// caller picks one by choosing the method.
	/// </summary>
	internal static GenApi_3_0.CNodeMapRef * GetNodeMapAtOffset8(CDevice * self)
	{
		return GetNodeMap((CXMLAnalyzer *)((byte *)self + 8));
	}
	internal static GenApi_3_0.CNodeMapRef * GetNodeMapAtOffset548(CDevice * self)
	{
		return GetNodeMap((CXMLAnalyzer *)((byte *)self + 548));
	}
	/// <summary>
	/// Reads the 32-bit value at offset 480 of the device as it is, with no conversion.
	/// </summary>
	internal static int GetStatusAt480(CDevice * self)
	{
		return * ((int *)((byte *)self + 480));
	}
	/// <summary>
	/// The slot at 112 is read as a 32-bit integer and turned into a pointer. This, like every
	/// offset in this file, assumes 4-byte pointers.
	/// </summary>
	internal static void * GetHandleAt112(CDevice * self)
	{
		return (void *) * ((int *)((byte *)self + 112));
	}
	internal static void * GetHandleAt116(CDevice * self)
	{
		return (void *) * ((int *)((byte *)self + 116));
	}
	/// <summary>
	/// Unlike the embedded members above, offset 4 holds a pointer, which is read and returned.
	/// </summary>
	internal static CGenTLLib * GetGenTLLibrary(CDevice * self)
	{
		return * ((CGenTLLib * *)((byte *)self + 4));
	}
	/// <summary>
	/// Reads the event pointer from the holder at offset 484 and then adds 48 through
	/// GetNativeOfflineEvent. There is no null check, so the holder must already hold an event.
	/// </summary>
	internal static CNativeDeviceOfflineEvent * GetDeviceOfflineEvent(CDevice * self)
	{
		return GetNativeOfflineEvent(GetOfflineEventPtr((std.OfflineEventPointer *)((byte *)self + 484)));
	}
	/// <summary>
	/// Destroys only the shared count that sits 4 bytes into the handle. The object pointer in the
	/// first 4 bytes is left as it is.
	/// </summary>
	internal static void ReleaseSharedCount(boost.CInterfaceHandle * p)
	{
		DestroySharedCount((boost.detail.shared_count *)((byte *)p + 4));
	}
	/// <summary>
	/// Tests a single byte at offset 476; any nonzero value counts as set.
	/// </summary>
	internal static bool IsDeviceFlagSet(CDevice * self)
	{
		return * ((byte *)self + 476) != 0;
	}
	/// <summary>
	/// Copies a device description into the device. The DEV_INFO block goes to offset 120, the
	/// 32-bit fields at 264 and 268 are zeroed, and the common block is copied only when one is
	/// present.
	/// </summary>
	internal static void InitializeDeviceInfo(CDevice * self, DEV_INFO *stDevInfo)
	{
		AssignDevInfo((DEV_INFO *)((byte *)self + 120), stDevInfo);
		* ((int *)((byte *)self + 264)) = 0;
		* ((int *)((byte *)self + 268)) = 0;
		// The common block is reached through a pointer stored 144 bytes into stDevInfo. When that
		// pointer is null, the region at offset 296 keeps whatever it held before.
		COMMON_DEVICE_INFO * stCommonDeviceInfo = (COMMON_DEVICE_INFO *) * ((int *)((byte *)stDevInfo + 144));
		if (null != stCommonDeviceInfo)
			CopyDeviceInfo((COMMON_DEVICE_INFO *)((byte *)self + 296), stCommonDeviceInfo);
	}
	/// <summary>
	/// Registration, HasOfflineEventPending and GetDeviceOfflineEvent all go through the same
	/// holder at offset 484. That holder must be filled before any of them is called.
	/// </summary>
	internal static void RegisterOfflineCallback(CDevice * self, void *hCallback)
	{
		RegisterOfflineEventCallback(GetOfflineEventPtr((std.OfflineEventPointer *)((byte *)self + 484)), hCallback);
	}
	internal static bool HasOfflineEventPending(CDevice * self)
	{
		return IsDeviceOffline(GetOfflineEventPtr((std.OfflineEventPointer *)((byte *)self + 484)));
	}
	/// <summary>
	/// The count read here and the close in DisposeRemoteEvent both act on the remote-event member
	/// at offset 488.
	/// </summary>
	internal static uint GetRemoteEventValue(CDevice * self)
	{
		return GetRemoteEventCount((CRemoteDeviceEvent *)((byte *)self + 488));
	}
	internal static void DisposeRemoteEvent(CDevice * self)
	{
		CloseRemoteEvent((CRemoteDeviceEvent *)((byte *)self + 488));
	}
	/// <summary>
	/// Passes the device to DestructGcObject viewed as its CGcObject base, with no address
	/// adjustment.
	/// </summary>
	internal static void ReleaseDeviceObject(CDevice * self)
	{
		DestructGcObject((CGcObject *) self);
	}
	/// <summary>
	/// Reads the 4-byte slot at offset 8 of the open agency and returns it as a handle.
	/// </summary>
	internal static void * GetOpenAgencyHandle(CDevice.CIFOpenDeviceAgency * self)
	{
		return (void *) * ((int *)((byte *)self + 8));
	}
	/// <summary>
	/// Fills the agency's three 4-byte fields in order: status at 0, device handle at 4 and library
	/// pointer at 8. It returns self so the call can be used as an expression.
	/// </summary>
	internal static CDevice.CCloseDeviceHandleAfterOpenFailure * InitCloseHandleAgency(CDevice.CCloseDeviceHandleAfterOpenFailure * self, CGenTLLib * objGenTLLib, int emStatus, void* hDevice)
	{
		* ((int *)self) = emStatus;
		* ((void * *)((byte *)self + 4)) = hDevice;
		* ((CGenTLLib * *)((byte *)self + 8)) = objGenTLLib;
		return self;
	}
	internal static IFeatureControl * GetFeatureControlFromVector(std.FeatureControlHolder * self)
	{
		return GetFeatureControl(self);
	}
	/// <summary>
	/// Stores the pointer without destroying any event already held. Use
	/// AssignOfflineEventPtrChecked when the holder may already own one.
	/// </summary>
	internal static std.OfflineEventPointer * AssignOfflineEventPtr(std.OfflineEventPointer *self, CDeviceOfflineEvent *_Ptr)
	{
		* ((CDeviceOfflineEvent * *) self) = _Ptr;
		return self;
	}
	/// <summary>
	/// Destroys and frees the held event when there is one, by passing flag 1. The old address is
	/// left in the slot, so the holder must not be read afterwards.
	/// </summary>
	internal static void ResetOfflineEventPtr(std.OfflineEventPointer * self)
	{
		CDeviceOfflineEvent *current = * ((CDeviceOfflineEvent * *) self);
		void* return_value;
		return_value= ((current != null) ? DestroyOfflineEvent(current, (uint) 1) :  null );
	}
	/// <summary>
	/// Forwards to PeekOfflineEventPtr; ownership stays with the holder.
	/// </summary>
	internal static CDeviceOfflineEvent * GetOfflineEventPtr(std.OfflineEventPointer * self)
	{
		return PeekOfflineEventPtr(self);
	}
	internal static CDeviceOfflineEvent * PeekOfflineEventPtr(std.OfflineEventPointer * self)
	{
		CDeviceOfflineEvent * return_value = * ((CDeviceOfflineEvent * *) self);
		return return_value;
	}
	/// <summary>
	/// Hands ownership to the caller. The slot is set to null before the old pointer is returned,
	/// so a later reset or checked assign will not destroy that object.
	/// </summary>
	internal static CDeviceOfflineEvent * ReleaseOfflineEventPtr(std.OfflineEventPointer * self)
	{
		CDeviceOfflineEvent * return_value;
		CDeviceOfflineEvent * current = * ((CDeviceOfflineEvent * *) self);
		* ((CDeviceOfflineEvent * *) self) = null ;
		return_value = current;
		return return_value;
	}
	/// <summary>
	/// Replaces the held event. The old one is destroyed only when it differs from _Ptr and is
	/// non-null, so storing the same pointer again, or replacing null, frees nothing.
	/// </summary>
	internal static void AssignOfflineEventPtrChecked(std.OfflineEventPointer * self, CDeviceOfflineEvent *_Ptr)
	{
		if (_Ptr != * ((CDeviceOfflineEvent * *) self))
		{
			CDeviceOfflineEvent *current = * ((CDeviceOfflineEvent * *) self);
			void* discard;
			discard = ((current != null) ? DestroyOfflineEvent(current, (uint) 1) :  null );
		}
		* ((CDeviceOfflineEvent * *) self) = _Ptr;
	}
	/// <summary>
	/// Follows the same store-without-destroy rule as AssignOfflineEventPtr, for the remote-thread
	/// agency.
	/// </summary>
	internal static std.RemoteThreadAgencyPointer * AssignRemoteThreadPtr(std.RemoteThreadAgencyPointer *self, CDevice.CStartGetRemoteDeviceEventThreadAgency *_Ptr)
	{
		* ((CDevice.CStartGetRemoteDeviceEventThreadAgency * *) self) = _Ptr;
		return self;
	}
	/// <summary>
	/// Destroys and frees the held agency if there is one, leaving the slot unchanged.
	/// </summary>
	internal static void ResetRemoteThreadPtr(std.RemoteThreadAgencyPointer * self)
	{
		CDevice.CStartGetRemoteDeviceEventThreadAgency *current = * ((CDevice.CStartGetRemoteDeviceEventThreadAgency * *) self);
		void* return_value;
		return_value= ((current != null) ? DestroyRemoteThreadAgency(current, (uint) 1) :  null );
	}
	internal static CDevice.CStartGetRemoteDeviceEventThreadAgency * GetRemoteThreadPtr(std.RemoteThreadAgencyPointer * self)
	{
		return PeekRemoteThreadPtr(self);
	}
	internal static CDevice.CStartGetRemoteDeviceEventThreadAgency * PeekRemoteThreadPtr(std.RemoteThreadAgencyPointer * self)
	{
		CDevice.CStartGetRemoteDeviceEventThreadAgency * return_value = * ((CDevice.CStartGetRemoteDeviceEventThreadAgency * *) self);
		return return_value;
	}
	/// <summary>
	/// Stores the open agency without destroying a previous one.
	/// </summary>
	internal static std.OpenAgencyPointer * AssignOpenAgencyPtr(std.OpenAgencyPointer *self, CDevice.CIFOpenDeviceAgency *_Ptr)
	{
		* ((CDevice.CIFOpenDeviceAgency * *) self) = _Ptr;
		return self;
	}
	/// <summary>
	/// Destroys and frees the held open agency if any; the slot keeps the old address.
	/// </summary>
	internal static void ResetOpenAgencyPtr(std.OpenAgencyPointer * self)
	{
		CDevice.CIFOpenDeviceAgency *current = * ((CDevice.CIFOpenDeviceAgency * *) self);
		void* return_value;
		return_value= ((current != null) ? DestroyOpenAgency(current, (uint) 1) :  null );
	}
	internal static CDevice.CIFOpenDeviceAgency * GetOpenAgencyPtr(std.OpenAgencyPointer * self)
	{
		return PeekOpenAgencyPtr(self);
	}
	/// <summary>
	/// Returns the object pointer in the first 4 bytes of the handle without touching its count.
	/// </summary>
	internal static CInterface * GetInterfacePtr(boost.CInterfaceHandle * self)
	{
		return * ((CInterface * *) self);
	}
	/// <summary>
	/// Stores the list agency without destroying a previous one.
	/// </summary>
	internal static std.UpdateListAgencyPointer * AssignUpdateListPtr(std.UpdateListAgencyPointer *self, CDevice.CUpdateDSListAgency *_Ptr)
	{
		* ((CDevice.CUpdateDSListAgency * *) self) = _Ptr;
		return self;
	}
	/// <summary>
	/// Destroys and frees the held list agency if any, leaving the slot unchanged.
	/// </summary>
	internal static void ResetUpdateListPtr(std.UpdateListAgencyPointer * self)
	{
		CDevice.CUpdateDSListAgency *current = * ((CDevice.CUpdateDSListAgency * *) self);
		void* return_value;
		return_value= ((current != null) ? DestroyUpdateListAgency(current, (uint) 1) :  null );
	}
	internal static CDevice.CUpdateDSListAgency * GetUpdateListPtr(std.UpdateListAgencyPointer * self)
	{
		return PeekUpdateListPtr(self);
	}
	/// <summary>
	/// Stores the offline-register agency without destroying a previous one.
	/// </summary>
	internal static std.OfflineRegisterAgencyPointer * AssignOfflineRegisterPtr(std.OfflineRegisterAgencyPointer *self, CDevice.CRegisterDeviceOfflineEventAgency *_Ptr)
	{
		* ((CDevice.CRegisterDeviceOfflineEventAgency * *) self) = _Ptr;
		return self;
	}
	/// <summary>
	/// Destroys and frees the held offline-register agency if any; the slot is not cleared.
	/// </summary>
	internal static void ResetOfflineRegisterPtr(std.OfflineRegisterAgencyPointer * self)
	{
		CDevice.CRegisterDeviceOfflineEventAgency *current = * ((CDevice.CRegisterDeviceOfflineEventAgency * *) self);
		void* return_value;
		return_value= ((current != null) ? DestroyOfflineRegisterAgency(current, (uint) 1) :  null );
	}
	internal static CDevice.CRegisterDeviceOfflineEventAgency * GetOfflineRegisterPtr(std.OfflineRegisterAgencyPointer * self)
	{
		return PeekOfflineRegisterPtr(self);
	}
	internal static CDevice.CRegisterDeviceOfflineEventAgency * PeekOfflineRegisterPtr(std.OfflineRegisterAgencyPointer * self)
	{
		return * ((CDevice.CRegisterDeviceOfflineEventAgency * *) self);
	}
	/// <summary>
	/// Always runs DestructOfflineEvent, then frees the memory only when bit 0 of flags is set.
	/// Flags 1 destroys and frees; flags 0 only destroys. The same address is returned either way
	/// and must not be dereferenced after a free.
	/// </summary>
	internal static void * DestroyOfflineEvent(CDeviceOfflineEvent * self, uint flags)
	{
		DestructOfflineEvent(self);
		if((flags & (uint) 1) != 0)
			delete((void*) self);
		void* return_value;
		return_value = self;
		return return_value;
	}
	/// <summary>
	/// Uses the destroy-then-optionally-free rule of DestroyOfflineEvent, here with
	/// DestructRemoteThreadAgency.
	/// </summary>
	internal static void * DestroyRemoteThreadAgency(CDevice.CStartGetRemoteDeviceEventThreadAgency *self, uint flags)
	{
		DestructRemoteThreadAgency(self);
		if((flags & (uint) 1) != 0)
			delete((void*) self);
		void* return_value;
		return_value = self;
		return return_value;
	}
	/// <summary>
	/// Uses the same flag rule, here with DestructOpenAgency.
	/// </summary>
	internal static void * DestroyOpenAgency(CDevice.CIFOpenDeviceAgency *self, uint flags)
	{
		DestructOpenAgency(self);
		if((flags & (uint) 1) != 0)
			delete((void*) self);
		void* return_value;
		return_value = self;
		return return_value;
	}
	/// <summary>
	/// Uses the same flag rule, here with DestructUpdateListAgency.
	/// </summary>
	internal static void * DestroyUpdateListAgency(CDevice.CUpdateDSListAgency *self, uint flags)
	{
		DestructUpdateListAgency(self);
		if((flags & (uint) 1) != 0)
			delete((void*) self);
		void* return_value;
		return_value = self;
		return return_value;
	}
	/// <summary>
	/// Uses the same flag rule, here with DestructOfflineRegisterAgency.
	/// </summary>
	internal static void * DestroyOfflineRegisterAgency(CDevice.CRegisterDeviceOfflineEventAgency *self, uint flags)
	{
		DestructOfflineRegisterAgency(self);
		if((flags & (uint) 1) != 0)
			delete((void*) self);
		void* return_value;
		return_value = self;
		return return_value;
	}
	/// <summary>
	/// The old remote-thread agency is destroyed only when it is non-null and differs from _Ptr;
	/// then _Ptr is stored.
	/// </summary>
	internal static void AssignRemoteThreadPtrChecked(std.RemoteThreadAgencyPointer * self, CDevice.CStartGetRemoteDeviceEventThreadAgency *_Ptr)
	{
		if (_Ptr != * ((CDevice.CStartGetRemoteDeviceEventThreadAgency * *) self))
		{
			CDevice.CStartGetRemoteDeviceEventThreadAgency *current = * ((CDevice.CStartGetRemoteDeviceEventThreadAgency * *) self);
			void* discard;
			discard = ((current != null) ? DestroyRemoteThreadAgency(current, (uint) 1) :  null );
		}
		* ((CDevice.CStartGetRemoteDeviceEventThreadAgency * *) self) = _Ptr;
	}
	internal static CDevice.CIFOpenDeviceAgency * PeekOpenAgencyPtr(std.OpenAgencyPointer * self)
	{
		return * ((CDevice.CIFOpenDeviceAgency * *) self);
	}
	internal static CDevice.CUpdateDSListAgency * PeekUpdateListPtr(std.UpdateListAgencyPointer * self)
	{
		return * ((CDevice.CUpdateDSListAgency * *) self);
	}
	/// <summary>
	/// Builds an iterator at the first element, taken from the begin pointer at offset 12, and ties
	/// it to this vector. It writes the iterator into _Pnext and returns _Pnext.
	/// </summary>
	internal static std.PointerIteratorBase2 * GetVectorRange(std.PointerVector2 * self, std.PointerIteratorBase2 *_Pnext)
	{
		std.PointerIteratorBase2 *return_value;
		InitPointerIteratorOnVector(_Pnext, (boost.DataStreamHandle *) * ((int *)((byte *)self + 12)), (std._Container_base_aux *)self);
		return_value = _Pnext;
		return return_value;
	}
	/// <summary>
	/// Does the same as GetVectorRange but starts at the end pointer at offset 16, the
	/// one-past-last position.
	/// </summary>
	internal static std.PointerIteratorBase2 * GetVectorEnd(std.PointerVector2 * self, std.PointerIteratorBase2 *_Pnext)
	{
		std.PointerIteratorBase2 *return_value;
		InitPointerIteratorOnVector(_Pnext, (boost.DataStreamHandle *) * ((int *)((byte *)self + 16)), (std._Container_base_aux *)self);
		return_value = _Pnext;
		return return_value;
	}
	/// <summary>
	/// Clears the three pointer fields at offsets 12, 16 and 20 first. A zero capacity therefore
	/// leaves a vector with no storage and returns false.
	/// </summary>
	internal static bool ReserveVector(std.PointerVector2 * self, uint _Capacity)
	{
		* ((int *)((byte *)self + 12)) = 0;
		* ((int *)((byte *)self + 16)) = 0;
		* ((int *)((byte *)self + 20)) = 0;
		bool return_value;
		if (_Capacity == 0)
		{
			return_value = false ;
		}
		else
		{
			// Requests larger than GetVectorCapacity go to ThrowDataStreamVectorLengthError instead of allocating, so the byte
			// size computed below cannot overflow 32 bits.
			if (GetVectorCapacity(self) < _Capacity)
			{
				ThrowDataStreamVectorLengthError();
			}
			else
			{
				* ((int *)((byte *)self + 12)) = (int)AllocateBuffer((std.PointerAllocator2 *)((byte *)self + 8), _Capacity);
				* ((int *)((byte *)self + 16)) = * ((int *)((byte *)self + 12));
				* ((int *)((byte *)self + 20)) = * ((int *)((byte *)self + 12)) + (int)_Capacity * 8;
			}
			// After allocation, begin and end both hold the block start, and the limit at offset
			// 20 lies _Capacity 8-byte elements further on. For _Capacity 3 and a block at 0x4000
			// the limit is 0x4018, and true is returned.
			return_value = true ;
		}
		return return_value;
	}
	/// <summary>
	/// Ignores al and returns self, so assigning an allocator copies nothing.
	/// </summary>
	internal static std.PointerAllocator2 * AssignAllocator(std.PointerAllocator2 *self, std.PointerAllocator2 *al)
	{
		return self;
	}
	/// <summary>
	/// The old offline-register agency is destroyed only when it is non-null and differs from _Ptr;
	/// _Ptr is stored in every case.
	/// </summary>
	internal static void AssignOfflineRegisterPtrChecked(std.OfflineRegisterAgencyPointer * self, CDevice.CRegisterDeviceOfflineEventAgency *_Ptr)
	{
		if (_Ptr != * ((CDevice.CRegisterDeviceOfflineEventAgency * *) self))
		{
			CDevice.CRegisterDeviceOfflineEventAgency *current = * ((CDevice.CRegisterDeviceOfflineEventAgency * *) self);
			void* discard;
			discard = ((current != null) ? DestroyOfflineRegisterAgency(current, (uint) 1) :  null );
		}
		* ((CDevice.CRegisterDeviceOfflineEventAgency * *) self) = _Ptr;
	}
	/// <summary>
	/// The limit comes from the allocator embedded at offset 8, through GetMaxSize.
	/// </summary>
	internal static uint GetVectorCapacity(std.PointerVector2 * self)
	{
		return GetMaxSize((std.PointerAllocator2 *)((byte *)self + 8));
	}
	/// <summary>
	/// Gets room for _Count handles from AllocateDataStreamHandleBlock; the allocator object itself
	/// is not read.
	/// </summary>
	internal static boost.DataStreamHandle * AllocateBuffer(std.PointerAllocator2 * self, uint _Count)
	{
		return AllocateDataStreamHandleBlock(_Count, null);
	}
	internal static uint GetMaxSize(std.PointerAllocator2 * self)
	{
		uint _Max = 536870911;
		uint _Ideal;
		// The constant is positive, so the ternary always picks it. 536870911 handles of 8 bytes
		// take 4294967288 bytes, the largest multiple of 8 below 2^32, which keeps the byte sizes
		// in ReserveVector within 32 bits.
		_Ideal = (0 < _Max ? _Max : 1);
		uint return_value = _Ideal;
		return return_value;
	}
	/// <summary>
	/// Copies an iterator range into uninitialized storage at _Ptr, using the allocator at offset
	/// 8. It returns the slot after the last copy.
	/// </summary>
	internal static boost.DataStreamHandle * CopyRangeToBuffer(std.PointerVector2 * self, std.PointerIteratorBase2 _First, std.PointerIteratorBase2 _Last, boost.DataStreamHandle *_Ptr)
	{
		boost.DataStreamHandle * return_value = CopyDataStreamHandlesUninitialized(_First, _Last, _Ptr, (std.PointerAllocator2 *)((byte *)self + 8));
		return return_value;
	}
	internal static std.AllocatorBase2 * ReturnAllocator(std.AllocatorBase2 *self, std.PointerAllocator2 *_al)
	{
		return self;
	}
	/// <summary>
	/// Counts elements as the distance from begin (offset 12) to end (offset 16) in 8-byte units.
	/// Going from 0x4000 to 0x4010 is 16 bytes, which is 2 elements.
	/// </summary>
	internal static uint GetVectorCount(std.ManagedList * self)
	{
		return (uint)(* ((int *)((byte *)self + 16)) - * ((int *)((byte *)self + 12)) >> 3);
	}
	/// <summary>
	/// Stores _Right without destroying anything previously held.
	/// </summary>
	internal static std.RemoteThreadAgencyPointerRef * AssignRemoteThreadRight(std.RemoteThreadAgencyPointerRef *self, CDevice.CStartGetRemoteDeviceEventThreadAgency *_Right)
	{
		* ((CDevice.CStartGetRemoteDeviceEventThreadAgency * *) self) = _Right;
		return self;
	}
	/// <summary>
	/// Stores _Right without destroying anything previously held.
	/// </summary>
	internal static std.OfflineRegisterAgencyPointerRef * AssignOfflineRegisterRight(std.OfflineRegisterAgencyPointerRef *self, CDevice.CRegisterDeviceOfflineEventAgency *_Right)
	{
		* ((CDevice.CRegisterDeviceOfflineEventAgency * *) self) = _Right;
		return self;
	}
	/// <summary>
	/// Builds an iterator at the list's begin pointer (offset 12) through SetIteratorPointer, which
	/// checks the range.
	/// </summary>
	internal static std.ListCursor * GetVectorRangeView(std.ManagedList * self, std.ListCursor *_Pnext)
	{
		std.ListCursor *return_value;
		SetIteratorPointer(_Pnext, (boost.Handle *) * ((int *)((byte *)self + 12)), (std._Container_base_aux *)self);
		return_value = _Pnext;
		return return_value;
	}
	/// <summary>
	/// Measures from begin (offset 12) to the limit at offset 20, not to the end at 16, in 8-byte
	/// units. It reports 0 when no block is allocated. After ReserveVector(3) it returns 3 even
	/// with no elements stored.
	/// </summary>
	internal static uint GetVectorSize(std.PointerVector2 * self)
	{
		int size;
		if (* ((int *)((byte *)self + 12)) == 0)
			size = 0;
		else
			size = * ((int *)((byte *)self + 20)) - * ((int *)((byte *)self + 12)) >> 3;
		return (uint)size;
	}
	/// <summary>
	/// Builds an iterator at the end pointer, offset 16.
	/// </summary>
	internal static std.PointerVectorIterator * GetListEnd(std.PointerVector2 * self, std.PointerVectorIterator *_Pnext)
	{
		std.PointerVectorIterator *return_value;
		InitPointerIterator(_Pnext, (boost.DataStreamHandle *) * ((int *)((byte *)self + 16)), (std._Container_base_aux *)self);
		return_value = _Pnext;
		return return_value;
	}
	/// <summary>
	/// Constructs _Count copies of *_Val in uninitialized storage at _Ptr and returns the slot
	/// after the last one. For _Count 2 and _Ptr 0x4000 that is 0x4010.
	/// </summary>
	internal static boost.DataStreamHandle * FillRangeValues(std.PointerVector2 * self, boost.DataStreamHandle *_Ptr, uint _Count, boost.DataStreamHandle *_Val)
	{
		FillDataStreamHandlesUninitialized(_Ptr, _Count, _Val, (std.PointerAllocator2 *)((byte *)self + 8));
		boost.DataStreamHandle * return_value = (boost.DataStreamHandle *)((byte *)_Ptr + (int)(_Count * 8));
		return return_value;
	}
	internal static std.PointerAllocator2 * InitAllocator(std.PointerAllocator2 *self)
	{
		return self;
	}
	/// <summary>
	/// Requires a valid iterator that lies strictly before its container's end (offset 16). The end
	/// position can therefore never be dereferenced here. Failures go to _invalid_parameter_noinfo.
	/// </summary>
	internal static boost.Handle * GetCheckedIteratorValue(std.ListCursor * self)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(* ((int *)((byte *)self + 4))) >= (uint)(* ((int *)((byte *)GetIteratorContainer((std._Iterator_base_aux*)self) + 16))))
		{
			_invalid_parameter_noinfo();
		}
		boost.Handle * return_value;
		return_value = (boost.Handle *) * ((int *)((byte *)self + 4));
		return return_value;
	}
	/// <summary>
	/// Both iterators must pass the validity check and AreIteratorsEqual before subtracting. The
	/// byte gap is shifted by 3 as a signed int, so 0x4018 minus 0x4008 gives 2 and the reverse
	/// gives -2.
	/// </summary>
	internal static int IteratorDifference(std.PointerIteratorBase2 * self, std.PointerIteratorBase2 *_Right)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self) || !AreIteratorsEqual((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int return_value;
		return_value = * ((int *)((byte *)self + 4)) - * ((int *)((byte *)_Right + 4)) >> 3;
		return return_value;
	}
	/// <summary>
	/// Resets the iterator base, then requires a non-null container with begin &lt;= _Ptr &lt;=
	/// end, using unsigned compares on offsets 12 and 16. _Ptr equal to end is accepted as the
	/// past-the-end position. Only then is the iterator attached and the address stored at offset
	/// 4.
	/// </summary>
	internal static std.ListCursor * SetIteratorPointer(std.ListCursor *self, boost.Handle *_Ptr, std._Container_base_aux *_Pvector)
	{
		IncrementIteratorBase((std.ListCursorBase *)self);
		if (null == _Pvector || (uint)(* ((int *)((byte *)_Pvector + 12))) > (uint)_Ptr || !((uint)_Ptr <= (uint)(* ((int *)((byte *)_Pvector + 16)))))
		{
			_invalid_parameter_noinfo();
		}
		AttachIteratorToContainer((std._Iterator_base_aux *)self, _Pvector);
		* ((int *)((byte *)self + 4)) = (int)_Ptr;
		return self;
	}
	/// <summary>
	/// Moves by _Off elements of 8 bytes, and the target must stay within [begin, end] inclusive.
	/// With begin 0x4000, end 0x4018 and the iterator at 0x4008: _Off 2 reaches 0x4018 and passes,
	/// _Off 3 gives 0x4020 and fails, and _Off -1 gives 0x4000 and passes.
	/// </summary>
	internal static std.ListCursor * AdvanceIterator(std.ListCursor * self, int _Off)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(* ((int *)((byte *)self + 4)) + _Off * 8) > (uint)(* ((int *)((byte *)GetIteratorContainer((std._Iterator_base_aux*)self) + 16))) || (uint)(* ((int *)((byte *)self + 4)) + _Off * 8) < (uint)(* ((int *)((byte *)GetIteratorContainer((std._Iterator_base_aux*)self) + 12))))
		{
			_invalid_parameter_noinfo();
		}
		* ((int *)((byte *)self + 4)) = * ((int *)((byte *)self + 4)) + _Off * 8;
		std.ListCursor * return_value;
		return_value = self;
		return return_value;
	}
	/// <summary>
	/// Only forwards to IncrementIteratorAux, which calls InitIteratorBase; no position is moved.
	/// </summary>
	internal static std.ListCursorBase * IncrementIteratorBase(std.ListCursorBase * self)
	{
		IncrementIteratorAux((std.ListCursorAux*)self);
		return self;
	}
	internal static std.ListCursorAux * IncrementIteratorAux(std.ListCursorAux * self)
	{
		InitIteratorBase((std._Iterator_base_aux*)self);
		return self;
	}
	/// <summary>
	/// Copies an iterator range into uninitialized storage at _Ptr, using the allocator at offset
	/// 8.
	/// </summary>
	internal static boost.DataStreamHandle * CopyListRange(std.PointerVector2 * self, std.PointerVectorIterator _First, std.PointerVectorIterator _Last, boost.DataStreamHandle *_Ptr)
	{
		boost.DataStreamHandle * return_value = CopyDataStreamHandlesUninitialized(_First, _Last, _Ptr, (std.PointerAllocator2 *)((byte *)self + 8));
		return return_value;
	}
	/// <summary>
	/// Copies a raw pointer range the same way, using the allocator at offset 8.
	/// </summary>
	internal static boost.DataStreamHandle * CopyRawRange(std.PointerVector2 * self, boost.DataStreamHandle *_First, boost.DataStreamHandle *_Last, boost.DataStreamHandle *_Ptr)
	{
		boost.DataStreamHandle * return_value = CopyDataStreamHandlesUninitialized(_First, _Last, _Ptr, (std.PointerAllocator2 *)((byte *)self + 8));
		return return_value;
	}
	/// <summary>
	/// Copies both halves of a shared handle. The object pointer in the first 4 bytes is copied
	/// directly, and the count 4 bytes in goes through CopySharedCount.
	/// </summary>
	internal static boost.CInterfaceHandle * AssignSharedPointer(boost.CInterfaceHandle *self, boost.CInterfaceHandle *wp)
	{
		* ((CInterface * *) self) = (* ((CInterface * *) wp));
		CopySharedCount((boost.detail.shared_count *)((byte *)self + 4), (boost.detail.shared_count *)((byte *)wp + 4));
		return self;
	}
	/// <summary>
	/// Nulls the object pointer and resets the count, leaving an empty handle.
	/// </summary>
	internal static boost.CInterfaceHandle * ResetSharedPointer(boost.CInterfaceHandle *self)
	{
		* ((CInterface * *) self) = (null );
		ResetSharedCount((boost.detail.shared_count *)((byte *)self + 4));
		return self;
	}
	/// <summary>
	/// Stores p as the object pointer but copies the count from r. The handle then shares r's count
	/// while pointing at p.
	/// </summary>
	internal static boost.CInterfaceHandle * InitSharedPointer(boost.CInterfaceHandle *self, boost.InterfaceHandle *r, CInterface *p)
	{
		* ((CInterface * *) self) = (p);
		CopySharedCount((boost.detail.shared_count *)((byte *)self + 4), (boost.detail.shared_count *)((byte *)r + 4));
		return self;
	}
	internal static boost.detail.sp_any_pointer * AnyPointerFromIndex(boost.detail.sp_any_pointer *self, boost.Handle *p)
	{
		return self;
	}
	internal static boost.detail.sp_any_pointer * AnyPointerFromStream(boost.detail.sp_any_pointer *self, CDataStream *p)
	{
		return self;
	}
	/// <summary>
	/// Unwraps a checked iterator to its raw element pointer through GetUncheckedBaseIterator,
	/// which reads offset 4.
	/// </summary>
	internal static boost.DataStreamHandle * GetUncheckedIterator(std.PointerIteratorBase2 * _It)
	{
		return GetUncheckedBaseIterator(_It, default(std._Different_checked_iterator_base_type_tag));
	}
	internal static std._Nonscalar_ptr_iterator_tag GetUncheckedIteratorTag(std.PointerIteratorBase2 * iterator, boost.DataStreamHandle **pointer)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}
	internal static boost.DataStreamHandle * GetUncheckedPointer(boost.DataStreamHandle **_It)
	{
		return GetUncheckedPointerValue(_It, default(std._Unchanged_checked_iterator_base_type_tag));
	}
	/// <summary>
	/// Assigns *_Val into each 8-byte handle in [_First, _Last) through AssignSharedHandle, not the
	/// construct call SetPointerValue uses. An empty range does nothing.
	/// </summary>
	internal static void FillPointerRange(boost.DataStreamHandle *_First, boost.DataStreamHandle *_Last, boost.DataStreamHandle *_Val)
	{
		while (_First != _Last)
		{
			AssignSharedHandle(_First, _Val);
			_First = (boost.DataStreamHandle *)((byte *)_First + 8);
		}
	}
	internal static std.random_access_iterator_tag * IdentityPointerTag(std.random_access_iterator_tag *tag, boost.DataStreamHandle **first, boost.DataStreamHandle **last)
	{
		return tag;
	}
	internal static std._Undefined_move_tag GetMoveTag(boost.DataStreamHandle **iterator)
	{
		return default(std._Undefined_move_tag);
	}
	/// <summary>
	/// Constructs a copy of *_Val at _Ptr; the allocator is not read.
	/// </summary>
	internal static void SetPointerValue(std.PointerAllocator2 *allocator, boost.DataStreamHandle *_Ptr, boost.DataStreamHandle *_Val)
	{
		ConstructDataStreamHandle(_Ptr, _Val);
	}
	/// <summary>
	/// Passes the pointer stored at offset 12 of the holder to DeleteHeldPointer.
	/// </summary>
	internal static void ReleaseSharedCountAt12(boost.detail.SharedCountHolder * self)
	{
		DeleteHeldPointer((void *) * ((int *)((byte *)self + 12)));
	}
	/// <summary>
	/// Returns null for any type query.
	/// </summary>
	internal static void * GetNullTypeInfo(boost.detail.SharedCountHolder *p, type_info * ti)
	{
		void * return_value;
		return_value = null;
		return return_value;
	}
	internal static void * GetNullPointer(boost.detail.SharedCountHolder *p)
	{
		void * return_value;
		return_value = null;
		return return_value;
	}
	internal static void ReleaseSharedBase(boost.detail.SharedCountHolder * self)
	{
		DestructCountedBase((boost.detail.sp_counted_base *)self);
	}
	internal static boost.DataStreamHandle * GetUncheckedBaseIterator(std.PointerIteratorBase2 * _It, std._Different_checked_iterator_base_type_tag checkedTag)
	{
		return GetBaseIteratorPointer(_It);
	}
	internal static boost.DataStreamHandle * GetUncheckedListIterator(std.PointerVectorIterator * _It)
	{
		return GetListBaseIterator(_It, default(std._Different_checked_iterator_base_type_tag));
	}
	/// <summary>
	/// Moves handles from [_First, _Last) into uninitialized storage at _Dest through
	/// MoveDataStreamHandlesUninitialized. The tags only select this overload.
	/// </summary>
	internal static boost.DataStreamHandle * CopyUncheckedRange(boost.DataStreamHandle *_First, boost.DataStreamHandle *_Last, boost.DataStreamHandle *_Dest, std.PointerAllocator2 *_Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
	{
		boost.DataStreamHandle * return_value = MoveDataStreamHandlesUninitialized(_First, _Last, _Dest, _Al);
		return return_value;
	}
	internal static boost.DataStreamHandle * GetUncheckedPointerValue(boost.DataStreamHandle **_It, std._Unchanged_checked_iterator_base_type_tag checkedTag)
	{
		boost.DataStreamHandle * return_value;
		return_value = * _It;
		return return_value;
	}
	/// <summary>
	/// The raw element pointer sits 4 bytes into the iterator.
	/// </summary>
	internal static boost.DataStreamHandle * GetBaseIteratorPointer(std.PointerIteratorBase2 * _It)
	{
		return (boost.DataStreamHandle *) * ((int *)((byte *)_It + 4));
	}
	internal static boost.DataStreamHandle * GetListBaseIterator(std.PointerVectorIterator * _It, std._Different_checked_iterator_base_type_tag checkedTag)
	{
		return GetListIteratorPointer(_It);
	}
	/// <summary>
	/// Walks both ranges from their ends toward the front, assigning one handle at a time. A
	/// destination overlapping the source at a higher address is therefore copied correctly. The
	/// method returns the new first destination slot. For two handles with _First 0x100, _Last
	/// 0x110 and _Dest 0x118, it assigns 0x110 from 0x108, then 0x108 from 0x100, and returns
	/// 0x108.
	/// </summary>
	internal static boost.DataStreamHandle * CopyRangeBackward(boost.DataStreamHandle *_First, boost.DataStreamHandle *_Last, boost.DataStreamHandle *_Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
	{
		while (_First != _Last)
		{
			_Last = (boost.DataStreamHandle *)((byte *)_Last - 8);
			_Dest = (boost.DataStreamHandle *)((byte *)_Dest - 8);
			AssignSharedHandle(_Dest, _Last);
		}
		boost.DataStreamHandle * return_value;
		return_value = _Dest;
		return return_value;
	}
	internal static boost.DataStreamHandle * GetListIteratorPointer(std.PointerVectorIterator * self)
	{
		return (boost.DataStreamHandle *) * ((int *)((byte *)self + 4));
	}
	/// <summary>
	/// Applies the same validity and strictly-before-end checks as GetCheckedIteratorValue, for
	/// device handles.
	/// </summary>
	internal static boost.DeviceHandle * GetCheckedStreamValue(std.EntryCursor * self)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(* ((int *)((byte *)self + 4))) >= (uint)(* ((int *)((byte *)GetIteratorContainer((std._Iterator_base_aux*)self) + 16))))
		{
			_invalid_parameter_noinfo();
		}
		boost.DeviceHandle * return_value;
		return_value = (boost.DeviceHandle *) * ((int *)((byte *)self + 4));
		return return_value;
	}
	/// <summary>
	/// Checks validity and compatibility first, then compares the element addresses stored at
	/// offset 4.
	/// </summary>
	internal static bool IsSameIterator(std.EntryCursor* self, std.EntryCursor* _Right)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self) || !AreIteratorsEqual((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		bool return_value;
		if (* ((int *)((byte *)self + 4)) == * ((int *)((byte *)_Right + 4)))
		{
			return_value = true;
		}
		else
		{
			return_value = false;
		}
		return return_value;
	}
	/// <summary>
	/// Negates IsSameIterator, so it runs the same checks.
	/// </summary>
	internal static bool IsNotSameIterator(std.EntryCursor * self, std.EntryCursor* _Right)
	{
		bool return_value;
		if (!IsSameIterator(self, _Right))
		{
			return_value = true;
		}
		else
		{
			return_value = false;
		}
		return return_value;
	}
	/// <summary>
	/// Like GetVectorSize, measures begin (offset 12) to the limit at offset 20 in 8-byte units,
	/// and reports 0 when begin is null.
	/// </summary>
	internal static uint GetStreamSize(std.EntryList * self)
	{
		int size;
		if (* ((int *)((byte *)self + 12)) == 0)
			size = 0;
		else
			size = * ((int *)((byte *)self + 20)) - * ((int *)((byte *)self + 12)) >> 3;
		return (uint)size;
	}
	/// <summary>
	/// Builds a checked iterator at begin (offset 12).
	/// </summary>
	internal static std.EntryIterator * GetStreamRangeView(std.EntryList * self, std.EntryIterator *_Pnext)
	{
		std.EntryIterator *return_value;
		SetStreamPointer(_Pnext, (boost.DeviceHandle *) * ((int *)((byte *)self + 12)), (std._Container_base_aux *)self);
		return_value = _Pnext;
		return return_value;
	}
	/// <summary>
	/// Builds a checked iterator at end (offset 16).
	/// </summary>
	internal static std.EntryIterator * GetStreamRangeViewEnd(std.EntryList * self, std.EntryIterator *_Pnext)
	{
		std.EntryIterator *return_value;
		SetStreamPointer(_Pnext, (boost.DeviceHandle *) * ((int *)((byte *)self + 16)), (std._Container_base_aux *)self);
		return_value = _Pnext;
		return return_value;
	}
	/// <summary>
	/// Constructs _Count copies of *_Val at _Ptr through the allocator at offset 8 and returns _Ptr
	/// plus _Count * 8.
	/// </summary>
	internal static boost.DeviceHandle * CopyStreamRangeValues(std.EntryList * self, boost.DeviceHandle *_Ptr, uint _Count, boost.DeviceHandle *_Val)
	{
		FillDeviceHandlesUninitialized(_Ptr, _Count, _Val, (std.EntryAllocator *)((byte *)self + 8));
		boost.DeviceHandle * return_value = (boost.DeviceHandle *)((byte *)_Ptr + (int)(_Count * 8));
		return return_value;
	}
	internal static std.EntryAllocator * IdentityStreamTag(std.EntryAllocator *self)
	{
		return self;
	}
	/// <summary>
	/// Steps forward one 8-byte element. An iterator already at or past end (offset 16) is rejected
	/// before moving, so the farthest it can reach is end.
	/// </summary>
	internal static std.EntryCursor * AdvanceStreamIterator(std.EntryCursor * self)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(* ((int *)((byte *)self + 4))) >= (uint)(* ((int *)((byte *)GetIteratorContainer((std._Iterator_base_aux*)self) + 16))))
		{
			_invalid_parameter_noinfo();
		}
		* ((int *)((byte *)self + 4)) = * ((int *)((byte *)self + 4)) + 8;
		std.EntryCursor * return_value;
		return_value = self;
		return return_value;
	}
	/// <summary>
	/// Uses the same checks and signed divide-by-8 arithmetic as IteratorDifference.
	/// </summary>
	internal static int StreamIteratorDifference(std.EntryCursor * self, std.EntryCursor* _Right)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self) || !AreIteratorsEqual((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int return_value;
		return_value = * ((int *)((byte *)self + 4)) - * ((int *)((byte *)_Right + 4)) >> 3;
		return return_value;
	}
	/// <summary>
	/// Sets up the cursor through InitEntryCursor, which receives the address and container, and
	/// returns the outer iterator.
	/// </summary>
	internal static std.EntryIterator * SetStreamPointer(std.EntryIterator *self, boost.DeviceHandle *_Ptr, std._Container_base_aux *_Pvector)
	{
		InitEntryCursor((std.EntryCursor *)self, _Ptr, _Pvector);
		return self;
	}
	internal static std.EntryIterator * AdvanceStreamView(std.EntryIterator *self, int _Off)
	{
		AdvanceStreamIteratorBy((std.EntryCursor*)self, _Off);
		return self;
	}
	/// <summary>
	/// Applies the same inclusive [begin, end] rule as AdvanceIterator, with 8-byte elements.
	/// </summary>
	internal static std.EntryCursor * AdvanceStreamIteratorBy(std.EntryCursor * self, int _Off)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(* ((int *)((byte *)self + 4)) + _Off * 8) > (uint)(* ((int *)((byte *)GetIteratorContainer((std._Iterator_base_aux*)self) + 16))) || (uint)(* ((int *)((byte *)self + 4)) + _Off * 8) < (uint)(* ((int *)((byte *)GetIteratorContainer((std._Iterator_base_aux*)self) + 12))))
		{
			_invalid_parameter_noinfo();
		}
		* ((int *)((byte *)self + 4)) = * ((int *)((byte *)self + 4)) + _Off * 8;
		std.EntryCursor * return_value;
		return_value = self;
		return return_value;
	}
	/// <summary>
	/// Copies an iterator range into uninitialized storage at _Ptr, using the allocator at offset
	/// 8.
	/// </summary>
	internal static boost.DeviceHandle * CopyStreamRange(std.EntryList * self, std.EntryIterator _First, std.EntryIterator _Last, boost.DeviceHandle *_Ptr)
	{
		boost.DeviceHandle * return_value = CopyDeviceHandlesUninitialized(_First, _Last, _Ptr, (std.EntryAllocator *)((byte *)self + 8));
		return return_value;
	}
	/// <summary>
	/// Copies a raw range the same way and returns the slot after the last copy.
	/// </summary>
	internal static boost.DeviceHandle * CopyStreamRawRange(std.EntryList * self, boost.DeviceHandle *_First, boost.DeviceHandle *_Last, boost.DeviceHandle *_Ptr)
	{
		boost.DeviceHandle * return_value = CopyDeviceHandlesUninitialized(_First, _Last, _Ptr, (std.EntryAllocator *)((byte *)self + 8));
		boost.DeviceHandle * result = return_value;
		return result;
	}
	/// <summary>
	/// Linear search that returns the first handle for which SameAddress(_First, _Val) holds, or
	/// _Last when none does. An empty range returns _First, which equals _Last.
	/// </summary>
	internal static boost.DeviceHandle * FindEqualPointer(boost.DeviceHandle *_First, boost.DeviceHandle *_Last, boost.DeviceHandle *_Val)
	{
		while (_First != _Last)
		{
			if (SameAddress(_First, _Val))
			{
				break;
			}
			_First = (boost.DeviceHandle *)((byte *)_First + 8);
		}
		boost.DeviceHandle * return_value;
		return_value = _First;
		return return_value;
	}
	/// <summary>
	/// Writes the pointer read from *_Src into the cursor through SetBaseField.
	/// </summary>
	internal static void AssignStreamValue(std.EntryCursor * _Dest, boost.DeviceHandle **_Src)
	{
		SetBaseField(_Dest, * _Src);
	}
}
