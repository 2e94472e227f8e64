/*
 * Extended interface record: transport-layer type, five reserved words, then a union of the GEV,
 * CXP, U3V and USB extended interface records that emTLayerType selects between.
 */
using System;
using System.Runtime.InteropServices;

// 扩展的接口结构体
namespace GxIAPINET
{
    internal struct GX_INTERFACE_SPECIAL_INFO
    {
        // 接口类型
        public GX_TL_TYPE_LIST emTLayerType;

        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public UInt32[] nReserved;

        // union联合体
        public IFInfo ifInfo;

        /// <summary>
        /// All members share offset 0. The 256-word nReserved (1024 bytes) is larger than the GEV
        /// (792) and CXP (776) members, so the union is at least 1024 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct IFInfo
        {
            // GEV扩展接口信息
            [FieldOffset(0)]
            public GX_GEV_SPECIAL_INTERFACE_INFO stGEVIFInfo;

            // CXP扩展接口信息
            [FieldOffset(0)]
            public GX_CXP_SPECIAL_INTERFACE_INFO stCXPIFInfo;

            // U3V扩展接口信息
            [FieldOffset(0)]
            public GX_U3V_SPECIAL_INTERFACE_INFO stU3VIFInfo;

            // USB扩展接口信息
            [FieldOffset(0)]
            public GX_USB_SPECIAL_INTERFACE_INFO stUSBIFInfo;

            // 保留
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public UInt32[] nReserved;
        };
    };
}
