/*
 * Matches a native CoaXPress device record field for field: six 64-byte inline text buffers, then
 * 64 reserved words, in sequential order. The text arrives as raw bytes, not strings, so readers
 * must convert each array themselves.
 */
using System;
using System.Runtime.InteropServices;


namespace GxIAPINET
{
    internal struct GX_CXP_DEVICE_INFO
    {
        //设备制造商的信息
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chVendorName;

        //设备的型号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chModelName;

        //制造商信息 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chManufacturerInfo;

        //设备版本
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chDeviceVersion;

        //设备的序列号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chSerialNumber;

        //用户自定义名称
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chUserDefinedName;

        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public UInt32[] nReserved;
    };
}
