using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC;

internal partial class Module1
{

	/// <summary>
	/// Returns the pointer it was given, so a caller can reset and use the structure in one
	/// expression. Offset 0 is written after ResetBaseInfo runs, so any value the base reset leaves
	/// in the first four bytes is overwritten with zero. Bytes 97 to 119 and 128 to 135 are not
	/// written here either.
	/// </summary>
	internal unsafe static BUFFER_INFO* ResetBufferInfo(BUFFER_INFO* self)
	{
		// The base part is reset by ResetBaseInfo first, and then every field is zeroed at its own offset.
		// Offsets that are not listed, such as 44 to 63, keep their contents.
		ResetBaseInfo((BASE_INFO*)self);
		*((int*)self) = 0;
		*((int*)checked(unchecked((long)self + (long)4U))) = 0;
		*((int*)checked(unchecked((long)self + (long)8U))) = 0;
		*((int*)checked(unchecked((long)self + (long)12U))) = 0;
		*((int*)checked(unchecked((long)self + (long)16U))) = 0;
		*((int*)checked(unchecked((long)self + (long)20U))) = 0;
		*((int*)checked(unchecked((long)self + (long)24U))) = 0;
		*((int*)checked(unchecked((long)self + (long)28U))) = 0;
		*((int*)checked(unchecked((long)self + (long)32U))) = 0;
		*((int*)checked(unchecked((long)self + (long)36U))) = 0;
		*((int*)checked(unchecked((long)self + (long)40U))) = 0;
		*((long*)checked(unchecked((long)self + (long)64U))) = 0L;
		*((long*)checked(unchecked((long)self + (long)72U))) = 0L;
		*((long*)checked(unchecked((long)self + (long)80U))) = 0L;
		*((long*)checked(unchecked((long)self + (long)88U))) = 0L;
		*((sbyte*)checked(unchecked((long)self + (long)96U))) = (sbyte)0;
		*((int*)checked(unchecked((long)self + (long)120U))) = 0;
		*((int*)checked(unchecked((long)self + (long)124U))) = 0;
		*((sbyte*)checked(unchecked((long)self + (long)136U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)137U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)138U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)139U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)140U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)141U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)142U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)143U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)144U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)145U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)146U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)147U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)148U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)149U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)150U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)151U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)152U))) = (sbyte)0;
		*((sbyte*)checked(unchecked((long)self + (long)153U))) = (sbyte)0;
		// This loop clears the seven bytes at offsets 154 through 160, which follow the single
		// bytes cleared at 136 to 153; num runs from 0 to 6.
		uint num = 0U;
		while (num < 7U)
		{
			*((sbyte*)checked(unchecked((long)self + (long)(154U + num)))) = (sbyte)0;
			num += 1U;
		}
		return self;
	}

	/// <summary>
	/// Returns the managed string that ToManagedString builds. Nothing in this method frees or
	/// changes the native string.
	/// </summary>
	internal unsafe static string ReadNativeString(std.NativeString* _from_obj)
	{
		// The string is built from the data pointer given by GetNativeStringData and the length given by GetNativeStringSize.
		string result = ToManagedString(GetNativeStringData(_from_obj), GetNativeStringSize(_from_obj));
		return result;
	}

	/// <summary>
	/// Returns true for every access mode except NI, so NA also gives true here, while
	/// IsAccessModeUnsupported gives false for both NA and NI. The U1 return marshaling passes the
	/// bool to native callers as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAccessModeNonZero(GenApi_3_0._EAccessMode AccessMode)
	{
		return AccessMode != GenApi_3_0._EAccessMode.NI;
	}

	/// <summary>
	/// Forwards to IsBaseAvailable and returns its answer unchanged, marshaled as a one-byte bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBaseAccessEnabled(GenApi_3_0.IBase* r)
	{
		return IsBaseAvailable(r);
	}

	/// <summary>
	/// Only NA and NI give false, and every other access mode, including any value outside the
	/// named ones, falls to the default branch and gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAccessModeUnsupported(GenApi_3_0._EAccessMode AccessMode)
	{
		bool result;
		switch (AccessMode)
		{
		case GenApi_3_0._EAccessMode.NA:
		case GenApi_3_0._EAccessMode.NI:
			result = false;
			break;
		default:
			result = true;
			break;
		}
		return result;
	}

	/// <summary>
	/// Reads the 32-bit value at offset 0 of the auxiliary container and reinterprets it as the
	/// container base pointer. No null check is made on the value read.
	/// </summary>
	internal unsafe static std._Container_base_aux* GetContainerBase(std._Aux_cont* self)
	{
		int result = *(int*)self;
		return (std._Container_base_aux*)result;
	}

	/// <summary>
	/// Compares only the first word of each iterator, the container link. That answers whether the
	/// two iterators belong to the same container, not whether they point at the same element;
	/// IsSlotConstIteratorEqual uses it for that check before it compares positions.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreIteratorsEqual(std._Iterator_base_aux* self, std._Iterator_base_aux* _Other)
	{
		return *(int*)self == *(int*)_Other;
	}

	/// <summary>
	/// An iterator counts as valid when its container link at offset 0 is non-zero.
	/// DereferencePointerIterator, AdvancePointerIteratorChecked and IsSlotConstIteratorEqual test
	/// this before touching the element pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIteratorValid(std._Iterator_base_aux* self)
	{
		return *(int*)self != 0;
	}

	/// <summary>
	/// Zeroes the count pointer without releasing whatever count it held. The ResetShared handle
	/// methods call it after clearing the object pointer, which leaves an empty handle.
	/// </summary>
	internal unsafe static boost.detail.shared_count* ResetSharedCount(boost.detail.shared_count* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Destroys the error object through its CGxException base at the same address; no other
	/// cleanup happens here.
	/// </summary>
	internal unsafe static void ReleaseInvalidHandleError(CInvalidHandleError* self)
	{
		DestroyGxException((CGxException*)self);
	}

	/// <summary>
	/// Only the shared_count at offset 4 is released; the object pointer at offset 0 is left as it
	/// is, so the handle must not be used afterwards.
	/// </summary>
	internal unsafe static void ReleaseSharedInterfaceRef(boost.InterfaceHandle* self)
	{
		DestroySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)));
	}

	/// <summary>
	/// Reinterprets the interface info as a SPECIAL_INFO at the same address and clears it through
	/// ClearSpecialInfo.
	/// </summary>
	internal unsafe static void ClearInterfaceInfo(GEV_IF_INFO* self)
	{
		ClearSpecialInfo((SPECIAL_INFO*)self);
	}

	/// <summary>
	/// Same clearing path as ClearInterfaceInfo. DeallocateDeviceInfo calls it for each element
	/// when a device info range is destroyed.
	/// </summary>
	internal unsafe static void ClearDeviceInfo(GEV_DEV_INFO* self)
	{
		ClearSpecialInfo((SPECIAL_INFO*)self);
	}

	/// <summary>
	/// Releases the count at offset 4 of a shared device handle; the raw device pointer at offset 0
	/// is not cleared.
	/// </summary>
	internal unsafe static void ReleaseSharedDeviceHandle(boost.SharedDeviceHandle* self)
	{
		DestroySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)));
	}

	/// <summary>
	/// Releases the count at offset 4; the same pattern serves every handle type in this file that
	/// keeps its object pointer in the first word.
	/// </summary>
	internal unsafe static void ReleaseSharedHandle(boost.Handle* self)
	{
		DestroySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)));
	}

	/// <summary>
	/// Releases the count that the GEV device handle shares; ConstructSharedGevDeviceHandle and
	/// AssignSharedGevDeviceHandle set up that count.
	/// </summary>
	internal unsafe static void ReleaseSharedGevDeviceHandle(boost.Part* self)
	{
		DestroySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)));
	}

	/// <summary>
	/// Releases the count of a shared interface handle, pairing with ConstructSharedInterfaceHandle
	/// and AssignSharedInterfaceHandle.
	/// </summary>
	internal unsafe static void ReleaseSharedInterfaceHandle(boost.ElementPointerBlock* self)
	{
		DestroySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)));
	}

	/// <summary>
	/// Copies the object pointer as a raw word first, then passes both count addresses at offset 4
	/// to CopySharedCount. Returns the target so assignments can be chained.
	/// </summary>
	[SpecialName]
	internal unsafe static boost.DataStreamHandle* AssignSharedHandle(boost.DataStreamHandle* self, boost.DataStreamHandle* source)
	{
		*(int*)self = *(int*)source;
		CopySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)), (boost.detail.shared_count*)checked(unchecked((long)source + (long)4U)));
		return self;
	}

	/// <summary>
	/// Releases one data stream handle's count. DeallocatePointer calls it for every element when a
	/// pointer vector range is destroyed.
	/// </summary>
	internal unsafe static void ReleaseSharedHandle(boost.DataStreamHandle* self)
	{
		DestroySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)));
	}

	/// <summary>
	/// Returns the object pointer from offset 0 as an IDevice pointer. The count at offset 4 is not
	/// touched, so the caller gets no share of ownership from this call.
	/// </summary>
	internal unsafe static IDevice* GetDeviceInterface(boost.DeviceHandle* self)
	{
		int result = *(int*)self;
		return (IDevice*)result;
	}

	/// <summary>
	/// Reads the CDevice pointer stored at offset 0 by ConstructSharedDeviceHandle or
	/// AssignSharedDeviceHandle.
	/// </summary>
	internal unsafe static CDevice* GetCDevice(boost.SharedDeviceHandle* self)
	{
		int result = *(int*)self;
		return (CDevice*)result;
	}

	/// <summary>
	/// Reads the CGevInterface pointer stored at offset 0; the shared count is left unchanged.
	/// </summary>
	internal unsafe static CGevInterface* GetGevInterface(boost.ElementPointerBlock* self)
	{
		int result = *(int*)self;
		return (CGevInterface*)result;
	}

	/// <summary>
	/// Each handle is 8 bytes, a pointer plus a count pointer, so the byte span is shifted right by
	/// 3. With first at 4000 and last at 4024 the count is 24 &gt;&gt; 3 = 3.
	/// </summary>
	internal unsafe static uint GetPointerVectorCount(std.PointerVector2* self)
	{
		return (uint)((*(int*)checked(unchecked((long)self + (long)16U)) - *(int*)checked(unchecked((long)self + (long)12U))) >> 3);
	}

	internal unsafe static std.SlotVector* AssignSlotVector(std.SlotVector* self, std.SlotVector* _Right)
	{
		std.SlotVector* result;
		// Self-assignment skips every step and only returns the target. Otherwise one of the four
		// branches below is chosen from the source count, the target count and the target
		// capacity.
		if (self != _Right)
		{
			// When the source is empty, the whole target is cleared through EraseSlotVector.
			if (GetSlotVectorCount(_Right) == 0U)
			{
				EraseSlotVector(self);
			}
			else if (GetSlotVectorCount(_Right) <= GetSlotVectorCount(self))
			{
				// Here the source has no more elements than the target. CopyNativeStrings assigns
				// the source range over the target's first elements and returns the end of what it
				// wrote. The elements from there to the old last are destroyed, and last is then
				// set to first plus count times 28; for 2 source elements over 5, last becomes
				// first + 56 and three elements are destroyed.
				std.NativeString* last = CopyNativeStrings((std.NativeString*)(*(int*)checked(unchecked((long)_Right + (long)12U))), (std.NativeString*)(*(int*)checked(unchecked((long)_Right + (long)16U))), (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)12U))));
				DestroySlotRange(self, last, (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)16U))));
				*(int*)checked(unchecked((long)self + (long)16U)) = *(int*)checked(unchecked((long)self + (long)12U)) + (int)GetSlotVectorCount(_Right) * 28;
			}
			else if (GetSlotVectorCount(_Right) <= GetSlotVectorCapacity(self))
			{
				// Here the source is longer than the target but fits its capacity. ptr is the
				// source element at the target's current count; for a target of 3 and a source of
				// 4 it is the source first + 84. The first three source elements are assigned over
				// the existing ones.
				std.NativeString* ptr = (std.NativeString*)(*(int*)checked(unchecked((long)_Right + (long)12U)) + (int)(GetSlotVectorCount(self) * 28U));
				// UninitCopySlots, on the next line, then copy-constructs the remaining source
				// elements from ptr to the source last into raw storage starting at the old last,
				// and the end it returns becomes the new last.
				CopyNativeStrings((std.NativeString*)(*(int*)checked(unchecked((long)_Right + (long)12U))), ptr, (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)12U))));
				*(int*)checked(unchecked((long)self + (long)16U)) = (int)UninitCopySlots(self, ptr, (std.NativeString*)(*(int*)checked(unchecked((long)_Right + (long)16U))), (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)16U))));
			}
			else
			{
				// The capacity is too small. The old elements are destroyed and the block is
				// freed, with its slot count taken from (end - first) / 28, before new storage is
				// reserved.
				if (*(int*)checked(unchecked((long)self + (long)12U)) != 0)
				{
					DestroySlotRange(self, (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)12U))), (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)16U))));
					DeallocateSlots((std.NativeBufferRef*)checked(unchecked((long)self + (long)8U)), (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)12U))), (uint)((*(int*)checked(unchecked((long)self + (long)20U)) - *(int*)checked(unchecked((long)self + (long)12U))) / 28));
				}
				// ReserveSlots zeroes the three pointers before allocating, which matters because
				// the old block has just been freed. The copy fills the new block from its first
				// element, and the end it returns becomes last.
				if (ReserveSlots(self, GetSlotVectorCount(_Right)))
				{
					*(int*)checked(unchecked((long)self + (long)16U)) = (int)UninitCopySlots(self, (std.NativeString*)(*(int*)checked(unchecked((long)_Right + (long)12U))), (std.NativeString*)(*(int*)checked(unchecked((long)_Right + (long)16U))), (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)12U))));
				}
			}
		}
		// The target is returned for chaining in every case, including self-assignment.
		result = self;
		return result;
	}

	/// <summary>
	/// With first at 4000 and last at 4084 the count is 84 / 28 = 3. A vector whose pointers are
	/// all zero gives 0.
	/// </summary>
	internal unsafe static uint GetSlotVectorCount(std.SlotVector* self)
	{
		return (uint)((*(int*)checked(unchecked((long)self + (long)16U)) - *(int*)checked(unchecked((long)self + (long)12U))) / 28);
	}

	/// <summary>
	/// True only when last equals first, which also holds for a vector with no storage at all.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSlotVectorEmpty(std.SlotVector* self)
	{
		return GetSlotVectorCount(self) == 0U;
	}

	/// <summary>
	/// A position at or past the count goes to _invalid_parameter_noinfo. The address is first +
	/// pos * 28, so position 2 lies at first + 56.
	/// </summary>
	internal unsafe static std.NativeString* GetSlotAt(std.SlotVector* self, uint _Pos)
	{
		if (_Pos >= GetSlotVectorCount(self))
		{
			_invalid_parameter_noinfo();
		}
		int result = checked(unchecked((*(int*)checked(unchecked((long)self + (long)12U)))) + (int)(_Pos * 28U));
		return (std.NativeString*)result;
	}

	/// <summary>
	/// Feature entries are 72 bytes each, so a span of 216 bytes holds 3 entries.
	/// </summary>
	internal unsafe static uint GetFeatureEntryCount(std.FeatureEntryVector* self)
	{
		return (uint)((*(int*)checked(unchecked((long)self + (long)16U)) - *(int*)checked(unchecked((long)self + (long)12U))) / 72);
	}

	/// <summary>
	/// Checks the position against GetFeatureEntryCount before taking the address first + pos * 72;
	/// position 3 lies at first + 216.
	/// </summary>
	internal unsafe static FEATURE_ENUM_ENTRY_INFORMATION* GetFeatureEntryAt(std.FeatureEntryVector* self, uint _Pos)
	{
		if (_Pos >= GetFeatureEntryCount(self))
		{
			_invalid_parameter_noinfo();
		}
		int result = checked(unchecked((*(int*)checked(unchecked((long)self + (long)12U)))) + (int)(_Pos * 72U));
		return (FEATURE_ENUM_ENTRY_INFORMATION*)result;
	}

	/// <summary>
	/// Destroys the wrapper through its core type at the same address.
	/// </summary>
	internal unsafe static void DestroySlotVectorWrapper(std.SlotVectorWrapper* self)
	{
		DestroyVectorCore((std.VectorCore*)self);
	}

	/// <summary>
	/// Hands destruction of the feature vector wrapper to DestroyVectorWrapperCore, which gets the
	/// same address.
	/// </summary>
	internal unsafe static void DestroyFeatureVectorWrapper(std.FeatureVectorWrapper* self)
	{
		DestroyVectorWrapperCore((std.VectorWrapperCore*)self);
	}

	/// <summary>
	/// Hands destruction of the pointer vector wrapper to DestroyVectorWrapperBase at the same
	/// address.
	/// </summary>
	internal unsafe static void DestroyPointerVectorWrapper(std.PointerVectorWrapper* self)
	{
		DestroyVectorWrapperBase((std.VectorWrapperBase*)self);
	}

	/// <summary>
	/// Destroys the adapter as a VectorWrapperAdapter at the same address.
	/// </summary>
	internal unsafe static void DestroyVectorAdapter(std.VectorAdapter* self)
	{
		DestroyVectorWrapperAdapter((std.VectorWrapperAdapter*)self);
	}

	/// <summary>
	/// Frees the whole slot block with delete. Callers such as ReleaseSlots and AssignSlotVector
	/// destroy the elements with DestroySlotRange first.
	/// </summary>
	internal unsafe static void DeallocateSlots(std.NativeBufferRef* self, std.NativeString* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// This allocator carries no state that the method copies; the target is returned as is so
	/// assignment chains still work.
	/// </summary>
	[SpecialName]
	internal unsafe static std.NativeValueHolder* AssignPointerAllocator(std.NativeValueHolder* self, std.NativeValueHolder* source)
	{
		return self;
	}

	/// <summary>
	/// Returns the target unchanged; no field of the source is read.
	/// </summary>
	[SpecialName]
	internal unsafe static std.NativeRangeHandle* AssignDeviceAllocator(std.NativeRangeHandle* self, std.NativeRangeHandle* source)
	{
		return self;
	}

	/// <summary>
	/// The begin iterator is built from first at offset 12; InitDeviceInfoIterator validates that
	/// pointer against the same vector before storing it.
	/// </summary>
	internal unsafe static std.DeviceCursor* CreateDeviceInfoIteratorBegin(std.DeviceInfoVector2* self, std.DeviceCursor* iterator)
	{
		InitDeviceInfoIterator(iterator, (GEV_DEV_INFO*)(*(int*)checked(unchecked((long)self + (long)12U))), (std._Container_base_aux*)self);
		return iterator;
	}

	/// <summary>
	/// The end iterator is built from last at offset 16. For an empty vector the begin and end
	/// iterators hold the same pointer.
	/// </summary>
	internal unsafe static std.DeviceCursor* CreateDeviceInfoIteratorEnd(std.DeviceInfoVector2* self, std.DeviceCursor* iterator)
	{
		InitDeviceInfoIterator(iterator, (GEV_DEV_INFO*)(*(int*)checked(unchecked((long)self + (long)16U))), (std._Container_base_aux*)self);
		return iterator;
	}

	/// <summary>
	/// Device infos are 48 bytes each, so with first at 8000 and last at 8096 the count is 2.
	/// </summary>
	internal unsafe static uint GetDeviceInfoCount(std.DeviceInfoVector2* self)
	{
		return (uint)((*(int*)checked(unchecked((long)self + (long)16U)) - *(int*)checked(unchecked((long)self + (long)12U))) / 48);
	}

	/// <summary>
	/// All three pointers are zeroed first, so a zero request returns false with an empty vector.
	/// Otherwise the request is checked against GetDeviceInfoCapacity, the block is allocated, last
	/// is set equal to first and end becomes first + n * 48; for n = 2 and first at 8000, end is
	/// 8096.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReserveDeviceInfos(std.DeviceInfoVector2* self, uint _Capacity)
	{
		*(int*)checked(unchecked((long)self + (long)12U)) = 0;
		*(int*)checked(unchecked((long)self + (long)16U)) = 0;
		*(int*)checked(unchecked((long)self + (long)20U)) = 0;
		bool result;
		if (_Capacity == 0U)
		{
			result = false;
		}
		else
		{
			// A request above the maximum goes to ThrowGevDeviceInfoLengthError, and no allocation takes place.
			if (GetDeviceInfoCapacity(self) < _Capacity)
			{
				ThrowGevDeviceInfoLengthError();
			}
			else
			{
				*(int*)checked(unchecked((long)self + (long)12U)) = (int)AllocateDeviceInfos((std.NativeListIterator*)checked(unchecked((long)self + (long)8U)), _Capacity);
				*(int*)checked(unchecked((long)self + (long)16U)) = *(int*)checked(unchecked((long)self + (long)12U));
				*(int*)checked(unchecked((long)self + (long)20U)) = checked(unchecked(*(int*)checked(unchecked((long)self + (long)12U))) + (int)_Capacity * 48);
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Elements are destroyed only when storage exists, and the block is freed with its capacity
	/// (end - first) / 48. The pointers are zeroed afterwards, so a second call sees first as zero
	/// and does nothing more.
	/// </summary>
	internal unsafe static void ReleaseDeviceInfos(std.DeviceInfoVector2* self)
	{
		if (*(int*)checked(unchecked((long)self + (long)12U)) != 0)
		{
			DestroyDeviceInfoRange(self, (GEV_DEV_INFO*)(*(int*)checked(unchecked((long)self + (long)12U))), (GEV_DEV_INFO*)(*(int*)checked(unchecked((long)self + (long)16U))));
			DeallocateDeviceInfos((std.NativeListIterator*)checked(unchecked((long)self + (long)8U)), (GEV_DEV_INFO*)(*(int*)checked(unchecked((long)self + (long)12U))), (uint)((*(int*)checked(unchecked((long)self + (long)20U)) - *(int*)checked(unchecked((long)self + (long)12U))) / 48));
		}
		*(int*)checked(unchecked((long)self + (long)12U)) = 0;
		*(int*)checked(unchecked((long)self + (long)16U)) = 0;
		*(int*)checked(unchecked((long)self + (long)20U)) = 0;
	}

	[SpecialName]
	internal unsafe static std.NativeListIterator* AssignDeviceInfoAllocator(std.NativeListIterator* self, std.NativeListIterator* source)
	{
		return self;
	}

	internal unsafe static void ReleaseDeviceHandleRange(boost.SharedDeviceHandle*** self)
	{
	}

	internal unsafe static void ReleaseGevDeviceHandleRange(boost.Part*** self)
	{
	}

	/// <summary>
	/// Builds an iterator at first for the data stream handle vector; InitPointerIterator checks
	/// the pointer lies within first to last.
	/// </summary>
	internal unsafe static std.PointerVectorIterator* CreatePointerVectorIteratorBegin(std.PointerVector2* self, std.PointerVectorIterator* iterator)
	{
		InitPointerIterator(iterator, (boost.DataStreamHandle*)(*(int*)checked(unchecked((long)self + (long)12U))), (std._Container_base_aux*)self);
		return iterator;
	}

	/// <summary>
	/// Destroys each handle from first to last, frees the block with capacity (end - first)
	/// &gt;&gt; 3, then zeroes all three pointers so the vector reads as empty.
	/// </summary>
	internal unsafe static void ReleasePointerVector(std.PointerVector2* self)
	{
		if (*(int*)checked(unchecked((long)self + (long)12U)) != 0)
		{
			DestroyPointerRange(self, (boost.DataStreamHandle*)(*(int*)checked(unchecked((long)self + (long)12U))), (boost.DataStreamHandle*)(*(int*)checked(unchecked((long)self + (long)16U))));
			DeallocatePointers((std.PointerAllocator2*)checked(unchecked((long)self + (long)8U)), (boost.DataStreamHandle*)(*(int*)checked(unchecked((long)self + (long)12U))), (uint)((*(int*)checked(unchecked((long)self + (long)20U)) - *(int*)checked(unchecked((long)self + (long)12U))) >> 3));
		}
		*(int*)checked(unchecked((long)self + (long)12U)) = 0;
		*(int*)checked(unchecked((long)self + (long)16U)) = 0;
		*(int*)checked(unchecked((long)self + (long)20U)) = 0;
	}

	/// <summary>
	/// A vector with no storage reports 0; otherwise the capacity is (end - first) / 28, for
	/// example 140 bytes give 5 slots.
	/// </summary>
	internal unsafe static uint GetSlotVectorCapacity(std.SlotVector* self)
	{
		return (uint)((*(int*)checked(unchecked((long)self + (long)12U)) == 0) ? 0 : ((*(int*)checked(unchecked((long)self + (long)20U)) - *(int*)checked(unchecked((long)self + (long)12U))) / 28));
	}

	/// <summary>
	/// Zeroes the pointers before anything else, so any existing block must already be freed. A
	/// zero request returns false and leaves the vector empty; otherwise storage for the count is
	/// allocated, last equals first, and end is first + count * 28.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReserveSlots(std.SlotVector* self, uint _Capacity)
	{
		*(int*)checked(unchecked((long)self + (long)12U)) = 0;
		*(int*)checked(unchecked((long)self + (long)16U)) = 0;
		*(int*)checked(unchecked((long)self + (long)20U)) = 0;
		bool result;
		if (_Capacity == 0U)
		{
			result = false;
		}
		else
		{
			// A request above the maximum element count goes to ThrowSlotLengthError instead of allocating.
			if (GetSlotCapacity(self) < _Capacity)
			{
				ThrowSlotLengthError();
			}
			else
			{
				*(int*)checked(unchecked((long)self + (long)12U)) = (int)AllocateSlots((std.NativeBufferRef*)checked(unchecked((long)self + (long)8U)), _Capacity);
				*(int*)checked(unchecked((long)self + (long)16U)) = *(int*)checked(unchecked((long)self + (long)12U));
				*(int*)checked(unchecked((long)self + (long)20U)) = checked(unchecked(*(int*)checked(unchecked((long)self + (long)12U))) + (int)_Capacity * 28);
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Destroys each slot in place through DestroySlotRangeNonscalar using the allocator at offset
	/// 8; the memory itself is not freed here.
	/// </summary>
	internal unsafe static void DestroySlotRange(std.SlotVector* self, std.NativeString* _First, std.NativeString* _Last)
	{
		DestroySlotRangeNonscalar(_First, _Last, (std.NativeBufferRef*)checked(unchecked((long)self + (long)8U)), SelectNonscalarPtrTag(&_First, &_Last));
	}

	/// <summary>
	/// Same release order as ReleaseDeviceInfos, with 28-byte slots: destroy the live range, free
	/// by capacity, then zero the three pointers.
	/// </summary>
	internal unsafe static void ReleaseSlots(std.SlotVector* self)
	{
		if (*(int*)checked(unchecked((long)self + (long)12U)) != 0)
		{
			DestroySlotRange(self, (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)12U))), (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)16U))));
			DeallocateSlots((std.NativeBufferRef*)checked(unchecked((long)self + (long)8U)), (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)12U))), (uint)((*(int*)checked(unchecked((long)self + (long)20U)) - *(int*)checked(unchecked((long)self + (long)12U))) / 28));
		}
		*(int*)checked(unchecked((long)self + (long)12U)) = 0;
		*(int*)checked(unchecked((long)self + (long)16U)) = 0;
		*(int*)checked(unchecked((long)self + (long)20U)) = 0;
	}

	/// <summary>
	/// Works like ReserveSlots with 72-byte entries: after a request for 4, end is first + 288 and
	/// last equals first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReserveFeatureEntries(std.FeatureEntryVector* self, uint _Capacity)
	{
		*(int*)checked(unchecked((long)self + (long)12U)) = 0;
		*(int*)checked(unchecked((long)self + (long)16U)) = 0;
		*(int*)checked(unchecked((long)self + (long)20U)) = 0;
		bool result;
		if (_Capacity == 0U)
		{
			result = false;
		}
		else
		{
			// A request above the maximum goes to ThrowFeatureEntryLengthError, and no allocation takes place.
			if (GetFeatureEntryCapacity(self) < _Capacity)
			{
				ThrowFeatureEntryLengthError();
			}
			else
			{
				*(int*)checked(unchecked((long)self + (long)12U)) = (int)AllocateFeatureEntries((std.NativeStringView*)checked(unchecked((long)self + (long)8U)), _Capacity);
				*(int*)checked(unchecked((long)self + (long)16U)) = *(int*)checked(unchecked((long)self + (long)12U));
				*(int*)checked(unchecked((long)self + (long)20U)) = checked(unchecked(*(int*)checked(unchecked((long)self + (long)12U))) + (int)_Capacity * 72);
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Destroys the live entries, frees the block with capacity (end - first) / 72, then zeroes the
	/// three pointers.
	/// </summary>
	internal unsafe static void ReleaseFeatureEntries(std.FeatureEntryVector* self)
	{
		if (*(int*)checked(unchecked((long)self + (long)12U)) != 0)
		{
			DestroyFeatureEntryRange(self, (FEATURE_ENUM_ENTRY_INFORMATION*)(*(int*)checked(unchecked((long)self + (long)12U))), (FEATURE_ENUM_ENTRY_INFORMATION*)(*(int*)checked(unchecked((long)self + (long)16U))));
			DeallocateFeatureEntries((std.NativeStringView*)checked(unchecked((long)self + (long)8U)), (FEATURE_ENUM_ENTRY_INFORMATION*)(*(int*)checked(unchecked((long)self + (long)12U))), (uint)((*(int*)checked(unchecked((long)self + (long)20U)) - *(int*)checked(unchecked((long)self + (long)12U))) / 72));
		}
		*(int*)checked(unchecked((long)self + (long)12U)) = 0;
		*(int*)checked(unchecked((long)self + (long)16U)) = 0;
		*(int*)checked(unchecked((long)self + (long)20U)) = 0;
	}

	/// <summary>
	/// Returns the allocator it was given; nothing is copied.
	/// </summary>
	internal unsafe static std.NativeStringView* GetFeatureInfoAllocator(std.NativeStringView* self)
	{
		return self;
	}

	/// <summary>
	/// Returns the target allocator without reading the source.
	/// </summary>
	[SpecialName]
	internal unsafe static std.NativeStringView* AssignFeatureInfoAllocator(std.NativeStringView* self, std.NativeStringView* source)
	{
		return self;
	}

	/// <summary>
	/// Goes through DereferencePointerIterator, so an invalid iterator or one at or past last
	/// reaches _invalid_parameter_noinfo.
	/// </summary>
	internal unsafe static boost.DataStreamHandle* GetPointerIteratorTarget(std.PointerVectorIterator* self)
	{
		boost.DataStreamHandle* result = DereferencePointerIterator((std.PointerIteratorBase2*)self);
		return result;
	}

	/// <summary>
	/// Gets storage for _Count slots from AllocateNativeStringBlock. ReserveSlots then sets last
	/// equal to first, so none of that storage counts as an element yet.
	/// </summary>
	internal unsafe static std.NativeString* AllocateSlots(std.NativeBufferRef* self, uint _Count)
	{
		std.NativeString* result = AllocateNativeStringBlock(_Count, 0);
		return result;
	}

	/// <summary>
	/// Returns the allocator's maximum element count from GetDeviceInfoMaxSize, not the vector's
	/// current storage; ReserveDeviceInfos rejects requests above it.
	/// </summary>
	internal unsafe static uint GetDeviceInfoCapacity(std.DeviceInfoVector2* self)
	{
		return GetDeviceInfoMaxSize((std.NativeListIterator*)checked(unchecked((long)self + (long)8U)));
	}

	/// <summary>
	/// Destroys each device info from _First up to _Last in place, using the allocator at offset 8;
	/// the block stays allocated.
	/// </summary>
	internal unsafe static void DestroyDeviceInfoRange(std.DeviceInfoVector2* self, GEV_DEV_INFO* _First, GEV_DEV_INFO* _Last)
	{
		DestroyDeviceInfoRangeNonscalar(_First, _Last, (std.NativeListIterator*)checked(unchecked((long)self + (long)8U)), SelectNonscalarDevicePtrTag(&_First, &_Last));
	}

	/// <summary>
	/// Frees the block with delete after its elements have been destroyed by
	/// DestroyDeviceInfoRange.
	/// </summary>
	internal unsafe static void DeallocateDeviceInfos(std.NativeListIterator* self, GEV_DEV_INFO* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Gets storage for _Count device infos from AllocateGevDeviceInfoBlock; ReserveDeviceInfos
	/// places it at offset 12.
	/// </summary>
	internal unsafe static GEV_DEV_INFO* AllocateDeviceInfos(std.NativeListIterator* self, uint _Count)
	{
		GEV_DEV_INFO* result = AllocateGevDeviceInfoBlock(_Count, 0);
		return result;
	}

	/// <summary>
	/// Releases the count of every handle in the range through DestroySharedPtrRange; the block
	/// itself stays allocated.
	/// </summary>
	internal unsafe static void DestroyPointerRange(std.PointerVector2* self, boost.DataStreamHandle* _First, boost.DataStreamHandle* _Last)
	{
		DestroySharedPtrRange(_First, _Last, (std.PointerAllocator2*)checked(unchecked((long)self + (long)8U)), SelectNonscalarSharedPtrTag(&_First, &_Last));
	}

	/// <summary>
	/// Frees the pointer block with delete once each handle's count has been released.
	/// </summary>
	internal unsafe static void DeallocatePointers(std.PointerAllocator2* self, boost.DataStreamHandle* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Begin iterator for the slot vector, built from first and checked against the same vector.
	/// </summary>
	internal unsafe static std.SlotIterator* CreateSlotIteratorBegin(std.SlotVector* self, std.SlotIterator* iterator)
	{
		InitSlotIterator(iterator, (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)12U))), (std._Container_base_aux*)self);
		return iterator;
	}

	/// <summary>
	/// End iterator built from last; it equals the begin iterator when the vector is empty.
	/// </summary>
	internal unsafe static std.SlotIterator* CreateSlotIteratorEnd(std.SlotVector* self, std.SlotIterator* iterator)
	{
		InitSlotIterator(iterator, (std.NativeString*)(*(int*)checked(unchecked((long)self + (long)16U))), (std._Container_base_aux*)self);
		return iterator;
	}

	/// <summary>
	/// Returns the maximum slot count from GetSlotMaxSize; ReserveSlots compares requests with it.
	/// </summary>
	internal unsafe static uint GetSlotCapacity(std.SlotVector* self)
	{
		return GetSlotMaxSize((std.NativeBufferRef*)checked(unchecked((long)self + (long)8U)));
	}

	/// <summary>
	/// Returns the maximum entry count from GetFeatureEntryMaxSize, which ReserveFeatureEntries
	/// uses as its limit.
	/// </summary>
	internal unsafe static uint GetFeatureEntryCapacity(std.FeatureEntryVector* self)
	{
		return GetFeatureEntryMaxSize((std.NativeStringView*)checked(unchecked((long)self + (long)8U)));
	}

	/// <summary>
	/// Destroys each feature entry in place through DestroyFeatureEntryRangeNonscalar; memory is
	/// freed separately by DeallocateFeatureEntries.
	/// </summary>
	internal unsafe static void DestroyFeatureEntryRange(std.FeatureEntryVector* self, FEATURE_ENUM_ENTRY_INFORMATION* _First, FEATURE_ENUM_ENTRY_INFORMATION* _Last)
	{
		DestroyFeatureEntryRangeNonscalar(_First, _Last, (std.NativeStringView*)checked(unchecked((long)self + (long)8U)), SelectNonscalarFeaturePtrTag(&_First, &_Last));
	}

	/// <summary>
	/// Frees the entry block with delete after its entries have been destroyed.
	/// </summary>
	internal unsafe static void DeallocateFeatureEntries(std.NativeStringView* self, FEATURE_ENUM_ENTRY_INFORMATION* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Gets storage for _Count feature entries from AllocateFeatureEntryBlock.
	/// </summary>
	internal unsafe static FEATURE_ENUM_ENTRY_INFORMATION* AllocateFeatureEntries(std.NativeStringView* self, uint _Count)
	{
		FEATURE_ENUM_ENTRY_INFORMATION* result = AllocateFeatureEntryBlock(_Count, 0);
		return result;
	}

	/// <summary>
	/// The element pointer must lie between the vector's first and last, both inclusive, so an end
	/// iterator is accepted. With first at 8000 and last at 8096, 8096 passes and 8144 goes to
	/// _invalid_parameter_noinfo; a null container is rejected too.
	/// </summary>
	internal unsafe static std.DeviceCursor* InitDeviceInfoIterator(std.DeviceCursor* self, GEV_DEV_INFO* _Ptr, std._Container_base_aux* _Pvector)
	{
		ResetIteratorA((std.IteratorResetA*)self);
		if (_Pvector == null || (uint)*(int*)checked(unchecked((long)_Pvector + (long)12U)) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)checked(unchecked((long)_Pvector + (long)16U)))
		{
			_invalid_parameter_noinfo();
		}
		// AttachIteratorToContainer registers the iterator with its vector before the element pointer at +4 is stored.
		AttachIteratorToContainer((std._Iterator_base_aux*)self, _Pvector);
		*(int*)checked(unchecked((long)self + (long)4U)) = (int)_Ptr;
		return self;
	}

	/// <summary>
	/// Delegates to InitPointerIteratorOnVector, which applies the same bounds rule as
	/// InitDeviceInfoIterator.
	/// </summary>
	internal unsafe static std.PointerVectorIterator* InitPointerIterator(std.PointerVectorIterator* self, boost.DataStreamHandle* _Ptr, std._Container_base_aux* _Pvector)
	{
		InitPointerIteratorOnVector((std.PointerIteratorBase2*)self, _Ptr, _Pvector);
		return self;
	}

	/// <summary>
	/// Moves the iterator by _Off handles through AdvancePointerIteratorChecked and returns it for
	/// chaining.
	/// </summary>
	internal unsafe static std.PointerVectorIterator* AdvancePointerIterator(std.PointerVectorIterator* self, int _Off)
	{
		AdvancePointerIteratorChecked((std.PointerIteratorBase2*)self, _Off);
		return self;
	}

	/// <summary>
	/// The link must be non-zero and the element pointer must be below the container's last, so an
	/// end iterator cannot be dereferenced. Only the upper bound is tested here.
	/// </summary>
	internal unsafe static boost.DataStreamHandle* DereferencePointerIterator(std.PointerIteratorBase2* self)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)*(int*)checked(unchecked((long)self + (long)4U)) >= (uint)*(int*)checked(unchecked((long)GetIteratorContainer((std._Iterator_base_aux*)self) + (long)16U)))
		{
			_invalid_parameter_noinfo();
		}
		return (boost.DataStreamHandle*)(*(int*)checked(unchecked((long)self + (long)4U)));
	}

	/// <summary>
	/// Resets the iterator base through ResetIteratorB, which reaches InitIteratorBase.
	/// </summary>
	internal unsafe static std.IteratorResetA* ResetIteratorA(std.IteratorResetA* self)
	{
		ResetIteratorB((std.IteratorResetB*)self);
		return self;
	}

	/// <summary>
	/// Reaches InitIteratorBase with the same address; InitDeviceInfoIterator runs this reset
	/// before the bounds check.
	/// </summary>
	internal unsafe static std.IteratorResetB* ResetIteratorB(std.IteratorResetB* self)
	{
		InitIteratorBase((std._Iterator_base_aux*)self);
		return self;
	}

	/// <summary>
	/// The constant is positive, so the first branch is taken and that value is returned as the
	/// slot limit.
	/// </summary>
	internal unsafe static uint GetSlotMaxSize(std.NativeBufferRef* self)
	{
		uint val = 153391689U;
		uint result;
		unchecked
		{
			if (0U < val)
			{
				result = val;
			}
			else
			{
				result = 1U;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the fixed device info limit; the constant is positive, so the first branch is taken.
	/// </summary>
	internal unsafe static uint GetDeviceInfoMaxSize(std.NativeListIterator* self)
	{
		uint val = 89478485U;
		uint result;
		unchecked
		{
			if (0U < val)
			{
				result = val;
			}
			else
			{
				result = 1U;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the fixed feature entry limit through the same positive-value branch.
	/// </summary>
	internal unsafe static uint GetFeatureEntryMaxSize(std.NativeStringView* self)
	{
		uint val = 59652323U;
		uint result;
		unchecked
		{
			if (0U < val)
			{
				result = val;
			}
			else
			{
				result = 1U;
			}
		}
		return result;
	}

	/// <summary>
	/// Resets the base, checks that the pointer lies within the container's first and last
	/// inclusive, attaches the iterator, and only then stores the element pointer at offset 4.
	/// </summary>
	internal unsafe static std.PointerIteratorBase2* InitPointerIteratorOnVector(std.PointerIteratorBase2* self, boost.DataStreamHandle* _Ptr, std._Container_base_aux* _Pvector)
	{
		ResetPointerIteratorBase((std.PointerIteratorWrapper*)self);
		if (_Pvector == null || (uint)*(int*)checked(unchecked((long)_Pvector + (long)12U)) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)checked(unchecked((long)_Pvector + (long)16U)))
		{
			_invalid_parameter_noinfo();
		}
		AttachIteratorToContainer((std._Iterator_base_aux*)self, _Pvector);
		*(int*)checked(unchecked((long)self + (long)4U)) = (int)_Ptr;
		return self;
	}

	/// <summary>
	/// The target pointer + _Off * 8 must stay within first and last inclusive, compared as
	/// unsigned values, and _Off may be negative. From first + 16, an _Off of -2 reaches first and
	/// is accepted, while -3 gives first - 8 and is rejected.
	/// </summary>
	internal unsafe static std.PointerIteratorBase2* AdvancePointerIteratorChecked(std.PointerIteratorBase2* self, int _Off)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)checked(unchecked((long)self + (long)4U)) + _Off * 8) > (uint)*(int*)checked(unchecked((long)GetIteratorContainer((std._Iterator_base_aux*)self) + (long)16U)) || (uint)(*(int*)checked(unchecked((long)self + (long)4U)) + _Off * 8) < (uint)*(int*)checked(unchecked((long)GetIteratorContainer((std._Iterator_base_aux*)self) + (long)12U)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)checked(unchecked((long)self + (long)4U)) = *(int*)checked(unchecked((long)self + (long)4U)) + _Off * 8;
		return self;
	}

	/// <summary>
	/// Delegates to InitSlotConstIterator, which has the same layout.
	/// </summary>
	internal unsafe static std.SlotIterator* InitSlotIterator(std.SlotIterator* self, std.NativeString* _Ptr, std._Container_base_aux* _Pvector)
	{
		InitSlotConstIterator((std.SlotConstIterator*)self, _Ptr, _Pvector);
		return self;
	}

	/// <summary>
	/// The inverse of IsSlotConstIteratorEqual, so it applies the same validity and same-container
	/// checks.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSlotIteratorNotEqual(std.SlotConstIterator* self, std.SlotConstIterator* _Right)
	{
		return !IsSlotConstIteratorEqual(self, _Right);
	}

	/// <summary>
	/// Resets the base through ResetPointerIteratorCore before InitPointerIteratorOnVector checks
	/// bounds.
	/// </summary>
	internal unsafe static std.PointerIteratorWrapper* ResetPointerIteratorBase(std.PointerIteratorWrapper* self)
	{
		ResetPointerIteratorCore((std.PointerIteratorCore2*)self);
		return self;
	}

	/// <summary>
	/// Reaches InitIteratorBase for the pointer iterator base.
	/// </summary>
	internal unsafe static std.PointerIteratorCore2* ResetPointerIteratorCore(std.PointerIteratorCore2* self)
	{
		InitIteratorBase((std._Iterator_base_aux*)self);
		return self;
	}

	/// <summary>
	/// Same sequence as InitPointerIteratorOnVector for 28-byte slots: reset, check first ≤ pointer
	/// ≤ last, attach, then store the pointer.
	/// </summary>
	internal unsafe static std.SlotConstIterator* InitSlotConstIterator(std.SlotConstIterator* self, std.NativeString* _Ptr, std._Container_base_aux* _Pvector)
	{
		ResetSlotConstIteratorBase((std.SlotConstIteratorBase*)self);
		if (_Pvector == null || (uint)*(int*)checked(unchecked((long)_Pvector + (long)12U)) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)checked(unchecked((long)_Pvector + (long)16U)))
		{
			_invalid_parameter_noinfo();
		}
		AttachIteratorToContainer((std._Iterator_base_aux*)self, _Pvector);
		*(int*)checked(unchecked((long)self + (long)4U)) = (int)_Ptr;
		return self;
	}

	/// <summary>
	/// Self must be valid and both iterators must share a container link, or
	/// _invalid_parameter_noinfo is called. Only then are the element pointers at offset 4
	/// compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSlotConstIteratorEqual(std.SlotConstIterator* self, std.SlotConstIterator* _Right)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)self) || !AreIteratorsEqual((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)checked(unchecked((long)self + (long)4U)) == *(int*)checked(unchecked((long)_Right + (long)4U));
	}

	/// <summary>
	/// Passes the const iterator base down to ResetSlotIteratorBase.
	/// </summary>
	internal unsafe static std.SlotConstIteratorBase* ResetSlotConstIteratorBase(std.SlotConstIteratorBase* self)
	{
		ResetSlotIteratorBase((std.SlotIteratorBase*)self);
		return self;
	}

	/// <summary>
	/// Reaches InitIteratorBase for slot iterators.
	/// </summary>
	internal unsafe static std.SlotIteratorBase* ResetSlotIteratorBase(std.SlotIteratorBase* self)
	{
		InitIteratorBase((std._Iterator_base_aux*)self);
		return self;
	}

	/// <summary>
	/// Takes both iterators by value and copy-constructs the range into raw storage at _Ptr, using
	/// the allocator at offset 8; it returns the end of what was built.
	/// </summary>
	internal unsafe static GEV_DEV_INFO* UninitCopyDeviceInfos(std.DeviceInfoVector2* self, std.DeviceCursor _First, std.DeviceCursor _Last, GEV_DEV_INFO* _Ptr)
	{
		GEV_DEV_INFO* result = CopyDeviceInfosUninitialized(_First, _Last, _Ptr, (std.NativeListIterator*)checked(unchecked((long)self + (long)8U)));
		return result;
	}

	/// <summary>
	/// Copy-constructs _First up to _Last into raw storage at _Ptr and returns the end of the new
	/// range, which AssignSlotVector stores as last.
	/// </summary>
	internal unsafe static std.NativeString* UninitCopySlots(std.SlotVector* self, std.NativeString* _First, std.NativeString* _Last, std.NativeString* _Ptr)
	{
		std.NativeString* result = CopyConstructStrings(_First, _Last, _Ptr, (std.NativeBufferRef*)checked(unchecked((long)self + (long)8U)));
		return result;
	}

	/// <summary>
	/// Returns the target; nothing is read from the source allocator.
	/// </summary>
	internal unsafe static std.AllocatorBase2* ConstructAllocatorFromDeviceInfo(std.AllocatorBase2* self, std.NativeListIterator* source)
	{
		return self;
	}

	/// <summary>
	/// Returns the target unchanged.
	/// </summary>
	internal unsafe static std.AllocatorBase2* ConstructAllocatorFromFeatureInfo(std.AllocatorBase2* self, std.NativeStringView* source)
	{
		return self;
	}

	internal static void NoOpInitializerA()
	{
	}

	internal static void NoOpInitializerB()
	{
	}

	/// <summary>
	/// Passes the iterator's address and an unchanged-checked tag to ReadPointerValue and returns
	/// the pointer it yields.
	/// </summary>
	internal unsafe static std.NativeString* GetUncheckedIterator(std.NativeString** _It)
	{
		std.NativeString* result = ReadPointerValue(_It, new std._Unchanged_checked_iterator_base_type_tag());
		return result;
	}

	/// <summary>
	/// Returns the tag it was given; the pointer arguments are not read.
	/// </summary>
	internal unsafe static std.random_access_iterator_tag* SelectRandomAccessTag(std.random_access_iterator_tag* self, std.NativeString** __unnamed001, std.NativeString** __unnamed002)
	{
		return self;
	}

	/// <summary>
	/// Only the tag's type matters; DestroySlotRangeNonscalar does not read its value.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag SelectNonscalarPtrTag(std.NativeString** _Unused, std.NativeString** _Vals)
	{
		std._Nonscalar_ptr_iterator_tag result;
		return result;
	}

	/// <summary>
	/// Steps through the range in 28-byte strides and destroys each slot in place. An empty range,
	/// where _First equals _Last, makes no calls; an 84-byte range makes three.
	/// </summary>
	internal unsafe static void DestroySlotRangeNonscalar(std.NativeString* _First, std.NativeString* _Last, std.NativeBufferRef* _Al, std._Nonscalar_ptr_iterator_tag __param1)
	{
		while (_First != _Last)
		{
			DeallocateSlot(_Al, _First);
			_First = (std.NativeString*)((long)_First + 28L);
		}
	}

	/// <summary>
	/// Supplies the tag type for DestroyDeviceInfoRangeNonscalar; its value is not read.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag SelectNonscalarDevicePtrTag(GEV_DEV_INFO** _Unused, GEV_DEV_INFO** _Vals)
	{
		std._Nonscalar_ptr_iterator_tag result;
		return result;
	}

	/// <summary>
	/// Steps through the range in 48-byte strides, clearing each device info through
	/// DeallocateDeviceInfo.
	/// </summary>
	internal unsafe static void DestroyDeviceInfoRangeNonscalar(GEV_DEV_INFO* _First, GEV_DEV_INFO* _Last, std.NativeListIterator* _Al, std._Nonscalar_ptr_iterator_tag __param1)
	{
		while (_First != _Last)
		{
			DeallocateDeviceInfo(_Al, _First);
			_First = (GEV_DEV_INFO*)((long)_First + 48L);
		}
	}

	/// <summary>
	/// Supplies the tag type for DestroySharedPtrRange.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag SelectNonscalarSharedPtrTag(boost.DataStreamHandle** _Unused, boost.DataStreamHandle** _Vals)
	{
		std._Nonscalar_ptr_iterator_tag result;
		return result;
	}

	/// <summary>
	/// Steps through the range in 8-byte strides, releasing each handle's count; a 24-byte range
	/// releases three.
	/// </summary>
	internal unsafe static void DestroySharedPtrRange(boost.DataStreamHandle* _First, boost.DataStreamHandle* _Last, std.PointerAllocator2* _Al, std._Nonscalar_ptr_iterator_tag __param1)
	{
		while (_First != _Last)
		{
			DeallocatePointer(_Al, _First);
			_First = (boost.DataStreamHandle*)((long)_First + 8L);
		}
	}

	/// <summary>
	/// Supplies the tag type for DestroyFeatureEntryRangeNonscalar.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag SelectNonscalarFeaturePtrTag(FEATURE_ENUM_ENTRY_INFORMATION** _Unused, FEATURE_ENUM_ENTRY_INFORMATION** _Vals)
	{
		std._Nonscalar_ptr_iterator_tag result;
		return result;
	}

	/// <summary>
	/// Steps through the range in 72-byte strides, destroying each entry's name through
	/// DeallocateFeatureEntry.
	/// </summary>
	internal unsafe static void DestroyFeatureEntryRangeNonscalar(FEATURE_ENUM_ENTRY_INFORMATION* _First, FEATURE_ENUM_ENTRY_INFORMATION* _Last, std.NativeStringView* _Al, std._Nonscalar_ptr_iterator_tag __param1)
	{
		while (_First != _Last)
		{
			DeallocateFeatureEntry(_Al, _First);
			_First = (FEATURE_ENUM_ENTRY_INFORMATION*)((long)_First + 72L);
		}
	}

	/// <summary>
	/// Copies the raw CDevice pointer, then hands both count addresses to CopySharedCount.
	/// </summary>
	[SpecialName]
	internal unsafe static boost.SharedDeviceHandle* AssignSharedDeviceHandle(boost.SharedDeviceHandle* self, boost.SharedDeviceHandle* source)
	{
		*(int*)self = *(int*)source;
		CopySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)), (boost.detail.shared_count*)checked(unchecked((long)source + (long)4U)));
		return self;
	}

	/// <summary>
	/// Copies the GEV device pointer and shares the source count, as the other handle assignments
	/// do.
	/// </summary>
	[SpecialName]
	internal unsafe static boost.Part* AssignSharedGevDeviceHandle(boost.Part* self, boost.Part* source)
	{
		*(int*)self = *(int*)source;
		CopySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)), (boost.detail.shared_count*)checked(unchecked((long)source + (long)4U)));
		return self;
	}

	/// <summary>
	/// Copies the interface pointer and passes both counts at offset 4 to CopySharedCount.
	/// </summary>
	[SpecialName]
	internal unsafe static boost.ElementPointerBlock* AssignSharedInterfaceHandle(boost.ElementPointerBlock* self, boost.ElementPointerBlock* source)
	{
		*(int*)self = *(int*)source;
		CopySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)), (boost.detail.shared_count*)checked(unchecked((long)source + (long)4U)));
		return self;
	}

	/// <summary>
	/// Destroys the string in place; the slot's storage is freed later as part of the whole block
	/// by DeallocateSlots.
	/// </summary>
	internal unsafe static void DeallocateSlot(std.NativeBufferRef* __unnamed000, std.NativeString* _Ptr)
	{
		DestroyNativeString(_Ptr);
	}

	/// <summary>
	/// Returns the object pointer at offset 0 as an IDevice pointer without touching the count.
	/// </summary>
	internal unsafe static IDevice* GetDeviceInterfaceRef(boost.DeviceHandle* self)
	{
		int result = *(int*)self;
		return (IDevice*)result;
	}

	/// <summary>
	/// Returns the interface pointer from the first word; ownership stays with the handle.
	/// </summary>
	internal unsafe static IInterface* GetInterfaceRef(boost.InterfaceHandle* self)
	{
		int result = *(int*)self;
		return (IInterface*)result;
	}

	/// <summary>
	/// Clears one device info in place through ClearDeviceInfo; the storage is not freed.
	/// </summary>
	internal unsafe static void DeallocateDeviceInfo(std.NativeListIterator* __unnamed000, GEV_DEV_INFO* _Ptr)
	{
		ClearDeviceInfo(_Ptr);
	}

	/// <summary>
	/// Zeroes both the object pointer and the count pointer without releasing any count, so call it
	/// only on a handle that owns none, such as new storage.
	/// </summary>
	internal unsafe static boost.SharedDeviceHandle* ResetSharedDeviceHandle(boost.SharedDeviceHandle* self)
	{
		*(int*)self = 0;
		ResetSharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)));
		return self;
	}

	/// <summary>
	/// Same reset as ResetSharedDeviceHandle for the GEV device handle; no previous count is
	/// released.
	/// </summary>
	internal unsafe static boost.Part* ResetSharedGevDeviceHandle(boost.Part* self)
	{
		*(int*)self = 0;
		ResetSharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)));
		return self;
	}

	/// <summary>
	/// Clears the interface pointer and the count pointer; any count still held is not released.
	/// </summary>
	internal unsafe static boost.ElementPointerBlock* ResetSharedInterfaceHandle(boost.ElementPointerBlock* self)
	{
		*(int*)self = 0;
		ResetSharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)));
		return self;
	}

	/// <summary>
	/// Releases one data stream handle's count through ReleaseSharedHandle; its storage stays in
	/// the block.
	/// </summary>
	internal unsafe static void DeallocatePointer(std.PointerAllocator2* __unnamed000, boost.DataStreamHandle* _Ptr)
	{
		ReleaseSharedHandle(_Ptr);
	}

	/// <summary>
	/// Destroys one entry's name through DestroyFeatureName; the entry's storage stays in the
	/// block.
	/// </summary>
	internal unsafe static void DeallocateFeatureEntry(std.NativeStringView* __unnamed000, FEATURE_ENUM_ENTRY_INFORMATION* _Ptr)
	{
		DestroyFeatureName(_Ptr);
	}

	/// <summary>
	/// Stores p as the object pointer but takes the count from r at offset 4, so the new handle
	/// shares ownership with r while pointing at the CDevice that p gives.
	/// </summary>
	internal unsafe static boost.SharedDeviceHandle* ConstructSharedDeviceHandle(boost.SharedDeviceHandle* self, boost.DeviceHandle* r, CDevice* p)
	{
		*(int*)self = (int)p;
		CopySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)), (boost.detail.shared_count*)checked(unchecked((long)r + (long)4U)));
		return self;
	}

	/// <summary>
	/// Builds a GEV device handle from p and r's count, keeping p rather than r's own pointer at
	/// offset 0.
	/// </summary>
	internal unsafe static boost.Part* ConstructSharedGevDeviceHandle(boost.Part* self, boost.DeviceHandle* r, CGevDevice* p)
	{
		*(int*)self = (int)p;
		CopySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)), (boost.detail.shared_count*)checked(unchecked((long)r + (long)4U)));
		return self;
	}

	/// <summary>
	/// Stores the interface pointer p and copies the count from r, so the new handle and r share
	/// one ownership count.
	/// </summary>
	internal unsafe static boost.ElementPointerBlock* ConstructSharedInterfaceHandle(boost.ElementPointerBlock* self, boost.InterfaceHandle* r, CGevInterface* p)
	{
		*(int*)self = (int)p;
		CopySharedCount((boost.detail.shared_count*)checked(unchecked((long)self + (long)4U)), (boost.detail.shared_count*)checked(unchecked((long)r + (long)4U)));
		return self;
	}
}
