/*
 * Sequential mirror of a native frame-buffer descriptor: ID, timestamp, buffer ID, image address,
 * status, geometry, pixel format, size, offsets and a user pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    /// <summary>
    /// pImgBuf holds the image address as a 64-bit integer rather than an IntPtr, so it must be
    /// converted before the pixels can be read; 23 reserved words pad the tail.
    /// </summary>
    internal struct GX_FRAME_BUFFER
    {
        //帧ID
        public UInt64 nFrameID;

        //图像时间戳
        public UInt64 nTimestamp;

        //帧描述符
        public UInt64 nBufID;

        //图像数据
        public UInt64 pImgBuf; 

        //帧状态
        public GX_FRAME_STATUS_LIST nStatus;

        //图像宽度
        public UInt32 nWidth;

        //图像高度
        public UInt32 nHeight;

        //图像格式
        public UInt32 nPixelFormat;

        //图像buffer大小
        public UInt32 nImgSize;

        //图像水平偏移
        public UInt32 nOffsetX;

        //图像垂直偏移
        public UInt32 nOffsetY;

        //用户参数指针
        public IntPtr pUserParam;

        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)]
        public UInt32[] reserved;
    };
}
