/*
 * Enumerated interface record: transport-layer type, four reserved words, then a union read as the
 * GEV, CXP, U3V or USB interface record.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    internal struct GX_INTERFACE_INFO
    {
        // 接口类型
        public GX_TL_TYPE_LIST emTLayerType;

        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] nReserved;

        // union联合体
        public IFInfo ifInfo;
        /// <summary>
        /// Explicit layout places every member at offset 0, so only the member matching
        /// emTLayerType holds meaningful data. Native bytes written through one member are what
        /// every other member sees.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct IFInfo
        {
            // GEV接口信息
            [FieldOffset(0)]
            public GX_GEV_INTERFACE_INFO stGEVIFInfo;

            // CXP接口信息
            [FieldOffset(0)]
            public GX_CXP_INTERFACE_INFO stCXPIFInfo;

            // U3V接口信息
            [FieldOffset(0)]
            public GX_U3V_INTERFACE_INFO stU3VIFInfo;

            // USB接口信息
            [FieldOffset(0)]
            public GX_USB_INTERFACE_INFO stUSBIFInfo;

            // 保留
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt32[] nReserved;
        };
    };
}
