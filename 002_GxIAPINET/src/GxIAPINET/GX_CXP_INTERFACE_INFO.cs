/*
 * Native CoaXPress interface record, marshaled inline as byte buffers plus flag and reserved
 * words.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// Member of GX_INTERFACE_INFO.IFInfo. The one-element ui32InitFlag array marshals to a single
    /// inline 32-bit word, read as ui32InitFlag[0].
    /// </summary>
    internal struct GX_CXP_INTERFACE_INFO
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

        //dll是否被初始化的标记 0=no init 1=init
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public UInt32[] ui32InitFlag;

        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
        public UInt32[] nReserved;
    };
}
