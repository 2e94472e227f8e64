using System;
using System.Runtime.InteropServices;

namespace GxIAPINET
{
    //彩色图像处理参数结构体
    [StructLayout(LayoutKind.Sequential)]
    internal struct COLOR_IMG_PROCESS
    {
        //是否开启坏点校正
        public Byte bDefectivePixelCorrect; //TRUE 开启；FLASE 关闭

        //是否开启噪点去噪
        public Byte bDenoise;               //TRUE 开启；FLASE 关闭

        //是否开启锐化
        public Byte bSharpness;             //TRUE 开启；FLASE 关闭

        //GPU图像处理加速开关
        public Byte bAccelerate;            //TRUE 开启；FLASE 关闭

        //图像校正矩阵指针
        public IntPtr parrCC;

        //校正矩阵参数个数，一般为9
        public Byte nCCBufLength;

        //锐化因子
        public float fSharpFactor;

        //Gamma参数指针
        public IntPtr pProLut;

        //Gamma参数个数
        //当Gamma参数用于Mono8时，该值固定为256
        //当Gamma参数用于Mono10/12时，该值固定为1024
        public UInt16 nLutLength;

        //bayer插值算法类型
        public GX_BAYER_CONVERT_TYPE_LIST cvType;

        //bayer 图像布局
        public GX_PIXEL_COLOR_FILTER emLayOut;

        //水平镜像
        public Byte bFlip;

        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] reserved;
    };

    //DX API 返回码
    internal enum DX_STATUS
    {
        /// <summary>
        /// Status codes from the image-processing library; zero is success and every failure is
        /// negative.
        /// </summary>
        DX_OK                       = 0,    ///<正常
        DX_PARAMETER_INVALID        = -101, ///<非法参数
        DX_PARAMETER_OUT_OF_BOUND   = -102, ///<参数越界
        DX_NOT_ENOUGH_SYSTEM_MEMORY = -103, ///<系统资源不足
        DX_NOT_FIND_DEVICE          = -104, ///<未发现设备
        DX_STATUS_NOT_SUPPORTED     = -105, ///<操作或功能不被支持
        DX_CPU_NOT_SUPPORT_ACCELERATE = -106,    ///<CPU不支持加速
        DX_PARAMETER_NOT_INITIALIZED  = -107,    ///<参数未初始化
        DX_FILE_OPEN_FAIL           = -108, ///<文件打开失败
        DX_FILE_READ_FAIL           = -109, ///<文件读取失败

    };

    //DX 图像RGB输出通道顺序
    internal enum DX_RGB_CHANNEL_ORDER
    {
        /// <summary>
        /// Output channel order; BGR matches the byte order of Windows 24-bit bitmaps.
        /// </summary>
        DX_ORDER_RGB = 0, ///<RGB
        DX_ORDER_BGR = 1  ///<BGR
    };

    //该枚举类型反映Raw彩色图像的像素格式。
    internal enum GX_PIXEL_COLOR_FILTER_ENTRY
    {
        /// <summary>
        /// Zero means monochrome; 1 to 4 name which colour sits at the top-left of the 2x2 Bayer
        /// tile.
        /// </summary>
        GX_COLOR_FILTER_NONE     = 0, ///<黑白图像
        GX_COLOR_FILTER_BAYER_RG = 1, ///<Bayer格式RG
        GX_COLOR_FILTER_BAYER_GB = 2, ///<Bayer格式GB
        GX_COLOR_FILTER_BAYER_GR = 3, ///<Bayer格式GR
        GX_COLOR_FILTER_BAYER_BG = 4, ///<Bayer格式BG
    }
}
