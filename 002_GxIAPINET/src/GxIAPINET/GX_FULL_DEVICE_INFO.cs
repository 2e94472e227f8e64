/*
 * Top-level device record from native enumeration: device type, access status, four reserved
 * words, then a union whose bytes hold the GEV, CXP, U3V or USB record that fits the device type.
 * The union members are raw byte arrays sized to those records, so interpreting them requires the
 * matching GX_FULL_*_DEVICE_INFO layout.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    internal struct GX_FULL_DEVICE_INFO
    {
        //设备类型
        public GX_DEVICE_CLASS_LIST emDevType;
        
        //访问权限状态
        public GX_ACCESS_STATUS accessStatus;

        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] nReserved;

        //联合体
        public DevInfo deviceInfo;

        //构造函数，数组，若不执行初始化动作，调用SDK函数时需要赋初值
        public GX_FULL_DEVICE_INFO(int anyNum)
        {
            emDevType = GX_DEVICE_CLASS_LIST.GX_DEVICE_CLASS_UNKNOWN;
            accessStatus = GX_ACCESS_STATUS.GX_ACCESS_STATUS_UNKNOWN;
            // Allocated at exactly 4 elements to match the SizeConst of nReserved.
            nReserved = new UInt32[4];
            // Any int selects DevInfo's explicit constructor; its value plays no part.
            deviceInfo = new DevInfo(0);
        }

        /// <summary>
        /// Explicit layout puts all five members at offset 0, so they are views of the same native
        /// bytes. The union's native size is set by nReserved, the largest member at 1024 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct DevInfo
        {
            //设备GEV类型
            //大小和GX_FULL_GEV_DEVICE_INFO一致
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 856)]
            public Byte[] stGEVDevInfo;

            //设备CXP类型
            //大小和GX_FULL_CXP_DEVICE_INFO一致
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 832)]
            public Byte[] stCXPDevInfo;

            //设备U3V类型
            //大小和GX_FULL_U3V_DEVICE_INFO一致
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 832)]
            public Byte[] stU3VDevInfo;

            // USB类型设备
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 832)]
            public Byte[] stUSBDevInfo;

            // 保留
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public Byte[] nReserved;

            //构造函数，数组，若不执行初始化动作，调用SDK函数时需要赋初值
            public DevInfo(int anyNum)
            {
                // The five array fields share one managed slot at offset 0, so each assignment
                // replaces the one before it.
                stGEVDevInfo = new Byte[856];
                stCXPDevInfo = new Byte[832];
                stU3VDevInfo = new Byte[832];
                stUSBDevInfo = new Byte[832];

                // Assigned last, so after construction every member refers to this 1024-byte
                // array, which covers the size of every other member.
                nReserved = new byte[1024];
            }
        };
    };
}
