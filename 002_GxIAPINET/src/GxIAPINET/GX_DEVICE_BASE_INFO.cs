using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    //GXGetAllDeviceBaseInfo 接口使用
    internal struct GX_DEVICE_BASE_INFO
    {
        //设备制造商的信息
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szVendorName;

        //设备的型号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szModelName;

        //设备的序列号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szSN;

        //设备的自定义的名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
        public string szDisplayName;

        //设备的内部编码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 68)]
        public string szDeviceID;

        //用户自定义ID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 68)]
        public string szUserID;

        //设备当前的状态
        public GX_ACCESS_STATUS accessStatus;

        //设备类型
        public GX_DEVICE_CLASS_LIST deviceClass;

        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 300)]
        public SByte[] reserved;
    };
}
