/*
 * Native GigE Vision interface record, marshaled inline as byte buffers: ID, display name, serial
 * number, a 256-byte description and 64 reserved words.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// The text stays as raw bytes for the caller to convert. The struct is the GEV member of
    /// GX_INTERFACE_INFO.IFInfo.
    /// </summary>
    internal struct GX_GEV_INTERFACE_INFO
    {
        //接口卡的ID号 ID形式为"BUS::IF"
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chInterfaceID;

        //相机自定义的名字
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chDisplayName;

        //相机的序列号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] chSerialNumber;

        //描述
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] szDescription;

        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public UInt32[] nReserved;
    };
}
