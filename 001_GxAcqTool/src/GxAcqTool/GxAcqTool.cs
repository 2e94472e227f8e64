/*
 * Wraps a camera driven through the GxDeviceControl.NET wrapper as a VisionPro tool that grabs a
 * frame per run and publishes it as an 8-bit grey or 24-bit color CogImage. When the tool is not
 * yet open, InternalRun enumerates cameras, picks the one whose serial matches the stored serial
 * and opens it in SingleFrame mode; it then issues AcquisitionStart and calls __GetOneFrame.
 * __GetOneFrame pulls a frame into unmanaged memory, converts formats that are not 8-bit or BGR8
 * through a reusable buffer, and copies the pixels into a managed image. StartAcquisition instead
 * switches to Continuous mode and runs a background thread that keeps calling __GetOneFrame until
 * StopAcquisition clears the shared volatile snap flag. A grab lock links frame conversion with
 * CloseDevice and Dispose, so the camera and the convert buffer are not released in the middle of
 * a frame.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Runtime.Serialization.Formatters;
using Cognex.VisionPro;
using Cognex.VisionPro.Implementation;
using Cognex.VisionPro.Exceptions;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using GxDeviceControl.NET;
using System.ComponentModel;
using System.Windows.Forms;

namespace GxAcqTool
{
	/// <summary>
	/// The input terminal attributes expose the properties DeviceName, DeviceSn, ExposureTime,
	/// Gain, TriggerMode, TriggerSource and TriggerActivation to VisionPro tool terminals, and
	/// OutputImage becomes the single output terminal; each terminal name must match a public
	/// property below.
	/// </summary>
	[Serializable()]
    [DesignerCategory("")]
    [CogDefaultToolInputTerminalAttribute(0, "DeviceName", "DeviceName")]
    [CogDefaultToolInputTerminalAttribute(1, "DeviceSn", "DeviceSn")]
    [CogDefaultToolInputTerminalAttribute(2, "ExposureTime", "ExposureTime")]
    [CogDefaultToolInputTerminalAttribute(3, "Gain", "Gain")]
    [CogDefaultToolInputTerminalAttribute(4, "TriggerMode", "TriggerMode")]
    [CogDefaultToolInputTerminalAttribute(5, "TriggerSource", "TriggerSource")]
    [CogDefaultToolInputTerminalAttribute(6, "TriggerActivation", "TriggerActivation")]
    [Editor(typeof(GxAcqToolEditV2), typeof(System.Windows.Forms.Control))]
    [CogDefaultToolOutputTerminal(0, "OutputImage", "OutputImage")]
	public class GxAcqTool : CogToolBase
	{
        /// <summary>
        /// Snapshot of a float camera feature filled by GetFloatValue; the defaults stay in place
        /// (zero values, not implemented) whenever the node cannot be queried.
        /// </summary>
        public class FloatFeatureInfo
        {
            public bool m_bIsImplemented = false;
            public double m_dCurValue = 0;
            public double m_dMin = 0;
            public double m_dMax = 0;
            public double m_dInc = 0;
            public string m_strFeatureName = "";
            public string m_strUnit = "";
        }

        /// <summary>
        /// Snapshot of an enum camera feature filled by GetEnumValue: the supported symbolic names
        /// in camera order plus the index of the current one.
        /// </summary>
        public class EnumFeatureInfo
        {
            public bool m_bIsImplemented = false;

            public int m_i32CurValue = 0;
            /// <summary>
            /// Index into m_lstEnumList; GetEnumValue sets it to -1 when the enum read fails, which
            /// leaves the list empty.
            /// </summary>
            public int m_i32CurIndex = 0;
            public string m_strFeatureName = "";
            public List<string> m_lstEnumList = new List<string>();
        }

        #region VisionPro Terminal Define
        /// <summary>
        /// The grey and color input images are mutually exclusive: __GetOneFrame sets one and nulls
        /// the other, and m_bIsColor tells which one holds the latest frame.
        /// </summary>
        [CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine.InputImages)]
        CogImage8Grey m_InputImageGrey8 = null;
        [CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine.OutputImages)]
        CogImage24PlanarColor m_InputImageRgb24 = null;
        [CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine.OutputImages)]
        ICogImage m_OutputImage = null;
        [CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine.Minimum)]
        string m_strDeviceUserID = null;
        [CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine.Minimum)]
        string m_strDeviceSn = null;
        #endregion

        #region VisionPro State Flags
        /// <summary>
        /// The tool's own state flags start at the first bit the base class leaves free, and each
        /// later flag shifts left by one, so they never overlap the base flags.
        /// </summary>
        private const long Sf0 = Cognex.VisionPro.Implementation.CogToolBase.SfSepNextSfStart;
        public const long SfCopyTwice = Sf0;
        public const long SfInputImage = Sf0 << 1;
        public const long SfOutputImage = SfInputImage << 1;
        /// <summary>
        /// Hides the base SfNextSf so that a class derived from this tool would start its flags
        /// after SfOutputImage.
        /// </summary>
        protected new const long SfNextSf = SfOutputImage << 1;
        #endregion

        #region Private Member Variables
        // Remember to add the [NonSerialized] attribute to 
        // Any custom, non-serializble member variables.

        // must copy
        bool m_bIsCopyTwice = false;

        // not copy
        bool m_bIsColor = false;
        /// <summary>
        /// Set only by OpenDevice after SingleFrame mode is applied, and cleared by CloseDevice;
        /// InternalRun opens the camera only while this is false.
        /// </summary>
        bool m_bIsOpen = false;
        /// <summary>
        /// Volatile because the live grab thread loops on it while other threads clear it; it also
        /// tells CloseDevice and SetAcquisitionMode whether AcquisitionStop must be sent.
        /// </summary>
        volatile bool m_bIsSnap = false;
        /// <summary>
        /// Refilled by each EnumDevice call; InternalRun searches it by serial number, and
        /// DeviceList hands out this same list.
        /// </summary>
        [NonSerialized] private List<GxDeviceControl.NET.GxMyDevice.GX_DEVICE_BASE_INFO> m_listIGXDeviceInfo = new List<GxDeviceControl.NET.GxMyDevice.GX_DEVICE_BASE_INFO>();
        /// <summary>
        /// Byte capacity of m_pConvertImageBuffer; it only grows, so a smaller later frame reuses
        /// the larger buffer.
        /// </summary>
        private int m_i32ConvertBufferSize = 0;
        [NonSerialized] private IntPtr m_pConvertImageBuffer = IntPtr.Zero;
        /// <summary>
        /// Holds the native device handle; every feature get or set and every grab goes through
        /// this one object.
        /// </summary>
        private GxDeviceControl.NET.GxMyDevice m_objMyDevice = new GxMyDevice();
        // Held while a grabbed frame is converted and stored, and while the camera is closed and
        // the convert buffer freed, so the live grab thread and a run or close never share them.
        [NonSerialized] private object m_objGrabLock = new object();
        #endregion

        /// <summary>
        /// Parameterless constructor used for a new tool; the camera stays closed until the first
        /// run supplies a serial match or OpenDevice is called.
        /// </summary>
        public GxAcqTool() { }

        // Copy Constructor needed to support Clone();
        public GxAcqTool(GxAcqTool otherTool)
			: base(otherTool)
        {
            // The grey input image is deep-copied, so the clone and the source do not share pixel
            // storage.
            if (otherTool.m_InputImageGrey8 != null)
                m_InputImageGrey8 = otherTool.m_InputImageGrey8.Copy();
            if (otherTool.m_OutputImage != null)
            {
                // When the source's output is the same object as its grey input, the clone's
                // output points to its own copy to keep that identity; any other output, such as a
                // color image or a copy-twice result, is shared by reference.
                if (otherTool.m_InputImageGrey8 == otherTool.m_OutputImage)
                    m_OutputImage = m_InputImageGrey8;
                else
                    m_OutputImage = otherTool.m_OutputImage;
            }
            // Device state is not copied, so a clone starts closed and opens the camera of the
            // same serial on its first run.
            m_bIsCopyTwice = otherTool.m_bIsCopyTwice;
            m_strDeviceSn = otherTool.m_strDeviceSn;
        }


		// Serialization constructor
		private GxAcqTool(SerializationInfo info, StreamingContext context) : base(info, context)
		{
            // Only the serial number and the copy-twice setting are restored from the stream; the
            // device handle and buffers cannot be serialized, so the next run enumerates and
            // reopens the camera by that serial.
            m_strDeviceSn = info.GetString("m_strDeviceSn");

            // The convert buffer is not restored, so its size is reset to zero to match the null
            // pointer and force a fresh allocation on the first conversion.
            m_i32ConvertBufferSize = 0;
            m_bIsOpen = false;
            m_bIsSnap = false;
            
            // must
            m_bIsCopyTwice = info.GetBoolean("m_bIsCopyTwice");
            
            // not must
            m_bIsColor = false;
            m_pConvertImageBuffer = IntPtr.Zero;

        }
        /// <summary>
        /// Clone goes through the copy constructor, so a cloned tool carries images and settings
        /// but no open device.
        /// </summary>
        protected override object Clone()
        {
            return new GxAcqTool(this);
        }
		// Destructor
		~GxAcqTool()
		{
            // Runs on the finalizer thread without taking the grab lock, closing the device and
            // freeing the convert buffer if they are still held.
            if (m_bIsOpen)
            {
                CloseDevice();
            }
            if (m_pConvertImageBuffer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(m_pConvertImageBuffer);
                m_pConvertImageBuffer = IntPtr.Zero;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Taking the grab lock waits for any frame being converted by the live thread before
            // the camera is closed and the convert buffer freed; CloseDevice locks the same object
            // again, which Monitor allows on the same thread.
            lock (m_objGrabLock)
            {
                if (m_bIsOpen)
                {
                    CloseDevice();
                }
                if (m_pConvertImageBuffer != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(m_pConvertImageBuffer);
                    m_pConvertImageBuffer = IntPtr.Zero;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Acquires one frame: it opens the camera by the stored serial if needed, starts
        /// acquisition, grabs a frame and sets the output image; open or start failures return
        /// Error, and a failed grab returns Warning with the reason in message.
        /// </summary>
        protected override CogToolResultConstants InternalRun(ref string message)
        {
            int i32GxRet = 0;
            // A tool restored from a file or cloned has a serial but no handle, so this branch
            // re-enumerates cameras and reopens the camera by that serial.
            if (!m_bIsOpen)
            {
                if (m_strDeviceSn == null || m_strDeviceSn.Length == 0)
                {
                    message = "Camera is not Opened.";
                    return CogToolResultConstants.Error;
                }
                // Enumeration replaces m_listIGXDeviceInfo, so the search below always sees the
                // cameras present right now.
                i32GxRet = EnumDevice();
                if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
                {
                    message = "Enum Device Failed. ErrorCode:" + i32GxRet.ToString("D");
                    return CogToolResultConstants.Error;
                }

                GxDeviceControl.NET.GxMyDevice.GX_DEVICE_BASE_INFO stDeviceInfo = new GxDeviceControl.NET.GxMyDevice.GX_DEVICE_BASE_INFO();
                bool bIsFind = false;
                // The first camera whose serial equals m_strDeviceSn wins; if there are no matches
                // the run fails rather than falling back to another camera.
                for (int i = 0; i < m_listIGXDeviceInfo.Count; i++)
                {
                    if (m_listIGXDeviceInfo[i].szSN == m_strDeviceSn)
                    {
                        stDeviceInfo = m_listIGXDeviceInfo[i];
                        bIsFind = true;
                        break;
                    }
                }
                if (!bIsFind)
                {
                    message = "Cant find the special Camera, SerialNumber:" + m_strDeviceSn;
                    return CogToolResultConstants.Error;
                }
                // OpenDevice writes its own failure text into message, so only the Error result is
                // returned here.
                i32GxRet = OpenDevice(ref stDeviceInfo, ref message);
                if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
                {
                    return CogToolResultConstants.Error;
                }
            }
            // The camera is left in SingleFrame mode by OpenDevice, so each AcquisitionStart
            // yields one frame for the grab below.
            i32GxRet = SetCommandValue("AcquisitionStart");
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                message = "Device start acquisition failed. ErrorCode:" + i32GxRet.ToString("D");
                return CogToolResultConstants.Error;
            }

            // The flag stays true after the run, so a later CloseDevice sends AcquisitionStop
            // before closing the camera.
            m_bIsSnap = true;

            // A failed grab leaves the previous output image in place and reports only a Warning.
            bool bGetOneFrameRet = __GetOneFrame(ref message);
            if (bGetOneFrameRet == false)
            {
                return CogToolResultConstants.Warning;
            }
            // Without copy-twice, the output shares the object just stored as the input image.
            if (m_bIsColor)
            {
                m_OutputImage = m_InputImageRgb24;
            }
            else
            {
                m_OutputImage = m_InputImageGrey8;
            }

            // Copy-twice makes the output a separate pixel copy, so a later frame that replaces
            // the input image leaves this output untouched.
            if (m_bIsCopyTwice)
            {
                if (m_bIsColor)
                {
                    m_OutputImage = m_InputImageRgb24.Copy(CogImageCopyModeConstants.CopyPixels);
                }
                else
                {
                    m_OutputImage = m_InputImageGrey8.Copy();
                }
                message = "Copied twice!";
            }

            // Signals both the new output image and the need to rebuild the last-run record, which
            // InternalCreateLastRunRecord fills.
            OnChanged(SfOutputImage | SfCreateLastRunRecord);
            return CogToolResultConstants.Accept;
        }

        /// <summary>
        /// Builds the current record from whichever input image m_bIsColor marks as holding the
        /// latest frame, tagged as a diagnostic record under the key InputImage.
        /// </summary>
        protected override void InternalCreateCurrentRecord(ICogRecord newRecord, int currentRecordEnable)
        {
            if (m_bIsColor)
            {
                newRecord.SubRecords.Add(new
                    CogRecord("InputImage",            // record key
                    typeof(ICogImage),                // object type
                    CogRecordUsageConstants.Diagnostic,         // usage
                    false,                                      // isSelected
                    m_InputImageRgb24,                           // recordValue
                   "InputImage"));                    // annotation
            }
            else
            {
                newRecord.SubRecords.Add(new
                    CogRecord("InputImage",            // record key
                    typeof(ICogImage),                // object type
                    CogRecordUsageConstants.Diagnostic,         // usage
                    false,                                      // isSelected
                    m_InputImageGrey8,                           // recordValue
                   "InputImage"));                    // annotation
            }
        }
        /// <summary>
        /// Builds the last-run record with m_OutputImage under the key OutputImage as a Result;
        /// both color branches add the same record.
        /// </summary>
        protected override void InternalCreateLastRunRecord(ICogRecord newRecord, int lastRunRecordEnable, int lastRunRecordDiagEnable)
        {
            if (m_bIsColor)
            {
                newRecord.SubRecords.Add(new
                        CogRecord("OutputImage",            // record key
                        typeof(ICogImage),                // object type
                        CogRecordUsageConstants.Result,         // usage
                        false,                                      // isSelected
                        m_OutputImage,                           // recordValue
                       "OutputImage"));                    // annotation
            }
            else
            {
                newRecord.SubRecords.Add(new
                        CogRecord("OutputImage",            // record key
                        typeof(ICogImage),                // object type
                        CogRecordUsageConstants.Result,         // usage
                        false,                                      // isSelected
                        m_OutputImage,                           // recordValue
                       "OutputImage"));                    // annotation
            }
        }

        #region VisionPro Properties
        /// <summary>
        /// Returns the live internal list, not a copy, so callers see it change after each
        /// EnumDevice.
        /// </summary>
        public List<GxDeviceControl.NET.GxMyDevice.GX_DEVICE_BASE_INFO> DeviceList
        {
            get
            {
                return m_listIGXDeviceInfo;
            }
        }
        public bool DeviceIsOpened
        {
            get
            {
                return m_bIsOpen;
            }
        }
        public bool DeviceIsSnap
        {
            get
            {
                return m_bIsSnap;
            }
        }
        
        /// <summary>
        /// OnChanged fires only when the value really changes, so setting the same value raises no
        /// change event.
        /// </summary>
        public bool CopyTwice
        {
            get
            {
                return m_bIsCopyTwice;
            }
            set
            {
                if (m_bIsCopyTwice != value)
                {
                    m_bIsCopyTwice = value;
                    OnChanged(SfCopyTwice);
                }
            }
        }

        public ICogImage OutputImage
        {
            get
            {
                return m_OutputImage;
            }
        }
        /// <summary>
        /// The getter returns the cached name, which OpenDevice also sets from the enumerated user
        /// ID.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return m_strDeviceUserID;
            }
            set
            {
                // The name is written to the camera's DeviceUserID feature, and then cached
                // regardless of the write's status.
                m_objMyDevice.GXSetStringValue_NET("DeviceUserID", value);
                m_strDeviceUserID = value;
            }
        }
        public string DeviceSn
        {
            get
            {
                return m_strDeviceSn;
            }
        }
        /// <summary>
        /// TriggerMode, TriggerSource and TriggerActivation each query the camera on every get and
        /// return the symbolic name at the current index.
        /// </summary>
        public string TriggerMode
        {
            get
            {
                EnumFeatureInfo objEnumInfo = GetEnumValue("TriggerMode");
                // The Count check covers the failed-read case: with an empty list, index -1 is
                // never used and an empty string is returned instead.
                if (objEnumInfo.m_bIsImplemented && objEnumInfo.m_lstEnumList.Count > 0)
                {
                    return objEnumInfo.m_lstEnumList[objEnumInfo.m_i32CurIndex];
                }
                else
                {
                    return "";
                }
            }
            set
            {
                SetEnumValue("TriggerMode", value);
            }
        }
        public string TriggerSource
        {
            get
            {
                EnumFeatureInfo objEnumInfo = GetEnumValue("TriggerSource");
                if (objEnumInfo.m_bIsImplemented && objEnumInfo.m_lstEnumList.Count > 0)
                {
                    return objEnumInfo.m_lstEnumList[objEnumInfo.m_i32CurIndex];
                }
                else
                {
                    return "";
                }
            }
            set
            {
                SetEnumValue("TriggerSource", value);
            }
        }
        public string TriggerActivation
        {
            get
            {
                EnumFeatureInfo objEnumInfo = GetEnumValue("TriggerActivation");
                if (objEnumInfo.m_bIsImplemented && objEnumInfo.m_lstEnumList.Count > 0)
                {
                    return objEnumInfo.m_lstEnumList[objEnumInfo.m_i32CurIndex];
                }
                else
                {
                    return "";
                }
            }
            set
            {
                SetEnumValue("TriggerActivation", value);
            }
        }
        /// <summary>
        /// ExposureTime and Gain read the camera on each get; if the feature cannot be read, the
        /// default value of 0 is returned.
        /// </summary>
        public double ExposureTime
        {
            get
            {
                // Only m_dCurValue is used here; the min, max and increment filled by
                // GetFloatValue are not checked by the setter.
                FloatFeatureInfo objFloatValue = GetFloatValue("ExposureTime");
                return objFloatValue.m_dCurValue;
            }
            set
            {
                SetFloatValue("ExposureTime", value);
            }
        }
        public double Gain
        {
            get
            {
                FloatFeatureInfo objFloatValue = GetFloatValue("Gain");
                return objFloatValue.m_dCurValue;
            }
            set
            {
                SetFloatValue("Gain", value);
            }
        }
        #endregion

        /// <summary>
        /// Refreshes the camera list: it asks the driver how many devices exist, reads all their
        /// base-info structs into one native block, and marshals each struct into
        /// m_listIGXDeviceInfo, returning the driver status.
        /// </summary>
        public int EnumDevice()
        {
            int i32GxRet = GxMyDevice.GX_STATUS_SUCCESS;
            UInt32 ui32DeviceNum = 0;
            // Enumeration waits up to 1000, the timeout passed to the driver, and zero cameras is
            // reported as GX_STATUS_NOT_FOUND_DEVICE.
            UInt32 ui32TimeOut = 1000;
            //枚举设备
            i32GxRet = m_objMyDevice.GXUpdateAllDeviceList_NET(ref ui32DeviceNum, ui32TimeOut);
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                return i32GxRet;
            }
            if (ui32DeviceNum < 1)
            {
                return (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_NOT_FOUND_DEVICE;
            }
            //获取所有设备基本信息
            UInt32 ui32BaseinfoSize = (UInt32)Marshal.SizeOf(typeof(GxDeviceControl.NET.GxMyDevice.GX_DEVICE_BASE_INFO)) * ui32DeviceNum;
            // The block holds ui32DeviceNum structs back to back; it is freed on both the failure
            // path and the success path.
            IntPtr pBaseInfo = Marshal.AllocHGlobal((int)ui32BaseinfoSize);
           
            i32GxRet = m_objMyDevice.GXGetAllDeviceBaseInfo_NET(pBaseInfo, ref ui32BaseinfoSize);
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                Marshal.FreeHGlobal(pBaseInfo);
                return i32GxRet;
            }

            GxMyDevice.GX_DEVICE_BASE_INFO[] stDevInfo = new GxMyDevice.GX_DEVICE_BASE_INFO[ui32DeviceNum];
            for (int i = 0; i < (int)ui32DeviceNum; i++)
            {
                // Entry i starts at base + i × struct size; with a 100-byte struct, entry 2 would
                // start 200 bytes in.
                IntPtr pTempInfo = new IntPtr(pBaseInfo.ToInt64() + (Marshal.SizeOf(typeof(GxMyDevice.GX_DEVICE_BASE_INFO))) * i);
                stDevInfo[i] = (GxMyDevice.GX_DEVICE_BASE_INFO)Marshal.PtrToStructure(pTempInfo, typeof(GxMyDevice.GX_DEVICE_BASE_INFO));
            }
            Marshal.FreeHGlobal(pBaseInfo);

            // The list is replaced only after all structs are read, so a failed enumeration keeps
            // the previous list.
            m_listIGXDeviceInfo.Clear();
            m_listIGXDeviceInfo.AddRange(stDevInfo);

            return i32GxRet;

        }
        /// <summary>
        /// Opens the camera by serial with control access, tunes the GEV packet size, stores the
        /// serial and user ID, and switches to SingleFrame mode; m_bIsOpen is set only when
        /// SingleFrame is applied.
        /// </summary>
        public int OpenDevice(ref GxDeviceControl.NET.GxMyDevice.GX_DEVICE_BASE_INFO objDeivceinfo, ref string strMessage)
        {
            int i32GxRet = (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS;
            // 打开设备
            GxMyDevice.GX_OPEN_PARAM stGxOpenParam= new GxMyDevice.GX_OPEN_PARAM();
            stGxOpenParam.accessMode = GxMyDevice.GX_ACCESS_MODE.GX_ACCESS_CONTROL;
            stGxOpenParam.openMode = GxMyDevice.GX_OPEN_MODE.GX_OPEN_SN;
            stGxOpenParam.pszContent = objDeivceinfo.szSN;

            // When a handle already exists for the stored serial, the tool is marked open and
            // returns without reconfiguring; a handle to a different camera is closed first.
            if (m_objMyDevice.GetDeviceHandle() != IntPtr.Zero)
            {
                if (stGxOpenParam.pszContent == m_strDeviceSn)
                {
                    m_bIsOpen = true;
                    return 0;
                }
                else
                {
                    i32GxRet = CloseDevice();
                    if (i32GxRet != 0)
                    {
                        strMessage = "Failed to close the camera. Error Code: " + i32GxRet.ToString("D");
                        return i32GxRet;
                    }
                }
            }

            i32GxRet = m_objMyDevice.GXOpenDevice_NET(ref stGxOpenParam);
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                strMessage = "Failed to open device. Error Code: " + i32GxRet.ToString("D");
                return i32GxRet;
            }
            //设置最佳的GEV包长值
            if (objDeivceinfo.deviceClass == GxMyDevice.GX_DEVICE_CLASS.GX_DEVICE_CLASS_GEV)
            {
                // The packet-size step runs only for GEV cameras whose GevSCPSPacketSize node is
                // read-write, and any failure here is ignored, because i32GxRet is overwritten by
                // the AcquisitionMode query below.
                GxMyDevice.GX_NODE_ACCESS_MODE emType = GxMyDevice.GX_NODE_ACCESS_MODE.GX_NODE_ACCESS_MODE_UNDEF;
                i32GxRet = m_objMyDevice.GXGetNodeAccessMode_NET("GevSCPSPacketSize", ref emType);
                if (i32GxRet == (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
                {
                    if (emType == GxMyDevice.GX_NODE_ACCESS_MODE.GX_NODE_ACCESS_MODE_RW)
                    {
                        uint ui32PacketSize = 0;
                        // The optimal size is written only when the driver returns success and a
                        // nonzero value, so the camera's own setting is kept otherwise.
                        i32GxRet = m_objMyDevice.GXGetOptimalPacketSize_NET(ref ui32PacketSize);
                        if (i32GxRet == (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS && ui32PacketSize > 0)
                        {
                            m_objMyDevice.GXSetIntValue_NET("GevSCPSPacketSize", ui32PacketSize);
                        }
                    }
                }
            }
            // The serial and user ID are stored before SingleFrame is checked, so they hold this
            // camera's values even if the step below fails.
            m_strDeviceSn = objDeivceinfo.szSN;
            m_strDeviceUserID = objDeivceinfo.szUserID;

            GxMyDevice.GX_NODE_ACCESS_MODE emAcquisitionModeType = GxMyDevice.GX_NODE_ACCESS_MODE.GX_NODE_ACCESS_MODE_UNDEF;

            // SingleFrame acquisition is a precondition for the run path; the AcquisitionMode node
            // must be read-write and accept SingleFrame.
            i32GxRet = m_objMyDevice.GXGetNodeAccessMode_NET("AcquisitionMode", ref emAcquisitionModeType);
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS || emAcquisitionModeType != GxMyDevice.GX_NODE_ACCESS_MODE.GX_NODE_ACCESS_MODE_RW)
            {
                strMessage = "The tool does not support this camera as its AcquisitionMode lacks the SingleFrame functionality.";
            }
            else
            {
                i32GxRet = SetEnumValue("AcquisitionMode", "SingleFrame");
                if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
                {
                    strMessage = "The tool does not support this camera as its AcquisitionMode lacks the SingleFrame functionality.";
                }
                else
                {
                    m_bIsOpen = true;
                }
            }

            // A failed status from either AcquisitionMode step closes the handle that was just
            // opened, so no half-configured camera stays held.
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                m_objMyDevice.GXCloseDevice_NET();
            }

            return i32GxRet;
        }
        /// <summary>
        /// Runs under the grab lock so no frame is being converted while the camera goes away; it
        /// stops acquisition if running, resets the mode to SingleFrame, closes the handle and ORs
        /// the statuses together.
        /// </summary>
        public int CloseDevice()
        {
            int i32GxRet = (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS;

            lock (m_objGrabLock)
            {
                // m_bIsSnap is cleared first so the live thread's loop ends and SetAcquisitionMode
                // below does not send AcquisitionStop a second time.
                if (m_bIsSnap)
                {
                    m_bIsSnap = false;
                    i32GxRet = SetCommandValue("AcquisitionStop");
                }
                // m_bIsOpen is still true at this point, which SetAcquisitionMode requires; it is
                // cleared only after the close call.
                SetAcquisitionMode(false);
                i32GxRet |= m_objMyDevice.GXCloseDevice_NET();
                m_bIsOpen = false;
            }

            return i32GxRet;
        }
        
        /// <summary>
        /// Starts live acquisition: it switches to Continuous mode, sends AcquisitionStart, sets
        /// the snap flag and then starts a new grab thread on each call.
        /// </summary>
        public int StartAcquisition()
        {
            int i32GxRet = (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS;

            // The status of the mode switch is not checked; only AcquisitionStart decides whether
            // the thread is started.
            SetAcquisitionMode(true);
            i32GxRet = SetCommandValue("AcquisitionStart");
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                return i32GxRet;
            }
            m_bIsSnap = true;
            // The thread grabs frames through __GetOneFrame, whose stored images and OnChanged
            // calls therefore happen off the calling thread.
            Thread objThread = new Thread(__ThreadContinueGetImage);
            objThread.Start();
            return i32GxRet;
        }
        /// <summary>
        /// Loops until m_bIsSnap becomes false; errors from each grab are discarded, and a frame
        /// timeout just starts the next wait.
        /// </summary>
        private void __ThreadContinueGetImage()
        {
            while (m_bIsSnap)
            {
                string strErrMessage = "";
                __GetOneFrame(ref strErrMessage);
            }
        }
        /// <summary>
        /// Only clears the flag; the grab thread exits after its current wait of up to 1000
        /// finishes, and no AcquisitionStop is sent here.
        /// </summary>
        public int StopAcquisition()
        {
            m_bIsSnap = false;
           
            return (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS;
        }

        /// <summary>
        /// Switches AcquisitionMode between Continuous and SingleFrame, sending AcquisitionStop
        /// first if acquisition is running; if AcquisitionStop fails, the mode is left unchanged.
        /// </summary>
        public int SetAcquisitionMode(bool bIsContinue)
        {
            int i32GxRet = (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS;
            // A closed tool returns -15 without touching the camera.
            if (!m_bIsOpen)
            {
                i32GxRet = -15;
                return i32GxRet;
            }

            if (m_bIsSnap)
            {
                i32GxRet = SetCommandValue("AcquisitionStop");
                if (i32GxRet != GxMyDevice.GX_STATUS_SUCCESS)
                {
                    return i32GxRet;
                }

            }
            if (bIsContinue)
            {
                i32GxRet = SetEnumValue("AcquisitionMode", "Continuous");
            }
            else
            {
                i32GxRet = SetEnumValue("AcquisitionMode", "SingleFrame");
            }
            return i32GxRet;
        }
        /// <summary>
        /// Fetches the driver's last error text into a 128-byte buffer.
        /// </summary>
        public string GetLastError()
        {
            GxMyDevice.GX_STATUS_LIST emErrorStatus = GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS;
            uint buffLen = 128;
            byte[] buffTemp = new byte[buffLen];
            // Passing the first array element by ref lets the native side write straight into the
            // managed array.
            m_objMyDevice.GXGetLastError_NET(ref emErrorStatus, ref buffTemp[0], ref buffLen);

            // Bytes are decoded with the system default code page, and the trailing NUL padding is
            // removed.
            return Encoding.Default.GetString(buffTemp).TrimEnd('\0');
        }
        /// <summary>
        /// Reads an enum feature; only read-write nodes count as implemented, so a read-only or
        /// missing node returns an empty, not-implemented result.
        /// </summary>
        public EnumFeatureInfo GetEnumValue(string strFeatureName)
        {
            EnumFeatureInfo objEnum = new EnumFeatureInfo();
            int i32GxRet = 0;
            objEnum.m_strFeatureName = strFeatureName;

            GxMyDevice.GX_NODE_ACCESS_MODE emType = GxMyDevice.GX_NODE_ACCESS_MODE.GX_NODE_ACCESS_MODE_UNDEF;
            i32GxRet = m_objMyDevice.GXGetNodeAccessMode_NET(strFeatureName, ref emType);
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                return objEnum;
            }
            if (emType != GxMyDevice.GX_NODE_ACCESS_MODE.GX_NODE_ACCESS_MODE_RW)
            {
                return objEnum;
            }
            objEnum.m_bIsImplemented = true;

            GxMyDevice.GX_ENUM_VALUE objEnumValue = new GxMyDevice.GX_ENUM_VALUE();
            i32GxRet = m_objMyDevice.GXGetEnumValue_NET(objEnum.m_strFeatureName, ref objEnumValue);
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                // After a failed read the list stays empty and the index is -1; the trigger
                // getters return an empty string in this case.
                objEnum.m_i32CurIndex = -1;
                return objEnum;
            }
            string strCurEnumInfo = objEnumValue.stCurValue.strCurSymbolic;

            // Each supported symbolic name is added in camera order, and the index is set where it
            // matches the current one; if none matches, the index stays 0.
            for (int i = 0; i < (int)objEnumValue.nSupportedNum; i++)
            {
                objEnum.m_lstEnumList.Add(objEnumValue.nArrySupportedValue[i].strCurSymbolic);
                if (objEnumValue.nArrySupportedValue[i].strCurSymbolic == strCurEnumInfo)
                {
                    objEnum.m_i32CurIndex = i;
                }
            }
            return objEnum;
        }
        /// <summary>
        /// Sets an enum feature by its symbolic name and returns the driver status unchanged;
        /// callers such as the trigger setters ignore it.
        /// </summary>
        public int SetEnumValue(string strFeatureName, string strValue)
        {
            int i32GrRet = m_objMyDevice.GXSetEnumValueByString_NET(strFeatureName, strValue);
            return i32GrRet;
        }
        /// <summary>
        /// Reads a float feature; unlike GetEnumValue, a node that is not read-write is still read,
        /// so its values are filled while m_bIsImplemented stays false.
        /// </summary>
        public FloatFeatureInfo GetFloatValue(string strFeatureName)
        {
            FloatFeatureInfo objFloatParam = new FloatFeatureInfo();
            int i32GxRet = 0;
            objFloatParam.m_strFeatureName = strFeatureName;

            GxMyDevice.GX_NODE_ACCESS_MODE emType = GxMyDevice.GX_NODE_ACCESS_MODE.GX_NODE_ACCESS_MODE_UNDEF;
            i32GxRet = m_objMyDevice.GXGetNodeAccessMode_NET(strFeatureName, ref emType);
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                return objFloatParam;
            }
            if (emType == GxMyDevice.GX_NODE_ACCESS_MODE.GX_NODE_ACCESS_MODE_RW)
            {
                objFloatParam.m_bIsImplemented = true;
            }
            // If the read fails, the caller gets zero for the value, min, max and increment.
            GxMyDevice.GX_FLOAT_VALUE objFloatValue = new GxMyDevice.GX_FLOAT_VALUE();
            i32GxRet = m_objMyDevice.GXGetFloatValue_NET(objFloatParam.m_strFeatureName, ref objFloatValue);
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                return objFloatParam;
            }
            objFloatParam.m_dCurValue = objFloatValue.dCurValue;
            objFloatParam.m_dMin = objFloatValue.dMin;
            objFloatParam.m_dMax = objFloatValue.dMax;
            objFloatParam.m_dInc = objFloatValue.dInc;
            objFloatParam.m_strUnit = objFloatValue.szUnit;

            return objFloatParam;
        }
        /// <summary>
        /// SetFloatValue and SetCommandValue pass the feature name straight to the driver and
        /// return its status unchanged.
        /// </summary>
        public int SetFloatValue(string strFeatureName, double dValue)
        {
            int i32GrRet = m_objMyDevice.GXSetFloatValue_NET(strFeatureName, dValue);
            return i32GrRet;
        }
        public int SetCommandValue(string strFeatureName)
        {
            int i32GrRet = m_objMyDevice.GXSetCommandValue_NET(strFeatureName);
            return i32GrRet;
        }
        /// <summary>
        /// Grabs one frame into a freshly allocated native buffer, converts it if needed, and
        /// stores it as the new grey or color input image; false means the message explains the
        /// failure, and the buffer and lock are released in every case by the finally block.
        /// </summary>
        private bool __GetOneFrame(ref string message)
        {
            int i32GxRet = (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS;
            bool bRet = true;
            GxMyDevice.GX_FRAME_DATA pStFrameData = new GxMyDevice.GX_FRAME_DATA();
            UInt32 ui32PayLoadSize = 0;
            // The payload size sets the native buffer size for the raw frame.
            i32GxRet = m_objMyDevice.GXGetPayLoadSize_DS_NET(ref ui32PayLoadSize);
            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
            {
                message = "Failed to get PayloadSize. nRet:" + i32GxRet.ToString("D");
                return false;
            }
            pStFrameData.pImgBuf = Marshal.AllocHGlobal((int)ui32PayLoadSize);
            if (pStFrameData.pImgBuf == IntPtr.Zero)
            {
                message = "Failed to AllocHGlobal ImageBuffer";
                return false;
            }

            bool bIsLocked = false;
            try
            {
                // Waits up to 1000 for a frame; the grab lock is not held during this wait, so
                // CloseDevice is blocked only during conversion.
                i32GxRet = m_objMyDevice.GetImage_NET(ref pStFrameData, 1000);
                if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
                {
                    message = "Failed to get Image. nRet:" + i32GxRet.ToString("D");
                    bRet = false;
                }
                else
                {
                    // Locking after a successful grab covers the use of the shared convert buffer
                    // and the swap of the stored images.
                    Monitor.Enter(m_objGrabLock, ref bIsLocked);
                    // The frame's pixel format decides the color path for this frame and for the
                    // records and output built from it later.
                    m_bIsColor = !GxMyDevice.GetIsGray((uint)pStFrameData.nPixelFormat);

                    if (m_bIsColor)
                    {
                        IntPtr pRgbData = IntPtr.Zero;

                        // BGR8 frames are used in place; any other color format is converted into
                        // the shared buffer first.
                        if (pStFrameData.nPixelFormat == (int)GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BGR8)
                        {
                            pRgbData = pStFrameData.pImgBuf;
                        }
                        else
                        {
                            // The converted BGR8 image needs 3 bytes per pixel, for example 1280 ×
                            // 1024 × 3 = 3,932,160 bytes.
                            int nBufferSize = pStFrameData.nWidth * pStFrameData.nHeight * 3;
                            __CreateConvertTempBuffer(nBufferSize);
                            if (m_pConvertImageBuffer == IntPtr.Zero)
                            {
                                message = "Failed to create a convert buffer";
                                return false;
                            }
                            i32GxRet = __ConvertToBgr8(ref pStFrameData, m_pConvertImageBuffer);
                            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
                            {
                                message = "Failed to convert image format from non-BGR8 format to BGR8 format. nRet:" + i32GxRet.ToString("D");
                                return false;
                            }
                            pRgbData = m_pConvertImageBuffer;
                        }


                        // Rows are packed with no padding, so the stride is width × 3, for example
                        // 3840 for a width of 1280.
                        int nStride = pStFrameData.nWidth * 3;
                        var objBitmap = new Bitmap(pStFrameData.nWidth, pStFrameData.nHeight, nStride, PixelFormat.Format24bppRgb, pRgbData);
                        var objColorImage = new CogImage24PlanarColor(objBitmap);
                        // The Bitmap only wraps native memory that is freed in the finally block,
                        // so the pixels are copied into the CogImage before the Bitmap is
                        // disposed.
                        m_InputImageRgb24 = objColorImage.Copy(CogImageCopyModeConstants.CopyPixels);
                        objBitmap.Dispose();
                        // The grey image is nulled so that only one input image holds the latest
                        // frame.
                        m_InputImageGrey8 = null;
                        System.GC.Collect();
                        OnChanged(SfInputImage | SfCreateCurrentRecord);
                    }
                    else
                    {
                        IntPtr pMonoData = IntPtr.Zero;

                        // 8-bit mono frames are used directly; wider mono formats are reduced to
                        // Mono8 in the shared buffer at 1 byte per pixel.
                        if (__IsPixelFormat8(pStFrameData.nPixelFormat))
                        {
                            pMonoData = pStFrameData.pImgBuf;
                        }
                        else
                        {
                            int nBufferSize = pStFrameData.nWidth * pStFrameData.nHeight;
                            __CreateConvertTempBuffer(nBufferSize);
                            if (m_pConvertImageBuffer == IntPtr.Zero)
                            {
                                message = "Failed to create a convert buffer";
                                return false;
                            }
                            i32GxRet = __ConvertToMono8(ref pStFrameData, m_pConvertImageBuffer);
                            if (i32GxRet != (int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_SUCCESS)
                            {
                                message = "Failed to convert image format from non-Mono8 format to Mono8 format. nRet:" + i32GxRet.ToString("D");
                                return false;
                            }
                            pMonoData = m_pConvertImageBuffer;
                        }


                        // The root wraps the native pixels with a stride equal to the width, which
                        // matches unpadded Mono8 rows.
                        var objRootGrey8 = new CogImage8Root();
                        objRootGrey8.Initialize(pStFrameData.nWidth, pStFrameData.nHeight, pMonoData, pStFrameData.nWidth, null);
                        var objImageGrey8 = new CogImage8Grey();
                        objImageGrey8.SetRoot(objRootGrey8);
                        // The copy detaches the image from the native buffer, which is freed or
                        // reused once this method returns.
                        m_InputImageGrey8 = objImageGrey8.Copy();
                        m_InputImageRgb24 = null;
                        System.GC.Collect();
                        OnChanged(SfInputImage | SfCreateCurrentRecord);
                    }
                }
            }
            finally
            {
                // Lock release and buffer free run on every path, including the early returns
                // inside the conversion branches.
                if (bIsLocked)
                {
                    Monitor.Exit(m_objGrabLock);
                }
                if (pStFrameData.pImgBuf != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pStFrameData.pImgBuf);
                    pStFrameData.pImgBuf = IntPtr.Zero;
                }
            }
            return bRet;
        }
        /// <summary>
        /// Grows the shared convert buffer only when the need exceeds the current size; a failed
        /// allocation leaves the pointer zero and the size zero, which callers check.
        /// </summary>
        private void __CreateConvertTempBuffer(int nNeedSize)
        {
            // If the current buffer holds 3,932,160 bytes and a mono frame needs 1,310,720, no
            // reallocation happens.
            if (m_i32ConvertBufferSize < nNeedSize)
            {
                if (m_pConvertImageBuffer != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(m_pConvertImageBuffer);
                    m_pConvertImageBuffer = IntPtr.Zero;
                    m_i32ConvertBufferSize = 0;
                }
                m_pConvertImageBuffer = Marshal.AllocHGlobal(nNeedSize);
                if (m_pConvertImageBuffer != IntPtr.Zero)
                {
                    m_i32ConvertBufferSize = nNeedSize;
                }
            }
        }

        /// <summary>
        /// Converts the raw frame to BGR8 in the caller's buffer by setting the output format,
        /// asking for the required size, choosing the valid-bit window and running the conversion;
        /// 0 means success, any other value is the first failing status.
        /// </summary>
        private int __ConvertToBgr8(ref GxMyDevice.GX_FRAME_DATA pFrameData, IntPtr pDestBuffer)
        {
            if (IntPtr.Zero == pFrameData.pImgBuf || IntPtr.Zero == pDestBuffer)
            {
                return GxMyDevice.GX_STATUS_INVALID_PARAMETER;
            }

            // The bit window decides which 8 bits of a wider pixel survive the reduction to 8 bits
            // per channel.
            GxMyDevice.GX_VALID_BIT_LIST emValidBits = __GetBestValudBit(pFrameData.nPixelFormat);

            int nRet = m_objMyDevice.DxImageFormatConvertSetOutputPixelFormat_NET(GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BGR8);
            if (nRet != GxMyDevice.GX_STATUS_SUCCESS)
            {
                return nRet;
            }
            int nBufferSize = 0;
            // The converter is told the size it computes for BGR8, not the caller's allocation,
            // which is width × height × 3.
            nRet = m_objMyDevice.DxImageFormatConvertGetBufferSizeForConversion_NET(GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BGR8, (uint)pFrameData.nWidth, (uint)pFrameData.nHeight, ref nBufferSize);
            if (nRet != GxMyDevice.GX_STATUS_SUCCESS)
            {
                return nRet;
            }
            nRet = m_objMyDevice.DxImageFormatConvertSetValidBits_NET(emValidBits);
            if (nRet != GxMyDevice.GX_STATUS_SUCCESS)
            {
                return nRet;
            }
            // The input length comes from the frame's nImgSize, and the source format is the
            // frame's own pixel format.
            nRet = m_objMyDevice.DxImageFormatConvert_NET(pFrameData.pImgBuf, pFrameData.nImgSize, pDestBuffer, nBufferSize, (GxMyDevice.GX_PIXEL_FORMAT_ENTRY)pFrameData.nPixelFormat, (uint)pFrameData.nWidth, (uint)pFrameData.nHeight, false);
            if (nRet != GxMyDevice.GX_STATUS_SUCCESS)
            {
                return nRet;
            }
            return 0;
        }
        /// <summary>
        /// Same sequence as __ConvertToBgr8 but with a Mono8 output, used for grey frames that are
        /// wider than 8 bits.
        /// </summary>
        private int __ConvertToMono8(ref GxMyDevice.GX_FRAME_DATA pFrameData, IntPtr pDestBuffer)
        {
            if (IntPtr.Zero == pFrameData.pImgBuf || IntPtr.Zero == pDestBuffer)
            {
                return GxMyDevice.GX_STATUS_INVALID_PARAMETER;
            }

            GxMyDevice.GX_VALID_BIT_LIST emValidBits = __GetBestValudBit(pFrameData.nPixelFormat);

            int nRet = m_objMyDevice.DxImageFormatConvertSetOutputPixelFormat_NET(GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO8);
            if (nRet != GxMyDevice.GX_STATUS_SUCCESS)
            {
                return nRet;
            }
            int nBufferSize = 0;
            nRet = m_objMyDevice.DxImageFormatConvertGetBufferSizeForConversion_NET(GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO8, (uint)pFrameData.nWidth, (uint)pFrameData.nHeight, ref nBufferSize);
            if (nRet != GxMyDevice.GX_STATUS_SUCCESS)
            {
                return nRet;
            }
            nRet = m_objMyDevice.DxImageFormatConvertSetValidBits_NET(emValidBits);
            if (nRet != GxMyDevice.GX_STATUS_SUCCESS)
            {
                return nRet;
            }
            nRet = m_objMyDevice.DxImageFormatConvert_NET(pFrameData.pImgBuf, pFrameData.nImgSize, pDestBuffer, nBufferSize, (GxMyDevice.GX_PIXEL_FORMAT_ENTRY)pFrameData.nPixelFormat, (uint)pFrameData.nWidth, (uint)pFrameData.nHeight, false);
            if (nRet != GxMyDevice.GX_STATUS_SUCCESS)
            {
                return nRet;
            }
            return 0;
        }
        /// <summary>
        /// Masks the pixel format with PIXEL_FORMATE_BIT and compares the result with GX_PIXEL_8BIT
        /// to decide whether a mono frame can be used without conversion.
        /// </summary>
        private bool __IsPixelFormat8(Int32 nPixelFormat)
        {
            bool bRet = false;

            if ((nPixelFormat & GxMyDevice.PIXEL_FORMATE_BIT) == GxMyDevice.GX_PIXEL_8BIT)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Maps a pixel format to the bit window used when reducing it to 8 bits, choosing by bit
        /// depth.
        /// </summary>
        private GxMyDevice.GX_VALID_BIT_LIST __GetBestValudBit(Int32 nPixelFormat)
        {
            GxMyDevice.GX_VALID_BIT_LIST emValidBits = GxMyDevice.GX_VALID_BIT_LIST.DX_BIT_0_7;

            // A 10-bit format gets DX_BIT_2_9, its eight highest bits; 12, 14 and 16-bit formats
            // shift the window up in the same way, and unknown formats fall back to bits 0 to 7.
            switch ((GxMyDevice.GX_PIXEL_FORMAT_ENTRY)(nPixelFormat))
            {
                //8bit
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO8:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR8:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG8:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB8:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG8:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_R8:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_G8:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_B8:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_RGB8:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BGR8:
                emValidBits = GxMyDevice.GX_VALID_BIT_LIST.DX_BIT_0_7;
                break;
            //10bit
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO10_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG10_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB10_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR10_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG10_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO10_PACKED:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR10_PACKED:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG10_PACKED:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB10_PACKED:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG10_PACKED:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO10:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR10:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG10:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB10:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG10:
                emValidBits = GxMyDevice.GX_VALID_BIT_LIST.DX_BIT_2_9;
                break;
            //12bit
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO12_PACKED:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR12_PACKED:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG12_PACKED:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB12_PACKED:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG12_PACKED:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO12_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG12_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB12_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR12_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG12_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO12:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR12:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG12:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB12:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG12:
                emValidBits = GxMyDevice.GX_VALID_BIT_LIST.DX_BIT_4_11;
                break;
            //14bit
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO14_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR14_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG14_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB14_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG14_P:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO14:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR14:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG14:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB14:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG14:
                emValidBits = GxMyDevice.GX_VALID_BIT_LIST.DX_BIT_6_13;
                break;
            //16bit
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_MONO16:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GR16:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_RG16:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_GB16:
            case GxMyDevice.GX_PIXEL_FORMAT_ENTRY.GX_PIXEL_FORMAT_BAYER_BG16:
                emValidBits = GxMyDevice.GX_VALID_BIT_LIST.DX_BIT_8_15;
                break;
            //Others 8bit
            default:
                emValidBits = GxMyDevice.GX_VALID_BIT_LIST.DX_BIT_0_7;
                break;
            }
            return emValidBits;
        }
    }
}
