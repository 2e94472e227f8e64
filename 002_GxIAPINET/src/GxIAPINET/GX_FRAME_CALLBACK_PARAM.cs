/*
 * Frame record passed by reference to GXCaptureCallBack when a capture completes. The fields
 * follow the native order, so moving one would misread that field and every field after it.
 */
using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    internal struct GX_FRAME_CALLBACK_PARAM
    {
        //用户参数
        public IntPtr pUserParam;

        //帧状态
        public GX_FRAME_STATUS_LIST status;

        //图像数据
        public IntPtr pImgBuf;

        //图像buffer大小
        public Int32 nImgSize;

        //图像宽度
        public Int32 nWidth;
 
        //图像高度
        public Int32 nHeight;
        
        //图像格式
        public Int32 nPixelFormat;
        
        //帧ID
        public UInt64 nFrameID;
        
        //图像时间戳
        public UInt64 nTimestamp;
 
        // 保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Int32[] reserved;
    };
}
