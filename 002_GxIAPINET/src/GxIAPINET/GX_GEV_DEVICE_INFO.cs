/*
 * Raw GigE Vision device record that keeps every text field as a 64-byte array rather than a
 * string, with network words first and 64 reserved words last.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// Differs from GX_FULL_GEV_DEVICE_INFO in three ways: it has no display name or device ID, it
    /// holds text as bytes the caller must convert, and it places manufacturer info and version
    /// before the serial number. Its sequential size is 16 + 8 + 6 × 64 + 256 = 664 bytes. Each
    /// one-element array is one inline value, read at index 0.
    /// </summary>
    internal struct GX_GEV_DEVICE_INFO
    {
        // 当前IP
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt32[] nCurrentIp;

        //当前子网掩码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt32[] nCurrentSubNetMask;

        //默认网关
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt32[] nDefaultGateWay;

        //支持的GigE Vision协议版本
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt32[] nNetExport;

        //设备MAC地址
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt64[] nMacAddress;

        //设备制造商的信息
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] chVendorName;

        //设备的型号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] chModelName;

        //制造商信息 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] chManufacturerInfo;

        //设备版本
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] chDeviceVersion;

        //设备的序列号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] chSerialNumber;

        //用户自定义名称
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] chUserDefinedName;

        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public UInt32[] nReserved;
    };
}
