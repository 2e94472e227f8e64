/*
 * Module1 supplies pointer-level helpers for native XML-analyzer, loader, URL-info and
 * growable-array structures. They read and write 4-byte pointer fields at fixed byte offsets and
 * pass string, buffer and allocator work to other Module1 routines. The std and msclr namespaces
 * hold native layout structs and marshaling helpers that own unmanaged memory and free it in
 * Dispose. GxIAPINET declares the public abstract camera API: an exception carrying an error code,
 * typed feature accessors, feature control, streams, devices, image processing, and a factory
 * whose GetInstance hands out CGXFactory.GetInstance(). Many factory methods in the base class do
 * nothing or return null until a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GenApi_3_0;
using Microsoft.VisualC;
using std;

internal partial class Module1
{
   /// <summary>
   /// Ignores the port it is given and returns RW every time, so no port can report a narrower
   /// access mode through this helper.
   /// </summary>
   internal static unsafe _EAccessMode DefaultAccessMode(CPort* port)
   {
      _EAccessMode result = _EAccessMode.RW;
      return result;
   }

   /// <summary>
   /// Tears down an analyzer's owned members in a fixed order: the native string at offset 4, then
   /// the node-map holder at offset 32, then the port holder at offset 36. Each destroy call gets 0
   /// as its second argument.
   /// </summary>
   internal static unsafe void ResetAnalyzer(CXMLAnalyzer* analyzer)
   {
      ReleaseNativeString((NativeString*)((nint)analyzer + 4));
      DestroyNodeMapHolder((NodeMapHolder*)((nint)analyzer + 32), 0);
      DestroyPortHolder((PortHolder*)((nint)analyzer + 36), 0);
   }

   /// <summary>
   /// Reads the node-map pointer held at offset 32 (the same slot ResetAnalyzer destroys) without
   /// changing who owns it.
   /// </summary>
   internal static unsafe CNodeMapRef* GetNodeMap(CXMLAnalyzer* analyzer)
   {
      CNodeMapRef* ptr = ReadNodeMapPtr((NodeMapHolder*)((nint)analyzer + 32));
      return ptr;
   }

   /// <summary>
   /// When RunAnalyzer throws, RecoverAnalyzer runs and the exception is rethrown, so callers
   /// see that the run failed. An exception thrown by RecoverAnalyzer itself propagates instead.
   /// </summary>
   internal static unsafe void RunOrRecover(CXMLAnalyzer* analyzer)
   {
      try
      {
         RunAnalyzer(analyzer);
      }
      catch
      {
         RecoverAnalyzer(analyzer);
         // A bare throw rethrows the original exception object with its stack trace intact, after
         // RecoverAnalyzer has already run.
         throw;
      }
   }

   /// <summary>
   /// Writes the pointer into the holder's first 4 bytes and returns the holder. Any pointer
   /// already stored there is overwritten without being released.
   /// </summary>
   internal static unsafe NodeMapHolder* AssignNodeMap(NodeMapHolder* holder, CNodeMapRef* nodeMap)
   {
      *(int*)holder = (int)nodeMap;
      return holder;
   }

   /// <summary>
   /// Gives the same result as ReadNodeMapPtr, which it calls directly.
   /// </summary>
   internal static unsafe CNodeMapRef* ReadNodeMap(NodeMapHolder* holder)
   {
      CNodeMapRef* ptr = ReadNodeMapPtr(holder);
      return ptr;
   }

   /// <summary>
   /// Treats the holder's first field as the stored pointer, which is the slot that AssignNodeMap
   /// writes.
   /// </summary>
   internal static unsafe CNodeMapRef* ReadNodeMapPtr(NodeMapHolder* holder)
   {
      CNodeMapRef* result = *(CNodeMapRef**)holder;
      return result;
   }

   /// <summary>
   /// Same pattern as AssignNodeMap: the port pointer goes into the holder's first 4 bytes, and any
   /// earlier value is overwritten without release.
   /// </summary>
   internal static unsafe PortHolder* AssignPort(PortHolder* holder, CPort* port)
   {
      *(int*)holder = (int)port;
      return holder;
   }

   /// <summary>
   /// Reads back the pointer that AssignPort stored in the holder's first field.
   /// </summary>
   internal static unsafe CPort* ReadPortPtr(PortHolder* holder)
   {
      CPort* result = *(CPort**)holder;
      return result;
   }

   /// <summary>
   /// Stores the port pointer in the handle's first 4 bytes and returns the handle so calls can be
   /// chained.
   /// </summary>
   internal static unsafe PortHandle* AssignPortHandle(PortHandle* handle, CPort* port)
   {
      *(int*)handle = (int)port;
      return handle;
   }

   /// <summary>
   /// Stores the node-map pointer in the handle's first 4 bytes and returns the handle.
   /// </summary>
   internal static unsafe NodeMapHandle* AssignNodeMapHandle(NodeMapHandle* handle, CNodeMapRef* nodeMap)
   {
      *(int*)handle = (int)nodeMap;
      return handle;
   }

   /// <summary>
   /// The URL info begins with a NativeString at offset 0, so destroying that string is the whole
   /// teardown done here.
   /// </summary>
   internal static unsafe void DestroyLocalUrlInfo(CXMLLoader.URL_LOCAL_INFO* info)
   {
      DestroyNativeString((NativeString*)(void*)info);
   }

   /// <summary>
   /// Same as DestroyLocalUrlInfo: only the NativeString at offset 0 is destroyed.
   /// </summary>
   internal static unsafe void DestroyFileUrlInfo(CXMLLoader.URL_FILE_INFO* info)
   {
      DestroyNativeString((NativeString*)(void*)info);
   }

   /// <summary>
   /// Fills the loader's two leading slots, with the port at offset 0 and the GenTL library pointer
   /// at offset 4. It returns the same loader pointer.
   /// </summary>
   internal static unsafe CXMLLoader* InitXmlLoader(CXMLLoader* loader, CGenTLLib* genTLLib, void* port)
   {
      *(int*)((nint)loader + 4) = (int)genTLLib;
      *(int*)loader = (int)port;
      return loader;
   }

   /// <summary>
   /// Calls MoveNativeString for the leading string, whereas AssignFileUrlInfo calls
   /// CopyNativeString. Pick between them according to which string routine the caller needs.
   /// </summary>
   internal static unsafe CXMLLoader.URL_FILE_INFO* CopyFileUrlInfo(CXMLLoader.URL_FILE_INFO* target, CXMLLoader.URL_FILE_INFO* source)
   {
      MoveNativeString((NativeString*)(void*)target, (NativeString*)(void*)source);
      return target;
   }

   /// <summary>
   /// Moves the leading string, then copies the 8-byte value at offset 32 and the 4-byte value at
   /// offset 40 from source to target. These fields lie past the 28-byte NativeString.
   /// </summary>
   internal static unsafe CXMLLoader.URL_LOCAL_INFO* CopyLocalUrlInfo(CXMLLoader.URL_LOCAL_INFO* target, CXMLLoader.URL_LOCAL_INFO* source)
   {
      MoveNativeString((NativeString*)(void*)target, (NativeString*)(void*)source);
      *(long*)((nint)target + 32) = *(long*)((nint)source + 32);
      *(int*)((nint)target + 40) = *(int*)((nint)source + 40);
      return target;
   }

   /// <summary>
   /// Uses CopyNativeString for the leading string instead of the MoveNativeString call that
   /// CopyFileUrlInfo makes.
   /// </summary>
   [SpecialName]
   internal static unsafe CXMLLoader.URL_FILE_INFO* AssignFileUrlInfo(CXMLLoader.URL_FILE_INFO* target, CXMLLoader.URL_FILE_INFO* source)
   {
      CopyNativeString((NativeString*)(void*)target, (NativeString*)(void*)source);
      return target;
   }

   /// <summary>
   /// Treats the reference as its BufferBase and hands it to ReleaseBufferBase.
   /// </summary>
   internal static unsafe void ClearBufferRef(BufferRef* bufferRef)
   {
      ReleaseBufferBase((BufferBase*)bufferRef);
   }

   /// <summary>
   /// Manages three pointers in the array: begin at offset 12, last at offset 16 and end at offset
   /// 20. All three are zeroed first so a zero request leaves an empty array. For example, capacity
   /// 16 with a buffer at 0x1000 gives begin 0x1000, last 0x1000 (no elements yet) and end 0x1010.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool ReserveCapacity(GrowableArray* array, uint capacity)
   {
      *(int*)((nint)array + 12) = 0;
      *(int*)((nint)array + 16) = 0;
      *(int*)((nint)array + 20) = 0;
      bool result;
      // A capacity of zero allocates nothing and reports false, leaving all three pointers zero.
      if (capacity == 0)
      {
         result = false;
      }
      else
      {
         // Requests larger than GetMaxSize go to ThrowLengthError instead of reaching the
         // allocator at offset 8.
         if (GetMaxSize(array) < capacity)
         {
            ThrowLengthError();
         }
         else
         {
            *(int*)((nint)array + 12) = (int)AllocateBuffer((ArrayAllocator*)((nint)array + 8), capacity);
            *(int*)((nint)array + 16) = *(int*)((nint)array + 12);
            *(int*)((nint)array + 20) = *(int*)((nint)array + 12) + (int)capacity;
         }
         result = true;
      }
      return result;
   }

   /// <summary>
   /// Runs DeallocateRange over the used span [begin, last), then frees the whole block with size
   /// end minus begin. For example, begin 0x1000 and end 0x1010 frees 16 bytes.
   /// </summary>
   internal static unsafe void ReleaseStorage(GrowableArray* array)
   {
      int num = *(int*)((nint)array + 12);
      // A zero begin pointer means nothing was allocated, so both release calls are skipped.
      if (num != 0)
      {
         DeallocateRange(array, (byte*)num, (byte*)(*(int*)((nint)array + 16)));
         FreeBuffer((ArrayAllocator*)((nint)array + 8), (byte*)num, (uint)(*(int*)((nint)array + 20) - num));
      }
      *(int*)((nint)array + 12) = 0;
      *(int*)((nint)array + 16) = 0;
      *(int*)((nint)array + 20) = 0;
   }

   /// <summary>
   /// Returns the same allocator it receives.
   /// </summary>
   internal static unsafe ArrayAllocator* GetAllocator(ArrayAllocator* allocator)
   {
      return allocator;
   }

   /// <summary>
   /// Ignores the second allocator and returns the first one unchanged.
   /// </summary>
   [SpecialName]
   internal static unsafe ArrayAllocator* GetAllocator(ArrayAllocator* allocator, ArrayAllocator* other)
   {
      return allocator;
   }

   /// <summary>
   /// Ignores the source and returns the target pointer unchanged.
   /// </summary>
   internal static unsafe AllocatorBase2* ConvertAllocator(AllocatorBase2* target, ArrayAllocator* source)
   {
      return target;
   }

   /// <summary>
   /// Returns the tag pointer unchanged; the iterator argument plays no part.
   /// </summary>
   internal static unsafe random_access_iterator_tag* ToIteratorTag(random_access_iterator_tag* tag, sbyte** iterator)
   {
      return tag;
   }

   /// <summary>
   /// Returns the tag pointer unchanged; the string argument plays no part.
   /// </summary>
   internal static unsafe random_access_iterator_tag* ToIteratorTagFrom(random_access_iterator_tag* tag, StringRef* str)
   {
      return tag;
   }

   /// <summary>
   /// Reads the string's current element by viewing it as a StringOperand and dereferencing it as
   /// an iterator.
   /// </summary>
   internal static unsafe byte* GetStringData(StringRef* str)
   {
      byte* result = DereferenceIterator((StringOperand*)str);
      return result;
   }

   /// <summary>
   /// Advances the iterator in place through IncrementIterator and returns the same pointer, so the
   /// caller's StringRef itself changes.
   /// </summary>
   internal static unsafe StringRef* NormalizeString(StringRef* str)
   {
      IncrementIterator((StringOperand*)str);
      return str;
   }

   /// <summary>
   /// Returns the iterator distance that DiffIterators computes between the string and the right
   /// operand.
   /// </summary>
   internal static unsafe int CompareString(StringRef* str, StringOperand* right)
   {
      int result = DiffIterators((StringOperand*)str, right);
      return result;
   }

   /// <summary>
   /// Copies [first, last) into dest using the allocator at offset 8 of the array, and returns
   /// whatever pointer UninitializedCopy returns.
   /// </summary>
   internal static unsafe byte* CopyRangeToBuffer(GrowableArray* array, sbyte* first, sbyte* last, byte* dest)
   {
      byte* result = UninitializedCopy(first, last, dest, (ArrayAllocator*)((nint)array + 8));
      return result;
   }

   /// <summary>
   /// Adds the byte distance between last and first to *offset; the tag argument is not used. For
   /// example, first 0x100 and last 0x10A add 10.
   /// </summary>
   internal static unsafe void AdvanceOffset(sbyte* first, sbyte* last, uint* offset, random_access_iterator_tag tag)
   {
      uint num = (uint)((long)last - (long)first);
      *(int*)offset = (int)(*offset + num);
   }

   /// <summary>
   /// Passes a default tag to the overload below, which returns the pointer stored in *iterator.
   /// </summary>
   internal static unsafe sbyte* GetIteratorPosition(sbyte** iterator)
   {
      sbyte* result = GetIteratorPosition(iterator, default(_Unchanged_checked_iterator_base_type_tag));
      return result;
   }

   /// <summary>
   /// Ignores both pointers and returns a default tag value.
   /// </summary>
   internal static unsafe _Nonscalar_ptr_iterator_tag GetNonscalarIteratorTag(sbyte** iterator, byte** dest)
   {
      _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
      return tag;
   }

   internal static unsafe sbyte* GetIteratorPosition(sbyte** iterator, _Unchanged_checked_iterator_base_type_tag tag)
   {
      sbyte* result = *iterator;
      return result;
   }

   /// <summary>
   /// Returns the zip pointer unchanged.
   /// </summary>
   internal static unsafe GenTLZip* GetZipHandle(GenTLZip* zip)
   {
      return zip;
   }

   /// <summary>
   /// Has an empty body, so calling it has no effect.
   /// </summary>
   internal static unsafe void FlushZip(GenTLZip* zip)
   {
   }
}

namespace std
{
   /// <summary>
   /// Fixed 28-byte sequential layout that matches the native string it stands for. The URL-info
   /// helpers rely on it sitting at offset 0 of their structs.
   /// </summary>
   [NativeCppClass]
   [MiscellaneousBits(64)]
   [DebugInfoInPDB]
   [UnsafeValueType]
   [StructLayout(LayoutKind.Sequential, Size = 28)]
   internal struct NativeString
   {
      /// <summary>
      /// Forwards assignment to Module1.CopyNativeString.
      /// </summary>
      [SpecialName]
      public unsafe static void AssignBuffer(NativeString* target, NativeString* source)
      {
         Module1.CopyNativeString(target, source);
      }

      [SpecialName]
      public unsafe static void DestroyBuffer(NativeString* target)
      {
         Module1.DestroyNativeString(target);
      }
   }

   [NativeCppClass]
   [MiscellaneousBits(64)]
   [DebugInfoInPDB]
   internal struct ValueHolder
   {
      [SpecialName]
      public unsafe static void AssignValue(ValueHolder* target, ValueHolder* source)
      {
         Module1.CopyValueHolder(target, source);
      }
   }
}

namespace msclr.interop
{
   internal class context_node_base
   {
      /// <summary>
      /// A static field, so this one true value is shared by every subclass and instance.
      /// </summary>
      public static bool _Needs_Context = true;
   }

   internal class marshal_context : IDisposable
   {
      /// <summary>
      /// Holds the objects to clean up when the context is disposed. Entries that are not
      /// IDisposable stay in the list but are skipped.
      /// </summary>
      internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

      /// <summary>
      /// Disposes entries in list order. It does not empty the list, so a second Dispose call
      /// disposes the same entries again.
      /// </summary>
      private unsafe void _clean_up()
      {
         object obj = null;
         LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
         while (enumerator.MoveNext())
         {
            obj = enumerator.Current;
            if (obj is IDisposable)
            {
               ((IDisposable)obj).Dispose();
            }
         }
      }

      /// <summary>
      /// With disposing false nothing is released, so only an explicit Dispose runs the cleanup
      /// list.
      /// </summary>
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            _clean_up();
         }
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   }

   internal class NativeBuffer : context_node_base, IDisposable
   {
      /// <summary>
      /// Unmanaged buffer owned by this object and released through Module1.FreeNativeMemory.
      /// </summary>
      private unsafe sbyte* _ptr;

      private void CleanUp()
      {
         FreePointer();
      }

      private unsafe void FreePointer()
      {
         // A null pointer is skipped, so an instance that never got a buffer can still be
         // disposed.
         if (_ptr != null)
         {
            Module1.FreeNativeMemory((void*)_ptr);
         }
      }

      /// <summary>
      /// Both branches end in FreePointer, one through CleanUp, so disposing true or false releases
      /// the same buffer.
      /// </summary>
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            CleanUp();
            return;
         }
         FreePointer();
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   }

   internal class UnmanagedString : context_node_base, IDisposable
   {
      private nint _ip;

      /// <summary>
      /// Copies the string into unmanaged memory as UTF-16 with StringToHGlobalUni. The handle is
      /// kept for Dispose, and the raw pointer is written into *_to_object as a 4-byte value. The
      /// caller's char pointer stays valid only until this object is disposed.
      /// </summary>
      public unsafe UnmanagedString(char** _to_object, string _from_object)
      {
         nint intPtr = Marshal.StringToHGlobalUni(_from_object);
         _ip = intPtr;
         *(int*)_to_object = (int)((IntPtr)_ip).ToPointer();
      }

      private void CleanUp()
      {
         FreeHandle();
      }

      private void FreeHandle()
      {
         // StringToHGlobalUni returns IntPtr.Zero for a null string, and this check skips freeing
         // in that case.
         if (_ip != IntPtr.Zero)
         {
            Marshal.FreeHGlobal(_ip);
         }
      }

      /// <summary>
      /// Both branches end in FreeHandle, so the HGlobal block is released whichever way Dispose is
      /// reached.
      /// </summary>
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            CleanUp();
            return;
         }
         FreeHandle();
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   }
}

namespace msclr
{
   internal struct _detail_class
   {
      public struct dummy_struct
      {
         public static readonly string dummy_string = "";
      }

      /// <summary>
      /// _safe_true refers to a shared static string and _safe_false is null, so code can tell the
      /// two apart with a null check.
      /// </summary>
      public static string _safe_true = dummy_struct.dummy_string;

      public static string _safe_false = null;
   }
}

namespace GxIAPINET
{
   /// <summary>
   /// Carries the numeric error code next to the message that is passed to the Exception base.
   /// </summary>
   public class CGalaxyException : Exception
   {
      private int m_emErrorCode;

      public CGalaxyException(int emErrorCode, string strDescription)
         : base(strDescription)
      {
         m_emErrorCode = emErrorCode;
      }

      /// <summary>
      /// Returns the code given to the constructor; nothing in this class changes it afterward.
      /// </summary>
      public int GetErrorCode()
      {
         int emErrorCode = m_emErrorCode;
         return emErrorCode;
      }
   }

   /// <summary>
   /// Abstract contract for reading a device's identity, access status, class and network settings.
   /// Implementations supply every value.
   /// </summary>
   public abstract class IGXDeviceInfo
   {
      public abstract string GetVendorName();

      public abstract string GetModelName();

      public abstract string GetSN();

      public abstract string GetDisplayName();

      public abstract string GetDeviceID();

      public abstract string GetUserID();

      public abstract GX_ACCESS_STATUS GetAccessStatus();

      public abstract GX_DEVICE_CLASS_LIST GetDeviceClass();

      public abstract string GetMAC();

      public abstract string GetIP();

      public abstract string GetSubnetMask();

      public abstract string GetGateway();

      public abstract string GetNICMAC();

      public abstract string GetNICIP();

      public abstract string GetNICSubnetMask();

      public abstract string GetNICGateway();

      public abstract string GetNICDescription();
   }

   /// <summary>
   /// Abstract contract describing one transport-layer interface; implementations supply every
   /// value.
   /// </summary>
   public abstract class IGXInterfaceInfo
   {
      /// <summary>
      /// This parameterless GetType hides Object.GetType when called through IGXInterfaceInfo and
      /// returns the transport-layer type instead. Cast the object to object to get its runtime
      /// Type.
      /// </summary>
      public abstract GX_TL_TYPE_LIST GetType();

      public abstract string GetVendorName();

      public abstract string GetModelName();

      public abstract string GetSerialNumber();

      public abstract string GetDisplayName();

      public abstract string GetInterfaceID();

      public abstract uint GetInitFlag();
   }

   /// <summary>
   /// Integer feature accessor that exposes its bounds and increment next to the value.
   /// </summary>
   public abstract class IIntFeature
   {
      public abstract long GetMin();

      public abstract long GetMax();

      public abstract long GetInc();

      public abstract long GetValue();

      public abstract void SetValue(long nValue);
   }

   /// <summary>
   /// Float feature accessor. HasInc reports whether an increment exists separately from GetInc.
   /// </summary>
   public abstract class IFloatFeature
   {
      public abstract double GetMin();

      public abstract double GetMax();

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool HasInc();

      public abstract double GetInc();

      public abstract string GetUnit();

      public abstract double GetValue();

      public abstract void SetValue(double dValue);
   }

   /// <summary>
   /// Enumeration feature accessor; values are read and written as entry name strings.
   /// </summary>
   public abstract class IEnumFeature
   {
      public abstract List<string> GetEnumEntryList();

      public abstract string GetValue();

      public abstract void SetValue(string strValue);
   }

   public abstract class IBoolFeature
   {
      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool GetValue();

      public abstract void SetValue([MarshalAs(UnmanagedType.U1)] bool bValue);
   }

   public abstract class IStringFeature
   {
      public abstract string GetValue();

      public abstract void SetValue(string strValue);

      public abstract long GetStringMaxLength();
   }

   public abstract class ICommandFeature
   {
      public abstract void Execute();
   }

   /// <summary>
   /// Register feature accessor that moves raw bytes through caller-supplied arrays sized by
   /// GetLength.
   /// </summary>
   public abstract class IRegisterFeature
   {
      public abstract long GetLength();

      public abstract void GetBuffer(byte[] ptrBuffer);

      public abstract void SetBuffer(byte[] ptrBuffer);
   }

   public abstract class GX_FEATURE_CALLBACK_HANDLE
   {
   }

   /// <summary>
   /// Abstract contract for finding features by name, checking their availability, getting typed
   /// accessors, raw port access, callbacks, and saving or loading feature files.
   /// </summary>
   public abstract class IGXFeatureControl
   {
      public abstract void GetFeatureNameList(List<string> listFeatureNameList);

      public abstract GX_FEATURE_TYPE GetFeatureType(string strFeatureName);

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool IsImplemented(string strFeatureName);

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool IsReadable(string strFeatureName);

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool IsWritable(string strFeatureName);

      public abstract IIntFeature GetIntFeature(string strFeatureName);

      public abstract IFloatFeature GetFloatFeature(string strFeatureName);

      public abstract IEnumFeature GetEnumFeature(string strFeatureName);

      public abstract IBoolFeature GetBoolFeature(string strFeatureName);

      public abstract IStringFeature GetStringFeature(string strFeatureName);

      public abstract ICommandFeature GetCommandFeature(string strFeatureName);

      public abstract IRegisterFeature GetRegisterFeature(string strFeatureName);

      /// <summary>
      /// Returns a handle object that the caller passes back to UnregisterFeatureCallback to remove
      /// the same callback.
      /// </summary>
      public abstract GX_FEATURE_CALLBACK_HANDLE RegisterFeatureCallback(string strFeatureName, object objUserParam, FeatureDelegate delFeatureNotify);

      public abstract void UnregisterFeatureCallback(GX_FEATURE_CALLBACK_HANDLE hCallback);

      public abstract void ReadPort(ulong uiAddress, byte[] pBuffer, uint piSize);

      public abstract void WritePort(ulong uiAddress, byte[] pBuffer, uint piSize);

      public abstract void ReadPortStacked(GX_REGISTER_STACK_ENTRY[] arrEntries, ref uint nNumEntries);

      public abstract void WritePortStacked(GX_REGISTER_STACK_ENTRY[] arrEntries, ref uint nNumEntries);

      public abstract void FeatureSave(string strFilePath);

      public abstract void FeatureLoad(string strFilePath);

      public abstract void FeatureSaveW(string strWFilePath);

      public abstract void FeatureLoadW(string strWFilePath);
   }

   /// <summary>
   /// Abstract contract for one interface: its info, the devices found on it, and its feature
   /// control.
   /// </summary>
   public abstract class IGXInterface
   {
      public abstract IGXInterfaceInfo GetInterfaceInfo();

      public abstract void GetAllDeviceInfo(List<IGXDeviceInfo> listInterfaceInfo);

      public abstract IGXFeatureControl GetFeatureControl();
   }

   /// <summary>
   /// Abstract contract that pairs setters and getters for image-improvement settings and user
   /// color-correction factors.
   /// </summary>
   public abstract class IImageProcessConfig
   {
      public abstract void SetValidBit(GX_VALID_BIT_LIST emValidBits);

      public abstract void EnableDefectivePixelCorrect([MarshalAs(UnmanagedType.U1)] bool bEnable);

      public abstract void EnableSharpen([MarshalAs(UnmanagedType.U1)] bool bEnable);

      public abstract void SetSharpenParam(double dParam);

      public abstract void SetContrastParam(int nParam);

      public abstract void SetGammaParam(double dParam);

      public abstract void SetLightnessParam(int nParam);

      public abstract void EnableDenoise([MarshalAs(UnmanagedType.U1)] bool bEnable);

      public abstract void EnableColorCorrection([MarshalAs(UnmanagedType.U1)] bool bEnable);

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool IsColorCorrection();

      public abstract void SetSaturationParam(int nParam);

      public abstract void SetConvertType(GX_BAYER_CONVERT_TYPE_LIST emConvertType);

      public abstract void EnableConvertFlip([MarshalAs(UnmanagedType.U1)] bool bFlip);

      public abstract void EnableAccelerate([MarshalAs(UnmanagedType.U1)] bool bAccelerate);

      public abstract GX_VALID_BIT_LIST GetValidBit();

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool IsDefectivePixelCorrect();

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool IsSharpen();

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool IsAccelerate();

      public abstract double GetSharpenParam();

      public abstract int GetContrastParam();

      public abstract double GetGammaParam();

      public abstract int GetLightnessParam();

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool IsDenoise();

      public abstract int GetSaturationParam();

      public abstract GX_BAYER_CONVERT_TYPE_LIST GetConvertType();

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool IsConvertFlip();

      public abstract void Reset();

      public abstract void Destory();

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool IsUserSetCCParam();

      public abstract void EnableUserSetCCParam([MarshalAs(UnmanagedType.U1)] bool bIsUserMode);

      public abstract void SetUserCCParam(COLOR_TRANSFORM_FACTOR stColorTransformFactor);

      public abstract COLOR_TRANSFORM_FACTOR GetUserCCParam();
   }

   /// <summary>
   /// Event arguments that expose the grabbed frame through GrabResult.
   /// </summary>
   public abstract class IGrabEventArgs : EventArgs
   {
      public abstract IFrameData GrabResult();
   }

   public abstract class IGXStream
   {
      public abstract void StartGrab();

      public abstract void StopGrab();

      /// <summary>
      /// The base add and remove accessors are empty, so subscribing has no effect unless a
      /// subclass overrides the event.
      /// </summary>
      public virtual event EventHandler<IGrabEventArgs> ImageGrab { add { } remove { } }

      public abstract void RegisterCaptureCallback(object objUserParam, CaptureDelegate delCaptureFun);

      public abstract void UnregisterCaptureCallback();

      public abstract IImageData GetImage(uint nTimeout);

      public abstract IImageData GetImageNoThrow(uint nTimeout);

      public abstract IGXFeatureControl GetFeatureControl();

      public abstract void FlushQueue();

      public abstract void Close();

      public abstract void SetAcqusitionBufferNumber(ulong nBufferNum);

      public abstract uint GetOptimalPacketSize();

      public abstract ulong GetPayloadSize();
   }

   public abstract class GX_DEVICE_OFFLINE_CALLBACK_HANDLE
   {
   }

   /// <summary>
   /// Abstract contract for an opened device: streams, local and remote feature control, offline
   /// callbacks, config files and its parent interface.
   /// </summary>
   public abstract class IGXDevice
   {
      public abstract IGXDeviceInfo GetDeviceInfo();

      public abstract uint GetStreamCount();

      public abstract IGXStream OpenStream(uint nStreamID);

      public abstract IGXFeatureControl GetFeatureControl();

      public abstract IGXFeatureControl GetRemoteFeatureControl();

      public abstract void FlushEvent();

      public abstract uint GetEventNumInQueue();

      public abstract GX_DEVICE_OFFLINE_CALLBACK_HANDLE RegisterDeviceOfflineCallback(object objUserParam, DeviceOfflineDelegate delDeviceNotify);

      public abstract void UnregisterDeviceOfflineCallback(GX_DEVICE_OFFLINE_CALLBACK_HANDLE hCallback);

      public abstract void ExportConfigFile(string strFilePath);

      public abstract void ImportConfigFile(string strFilePath);

      public abstract void Close();

      public abstract IImageProcessConfig CreateImageProcessConfig();

      public abstract void ExportConfigFileW(string strFilePath);

      public abstract void ImportConfigFileW(string strFilePath);

      public abstract IGXInterface GetParentInterface();
   }

   /// <summary>
   /// Abstract contract for pixel-format conversion. GetBufferSizeForConversion reports the output
   /// size that Convert's destination buffer size refers to.
   /// </summary>
   public abstract class IGXImageFormatConvert
   {
      public abstract void SetDstFormat(GX_PIXEL_FORMAT_ENTRY emPixelFormat);

      public abstract GX_PIXEL_FORMAT_ENTRY GetDstFormat();

      public abstract void SetInterpolationType(GX_BAYER_CONVERT_TYPE_LIST emInterpolationType);

      public abstract GX_BAYER_CONVERT_TYPE_LIST GetInterpolationType();

      public abstract void SetAlphaValue(ulong ui64AlphaValue);

      public abstract ulong GetAlphaValue();

      public abstract ulong GetBufferSizeForConversion(ulong ui64SrcWidth, ulong ui64SrcHeight, GX_PIXEL_FORMAT_ENTRY emSrcFormat);

      public abstract ulong GetBufferSizeForConversion(IBaseData objSrcImageData);

      public abstract void Convert(IntPtr pSrcBuffer, ulong ui64SrcWidth, ulong ui64SrcHeight, GX_PIXEL_FORMAT_ENTRY emSrcFormat, IntPtr pDstBuffer, ulong nDstBufferSize, [MarshalAs(UnmanagedType.U1)] bool bFlip);

      public abstract void Convert(IBaseData objSrcImageData, IntPtr pDstBuffer, ulong nDstBufferSize, [MarshalAs(UnmanagedType.U1)] bool bFlip);

      public abstract void SetValidBits(GX_VALID_BIT_LIST emValidBits);

      public abstract GX_VALID_BIT_LIST GetValidBits();
   }

   /// <summary>
   /// Base class with a standard Dispose pattern whose CleanUp does nothing. Subclasses that hold
   /// resources override Dispose(bool).
   /// </summary>
   public abstract class IGXImageSpecialFunction : IDisposable
   {
      public abstract void CalculaLut(int nContrastParam, double dGamma, int nLightness, IntPtr pLut, ref int pnLutLength);

      public abstract void ReadLutFile(string strLutFilePath, IntPtr pLut, ref int pnLutLength);

      private void CleanUp()
      {
      }

      /// <summary>
      /// Only the disposing true path reaches CleanUp.
      /// </summary>
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            CleanUp();
         }
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   }

   public abstract class IGXImageProcess : IGXImageSpecialFunction
   {
      public abstract void StaticDefectCorrection(IntPtr pInputBuffer, IntPtr pOutputBuffer, GX_STATIC_DEFECT_CORRECTION stGxDefectCorrection, IntPtr pDefectPosBuffer, uint nDefectPosBufferSize);

      public abstract void ImageImprovment(IBaseData objFrameData, IntPtr pOutputBuf, IImageProcessConfig objCfg);

      public abstract void ImageImprovment(ref GX_IMAGE_INFO stImgInfo, IntPtr pOutputBuf, IImageProcessConfig objCfg);
   }

   public abstract class IGXFactory
   {
      /// <summary>
      /// Private static field that GetInstance does not read; the instance comes from CGXFactory.
      /// </summary>
      private static IGXFactory m_objGXFactory = null;

      public abstract void GetAllInterfaceInfo(List<IGXInterfaceInfo> vectorInterfaceInfo);

      public abstract IGXInterface GetInterface(uint nIndex);

      public abstract IGXImageProcess CreateImageProcess();

      protected IGXFactory()
      {
      }

      /// <summary>
      /// Delegates to CGXFactory.GetInstance, so callers receive whatever instance that class hands
      /// out.
      /// </summary>
      public static IGXFactory GetInstance()
      {
         IGXFactory instance = CGXFactory.GetInstance();
         return instance;
      }

      public virtual void Init()
      {
      }

      public virtual void Uninit()
      {
      }

      /// <summary>
      /// The base version returns null; only an override fills in a device array.
      /// </summary>
      public virtual IGXDeviceInfo[] UpdateDeviceList(uint nTimeout)
      {
         IGXDeviceInfo[] result = null;
         return result;
      }

      public virtual void UpdateDeviceList(uint nTimeout, List<IGXDeviceInfo> listDeviceInfo)
      {
      }

      public virtual void UpdateAllDeviceList(uint nTimeout, List<IGXDeviceInfo> listDeviceInfo)
      {
      }

      /// <summary>
      /// The base version opens nothing and returns null.
      /// </summary>
      public virtual IGXDevice OpenDeviceByIP(string strIP, GX_ACCESS_MODE emAccessMode)
      {
         CGXDevice cGXDevice = null;
         return cGXDevice;
      }

      /// <summary>
      /// The base version opens nothing and returns null.
      /// </summary>
      public virtual IGXDevice OpenDeviceByMAC(string strMAC, GX_ACCESS_MODE emAccessMode)
      {
         CGXDevice cGXDevice = null;
         return cGXDevice;
      }

      /// <summary>
      /// The base version opens nothing and returns null.
      /// </summary>
      public virtual IGXDevice OpenDeviceBySN(string strSN, GX_ACCESS_MODE emAccessMode)
      {
         CGXDevice cGXDevice = null;
         return cGXDevice;
      }

      /// <summary>
      /// The base version opens nothing and returns null.
      /// </summary>
      public virtual IGXDevice OpenDeviceByUserID(string strUserID, GX_ACCESS_MODE emAccessMode)
      {
         CGXDevice cGXDevice = null;
         return cGXDevice;
      }

      public virtual void GigEIpConfiguration(string strDeviceMacAddress, GX_IP_CONFIGURE_MODE emIpConfigMode, string strIpAddress, string strSubnetMask, string strDefaultGateway, string strUserID)
      {
      }

      public virtual void GigEForceIp(string strDeviceMacAddress, string strIpAddress, string strSubnetMask, string strDefaultGateway)
      {
      }

      public virtual void GigEResetDevice(string strDeviceMacAddress, GX_RESET_DEVICE_MODE ui32FeatureInfo)
      {
      }

      /// <summary>
      /// The base version returns null until a subclass creates a converter.
      /// </summary>
      public virtual IGXImageFormatConvert CreateImageFormatConvert()
      {
         CGXImageFormatConvert cGXImageFormatConvert = null;
         return cGXImageFormatConvert;
      }

      /// <summary>
      /// The base version returns null until a subclass creates one.
      /// </summary>
      public virtual IGXImageSpecialFunction CreateImageSpecialFunction()
      {
         CGXImageSpecialFunction cGXImageSpecialFunction = null;
         return cGXImageSpecialFunction;
      }

      /// <summary>
      /// The base version has an empty body and leaves the list unchanged.
      /// </summary>
      public virtual void UpdateAllDeviceListEx(ulong nTLType, uint nTimeout, List<IGXDeviceInfo> listDeviceInfo)
      {
      }
   }
}
