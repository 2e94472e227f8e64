/*
 * Full USB3 Vision device record with text fields marshaled as fixed-size inline strings.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// Has the same fields and sizes as GX_FULL_CXP_DEVICE_INFO. 7 × 64 + 128 one-byte characters
    /// plus 256 reserved bytes make 832, matching stU3VDevInfo in GX_FULL_DEVICE_INFO.DevInfo, so a
    /// SizeConst change must be mirrored there.
    /// </summary>
    internal struct GX_FULL_U3V_DEVICE_INFO
    {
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
