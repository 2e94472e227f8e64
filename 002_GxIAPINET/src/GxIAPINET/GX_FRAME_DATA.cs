/*
 * One acquired frame's status, image pointer, geometry, pixel format, size, ID, timestamp and user
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// Holds the same data as GX_FRAME_CALLBACK_PARAM in a different field order, so the two cannot
    /// stand in for each other when marshaling.
    /// </summary>
    internal struct GX_FRAME_DATA
    {
        //帧状态
        public GX_FRAME_STATUS_LIST nStatus;

        //图像数据
        public IntPtr pImgBuf;

        //图像宽度
        public Int32 nWidth;

        //图像高度
        public Int32 nHeight;

        //图像格式
        public Int32 nPixelFormat;

        //图像buffer大小
        public Int32 nImgSize;

        //帧ID
        public UInt64 nFrameID;

        //图像时间戳
        public UInt64 nTimestamp;

        //用户参数
        public IntPtr pUserParam;

        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Int32[] reserved;
    };
}
