/*
 * An enumeration feature's value: the current entry, the count of supported entries, and a fixed
 * table of up to 128 entries, each pairing a number with its symbolic name.
 */
using System;
using System.Runtime.InteropServices;

// 枚举型的结构体
namespace GxIAPINET
{
    /// <summary>
    /// Only the first nSupportedNum entries of nArrySupportedValue are meaningful; for example, 3
    /// means read indices 0 to 2. The array always marshals all 128 slots.
    /// </summary>
    internal struct GX_ENUM_VALUE
    {
        //本枚举属性的当前值
        public GX_ENUM_VALUE_DES stCurValue;

        //本枚举属性当前支持的值列表中的个数
        public UInt32 nSupportedNum;

        //本枚举属性当前支持的值的列表
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public GX_ENUM_VALUE_DES[] nArrySupportedValue;

        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Int32[] reserved;
    };

    //枚举描述
    internal struct GX_ENUM_VALUE_DES
    {
        //枚举属性当前的值
        public UInt64 nCurValue;

        //枚举属性当前的符号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string strCurSymbolic;

        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Int32[] reserved;
    };
}
