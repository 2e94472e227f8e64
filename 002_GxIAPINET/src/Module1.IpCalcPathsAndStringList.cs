/*
 * Gathers helpers that work on native memory by raw byte offsets. It covers holders for device and
 * stream agencies, vectors of ints and callback handles kept as first/last/end pointer triples,
 * shared-pointer copies, a linked string list with checked iterators, a vector of 28-byte strings,
 * log and filesystem accessors, and classful IPv4 arithmetic. The offsets must match the native
 * layouts exactly: vector pointers at 12/16/20 with the allocator at 8, the list header at 20 and
 * size at 24, and the iterator node at 4. The IP helpers take a uint whose most significant byte
 * is the first dotted octet, and the count and validity checks build on GetAddressClass,
 * CountMaskBits and the power helpers. Each destroy helper runs the value's teardown and frees its
 * memory only when bit 0 of its flags is set.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC;

internal partial class Module1
{
	/// <summary>
	/// Stores the agency pointer in the holder's first word and returns the holder; any pointer
	/// already there is overwritten without being destroyed.
	/// </summary>
	internal unsafe static std.LocalDeviceParamsHolder* SetLocalDevicePtr(std.LocalDeviceParamsHolder* holder, CLocalDeviceTLParamsLockedAgency* _Ptr)
	{
		*(CLocalDeviceTLParamsLockedAgency**)holder = _Ptr;
		return holder;
	}

	/// <summary>
	/// Tears down and frees the held agency when the first word is non-null; the word itself is not
	/// cleared, so the same holder must not be released twice without a new pointer stored through
	/// SetLocalDevicePtr.
	/// </summary>
	internal unsafe static void ReleaseLocalDevice(std.LocalDeviceParamsHolder* holder)
	{
		CLocalDeviceTLParamsLockedAgency* ptr = *(CLocalDeviceTLParamsLockedAgency**)holder;
		if (ptr != null)
		{
			// Flag 1 makes DestroyLocalDevice free the memory as well as run the parameter
			// teardown.
			DestroyLocalDevice(ptr, 1u);
		}
	}

	/// <summary>
	/// Yields the pointer in the holder's first word through GetLocalDeviceRaw, which may be null.
	/// </summary>
	internal unsafe static CLocalDeviceTLParamsLockedAgency* GetLocalDevice(std.LocalDeviceParamsHolder* holder)
	{
		CLocalDeviceTLParamsLockedAgency* result = GetLocalDeviceRaw(holder);
		return result;
	}

	/// <summary>
	/// Same pattern as SetLocalDevicePtr: the pointer goes into the holder's first word and the
	/// previous value is not destroyed.
	/// </summary>
	internal unsafe static std.StreamAcquisitionHolder* SetStreamAcqPtr(std.StreamAcquisitionHolder* holder, CStartDataStreamAcqusitionAgency* _Ptr)
	{
		*(CStartDataStreamAcqusitionAgency**)holder = _Ptr;
		return holder;
	}

	/// <summary>
	/// Same rule as ReleaseLocalDevice: a null word is skipped, and the word is left set after the
	/// acquisition is freed.
	/// </summary>
	internal unsafe static void ReleaseStreamAcq(std.StreamAcquisitionHolder* holder)
	{
		CStartDataStreamAcqusitionAgency* ptr = *(CStartDataStreamAcqusitionAgency**)holder;
		if (ptr != null)
		{
			DestroyStreamAcq(ptr, 1u);
		}
	}

	internal unsafe static CStartDataStreamAcqusitionAgency* GetStreamAcq(std.StreamAcquisitionHolder* holder)
	{
		CStartDataStreamAcqusitionAgency* result = GetStreamAcqRaw(holder);
		return result;
	}

	/// <summary>
	/// Hands the callback-handle storage to the container-proxy teardown, treating the storage
	/// address as its proxy.
	/// </summary>
	internal unsafe static void ClearFlatVector(std.CallbackHandleStorage* storage)
	{
		DestroyContainerProxy((std.ContainerProxy*)storage);
	}

	internal unsafe static void ClearVectorStorage(std.UIntStorage* storage)
	{
		DestroyUIntAllocator((std.UIntAllocator*)storage);
	}

	/// <summary>
	/// Runs the parameter teardown, then deletes the memory only when bit 0 of flags is set; the
	/// Release helpers pass 1 so both happen. Returns the same pointer.
	/// </summary>
	internal unsafe static void* DestroyRemoteDevice(CRemoteDeviceTLParamsLockedAgency* device, uint flags)
	{
		DestructRemoteDeviceParams(device);
		if ((flags & 1u) != 0u)
		{
			delete((void*)device);
		}
		return (void*)device;
	}

	/// <summary>
	/// Same two-step teardown as DestroyRemoteDevice, for a local device agency.
	/// </summary>
	internal unsafe static void* DestroyLocalDevice(CLocalDeviceTLParamsLockedAgency* device, uint flags)
	{
		DestructLocalDeviceParams(device);
		if ((flags & 1u) != 0u)
		{
			delete((void*)device);
		}
		return (void*)device;
	}

	/// <summary>
	/// Same two-step teardown, for a stream acquisition agency.
	/// </summary>
	internal unsafe static void* DestroyStreamAcq(CStartDataStreamAcqusitionAgency* acquisition, uint flags)
	{
		DestructStreamAcquisition(acquisition);
		if ((flags & 1u) != 0u)
		{
			delete((void*)acquisition);
		}
		return (void*)acquisition;
	}

	/// <summary>
	/// Sets up an empty int vector with room for _Capacity elements. The words at offsets 12, 16
	/// and 20 are the first, last and end pointers, and the allocator sits at offset 8. A zero
	/// capacity returns false and leaves all three pointers null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReserveVector(IntVector* vector, uint _Capacity)
	{
		*(int**)((nint)vector + 12) = null;
		*(int**)((nint)vector + 16) = null;
		*(int**)((nint)vector + 20) = null;
		bool result;
		if (_Capacity == 0u)
		{
			result = false;
		}
		else
		{
			// A capacity above GetVectorMaxSize goes to the length-error helper. Otherwise first
			// gets the new block and last is set equal to first, so the vector is empty. End is
			// first plus _Capacity × 4 bytes: a capacity of 10 puts end 40 bytes past first.
			if (GetVectorMaxSize(vector) < _Capacity)
			{
				ThrowIntVectorTooLong();
			}
			else
			{
				*(int**)((nint)vector + 12) = AllocVectorBlock((NativeValueHolder*)((nint)vector + 8), _Capacity);
				*(int**)((nint)vector + 16) = *(int**)((nint)vector + 12);
				*(int**)((nint)vector + 20) = (int*)((nint)(*(int**)((nint)vector + 12)) + (int)_Capacity * 4);
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Acts only when first is non-null. The range [first, last) is destroyed, then the block is
	/// freed with its element count (end − first) &gt;&gt; 2, so 40 bytes of capacity gives 10. All
	/// three pointers are nulled afterwards, so a second call does nothing.
	/// </summary>
	internal unsafe static void ReleaseVector(IntVector* vector)
	{
		if (*(int**)((nint)vector + 12) != null)
		{
			FreeVectorRange(vector, *(int**)((nint)vector + 12), *(int**)((nint)vector + 16));
			FreeVectorBlock((NativeValueHolder*)((nint)vector + 8), *(int**)((nint)vector + 12), (uint)((nint)(*(int**)((nint)vector + 20)) - (nint)(*(int**)((nint)vector + 12)) >> 2));
		}
		*(int**)((nint)vector + 12) = null;
		*(int**)((nint)vector + 16) = null;
		*(int**)((nint)vector + 20) = null;
	}

	/// <summary>
	/// Returns the holder unchanged as the allocator view of the storage.
	/// </summary>
	internal unsafe static NativeValueHolder* AsStorageBase(NativeValueHolder* holder)
	{
		return holder;
	}

	/// <summary>
	/// Same layout and rules as ReserveVector, with 4-byte callback handle pointers as the elements
	/// and the allocator at offset 8.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReserveFlatVector(CallbackHandleVector* vector, uint _Capacity)
	{
		*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 12) = null;
		*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 16) = null;
		*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 20) = null;
		bool result;
		if (_Capacity == 0u)
		{
			result = false;
		}
		else
		{
			if (GetFlatMaxSize(vector) < _Capacity)
			{
				ThrowCallbackVectorTooLong();
			}
			else
			{
				*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 12) = AllocFlatBlock((NativeRangeHandle*)((nint)vector + 8), _Capacity);
				*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 16) = *(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 12);
				*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 20) = (CFeatureControl.IFeatureCallbackHandle**)((nint)(*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 12)) + (int)_Capacity * 4);
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Same steps as ReleaseVector for the callback handle vector: destroy the used range, free the
	/// block by element count, then null the three pointers.
	/// </summary>
	internal unsafe static void ReleaseFlatVector(CallbackHandleVector* vector)
	{
		if (*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 12) != null)
		{
			FreeFlatRange(vector, *(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 12), *(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 16));
			FreeFlatBlock((NativeRangeHandle*)((nint)vector + 8), *(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 12), (uint)((nint)(*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 20)) - (nint)(*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 12)) >> 2));
		}
		*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 12) = null;
		*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 16) = null;
		*(CFeatureControl.IFeatureCallbackHandle***)((nint)vector + 20) = null;
	}

	/// <summary>
	/// Returns the handle unchanged as the allocator view of the storage.
	/// </summary>
	internal unsafe static NativeRangeHandle* AsFlatStorage(NativeRangeHandle* handle)
	{
		return handle;
	}

	/// <summary>
	/// Reads the device pointer from the holder's first word.
	/// </summary>
	internal unsafe static CRemoteDeviceTLParamsLockedAgency* GetRemoteDevice(std.RemoteDeviceParamsHolder* holder)
	{
		CRemoteDeviceTLParamsLockedAgency* result = *(CRemoteDeviceTLParamsLockedAgency**)holder;
		return result;
	}

	internal unsafe static CLocalDeviceTLParamsLockedAgency* GetLocalDeviceRaw(std.LocalDeviceParamsHolder* holder)
	{
		CLocalDeviceTLParamsLockedAgency* result = *(CLocalDeviceTLParamsLockedAgency**)holder;
		return result;
	}

	internal unsafe static CStartDataStreamAcqusitionAgency* GetStreamAcqRaw(std.StreamAcquisitionHolder* holder)
	{
		CStartDataStreamAcqusitionAgency* result = *(CStartDataStreamAcqusitionAgency**)holder;
		return result;
	}

	/// <summary>
	/// The maximum comes from the allocator at offset 8.
	/// </summary>
	internal unsafe static uint GetVectorMaxSize(IntVector* vector)
	{
		uint result = ComputeVectorMaxSize((NativeValueHolder*)((nint)vector + 8));
		return result;
	}

	internal unsafe static void FreeVectorRange(IntVector* vector, int* _First, int* _Last)
	{
		DestroyVectorRange(_First, _Last, (NativeValueHolder*)((nint)vector + 8));
	}

	/// <summary>
	/// The holder and count are not used; the block is released with delete alone.
	/// </summary>
	internal unsafe static void FreeVectorBlock(NativeValueHolder* holder, int* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Allocates _Count ints, with 0 as the second argument of AllocateIntArray.
	/// </summary>
	internal unsafe static int* AllocVectorBlock(NativeValueHolder* holder, uint _Count)
	{
		int* result = AllocateIntArray(_Count, 0);
		return result;
	}

	internal unsafe static uint GetFlatMaxSize(CallbackHandleVector* vector)
	{
		uint result = ComputeFlatMaxSize((NativeRangeHandle*)((nint)vector + 8));
		return result;
	}

	internal unsafe static void FreeFlatRange(CallbackHandleVector* vector, CFeatureControl.IFeatureCallbackHandle** _First, CFeatureControl.IFeatureCallbackHandle** _Last)
	{
		DestroyFlatRange(_First, _Last, (NativeRangeHandle*)((nint)vector + 8));
	}

	/// <summary>
	/// The handle and count are not used; the block is released with delete alone.
	/// </summary>
	internal unsafe static void FreeFlatBlock(NativeRangeHandle* handle, CFeatureControl.IFeatureCallbackHandle** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static CFeatureControl.IFeatureCallbackHandle** AllocFlatBlock(NativeRangeHandle* handle, uint _Count)
	{
		CFeatureControl.IFeatureCallbackHandle** result = AllocateCallbackHandleArray(_Count, 0);
		return result;
	}

	internal unsafe static uint ComputeVectorMaxSize(NativeValueHolder* holder)
	{
		// 1073741823 is 0x3FFFFFFF, the largest count whose 4-byte elements still fit a uint size:
		// 4 × 1073741823 = 4294967292.
		uint maxCount = 1073741823u;
		uint result;
		// maxCount is a nonzero constant, so this branch is always taken and the method always
		// returns 1073741823.
		if (0u < maxCount)
		{
			result = maxCount;
		}
		else
		{
			result = 1u;
		}
		return result;
	}

	internal unsafe static uint ComputeFlatMaxSize(NativeRangeHandle* handle)
	{
		// Same constant and the same always-taken branch as ComputeVectorMaxSize.
		uint maxCount = 1073741823u;
		uint result;
		if (0u < maxCount)
		{
			result = maxCount;
		}
		else
		{
			result = 1u;
		}
		return result;
	}

	/// <summary>
	/// Both overloads return target and ignore source.
	/// </summary>
	internal unsafe static AllocatorBase2* ConvertAllocator(AllocatorBase2* target, NativeValueHolder* source)
	{
		return target;
	}

	internal unsafe static AllocatorBase2* ConvertAllocator(AllocatorBase2* target, NativeRangeHandle* source)
	{
		return target;
	}

	internal static void NoOperationA()
	{
	}

	internal static void NoOperationB()
	{
	}

	/// <summary>
	/// Returns a default tag that carries no data and only selects an overload.
	/// </summary>
	internal unsafe static std._Scalar_ptr_iterator_tag PointerIteratorTag(int** first, int** last)
	{
		std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Empty, so destroying a range of ints does nothing.
	/// </summary>
	internal unsafe static void DestroyVectorRange(int* _First, int* _Last, NativeValueHolder* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static std._Scalar_ptr_iterator_tag FlatIteratorTag(CFeatureControl.IFeatureCallbackHandle*** first, CFeatureControl.IFeatureCallbackHandle*** last)
	{
		std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Empty, so destroying a range of handle pointers does nothing.
	/// </summary>
	internal unsafe static void DestroyFlatRange(CFeatureControl.IFeatureCallbackHandle** _First, CFeatureControl.IFeatureCallbackHandle** _Last, NativeRangeHandle* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Copies the raw pointer word at offset 0, then copies the shared count at offset 4 through
	/// CopySharedCount, so both pointers share one count.
	/// </summary>
	[SpecialName]
	internal unsafe static boost.DataStreamSharedPtr* AssignSharedPtr(boost.DataStreamSharedPtr* target, boost.DataStreamSharedPtr* source)
	{
		*(int*)target = *(int*)source;
		CopySharedCount((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)source + 4));
		return target;
	}

	/// <summary>
	/// Reads the stream pointer from the handle's first word.
	/// </summary>
	internal unsafe static IDataStream* GetDataStreamPtr(DataStreamHandle* handle)
	{
		IDataStream* result = *(IDataStream**)handle;
		return result;
	}

	/// <summary>
	/// Zeroes the raw pointer word and resets the count at offset 4, so the pointer reads as empty.
	/// </summary>
	internal unsafe static boost.DataStreamSharedPtr* ResetSharedPtr(boost.DataStreamSharedPtr* pointer)
	{
		*(int*)pointer = 0;
		ResetSharedCount((boost.detail.shared_count*)((nint)pointer + 4));
		return pointer;
	}

	/// <summary>
	/// Stores stream as the pointer but shares source's count, so target keeps source's owned
	/// object alive while pointing at stream.
	/// </summary>
	internal unsafe static boost.DataStreamSharedPtr* InitSharedPtrFrom(boost.DataStreamSharedPtr* target, DataStreamHandle* source, CDataStream* stream)
	{
		*(CDataStream**)target = stream;
		CopySharedCount((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)source + 4));
		return target;
	}

	/// <summary>
	/// Both power helpers forward to the same-shaped square-and-multiply routines below.
	/// </summary>
	internal static double PowerDouble(double _X, int _Y)
	{
		double result = PowerDoubleImplA(_X, _Y);
		return result;
	}

	internal static double PowerDoubleSafe(double _X, int _Y)
	{
		double result = PowerDoubleImplB(_X, _Y);
		return result;
	}

	internal unsafe static int GetHostBits(Cipcalc* calc, uint ip, uint mask)
	{
		int bitCount = 0;
		bitCount = CountMaskBits(calc, mask);
		int result;
		// The cases are the character codes 'A', 'B' and 'C' returned by GetAddressClass.
		switch (GetAddressClass(calc, ip))
		{
		case 65:
			result = bitCount - 8;
			break;
		case 66:
			result = bitCount - 16;
			break;
		case 67:
			result = bitCount - 24;
			break;
		default:
			result = -1;
			break;
		}
		return result;
	}

	internal unsafe static int ExtractOctet(Cipcalc* calc, uint ip, int digit)
	{
		// buffer keeps the start of the allocation because cursor moves; both branches delete
		// through buffer.
		sbyte* buffer = (sbyte*)@new(32u);
		sbyte* cursor = buffer;
		FormatIpAddress(calc, ip, cursor);
		int result;
		if (digit > 4 || digit < 1)
		{
			delete((void*)buffer);
			result = 0;
		}
		else
		{
			for (int field = 1; field < digit; field++)
			{
				// 46 is '.', so each outer pass skips one field and its dot.
				while (*cursor != 46)
				{
					cursor++;
				}
				cursor++;
			}
			sbyte* end;
			// Stops at the next '.' or at the terminator, so the fourth octet ends at the string's
			// NUL.
			for (end = cursor; *end != 46 && *end != 0; end++)
			{
			}
			*end = 0;
			int value = atoi(cursor);
			if (buffer != null)
			{
				delete((void*)buffer);
				buffer = null;
			}
			result = value;
		}
		return result;
	}

	/// <summary>
	/// Returns 1 when there are no extra mask bits; otherwise 2^n − 2, so n = 8 gives 254.
	/// GetHostBits is evaluated twice.
	/// </summary>
	internal unsafe static int GetHostCount(Cipcalc* calc, uint ip, uint mask)
	{
		int result;
		if (GetHostBits(calc, ip, mask) == 0)
		{
			result = 1;
		}
		else
		{
			result = (int)(uint)PowerDoubleSafe(2.0, GetHostBits(calc, ip, mask)) - 2;
		}
		return result;
	}

	internal unsafe static int GetSubnetHostCount(Cipcalc* calc, uint ip, uint mask)
	{
		int result;
		int networkBits = (GetAddressClass(calc, ip) + 1 - 65) * 8;
		if (networkBits > 24)
		{
			result = -1;
		}
		else
		{
			result = (int)PowerDoubleSafe(2.0, 32 - networkBits - GetHostBits(calc, ip, mask)) - 2;
		}
		return result;
	}

	internal unsafe static sbyte GetAddressClass(Cipcalc* calc, uint ip)
	{
		sbyte result;
		if ((ip & 2147483648u) == 0u)
		{
			result = 65;
		}
		else if ((ip & 3221225472u) == 2147483648u)
		{
			result = 66;
		}
		else if ((ip & 3758096384u) == 3221225472u)
		{
			result = 67;
		}
		else if ((ip & 4026531840u) == 3758096384u)
		{
			result = 68;
		}
		else
		{
			result = 69;
		}
		return result;
	}

	internal unsafe static int CountMaskBits(Cipcalc* calc, uint mask)
	{
		int count = 0;
		for (int i = 0; i < 32; i++)
		{
			if ((mask & (uint)PowerDouble(2.0, i)) != 0u)
			{
				count++;
			}
		}
		int result = count;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsValidSubnetMask(Cipcalc* calc, uint ip, uint themask)
	{
		bool result;
		if (themask == 0u || themask == 4294967295u)
		{
			result = false;
		}
		else
		{
			int bitCount = 0;
			bitCount = CountMaskBits(calc, themask);
			// More than 30 ones leaves fewer than two host bits, so such masks are refused.
			if (bitCount > 30)
			{
				result = false;
			}
			else
			{
				int i = 31;
				while (i >= 0 && (themask & (uint)PowerDouble(2.0, i)) != 0u)
				{
					i--;
				}
				while (i >= 0 && (themask & (uint)PowerDouble(2.0, i)) == 0u)
				{
					i--;
				}
				if (i != -1)
				{
					result = false;
				}
				else
				{
					switch (GetAddressClass(calc, ip))
					{
					case 65:
						if (bitCount == 8)
						{
							result = true;
						}
						else if (bitCount < 10)
						{
							result = false;
						}
						else
						{
							result = true;
						}
						break;
					case 66:
						if (bitCount == 16)
						{
							result = true;
						}
						else if (bitCount < 18)
						{
							result = false;
						}
						else
						{
							result = true;
						}
						break;
					case 67:
						if (bitCount == 24)
						{
							result = true;
						}
						else if (bitCount < 26)
						{
							result = false;
						}
						else
						{
							result = true;
						}
						break;
					default:
						result = true;
						break;
					}
				}
			}
		}
		return result;
	}

	internal unsafe static void SplitIpOctets(Cipcalc* calc, uint ip, int* nField)
	{
		*nField = (int)((ip & 4278190080u) >> 24);
		*(int*)((nint)nField + 4) = (int)((ip & 16711680u) >> 16);
		*(int*)((nint)nField + 8) = (int)((ip & 65280u) >> 8);
		*(int*)((nint)nField + 12) = (int)(ip & 255u);
	}

	internal unsafe static uint ApplyMask(Cipcalc* calc, uint ip, uint mask)
	{
		uint result = ip & mask;
		return result;
	}

	internal unsafe static uint GetBroadcastAddress(Cipcalc* calc, uint ip, uint mask)
	{
		uint network = ApplyMask(calc, ip, mask);
		int hostBits = 32 - CountMaskBits(calc, mask);
		return network + (uint)PowerDoubleSafe(2.0, hostBits) - 1u;
	}

	internal unsafe static void FormatBinaryIp(Cipcalc* calc, int* nField, sbyte* binIp)
	{
		int position = 34;
		// Fills from the right: octet 3 first, lowest bit at the highest position, writing '1' or
		// '0' from value % 2 and then halving.
		for (int i = 3; i > -1; i--)
		{
			int value = *(int*)((nint)nField + i * 4);
			for (int j = 0; j < 8; j++)
			{
				sbyte bitChar;
				if (value % 2 != 0)
				{
					bitChar = 49;
				}
				else
				{
					bitChar = 48;
				}
				*(sbyte*)((nint)binIp + position) = bitChar;
				value /= 2;
				position--;
			}
			// After the fourth group position is −1, so the loop leaves without writing a space
			// before index 0.
			if (position == -1)
			{
				break;
			}
			*(sbyte*)((nint)binIp + position) = 32;
			position--;
		}
		*(sbyte*)((nint)binIp + 35) = 0;
	}

	/// <summary>
	/// Inverse of SplitIpOctets: field i is shifted left by 24 − 8i, so {192, 168, 1, 20} gives
	/// 0xC0A80114.
	/// </summary>
	internal unsafe static uint JoinIpOctets(Cipcalc* calc, int* nField)
	{
		uint address = 0u;
		for (int i = 3; i >= 0; i--)
		{
			address += (uint)(*(int*)((nint)nField + i * 4) << 24 - i * 8);
		}
		uint result = address;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SameNetwork(Cipcalc* calc, uint dwIP1, uint dwIP2, uint dwMask)
	{
		int same;
		if ((dwIP1 & dwMask) == (dwIP2 & dwMask))
		{
			same = 1;
		}
		else
		{
			same = 0;
		}
		return same != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsHostAddress(Cipcalc* calc, uint dwIP, uint dwMask)
	{
		bool result;
		if (dwIP < 16777216u || dwIP > 4278190080u)
		{
			result = false;
		}
		else
		{
			uint network = ApplyMask(calc, dwIP, dwMask);
			uint broadcast = GetBroadcastAddress(calc, dwIP, dwMask);
			int isHost;
			if (dwIP != network && dwIP != broadcast)
			{
				isHost = 1;
			}
			else
			{
				isHost = 0;
			}
			result = (isHost != 0);
		}
		return result;
	}

	/// <summary>
	/// Square-and-multiply on the magnitude of _Y, taking the reciprocal when _Y is negative. For
	/// 2^5 (binary 101): product becomes 2 and _X 4; bit 1 is skipped and _X becomes 16; then
	/// product becomes 32 and the loop ends. _Y = 0 returns 1.
	/// </summary>
	internal static double PowerDoubleImplA(double _X, int _Y)
	{
		uint exponent;
		if (_Y >= 0)
		{
			exponent = (uint)_Y;
		}
		else
		{
			exponent = (uint)(-_Y);
		}
		double product = 1.0;
		while (true)
		{
			if ((exponent & 1u) != 0u)
			{
				product *= _X;
			}
			exponent >>= 1;
			if (exponent == 0u)
			{
				break;
			}
			_X *= _X;
		}
		double result;
		if (_Y < 0)
		{
			result = 1.0 / product;
		}
		else
		{
			result = product;
		}
		return result;
	}

	/// <summary>
	/// Same algorithm, step for step, as PowerDoubleImplA.
	/// </summary>
	internal static double PowerDoubleImplB(double _X, int _Y)
	{
		uint exponent;
		if (_Y >= 0)
		{
			exponent = (uint)_Y;
		}
		else
		{
			exponent = (uint)(-_Y);
		}
		double product = 1.0;
		while (true)
		{
			if ((exponent & 1u) != 0u)
			{
				product *= _X;
			}
			exponent >>= 1;
			if (exponent == 0u)
			{
				break;
			}
			_X *= _X;
		}
		double result;
		if (_Y < 0)
		{
			result = 1.0 / product;
		}
		else
		{
			result = product;
		}
		return result;
	}

	/// <summary>
	/// Returns the negation of IsInitialized.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNotInitialized()
	{
		int notInitialized;
		if (!IsInitialized())
		{
			notInitialized = 1;
		}
		else
		{
			notInitialized = 0;
		}
		return notInitialized != 0;
	}

	/// <summary>
	/// Each token helper stores a freshly read token in its static field: the first two read
	/// GetInitializationToken and the third reads GetSecondaryInitializationToken.
	/// </summary>
	internal static void InitFirstInitToken()
	{
		int token = GetInitializationToken();
		FirstInitToken = token;
	}

	internal static void InitSecondInitToken()
	{
		int token = GetInitializationToken();
		SecondInitToken = token;
	}

	internal static void InitThirdInitToken()
	{
		int token = GetSecondaryInitializationToken();
		ThirdInitToken = token;
	}

	/// <summary>
	/// Passes null as the end pointer to the four-argument overload.
	/// </summary>
	internal unsafe static void ConvertNarrowToWide(sbyte* from, std.WideString* to, std.CharConverter* cvt)
	{
		ConvertNarrowToWide(from, null, to, cvt);
	}

	/// <summary>
	/// Copy-constructs the wide string that makes up p into target and returns target.
	/// </summary>
	[SpecialName]
	internal unsafe static boost.filesystem.path* AssignPath(boost.filesystem.path* target, boost.filesystem.path* p)
	{
		CopyConstructPath((std.WideString*)target, (std.WideString*)p);
		return target;
	}

	internal unsafe static void ClearPath(boost.filesystem.path* path)
	{
		DestroyPath((std.WideString*)path);
	}

	/// <summary>
	/// Hands the iterator to ClearPath, treating its start as a path.
	/// </summary>
	internal unsafe static void ClearPathIterator(boost.filesystem.path.iterator* iterator)
	{
		ClearPath((boost.filesystem.path*)iterator);
	}

	/// <summary>
	/// The type is the first int of the status.
	/// </summary>
	internal unsafe static boost.filesystem.file_type GetFileType(boost.filesystem.file_status* status)
	{
		boost.filesystem.file_type result = (boost.filesystem.file_type)(*(int*)status);
		return result;
	}

	/// <summary>
	/// Passes 0 as the second argument of CheckPathExists.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPathExists(boost.filesystem.path* p)
	{
		bool exists = CheckPathExists(p, 0);
		return exists;
	}

	/// <summary>
	/// Destroys only the count at offset 4; the raw pointer word is left as it is.
	/// </summary>
	internal unsafe static void ReleaseSharedCount(boost.DirectoryIteratorSharedPtr* pointer)
	{
		DestroySharedCount((boost.detail.shared_count*)((nint)pointer + 4));
	}

	[SpecialName]
	internal unsafe static std.DirectoryIteratorState* AssignDirectoryIteratorState(std.DirectoryIteratorState* target, std.DirectoryIteratorState* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static boost.filesystem.directory_iterator* AssignDirectoryIterator(boost.filesystem.directory_iterator* target, boost.filesystem.directory_iterator* source)
	{
		// Copies through the shared-pointer base at the start of the iterator.
		AssignIteratorBase((boost.DirectoryIteratorSharedPtr*)target, (boost.DirectoryIteratorSharedPtr*)source);
		return target;
	}

	/// <summary>
	/// Same two-step copy as AssignSharedPtr: the pointer word first, then the count at offset 4.
	/// </summary>
	[SpecialName]
	internal unsafe static boost.DirectoryIteratorSharedPtr* AssignIteratorBase(boost.DirectoryIteratorSharedPtr* target, boost.DirectoryIteratorSharedPtr* source)
	{
		*(int*)target = *(int*)source;
		CopySharedCount((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)source + 4));
		return target;
	}

	/// <summary>
	/// Dereferences c_str and converts the narrow string it points to.
	/// </summary>
	internal unsafe static void ConvertCStringToWide(sbyte** c_str, std.WideString* to, std.CharConverter* cvt)
	{
		ConvertNarrowToWide(*c_str, to, cvt);
	}

	/// <summary>
	/// The byte at offset 28 is the flag both methods write: 1 enables it and 0 disables it.
	/// </summary>
	internal unsafe static void EnableLogFlag(CGxLog* log)
	{
		*(sbyte*)((nint)log + 28) = 1;
	}

	internal unsafe static void DisableLogFlag(CGxLog* log)
	{
		*(sbyte*)((nint)log + 28) = 0;
	}

	/// <summary>
	/// Values other than 0, 1 and 2 change nothing.
	/// </summary>
	internal unsafe static void SetLogOutputType(CGxLog* log, int nOutputType)
	{
		int outputType = nOutputType;
		switch (outputType)
		{
		case 0:
			ApplyLogOutputTypeZero(log);
			break;
		case 1:
			ApplyLogOutputTypeOne(log);
			break;
		case 2:
			ApplyLogOutputTypeTwo(log);
			break;
		}
	}

	/// <summary>
	/// Assigns the new name to the string at the start of the log object.
	/// </summary>
	internal unsafe static void SetLogFileName(CGxLog* log, NativeString* strFilePathName)
	{
		AssignString((NativeString*)log, strFilePathName);
	}

	/// <summary>
	/// Begin is the node in the header's left link; the header at offset 20 serves as the end
	/// sentinel.
	/// </summary>
	internal unsafe static std.StringList.Iterator* BeginIteratorFor(std.StringList* list, std.StringList.Iterator* iterator)
	{
		InitListIteratorAt(iterator, *GetNodeLeftLink(*(std.StringListValue._Node**)((nint)list + 20)), list);
		std.StringList.Iterator* result = iterator;
		return result;
	}

	internal unsafe static std.StringList.Iterator* EndIteratorFor(std.StringList* list, std.StringList.Iterator* iterator)
	{
		InitListIteratorAt(iterator, *(std.StringListValue._Node**)((nint)list + 20), list);
		std.StringList.Iterator* result = iterator;
		return result;
	}

	/// <summary>
	/// The element count is the int at offset 24.
	/// </summary>
	internal unsafe static uint GetListSize(std.StringList* list)
	{
		uint result = (uint)(*(int*)((nint)list + 24));
		return result;
	}

	/// <summary>
	/// Captures the first node, then self-links the header and zeroes the count, so the list is
	/// already empty when the walk starts. Each node's left link is read before the node's string
	/// is destroyed and its memory freed. The walk stops on returning to the header, so an empty
	/// list frees nothing.
	/// </summary>
	internal unsafe static void ClearList(std.StringList* list)
	{
		std.StringListValue._Node* node = *GetNodeLeftLink(*(std.StringListValue._Node**)((nint)list + 20));
		*GetNodeLeftLink(*(std.StringListValue._Node**)((nint)list + 20)) = *(std.StringListValue._Node**)((nint)list + 20);
		*GetNodeRightLink(*(std.StringListValue._Node**)((nint)list + 20)) = *(std.StringListValue._Node**)((nint)list + 20);
		*(int*)((nint)list + 24) = 0;
		while (node != *(std.StringListValue._Node**)((nint)list + 20))
		{
			std.StringListValue._Node* next = *GetNodeLeftLink(node);
			DestroyTreeNodeValue((std.StringListAllocator*)((nint)list + 8), node);
			FreeTreeNode((std.StringListAllocator*)((nint)list + 8), node, 1u);
			node = next;
		}
	}

	internal unsafe static std.StringList.Iterator* InitListIterator(std.StringList.Iterator* iterator)
	{
		InitTreeIterator((std.StringList.ConstIterator*)iterator);
		return iterator;
	}

	internal unsafe static NativeString* DereferenceListIterator(std.StringList.Iterator* iterator)
	{
		NativeString* result = GetTreeIteratorValue(iterator);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ListIteratorsNotEqual(std.StringList.ConstIterator* iterator, std.StringList.ConstIterator* _Right)
	{
		int notEqual;
		if (!TreeIteratorsEqual(iterator, _Right))
		{
			notEqual = 1;
		}
		else
		{
			notEqual = 0;
		}
		return notEqual != 0;
	}

	/// <summary>
	/// Each of these three passes the list down one layer until DestroyVectorWrapper runs.
	/// </summary>
	internal unsafe static void DestroyTreeNode(std.StringListBase* list)
	{
		DestroyTreeHead((std.StringListNodeBase*)list);
	}

	internal unsafe static void DestroyTreeHead(std.StringListNodeBase* list)
	{
		DestroyTreeRoot((std.StringListValue*)list);
	}

	internal unsafe static void DestroyTreeRoot(std.StringListValue* list)
	{
		DestroyVectorWrapper((VectorWrapperBase*)list);
	}

	/// <summary>
	/// A node's left link is its first word and its right link the word at offset 4; the stored
	/// string starts at offset 8.
	/// </summary>
	internal unsafe static std.StringListValue._Node** GetNodeLeftLink(std.StringListValue._Node* _Pnode)
	{
		std.StringListValue._Node** result = (std.StringListValue._Node**)_Pnode;
		return result;
	}

	internal unsafe static std.StringListValue._Node** GetNodeRightLink(std.StringListValue._Node* _Pnode)
	{
		std.StringListValue._Node** result = (std.StringListValue._Node**)((nint)_Pnode + 4);
		return result;
	}

	/// <summary>
	/// Empties the list, runs the empty teardown on the header's two links, frees the header node
	/// and zeroes its pointer. Afterwards the begin, end and clear helpers, which read the header,
	/// cannot be used on this list.
	/// </summary>
	internal unsafe static void ClearTree(std.StringList* list)
	{
		ClearList(list);
		DestroyTreeNodeRange((std.NodePointerAllocator*)((nint)list + 12), GetNodeLeftLink(*(std.StringListValue._Node**)((nint)list + 20)));
		DestroyTreeNodeRange((std.NodePointerAllocator*)((nint)list + 12), GetNodeRightLink(*(std.StringListValue._Node**)((nint)list + 20)));
		FreeTreeNode((std.StringListAllocator*)((nint)list + 8), *(std.StringListValue._Node**)((nint)list + 20), 1u);
		*(int*)((nint)list + 20) = 0;
	}

	internal unsafe static void FreeTreeNode(std.StringListAllocator* allocator, std.StringListValue._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Destroys the node's string without freeing the node, through DestroyNode.
	/// </summary>
	internal unsafe static void DestroyTreeNodeValue(std.StringListAllocator* allocator, std.StringListValue._Node* _Ptr)
	{
		DestroyNode(_Ptr);
	}

	internal unsafe static std.StringList.Iterator* InitListIteratorAt(std.StringList.Iterator* iterator, std.StringListValue._Node* _Pnode, std.StringList* _Plist)
	{
		InitTreeIteratorAt((std.StringList.ConstIterator*)iterator, _Pnode, _Plist);
		return iterator;
	}

	internal unsafe static NativeString* GetTreeIteratorValue(std.StringList.Iterator* iterator)
	{
		NativeString* result = GetIteratorValue((std.StringList.ConstIterator*)iterator);
		return result;
	}

	internal unsafe static std.StringList.Iterator* AdvanceListIterator(std.StringList.Iterator* iterator)
	{
		IncrementTreeIterator((std.StringList.ConstIterator*)iterator);
		std.StringList.Iterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Resets the base part and nulls the node pointer at offset 4.
	/// </summary>
	internal unsafe static std.StringList.ConstIterator* InitTreeIterator(std.StringList.ConstIterator* iterator)
	{
		ResetTreeIteratorBase((std.StringListIteratorBase*)iterator);
		*(int*)((nint)iterator + 4) = 0;
		return iterator;
	}

	/// <summary>
	/// Reports an invalid parameter when the left iterator is unattached or the two belong to
	/// different containers. It then compares the node pointers at offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TreeIteratorsEqual(std.StringList.ConstIterator* iterator, std.StringList.ConstIterator* _Right)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !AreIteratorsEqual((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int equal;
		if (*(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4))
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		return equal != 0;
	}

	internal unsafe static std.StringListIteratorBase* ResetTreeIteratorBase(std.StringListIteratorBase* iterator)
	{
		ResetIteratorBase((std.StringListIteratorAux*)iterator);
		return iterator;
	}

	internal unsafe static std.StringListIteratorAux* ResetIteratorBase(std.StringListIteratorAux* iterator)
	{
		InitIteratorBase((std._Iterator_base_aux*)iterator);
		return iterator;
	}

	internal unsafe static std.StringListValue._Node* AllocTreeNode(std.StringListAllocator* allocator, uint _Count)
	{
		// Allocates _Count nodes, with 0 as the second argument of AllocateNodeArray.
		std.StringListValue._Node* result = AllocateNodeArray(_Count, 0);
		return result;
	}

	internal unsafe static void ConstructTreeNode(std.NodePointerAllocator* allocator, std.StringListValue._Node** _Ptr, std.StringListValue._Node** _Val)
	{
		AllocateNodePointer(_Ptr, _Val);
	}

	/// <summary>
	/// Calls the empty NoOperationNodePtr, so node pointer slots get no teardown.
	/// </summary>
	internal unsafe static void DestroyTreeNodeRange(std.NodePointerAllocator* allocator, std.StringListValue._Node** _Ptr)
	{
		NoOperationNodePtr(_Ptr);
	}

	/// <summary>
	/// Stores _Pnode at offset 4, then attaches the iterator to _Plist; a null _Plist is reported
	/// as an invalid parameter before the attach.
	/// </summary>
	internal unsafe static std.StringList.ConstIterator* InitTreeIteratorAt(std.StringList.ConstIterator* iterator, std.StringListValue._Node* _Pnode, std.StringList* _Plist)
	{
		ResetTreeIteratorBase((std.StringListIteratorBase*)iterator);
		*(std.StringListValue._Node**)((nint)iterator + 4) = _Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		AttachIteratorToContainer((std._Iterator_base_aux*)iterator, (std._Container_base_aux*)_Plist);
		return iterator;
	}

	/// <summary>
	/// Checked dereference. An unattached iterator, or one at end (its node equals the container's
	/// header at offset 20), is reported; otherwise the method returns the string at node offset 8.
	/// </summary>
	internal unsafe static NativeString* GetIteratorValue(std.StringList.ConstIterator* iterator)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
		{
			_invalid_parameter_noinfo();
		}
		if (*(int*)((nint)iterator + 4) == *(int*)((nint)GetContainerInfo((std._Iterator_base_aux*)iterator) + 20))
		{
			_invalid_parameter_noinfo();
		}
		NativeString* result = GetNodeValue(*(std.StringListValue._Node**)((nint)iterator + 4));
		return result;
	}

	/// <summary>
	/// Same checks as GetIteratorValue, then moves to the node's left link, the direction
	/// BeginIteratorFor starts from.
	/// </summary>
	internal unsafe static std.StringList.ConstIterator* IncrementTreeIterator(std.StringList.ConstIterator* iterator)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
		{
			_invalid_parameter_noinfo();
		}
		if (*(int*)((nint)iterator + 4) == *(int*)((nint)GetContainerInfo((std._Iterator_base_aux*)iterator) + 20))
		{
			_invalid_parameter_noinfo();
		}
		*(std.StringListValue._Node**)((nint)iterator + 4) = *GetNodeLeftLink(*(std.StringListValue._Node**)((nint)iterator + 4));
		std.StringList.ConstIterator* result = iterator;
		return result;
	}

	internal unsafe static std.StringListValue._Node* GetIteratorNode(std.StringList.ConstIterator* iterator)
	{
		std.StringListValue._Node* result = *(std.StringListValue._Node**)((nint)iterator + 4);
		return result;
	}

	internal unsafe static NativeString* GetNodeValue(std.StringListValue._Node* _Pnode)
	{
		NativeString* result = (NativeString*)((nint)_Pnode + 8);
		return result;
	}

	internal unsafe static uint GetTreeCapacity(std.StringList* list)
	{
		// The maximum comes from the allocator reference at offset 16.
		uint result = GetSlotMaxSize((NativeBufferRef*)((nint)list + 16));
		return result;
	}

	/// <summary>
	/// Flag 0 destroys the stored string without freeing the node; ClearList frees the node
	/// afterwards through FreeTreeNode.
	/// </summary>
	internal unsafe static void DestroyNode(std.StringListValue._Node* _Ptr)
	{
		FreeNode(_Ptr, 0u);
	}

	internal unsafe static std.NodePointerAllocator* AsAllocatorRef(std.NodePointerAllocator* allocator, NativeBufferRef* source)
	{
		return allocator;
	}

	internal unsafe static void AllocateNodePointer(std.StringListValue._Node** _Ptr, std.StringListValue._Node** _Val)
	{
		void* place = (void*)_Ptr;
		// Placement-constructs a 4-byte node pointer at _Ptr and copies *_Val into it when the
		// placement result is non-null.
		std.StringListValue._Node** slot = (std.StringListValue._Node**)@new(4u, place);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	internal unsafe static void NoOperationNodePtr(std.StringListValue._Node** _Ptr)
	{
	}

	internal unsafe static std.StringListAllocator* AsTreeAllocator(std.StringListAllocator* allocator, NativeBufferRef* source)
	{
		return allocator;
	}

	/// <summary>
	/// Destroys the string at offset 8, then deletes the node only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* FreeNode(std.StringListValue._Node* node, uint flags)
	{
		DestroyNodeValue(node);
		if ((flags & 1u) != 0u)
		{
			delete((void*)node);
		}
		return (void*)node;
	}

	internal unsafe static void DestroyNodeValue(std.StringListValue._Node* node)
	{
		DestroyString((NativeString*)((nint)node + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSecureIteratorValid(std._Iterator_base_secure* iterator)
	{
		int valid;
		// The iterator counts as valid when its first word is non-null.
		if (*(int*)iterator != 0)
		{
			valid = 1;
		}
		else
		{
			valid = 0;
		}
		return valid != 0;
	}

	/// <summary>
	/// Elements are 28-byte strings with begin at offset 12 and end at offset 16; both iterators
	/// are built over these words with the vector as their container.
	/// </summary>
	internal unsafe static SlotConstIterator* CopyRangeBegin(SlotVector* vector, SlotConstIterator* iterator)
	{
		InitSlotConstIterator(iterator, *(NativeString**)((nint)vector + 12), (std._Container_base_aux*)vector);
		SlotConstIterator* result = iterator;
		return result;
	}

	internal unsafe static SlotConstIterator* CopyRangeEnd(SlotVector* vector, SlotConstIterator* iterator)
	{
		InitSlotConstIterator(iterator, *(NativeString**)((nint)vector + 16), (std._Container_base_aux*)vector);
		SlotConstIterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Fill-constructs _Count copies of _Val from _Ptr and returns the address one past them, _Ptr
	/// + 28 × _Count bytes, so 3 copies end 84 bytes on.
	/// </summary>
	internal unsafe static NativeString* RangeCopyConstruct(SlotVector* vector, NativeString* _Ptr, uint _Count, NativeString* _Val)
	{
		FillConstructStrings(_Ptr, _Count, _Val, (NativeBufferRef*)((nint)vector + 8));
		NativeString* result = (NativeString*)((nint)_Ptr + (int)(_Count * 28u));
		return result;
	}

	/// <summary>
	/// Checks validity and matching containers first, then divides the byte gap at offset 4 by 28,
	/// so iterators 84 bytes apart give 3.
	/// </summary>
	internal unsafe static int IteratorDifference(SlotConstIterator* iterator, SlotConstIterator* _Right)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !AreIteratorsEqual((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int result = (*(int*)((nint)iterator + 4) - *(int*)((nint)_Right + 4)) / 28;
		return result;
	}

	internal unsafe static SlotIterator* AdvanceVectorIterator(SlotIterator* iterator, int _Off)
	{
		AdvanceIteratorOffset((SlotConstIterator*)iterator, _Off);
		SlotIterator* result = iterator;
		return result;
	}

	internal unsafe static SlotConstIterator* AdvanceIteratorOffset(SlotConstIterator* iterator, int _Off)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
		{
			_invalid_parameter_noinfo();
		}
		// The new address must stay within the container's begin and end words, compared as
		// unsigned; landing exactly on end is allowed.
		if ((uint)(*(int*)((nint)iterator + 4) + _Off * 28) > (uint)(*(int*)((nint)GetContainerInfo((std._Iterator_base_aux*)iterator) + 16)) || (uint)(*(int*)((nint)iterator + 4) + _Off * 28) < (uint)(*(int*)((nint)GetContainerInfo((std._Iterator_base_aux*)iterator) + 12)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)iterator + 4) = *(int*)((nint)iterator + 4) + _Off * 28;
		SlotConstIterator* result = iterator;
		return result;
	}

	internal unsafe static NativeString* CopyRangeForward(SlotVector* vector, SlotConstIterator _First, SlotConstIterator _Last, NativeString* _Ptr)
	{
		// Copy-constructs [_First, _Last) into raw storage at _Ptr using the allocator at offset 8
		// and returns where copying stopped.
		NativeString* result = CopyConstructSlots(_First, _Last, _Ptr, (NativeBufferRef*)((nint)vector + 8));
		return result;
	}

	internal unsafe static NativeString* CopyRangeBackward(SlotVector* vector, NativeString* _First, NativeString* _Last, NativeString* _Ptr)
	{
		// Copy-constructs from raw string pointers rather than checked iterators, with the same
		// allocator.
		NativeString* result = CopyConstructStrings(_First, _Last, _Ptr, (NativeBufferRef*)((nint)vector + 8));
		return result;
	}

	internal unsafe static sbyte* GetIteratorBytes(std.CheckedCharIterator* _It)
	{
		// A default tag selects the overload that returns the checked iterator's underlying char
		// pointer.
		std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
		return GetCheckedBase(_It, tag);
	}
}
