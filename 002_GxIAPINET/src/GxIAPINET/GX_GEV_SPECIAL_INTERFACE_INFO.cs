/*
 * Extended GigE Vision interface record that adds a model name and the adapter's network settings
 * to the identity fields; text is kept as byte arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// Sequential size: four 64-byte text fields and a 256-byte description (512), four one-word
    /// values (16), an 8-byte MAC starting at offset 528 with no padding, and 256 reserved bytes,
    /// 792 in all. Each single-element array marshals to one inline value read at index 0. The
    /// struct is the GEV member of GX_INTERFACE_SPECIAL_INFO.IFInfo.
    /// </summary>
    internal struct GX_GEV_SPECIAL_INTERFACE_INFO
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

        // IP
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt32[] nIp;

        // 子网掩码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt32[] nSubNetMask;

        // 网关
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt32[] nGateWay;

        // 设备GigE Vision Ver
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt32[] nNop;

        // mac
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt64[] nMacAddress;

        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public UInt32[] nReserved;
    };
}
