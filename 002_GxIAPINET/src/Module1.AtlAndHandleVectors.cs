/*
 * Low-level helpers that work directly on native memory laid out like ATL and C++ standard-library
 * objects: BSTR, VARIANT, handle and registry-key wrappers, COM pointer wrappers, string-table
 * resource lookup, shared counts, and three pointer-pair vectors of 8-byte elements with checked
 * iterators. Each vector keeps an allocator at +8 and first, last and end pointers at +12, +16 and
 * +20. Size and capacity are derived from those pointers. Reserve allocates a block, Clear
 * destroys and frees it, and Assign picks overwrite, extend or reallocate by comparing sizes.
 * Checked iterators hold their element pointer at +4 and are checked against the owning container
 * before they are used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using boost;
using ATL;

internal partial class Module1
{
    /// <summary>
    /// Forwards to GetDeviceInfoFromTag with a default-constructed tag. The pointer that comes back
    /// is the 4-byte field at +4 of the cursor, read by ReadIteratorTarget.
    /// </summary>
    internal static unsafe GEV_DEV_INFO* GetDeviceInfoFromIterator(DeviceCursor* _It)
    {
        GEV_DEV_INFO* ptr;
        std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
        ptr = GetDeviceInfoFromTag((DeviceCursor*)_It, tag);
        return ptr;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag ReturnUnusedTag(DeviceCursor* cursor, GEV_DEV_INFO** deviceInfo)
    {
        std._Nonscalar_ptr_iterator_tag ret, v = default(std._Nonscalar_ptr_iterator_tag);
        ret = (std._Nonscalar_ptr_iterator_tag)v;
        return ret;
    }

    /// <summary>
    /// Reads the 4-byte pointer stored where _It points and returns it as a NativeString pointer.
    /// </summary>
    internal static unsafe NativeString* ReadPointerValue(NativeString** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        var ptr = *(int*)_It;
        return (NativeString*)ptr;
    }

    internal static unsafe NativeString* CopyNativeStrings(NativeString* _First, NativeString* _Last, NativeString* _Dest, std.forward_iterator_tag _Dest_iterator_category, std._Nonscalar_ptr_iterator_tag _Dest_ptr_type_category, std._Range_checked_iterator_tag _Dest_range_checked_iterator_tag)
    {
        // Elements are 28 bytes. Each is assigned through AssignNativeString, and the return value is one past
        // the last destination written.
        while (_First != _Last)
        {
            AssignNativeString(_Dest, _First);
            _Dest = (NativeString*)((byte*)_Dest + 28u);
            _First = (NativeString*)((byte*)_First + 28u);
        }

        // When _First equals _Last, nothing is written and _Dest comes back unchanged. Example:
        // copying three elements returns _Dest advanced by 84 bytes.
        return _Dest;
    }

    internal static unsafe void ReleaseBuffer(NativeString* _Ptr)
    {
        DestroyAndFreeElement((NativeString*)_Ptr, 0u);
    }

    /// <summary>
    /// Flags 0: the node's shared handle is released, but the node's storage stays with the caller.
    /// </summary>
    internal static unsafe void ReleaseNodeBlock(DataStreamHandle* _Ptr)
    {
        DestroyAndFreeNode((DataStreamHandle*)_Ptr, 0u);
    }

    /// <summary>
    /// Flags 0: only the entry's contents are torn down, and its storage is not freed.
    /// </summary>
    internal static unsafe void ReleaseFeatureEntry(FEATURE_ENUM_ENTRY_INFORMATION* _Ptr)
    {
        DestroyAndFreeFeature((FEATURE_ENUM_ENTRY_INFORMATION*)_Ptr, 0u);
    }

    /// <summary>
    /// Destroys the string first, then frees the element only when bit 0 of flags is set. The same
    /// pointer is returned either way, so with flags 1 it refers to released memory.
    /// </summary>
    internal static unsafe void* DestroyAndFreeElement(NativeString* element, uint flags)
    {
        DestroyNativeString((NativeString*)element);
        if ((flags & 1u) != 0)
        {
            @delete(element);
        }

        return element;
    }

    internal static unsafe void* DestroyAndFreeNode(DataStreamHandle* node, uint flags)
    {
        ReleaseSharedHandle((DataStreamHandle*)node);
        if ((flags & 1u) != 0)
        {
            @delete(node);
        }

        return node;
    }

    /// <summary>
    /// Same pattern for feature entries. The only member torn down is the name string, through
    /// DestroyFeatureName.
    /// </summary>
    internal static unsafe void* DestroyAndFreeFeature(FEATURE_ENUM_ENTRY_INFORMATION* entry, uint flags)
    {
        DestroyFeatureName((FEATURE_ENUM_ENTRY_INFORMATION*)entry);
        if ((flags & 1u) != 0)
        {
            @delete(entry);
        }

        return entry;
    }

    /// <summary>
    /// The feature's name string lives 8 bytes into the entry, so that address is what
    /// DestroyNativeString receives.
    /// </summary>
    internal static unsafe void DestroyFeatureName(FEATURE_ENUM_ENTRY_INFORMATION* entry)
    {
        DestroyNativeString((NativeString*)((byte*)entry + 8u));
    }

    internal static unsafe void AssignElement(NativeBufferRef* buffer, NativeString* _Ptr, NativeString* _Val)
    {
        // Copy-constructs the string at _Ptr from _Val through ConstructNativeString.
        ConstructNativeString((NativeString*)_Ptr, (NativeString*)_Val);
    }

    internal static unsafe void AssignDeviceInfo(NativeListIterator* iterator, GEV_DEV_INFO* _Ptr, GEV_DEV_INFO* _Val)
    {
        // Delegates to AllocateDeviceInfoCopy, which builds a copy of _Val at the storage that
        // @new returns for _Ptr.
        AllocateDeviceInfoCopy(_Ptr, _Val);
    }

    internal static unsafe GEV_DEV_INFO* GetDeviceInfoFromTag(DeviceCursor* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        var ptr = ReadIteratorTarget((DeviceCursor*)_It);
        return ptr;
    }

    internal static unsafe void AllocateDeviceInfoCopy(GEV_DEV_INFO* _Ptr, GEV_DEV_INFO* _Val)
    {
        GEV_DEV_INFO* ptr, ptr2;
        void* ptr3 = _Ptr;
        ptr = (GEV_DEV_INFO*)(GEV_DEV_INFO*)@new(48u, ptr3);

        if ((GEV_DEV_INFO*)ptr == (GEV_DEV_INFO*)null)
        {
            ptr2 = (GEV_DEV_INFO*)0;
        }
        else
        {
            ptr2 = CopyConstructGevDeviceInfo((GEV_DEV_INFO*)ptr, (GEV_DEV_INFO*)_Val);
        }
    }

    /// <summary>
    /// The cursor keeps its current element pointer in the 4 bytes at +4, and only that field is
    /// read.
    /// </summary>
    internal static unsafe GEV_DEV_INFO* ReadIteratorTarget(DeviceCursor* cursor)
    {
        var result = *(int*)((byte*)cursor + 4);
        return (GEV_DEV_INFO*)result;
    }

    /// <summary>
    /// Stores the HRESULT in the first 4 bytes of the exception object and returns the same object
    /// so the call can be chained.
    /// </summary>
    internal static unsafe CAtlException* SetHResult(CAtlException* exception, int hr)
    {
        *(int*)exception = hr;
        return exception;
    }

    /// <summary>
    /// Deletes the Win32 critical section at the start of the wrapper. The result is always 0,
    /// whatever happened.
    /// </summary>
    internal static unsafe int DisposeCriticalSection(CComCriticalSection* section)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
        int num = 0;
        return num;
    }

    /// <summary>
    /// Walks one loaded string-table block to the entry chosen by the low four bits of id. Each
    /// entry is a 16-bit length followed by that many UTF-16 characters, so one step moves
    /// length*2+2 bytes. Example: id 37 selects index 5; if entries 0 to 4 have lengths 0, 3, 0, 0
    /// and 2, the walk moves 2+8+2+2+6 = 20 bytes.
    /// </summary>
    internal static unsafe ATLSTRINGRESOURCEIMAGE* LoadStringResource(HINSTANCE__* hInstance, HRSRC__* hResource, uint id)
    {
        ATLSTRINGRESOURCEIMAGE* ptr, ptr2;
        uint num;
        ATLSTRINGRESOURCEIMAGE* ptr3;
        // Both LoadResource and LockResource can fail, and each failure yields a null result
        // rather than an exception.
        void* ptr4 = LoadResource(hInstance, hResource);

        if (ptr4 == null)
        {
            ptr2 = (ATLSTRINGRESOURCEIMAGE*)0;
        }
        else
        {
            ptr = (ATLSTRINGRESOURCEIMAGE*)LockResource(ptr4);

            if (ptr == (ATLSTRINGRESOURCEIMAGE*)null)
            {
                ptr2 = (ATLSTRINGRESOURCEIMAGE*)0;
            }
            else
            {
                // ptr3 is one past the block's last byte, computed from SizeofResource, and it
                // bounds the walk below.
                uint num2 = SizeofResource(hInstance, hResource);
                ptr3 = (ATLSTRINGRESOURCEIMAGE*)((byte*)ptr + num2);
                num = id & 15;
                // The loop stops early once the pointer reaches ptr3. A block with fewer entries
                // than requested therefore ends in the null result below instead of a read past
                // the block.
                while (num > 0 && (nuint)(nint)ptr < (nuint)(nint)ptr3)
                {
                    ptr = (ATLSTRINGRESOURCEIMAGE*)((byte*)ptr + (*(ushort*)ptr * 2 + 2));
                    num--;
                }

                // A final step can land exactly on or beyond ptr3, so this check is needed even
                // when the loop ran to completion.
                if ((nuint)(nint)ptr >= (nuint)(nint)ptr3)
                {
                    ptr2 = (ATLSTRINGRESOURCEIMAGE*)0;
                }
                else
                {
                    // A zero-length entry is reported as null, so callers see an empty string
                    // exactly as they see a missing one.
                    if (*(ushort*)ptr == 0)
                    {
                        ptr2 = (ATLSTRINGRESOURCEIMAGE*)0;
                    }
                    else
                    {
                        ptr2 = (ATLSTRINGRESOURCEIMAGE*)ptr;
                    }
                }
            }
        }

        return (ATLSTRINGRESOURCEIMAGE*)ptr2;
    }

    /// <summary>
    /// Blocks are numbered (id &gt;&gt; 4) + 1 under resource type 6, and LoadStringResource then
    /// picks the entry inside. Example: id 37 gives block 2 + 1 = 3 and entry 37 &amp; 15 = 5. A
    /// block that FindResourceA cannot find yields null.
    /// </summary>
    internal static unsafe ATLSTRINGRESOURCEIMAGE* FindStringResource(HINSTANCE__* hInstance, uint id)
    {
        ATLSTRINGRESOURCEIMAGE* ptr;
        HRSRC__* ptr2 = FindResourceA(hInstance, (ushort)((id >> 4) + 1u), 6);

        if (ptr2 == null)
        {
            ptr = (ATLSTRINGRESOURCEIMAGE*)0;
        }
        else
        {
            ptr = (ATLSTRINGRESOURCEIMAGE*)LoadStringResource(hInstance, ptr2, id);
        }

        return (ATLSTRINGRESOURCEIMAGE*)ptr;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ComPtr* AssignPointer(ComPtr* target, ComPtr* lp)
    {
        // Reads lp's raw 4-byte interface pointer and hands it to AssignComPointer, which updates
        // target.
        AssignComPointer((ComPtrBase*)target, *(int*)lp);
        return target;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe UnknownQIPtr* AssignReference(UnknownQIPtr* target, UnknownQIPtr* lp)
    {
        // Same as AssignPointer, but for the query-capable wrapper, routed through
        // AssignUnknownPointer.
        AssignUnknownPointer((UnknownPtr*)target, (IUnknown*)(*(int*)lp));
        return target;
    }

    internal static unsafe void ReleaseInterfacePointer(UnknownPtr* pointer)
    {
        // Releases the wrapped interface through ReleaseComPointer on the base wrapper.
        ReleaseComPointer((UnknownPtrBase*)pointer);
    }

    /// <summary>
    /// Puts the wrapper in its empty state, a zero pointer, which IsBstrNull reports as null.
    /// </summary>
    internal static unsafe CComBSTR* InitBstr(CComBSTR* bstr)
    {
        *(int*)bstr = 0;
        return bstr;
    }

    /// <summary>
    /// Target receives a fresh copy from CloneBstr. A null copy raises an ATL exception only when
    /// src was non-null, so assigning a null source just leaves target null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CComBSTR* AssignBstr(CComBSTR* target, CComBSTR* src)
    {
        *(int*)target = (int)CloneBstr((CComBSTR*)src);

        if (!IsBstrNull((CComBSTR*)src) && IsBstrNull((CComBSTR*)target))
        {
            ThrowAtlException(-2147024882);
        }

        return (CComBSTR*)target;
    }

    /// <summary>
    /// Returns the raw string pointer held in the first 4 bytes without copying. The wrapper keeps
    /// ownership.
    /// </summary>
    internal static unsafe char* GetBstrPointer(CComBSTR* bstr)
    {
        var ptr = *(int*)bstr;
        return (char*)ptr;
    }

    /// <summary>
    /// Copies by byte length with SysAllocStringByteLen, so the copy keeps the exact byte count
    /// that SysStringByteLen reports. A null source gives null, not an empty string.
    /// </summary>
    internal static unsafe char* CloneBstr(CComBSTR* bstr)
    {
        char* ptr;
        char* obj;

        if (IsBstrNull((CComBSTR*)bstr))
        {
            obj = (char*)0;
        }
        else
        {
            if (*(int*)bstr != 0)
            {
                obj = (char*)SysAllocStringByteLen((char*)(void*)(*(int*)bstr),
                    SysStringByteLen((char*)(void*)(*(int*)bstr)));
            }
            else
            {
                obj = (char*)SysAllocStringByteLen((char*)(void*)0, 0u);
            }
        }

        ptr = (char*)obj;
        return (char*)ptr;
    }

    /// <summary>
    /// Frees the string and then zeroes the field, so a later ClearBstr or IsBstrNull sees an empty
    /// wrapper. SysFreeString accepts null, so clearing twice does no harm.
    /// </summary>
    internal static unsafe void ClearBstr(CComBSTR* bstr)
    {
        SysFreeString((char*)(void*)(*(int*)bstr));
        *(int*)bstr = 0;
    }

    /// <summary>
    /// True only when the stored pointer is 0. An allocated zero-length string counts as non-null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBstrNull(CComBSTR* bstr)
    {
        int num;

        if (*(int*)bstr == 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }

        return num != 0;
    }

    /// <summary>
    /// Frees and zeroes the current string before loading. The zeroing matters: LoadBstrResource
    /// leaves the field alone when no resource is found, then judges success by whether that field
    /// is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LoadBstrFromResource(CComBSTR* bstr, uint nID)
    {
        SysFreeString((char*)(void*)(*(int*)bstr));
        *(int*)bstr = 0;
        var flag = LoadBstrResource(nID, (char**)bstr);
        return flag;
    }

    /// <summary>
    /// Builds the BSTR from the resource image. The length is the 16-bit count at the start, and
    /// the characters begin 2 bytes in. Success means *bstrText is non-zero afterwards, so the slot
    /// must be zero on entry for a missing resource to report false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LoadBstrResource(uint uID, char** bstrText)
    {
        var ptr = GetStringResourceImage(uID);

        if (ptr != null)
        {
            *(int*)bstrText = (int)SysAllocStringLen((char*)((byte*)ptr + 2), *(ushort*)ptr);
        }

        bool result;

        if (*(int*)bstrText != 0)
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    internal static unsafe void FreeBstr(CComBSTR* bstr)
    {
        // Frees the string but leaves the pointer field as it was.
        SysFreeString((char*)(void*)(*(int*)bstr));
    }

    /// <summary>
    /// The type field is set to 0 before the copy, so CopyVariantOrThrow and VariantCopy see target
    /// as an empty variant.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CComVariant* AssignVariant(CComVariant* target, CComVariant* varSrc)
    {
        *(short*)target = 0;
        CopyVariantOrThrow((CComVariant*)target, (tagVARIANT*)varSrc);
        return target;
    }

    /// <summary>
    /// Returns VariantCopy's HRESULT unchanged. Negative values mean failure, and
    /// CopyVariantOrThrow tests for exactly that.
    /// </summary>
    internal static unsafe int CopyVariant(CComVariant* variant, tagVARIANT* pSrc)
    {
        var result = VariantCopy((tagVARIANT*)variant, (tagVARIANT*)pSrc);
        return result;
    }

    internal static unsafe void CopyVariantOrThrow(CComVariant* variant, tagVARIANT* pSrc)
    {
        var num = CopyVariant((CComVariant*)variant, (tagVARIANT*)pSrc);

        // On failure the variant is left holding the error: the type becomes 10 (VT_ERROR) and the
        // HRESULT goes into the value field at +8. The failure is then raised through ThrowAtlException.
        if (num < 0)
        {
            *(short*)variant = 10;
            *(int*)((byte*)variant + 8) = num;
            ThrowAtlException(num);
        }
    }

    /// <summary>
    /// Target is cleared first. DetachHandle then returns h's value and zeroes h, so afterwards
    /// only target holds the handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CHandle* AssignHandle(CHandle* target, CHandle* h)
    {
        *(int*)target = 0;
        SetHandleValue((CHandle*)target, DetachHandle((CHandle*)h));
        return target;
    }

    /// <summary>
    /// Stores the raw handle value as 4 bytes with no check on it.
    /// </summary>
    internal static unsafe void SetHandleValue(CHandle* handle, void* h)
    {
        *(int*)handle = (int)h;
    }

    /// <summary>
    /// Reads the stored handle, zeroes the field, and returns the old value, passing ownership to
    /// the caller.
    /// </summary>
    internal static unsafe void* DetachHandle(CHandle* handle)
    {
        var source = *(int*)handle;
        *(int*)handle = 0;
        var array = source;
        return (void*)array;
    }

    internal static unsafe CAtlReleaseManagedClassFactories* GetReleaseFactories(CAtlReleaseManagedClassFactories* factories)
    {
        return factories;
    }

    /// <summary>
    /// Moves key into target. Target's handle is zeroed and its +4 field is copied from key.
    /// DetachRegKey then zeroes both of key's fields, and AttachRegKey stores the handle in target
    /// and sets target's +4 field to 0.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CRegKey* AssignRegKey(CRegKey* target, CRegKey* key)
    {
        *(int*)target = 0;
        *(int*)((byte*)target + 4) = *(int*)((byte*)key + 4);
        AttachRegKey((CRegKey*)target, DetachRegKey((CRegKey*)key));
        return (CRegKey*)target;
    }

    /// <summary>
    /// Reads the handle, then clears both it and the 4-byte field after it, so key no longer refers
    /// to any registry key.
    /// </summary>
    internal static unsafe HKEY__* DetachRegKey(CRegKey* key)
    {
        HKEY__* source;
        var ptr = *(int*)key;
        *(int*)key = 0;
        *(int*)((byte*)key + 4) = 0;
        source = (HKEY__*)ptr;
        return (HKEY__*)source;
    }

    /// <summary>
    /// Stores hKey in the first 4 bytes and sets the companion field at +4 to 0.
    /// </summary>
    internal static unsafe void AttachRegKey(CRegKey* key, HKEY__* hKey)
    {
        *(int*)key = (int)hKey;
        *(int*)((byte*)key + 4) = 0;
    }

    /// <summary>
    /// m_emLogInfoFormat is static, so the new format applies to every reader in the process, not
    /// to one exception.
    /// </summary>
    internal static void SetLogInfoFormat(CGxException.LOG_INFO_FORMAT emLogInfoFormat)
    {
        m_emLogInfoFormat = emLogInfoFormat;
    }

    /// <summary>
    /// Only destroys the object through DestroyGxException. Nothing is thrown in this method.
    /// </summary>
    internal static unsafe void RethrowNotFoundDeviceError(CNotFoundDeviceError* p)
    {
        DestroyGxException((CGxException*)p);
    }

    /// <summary>
    /// Exchanges the 4-byte counter pointers of the two shared counts. No count is incremented or
    /// decremented, so totals stay balanced.
    /// </summary>
    internal static unsafe void SwapSharedCount(detail.shared_count* target, detail.shared_count* r)
    {
        var ptr = *(int*)r;
        *(int*)r = *(int*)target;
        *(int*)target = ptr;
    }

    internal static unsafe void ReleaseSharedRecord(RawPointerBlock* record)
    {
        // The shared count sits 4 bytes into the record, after the raw pointer, and only that
        // count is destroyed.
        DestroySharedCount((detail.shared_count*)((byte*)record + 4));
    }

    internal static unsafe void ReleaseGenericUpdateAgency(IGenericUpdateAgency* pAgency)
    {
        // Both agency kinds are released through the common IUpdateAgency routine.
        ReleaseUpdateAgency((IUpdateAgency*)pAgency);
    }

    internal static unsafe void ReleaseGevUpdateAgency(IGevUpdateAgency* pAgency)
    {
        ReleaseUpdateAgency((IUpdateAgency*)pAgency);
    }

    internal static unsafe void ReleaseSharedGevTlHandleRecord(ListNodePointer* record)
    {
        // Same layout as ReleaseSharedRecord: the count at +4 is destroyed and the raw pointer is
        // left as it is.
        DestroySharedCount((detail.shared_count*)((byte*)record + 4));
    }

    internal static unsafe void ReleaseSharedHolder(CxpInterfaceHandle* holder)
    {
        // The count at +4 is destroyed, and the interface pointer in the first 4 bytes is not
        // touched.
        DestroySharedCount((detail.shared_count*)((byte*)holder + 4));
    }

    internal static unsafe UnknownPtr* AssignUnknownPointer(UnknownPtr* target, IUnknown* lp)
    {
        // Forwards lp to AssignComPointer on the base wrapper and returns target for chaining.
        AssignComPointer((UnknownPtrBase*)target, (IUnknown*)lp);
        return target;
    }

    /// <summary>
    /// Zeroes the raw pointer first, then resets the count at +4, leaving an empty shared pointer.
    /// </summary>
    internal static unsafe DeviceHandle* ResetSharedPointer(DeviceHandle* handle)
    {
        *(int*)handle = 0;
        ResetSharedCount((detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    internal static unsafe DeviceHandle* GetRecordAt(EntryList* list, uint _Pos)
    {
        if (_Pos >= GetEntryListSize((EntryList*)list))
        {
            _invalid_parameter_noinfo();
        }

        // Index checked against GetEntryListSize before the address is formed. Each record is 8 bytes starting
        // at +12. Example: _Pos 2 is 16 bytes past first.
        var ptr = *(int*)((byte*)list + 12u) + (int)(_Pos * 8u);
        return (DeviceHandle*)ptr;
    }

    internal static unsafe ITL* ReadItlPointer(RawPointerBlock* record)
    {
        // The interface pointer is the first 4 bytes of the record.
        var result = *(int*)record;
        return (ITL*)result;
    }

    internal static unsafe IInterface* ReadInterfacePointer(InterfaceHandle* handle)
    {
        var result = *(int*)handle;
        return (IInterface*)result;
    }

    /// <summary>
    /// Copy-assigns _Right's records into container and does nothing on self-assignment. An empty
    /// source erases. A source no larger than the current size overwrites in place and destroys the
    /// tail. One that fits the capacity overwrites the current elements and constructs the rest in
    /// raw space. Anything larger frees the block and reserves exactly the source size.
    /// </summary>
    internal static unsafe ListContainer* AssignRecordVector(ListContainer* container, ListContainer* _Right)
    {
        if (container != _Right)
        {
            if (GetRecordVectorSize((ListContainer*)_Right) == 0)
            {
                EraseRecordVector((ListContainer*)container);
            }
            else
            {
                // Example: current size 5 and _Right size 3. Three records are copied over slots 0
                // to 2, slots 3 and 4 are destroyed, and last becomes first + 24.
                if (GetRecordVectorSize((ListContainer*)_Right) <= GetRecordVectorSize((ListContainer*)container))
                {
                    var ptr = CopyRangeTlHandle(*(RawPointerBlock**)((byte*)_Right + 12),
                        *(RawPointerBlock**)((byte*)_Right + 16), *(RawPointerBlock**)((byte*)container + 12));
                    DestroyRecordRange((ListContainer*)container, (RawPointerBlock*)ptr, *(RawPointerBlock**)((byte*)container + 16));
                    *(int*)((byte*)container + 16) = *(int*)((byte*)container + 12) + (int)GetRecordVectorSize((ListContainer*)_Right) * 8;
                }
                else
                {
                    // Example: size 2, capacity 4, _Right size 3. second is _Right's first + 16,
                    // records 0 and 1 overwrite existing ones, record 2 is constructed at the old
                    // last, and the copy's return becomes the new last.
                    if (GetRecordVectorSize((ListContainer*)_Right) <= GetRecordElementCount((ListContainer*)container))
                    {
                        RawPointerBlock* second = (RawPointerBlock*)(*(int*)((byte*)_Right + 12) +
                            (int)(GetRecordVectorSize((ListContainer*)container) * 8u));
                        CopyRangeTlHandle(*(RawPointerBlock**)((byte*)_Right + 12), (RawPointerBlock*)second,
                            *(RawPointerBlock**)((byte*)container + 12));
                        *(int*)((byte*)container + 16) = (int)UninitializedCopyTlHandlePtr((ListContainer*)container, (RawPointerBlock*)second,
                            *(RawPointerBlock**)((byte*)_Right + 16), *(RawPointerBlock**)((byte*)container + 16));
                    }
                    else
                    {
                        // The old records are destroyed and their block freed before
                        // ReserveRecordVector zeroes the three pointers. Otherwise that block
                        // would be lost.
                        if (*(int*)((byte*)container + 12) != 0)
                        {
                            DestroyRecordRange((ListContainer*)container, (RawPointerBlock*)(void*)(*(int*)((byte*)container + 12)),
                                (RawPointerBlock*)(void*)(*(int*)((byte*)container + 16)));
                            DeallocateTlHandle((TlHandleAllocator*)((byte*)container + 8u),
                                (RawPointerBlock*)(void*)(*(int*)((byte*)container + 12)),
                                (uint)(*(int*)((byte*)container + 20) - *(int*)((byte*)container + 12) >> 3));
                        }

                        // ReserveRecordVector returns false only for a zero count. That cannot
                        // reach here, because an empty _Right took the first branch.
                        if (ReserveRecordVector((ListContainer*)container, GetRecordVectorSize((ListContainer*)_Right)))
                        {
                            *(int*)((byte*)container + 16) = (int)UninitializedCopyTlHandlePtr((ListContainer*)container,
                                *(RawPointerBlock**)((byte*)_Right + 12), *(RawPointerBlock**)((byte*)_Right + 16),
                                (RawPointerBlock*)(void*)(*(int*)((byte*)container + 12)));
                        }
                    }
                }
            }
        }

        return (ListContainer*)container;
    }

    internal static unsafe IteratorSource* GetBeginIterator(ListContainer* container, IteratorSource* result)
    {
        // The iterator starts at first. ConstructIteratorResult runs InitIterator's bounds check.
        ConstructIteratorResult((IteratorSource*)result, *(RawPointerBlock**)((byte*)container + 12), (std._Container_base_aux*)(container));
        return (IteratorSource*)result;
    }

    internal static unsafe IteratorSource* GetEndIterator(ListContainer* container, IteratorSource* result)
    {
        // The iterator is built at last. InitIterator accepts it because its upper bound is
        // inclusive.
        ConstructIteratorResult((IteratorSource*)result, *(RawPointerBlock**)((byte*)container + 16), (std._Container_base_aux*)(container));
        return (IteratorSource*)result;
    }

    internal static unsafe uint GetRecordVectorSize(ListContainer* container)
    {
        // Size is (last - first) >> 3 for 8-byte records. Example: first 1000 and last 1024 give
        // 24 >> 3 = 3.
        var result = (uint)(*(int*)((byte*)container + 16) - *(int*)((byte*)container + 12) >> 3);
        return result;
    }

    internal static unsafe RawPointerBlock* GetRecordVectorAt(ListContainer* container, uint _Pos)
    {
        // The index is checked against the current size, not the capacity, so slots between last
        // and end are out of range.
        if (_Pos >= GetRecordVectorSize((ListContainer*)container))
        {
            _invalid_parameter_noinfo();
        }

        var ptr = *(int*)((byte*)container + 12u) + (int)(_Pos * 8u);
        return (RawPointerBlock*)ptr;
    }

    internal static unsafe uint GetGevTlHandleVectorSize(GevTlHandleVector* vector)
    {
        // Same first/last layout as the record vector, with 8-byte elements.
        var result = (uint)(*(int*)((byte*)vector + 16u) - *(int*)((byte*)vector + 12u) >> 3);
        return result;
    }

    internal static unsafe ListNodePointer* GetGevTlHandleVectorAt(GevTlHandleVector* vector, uint _Pos)
    {
        // The index must be below GetGevTlHandleVectorSize before the address is formed.
        if (_Pos >= GetGevTlHandleVectorSize((GevTlHandleVector*)vector))
        {
            _invalid_parameter_noinfo();
        }

        var ptr = *(int*)((byte*)vector + 12u) + (int)(_Pos * 8u);
        return (ListNodePointer*)ptr;
    }

    internal static unsafe RawPointerBlock* DereferenceIterator(CheckedIterator* iterator)
    {
        // Two checks run before the read: the iterator must pass IsIteratorValid, and its pointer
        // must be below the owning container's last. An end iterator fails the second check.
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((byte*)iterator + 4u)) >= (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }

        var result = *(int*)((byte*)iterator + 4u);
        return (RawPointerBlock*)result;
    }

    internal static unsafe CheckedIterator* IncrementIterator(CheckedIterator* iterator)
    {
        // Uses the same checks as DereferenceIterator, then advances one 8-byte record. Stepping
        // onto end is allowed, but stepping from end is rejected.
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((byte*)iterator + 4u)) >= (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4u) = *(int*)((byte*)iterator + 4u) + 8;
        return (CheckedIterator*)iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(CheckedIterator* iterator, CheckedIterator* _Right)
    {
        int num;

        // Negates IteratorEquals, so the same validity and compatibility checks apply.
        if (!IteratorEquals((CheckedIterator*)iterator, (CheckedIterator*)_Right))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }

        var result = num != 0;
        return result;
    }

    internal static unsafe CGevTL* ReadGevTl(ListNodePointer* node)
    {
        // The first 4 bytes of the node hold the transport-layer pointer.
        var result = *(int*)node;
        return (CGevTL*)result;
    }

    /// <summary>
    /// Uses the same size-based choice as AssignRecordVector, here for interface handles. Capacity
    /// comes from GetInterfaceHandleVectorCapacity, which is 0 when no block exists.
    /// </summary>
    internal static unsafe ListFlag* AssignInterfaceHandleVector(ListFlag* vector, ListFlag* _Right)
    {
        if (vector != _Right)
        {
            if (GetInterfaceHandleVectorSize((ListFlag*)_Right) == 0)
            {
                EraseInterfaceHandleVector((ListFlag*)vector);
            }
            else
            {
                // The source fits the current size: elements are copied over, and the tail beyond
                // _Right's count is destroyed before last moves back.
                if (GetInterfaceHandleVectorSize((ListFlag*)_Right) <= GetInterfaceHandleVectorSize((ListFlag*)vector))
                {
                    var ptr = CopyRangeInterfaceHandle(*(InterfaceHandle**)((byte*)_Right + 12),
                        *(InterfaceHandle**)((byte*)_Right + 16), *(InterfaceHandle**)((byte*)vector + 12));
                    DestroyInterfaceHandleRange((ListFlag*)vector, (InterfaceHandle*)ptr, *(InterfaceHandle**)((byte*)vector + 16));
                    *(int*)((byte*)vector + 16) = *(int*)((byte*)vector + 12) + (int)GetInterfaceHandleVectorSize((ListFlag*)_Right) * 8;
                }
                else
                {
                    // The source fits the capacity but exceeds the size: the existing slots are
                    // overwritten, and the remainder from second to _Right's last is constructed
                    // at the old last.
                    if (GetInterfaceHandleVectorSize((ListFlag*)_Right) <= GetInterfaceHandleVectorCapacity((ListFlag*)vector))
                    {
                        InterfaceHandle* second = (InterfaceHandle*)(*(int*)((byte*)_Right + 12) +
                            (int)(GetInterfaceHandleVectorSize((ListFlag*)vector) * 8u));
                        CopyRangeInterfaceHandle(*(InterfaceHandle**)((byte*)_Right + 12), (InterfaceHandle*)second,
                            *(InterfaceHandle**)((byte*)vector + 12));
                        *(int*)((byte*)vector + 16) = (int)UninitializedCopyInterfaceHandlePtr((ListFlag*)vector, (InterfaceHandle*)second,
                            *(InterfaceHandle**)((byte*)_Right + 16), *(InterfaceHandle**)((byte*)vector + 16));
                    }
                    else
                    {
                        // The old buffer is destroyed and freed before ReserveInterfaceHandleVector allocates
                        // the new one.
                        if (*(int*)((byte*)vector + 12) != 0)
                        {
                            DestroyInterfaceHandleRange((ListFlag*)vector,
                                (InterfaceHandle*)(void*)(*(int*)((byte*)vector + 12)),
                                (InterfaceHandle*)(void*)(*(int*)((byte*)vector + 16)));
                            DeallocateInterfaceHandle((NodeAllocator*)((byte*)vector + 8u),
                                (InterfaceHandle*)(void*)(*(int*)((byte*)vector + 12)),
                                (uint)(*(int*)((byte*)vector + 20) - *(int*)((byte*)vector + 12) >> 3));
                        }

                        // Reached only with a non-empty _Right. The result is false only when the
                        // reserve requested zero elements.
                        if (ReserveInterfaceHandleVector((ListFlag*)vector, GetInterfaceHandleVectorSize((ListFlag*)_Right)))
                        {
                            *(int*)((byte*)vector + 16) = (int)UninitializedCopyInterfaceHandlePtr((ListFlag*)vector,
                                *(InterfaceHandle**)((byte*)_Right + 12), *(InterfaceHandle**)((byte*)_Right + 16),
                                (InterfaceHandle*)(void*)(*(int*)((byte*)vector + 12)));
                        }
                    }
                }
            }
        }

        return (ListFlag*)vector;
    }

    internal static unsafe uint GetInterfaceHandleVectorSize(ListFlag* vector)
    {
        // Element count is (last - first) >> 3. An unallocated vector has both pointers zero and
        // gives 0.
        var result = (uint)(*(int*)((byte*)vector + 16u) - *(int*)((byte*)vector + 12u) >> 3);
        return result;
    }

    internal static unsafe InterfaceHandle* GetInterfaceHandleVectorAt(ListFlag* vector, uint _Pos)
    {
        // The index must be below the current size before the address is computed.
        if (_Pos >= GetInterfaceHandleVectorSize((ListFlag*)vector))
        {
            _invalid_parameter_noinfo();
        }

        var ptr = *(int*)((byte*)vector + 12u) + (int)(_Pos * 8u);
        return (InterfaceHandle*)ptr;
    }

    internal static unsafe CGevDevice* ReadGevDevice(Part* part)
    {
        // Reads the device pointer from the first 4 bytes of the part.
        var result = *(int*)part;
        return (CGevDevice*)result;
    }

    internal static unsafe CCxpInterface* ReadCxpInterface(CxpInterfaceHandle* holder)
    {
        // Reads the interface pointer from the first 4 bytes of the holder. The shared count at +4
        // is not touched.
        var result = *(int*)holder;
        return (CCxpInterface*)result;
    }

    internal static unsafe void ClearShHolder(ShHolder* holder)
    {
        ClearShBase((ShBase*)holder);
    }

    internal static unsafe void ClearSlHolder(SlHolder* holder)
    {
        ClearSlBase((SlBase*)holder);
    }

    internal static unsafe void ClearSpHolder(SpHolder* holder)
    {
        ClearSpBase((SpBase*)holder);
    }

    internal static unsafe NativeBufferRef* ReturnBufferAllocator(NativeBufferRef* buffer)
    {
        return (NativeBufferRef*)buffer;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeBufferRef* AssignBufferAllocator(NativeBufferRef* buffer, NativeBufferRef* other)
    {
        // Returns buffer without reading other, so this assignment changes nothing.
        return (NativeBufferRef*)buffer;
    }

    internal static unsafe void AssignSharedPointer(DeviceHandle* target, DeviceHandle* _Equal)
    {
        // Swaps both halves, the device pointer and the count at +4, so target takes _Equal's pair
        // and _Equal receives target's old one.
        SwapDevicePtrs((IDevice**)target, (IDevice**)_Equal);
        SwapSharedCount((detail.shared_count*)((byte*)target + 4), (detail.shared_count*)((byte*)_Equal + 4));
    }

    /// <summary>
    /// Capacity in records: (end - first) &gt;&gt; 3, or 0 when first is null. Example: first 2000
    /// and end 2032 give 4.
    /// </summary>
    internal static unsafe uint GetRecordElementCount(ListContainer* container)
    {
        int num;

        if (*(int*)((byte*)container + 12u) == 0)
        {
            num = 0;
        }
        else
        {
            num = *(int*)((byte*)container + 20u) - *(int*)((byte*)container + 12u) >> 3;
        }

        var result = (uint)num;
        return result;
    }

    internal static unsafe CheckedIterator* GetBeginIterator(ListContainer* container, CheckedIterator* result)
    {
        // Begin iterator at first. InitIterator verifies the pointer lies within the container.
        InitIterator((CheckedIterator*)result, *(RawPointerBlock**)((byte*)container + 12u), (std._Container_base_aux*)(container));
        return (CheckedIterator*)result;
    }

    internal static unsafe CheckedIterator* GetEndIterator(ListContainer* container, CheckedIterator* result)
    {
        // End iterator at last, which is within InitIterator's inclusive range.
        InitIterator((CheckedIterator*)result, *(RawPointerBlock**)((byte*)container + 16u), (std._Container_base_aux*)(container));
        return (CheckedIterator*)result;
    }

    /// <summary>
    /// All three pointers are zeroed first, so any block still held is forgotten, not freed.
    /// Callers must clear or free before calling, as AssignRecordVector does.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveRecordVector(ListContainer* container, uint _Capacity)
    {
        *(int*)((byte*)container + 12u) = 0;
        *(int*)((byte*)container + 16u) = 0;
        *(int*)((byte*)container + 20u) = 0;

        bool result;

        // A zero request allocates nothing and returns false, leaving an empty vector.
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            // Requests above the allocator's maximum count go to ThrowTlHandleLengthError() and no storage is
            // allocated. The method still returns true on that path.
            if (GetRecordAllocatorCapacity((ListContainer*)container) < _Capacity)
            {
                ThrowTlHandleLengthError();
            }
            else
            {
                *(int*)((byte*)container + 12u) =
                    (int)AllocateTlHandle((TlHandleAllocator*)((byte*)container + 8u), _Capacity);
                *(int*)((byte*)container + 16u) = *(int*)((byte*)container + 12u);
                *(int*)((byte*)container + 20u) = *(int*)((byte*)container + 12u) + (int)_Capacity * 8;
            }

            result = true;
        }

        return result;
    }

    internal static unsafe void DestroyRecordRange(ListContainer* container, RawPointerBlock* _First, RawPointerBlock* _Last)
    {
        // Destroys each record in [_First, _Last) with the allocator kept at +8.
        DestroyRangeTlHandle(_First, _Last, (TlHandleAllocator*)((byte*)container + 8u));
    }

    /// <summary>
    /// Destroys the live records, frees the block with its capacity count, and zeroes all three
    /// pointers. A vector that was never allocated only has its pointers zeroed.
    /// </summary>
    internal static unsafe void ClearRecordVector(ListContainer* container)
    {
        if (*(int*)((byte*)container + 12u) != 0)
        {
            DestroyRecordRange((ListContainer*)container, (RawPointerBlock*)(void*)(*(int*)((byte*)container + 12u)),
                (RawPointerBlock*)(void*)(*(int*)((byte*)container + 16u)));
            DeallocateTlHandle((TlHandleAllocator*)((byte*)container + 8u),
                (RawPointerBlock*)(void*)(*(int*)((byte*)container + 12u)),
                (uint)(*(int*)((byte*)container + 20u) - *(int*)((byte*)container + 12u) >> 3));
        }

        *(int*)((byte*)container + 12u) = 0;
        *(int*)((byte*)container + 16u) = 0;
        *(int*)((byte*)container + 20u) = 0;
    }

    internal static unsafe RawPointerBlock* FillRecordRange(ListContainer* container, RawPointerBlock* _Ptr, uint _Count, RawPointerBlock* _Val)
    {
        // Constructs _Count copies of _Val starting at _Ptr and returns the address just past
        // them. Example: _Count 3 returns _Ptr + 24.
        UninitializedFillTlHandleN((RawPointerBlock*)_Ptr, (uint)_Count, (RawPointerBlock*)_Val, (TlHandleAllocator*)((byte*)container + 8u));
        var ptr = (RawPointerBlock*)((byte*)_Ptr + (int)(_Count * 8u));
        return ptr;
    }

    internal static unsafe TlHandleAllocator* ReturnTlHandleAllocator(TlHandleAllocator* allocator)
    {
        return allocator;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe TlHandleAllocator* AssignTlHandleAllocator(TlHandleAllocator* allocator, TlHandleAllocator* other)
    {
        return allocator;
    }

    internal static unsafe void DeallocateTlHandle(TlHandleAllocator* allocator, RawPointerBlock* _Ptr, uint count)
    {
        // The block goes to @delete as a whole.
        @delete(_Ptr);
    }

    /// <summary>
    /// Capacity of the transport-layer handle vector: (end - first) &gt;&gt; 3, or 0 while no block
    /// is held.
    /// </summary>
    internal static unsafe uint CountGevTlHandleElements(GevTlHandleVector* vector)
    {
        int num;

        if (*(int*)((byte*)vector + 12u) == 0)
        {
            num = 0;
        }
        else
        {
            num = *(int*)((byte*)vector + 20u) - *(int*)((byte*)vector + 12u) >> 3;
        }

        var result = (uint)num;
        return result;
    }

    internal static unsafe ListIterator* GetGevTlHandleVectorBegin(GevTlHandleVector* vector, ListIterator* result)
    {
        // Mutable begin iterator at first, tied to the vector for checking.
        ConstructVectorIteratorFromPtr((ListIterator*)result, *(ListNodePointer**)((byte*)vector + 12u), (std._Container_base_aux*)(vector));
        return (ListIterator*)result;
    }

    internal static unsafe GevTlHandleConstIterator* GetGevTlHandleVectorEnd(GevTlHandleVector* vector, GevTlHandleConstIterator* result)
    {
        // Read-only end iterator positioned at last.
        ConstructVectorRefFromPtr((GevTlHandleConstIterator*)result, *(ListNodePointer**)((byte*)vector + 16u), (std._Container_base_aux*)(vector));
        return (GevTlHandleConstIterator*)result;
    }

    internal static unsafe ListIterator* GetGevTlHandleVectorEnd(GevTlHandleVector* vector, ListIterator* result)
    {
        // Mutable end iterator positioned at last.
        ConstructVectorIteratorFromPtr((ListIterator*)result, *(ListNodePointer**)((byte*)vector + 16u), (std._Container_base_aux*)(vector));
        return (ListIterator*)result;
    }

    /// <summary>
    /// Follows the same steps as ReserveRecordVector. A request over the allocator maximum goes to
    /// ThrowGevTlHandleLengthError, allocates nothing, and still returns true with all three
    /// pointers zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveGevTlHandleVector(GevTlHandleVector* vector, uint _Capacity)
    {
        *(int*)((byte*)vector + 12u) = 0;
        *(int*)((byte*)vector + 16u) = 0;
        *(int*)((byte*)vector + 20u) = 0;

        bool result;

        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            if (GetGevTlHandleAllocatorCapacity((GevTlHandleVector*)vector) < _Capacity)
            {
                ThrowGevTlHandleLengthError();
            }
            else
            {
                *(int*)((byte*)vector + 12u) =
                    (int)AllocateGevTlHandle((GevTlHandleAllocator*)((byte*)vector + 8u), _Capacity);
                *(int*)((byte*)vector + 16u) = *(int*)((byte*)vector + 12u);
                *(int*)((byte*)vector + 20u) = *(int*)((byte*)vector + 12u) + (int)_Capacity * 8;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Destroys the live handles, frees the block, then zeroes the pointers, the same sequence as
    /// ClearRecordVector.
    /// </summary>
    internal static unsafe void ClearGevTlHandleVector(GevTlHandleVector* vector)
    {
        if (*(int*)((byte*)vector + 12u) != 0)
        {
            DestroyGevTlHandleRange((GevTlHandleVector*)vector, (ListNodePointer*)(void*)(*(int*)((byte*)vector + 12u)),
                (ListNodePointer*)(void*)(*(int*)((byte*)vector + 16u)));
            DeallocateGevTlHandle((GevTlHandleAllocator*)((byte*)vector + 8u),
                (ListNodePointer*)(void*)(*(int*)((byte*)vector + 12u)),
                (uint)(*(int*)((byte*)vector + 20u) - *(int*)((byte*)vector + 12u) >> 3));
        }

        *(int*)((byte*)vector + 12u) = 0;
        *(int*)((byte*)vector + 16u) = 0;
        *(int*)((byte*)vector + 20u) = 0;
    }

    internal static unsafe ListNodePointer* FillGevTlHandleRange(GevTlHandleVector* vector, ListNodePointer* _Ptr, uint _Count, ListNodePointer* _Val)
    {
        // Constructs _Count copies of _Val and returns _Ptr + _Count * 8.
        UninitializedFillGevTlHandleN((ListNodePointer*)_Ptr, (uint)_Count, (ListNodePointer*)_Val, (GevTlHandleAllocator*)((byte*)vector + 8u));
        var ptr = (ListNodePointer*)((byte*)_Ptr + (int)(_Count * 8u));
        return ptr;
    }

    internal static unsafe GevTlHandleAllocator* ReturnGevTlHandleAllocator(GevTlHandleAllocator* allocator)
    {
        return allocator;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GevTlHandleAllocator* AssignGevTlHandleAllocator(GevTlHandleAllocator* allocator, GevTlHandleAllocator* other)
    {
        return allocator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(CheckedIterator* iterator, CheckedIterator* _Right)
    {
        // Both iterators must be valid and must pass AreIteratorsEqual before any comparison.
        // Equality then means the pointers at +4 match.
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !AreIteratorsEqual((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        int num;

        if (*(int*)((byte*)iterator + 4u) == *(int*)((byte*)_Right + 4u))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }

        var result = num != 0;
        return result;
    }

    internal static unsafe IteratorSource* ConstructIteratorResult(IteratorSource* result, RawPointerBlock* _Ptr, std._Container_base_aux* _Pvector)
    {
        // Treats the result as a checked iterator and initialises it through InitIterator,
        // including the range check.
        InitIterator((CheckedIterator*)result, (RawPointerBlock*)_Ptr, (std._Container_base_aux*)_Pvector);
        return (IteratorSource*)result;
    }

    /// <summary>
    /// Returns 0 when no block exists, and otherwise (end - first) &gt;&gt; 3.
    /// </summary>
    internal static unsafe uint GetInterfaceHandleVectorCapacity(ListFlag* vector)
    {
        int num;

        if (*(int*)((byte*)vector + 12u) == 0)
        {
            num = 0;
        }
        else
        {
            num = *(int*)((byte*)vector + 20u) - *(int*)((byte*)vector + 12u) >> 3;
        }

        var result = (uint)num;
        return result;
    }

    internal static unsafe ConstVectorIterator* GetInterfaceHandleVectorBegin(ListFlag* vector, ConstVectorIterator* result)
    {
        // Read-only begin iterator at first, tied to the vector.
        ConstructConstIteratorFromPtr((ConstVectorIterator*)result, *(InterfaceHandle**)((byte*)vector + 12u), (std._Container_base_aux*)(vector));
        return (ConstVectorIterator*)result;
    }

    internal static unsafe ConstVectorIterator* GetInterfaceHandleVectorEnd(ListFlag* vector, ConstVectorIterator* result)
    {
        // Read-only end iterator at last.
        ConstructConstIteratorFromPtr((ConstVectorIterator*)result, *(InterfaceHandle**)((byte*)vector + 16u), (std._Container_base_aux*)(vector));
        return (ConstVectorIterator*)result;
    }

    /// <summary>
    /// Zeroes the pointers, returns false for zero, and allocates exactly _Capacity elements. A
    /// request above the maximum calls ThrowInterfaceHandleLengthError and still returns true with
    /// empty pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveInterfaceHandleVector(ListFlag* vector, uint _Capacity)
    {
        *(int*)((byte*)vector + 12u) = 0;
        *(int*)((byte*)vector + 16u) = 0;
        *(int*)((byte*)vector + 20u) = 0;

        bool result;

        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            if (GetInterfaceHandleAllocatorCapacity((ListFlag*)vector) < _Capacity)
            {
                ThrowInterfaceHandleLengthError();
            }
            else
            {
                *(int*)((byte*)vector + 12u) =
                    (int)AllocateInterfaceHandle((NodeAllocator*)((byte*)vector + 8u), _Capacity);
                *(int*)((byte*)vector + 16u) = *(int*)((byte*)vector + 12u);
                *(int*)((byte*)vector + 20u) = *(int*)((byte*)vector + 12u) + (int)_Capacity * 8;
            }

            result = true;
        }

        return result;
    }

    internal static unsafe void DestroyInterfaceHandleRange(ListFlag* vector, InterfaceHandle* _First, InterfaceHandle* _Last)
    {
        // Destroys each interface handle in [_First, _Last) with the allocator at +8.
        DestroyRangeInterfaceHandle(_First, _Last, (NodeAllocator*)((byte*)vector + 8u));
    }

    /// <summary>
    /// Destroys the handles, frees the block, and resets first, last and end to zero.
    /// </summary>
    internal static unsafe void ClearInterfaceHandleVector(ListFlag* vector)
    {
        if (*(int*)((byte*)vector + 12u) != 0)
        {
            DestroyInterfaceHandleRange((ListFlag*)vector, (InterfaceHandle*)(void*)(*(int*)((byte*)vector + 12u)),
                (InterfaceHandle*)(void*)(*(int*)((byte*)vector + 16u)));
            DeallocateInterfaceHandle((NodeAllocator*)((byte*)vector + 8u),
                (InterfaceHandle*)(void*)(*(int*)((byte*)vector + 12u)),
                (uint)(*(int*)((byte*)vector + 20u) - *(int*)((byte*)vector + 12u) >> 3));
        }

        *(int*)((byte*)vector + 12u) = 0;
        *(int*)((byte*)vector + 16u) = 0;
        *(int*)((byte*)vector + 20u) = 0;
    }

    internal static unsafe NodeAllocator* ReturnInterfaceHandleAllocator(NodeAllocator* allocator)
    {
        return allocator;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NodeAllocator* AssignInterfaceHandleAllocator(NodeAllocator* allocator, NodeAllocator* other)
    {
        return allocator;
    }

    internal static unsafe void DeallocateInterfaceHandle(NodeAllocator* allocator, InterfaceHandle* _Ptr, uint count)
    {
        // Frees the whole block through @delete.
        @delete(_Ptr);
    }

    internal static unsafe uint GetRecordAllocatorCapacity(ListContainer* container)
    {
        // Reports the allocator's maximum element count. ReserveRecordVector compares each request
        // against it.
        var result = GetTlHandleAllocatorMaxCount((TlHandleAllocator*)((byte*)container + 8u));
        return result;
    }

    internal static unsafe RawPointerBlock* AllocateTlHandle(TlHandleAllocator* allocator, uint _Count)
    {
        // Allocates storage for _Count 8-byte records through AllocateTlHandleBlock.
        var result = AllocateTlHandleBlock((uint)_Count, 0);
        return result;
    }

    internal static unsafe GevTlHandleConstIterator* GetGevTlHandleVectorBegin(GevTlHandleVector* vector, GevTlHandleConstIterator* result)
    {
        // Read-only begin iterator at first for the transport-layer handle vector.
        ConstructVectorRefFromPtr((GevTlHandleConstIterator*)result, *(ListNodePointer**)((byte*)vector + 12u), (std._Container_base_aux*)(vector));
        return (GevTlHandleConstIterator*)result;
    }

    internal static unsafe uint GetGevTlHandleAllocatorCapacity(GevTlHandleVector* vector)
    {
        // Maximum element count, checked by ReserveGevTlHandleVector before allocating.
        var result = GetGevTlHandleAllocatorMaxCount((GevTlHandleAllocator*)((byte*)vector + 8u));
        return result;
    }

    internal static unsafe void DestroyGevTlHandleRange(GevTlHandleVector* vector, ListNodePointer* _First, ListNodePointer* _Last)
    {
        // Destroys each handle in the range with the allocator at +8.
        DestroyRangeGevTlHandle(_First, _Last, (GevTlHandleAllocator*)((byte*)vector + 8u));
    }

    internal static unsafe void DeallocateGevTlHandle(GevTlHandleAllocator* allocator, ListNodePointer* _Ptr, uint count)
    {
        @delete(_Ptr);
    }

    internal static unsafe ListNodePointer* AllocateGevTlHandle(GevTlHandleAllocator* allocator, uint _Count)
    {
        // Allocates room for _Count handles through AllocateGevTlHandleBlock.
        var result = AllocateGevTlHandleBlock((uint)_Count, 0);
        return result;
    }

    /// <summary>
    /// Resets the iterator base, then requires a non-null container and first &lt;= _Ptr &lt;=
    /// last. Both ends are inclusive, so an end iterator is valid. Example: with first 1000 and
    /// last 1024, 1024 is accepted and 1032 is rejected. The iterator is then attached and stores
    /// _Ptr at +4.
    /// </summary>
    internal static unsafe CheckedIterator* InitIterator(CheckedIterator* iterator, RawPointerBlock* _Ptr, std._Container_base_aux* _Pvector)
    {
        ResetTlHandleIteratorBase((IteratorBase*)iterator);

        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12u)) > (nuint)(nint)_Ptr ||
            !((nuint)(nint)_Ptr <= (uint)(*(int*)((byte*)_Pvector + 16u))))
        {
            _invalid_parameter_noinfo();
        }

        AttachIteratorToContainer((std._Iterator_base_aux*)iterator, (std._Container_base_aux*)_Pvector);
        *(int*)((byte*)iterator + 4u) = (int)_Ptr;
        return (CheckedIterator*)iterator;
    }


    /// <summary>
    /// Distance in records is (this - right) &gt;&gt; 3, and the signed shift keeps negative
    /// results. Example: 1000 against 1024 gives -24 &gt;&gt; 3 = -3.
    /// </summary>
    internal static unsafe int IteratorDifference(CheckedIterator* iterator, CheckedIterator* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !AreIteratorsEqual((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        var result = *(int*)((byte*)iterator + 4u) - *(int*)((byte*)_Right + 4u) >> 3;
        return result;
    }

    internal static unsafe NodeIterator* GetInterfaceHandleVectorBegin(ListFlag* vector, NodeIterator* result)
    {
        // Node-style begin iterator at first.
        ConstructConstVectorRef((NodeIterator*)result, *(InterfaceHandle**)((byte*)vector + 12u), (std._Container_base_aux*)(vector));
        return (NodeIterator*)result;
    }

    internal static unsafe NodeIterator* GetInterfaceHandleVectorEnd(ListFlag* vector, NodeIterator* result)
    {
        // Node-style end iterator at last.
        ConstructConstVectorRef((NodeIterator*)result, *(InterfaceHandle**)((byte*)vector + 16u), (std._Container_base_aux*)(vector));
        return (NodeIterator*)result;
    }

    internal static unsafe uint GetInterfaceHandleAllocatorCapacity(ListFlag* vector)
    {
        // Maximum element count, checked by ReserveInterfaceHandleVector before allocating.
        var result = GetInterfaceHandleAllocatorMaxCount((NodeAllocator*)((byte*)vector + 8u));
        return result;
    }

    internal static unsafe InterfaceHandle* AllocateInterfaceHandle(NodeAllocator* allocator, uint _Count)
    {
        // Allocates room for _Count interface handles through AllocateInterfaceHandleBlock.
        var result = AllocateInterfaceHandleBlock((uint)_Count, 0);
        return result;
    }
}
