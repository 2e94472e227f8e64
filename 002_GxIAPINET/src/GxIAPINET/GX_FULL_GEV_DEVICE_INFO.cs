/*
 * Full GigE Vision device record: network words first, then identity text as fixed inline strings,
 * then reserved words. Its sequential size is 4 × 4 bytes for IP, mask, gateway and version, 8 for
 * the MAC, 576 for the text fields (7 × 64 + 128) and 256 reserved. That is 856 bytes in all,
 * which is why stGEVDevInfo in GX_FULL_DEVICE_INFO.DevInfo is 856 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// Each one-element array marshals to a single inline value, read as nCurrentIp[0] and so on.
    /// The MAC lands at offset 16, already 8-byte aligned, so no padding is inserted.
    /// </summary>
    internal struct GX_FULL_GEV_DEVICE_INFO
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
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chVendorName;

        //设备的型号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chModelName;

        //设备的序列号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chSerialNumber;

        //设备的自定义的名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string chDisplayName;

        //设备的内部编码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chDeviceID;

        //制造商信息
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chManufacturerInfo;

        //设备版本
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chDeviceVersion;

        //用户自定义名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chUserDefinedName;

        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public UInt32[] nReserved;
    };
}
