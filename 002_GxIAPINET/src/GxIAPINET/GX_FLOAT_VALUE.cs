/*
 * Describes a float feature's current value, range, step, step-validity flag and unit as native
 * code reports them.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// When bIncIsValid is nonzero, values move in steps of dInc; for example, dInc 0.5 gives 0,
    /// 0.5, 1.0. A zero flag means any value in range is allowed.
    /// </summary>
    internal struct GX_FLOAT_VALUE
    {
        //float当前的值 
        public double dCurValue;

        //float可设的最小值
        public double dMin;

        //float可设的最大值
        public double dMax;

        //float属性的增加步长，与本属性设置连续性有关
        public double dInc;

        //dInc是否有效，=0为无效，才可以忽略dInc的信息，为连续
        public byte bIncIsValid;

        //float属性的单位
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szUnit;

        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public UInt32[] reserved;
    };
}
