/*
 * An integer feature's current value, limits and step, as native code reports them.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// For example, nMin 0 and nInc 4 allow 0, 4, 8 up to nMax, but not 10.
    /// </summary>
    internal struct GX_INT_VALUE
    {
        //Int属性当前的值
        public Int64 nCurValue;

        //Int属性可设的最小值
        public Int64 nMin;

        //Int属性可设的最大值
        public Int64 nMax;

        //Int属性的增加步长，Int的设置，只能是nMin+(N*nInc)
        public Int64 nInc;

        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Int32[] reserved;
    };
}
