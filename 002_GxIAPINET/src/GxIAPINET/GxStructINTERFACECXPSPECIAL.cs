/*
 * Extended CoaXPress interface record: model name, interface ID, display name, serial number, a
 * 256-byte description, an init flag and 65 reserved words, all held as raw byte or word arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// Adds a model name and description to GX_CXP_INTERFACE_INFO. Its sequential size is 4 × 64 +
    /// 256 + 4 + 65 × 4 = 776 bytes. The struct is the CXP member of
    /// GX_INTERFACE_SPECIAL_INFO.IFInfo.
    /// </summary>
    internal struct GX_CXP_SPECIAL_INTERFACE_INFO
    {
        //设备的型号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chModelName;

        // 接口ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chInterfaceID;

        // 自定义名字
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chDisplayName;

        // 序列号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chSerialNumber;

        // 描述
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] szDescription;

        // 是否被初始化标记
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt32[] ui32InitFlag;

        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
        public UInt32[] nReserved;
    };
}
